/*
 * Lookup of dispute kinds holding a single string, Type. DefaultProperty makes Type the caption
 * shown when a CreditDispute's type is displayed or chosen, and DefaultClassOptions lists the
 * class in navigation.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using System.ComponentModel.DataAnnotations;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module {
    [DefaultProperty("Type")]
    [DefaultClassOptionsAttribute()]
    public class CreditDisputeType : BaseObject {
        public CreditDisputeType(Session session)
            : base(session) {
        }

        #region properties
        string _type;

        public string Type {
            get { return _type; }
            set { SetPropertyValue("Type", ref _type, value); }
        }
        #endregion
    }
}
