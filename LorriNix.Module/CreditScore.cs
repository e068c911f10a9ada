/*
 * Stores one credit report snapshot for a client as a persistent XPO object. It holds the score,
 * the agency, the item counts, a report number and free-text notes. Most setters assign the field
 * and then call OnChanged themselves. Client instead goes through SetPropertyValue, so the
 * ClientCreditScore association can keep the client's side in step.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module
{
    public class CreditScore : BaseObject
    {
        private DateTime dateOfScore;
        private Agency agency;
        private int score;
        private int totalItems;
        private int totalNegativeItems;
        private int totalPublicItems;
        private string reportNumber;
        private string notes;
        private Client client;

        /// <summary>
        /// The session passed in owns this object, and the object is loaded and saved through it.
        /// </summary>
        public CreditScore(Session session) : base(session) { }

        public DateTime DateOfScore
        {
            get
            {
                return dateOfScore;
            }
            set
            {
                dateOfScore = value;
                // OnChanged raises the change notification even when the same value is assigned
                // again, unlike SetPropertyValue, which first compares the old and new values.
                OnChanged("DateOfScore");
            }
        }
        

        public Agency Agency
        {
            get
            {
                return agency;
            }
            set
            {
                agency = value;
                OnChanged("Agency");
            }
        }
        

        public int Score
        {
            get
            {
                return score;
            }
            set
            {
                score = value;
                OnChanged("Score");
            }
        }
        
        /// <summary>
        /// No rule ties TotalItems to TotalNegativeItems or TotalPublicItems, so the three counts
        /// are stored exactly as entered, with no check that the parts fit within the total.
        /// </summary>
        public int TotalItems
        {
            get
            {
                return totalItems;
            }
            set
            {

                totalItems = value;
                OnChanged("TotalItems");
            }
        }
        
        public int TotalNegativeItems
        {
            get
            {
                return totalNegativeItems;
            }
            set
            {                
                totalNegativeItems = value;
                OnChanged("TotalNegativeItems");

            }
        }

        public int TotalPublicItems
        {
            get
            {
                return totalPublicItems;
            }
            set
            {
                totalPublicItems = value;
                OnChanged("TotalPublicItems");

            }
        }
        

        public string ReportNumber
        {
            get
            {
                return reportNumber;
            }
            set
            {
                reportNumber = value;
                OnChanged("ReportNumber");
            }
        }
        

        /// <summary>
        /// Size(4096) widens the database column for notes beyond XPO's default string length of
        /// 100 characters.
        /// </summary>
        [Size(4096)]
        public string Notes
        {
            get
            {
                return notes;
            }
            set
            {
                notes = value;
                OnChanged("Notes");
            }
        }
        

        /// <summary>
        /// The association name must match the name on the collection side in Client, or XPO cannot
        /// pair the two ends.
        /// </summary>
        [Association("ClientCreditScore")]
        public Client Client
        {
            get
            {
                return client;
            }
            set
            {
                SetPropertyValue("Client", ref client, value);
            }
        }
        

        /// <summary>
        /// Only the base behaviour runs before save, so no extra checks or derived values are
        /// applied here.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
        }
    }
}
