using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module
{
    /// <summary>
    /// A person whose credit is handled: the disputes raised for them, their scores and their
    /// calendar events.
    /// </summary>
    [DefaultClassOptions]
    public class Client : Person
    {
        public Client(Session session) : base(session) { }

        [Association("ClientCreditDispute")]
        public XPCollection<CreditDispute> CreditDisputes
        {
            get { return GetCollection<CreditDispute>("CreditDisputes"); }
        }

        [Association("ClientCreditScore")]
        public XPCollection<CreditScore> CreditScores
        {
            get { return GetCollection<CreditScore>("CreditScores"); }
        }

        [Association("ClientClientEvent")]
        public XPCollection<ClientEvent> Events
        {
            get { return GetCollection<ClientEvent>("Events"); }
        }
    }
}
