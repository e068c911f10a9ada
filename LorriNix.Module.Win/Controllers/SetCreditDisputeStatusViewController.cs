/*
 * Adds a Set Status drop-down to the CreditDispute list view that gives every selected dispute the
 * chosen CreditDisputeStatus. OnActivated fills the items from the view's own session. Execute
 * assigns the chosen status object and then commits.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;

namespace LorriNix.Module.Win.Controllers {
	public class SetCreditDisputeStatusViewController : ViewController {
		private IContainer components;
		private SingleChoiceAction SetStatusAction;
		public SetCreditDisputeStatusViewController() {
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
			this.SetStatusAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			// 
			// SetStatusAction
			// 
			this.SetStatusAction.Caption = "Set Status";
			this.SetStatusAction.Category = "View";
			this.SetStatusAction.Id = "SetStatusAction";
			this.SetStatusAction.ImageName = "Action_SetPriority";
			this.SetStatusAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
			this.SetStatusAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
			this.SetStatusAction.TargetObjectType = typeof(CreditDispute);
			this.SetStatusAction.ToolTip = "Set the status of the selected credit disputes.";
			this.SetStatusAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.SetStatusAction_Execute);
			// 
			// SetCreditDisputeStatusViewController
			// 
			this.TargetObjectType = typeof(CreditDispute);
			this.TargetViewId = "CreditDispute_ListView";
			this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;

		}
		protected override void OnActivated() {
			base.OnActivated();
			SetStatusAction.Items.Clear();
			// Statuses are sorted by Name ascending. Each item's Data is the status object itself,
			// from the same session as the view's disputes.
			XPCollection<CreditDisputeStatus> statuses = new XPCollection<CreditDisputeStatus>(ObjectSpace.Session);
			SortingCollection sorting = new SortingCollection();
			sorting.Add(new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));
			statuses.Sorting = sorting;
			foreach(CreditDisputeStatus status in statuses) {
				ChoiceActionItem item = new ChoiceActionItem(status.Name, status);
				this.SetStatusAction.Items.Add(item);
			}
			// The controller stays active only when the view's type is exactly CreditDispute, so a
			// view of a subclass fails this equality.
			Active.SetItemValue("Creditdispute", View.ObjectTypeInfo.Type == typeof(CreditDispute));

		}

		private void SetStatusAction_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs args) {
			// Works on a copy of the selection. Every selected object must be a CreditDispute, or
			// the cast throws.
			ArrayList objectsToProcess = new ArrayList(args.SelectedObjects);
			foreach(object obj in objectsToProcess) {
				CreditDispute creditdispute = (CreditDispute)obj;
				creditdispute.CreditDisputeStatus = (CreditDisputeStatus)args.SelectedChoiceActionItem.Data;
			}
			// List views and read-only detail views commit at once. A detail view in edit mode
			// keeps the change until the user saves.
			if(View is ListView || View is DetailView && ((DetailView)View).ViewEditMode == DevExpress.ExpressApp.Editors.ViewEditMode.View) {
				View.ObjectSpace.CommitChanges();
			}
		}
	}
}
