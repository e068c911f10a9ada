using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using LorriNix.Win;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorriNix.Tests
{
    /// <summary>Starts the program's application on a fresh store, behind the licence check, and closes dialogs.</summary>
    static class TestApp
    {
        public static LorriNixWindowsFormsApplication Setup()
        {
            LorriNixWindowsFormsApplication application = new LorriNixWindowsFormsApplication();
            application.ConnectionString = "test store " + Guid.NewGuid();
            application.Setup();
            return application;
        }

        /// <summary>A frame on a new view with the program's own id, its controllers activated as the framework does.</summary>
        public static Frame Show(XafApplication application, DevExpress.ExpressApp.View view)
        {
            Frame frame = application.CreateFrame(TemplateContext.View);
            frame.SetView(view);
            return frame;
        }

        /// <summary>Runs the action, closing every modal form it opens; returns the texts those forms showed.</summary>
        public static List<string> CloseDialogs(Action action)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown.Add(form.Text + "|" + Texts(form));
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        public static string Texts(Control control)
        {
            ListBox list = control as ListBox;
            string own = list != null ? string.Join("\n", list.Items.Cast<object>()) : control.Text;
            return own + "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(Texts));
        }
    }
}
