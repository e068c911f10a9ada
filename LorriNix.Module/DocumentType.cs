/*
 * Defines a persistent lookup object that holds only a name and is listed in the application
 * navigation through DefaultClassOptions.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module
{
    [DefaultClassOptions]
    public class DocumentType : BaseObject
    {
        private string name;
        public DocumentType(Session session) : base(session) { }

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
