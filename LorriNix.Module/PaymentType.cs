/*
 * Defines a lookup object for payment methods, holding only a name. Settlement refers to it
 * through its PaymentType property.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module
{
    [DefaultClassOptions]
    public class PaymentType : BaseObject
    {
        private string name;

        public PaymentType(Session session) : base(session) { }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // SetPropertyValue raises a change notification only when the assigned name
                // differs from the stored one.
                SetPropertyValue("Name", ref name, value);
            }
        }
        

    }
}
