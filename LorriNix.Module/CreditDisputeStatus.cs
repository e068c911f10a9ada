/*
 * Holds the named statuses a credit dispute can be in, each with a name, a description and a
 * number, all shown in lookup lists. CreditDispute finds statuses by exact Name: "Sent" is given
 * to new disputes, and choosing "Complete" closes every agency flag.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using System.ComponentModel.DataAnnotations;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module {
    [DefaultClassOptions]
    public class CreditDisputeStatus : BaseObject {
        public CreditDisputeStatus(Session session)
            : base(session) {
        }

        #region properties
        string _name;
        int _number;
        string _description;

        /// <summary>
        /// CreditDispute compares this value exactly, so renaming the Sent or Complete rows changes
        /// how disputes behave.
        /// </summary>
        [VisibleInLookupListView(true)]
        public string Name {
            get { return _name; }
            set { SetPropertyValue("Name", ref _name, value); }
        }
        [VisibleInLookupListView(true)]
        public string Description {
            get { return _description; }
            set { SetPropertyValue("Description", ref _description, value); }
        }
        [VisibleInLookupListView(true)]
        public int Number {
            get { return _number; }
            set { SetPropertyValue("Number", ref _number, value); }
        }
        #endregion
    }
}
