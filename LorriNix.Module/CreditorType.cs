/*
 * Defines a lookup object for classifying creditors, holding only a name. Creditor refers to it
 * through its CreditorType property.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module
{
    [DefaultClassOptions]
    public class CreditorType : BaseObject
    {
        private string _name;

        public CreditorType(Session session) : base(session) { }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // SetPropertyValue stores the value and raises a change notification only when the
                // new name differs from the old one.
                SetPropertyValue("Name", ref _name, value);
            }
        }        

    }
}
