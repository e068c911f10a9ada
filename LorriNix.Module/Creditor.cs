/*
 * Represents a creditor as a Party that has a name, a creditor type and a set of credit disputes.
 * The disputes are linked through an association whose intermediate table takes the association's
 * name. New creditors start with two empty addresses, and the name doubles as the display name.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module
{
    [DefaultClassOptions]
    public class Creditor : Party
    {
        private string name;
        private CreditorType creditorType;
        public Creditor(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs only for newly created objects, not for objects loaded from the
        /// database, so only new creditors get fresh Address instances in the same session.
        /// </summary>
        public override void AfterConstruction() 
        {
            Address1 = new Address(Session);
            Address2 = new Address(Session);
        }

        public string Name
        {
            get { return name; }
            set { SetPropertyValue<string>("Name", ref name, value); }
        }

        [Association("CreditorCreditDispute", UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<CreditDispute> CreditDisputes
        {
            get { return GetCollection<CreditDispute>("CreditDisputes"); }
        }

        public CreditorType CreditorType
        {
            get
            {
                return creditorType;
            }
            set
            {
                SetPropertyValue<CreditorType>("CreditorType", ref creditorType, value);
            }
        }

        /// <summary>
        /// Returns the raw name field, so the display name stays null until Name is set.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return name;

            }
        }
    }
}
