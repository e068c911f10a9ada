/*
 * Drives the program's start, its registration form, the splash screen, the set-up wizard and the
 * custom main window, reaching private members through reflection. The start and registration
 * paths are expected to end in a NullReferenceException, and the licensed client count to stay at
 * 0. The main-window test attaches the program's template handler and its own handler to
 * CreateCustomTemplate. It then does all its clicking inside the form's Shown event, while
 * application.Start runs the message loop, and closes the form so that Start returns.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using LorriNix.Module;
using LorriNix.Module.Win;
using LorriNix.Win;
using Xunit;

namespace LorriNix.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Program is not public, so it is found by its full name in the assembly that holds
        /// LicenseValidator.
        /// </summary>
        static readonly Type program = typeof(LicenseValidator).Assembly.GetType("LorriNix.Win.Program");

        static T Field<T>(object owner, string name)
        {
            // GetField gives null for a field name that does not exist, so a wrong name ends in a
            // NullReferenceException here.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static Button Button(Control parent, string name)
        {
            // The search covers child controls at every depth, and Single needs exactly one
            // control with that name.
            return (Button)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void StartStopsAtTheLicenceCheckForWantOfTheHiddenProductStrings()
        {
            MethodInfo main = program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            foreach (string[] args in new[] { new string[0], new[] { ZenneTraManager.NEW_CODE } })
                Assert.IsType<NullReferenceException>(Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { args })).InnerException);
            Assert.Throws<NullReferenceException>(() => LicenseValidator.IsTrialLicense);
            Assert.Equal(0, ZenneTraManager.Instance.LicenseUserCount);
        }

        [Fact]
        public void RegistrationAcceptsNoKeyWithoutTheHiddenStrings()
        {
            using (RegistrationForm form = new RegistrationForm())
            {
                form.Show();
                form.Controls.OfType<TextEdit>().Single().Text = "AAAA-BBBB-CCCC";
                // The key goes into the only TextEdit placed directly on the form; the register
                // click throws and leaves DialogResult not OK.
                Assert.Throws<NullReferenceException>(() => Button(form, "simpleButtonRegister").PerformClick());
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Button(form, "simpleButtonCancel").PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }

        /// <summary>
        /// Wraps MySplash and records, at the moment Start is called, whether a visible
        /// SplashScreen form is open, because by the end of Setup the splash is gone.
        /// </summary>
        class SplashProbe : ISplash
        {
            readonly MySplash splash = new MySplash();
            public bool SplashWasShown;
            public void Start()
            {
                splash.Start();
                SplashWasShown = Application.OpenForms.OfType<SplashScreen>().Any(f => f.Visible);
            }
            public void Stop() { splash.Stop(); }
            public void SetDisplayText(string displayText) { splash.SetDisplayText(displayText); }
            public bool IsStarted { get { return splash.IsStarted; } }
        }

        [Fact]
        public void SplashIsShownWhileTheApplicationSetsUp()
        {
            SplashProbe probe = new SplashProbe();
            LorriNixWindowsFormsApplication application = new LorriNixWindowsFormsApplication { SplashScreen = probe, ConnectionString = Guid.NewGuid().ToString() };

            application.Setup();

            Assert.True(probe.SplashWasShown);
            // After Setup, the splash is stopped and no SplashScreen form is left open.
            Assert.False(probe.IsStarted);
            Assert.Empty(Application.OpenForms.OfType<SplashScreen>());
        }

        [Fact]
        public void WizardChecksTheConnectionWhenLeavingTheWelcomePageOfAnEmptyDataset()
        {
            LorriNixWindowsFormsApplication application = TestApp.Setup();
            // A Session made with no arguments uses XpoDefault.DataLayer, so the wizard's session
            // reads the test database.
            XpoDefault.DataLayer = XpoDefault.GetDataLayer(application.ObjectSpaceProvider.ConnectionString, AutoCreateOption.DatabaseAndSchema);
            using (WizardForm wizard = new WizardForm(new Session()))
            {
                wizard.Show();
                Field<TextEdit>(wizard, "textEdit1").Text = "Ann";
                // The label begins with the name typed into the first field.
                Assert.StartsWith("Ann Digite los Datos Originales", Field<LabelControl>(wizard, "labelControl44").Text);

                // The handler goes on to set an image from the hidden resources, which fails by rule.
                Assert.Throws<NullReferenceException>(() => Button(wizard, "Next").PerformClick());

                Assert.Equal("Server Online", Field<TextEdit>(wizard, "textEdit5").Text);
                Assert.StartsWith("Ud se ha Conectado", Field<LabelControl>(wizard, "labelControl43").Text);
                // After the exception, the wizard is still on its welcome page.
                Assert.Same(Field<Control>(wizard, "welcomeWizardPage1"), Field<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl1").SelectedPage);
            }
            using (WizardForm offline = new WizardForm(new Session(null)))
            {
                offline.Show();
                Button(offline, "simpleButton1").PerformClick();
                // A Session made with null gives the offline text, spelled here as the form writes
                // it.
                Assert.Equal("Sever Offline", Field<TextEdit>(offline, "textEdit5").Text);
            }
        }

        static string[] Captions(Form form)
        {
            return form.Controls.Find("actions", true).Single().Controls.Cast<Control>().Select(c => c.Text).ToArray();
        }

        static Control Content(Form form)
        {
            return form.Controls.Find("content", true).Single().Controls.Cast<Control>().Single();
        }

        static ToolStripItemCollection Choices(Form form, string action)
        {
            // Each action is a button on the "actions" panel, and its choices are the items of
            // that button's context menu.
            return form.Controls.Find("actions", true).Single().Controls.OfType<Button>().Single(b => b.Text == action).ContextMenuStrip.Items;
        }

        static void Choose(Form form, string action, string item)
        {
            Choices(form, action).Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        [Fact]
        public void MainWindowListsTheClassesAndShowsTheChosenListWithItsActions()
        {
            LorriNixWindowsFormsApplication application = TestApp.Setup();
            DevExpress.ExpressApp.ObjectSpace objectSpace = application.CreateObjectSpace();
            new Client(objectSpace.Session) { FirstName = "Ann", LastName = "Lee" };
            new CreditDispute(objectSpace.Session);
            new CreditDispute(objectSpace.Session);
            objectSpace.CommitChanges();
            MethodInfo createTemplate = program.GetMethod("winApplication_CreateCustomTemplate", BindingFlags.NonPublic | BindingFlags.Static);
            // The program's private handler is bound as a delegate and attached before the test's
            // handler, so it is called first and sets the template that the handler below reads.
            application.CreateCustomTemplate += (EventHandler<CreateCustomTemplateEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<CreateCustomTemplateEventArgs>), createTemplate);
            Type template = null;
            string[] navigation = null, buttons = null, detailButtons = null, disputeButtons = null;
            Control grid = null, detail = null;
            int reports = 0;
            string preview = null;
            application.CreateCustomTemplate += (s, e) =>
            {
                Form form = (Form)e.Template;
                template = form.GetType();
                form.Shown += (s2, e2) =>
                {
                    ListBox list = (ListBox)form.Controls.Find("navigation", true).Single();
                    navigation = list.Items.Cast<Type>().Select(t => t.Name).ToArray();
                    list.SelectedItem = typeof(Client);
                    buttons = Captions(form);
                    grid = Content(form);

                    // OnCellDoubleClick is protected, so it is invoked by reflection. A
                    // double-click on the first cell opens that row's detail in the content panel.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                    detail = Content(form);
                    detailButtons = Captions(form);
                    reports = Choices(form, "Print Report").Count;
                    preview = TestApp.CloseDialogs(() => Choose(form, "Print Report", "Anchor - Disputes")).Single();

                    list.SelectedItem = typeof(CreditDispute);
                    disputeButtons = Captions(form);
                    ((DataGridView)Content(form)).SelectAll();
                    Choose(form, "Set Status", "Responded");
                    form.Close();
                };
            };

            application.Start();

            Assert.Equal(typeof(DevExpress.ExpressApp.Win.CustomTemplates.MainForm), template);
            Assert.Contains("ClientEvent", navigation);
            Assert.Contains("CreditAgency", navigation);
            Assert.DoesNotContain("Settlement", navigation);
            Assert.IsType<DataGridView>(grid);
            // The ordering puts "New" first and "Reports" second, so the list must hold exactly
            // these three captions with those two leading.
            Assert.Equal(new[] { "New", "Reports", "Credit Web Browser" }, buttons.OrderBy(b => b != "New").ThenBy(b => b != "Reports"));
            Assert.Equal("Lee", ((Client)((PropertyGrid)detail).SelectedObject).LastName);
            Assert.Contains("Print Report", detailButtons);
            // Forty report choices, the same number of ReportData rows that DataTests expects
            // set-up to seed.
            Assert.Equal(40, reports);
            Assert.StartsWith("Anchor - Disputes|", preview);
            Assert.Contains("LastName: Lee", preview);
            Assert.Contains("Set Dispute Reason", disputeButtons);
            Assert.Contains("Set Last Printed Date", disputeButtons);
            // The "Set Status" choice applied to all selected rows is committed, as a new object
            // space shows.
            Assert.All(new XPCollection<CreditDispute>(application.CreateObjectSpace().Session), d => Assert.Equal("Responded", d.CreditDisputeStatus.Name));
        }
    }
}
