/*
 * Checks what set-up seeds: the counts of several lookup types, and the Experian agency with its
 * address, phone number and a result type that has an image. Set-up is then run a second time by a
 * new application on the same connection string. The number of rows across five seeded types must
 * stay the same, so the seeding adds nothing when its data is already stored.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Reports;
using DevExpress.Xpo;
using LorriNix.Module;
using Xunit;

namespace LorriNix.Tests
{
    public class DataTests
    {
        [Fact]
        public void SetupSeedsLookupsOnceWithAgencyAddresses()
        {
            LorriNix.Win.LorriNixWindowsFormsApplication application = TestApp.Setup();
            ObjectSpace objectSpace = application.CreateObjectSpace();
            Assert.Equal(10, objectSpace.CreateCollection(typeof(CreditDisputeStatus)).Count);
            Assert.Equal(10, objectSpace.CreateCollection(typeof(Creditor)).Count);
            Assert.Equal(5, objectSpace.CreateCollection(typeof(CreditAgencyResultType)).Count);
            Assert.Equal(40, objectSpace.CreateCollection(typeof(ReportData)).Count);
            // The agency is found by its short name, and the test assumes exactly one phone number
            // for it.
            CreditAgency experian = objectSpace.Session.FindObject<CreditAgency>(CriteriaOperator.Parse("ShortName = 'EXP'"));
            Assert.Equal("Allen", experian.Address1.City);
            Assert.Equal("(888) 397-3742", experian.PhoneNumbers.Single().Number);
            Assert.NotNull(objectSpace.Session.FindObject<CreditAgencyResultType>(new BinaryOperator("Name", "Deleted")).Image);

            // This sums the rows of five seeded types, taken before the second set-up.
            int rows = new[] { typeof(CreditDisputeStatus), typeof(CreditAgency), typeof(ReportData), typeof(DocumentType), typeof(DevExpress.Persistent.BaseImpl.Address) }
                .Sum(t => objectSpace.CreateCollection(t).Count);
            LorriNix.Win.LorriNixWindowsFormsApplication again = new LorriNix.Win.LorriNixWindowsFormsApplication { ConnectionString = application.ConnectionString };
            again.Setup();
            ObjectSpace after = again.CreateObjectSpace();
            // Equal sums show that the second Setup created no rows of these types.
            Assert.Equal(rows, new[] { typeof(CreditDisputeStatus), typeof(CreditAgency), typeof(ReportData), typeof(DocumentType), typeof(DevExpress.Persistent.BaseImpl.Address) }
                .Sum(t => after.CreateCollection(t).Count));
        }
    }
}
