/*
 * Runs the program's view and window controllers inside a test application. Each test builds data
 * in an object space, shows a list view in a frame, runs an action by its id and then reads the
 * committed result back through a new object space. State outside the test is shared:
 * ZenneTraManager.Instance holds the licensed client count, and the Outlook calendar hangs off a
 * static session, so it outlives a single test. For that reason the export test compares
 * appointment counts with the count taken before it ran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraScheduler;
using LorriNix.Module;
using LorriNix.Module.Win;
using LorriNix.Module.Win.Controllers;
using LorriNix.Win;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;

namespace LorriNix.Tests
{
    public class ControllerTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test method, so this initialiser runs
        /// once per test.
        /// </summary>
        readonly LorriNixWindowsFormsApplication application = TestApp.Setup();

        /// <summary>Two committed disputes of one client, selected in the program's dispute list.</summary>
        Frame DisputeList(out ObjectSpace objectSpace)
        {
            objectSpace = application.CreateObjectSpace();
            DevExpress.Xpo.Session session = objectSpace.Session;
            Client client = new Client(session) { FirstName = "Ann", LastName = "Lee" };
            // The creditor is found by name rather than created, so the test relies on set-up
            // having seeded "Chase". FindObject gives null if it is missing, and the subject
            // checked in MarkPrinted comes from this name.
            Creditor creditor = session.FindObject<Creditor>(new BinaryOperator("Name", "Chase"));
            for (int i = 0; i < 2; i++)
                new CreditDispute(session) { Client = client, Creditor = creditor, AccountNumber = "A-" + i };
            objectSpace.CommitChanges();
            ListView view = application.CreateListView(objectSpace, typeof(CreditDispute));
            Frame frame = TestApp.Show(application, view);
            view.SetSelectedObjects(objectSpace.CreateCollection(typeof(CreditDispute)));
            return frame;
        }

        static List<CreditDispute> Committed(XafApplication application)
        {
            // A new object space reads the stored values rather than the objects cached in the
            // test's own object space, so only what a controller committed is seen.
            return application.CreateObjectSpace().CreateCollection(typeof(CreditDispute)).Cast<CreditDispute>().ToList();
        }

        [Fact]
        public void SetStatusCommitsCompleteOnTheSelectedDisputes()
        {
            ObjectSpace objectSpace;
            Frame frame = DisputeList(out objectSpace);
            new CreditDisputeStatus(objectSpace.Session) { Name = "Complete" };
            objectSpace.CommitChanges();
            // The status is committed and the view is then set again before the action is read;
            // the test relies on that to find a "Complete" item among the choices.
            frame.SetView(frame.View);
            SingleChoiceAction action = (SingleChoiceAction)frame.GetController<SetCreditDisputeStatusViewController>().Actions["SetStatusAction"];
            Assert.True(action.Active);

            action.DoExecute(action.Items.Single(i => i.Caption == "Complete"));

            List<CreditDispute> disputes = Committed(application);
            Assert.Equal(2, disputes.Count);
            Assert.All(disputes, d => Assert.Equal("Complete", d.CreditDisputeStatus.Name));
            // Choosing "Complete" also clears the four agency flags, the same rule DisputeTests
            // checks on a single dispute.
            Assert.All(disputes, d => Assert.False(d.Equifax || d.Experian || d.Transunion || d.Other));
        }

        [Fact]
        public void SetDisputeReasonCommitsTheChosenType()
        {
            ObjectSpace objectSpace;
            Frame frame = DisputeList(out objectSpace);
            SingleChoiceAction action = (SingleChoiceAction)frame.GetController<SetDisputeReasonViewController>().Actions["ACView_SetDisputeReason"];
            Assert.Equal(12, action.Items.Count);

            action.DoExecute(action.Items.Single(i => i.Caption == "ACCOUNT_STATUS"));

            Assert.All(Committed(application), d => Assert.Equal("ACCOUNT_STATUS", d.CreditDisputeType.Type));
        }

        [Fact]
        public void MarkPrintedBooksAFollowUpEventPerDispute()
        {
            ObjectSpace objectSpace;
            Frame frame = DisputeList(out objectSpace);
            SimpleAction action = (SimpleAction)frame.GetController<DateLastPrintedViewController>().Actions["setDateLastPrintedAction"];

            // The action runs through CloseDialogs, and the dialog texts it gives back are checked
            // here; exactly one message is expected.
            List<string> messages = TestApp.CloseDialogs(action.DoExecute);

            Assert.Contains("marked as printed", Assert.Single(messages));
            List<CreditDispute> disputes = Committed(application);
            Assert.All(disputes, d => Assert.True((DateTime.Now - d.DatePrinted).TotalMinutes < 1));
            // For example, a dispute printed on 14 December gets a follow-up date of 13 January,
            // thirty days later.
            Assert.All(disputes, d => Assert.Equal(d.DatePrinted.AddDays(30), d.FollowUpDate));
            // Both disputes belong to one client, so that client's events hold one follow-up event
            // per dispute, two in all. Each subject is the creditor's name followed by "Follow Up
            // Event".
            List<ClientEvent> events = disputes[0].Client.Events.ToList();
            Assert.Equal(2, events.Count);
            Assert.All(events, e => Assert.Equal("Chase Follow Up Event", e.Subject));
            Assert.Contains(events, e => e.StartOn == disputes[1].FollowUpDate);
        }

        [Fact]
        public void NewClientIsRefusedAtTheLicensedCount()
        {
            ObjectSpace objectSpace = application.CreateObjectSpace();
            Frame frame = TestApp.Show(application, application.CreateListView(objectSpace, typeof(Client)));
            SimpleAction newAction = frame.GetController<NewObjectViewController>().NewObjectAction;

            // At a licensed count of 0, the new-object action throws a plain Exception carrying
            // the limit message, and no client is left in the object space.
            System.Exception refused = Assert.Throws<System.Exception>(() => newAction.DoExecute());
            Assert.Contains("Your Client Limit is 0", refused.Message);
            Assert.Empty(objectSpace.CreateCollection(typeof(Client)));

            // The count lives on a shared singleton, so the finally block puts it back to 0 for
            // the other tests. With a limit of 2, two clients are made and the third attempt
            // throws.
            ZenneTraManager.Instance.LicenseUserCount = 2;
            try
            {
                newAction.DoExecute();
                Assert.Single(objectSpace.CreateCollection(typeof(Client)));
                newAction.DoExecute();
                Assert.Throws<System.Exception>(() => newAction.DoExecute());
            }
            finally
            {
                ZenneTraManager.Instance.LicenseUserCount = 0;
            }
        }

        [Fact]
        public void EventCalendarOpensInMonthViewShowingTheWorkingDay()
        {
            ListView view = application.CreateListView(application.CreateObjectSpace(), typeof(ClientEvent));
            TestApp.Show(application, view);
            // The scheduler control exists only after the editor's controls have been created.
            view.CreateControls();

            SchedulerControl scheduler = ((SchedulerListEditor)view.Editor).Scheduler;
            Assert.Equal(SchedulerViewType.Month, scheduler.ActiveViewType);
            // The day view shows 7:00 to 19:00; the view itself opens as a month view.
            Assert.Equal(TimeSpan.FromHours(7), scheduler.Views.DayView.VisibleTime.Start);
            Assert.Equal(TimeSpan.FromHours(19), scheduler.Views.DayView.VisibleTime.End);
        }

        [Fact]
        public void ExportedEventsUpdateTheirAppointments()
        {
            ObjectSpace objectSpace = application.CreateObjectSpace();
            DateTime start = new DateTime(2026, 12, 14, 9, 0, 0);
            // Status 1 is expected to come out as olMeeting, and the resources A and B as the
            // single string "A, B".
            ClientEvent first = new ClientEvent(objectSpace.Session) { Subject = "Call", Description = "Call the bureau", Location = "Office", StartOn = start, EndOn = start.AddHours(1), Status = 1 };
            first.Resources.Add(new Resource(objectSpace.Session) { Caption = "A" });
            first.Resources.Add(new Resource(objectSpace.Session) { Caption = "B" });
            // An all-day event whose start and end are equal; its appointment must carry
            // AllDayEvent.
            new ClientEvent(objectSpace.Session) { Subject = "Letters", AllDay = true, StartOn = start, EndOn = start };
            objectSpace.CommitChanges();
            Frame frame = TestApp.Show(application, application.CreateListView(application.CreateObjectSpace(), typeof(ClientEvent)));
            SimpleAction action = (SimpleAction)frame.GetController<SyncEventsViewController>().Actions["SyncEventsSimpleAction"];
            // The session is static, so this is the same calendar the export writes to. The count
            // before the export takes in appointments that earlier tests left behind.
            Items calendar = new ApplicationClass().Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar).Items;
            int before = calendar.Count;

            Assert.Contains("2 records exported.", TestApp.CloseDialogs(action.DoExecute).Single());

            List<ClientEvent> events = application.CreateObjectSpace().CreateCollection(typeof(ClientEvent)).Cast<ClientEvent>().ToList();
            // Each exported event stores the EntryID of its appointment in OutlookEntryId, which
            // is how event and appointment are paired here.
            AppointmentItem call = calendar.Single(a => a.EntryID == events.Single(e => e.Subject == "Call").OutlookEntryId);
            Assert.Equal(new object[] { start, start.AddHours(1), false, "Call the bureau", "Office", "A, B", OlMeetingStatus.olMeeting },
                new object[] { call.Start, call.End, call.AllDayEvent, call.Body, call.Location, call.Resources, call.MeetingStatus });
            Assert.True(calendar.Single(a => a.EntryID == events.Single(e => e.Subject == "Letters").OutlookEntryId).AllDayEvent);
            Assert.Equal(before + 2, calendar.Count);

            // A second export of events that already hold an entry id adds no appointments, so the
            // count stays at before + 2.
            TestApp.CloseDialogs(action.DoExecute);
            Assert.Equal(before + 2, calendar.Count);
            ObjectSpace edit = application.CreateObjectSpace();
            ClientEvent letters = edit.CreateCollection(typeof(ClientEvent)).Cast<ClientEvent>().Single(e => e.Subject == "Letters");
            // This id is not in the calendar, so GetItemFromID throws for it; after the next
            // export, one more appointment exists than before.
            letters.OutlookEntryId = "not in the calendar";
            edit.CommitChanges();

            TestApp.CloseDialogs(action.DoExecute);
            Assert.Equal(before + 3, calendar.Count);
        }

        [Fact]
        public void EmailServerOptionsOfTheModelEditorIsHidden()
        {
            EditModelController editModel = new EditModelController();
            // The action is made by hand with the id the window controller looks for, and it is
            // added to an EditModelController passed into the new window.
            SimpleAction emailServerOptions = new SimpleAction(null) { Id = "EmailServerOptions" };
            editModel.Actions.Add(emailServerOptions);

            Window window = application.CreateWindow(TemplateContext.ApplicationWindow, new Controller[] { editModel }, true);

            // Creating the window deactivates the action; the hiding controller is also active on
            // a window made without extra controllers.
            Assert.False(emailServerOptions.Active);
            Assert.True(window.GetController<HideEditModelWindowController>().Active);
            Window plain = application.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            Assert.True(plain.GetController<HideEditModelWindowController>().Active);
        }
    }
}
