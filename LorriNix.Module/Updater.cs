/*
 * Seeds the database with lookup records after XAF has updated the schema: dispute statuses,
 * creditor types, creditors, dispute types, credit agencies with an address and a phone number,
 * agency result types with icons, payment types, report layouts and document types. Every record
 * uses the same find-or-create step. It is looked up by one string field, and it is built and
 * saved only when that lookup returns null. A repeated run therefore adds nothing that is already
 * present and never changes a record it finds. Locals filled in earlier regions are reused later,
 * as creditor types are for creditors, and reports are delegated to CreateReport, which loads each
 * layout from an embedded resource.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;

namespace LorriNix.Module {
	/// <summary>
	/// Module updater whose whole job is the seeding done in UpdateDatabaseAfterUpdateSchema; it
	/// keeps no state of its own beyond what the ModuleUpdater base holds.
	/// </summary>
	public class Updater : ModuleUpdater {
        /// <summary>
        /// Both arguments go straight to ModuleUpdater, which exposes the session as the Session
        /// property that every lookup, every new object and every Save below uses.
        /// </summary>
        public Updater(DevExpress.Xpo.Session session, Version currentDBVersion) :
            base(session, currentDBVersion) {
		}

        /// <summary>
        /// Runs after the schema update, so the tables for every persistent class used here exist
        /// before the first FindObject. Each region is independent except creditors, which need the
        /// creditor-type locals filled in the region before them.
        /// </summary>
        public override void UpdateDatabaseAfterUpdateSchema() {
            // The base implementation runs first so that its own update steps come before any
            // seeding done here.
            base.UpdateDatabaseAfterUpdateSchema();

            #region STATUS

            // Status lookups match only on Name with an exact string. If a name here is later
            // changed, the old record stays in place and a second record is created under the new
            // name; Description and Number of an existing status are never rewritten.
            CreditDisputeStatus status_new = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "New"));
            // Null means no status with this Name exists yet, so it is created; a found status is
            // left exactly as stored.
            if (status_new == null)
            {
                status_new = new CreditDisputeStatus(Session);
                status_new.Name = "New";
                status_new.Description = "New Dispute";
                // Status Numbers step by 100, from New at 0 to Archived at 900, ten values in all.
                // A status added later can take an unused value between two neighbours; for
                // example, 150 lies between Preparing (100) and Ready to send (200).
                status_new.Number = 0;
                // Save is called only on the new object; found objects are never saved again here.
                status_new.Save();
            }

            CreditDisputeStatus status_preparing = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Preparing"));
            if (status_preparing == null)
            {
                status_preparing = new CreditDisputeStatus(Session);
                status_preparing.Name = "Preparing";
                status_preparing.Description = "In progress.";
                status_preparing.Number = 100;
                status_preparing.Save();
            }

            CreditDisputeStatus status_readyToSend = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Ready to send"));
            if (status_readyToSend == null)
            {
                status_readyToSend = new CreditDisputeStatus(Session);
                status_readyToSend.Name = "Ready to send";
                status_readyToSend.Description = "Ready to send";
                status_readyToSend.Number = 200;
                status_readyToSend.Save();
            }

            CreditDisputeStatus status_sent = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Sent"));
            if (status_sent == null)
            {
                status_sent = new CreditDisputeStatus(Session);
                status_sent.Name = "Sent";
                status_sent.Description = "Sent.";
                status_sent.Number = 300;
                status_sent.Save();
            }

            // Same pattern as the statuses above; Name and Description are separate fields, and
            // only Name is used for the lookup.
            CreditDisputeStatus status_waitingResponse = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Waiting response"));
            if (status_waitingResponse == null)
            {
                status_waitingResponse = new CreditDisputeStatus(Session);
                status_waitingResponse.Name = "Waiting response";
                status_waitingResponse.Description = "Ready response";
                status_waitingResponse.Number = 400;
                status_waitingResponse.Save();
            }

            CreditDisputeStatus status_issueResponded = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Responded"));
            if (status_issueResponded == null)
            {
                status_issueResponded = new CreditDisputeStatus(Session);
                status_issueResponded.Name = "Responded";
                status_issueResponded.Description = "Responded";
                status_issueResponded.Number = 500;
                status_issueResponded.Save();
            }

            CreditDisputeStatus status_notFound = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Not found"));
            if (status_notFound == null)
            {
                status_notFound = new CreditDisputeStatus(Session);
                status_notFound.Name = "Not found";
                status_notFound.Description = "Not found";
                status_notFound.Number = 600;
                status_notFound.Save();
            }

            CreditDisputeStatus status_pendingReview = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Pending Review"));
            if (status_pendingReview == null)
            {
                status_pendingReview = new CreditDisputeStatus(Session);
                status_pendingReview.Name = "Pending Review";
                status_pendingReview.Description = "Pending Review";
                status_pendingReview.Number = 700;
                status_pendingReview.Save();
            }

            CreditDisputeStatus status_fraud = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Fraud"));
            if (status_fraud == null)
            {
                status_fraud = new CreditDisputeStatus(Session);
                status_fraud.Name = "Fraud";
                status_fraud.Description = "Fraud";
                status_fraud.Number = 800;
                status_fraud.Save();
            }

            // Archived gets 900, the highest Number among the seeded statuses.
            CreditDisputeStatus status_archived = Session.FindObject<CreditDisputeStatus>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Archived"));
            if (status_archived == null)
            {
                status_archived = new CreditDisputeStatus(Session);
                status_archived.Name = "Archived";
                status_archived.Description = "Archived";
                status_archived.Number = 900;
                status_archived.Save();
            }
            #endregion

            #region TYPE OF CREDITOR
            // Creditor types are seeded before creditors because the creditor blocks assign these
            // locals to CreditorType. After each block the local holds either the stored record or
            // the newly created one, so it is not null when the creditors use it.
            CreditorType type_CreditCard = Session.FindObject<CreditorType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Credit Card"));
            if (type_CreditCard == null)
            {
                type_CreditCard = new CreditorType(Session);
                type_CreditCard.Name = "Credit Card";
                type_CreditCard.Save();
            }

            // The Loan type is the one assigned to the two creditors at the end of the next
            // region.
            CreditorType type_Loan = Session.FindObject<CreditorType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Loan"));
            if (type_Loan == null)
            {
                type_Loan = new CreditorType(Session);
                type_Loan.Name = "Loan";
                type_Loan.Save();
            }

            // Other is looked up and created like the other two types; none of the creditors
            // seeded below is given this type.
            CreditorType type_Other = Session.FindObject<CreditorType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Other"));
            if (type_Other == null)
            {
                type_Other = new CreditorType(Session);
                type_Other.Name = "Other";
                type_Other.Save();
            }
            #endregion

            #region CREDITORS

            // Creditors are matched on Name only. A creditor that already exists keeps whatever
            // CreditorType it has in the database, even if the type chosen here differs.
            Creditor credit_americanExpress = Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "American Express"));
            if (credit_americanExpress == null)
            {
                credit_americanExpress = new Creditor(Session);
                credit_americanExpress.Name = "American Express";
                // This is set only when the creditor is new; it links the creditor to the Credit
                // Card type found or created above.
                credit_americanExpress.CreditorType = type_CreditCard;
                credit_americanExpress.Save();
            }
        
            Creditor credit_bankOfAmerica= Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Bank of America"));
            if (credit_bankOfAmerica == null)
            {
                credit_bankOfAmerica = new Creditor(Session);
                credit_bankOfAmerica.Name = "Bank of America";
                credit_bankOfAmerica.CreditorType = type_CreditCard;
                credit_bankOfAmerica.Save();
            }

            Creditor credit_capitalOne = Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Capital One"));
            if (credit_capitalOne == null)
            {
                credit_capitalOne = new Creditor(Session);
                credit_capitalOne.Name = "Capital One";
                credit_capitalOne.CreditorType = type_CreditCard;
                credit_capitalOne.Save();
            }

            Creditor credit_chase = Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Chase"));
            if (credit_chase == null)
            {
                credit_chase = new Creditor(Session);
                credit_chase.Name = "Chase";
                credit_chase.CreditorType = type_CreditCard;
                credit_chase.Save();
            }

            Creditor credit_citi = Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Citi"));
            if (credit_citi == null)
            {
                credit_citi = new Creditor(Session);
                credit_citi.Name = "Citi";
                credit_citi.CreditorType = type_CreditCard;
                credit_citi.Save();
            }

            Creditor credit_fia = Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "FIA"));
            if (credit_fia == null)
            {
                credit_fia = new Creditor(Session);
                credit_fia.Name = "FIA";
                credit_fia.CreditorType = type_CreditCard;
                credit_fia.Save();
            }

            Creditor credit_macys = Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Macy's"));
            if (credit_macys == null)
            {
                credit_macys = new Creditor(Session);
                credit_macys.Name = "Macy's";
                credit_macys.CreditorType = type_CreditCard;
                credit_macys.Save();
            }

            Creditor credit_sears = Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Sears"));
            if (credit_sears == null)
            {
                credit_sears = new Creditor(Session);
                credit_sears.Name = "Sears";
                credit_sears.CreditorType = type_CreditCard;
                credit_sears.Save();
            }


            // From here on, the creditors get the Loan type instead of Credit Card.
            Creditor credit_aba = Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "ABA"));
            if (credit_aba == null)
            {
                credit_aba = new Creditor(Session);
                credit_aba.Name = "ABA";
                // type_Loan here is the local filled in by the creditor-type region, so it refers
                // to the stored Loan record or to the one just created.
                credit_aba.CreditorType = type_Loan;
                credit_aba.Save();
            }

            Creditor credit_pnc = Session.FindObject<Creditor>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "PNC"));
            if (credit_pnc == null)
            {
                credit_pnc = new Creditor(Session);
                credit_pnc.Name = "PNC";
                credit_pnc.CreditorType = type_Loan;
                credit_pnc.Save();
            }
            #endregion

            #region TYPE OF DISPUTE
            // Dispute types have no Name lookup; they are matched on the Type field, and the same
            // string is written into Type on creation, so the lookup key and the stored value are
            // always equal.
            CreditDisputeType type_ACCOUNT_BELONGS_TO_ANOTHER = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "ACCOUNT_BELONGS_TO_ANOTHER"));
            if (type_ACCOUNT_BELONGS_TO_ANOTHER == null)
            {
                type_ACCOUNT_BELONGS_TO_ANOTHER = new CreditDisputeType(Session);
                type_ACCOUNT_BELONGS_TO_ANOTHER.Type = "ACCOUNT_BELONGS_TO_ANOTHER";
                type_ACCOUNT_BELONGS_TO_ANOTHER.Save();
            }

            CreditDisputeType type_ACCOUNT_CLOSED_BY_CONSUMER = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "ACCOUNT_CLOSED_BY_CONSUMER"));
            if (type_ACCOUNT_CLOSED_BY_CONSUMER == null)
            {
                type_ACCOUNT_CLOSED_BY_CONSUMER = new CreditDisputeType(Session);
                type_ACCOUNT_CLOSED_BY_CONSUMER.Type = "ACCOUNT_CLOSED_BY_CONSUMER";
                type_ACCOUNT_CLOSED_BY_CONSUMER.Save();
            }

            // Matching is exact, so ACCOUNT_ID_INACCURATEINFORMATION and the later
            // ACCOUNT_ID_INCORRECTINFORMATION are two different keys and each gets its own record.
            CreditDisputeType type_ACCOUNT_ID_INACCURATEINFORMATION = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "ACCOUNT_ID_INACCURATEINFORMATION"));
            if (type_ACCOUNT_ID_INACCURATEINFORMATION == null)
            {
                type_ACCOUNT_ID_INACCURATEINFORMATION = new CreditDisputeType(Session);
                type_ACCOUNT_ID_INACCURATEINFORMATION.Type = "ACCOUNT_ID_INACCURATEINFORMATION";
                type_ACCOUNT_ID_INACCURATEINFORMATION.Save();
            }

            CreditDisputeType type_COMPANY_COMMENT = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "COMPANY_COMMENT"));
            if (type_COMPANY_COMMENT == null)
            {
                type_COMPANY_COMMENT = new CreditDisputeType(Session);
                type_COMPANY_COMMENT.Type = "COMPANY_COMMENT";
                type_COMPANY_COMMENT.Save();
            }

            CreditDisputeType type_UNAUTHORIZED_PERSONAL_INFO_INQ = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "UNAUTHORIZED_PERSONAL_INFO_INQ"));
            if (type_UNAUTHORIZED_PERSONAL_INFO_INQ == null)
            {
                type_UNAUTHORIZED_PERSONAL_INFO_INQ = new CreditDisputeType(Session);
                type_UNAUTHORIZED_PERSONAL_INFO_INQ.Type = "UNAUTHORIZED_PERSONAL_INFO_INQ";
                type_UNAUTHORIZED_PERSONAL_INFO_INQ.Save();
            }

            CreditDisputeType type_ACCOUNT_CLOSED = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "ACCOUNT_CLOSED"));
            if (type_ACCOUNT_CLOSED == null)
            {
                type_ACCOUNT_CLOSED = new CreditDisputeType(Session);
                type_ACCOUNT_CLOSED.Type = "ACCOUNT_CLOSED";
                type_ACCOUNT_CLOSED.Save();
            }

            CreditDisputeType type_ACCOUNT_ID_INCORRECTINFORMATION = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "ACCOUNT_ID_INCORRECTINFORMATION"));
            if (type_ACCOUNT_ID_INCORRECTINFORMATION == null)
            {
                type_ACCOUNT_ID_INCORRECTINFORMATION = new CreditDisputeType(Session);
                type_ACCOUNT_ID_INCORRECTINFORMATION.Type = "ACCOUNT_ID_INCORRECTINFORMATION";
                type_ACCOUNT_ID_INCORRECTINFORMATION.Save();
            }

            // INVESTIGATION_BUREAU and the later INVESTIGATION_CREDITOR are likewise distinct keys
            // and are seeded as separate records.
            CreditDisputeType type_INVESTIGATION_BUREAU = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "INVESTIGATION_BUREAU"));
            if (type_INVESTIGATION_BUREAU == null)
            {
                type_INVESTIGATION_BUREAU = new CreditDisputeType(Session);
                type_INVESTIGATION_BUREAU.Type = "INVESTIGATION_BUREAU";
                type_INVESTIGATION_BUREAU.Save();
            }

            CreditDisputeType type_UNAUTHORIZED_INQUIRY_CREDIT_HISTORY = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "UNAUTHORIZED_INQUIRY_CREDIT_HISTORY"));
            if (type_UNAUTHORIZED_INQUIRY_CREDIT_HISTORY == null)
            {
                type_UNAUTHORIZED_INQUIRY_CREDIT_HISTORY = new CreditDisputeType(Session);
                type_UNAUTHORIZED_INQUIRY_CREDIT_HISTORY.Type = "UNAUTHORIZED_INQUIRY_CREDIT_HISTORY";
                type_UNAUTHORIZED_INQUIRY_CREDIT_HISTORY.Save();
            }

            CreditDisputeType type_ACCOUNT_ID_INVESTIGATION = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "ACCOUNT_ID_INVESTIGATION"));
            if (type_ACCOUNT_ID_INVESTIGATION == null)
            {
                type_ACCOUNT_ID_INVESTIGATION = new CreditDisputeType(Session);
                type_ACCOUNT_ID_INVESTIGATION.Type = "ACCOUNT_ID_INVESTIGATION";
                type_ACCOUNT_ID_INVESTIGATION.Save();
            }

            CreditDisputeType type_INVESTIGATION_CREDITOR = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "INVESTIGATION_CREDITOR"));
            if (type_INVESTIGATION_CREDITOR == null)
            {
                type_INVESTIGATION_CREDITOR = new CreditDisputeType(Session);
                type_INVESTIGATION_CREDITOR.Type = "INVESTIGATION_CREDITOR";
                type_INVESTIGATION_CREDITOR.Save();
            }

            // ACCOUNT_STATUS is the last of the twelve dispute types seeded in this region.
            CreditDisputeType type_ACCOUNT_STATUS = Session.FindObject<CreditDisputeType>(
                new DevExpress.Data.Filtering.BinaryOperator("Type", "ACCOUNT_STATUS"));
            if (type_ACCOUNT_STATUS == null)
            {
                type_ACCOUNT_STATUS = new CreditDisputeType(Session);
                type_ACCOUNT_STATUS.Type = "ACCOUNT_STATUS";
                type_ACCOUNT_STATUS.Save();
            }
            #endregion

            #region AGENCIES
            
            // Each agency is matched on Name. When it is missing, it is built with a postal
            // address, one phone number, a website, a short name, an AgencyType value and
            // IsDefault. None of these fields is refreshed on an agency that already exists.
            CreditAgency agency_equifax = Session.FindObject<CreditAgency>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Equifax"));
            if (agency_equifax == null)
            {
                agency_equifax = new CreditAgency(Session);
                agency_equifax.Name = "Equifax";
                // On this path the address fields are written through the Address1 that the new
                // agency already exposes; no Address object is assigned first.
                agency_equifax.Address1.Street = "P.O. Box 74021";
                agency_equifax.Address1.City = "Atlanta";
                agency_equifax.Address1.StateProvince = "GA";
                agency_equifax.Address1.ZipPostal = "30374-0241";
                // The address is saved as an object of its own, separate from the agency's Save
                // further down.
                agency_equifax.Address1.Save();
                
                // The phone number is a separate persistent object. It is created and saved in the
                // same session and then added to the agency's PhoneNumbers collection.
                DevExpress.Persistent.BaseImpl.PhoneNumber phone0 = new DevExpress.Persistent.BaseImpl.PhoneNumber(Session);
                phone0.Number = "(888) 298-0045";
                phone0.Save();
                agency_equifax.PhoneNumbers.Add(phone0);

                agency_equifax.Website = "http://www.equifax.com";
                agency_equifax.ShortName = "EQF";
                // AgencyType carries the enum value that matches this agency, so code that
                // switches on the enum does not have to rely on the Name string.
                agency_equifax.AgencyType = AgencyType.Equifax;
                // IsDefault is set to true on each of the three agencies seeded in this region.
                agency_equifax.IsDefault = true;
                agency_equifax.Save();
            }

            CreditAgency agency_experian = Session.FindObject<CreditAgency>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Experian"));
            if (agency_experian == null)
            {
                agency_experian = new CreditAgency(Session);
                agency_experian.Name = "Experian";
                // This block assigns a fresh Address to Address1 before filling in the fields,
                // unlike the first and third agency blocks.
                agency_experian.Address1 = new DevExpress.Persistent.BaseImpl.Address(Session);
                agency_experian.Address1.Street = "P.O. Box 2002";
                agency_experian.Address1.City = "Allen";
                agency_experian.Address1.StateProvince = "TX";
                agency_experian.Address1.ZipPostal = "75013";
                agency_experian.Address1.Save();

                DevExpress.Persistent.BaseImpl.PhoneNumber phone1 = new DevExpress.Persistent.BaseImpl.PhoneNumber(Session);
                phone1.Number = "(888) 397-3742";
                phone1.Save();
                // The phone is saved before it is added, the same order as in the first agency
                // block.
                agency_experian.PhoneNumbers.Add(phone1);

                agency_experian.Website = "http://www.experian.com";
                agency_experian.ShortName = "EXP";
                agency_experian.AgencyType = AgencyType.Experian;
                agency_experian.IsDefault = true;
                agency_experian.Save();
            }

            CreditAgency agency_transunion = Session.FindObject<CreditAgency>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "TransUnion"));
            if (agency_transunion == null)
            {
                // Same steps as the first agency block: the fields go through the Address1 already
                // present, then the phone, then the agency's own fields and Save.
                agency_transunion = new CreditAgency(Session);
                agency_transunion.Name = "TransUnion";
                agency_transunion.Address1.Street = "P.O. Box 1000";
                agency_transunion.Address1.City = "Chester";
                agency_transunion.Address1.StateProvince = "PA";
                agency_transunion.Address1.ZipPostal = "19022";
                agency_transunion.Address1.Save();

                DevExpress.Persistent.BaseImpl.PhoneNumber phone2 = new DevExpress.Persistent.BaseImpl.PhoneNumber(Session);
                phone2.Number = "(800) 916-8800";
                phone2.Save();
                agency_transunion.PhoneNumbers.Add(phone2);

                agency_transunion.Website = "http://www.transunion.com";
                agency_transunion.ShortName = "TU";
                agency_transunion.AgencyType = AgencyType.TransUnion;
                // The agency's Save comes last, after its address and phone number have been saved
                // and linked.
                agency_transunion.IsDefault = true;
                agency_transunion.Save();
            }
            #endregion            

            #region CREDIT AGENCY RESULT
            // Result types are matched on Name, and each is given an icon taken from the module's
            // compiled resources. The image is written only at creation, so changing the resource
            // later does not update a result type that is already stored.
            CreditAgencyResultType result_attention = Session.FindObject<CreditAgencyResultType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Attention"));
            if (result_attention == null)
            {
                result_attention = new CreditAgencyResultType(Session);
                result_attention.Name = "Attention";
                result_attention.Image = LorriNix.Module.Properties.Resources.Attention;
                result_attention.Save();
            }

            CreditAgencyResultType result_notice = Session.FindObject<CreditAgencyResultType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Notice"));
            if (result_notice == null)
            {
                result_notice = new CreditAgencyResultType(Session);
                result_notice.Name = "Notice";
                // Each result type reads a different resource property; a renamed or missing
                // property is a compile error, not a runtime failure.
                result_notice.Image = LorriNix.Module.Properties.Resources.controls_notice_16;
                result_notice.Save();
            }

            CreditAgencyResultType result_error = Session.FindObject<CreditAgencyResultType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Error"));
            if (result_error == null)
            {
                result_error = new CreditAgencyResultType(Session);
                result_error.Name = "Error";
                result_error.Image = LorriNix.Module.Properties.Resources.controls_delete_16;
                result_error.Save();
            }

            CreditAgencyResultType result_deleted = Session.FindObject<CreditAgencyResultType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Deleted"));
            if (result_deleted == null)
            {
                result_deleted = new CreditAgencyResultType(Session);
                result_deleted.Name = "Deleted";
                // Deleted and Added take their icons from menu and control resources; only the
                // Name is used to find them again.
                result_deleted.Image = LorriNix.Module.Properties.Resources.MenuBar_Minus;
                result_deleted.Save();
            }

            CreditAgencyResultType result_added = Session.FindObject<CreditAgencyResultType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Added"));
            if (result_added == null)
            {
                result_added = new CreditAgencyResultType(Session);
                result_added.Name = "Added";
                result_added.Image = LorriNix.Module.Properties.Resources.controls_ok_16;
                result_added.Save();
            }
            #endregion

            #region PAYMENT TYPE
            // Payment types are matched on Name and store nothing else, so each block only ensures
            // that one named row exists.
            PaymentType payment_visa = Session.FindObject<PaymentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Visa"));
            if (payment_visa == null)
            {
                payment_visa = new PaymentType(Session);
                payment_visa.Name = "Visa";
                payment_visa.Save();
            }

            PaymentType payment_master = Session.FindObject<PaymentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Master"));
            if (payment_master == null)
            {
                payment_master = new PaymentType(Session);
                payment_master.Name = "Master";
                payment_master.Save();
            }

            PaymentType payment_americanExpress = Session.FindObject<PaymentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "AmericanExpress"));
            if (payment_americanExpress == null)
            {
                payment_americanExpress = new PaymentType(Session);
                payment_americanExpress.Name = "AmericanExpress";
                payment_americanExpress.Save();
            }

            PaymentType payment_discover = Session.FindObject<PaymentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Discover"));
            if (payment_discover == null)
            {
                payment_discover = new PaymentType(Session);
                payment_discover.Name = "Discover";
                payment_discover.Save();
            }

            // The name Other is also used by a CreditorType, but FindObject<PaymentType> searches
            // only the payment-type class, so the two records do not collide.
            PaymentType payment_other = Session.FindObject<PaymentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Other"));
            if (payment_other == null)
            {
                payment_other = new PaymentType(Session);
                payment_other.Name = "Other";
                payment_other.Save();
            }
            #endregion

            #region REPORTS
            // Each call passes the full report name. That name is both the lookup key in
            // ReportData and the middle part of the embedded resource name. A name that already
            // has a ReportData record is skipped, so an existing report layout is never reloaded
            // from the resource.
            CreateReport("Anchor - Created Date");
            CreateReport("Anchor - Disputes");
            CreateReport("Anchor - Mailing Address");
            CreateReport("Anchor - Print Date");
            CreateReport("Anchor - Response Date");
            CreateReport("Anchor - Sent Date");
            CreateReport("Anchor - SSN");
            CreateReport("Anchor - Today");
            CreateReport("Anchor - Validate Address");
            
            // Each prefix group passes the same nine suffixes, from Created Date to Validate
            // Address; only the part before the dash changes.
            CreateReport("Zalnovik - Created Date");
            CreateReport("Zalnovik - Disputes");
            CreateReport("Zalnovik - Mailing Address");
            CreateReport("Zalnovik - Print Date");
            CreateReport("Zalnovik - Response Date");
            CreateReport("Zalnovik - Sent Date");
            CreateReport("Zalnovik - SSN");
            CreateReport("Zalnovik - Today");
            CreateReport("Zalnovik - Validate Address");
            
            CreateReport("Clear Score - Created Date");
            CreateReport("Clear Score - Disputes");
            CreateReport("Clear Score - Mailing Address");
            CreateReport("Clear Score - Print Date");
            CreateReport("Clear Score - Response Date");
            CreateReport("Clear Score - Sent Date");
            CreateReport("Clear Score - SSN");
            CreateReport("Clear Score - Today");
            CreateReport("Clear Score - Validate Address");

            CreateReport("SymeTix - Created Date");
            CreateReport("SymeTix - Disputes");
            CreateReport("SymeTix - Mailing Address");
            CreateReport("SymeTix - Print Date");
            CreateReport("SymeTix - Response Date");
            CreateReport("SymeTix - Sent Date");
            CreateReport("SymeTix - SSN");
            CreateReport("SymeTix - Today");
            CreateReport("SymeTix - Validate Address");

            // This last group passes four names, Created Date through Print Date, so only those
            // four reports are created for this prefix.
            CreateReport("CYREREL - Created Date");
            CreateReport("CYREREL - Disputes");
            CreateReport("CYREREL - Mailing Address");
            CreateReport("CYREREL - Print Date");
            #endregion

            #region DOCUMENT TYPE
            // Document types are matched on Name and store only the name; the five blocks differ
            // only in that string.
            DocumentType document_experian_response = Session.FindObject<DocumentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Experian Response"));
            if (document_experian_response == null)
            {
                document_experian_response = new DocumentType(Session);
                document_experian_response.Name = "Experian Response";
                document_experian_response.Save();
            }

            DocumentType document_bank_statements = Session.FindObject<DocumentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Bank Statements"));
            if (document_bank_statements == null)
            {
                document_bank_statements = new DocumentType(Session);
                document_bank_statements.Name = "Bank Statements";
                document_bank_statements.Save();
            }

            DocumentType document_credit_reports = Session.FindObject<DocumentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Credit Reports"));
            if (document_credit_reports == null)
            {
                document_credit_reports = new DocumentType(Session);
                document_credit_reports.Name = "Credit Reports";
                document_credit_reports.Save();
            }

            DocumentType document_equifax_response = Session.FindObject<DocumentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Equifax Response"));
            if (document_equifax_response == null)
            {
                document_equifax_response = new DocumentType(Session);
                document_equifax_response.Name = "Equifax Response";
                document_equifax_response.Save();
            }

            DocumentType document_insurance_cards = Session.FindObject<DocumentType>(
                new DevExpress.Data.Filtering.BinaryOperator("Name", "Insurance Cards"));
            if (document_insurance_cards == null)
            {
                document_insurance_cards = new DocumentType(Session);
                document_insurance_cards.Name = "Insurance Cards";
                // This is the last seeding step; nothing after it in the method reads the locals
                // created above.
                document_insurance_cards.Save();
            }
            #endregion

        }

        /// <summary>
        /// Ensures that a ReportData record named reportName exists. When it is missing, the layout
        /// is loaded from the embedded resource through an XafReport that has its own object space,
        /// and the result is saved into a new ReportData in Session. The object space is disposed
        /// before the record itself is saved.
        /// </summary>
        private void CreateReport(string reportName)
        {
            // The lookup is by exact Name. The same string later becomes ReportName and part of
            // the resource name, so all three must agree for a report to be found again on the
            // next run.
            DevExpress.ExpressApp.Reports.ReportData report = Session.FindObject<DevExpress.ExpressApp.Reports.ReportData>(new DevExpress.Data.Filtering.BinaryOperator("Name", reportName));
            if (report == null)
            {
                // The ReportData is created in Session, the same session used for all the other
                // seeded records.
                report = new DevExpress.ExpressApp.Reports.ReportData(Session);
                DevExpress.ExpressApp.Reports.XafReport xafReport = new DevExpress.ExpressApp.Reports.XafReport();
                // ReportName is set to the lookup string, so the saved report carries the same
                // name it was searched by.
                xafReport.ReportName = reportName;
                // The report gets an ObjectSpace built on a new UnitOfWork over Session's
                // DataLayer. This gives it separate data access on the same data layer, and the
                // object space must be disposed when the report is done with it.
                xafReport.ObjectSpace = new DevExpress.ExpressApp.ObjectSpace(new DevExpress.Xpo.UnitOfWork(Session.DataLayer), DevExpress.ExpressApp.XafTypesInfo.Instance);
                // The layout is read from an embedded resource named
                // "LorriNix.Module.Reports." plus the report name plus ".repx", so every
                // name passed to CreateReport must match an embedded file exactly, including
                // spaces and case. A name with no matching resource gives a null stream to
                // LoadLayout.
                using (System.IO.Stream layout = GetType().Assembly.GetManifestResourceStream("LorriNix.Module.Reports." + reportName + ".repx"))
                    xafReport.LoadLayout(layout);
                // SaveXtraReport copies the loaded report into the ReportData. It has to run while
                // the report's ObjectSpace is still open, before the Dispose on the next line.
                report.SaveXtraReport(xafReport);
                // Disposing the object space releases the UnitOfWork that was created for this one
                // report; a new one is built on every call that creates a report.
                xafReport.ObjectSpace.Dispose();
                // Save persists the ReportData in Session. It is reached only on the create path,
                // so a report that already exists is never resaved.
                report.Save();
            }
        }
	}
}
