namespace LorriNix.Win
{
    public partial class FullBrowserForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.WebBrowser webBrowser7;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton backToolStripButton;
        private System.Windows.Forms.ToolStripButton forwardToolStripButton;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton FreeAnnual;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSplitButton homeToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem AnnualCreditReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fTCResourcesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gettingCreditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creditRepairHowToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creditAndDivorceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gettingCreditWhenYouAreOver62ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem needCreditOrInsuranceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileSegregationNewIDIsABadIDeaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buildingABetterCreditReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem howToDisputeCreditReportErrorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prescreenedOffersOfCreditAndInsuranceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yourAccessToFreeCreditReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripDropDownButton specialOffersToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem CreditMonitoring;
        private System.Windows.Forms.ToolStripMenuItem creditCardsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem financeAndInsuranceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem servicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem automobilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem booksAndSoftwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox webAddressToolStripTextBox;
        private System.Windows.Forms.ToolStripButton webAddressGoToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.WebBrowser webBrowser1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullBrowserForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.webBrowser7 = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.backToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.forwardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.FreeAnnual = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.homeToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.AnnualCreditReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fTCResourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gettingCreditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creditRepairHowToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creditAndDivorceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gettingCreditWhenYouAreOver62ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.needCreditOrInsuranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSegregationNewIDIsABadIDeaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildingABetterCreditReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howToDisputeCreditReportErrorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prescreenedOffersOfCreditAndInsuranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yourAccessToFreeCreditReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.specialOffersToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.CreditMonitoring = new System.Windows.Forms.ToolStripMenuItem();
            this.creditCardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financeAndInsuranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.servicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.automobilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.booksAndSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.webAddressToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.webAddressGoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.webBrowser1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.webBrowser7);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1192, 941);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1192, 966);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(1192, 941);
            this.webBrowser1.TabIndex = 1;
            // 
            // webBrowser7
            // 
            this.webBrowser7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser7.Location = new System.Drawing.Point(0, 0);
            this.webBrowser7.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser7.Name = "webBrowser7";
            this.webBrowser7.ScriptErrorsSuppressed = true;
            this.webBrowser7.Size = new System.Drawing.Size(1192, 941);
            this.webBrowser7.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backToolStripButton,
            this.forwardToolStripButton,
            this.toolStripButtonRefresh,
            this.toolStripSeparator5,
            this.FreeAnnual,
            this.toolStripSeparator6,
            this.homeToolStripSplitButton,
            this.toolStripSeparator,
            this.specialOffersToolStripDropDownButton,
            this.toolStripSeparator1,
            this.webAddressToolStripTextBox,
            this.webAddressGoToolStripButton,
            this.toolStripSeparator2,
            this.printToolStripButton,
            this.toolStripSeparator3,
            this.helpToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1027, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // backToolStripButton
            // 
            this.backToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("backToolStripButton.Image")));
            this.backToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.backToolStripButton.Name = "backToolStripButton";
            this.backToolStripButton.Size = new System.Drawing.Size(49, 22);
            this.backToolStripButton.Text = "Back";
            this.backToolStripButton.Click += new System.EventHandler(this.backToolStripButton_Click);
            // 
            // forwardToolStripButton
            // 
            this.forwardToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("forwardToolStripButton.Image")));
            this.forwardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.forwardToolStripButton.Name = "forwardToolStripButton";
            this.forwardToolStripButton.Size = new System.Drawing.Size(67, 22);
            this.forwardToolStripButton.Text = "Forward";
            this.forwardToolStripButton.Click += new System.EventHandler(this.forwardToolStripButton_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefresh.Image")));
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(65, 22);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // FreeAnnual
            // 
            this.FreeAnnual.Image = ((System.Drawing.Image)(resources.GetObject("FreeAnnual.Image")));
            this.FreeAnnual.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FreeAnnual.Name = "FreeAnnual";
            this.FreeAnnual.Size = new System.Drawing.Size(101, 22);
            this.FreeAnnual.Text = "Annual Credit";
            this.FreeAnnual.ToolTipText = "Home: Annual Credit Report";
            this.FreeAnnual.Click += new System.EventHandler(this.homeToolStripSplitButton_ButtonClick);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // homeToolStripSplitButton
            // 
            this.homeToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AnnualCreditReportToolStripMenuItem,
            this.fTCResourcesToolStripMenuItem});
            this.homeToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("homeToolStripSplitButton.Image")));
            this.homeToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.homeToolStripSplitButton.Name = "homeToolStripSplitButton";
            this.homeToolStripSplitButton.Size = new System.Drawing.Size(111, 22);
            this.homeToolStripSplitButton.Text = "Credit Home";
            // 
            // AnnualCreditReportToolStripMenuItem
            // 
            this.AnnualCreditReportToolStripMenuItem.Name = "AnnualCreditReportToolStripMenuItem";
            this.AnnualCreditReportToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.AnnualCreditReportToolStripMenuItem.Text = "Annual Credit Report";
            this.AnnualCreditReportToolStripMenuItem.Click += new System.EventHandler(this.AnnualCreditReportToolStripMenuItem_Click);
            // 
            // fTCResourcesToolStripMenuItem
            // 
            this.fTCResourcesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gettingCreditToolStripMenuItem,
            this.creditRepairHowToToolStripMenuItem,
            this.creditAndDivorceToolStripMenuItem,
            this.gettingCreditWhenYouAreOver62ToolStripMenuItem,
            this.needCreditOrInsuranceToolStripMenuItem,
            this.fileSegregationNewIDIsABadIDeaToolStripMenuItem,
            this.gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem,
            this.choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem,
            this.buildingABetterCreditReportToolStripMenuItem,
            this.howToDisputeCreditReportErrorsToolStripMenuItem,
            this.prescreenedOffersOfCreditAndInsuranceToolStripMenuItem,
            this.yourAccessToFreeCreditReportsToolStripMenuItem});
            this.fTCResourcesToolStripMenuItem.Name = "fTCResourcesToolStripMenuItem";
            this.fTCResourcesToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.fTCResourcesToolStripMenuItem.Text = "Helpful resources";
            // 
            // gettingCreditToolStripMenuItem
            // 
            this.gettingCreditToolStripMenuItem.Name = "gettingCreditToolStripMenuItem";
            this.gettingCreditToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.gettingCreditToolStripMenuItem.Text = "Getting Credit";
            this.gettingCreditToolStripMenuItem.Click += new System.EventHandler(this.gettingCreditToolStripMenuItem_Click);
            // 
            // creditRepairHowToToolStripMenuItem
            // 
            this.creditRepairHowToToolStripMenuItem.Name = "creditRepairHowToToolStripMenuItem";
            this.creditRepairHowToToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.creditRepairHowToToolStripMenuItem.Text = "Repairing Credit";
            this.creditRepairHowToToolStripMenuItem.Click += new System.EventHandler(this.creditRepairHowToToolStripMenuItem_Click);
            // 
            // creditAndDivorceToolStripMenuItem
            // 
            this.creditAndDivorceToolStripMenuItem.Name = "creditAndDivorceToolStripMenuItem";
            this.creditAndDivorceToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.creditAndDivorceToolStripMenuItem.Text = "Credit scores and divorce";
            this.creditAndDivorceToolStripMenuItem.Click += new System.EventHandler(this.creditAndDivorceToolStripMenuItem_Click);
            // 
            // gettingCreditWhenYouAreOver62ToolStripMenuItem
            // 
            this.gettingCreditWhenYouAreOver62ToolStripMenuItem.Name = "gettingCreditWhenYouAreOver62ToolStripMenuItem";
            this.gettingCreditWhenYouAreOver62ToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.gettingCreditWhenYouAreOver62ToolStripMenuItem.Text = "Credit score terminologies";
            this.gettingCreditWhenYouAreOver62ToolStripMenuItem.Click += new System.EventHandler(this.gettingCreditWhenYouAreOver62ToolStripMenuItem_Click);
            // 
            // needCreditOrInsuranceToolStripMenuItem
            // 
            this.needCreditOrInsuranceToolStripMenuItem.Name = "needCreditOrInsuranceToolStripMenuItem";
            this.needCreditOrInsuranceToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.needCreditOrInsuranceToolStripMenuItem.Text = "Need credit or insurance";
            this.needCreditOrInsuranceToolStripMenuItem.Click += new System.EventHandler(this.needCreditOrInsuranceToolStripMenuItem_Click);
            // 
            // fileSegregationNewIDIsABadIDeaToolStripMenuItem
            // 
            this.fileSegregationNewIDIsABadIDeaToolStripMenuItem.Name = "fileSegregationNewIDIsABadIDeaToolStripMenuItem";
            this.fileSegregationNewIDIsABadIDeaToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.fileSegregationNewIDIsABadIDeaToolStripMenuItem.Text = "File Segregation - New ID is a bad idea";
            this.fileSegregationNewIDIsABadIDeaToolStripMenuItem.Click += new System.EventHandler(this.fileSegregationNewIDIsABadIDeaToolStripMenuItem_Click);
            // 
            // gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem
            // 
            this.gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem.Name = "gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem";
            this.gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem.Text = "Getting credit what you need to know about credit";
            this.gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem.Click += new System.EventHandler(this.gettingCreditWhatYouNeedToKnowAboutCreditToolStripMenuItem_Click);
            // 
            // choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem
            // 
            this.choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem.Name = "choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem";
            this.choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem.Text = "Choosing a credit card the deal is in the disclosures";
            this.choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem.Click += new System.EventHandler(this.choosingACreditCardTheDealIsInTheDisclosuresToolStripMenuItem_Click);
            // 
            // buildingABetterCreditReportToolStripMenuItem
            // 
            this.buildingABetterCreditReportToolStripMenuItem.Name = "buildingABetterCreditReportToolStripMenuItem";
            this.buildingABetterCreditReportToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.buildingABetterCreditReportToolStripMenuItem.Text = "Building a better credit report";
            this.buildingABetterCreditReportToolStripMenuItem.Click += new System.EventHandler(this.buildingABetterCreditReportToolStripMenuItem_Click);
            // 
            // howToDisputeCreditReportErrorsToolStripMenuItem
            // 
            this.howToDisputeCreditReportErrorsToolStripMenuItem.Name = "howToDisputeCreditReportErrorsToolStripMenuItem";
            this.howToDisputeCreditReportErrorsToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.howToDisputeCreditReportErrorsToolStripMenuItem.Text = "How to dispute credit report errors";
            this.howToDisputeCreditReportErrorsToolStripMenuItem.Click += new System.EventHandler(this.howToDisputeCreditReportErrorsToolStripMenuItem_Click);
            // 
            // prescreenedOffersOfCreditAndInsuranceToolStripMenuItem
            // 
            this.prescreenedOffersOfCreditAndInsuranceToolStripMenuItem.Name = "prescreenedOffersOfCreditAndInsuranceToolStripMenuItem";
            this.prescreenedOffersOfCreditAndInsuranceToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.prescreenedOffersOfCreditAndInsuranceToolStripMenuItem.Text = "Opting out of junk mail and sales calls";
            this.prescreenedOffersOfCreditAndInsuranceToolStripMenuItem.Click += new System.EventHandler(this.prescreenedOffersOfCreditAndInsuranceToolStripMenuItem_Click);
            // 
            // yourAccessToFreeCreditReportsToolStripMenuItem
            // 
            this.yourAccessToFreeCreditReportsToolStripMenuItem.Name = "yourAccessToFreeCreditReportsToolStripMenuItem";
            this.yourAccessToFreeCreditReportsToolStripMenuItem.Size = new System.Drawing.Size(456, 22);
            this.yourAccessToFreeCreditReportsToolStripMenuItem.Text = "Frequently asked questions";
            this.yourAccessToFreeCreditReportsToolStripMenuItem.Click += new System.EventHandler(this.yourAccessToFreeCreditReportsToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // specialOffersToolStripDropDownButton
            // 
            this.specialOffersToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CreditMonitoring,
            this.creditCardsToolStripMenuItem,
            this.financeAndInsuranceToolStripMenuItem,
            this.servicesToolStripMenuItem,
            this.automobilesToolStripMenuItem,
            this.booksAndSoftwareToolStripMenuItem,
            this.blogsToolStripMenuItem});
            this.specialOffersToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("specialOffersToolStripDropDownButton.Image")));
            this.specialOffersToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.specialOffersToolStripDropDownButton.Name = "specialOffersToolStripDropDownButton";
            this.specialOffersToolStripDropDownButton.Size = new System.Drawing.Size(177, 22);
            this.specialOffersToolStripDropDownButton.Text = "Other Products and Services";
            this.specialOffersToolStripDropDownButton.Click += new System.EventHandler(this.specialOffersToolStripDropDownButton_Click);
            // 
            // CreditMonitoring
            // 
            this.CreditMonitoring.Name = "CreditMonitoring";
            this.CreditMonitoring.Size = new System.Drawing.Size(237, 22);
            this.CreditMonitoring.Text = "Credit monitoring";
            this.CreditMonitoring.Click += new System.EventHandler(this.CreditMonitoring_Click);
            // 
            // creditCardsToolStripMenuItem
            // 
            this.creditCardsToolStripMenuItem.Name = "creditCardsToolStripMenuItem";
            this.creditCardsToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.creditCardsToolStripMenuItem.Text = "Credit cards";
            this.creditCardsToolStripMenuItem.Click += new System.EventHandler(this.creditCardsToolStripMenuItem_Click);
            // 
            // financeAndInsuranceToolStripMenuItem
            // 
            this.financeAndInsuranceToolStripMenuItem.Name = "financeAndInsuranceToolStripMenuItem";
            this.financeAndInsuranceToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.financeAndInsuranceToolStripMenuItem.Text = "Finance and insurance";
            this.financeAndInsuranceToolStripMenuItem.Click += new System.EventHandler(this.financeAndInsuranceToolStripMenuItem_Click);
            // 
            // servicesToolStripMenuItem
            // 
            this.servicesToolStripMenuItem.Name = "servicesToolStripMenuItem";
            this.servicesToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.servicesToolStripMenuItem.Text = "Services";
            this.servicesToolStripMenuItem.Click += new System.EventHandler(this.servicesToolStripMenuItem_Click);
            // 
            // automobilesToolStripMenuItem
            // 
            this.automobilesToolStripMenuItem.Name = "automobilesToolStripMenuItem";
            this.automobilesToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.automobilesToolStripMenuItem.Text = "Automobiles & Travel";
            this.automobilesToolStripMenuItem.Click += new System.EventHandler(this.automobilesToolStripMenuItem_Click);
            // 
            // booksAndSoftwareToolStripMenuItem
            // 
            this.booksAndSoftwareToolStripMenuItem.Name = "booksAndSoftwareToolStripMenuItem";
            this.booksAndSoftwareToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.booksAndSoftwareToolStripMenuItem.Text = "Books and Software";
            this.booksAndSoftwareToolStripMenuItem.Click += new System.EventHandler(this.booksAndSoftwareToolStripMenuItem_Click);
            // 
            // blogsToolStripMenuItem
            // 
            this.blogsToolStripMenuItem.Name = "blogsToolStripMenuItem";
            this.blogsToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.blogsToolStripMenuItem.Text = "Blogs and Others";
            this.blogsToolStripMenuItem.Click += new System.EventHandler(this.blogsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // webAddressToolStripTextBox
            // 
            this.webAddressToolStripTextBox.Name = "webAddressToolStripTextBox";
            this.webAddressToolStripTextBox.Size = new System.Drawing.Size(200, 25);
            // 
            // webAddressGoToolStripButton
            // 
            this.webAddressGoToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("webAddressGoToolStripButton.Image")));
            this.webAddressGoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.webAddressGoToolStripButton.Name = "webAddressGoToolStripButton";
            this.webAddressGoToolStripButton.Size = new System.Drawing.Size(46, 22);
            this.webAddressGoToolStripButton.Text = "Go >";
            this.webAddressGoToolStripButton.Click += new System.EventHandler(this.webAddressGoToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(49, 22);
            this.printToolStripButton.Text = "Print";
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(81, 22);
            this.helpToolStripButton.Text = "Help (F1)";
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
            // 
            // FullBrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 966);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FullBrowserForm";
            this.Text = "Credit subscription website";
            this.Load += new System.EventHandler(this.FullBrowserForm_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
