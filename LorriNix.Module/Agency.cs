/*
 * Two credit-agency enumerations: AgencyType adds Other, while Agency pins explicit values 0 to 2.
 */
namespace LorriNix.Module
{
    public enum AgencyType
    {
        Equifax,
        Experian,
        TransUnion,
        Other
    }

    public enum Agency
    {
        Equifax = 0,
        Experian = 1,
        Transunion = 2
    }
}
