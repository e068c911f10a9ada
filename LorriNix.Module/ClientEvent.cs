using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module
{
    /// <summary>
    /// A calendar event of a client; OutlookEntryId links it to the appointment exported to the
    /// mail client's calendar.
    /// </summary>
    [DefaultClassOptions]
    public class ClientEvent : Event
    {
        private Client client;
        private string outlookEntryId;

        public ClientEvent(Session session) : base(session) { }

        [Association("ClientClientEvent")]
        public Client Client
        {
            get { return client; }
            set { SetPropertyValue("Client", ref client, value); }
        }

        public string OutlookEntryId
        {
            get { return outlookEntryId; }
            set { SetPropertyValue("OutlookEntryId", ref outlookEntryId, value); }
        }
    }
}
