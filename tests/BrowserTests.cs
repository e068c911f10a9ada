/*
 * Opens the credit browser the way a user does, through the action on the main application window,
 * and checks the browser's toolbar captions, the sizes of two of its menus and its icon. The form
 * is closed in a finally block so that it does not stay in Application.OpenForms after the test.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using LorriNix.Module.Win.Controllers;
using LorriNix.Win;
using Xunit;

namespace LorriNix.Tests
{
    public class BrowserTests
    {
        [Fact]
        public void CreditBrowserOpensFromItsActionWithToolbarAndMenus()
        {
            LorriNixWindowsFormsApplication application = TestApp.Setup();
            Window window = application.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            // The action is looked up by its id in the controller's Actions collection, so
            // renaming the id breaks this line; the cast fails if the action is not a
            // SimpleAction.
            SimpleAction action = (SimpleAction)window.GetController<FullBrowserWindowController>().Actions["showFullBrowserAction"];
            Assert.True(action.Active);

            action.DoExecute();

            // Single needs exactly one browser form open, so a browser left open by another test
            // would make this throw.
            FullBrowserForm browser = Application.OpenForms.OfType<FullBrowserForm>().Single();
            try
            {
                ToolStrip toolStrip = browser.Controls.OfType<ToolStripContainer>().Single().TopToolStripPanel.Controls.OfType<ToolStrip>().Single();
                // Items with empty text, such as separators, are filtered out before comparing,
                // and the rest must match this list in toolbar order.
                Assert.Equal(new[] { "Back", "Forward", "Refresh", "Annual Credit", "Credit Home", "Other Products and Services", "Go >", "Print", "Help (F1)" },
                    toolStrip.Items.OfType<ToolStripItem>().Where(i => !string.IsNullOrEmpty(i.Text)).Select(i => i.Text));
                ToolStripDropDownItem home = (ToolStripDropDownItem)toolStrip.Items["homeToolStripSplitButton"];
                // The twelve entries hang under a submenu of the home split button, not directly
                // under the button.
                Assert.Equal(12, ((ToolStripMenuItem)home.DropDownItems["fTCResourcesToolStripMenuItem"]).DropDownItems.Count);
                Assert.Equal(7, ((ToolStripDropDownItem)toolStrip.Items["specialOffersToolStripDropDownButton"]).DropDownItems.Count);
                Assert.NotNull(browser.Icon);
            }
            finally
            {
                browser.Close();
            }
        }
    }
}
