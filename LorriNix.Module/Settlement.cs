/*
 * Records one payment period within a credit dispute. It stores the due and paid dates, the
 * balance carried in, the new charges, the amount paid, the payment method and a reference number.
 * TotalDue and NewBalance have no setter or backing field, so each read computes them from the
 * stored amounts. Most setters assign the field and call OnChanged directly. CreditDispute instead
 * uses SetPropertyValue, so the CreditDisputeSettlement association can update the dispute's side.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module
{
    public class Settlement : BaseObject
    {
        private DateTime dueDate;
        private DateTime datePaid;
        private double amountPaid;
        private double balanceForwarded;
        private double newCharges;
        private PaymentType paymentType;
        private string paymentReferenceNumber;
        private string notes;
        private CreditDispute creditDispute;

        /// <summary>
        /// The session supplied here owns the settlement, and the settlement is loaded and saved
        /// through it.
        /// </summary>
        public Settlement(Session session) : base(session) { }

        /// <summary>
        /// Date the payment is made due.
        /// </summary>
        public DateTime DueDate
        {
            get
            {
                return dueDate;
            }
            set
            {
                // An unset due date keeps the DateTime default, DateTime.MinValue, because nothing
                // assigns one at construction.
                dueDate = value;
                OnChanged("DueDate");
            }
        }
        
        /// <summary>
        /// Date payment is actually made.
        /// </summary>
        public DateTime DatePaid
        {
            get
            {
                return datePaid;
            }
            set
            {
                datePaid = value;
                OnChanged("DatePaid");
            }
        }

        public double BalanceForwarded
        {
            get
            {
                return balanceForwarded;
            }
            set
            {
                balanceForwarded = value;
                // Changing the forwarded balance also changes TotalDue and NewBalance, since both
                // are derived from it, but no notification is raised for those two properties
                // here.
                OnChanged("BalanceForwarded");
            }
        }

        public double NewCharges
        {
            get
            {
                return newCharges;
            }
            set
            {
                newCharges = value;
                OnChanged("NewCharges");
            }
        }

        /// <summary>
        /// Computed on every read: with BalanceForwarded 120.50 and NewCharges 30, TotalDue is
        /// 150.50.
        /// </summary>
        public double TotalDue
        {
            get { return this.BalanceForwarded + this.NewCharges; }
            
        }

        public double AmountPaid
        {
            get
            {
                return amountPaid;
            }
            set
            {
                amountPaid = value;
                OnChanged("AmountPaid");
            }
        }

        /// <summary>
        /// Continuing that example with AmountPaid 50, NewBalance is 100.50. An overpayment of 200
        /// would give -49.50, because nothing clamps the result at zero.
        /// </summary>
        public double NewBalance
        {
            get { return this.BalanceForwarded + this.NewCharges - this.AmountPaid; }
        }

        /// <summary>
        /// Check / Money Order reference number
        /// </summary>
        public string PaymentReferenceNumber
        {
            get
            {
                return paymentReferenceNumber;
            }
            set
            {
                paymentReferenceNumber = value;
                OnChanged("PaymentReferenceNumber");
            }
        }

        /// <summary>
        /// For example, check, money order,
        /// </summary>
        public PaymentType PaymentType
        {
            get
            {
                return paymentType;
            }
            set
            {
                paymentType = value;
                OnChanged("PaymentType");
            }
        }

        /// <summary>
        /// Size(1024) sets the database column length for the notes text.
        /// </summary>
        [Size(1024)]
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
        /// The association name must match the name on CreditDispute's settlement collection so
        /// that XPO can pair the two ends.
        /// </summary>
        [Association("CreditDisputeSettlement")]
        public CreditDispute CreditDispute
        {
            get
            {
                return creditDispute;
            }
            set
            {
                SetPropertyValue("CreditDispute", ref creditDispute, value);
            }
        }
    }
}
