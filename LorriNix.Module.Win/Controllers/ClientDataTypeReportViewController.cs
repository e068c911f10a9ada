/*
 * Offers a "Print Report" choice on the client detail view and previews the chosen stored report
 * for the current client. On activation, it lists each saved report whose data type is the client
 * class, and each item carries that report's key. On execution, it saves and commits the current
 * object, loads the report by that key in a new object space, and filters the report to the
 * current object's Oid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.Utils;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.Xpo.Exceptions;
using DevExpress.Xpo.Generators;
using DevExpress.Xpo.Helpers;
using LorriNix.Module;
using DevExpress.ExpressApp.Validation;
using DevExpress.XtraEditors;

namespace LorriNix.Module.Win.Controllers {
    public class ClientDataTypeReportViewController : ViewController {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction ClientDataTypeReportSingleChoiceAction;

        public ClientDataTypeReportViewController() {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region InitializeComponent
        /// <summary>
        /// The view id, view type and single-object requirement limit the action to one client
        /// shown in its detail view.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ClientDataTypeReportSingleChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);

            // ClientDataTypeReportSingleChoiceAction
            this.ClientDataTypeReportSingleChoiceAction.Caption = "Print Report";
            this.ClientDataTypeReportSingleChoiceAction.Category = "View";
            this.ClientDataTypeReportSingleChoiceAction.EmptyItemsBehavior = DevExpress.ExpressApp.Actions.EmptyItemsBehavior.None;
            this.ClientDataTypeReportSingleChoiceAction.Id = "ClientDataTypeReportSingleChoiceAction";
            this.ClientDataTypeReportSingleChoiceAction.ImageName = "Reports";
            this.ClientDataTypeReportSingleChoiceAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.ClientDataTypeReportSingleChoiceAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.ClientDataTypeReportSingleChoiceAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.ClientDataTypeReportSingleChoiceAction.TargetObjectType = typeof(LorriNix.Module.Client);
            this.ClientDataTypeReportSingleChoiceAction.ToolTip = "Performs a data type report";
            this.ClientDataTypeReportSingleChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.ClientDataTypeReportSingleChoiceAction_Execute);
            // Target required Views (via the TargetXXX properties) and create their Actions.
            this.TargetViewId = "Client_DetailView";
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
        }
        #endregion

        protected override void OnActivated() {
            base.OnActivated();
            using ObjectSpace objectSpace = Application.CreateObjectSpace();
            // Clearing first stops a repeated activation from adding the same reports twice.
            ClientDataTypeReportSingleChoiceAction.Items.Clear();

            // The finally block makes sure EndUpdate runs even if the report query throws.
            ClientDataTypeReportSingleChoiceAction.BeginUpdate();
            try {
                foreach (ReportData reportData in new XPCollection<ReportData>(objectSpace.Session)) {
                    // Reports are matched on the type's full name, "LorriNix.Module.Client", so
                    // reports for other types are skipped.
                    if (reportData.DataTypeName == typeof(Client).FullName) {


                        ClientDataTypeReportSingleChoiceAction.Items.Add(
                            new ChoiceActionItem(reportData.ReportName, reportData.Oid));
                    }
                }
            } finally {
                ClientDataTypeReportSingleChoiceAction.EndUpdate();
            }
        }
        /// <summary>
        /// Orders items by caption through String.Compare, so "Alpha" sorts before "Beta".
        /// </summary>
        int MyChoiceActionItemComparison(ChoiceActionItem x, ChoiceActionItem y) {
            return String.Compare(x.Caption, y.Caption);
        }
        private void ClientDataTypeReportSingleChoiceAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            // Committing first lets the report, read through a separate object space, see the
            // current edits.
            if (this.View.CurrentObject is BaseObject) {
                ((BaseObject)this.View.CurrentObject).Save();
                ((BaseObject)this.View.CurrentObject).Session.CommitTransaction();
            }
            using ObjectSpace objectSpace = Application.CreateObjectSpace();
            ReportData reportData = objectSpace.Session.GetObjectByKey<ReportData>((int)e.SelectedChoiceActionItem.Data);

            // A key with no matching row gives null, and then no preview opens.
            if (reportData != null) {
                try {
                    using XafReport report = reportData.LoadXtraReport(objectSpace);
                    // For example, an Oid of 42 gives the filter "[Oid] = 42".
                    report.FilterString = CriteriaOperator.Parse("[Oid] = ?", (this.View.CurrentObject as BaseObject).Oid).ToString();
                    report.ShowPreviewDialog();
                } finally {
                    // The selection is cleared whether or not the preview throws.
                    ClientDataTypeReportSingleChoiceAction.SelectedItem = null;
                }
            }
        }
     }
}
