/*
 * Checks the rules a CreditDispute keeps: the defaults it takes when created, how agency results
 * switch the agency flags, the effect of a "Complete" status, and that loading a stored dispute
 * keeps its stored values. The file also covers settlement totals, the change history and loading
 * a dispute with its links through another unit of work. Each test gets a new object space from
 * the constructor. Result types the rules look for by name are made by ResultType, all except
 * "Deleted", which set-up seeds.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using LorriNix.Module;
using Xunit;

namespace LorriNix.Tests
{
    public class DisputeTests
    {
        readonly ObjectSpace objectSpace;

        public DisputeTests()
        {
            objectSpace = TestApp.Setup().CreateObjectSpace();
        }

        T Find<T>(string name)
        {
            // FindObject gives null when no object has that Name.
            return objectSpace.Session.FindObject<T>(new BinaryOperator("Name", name));
        }

        /// <summary>A lookup the rules name but set-up doesn't seed, made as a user makes it in the lookup list.</summary>
        CreditAgencyResultType ResultType(string name)
        {
            CreditAgencyResultType result = new CreditAgencyResultType(objectSpace.Session) { Name = name };
            // The lookup is committed so that a query against the stored data can find it.
            objectSpace.CommitChanges();
            return result;
        }

        [Fact]
        public void NewDisputeTakesDefaultsAndSeededAgencyAddresses()
        {
            CreditAgencyResultType pending = ResultType("Pending");
            CreditDispute dispute = new CreditDispute(objectSpace.Session);

            Assert.Equal(Priority.Normal, dispute.Priority);
            Assert.True(dispute.Equifax && dispute.Experian && dispute.Transunion);
            Assert.Equal("Atlanta", dispute.EquifaxAddress.Address1.City);
            Assert.Equal("Allen", dispute.ExperianAddress.Address1.City);
            Assert.Equal("Chester", dispute.TransunionAddress.Address1.City);
            Assert.True((DateTime.Now - dispute.DateOfDispute).TotalMinutes < 1);
            // Rounding allows for the two dates being taken at slightly different moments; the
            // follow-up falls 35 days after the dispute date.
            Assert.Equal(35, Math.Round((dispute.FollowUpDate - dispute.DateOfDispute).TotalDays));
            Assert.Equal("Sent", dispute.CreditDisputeStatus.Name);
            // A new dispute takes the "Pending" result type for its results when one exists.
            // Without one, its results stay null, as the next test shows.
            Assert.Same(pending, dispute.EquifaxResult);
            Assert.Same(pending, dispute.OtherResult);
        }

        [Fact]
        public void WithoutPendingResultTypeResultsStayEmpty()
        {
            CreditDispute dispute = new CreditDispute(objectSpace.Session);
            Assert.Null(dispute.EquifaxResult);
        }

        [Fact]
        public void FinalResultsClearTheAgencyFlagAndPendingSetsItAgain()
        {
            CreditAgencyResultType updatedVerified = ResultType("Updated Verified");
            CreditAgencyResultType verified = ResultType("Verified");
            CreditAgencyResultType updated = ResultType("Updated");
            CreditDispute dispute = new CreditDispute(objectSpace.Session);

            dispute.EquifaxResult = Find<CreditAgencyResultType>("Deleted");
            dispute.ExperianResult = verified;
            dispute.TransunionResult = updatedVerified;
            // The results "Deleted", "Verified" and "Updated Verified" each clear their agency's
            // flag and stamp the change date for that agency.
            Assert.False(dispute.Equifax || dispute.Experian || dispute.Transunion);
            Assert.True((DateTime.Now - dispute.EqfChangeDate).TotalMinutes < 1);
            Assert.True((DateTime.Now - dispute.TuChangeDate).TotalMinutes < 1);

            dispute.EquifaxResult = updated;
            dispute.ExperianResult = ResultType("Pending");
            // "Updated" and "Pending" set the flag again, while TransUnion, still "Updated
            // Verified", stays cleared.
            Assert.True(dispute.Equifax && dispute.Experian);
            Assert.False(dispute.Transunion);
        }

        [Fact]
        public void CompleteStatusClosesEveryAgencyAndCopiesTheCompleteResult()
        {
            CreditAgencyResultType complete = ResultType("Complete");
            CreditDispute dispute = new CreditDispute(objectSpace.Session) { Other = true };

            dispute.CreditDisputeStatus = new CreditDisputeStatus(objectSpace.Session) { Name = "Complete" };

            // "Complete" clears all four flags, including Other, which was set true above.
            Assert.False(dispute.Equifax || dispute.Experian || dispute.Transunion || dispute.Other);
            Assert.Same(complete, dispute.EquifaxResult);
            Assert.Same(complete, dispute.ExperianResult);
            Assert.Same(complete, dispute.TransunionResult);
            // The "Complete" result is copied to the three named agencies but not to Other, whose
            // result stays null.
            Assert.Null(dispute.OtherResult);
        }

        [Fact]
        public void LoadedDisputeKeepsItsStoredFlagsAndDates()
        {
            ResultType("Pending");
            ResultType("Complete");
            CreditDispute open = new CreditDispute(objectSpace.Session) { Equifax = false };
            CreditDispute closed = new CreditDispute(objectSpace.Session) { CreditDisputeStatus = new CreditDisputeStatus(objectSpace.Session) { Name = "Complete" } };
            closed.EqfChangeDate = new DateTime(2026, 1, 2);
            objectSpace.CommitChanges();

            UnitOfWork other = new UnitOfWork(objectSpace.Session.DataLayer);
            Assert.False(other.GetObjectByKey<CreditDispute>(open.Oid).Equifax);
            // A dispute loaded from storage keeps its stored values; the defaults and the
            // "Complete" rule don't overwrite them on load.
            Assert.Equal(new DateTime(2026, 1, 2), other.GetObjectByKey<CreditDispute>(closed.Oid).EqfChangeDate);
        }

        [Fact]
        public void SettlementTotalsFollowChargesAndPayment()
        {
            Settlement settlement = new Settlement(objectSpace.Session) { BalanceForwarded = 100, NewCharges = 25, AmountPaid = 40 };
            // TotalDue = 100 + 25 = 125, and NewBalance = 125 − 40 = 85.
            Assert.Equal(125, settlement.TotalDue);
            Assert.Equal(85, settlement.NewBalance);
            settlement.AmountPaid = 200;
            // Paying 200 gives 125 − 200 = −75, so a negative balance is kept as it is.
            Assert.Equal(-75, settlement.NewBalance);
        }

        [Fact]
        public void ChangeHistoryListsACommittedChange()
        {
            CreditDispute dispute = new CreditDispute(objectSpace.Session) { AccountNumber = "A-1" };
            objectSpace.CommitChanges();
            dispute.AccountNumber = "A-2";
            objectSpace.CommitChanges();

            CreditDispute loaded = new UnitOfWork(objectSpace.Session.DataLayer).GetObjectByKey<CreditDispute>(dispute.Oid);
            // The two commits leave a change record for AccountNumber with old value "A-1" and new
            // value "A-2".
            Assert.Contains(loaded.ChangeHistory, c => c.PropertyName == "AccountNumber" && c.OldValue == "A-1" && c.NewValue == "A-2");
        }

        [Fact]
        public void CommittedDisputeIsLoadedWithItsLinksInAnotherObjectSpace()
        {
            Client client = new Client(objectSpace.Session) { FirstName = "Ann", LastName = "Lee" };
            CreditDispute dispute = new CreditDispute(objectSpace.Session) { Client = client, AccountNumber = "A-1" };
            new Settlement(objectSpace.Session) { CreditDispute = dispute, AmountPaid = 10 };
            objectSpace.CommitChanges();

            ObjectSpace other = TestApp.Setup().CreateObjectSpace();
            // A second Setup gives storage that doesn't see this dispute.
            Assert.Null(other.Session.GetObjectByKey<CreditDispute>(dispute.Oid));
            // A new unit of work on the first data layer loads new instances, reached through the
            // client's links to the dispute, its settlement and its agency address.
            Client loaded = new XPCollection<Client>(new UnitOfWork(objectSpace.Session.DataLayer)).Single();
            CreditDispute loadedDispute = Assert.Single(loaded.CreditDisputes);
            Assert.NotSame(dispute, loadedDispute);
            Assert.Equal("A-1", loadedDispute.AccountNumber);
            Assert.Equal(10, Assert.Single(loadedDispute.Settlement).AmountPaid);
            Assert.Equal("Atlanta", loadedDispute.EquifaxAddress.Address1.City);
        }
    }
}
