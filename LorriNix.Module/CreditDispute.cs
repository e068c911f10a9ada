/*
 * Models one credit dispute as a persistent XPO business object. It holds per-agency flags,
 * results, change dates, addresses and reasons for Equifax, Experian, Transunion and Other, plus
 * account, contact and settlement details and links to Client, CollectionAgency and Creditor.
 * AfterConstruction fills defaults for a new record, and its assignments, like later edits, pass
 * through the OnChanged override, which keeps the per-agency fields consistent. Turning a bureau
 * flag on fills its address, setting a result stamps the change date and opens or closes the flag,
 * and a status named Complete closes every flag. These rules compare the names of
 * CreditAgencyResultType, CreditDisputeStatus and CreditAgency rows, and one assignment can
 * cascade through several others, so both the lookup names and the order of assignments matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using System.ComponentModel.DataAnnotations;
using DevExpress.Persistent.BaseImpl;
using System.Collections.ObjectModel;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Xpo.Helpers;

namespace LorriNix.Module {
    /// <summary>
    /// DefaultClassOptions lists disputes in the application's navigation and lets users create
    /// them like other top-level business objects.
    /// </summary>
    [DefaultClassOptions]
    public class CreditDispute : BaseObject {
        public CreditDispute(Session session)
            : base(session) {
        }
        /// <summary>
        /// Runs when a new dispute is created, not when a stored one is loaded, and IsLoading is
        /// false here. Each assignment below therefore passes through the OnChanged rules and can
        /// set further properties.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            this.Priority = Priority.Normal;
            // Turning each of the three bureau flags on triggers the address lookup in OnChanged.
            // A new dispute thus starts with the agency records whose ShortName is EQF, EXP or TU,
            // where such rows exist.
            Equifax = true;
            Experian = true;
            Transunion = true;
            DateOfDispute = DateTime.Now;
            // The follow-up falls 35 days after creation, time of day included, because it is
            // built from DateTime.Now rather than from a date alone.
            FollowUpDate = DateTime.Now + TimeSpan.FromDays(35);
            // Only a result type named exactly "Pending" is used. If none exists, all four results
            // stay null, no change date is stamped and Other keeps its default of false.
            CreditAgencyResultType creditAgencyResultType = Session.FindObject<CreditAgencyResultType>(new BinaryOperator("Name", "Pending"));
            if (creditAgencyResultType != null) {
                // Each result assignment re-enters OnChanged. Pending stamps that agency's change
                // date with the current time and sets its flag to true, which for the three
                // bureaus it already is.
                EquifaxResult = creditAgencyResultType;
                ExperianResult = creditAgencyResultType;
                TransunionResult = creditAgencyResultType;
                OtherResult = creditAgencyResultType;
                // The Pending rule turns the Other flag on; a new dispute goes to the three bureaus only.
                Other = false;
            }
            // Setting the status also re-enters OnChanged, but "Sent" is not "Complete", so no
            // flags are closed. If no status named "Sent" exists, the dispute starts with no
            // status.
            CreditDisputeStatus creditDisputeStatusTmp = Session.FindObject<CreditDisputeStatus>(new BinaryOperator("Name","Sent"));
            if (creditDisputeStatusTmp != null) {
                CreditDisputeStatus = creditDisputeStatusTmp;
            }
        }
        /// <summary>
        /// Keeps the agency flags, change dates and results consistent with each other as
        /// properties change; the rules below run on every property change, including those made by
        /// this method itself, but not while a stored dispute is loaded.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue) {
            base.OnChanged(propertyName, oldValue, newValue);
            // Because the rules stop here, change dates stamped below record when the change was
            // made, not when the record was read back.
            if (IsLoading) return;


            // Only the three bureau flags fill an address. Other has no case here, so this method
            // never fills OtherAgencyAddress.
            if (propertyName.Equals("Equifax") || (propertyName.Equals("Transunion")) || (propertyName.Equals("Experian"))) {
                // Skips notifications that carry no bool value, such as a null new value, so only
                // an actual assignment of the flag can start a lookup.
                if ((newValue != null) && (newValue.GetType().Equals(typeof(bool)))) {
                    switch (propertyName) {
                        case "Equifax":
                            // An address is looked up only when the flag turns on and none is set
                            // yet, so an address already chosen is kept, and turning the flag off
                            // leaves the address in place. If no agency has the short name, the
                            // address stays null. Transunion and Experian follow the same rule
                            // with TU and EXP.
                            if ((bool)newValue == true)
                                if (EquifaxAddress == null)
                                    EquifaxAddress = Session.FindObject<CreditAgency>(CriteriaOperator.Parse("ShortName = 'EQF'"));
                            break;
                        case "Transunion":
                            if ((bool)newValue == true)
                                if (TransunionAddress == null)
                                    TransunionAddress = Session.FindObject<CreditAgency>(CriteriaOperator.Parse("ShortName = 'TU'"));
                            break;
                        case "Experian":
                            if ((bool)newValue == true)
                                if (ExperianAddress == null)
                                    ExperianAddress = Session.FindObject<CreditAgency>(CriteriaOperator.Parse("ShortName = 'EXP'"));
                            break;
                    }
                }
            }

            // Matches the four properties whose names contain "Result". The affected agency is
            // then chosen by the substring in the property name, so EquifaxResult updates
            // EqfChangeDate and Equifax.
            if (propertyName.Contains("Result")) {
                // The new value is cast directly, so anything assigned to a Result-named property
                // must be a CreditAgencyResultType or null.
                CreditAgencyResultType creditAgencyResultType =
                    (CreditAgencyResultType)newValue;
                // A final outcome of Deleted or Updated Verified closes that agency's part of the
                // dispute: its change date is set to now and its flag to false. Clearing a bureau
                // flag re-enters OnChanged with false, which looks nothing up.
                if ((creditAgencyResultType != null) && (creditAgencyResultType.Name.Equals("Deleted")
                    | (creditAgencyResultType.Name.Equals("Updated Verified")))) {
                    if (propertyName.Contains("Equifax")) {
                        EqfChangeDate = DateTime.Now;
                        Equifax = false;
                    }
                    else if (propertyName.Contains("Experian")) {
                        ExpChangeDate = DateTime.Now;
                        Experian = false;
                    }
                    else if (propertyName.Contains("Transunion")) {
                        TuChangeDate = DateTime.Now;
                        Transunion = false;
                    }
                    else if (propertyName.Contains("Other")) {
                        OtherChangeDate = DateTime.Now;
                        Other = false;
                    }
                }
                    
                else if ((creditAgencyResultType != null) && (creditAgencyResultType.Name.Equals("Verified"))) {
                    if (propertyName.Contains("Equifax")) {
                        EqfChangeDate = DateTime.Now;
                        Equifax = false;
                    }
                    else if (propertyName.Contains("Experian")) {
                        ExpChangeDate = DateTime.Now;
                        Experian = false;
                    }
                    else if (propertyName.Contains("Transunion")) {
                        TuChangeDate = DateTime.Now;
                        Transunion = false;
                    }
                    else if (propertyName.Contains("Other")) {
                        OtherChangeDate = DateTime.Now;
                        Other = false;
                    }
                }
                else if ((creditAgencyResultType != null) &&
                    (creditAgencyResultType.Name.Equals("Pending")
                    | creditAgencyResultType.Name.Equals("Updated"))) {
                    // Pending or Updated reopens the agency: the date is stamped and the flag is
                    // set to true. For a bureau this can start the address lookup; for example,
                    // TransunionResult set to Updated while TransunionAddress is null fetches the
                    // agency with ShortName TU. A null result or any other name leaves both flag
                    // and date untouched.
                    if (propertyName.Contains("Equifax")) {
                        EqfChangeDate = DateTime.Now;
                        Equifax = true;
                    }
                    else if (propertyName.Contains("Experian")) {
                        ExpChangeDate = DateTime.Now;
                        Experian = true;
                    }
                    else if (propertyName.Contains("Transunion")) {
                        TuChangeDate = DateTime.Now;
                        Transunion = true;
                    }
                    else if (propertyName.Contains("Other")) {
                        OtherChangeDate = DateTime.Now;
                        Other = true;
                    }
                }
            }
            // A Complete status overrides the per-agency results: all four flags are cleared and
            // all four change dates are stamped, whatever each agency's result was.
            if (propertyName.Equals("CreditDisputeStatus")) {
                CreditDisputeStatus creditDisputeStatusTmp = (CreditDisputeStatus)newValue;
                if ((creditDisputeStatusTmp != null) && (creditDisputeStatusTmp.Name.Equals("Complete"))) {
                    Equifax = false;
                    Experian = false;
                    Transunion = false;
                    Other = false;
                    EqfChangeDate = DateTime.Now;
                    ExpChangeDate = DateTime.Now;
                    TuChangeDate = DateTime.Now;
                    OtherChangeDate = DateTime.Now;
                    // Looks for a result type named like the status, "Complete", and assigns it to
                    // the three bureaus only; OtherResult keeps its value. "Complete" matches none
                    // of the names in the Result rules above, so these assignments re-enter
                    // OnChanged without changing flags or dates again.
                    CreditAgencyResultType creditAgencyResultType = Session.FindObject<CreditAgencyResultType>(new BinaryOperator("Name", creditDisputeStatusTmp.Name));
                    if (creditAgencyResultType != null) {
                        EquifaxResult = creditAgencyResultType;
                        TransunionResult = creditAgencyResultType;
                        ExperianResult = creditAgencyResultType;

                    }
                }
            }
        }

        #region properties
        /// <summary>
        /// Backing fields for the persistent properties below. Each setter goes through
        /// SetPropertyValue, so XPO tracks the change and the OnChanged override runs.
        /// </summary>
        Priority _priority;
        DateTime _dateOfDispute;
        DateTime _datePrinted;
        DateTime _followUpDate;
        string _accountNumber;
        string _reportNumber;
        string _equifaxReportNumber;
        string _experianReportNumber;
        string _transunionReportNumber;
        string _otherReportNumber;
        string _notes;
        bool _equifax;
        CreditAgencyResultType _equifaxResult;
        DateTime _eqfChangeDate;
        string _equifaxDisputeReason;
        bool _experian;
        CreditAgencyResultType _experianResult;
        DateTime _expChangeDate;
        string _experianDisputeReason;
        bool _transunion;
        CreditAgencyResultType _transunionResult;
        DateTime _tuChangeDate;
        string _transunionDisputeReason;
        bool _other;
        CreditAgencyResultType _otherResult;
        DateTime _otherChangeDate;
        string _otherDisputeReason;
        string _contact;
        string _phone;
        string _fax;
        double _balance;
        double _limit;
        double _rate;
        string _settlementTerms;
        DateTime _settlementDate;
        double _settlementAmount;
        CreditAgency _equifaxAddress;
        CreditAgency _experianAddress;
        CreditAgency _transunionAddress;
        CreditAgency _otherAgencyAddress;
        /// <summary>
        /// Cache for ChangeHistory; it stays null until that property is first read.
        /// </summary>
        ReadOnlyCollection<AuditDataItemPersistent> changeHistory;
        Client client;
        CollectionAgency _collectionAgency;
        Creditor _creditor;
        CreditDisputeStatus _creditDisputeStatus;
        CreditDisputeType _creditDisputeType;

        public Priority Priority {
            get { return _priority; }
            set { SetPropertyValue("Priority", ref _priority, value); }
        }
        public DateTime DateOfDispute {
            get { return _dateOfDispute; }
            set { SetPropertyValue("DateOfDispute", ref _dateOfDispute, value); }
        }
        public DateTime DatePrinted {
            get { return _datePrinted; }
            set { SetPropertyValue("DatePrinted", ref _datePrinted, value); }
        }
        public DateTime FollowUpDate {
            get { return _followUpDate; }
            set { SetPropertyValue("FollowUpDate", ref _followUpDate, value); }
        }
        public string AccountNumber {
            get { return _accountNumber; }
            set { SetPropertyValue("AccountNumber", ref _accountNumber, value); }
        }
        public string ReportNumber {
            get { return _reportNumber; }
            set { SetPropertyValue("ReportNumber", ref _reportNumber, value); }
        }
        public string EquifaxReportNumber {
            get { return _equifaxReportNumber; }
            set { SetPropertyValue("EquifaxReportNumber", ref _equifaxReportNumber, value); }
        }
        public string ExperianReportNumber {
            get { return _experianReportNumber; }
            set { SetPropertyValue("ExperianReportNumber", ref _experianReportNumber, value); }
        }
        public string TransunionReportNumber {
            get { return _transunionReportNumber; }
            set { SetPropertyValue("TransunionReportNumber", ref _transunionReportNumber, value); }
        }
        public string OtherReportNumber {
            get { return _otherReportNumber; }
            set { SetPropertyValue("OtherReportNumber", ref _otherReportNumber, value); }
        }
        /// <summary>
        /// Size(1024) lets Notes hold up to 1024 characters instead of XPO's default string column
        /// size. The four dispute reasons and SettlementTerms use the same size.
        /// </summary>
        [Size(1024)]
        public string Notes {
            get { return _notes; }
            set { SetPropertyValue("Notes", ref _notes, value); }
        }
        /// <summary>
        /// Besides SetPropertyValue, the setter calls base.OnChanged("Equifax") on every
        /// assignment, even one that leaves the value unchanged. Experian and Transunion do the
        /// same; Other does not.
        /// </summary>
        public bool Equifax {
            get { return _equifax; }
            set {
                SetPropertyValue("Equifax", ref _equifax, value);
                base.OnChanged("Equifax");
            }
        }
        /// <summary>
        /// Assigning this runs the Result rules in OnChanged, which can change EqfChangeDate and
        /// Equifax.
        /// </summary>
        public CreditAgencyResultType EquifaxResult {
            get { return _equifaxResult; }
            set { SetPropertyValue("EquifaxResult", ref _equifaxResult, value); }
        }
        /// <summary>
        /// Written by the Result rules and by a Complete status; it holds the default DateTime
        /// until one of them runs.
        /// </summary>
        public DateTime EqfChangeDate {
            get { return _eqfChangeDate; }
            set { SetPropertyValue("EqfChangeDate", ref _eqfChangeDate, value); }
        }
        [Size(1024)]
        public string EquifaxDisputeReason {
            get { return _equifaxDisputeReason; }
            set { SetPropertyValue("EquifaxDisputeReason", ref _equifaxDisputeReason, value); }
        }
        public bool Experian {
            get { return _experian; }
            set {
                SetPropertyValue("Experian", ref _experian, value);
                base.OnChanged("Experian");
            }
        }
        public CreditAgencyResultType ExperianResult {
            get { return _experianResult; }
            set { SetPropertyValue("ExperianResult", ref _experianResult, value); }
        }
        public DateTime ExpChangeDate {
            get { return _expChangeDate; }
            set { SetPropertyValue("ExpChangeDate", ref _expChangeDate, value); }
        }
        [Size(1024)]
        public string ExperianDisputeReason {
            get { return _experianDisputeReason; }
            set { SetPropertyValue("ExperianDisputeReason", ref _experianDisputeReason, value); }
        }
        public bool Transunion {
            get { return _transunion; }
            set {
                SetPropertyValue("Transunion", ref _transunion, value);
                base.OnChanged("Transunion");
            }
        }
        public CreditAgencyResultType TransunionResult {
            get { return _transunionResult; }
            set { SetPropertyValue("TransunionResult", ref _transunionResult, value); }
        }
        public DateTime TuChangeDate {
            get { return _tuChangeDate; }
            set { SetPropertyValue("TuChangeDate", ref _tuChangeDate, value); }
        }
        [Size(1024)]
        public string TransunionDisputeReason {
            get { return _transunionDisputeReason; }
            set { SetPropertyValue("TransunionDisputeReason", ref _transunionDisputeReason, value); }
        }
        /// <summary>
        /// Other is the fourth agency slot. Its flag follows OtherResult and a Complete status like
        /// the bureau flags, but its setter raises no extra notification and no address is ever
        /// looked up for it.
        /// </summary>
        public bool Other {
            get { return _other; }
            set { SetPropertyValue("Other", ref _other, value); }
        }
        public CreditAgencyResultType OtherResult {
            get { return _otherResult; }
            set { SetPropertyValue("OtherResult", ref _otherResult, value); }
        }
        public DateTime OtherChangeDate {
            get { return _otherChangeDate; }
            set { SetPropertyValue("OtherChangeDate", ref _otherChangeDate, value); }
        }
        [Size(1024)]
        public string OtherDisputeReason {
            get { return _otherDisputeReason; }
            set { SetPropertyValue("OtherDisputeReason", ref _otherDisputeReason, value); }
        }
        public string Contact {
            get { return _contact; }
            set { SetPropertyValue("Contact", ref _contact, value); }
        }
        public string Phone {
            get { return _phone; }
            set { SetPropertyValue("Phone", ref _phone, value); }
        }
        public string Fax {
            get { return _fax; }
            set { SetPropertyValue("Fax", ref _fax, value); }
        }
        public double Balance {
            get { return _balance; }
            set { SetPropertyValue("Balance", ref _balance, value); }
        }
        public double Limit {
            get { return _limit; }
            set { SetPropertyValue("Limit", ref _limit, value); }
        }
        public double Rate {
            get { return _rate; }
            set { SetPropertyValue("Rate", ref _rate, value); }
        }
        [Size(1024)]
        public string SettlementTerms {
            get { return _settlementTerms; }
            set { SetPropertyValue("SettlementTerms", ref _settlementTerms, value); }
        }
        public DateTime SettlementDate {
            get { return _settlementDate; }
            set { SetPropertyValue("SettlementDate", ref _settlementDate, value); }
        }
        public double SettlementAmount {
            get { return _settlementAmount; }
            set { SetPropertyValue("SettlementAmount", ref _settlementAmount, value); }
        }
        /// <summary>
        /// The ClientCreditDispute association pairs this reference with a collection on Client,
        /// and XPO keeps the client's side in step when it is set.
        /// </summary>
        [Association("ClientCreditDispute")]
        public Client Client {
            get {
                return client;
            }
            set {
                SetPropertyValue("Client", ref client, value);
            }
        }

        [Association("CollectionAgencyCreditDispute")]
        public CollectionAgency CollectionAgency {
            get { return _collectionAgency; }
            set { SetPropertyValue("CollectionAgency", ref _collectionAgency, value); }
        }
        [Association("CreditorCreditDispute", UseAssociationNameAsIntermediateTableName = true)]
        public Creditor Creditor {
            get { return _creditor; }
            set {
                SetPropertyValue("Creditor", ref _creditor, value);
            }
        }
        public CreditDisputeStatus CreditDisputeStatus {
            get { return _creditDisputeStatus; }
            set { SetPropertyValue("CreditDisputeStatus", ref _creditDisputeStatus, value); }
        }
        public CreditDisputeType CreditDisputeType {
            get { return _creditDisputeType; }
            set { SetPropertyValue("CreditDisputeType", ref _creditDisputeType, value); }
        }
        /// <summary>
        /// Aggregated makes settlements parts of the dispute, so XPO deletes them along with it.
        /// The collection is fetched by the association's property name through GetCollection.
        /// </summary>
        [Association("CreditDisputeSettlement"), Aggregated()]
        public XPCollection<Settlement> Settlement {
            get { return GetCollection<Settlement>("Settlement"); }
        }
        /// <summary>
        /// Restricts the lookup list to agencies whose AgencyType is Equifax. The automatic fill in
        /// OnChanged searches by ShortName instead and does not go through this filter.
        /// </summary>
        [DataSourceCriteria("AgencyType = 'Equifax'")]
        public CreditAgency EquifaxAddress {
            get { return _equifaxAddress; }
            set { SetPropertyValue("EquifaxAddress", ref _equifaxAddress, value); }
        }
        [DataSourceCriteria("AgencyType = 'Experian'")]
        public CreditAgency ExperianAddress {
            get { return _experianAddress; }
            set { SetPropertyValue("ExperianAddress", ref _experianAddress, value); }
        }
        [DataSourceCriteria("AgencyType = 'TransUnion'")]
        public CreditAgency TransunionAddress {
            get { return _transunionAddress; }
            set { SetPropertyValue("TransunionAddress", ref _transunionAddress, value); }
        }
        [DataSourceCriteria("AgencyType = 'Other'")]
        public CreditAgency OtherAgencyAddress {
            get { return _otherAgencyAddress; }
            set { SetPropertyValue("OtherAgencyAddress", ref _otherAgencyAddress, value); }
        }
        /// <summary>
        /// Read-only view of this dispute's audit trail, built on first read and reused afterwards,
        /// because the getter never queries again. A null trail becomes an empty collection, so
        /// callers need no null check.
        /// </summary>
        public ReadOnlyCollection<AuditDataItemPersistent> ChangeHistory {
            get {
                if (changeHistory == null) {
                    IList<AuditDataItemPersistent> list = AuditedObjectWeakReference.GetAuditTrail(Session, this);
                    if (list == null) {
                        list = new List<AuditDataItemPersistent>();
                    }
                    changeHistory = new ReadOnlyCollection<AuditDataItemPersistent>(list);
                }
                return changeHistory;
            }
        }
        #endregion
    }
}
