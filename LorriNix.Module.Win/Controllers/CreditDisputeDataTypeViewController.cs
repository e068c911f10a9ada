/*
 * Adds a Reports drop-down to the Client detail view that previews stored CreditDispute reports
 * for the client on screen. OnActivated fills the action's items from ReportData records, and each
 * item carries its report's key. Execute commits the current client, reloads the chosen ReportData
 * by that key and shows the preview.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.Xpo;

namespace LorriNix.Module.Win.Controllers {
	public class CreditDisputeDataTypeViewController : ViewController {
		private IContainer components;
		private DevExpress.ExpressApp.Actions.SingleChoiceAction CreditDisputeDataTypeReportSingleChoiceAction;
		public CreditDisputeDataTypeViewController() {
			InitializeComponent();
			RegisterActions(components);
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.CreditDisputeDataTypeReportSingleChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			// 
			// CreditDisputeDataTypeReportSingleChoiceAction
			// 
			this.CreditDisputeDataTypeReportSingleChoiceAction.Caption = "Reports";
			this.CreditDisputeDataTypeReportSingleChoiceAction.Category = "View";
			this.CreditDisputeDataTypeReportSingleChoiceAction.EmptyItemsBehavior = DevExpress.ExpressApp.Actions.EmptyItemsBehavior.None;
			this.CreditDisputeDataTypeReportSingleChoiceAction.Id = "CreditDisputeDataTypeReportSingleChoiceAction";
			this.CreditDisputeDataTypeReportSingleChoiceAction.ImageName = "Action_Reports_Print";
			this.CreditDisputeDataTypeReportSingleChoiceAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
			this.CreditDisputeDataTypeReportSingleChoiceAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
			this.CreditDisputeDataTypeReportSingleChoiceAction.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
			this.CreditDisputeDataTypeReportSingleChoiceAction.TargetObjectType = typeof(Client);
			this.CreditDisputeDataTypeReportSingleChoiceAction.TargetViewId = "Client_DetailView";
			this.CreditDisputeDataTypeReportSingleChoiceAction.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
			this.CreditDisputeDataTypeReportSingleChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.CreditDisputeDataTypeReportSingleChoiceAction_Execute);
		}

		protected override void OnActivated() {
			base.OnActivated();

			using ObjectSpace objectSpace = Application.CreateObjectSpace();

			// Items are rebuilt on each activation, so reports stored since the last activation
			// appear. The finally block runs EndUpdate even if reading ReportData throws.
			CreditDisputeDataTypeReportSingleChoiceAction.Items.Clear();
			CreditDisputeDataTypeReportSingleChoiceAction.BeginUpdate();
			try {
				foreach (ReportData item in new XPCollection<ReportData>(objectSpace.Session)) {
					if (item.DataTypeName == typeof(CreditDispute).FullName) {
						CreditDisputeDataTypeReportSingleChoiceAction.Items.Add(new ChoiceActionItem(item.ReportName, item.Oid));
					}
				}
			}
			finally {
				CreditDisputeDataTypeReportSingleChoiceAction.EndUpdate();
			}
		}

		private int MyChoiceActionItemComparison(ChoiceActionItem x, ChoiceActionItem y) {
			return string.Compare(x.Caption, y.Caption);
		}

		private void CreditDisputeDataTypeReportSingleChoiceAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			// The client is saved and its session committed first, so the report, read through a
			// separate object space, sees the client's current state.
			if (View.CurrentObject is DevExpress.Persistent.BaseImpl.BaseObject) {
				((DevExpress.Persistent.BaseImpl.BaseObject)View.CurrentObject).Save();
				((DevExpress.Persistent.BaseImpl.BaseObject)View.CurrentObject).Session.CommitTransaction();
			}

			using ObjectSpace objectSpace = Application.CreateObjectSpace();

			// Data holds the ReportData Oid stored in OnActivated, cast back to int. If no record
			// has that key, no preview is shown.
			ReportData selectedReportData = objectSpace.Session.GetObjectByKey<ReportData>((int)e.SelectedChoiceActionItem.Data);
			if (selectedReportData != null) {
				try {
					using XafReport xtraReport = selectedReportData.LoadXtraReport(objectSpace);
					// Lists the disputes of the client on screen.
					xtraReport.FilterString = CriteriaOperator.Parse("[Client.Oid] = ?", (View.CurrentObject as DevExpress.Persistent.BaseImpl.BaseObject).Oid).ToString();
					xtraReport.ShowPreviewDialog();
				}
				finally {
					// Clears the chosen item whether or not loading or previewing the report
					// throws.
					this.CreditDisputeDataTypeReportSingleChoiceAction.SelectedItem = null;
				}
			}
		}
	}
}
