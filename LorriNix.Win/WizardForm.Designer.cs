using System;

namespace LorriNix.Win
{
    partial class WizardForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Xpo.Session session;
        private DevExpress.Xpo.XPCollection<LorriNix.Module.Client> xpCollectionClients;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private System.Windows.Forms.PictureBox pictureBox20;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevExpress.XtraEditors.LabelControl labelControl64;
        private DevExpress.XtraEditors.SimpleButton simpleButtonActivate;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private System.Windows.Forms.PictureBox pictureBox24;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private System.Windows.Forms.PictureBox pictureBox6;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private System.Windows.Forms.PictureBox pictureBox7;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private System.Windows.Forms.PictureBox pictureBox10;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private System.Windows.Forms.PictureBox pictureBox11;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private System.Windows.Forms.PictureBox pictureBox12;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private System.Windows.Forms.PictureBox pictureBox13;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.WebBrowser webBrowser1;

        /// <summary>
        /// Builds the wizard for the given session; the client collection reads from it.
        /// </summary>
        public WizardForm(DevExpress.Xpo.Session session)
        {
            this.session = session;
            InitializeComponent();
        }

        /// <summary>
        /// Checks that the wizard's session reaches its data store and writes the outcome into
        /// textEdit5. wizardControl1_NextClick compares the offline text literally.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                session.Connect();
                textEdit5.Text = "Server Online";
            }
            catch (Exception)
            {
                textEdit5.Text = "Sever Offline";
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xpCollectionClients = new DevExpress.Xpo.XPCollection<LorriNix.Module.Client>(this.session);
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.groupControl13 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelControl64 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonActivate = new DevExpress.XtraEditors.SimpleButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit14 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit19 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.wizardControl1.SuspendLayout();
            this.welcomeWizardPage1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            this.completionWizardPage1.SuspendLayout();
            this.groupControl13.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage2);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Click += new System.EventHandler(this.wizardControl1_Click);
            this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Controls.Add(this.simpleButton1);
            this.welcomeWizardPage1.Controls.Add(this.textEdit5);
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.labelControl43);
            this.wizardPage1.Controls.Add(this.pictureBox20);
            this.wizardPage1.Controls.Add(this.groupControl13);
            this.wizardPage1.Controls.Add(this.labelControl37);
            this.wizardPage1.Controls.Add(this.pictureBox4);
            this.wizardPage1.Controls.Add(this.labelControl64);
            this.wizardPage1.Controls.Add(this.simpleButtonActivate);
            this.wizardPage1.Name = "wizardPage1";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.radioButton1);
            this.wizardPage2.Controls.Add(this.radioButton2);
            this.wizardPage2.Controls.Add(this.radioButton3);
            this.wizardPage2.Controls.Add(this.radioButton4);
            this.wizardPage2.Controls.Add(this.labelControl33);
            this.wizardPage2.Controls.Add(this.labelControl34);
            this.wizardPage2.Controls.Add(this.labelControl35);
            this.wizardPage2.Controls.Add(this.labelControl36);
            this.wizardPage2.Controls.Add(this.labelControl39);
            this.wizardPage2.Controls.Add(this.textEdit14);
            this.wizardPage2.Controls.Add(this.textEdit19);
            this.wizardPage2.Controls.Add(this.labelControl40);
            this.wizardPage2.Controls.Add(this.pictureBox24);
            this.wizardPage2.Controls.Add(this.labelControl46);
            this.wizardPage2.Controls.Add(this.labelControl47);
            this.wizardPage2.Controls.Add(this.pictureBox6);
            this.wizardPage2.Controls.Add(this.labelControl48);
            this.wizardPage2.Controls.Add(this.pictureBox7);
            this.wizardPage2.Controls.Add(this.labelControl23);
            this.wizardPage2.Controls.Add(this.pictureBox10);
            this.wizardPage2.Controls.Add(this.labelControl49);
            this.wizardPage2.Controls.Add(this.pictureBox11);
            this.wizardPage2.Controls.Add(this.labelControl50);
            this.wizardPage2.Controls.Add(this.pictureBox12);
            this.wizardPage2.Controls.Add(this.labelControl51);
            this.wizardPage2.Controls.Add(this.pictureBox13);
            this.wizardPage2.Controls.Add(this.labelControl52);
            this.wizardPage2.Controls.Add(this.pictureBox14);
            this.wizardPage2.Controls.Add(this.webBrowser1);
            this.wizardPage2.Name = "wizardPage2";
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Name = "completionWizardPage1";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(12, 12);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(120, 23);
            this.simpleButton1.Text = "Check Server";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // textEdit5
            // 
            this.textEdit5.Location = new System.Drawing.Point(140, 13);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Size = new System.Drawing.Size(200, 20);
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(12, 12);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(500, 20);
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(520, 12);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(16, 16);
            // 
            // groupControl13
            // 
            this.groupControl13.Controls.Add(this.textEdit1);
            this.groupControl13.Controls.Add(this.labelControl44);
            this.groupControl13.Location = new System.Drawing.Point(12, 40);
            this.groupControl13.Name = "groupControl13";
            this.groupControl13.Size = new System.Drawing.Size(540, 110);
            this.groupControl13.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControl13_Paint);
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(12, 24);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(250, 20);
            this.textEdit1.TextChanged += new System.EventHandler(this.textEdit1_TextChanged);
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(12, 52);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(510, 40);
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(12, 164);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(500, 20);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(520, 164);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            // 
            // labelControl64
            // 
            this.labelControl64.Location = new System.Drawing.Point(12, 192);
            this.labelControl64.Name = "labelControl64";
            this.labelControl64.Size = new System.Drawing.Size(500, 20);
            this.labelControl64.Visible = false;
            // 
            // simpleButtonActivate
            // 
            this.simpleButtonActivate.Location = new System.Drawing.Point(12, 220);
            this.simpleButtonActivate.Name = "simpleButtonActivate";
            this.simpleButtonActivate.Size = new System.Drawing.Size(120, 23);
            this.simpleButtonActivate.Text = "Activate";
            this.simpleButtonActivate.Click += new System.EventHandler(this.simpleButtonActivate_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(12, 12);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(20, 20);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(12, 36);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(20, 20);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(12, 60);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(20, 20);
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(12, 84);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(20, 20);
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(40, 12);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(340, 20);
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(40, 36);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(340, 20);
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(40, 60);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(340, 20);
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(40, 84);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(340, 20);
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(12, 112);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(360, 20);
            // 
            // textEdit14
            // 
            this.textEdit14.Location = new System.Drawing.Point(12, 136);
            this.textEdit14.Name = "textEdit14";
            this.textEdit14.Size = new System.Drawing.Size(360, 20);
            this.textEdit14.TextChanged += new System.EventHandler(this.textEdit14_TextChanged);
            // 
            // textEdit19
            // 
            this.textEdit19.Location = new System.Drawing.Point(12, 160);
            this.textEdit19.Name = "textEdit19";
            this.textEdit19.Size = new System.Drawing.Size(360, 20);
            this.textEdit19.TextChanged += new System.EventHandler(this.textEdit19_TextChanged);
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(12, 184);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(360, 32);
            // 
            // pictureBox24
            // 
            this.pictureBox24.Location = new System.Drawing.Point(380, 184);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(16, 16);
            // 
            // labelControl46
            // 
            this.labelControl46.Location = new System.Drawing.Point(12, 220);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(360, 20);
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(12, 244);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(360, 20);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(380, 244);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(16, 16);
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(12, 268);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(360, 20);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(380, 268);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(12, 292);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(360, 20);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(380, 292);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(16, 16);
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(12, 316);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(360, 20);
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(380, 316);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(16, 16);
            // 
            // labelControl50
            // 
            this.labelControl50.Location = new System.Drawing.Point(12, 340);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(360, 20);
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(380, 340);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(16, 16);
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(12, 364);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(360, 20);
            // 
            // pictureBox13
            // 
            this.pictureBox13.Location = new System.Drawing.Point(380, 364);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(16, 16);
            // 
            // labelControl52
            // 
            this.labelControl52.Location = new System.Drawing.Point(12, 388);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.Size = new System.Drawing.Size(360, 20);
            // 
            // pictureBox14
            // 
            this.pictureBox14.Location = new System.Drawing.Point(380, 388);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(16, 16);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(404, 12);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(340, 400);
            // 
            // WizardForm
            // 
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.wizardControl1);
            this.Name = "WizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.groupControl13.ResumeLayout(false);
            this.welcomeWizardPage1.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage2.ResumeLayout(false);
            this.completionWizardPage1.ResumeLayout(false);
            this.wizardControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
