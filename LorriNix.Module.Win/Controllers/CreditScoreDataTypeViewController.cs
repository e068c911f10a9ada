/*
 * Adds a Reports drop-down to the Client list view that previews a stored CreditScore report for
 * one selected client. The controller targets Client_ListView, so its action appears only there.
 * RequireSingleObject keeps the action disabled unless exactly one row is selected. OnActivated
 * lists every ReportData whose DataTypeName equals the CreditScore type's full name and stores
 * each report's Oid as item data. Execute commits the selected client, loads that report in a new
 * object space and filters it to the client.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.Xpo;

namespace LorriNix.Module.Win.Controllers {
	public class CreditScoreDataTypeViewController : ViewController {
		private IContainer components;
		private DevExpress.ExpressApp.Actions.SingleChoiceAction CreditScoreDataTypeReportSingleChoiceAction;
        public CreditScoreDataTypeViewController() {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated() {
            base.OnActivated();

            using ObjectSpace objectSpace = Application.CreateObjectSpace();

            // Items are cleared and refilled on each activation. The finally block runs EndUpdate
            // even if reading ReportData fails.
            CreditScoreDataTypeReportSingleChoiceAction.Items.Clear();
            CreditScoreDataTypeReportSingleChoiceAction.BeginUpdate();
            try {
                foreach (ReportData item in new XPCollection<ReportData>(objectSpace.Session)) {
                    if (item.DataTypeName == typeof(CreditScore).FullName) {
                        CreditScoreDataTypeReportSingleChoiceAction.Items.Add(new ChoiceActionItem(item.ReportName, item.Oid));
                    }
                }
            }
            finally {
                CreditScoreDataTypeReportSingleChoiceAction.EndUpdate();
            }
        }

        private int MyChoiceActionItemComparison(ChoiceActionItem x, ChoiceActionItem y) {
            return string.Compare(x.Caption, y.Caption);
        }

        private void CreditScoreDataTypeReportSingleChoiceAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            // In a list view, CurrentObject is the focused row. It is saved and its session
            // committed before the report reads data through a separate object space.
            if (View.CurrentObject is DevExpress.Persistent.BaseImpl.BaseObject) {
                ((DevExpress.Persistent.BaseImpl.BaseObject)View.CurrentObject).Save();
                ((DevExpress.Persistent.BaseImpl.BaseObject)View.CurrentObject).Session.CommitTransaction();
            }

            using ObjectSpace objectSpace = Application.CreateObjectSpace();

            // Data is the ReportData Oid, boxed as an int in OnActivated. A key with no record
            // yields null, and the action then does nothing.
            ReportData selectedReportData = objectSpace.Session.GetObjectByKey<ReportData>((int)e.SelectedChoiceActionItem.Data);
            if (selectedReportData != null) {
                try {
                    using XafReport xtraReport = selectedReportData.LoadXtraReport(objectSpace);
                    // Lists the selected client's scores. The action
                    // requires exactly one selection.
                    xtraReport.FilterString = CriteriaOperator.Parse("[Client.Oid] = ?", (View.CurrentObject as DevExpress.Persistent.BaseImpl.BaseObject).Oid).ToString();
                    xtraReport.ShowPreviewDialog();
                }
                finally {
                    this.CreditScoreDataTypeReportSingleChoiceAction.SelectedItem = null;
                }
            }
        }

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.CreditScoreDataTypeReportSingleChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			// 
			// CreditScoreDataTypeReportSingleChoiceAction
			// 
			this.CreditScoreDataTypeReportSingleChoiceAction.Caption = "Reports";
			this.CreditScoreDataTypeReportSingleChoiceAction.Category = "View";
			this.CreditScoreDataTypeReportSingleChoiceAction.Id = "CreditScoreDataTypeReportSingleChoiceAction";
			this.CreditScoreDataTypeReportSingleChoiceAction.ImageName = "Action_Reports_Print";
			this.CreditScoreDataTypeReportSingleChoiceAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
			this.CreditScoreDataTypeReportSingleChoiceAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
			this.CreditScoreDataTypeReportSingleChoiceAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
			this.CreditScoreDataTypeReportSingleChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.CreditScoreDataTypeReportSingleChoiceAction_Execute);
			// 
			// CreditScoreDataTypeViewController
			// 
			this.TargetObjectType = typeof(Client);
			this.TargetViewId = "Client_ListView";
			this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
		}
	}
}
