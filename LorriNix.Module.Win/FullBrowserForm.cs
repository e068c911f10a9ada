/*
 * Runs an embedded web browser from a toolbar. The constructor builds the controls, Load opens a
 * fixed start page, and each button or menu item then steps through history, reloads, prints or
 * opens a fixed page. Every handler acts on webBrowser1, so all of them share one navigation
 * history, and that history is what Back and Forward walk. Only the address box takes typed input,
 * and it goes through customNavigate, which shows a fixed error page if navigation throws.
 */
using System;
using System.Windows.Forms;

namespace LorriNix.Win
{
    public partial class FullBrowserForm : DevExpress.XtraEditors.XtraForm
    {
        public FullBrowserForm()
        {
            // Must run before any handler, since it creates webBrowser1 and wires every Click
            // event to the methods below.
            this.InitializeComponent();
        }
        private void FullBrowserForm_Load(object sender, EventArgs e)
        {
            // Load fires once, before the form is first shown, so this page becomes the first
            // entry in webBrowser1's history.
            this.webBrowser1.Navigate("http://www.zennetra.com/jesus_calls_you.html");        
        }
        private void webAddressGoToolStripButton_Click(object sender, EventArgs e)
        {
            // The typed text goes to the browser as it is, with no trimming or scheme added, so
            // any check on the address happens in Navigate itself.
            this.customNavigate(this.webBrowser1, webAddressToolStripTextBox.Text);
        }
        /// <summary>
        /// The error page is opened outside the try block, so if that second Navigate call also
        /// throws, the exception goes up through the Go button's Click handler.
        /// </summary>
        private void customNavigate(WebBrowser target, String address)
        {
            try
            {
                target.Navigate(address);
            }
            catch
            {
                target.Navigate("http://www.zennetra.com/error_list_56.html");

            }
        }

        /// <summary>
        /// GoBack returns false and leaves the page unchanged when there is no earlier entry, so
        /// pressing Back on the start page does nothing.
        /// </summary>
        private void backToolStripButton_Click(object sender, EventArgs e)
        {
            this.webBrowser1.GoBack();
        }

        private void forwardToolStripButton_Click(object sender, EventArgs e)
        {
            // Like Back, this does nothing when there is no later history entry, for example right
            // after a fresh navigation.
            this.webBrowser1.GoForward();
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the current document without adding a history entry.
            this.webBrowser1.Refresh();
        }

        /// <summary>
        /// In the designer this handler is attached to the FreeAnnual button's Click event. The
        /// split button itself has no click handler, so only its drop-down items navigate.
        /// </summary>
        private void homeToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/free_credit_report.html");
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/helpByToolTip.html");
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            // Prints the loaded document with the current print settings and shows no print
            // dialog.
            this.webBrowser1.Print();
        }


        /// <summary>
        /// This and the menu handlers below each open one fixed page in the same browser, so every
        /// one of them adds an entry to the shared history.
        /// </summary>
        private void AnnualCreditReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/free_annual_credit_reports.html");        
        }

        private void gettingCreditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/getting_credit.html");        
        }

        private void creditRepairHowToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/credit_repair.html");        
        }

        private void creditAndDivorceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/credit_and_divorce.html");        
        }

        private void gettingCreditWhenYouAreOver62ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/why_we_have_a_credit_score.html");        
        }

        private void needCreditOrInsuranceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/needing_car_or_home_insurance.html");        
        }

        private void fileSegregationNewIDIsABadIDeaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/does_it_make_sense_to_create_a_new_credit_identity.html");        
        }

        private void gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/getting_credit_what_you_need_to_know_about_credit.html");        
        }

        private void choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/choosing_a_credit_card.html");        
        }

        private void buildingABetterCreditReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/building_a_better_credit_report.html");        
        }

        private void howToDisputeCreditReportErrorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/how_to_dispute_credit_report_errors.html");        
        }

        private void prescreenedOffersOfCreditAndInsuranceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/opting_out_of_junk_mail_and_sales_calls.html");        
        }

        private void yourAccessToFreeCreditReportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/frequently_asked_questions.html");        
        }

        /// <summary>
        /// Fires when the drop-down button itself is clicked, alongside opening its list; picking
        /// an item from the list runs that item's own handler instead.
        /// </summary>
        private void specialOffersToolStripDropDownButton_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/affiliate.html");                    
        }


        private void CreditMonitoring_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/credit7.html");        
        }

        private void creditCardsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/login_ext.html");        
        }

        private void financeAndInsuranceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/rent1.html");        
        }

        private void servicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/empl.html");        
        }

        private void automobilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/gov.html");        
        }

        private void booksAndSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/blog.html");        
        }

        private void blogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("http://www.zennetra.com/links.html");        
        }

        /// <summary>
        /// Opens a separate, non-modal copy of this form. The copy runs its own Load, starts at the
        /// start page, and keeps its own browser and history.
        /// </summary>
        private void launchFullScreentoolStripButton1_Click(object sender, EventArgs e)
        {
            FullBrowserForm fullWindow = new FullBrowserForm();
            fullWindow.Show();        
        }



    }
}
