/*
 * Three-level priority scale whose explicit values 0 to 2 rise with urgency.
 */
namespace LorriNix.Module
{
    public enum Priority
    {
        Low = 0,
        Normal = 1,
        High = 2
    }
}
