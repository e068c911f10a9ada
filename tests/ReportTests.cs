/*
 * Tests that the report actions on client views list saved reports of a data type and print only
 * records of the client being shown. xUnit builds a new instance per test, so each test gets a
 * fresh store from TestApp.Setup holding two committed clients, Ann and Bob. A test saves any
 * report it needs, shows a view in a frame, takes the controller's single-choice action and runs
 * one item inside TestApp.CloseDialogs. The modal preview is closed there and comes back as
 * "caption|texts", which the assertions search.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using LorriNix.Module;
using LorriNix.Module.Win.Controllers;
using LorriNix.Win;
using Xunit;

namespace LorriNix.Tests
{
    public class ReportTests
    {
        readonly LorriNixWindowsFormsApplication application = TestApp.Setup();
        readonly ObjectSpace objectSpace;
        readonly Client ann, bob;

        public ReportTests()
        {
            objectSpace = application.CreateObjectSpace();
            ann = new Client(objectSpace.Session) { FirstName = "Ann", LastName = "Lee" };
            bob = new Client(objectSpace.Session) { FirstName = "Bob", LastName = "Ray" };
            // Committing puts both clients in the store before any report or list view loads them.
            objectSpace.CommitChanges();
        }

        /// <summary>Saves a report of the data type as a user designs one.</summary>
        void SaveReport(string name, System.Type dataType)
        {
            // A separate object space commits the report on its own, leaving the test's object
            // space and its pending edits untouched.
            ObjectSpace designer = application.CreateObjectSpace();
            new ReportData(designer.Session).SaveXtraReport(new XafReport { ReportName = name, DataType = dataType });
            designer.CommitChanges();
        }

        [Fact]
        public void ClientReportPreviewsTheClientOnScreenWithItsUnsavedEdits()
        {
            Frame frame = TestApp.Show(application, application.CreateDetailView(objectSpace, ann));
            SingleChoiceAction action = (SingleChoiceAction)frame.GetController<ClientDataTypeReportViewController>().Actions["ClientDataTypeReportSingleChoiceAction"];
            Assert.True(action.Active);
            Assert.Equal(40, action.Items.Count);
            ann.LastName = "Lee-Smith";

            // Single requires that exactly one modal form was opened and closed.
            string preview = TestApp.CloseDialogs(() => action.DoExecute(action.Items.Single(i => i.Caption == "Anchor - Disputes"))).Single();

            Assert.StartsWith("Anchor - Disputes|", preview);
            Assert.Contains("LastName: Lee-Smith", preview);
            Assert.DoesNotContain("Bob", preview);
            Assert.Null(action.SelectedItem);
        }

        [Fact]
        public void CreditScoreReportIsListedAndPrintedFromTheClientList()
        {
            SaveReport("Scores", typeof(CreditScore));
            new CreditScore(objectSpace.Session) { Client = ann, ReportNumber = "S-ANN" };
            new CreditScore(objectSpace.Session) { Client = bob, ReportNumber = "S-BOB" };
            // A score with no client must also stay out of the preview.
            new CreditScore(objectSpace.Session) { ReportNumber = "S-NONE" };
            objectSpace.CommitChanges();
            ListView view = application.CreateListView(objectSpace, typeof(Client));
            Frame frame = TestApp.Show(application, view);
            // Making Ann the current row is what limits the report to S-ANN.
            view.CurrentObject = ann;
            SingleChoiceAction action = (SingleChoiceAction)frame.GetController<CreditScoreDataTypeViewController>().Actions["CreditScoreDataTypeReportSingleChoiceAction"];

            // Only the "Scores" report saved above is of this data type, so the list holds exactly
            // one item.
            ChoiceActionItem item = Assert.Single(action.Items);
            Assert.Equal("Scores", item.Caption);
            string preview = TestApp.CloseDialogs(() => action.DoExecute(item)).Single();
            Assert.StartsWith("Scores|", preview);
            Assert.Contains("ReportNumber: S-ANN", preview);
            Assert.DoesNotContain("S-BOB", preview);
            Assert.DoesNotContain("S-NONE", preview);
        }

        [Fact]
        public void CreditDisputeReportIsListedAndPrintedFromTheClientDetail()
        {
            SaveReport("Dispute letter", typeof(CreditDispute));
            new CreditDispute(objectSpace.Session) { Client = ann, AccountNumber = "D-ANN" };
            new CreditDispute(objectSpace.Session) { Client = bob, AccountNumber = "D-BOB" };
            objectSpace.CommitChanges();
            // A detail view of Ann makes her the only client whose disputes print, so D-BOB must
            // not appear.
            Frame frame = TestApp.Show(application, application.CreateDetailView(objectSpace, ann));
            SingleChoiceAction action = (SingleChoiceAction)frame.GetController<CreditDisputeDataTypeViewController>().Actions["CreditDisputeDataTypeReportSingleChoiceAction"];

            Assert.True(action.Active);
            ChoiceActionItem item = Assert.Single(action.Items);
            string preview = TestApp.CloseDialogs(() => action.DoExecute(item)).Single();
            Assert.StartsWith("Dispute letter|", preview);
            Assert.Contains("AccountNumber: D-ANN", preview);
            Assert.DoesNotContain("D-BOB", preview);
        }
    }
}
