/*
 * Offers a list-view action that sets the dispute type on every selected CreditDispute.
 * OnActivated builds the choice items from all stored CreditDisputeType records, each item
 * carrying its record as Data. The Execute handler reads that Data back, writes it to the
 * selection and then commits.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using System.Collections;

namespace LorriNix.Module.Win.Controllers
{
	// For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#Xaf/clsDevExpressExpressAppViewControllertopic
	public class SetDisputeReasonViewController : ViewController
	{
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction setDisputeReasonSingleChoiceAction;

		public SetDisputeReasonViewController()
		{
			InitializeComponent();
			// Target required Views (via the TargetXXX properties) and create their Actions.
			RegisterActions(components);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.setDisputeReasonSingleChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // setDisputeReasonSingleChoiceAction
            // 
            this.setDisputeReasonSingleChoiceAction.Caption = "Set Dispute Reason";
            this.setDisputeReasonSingleChoiceAction.Category = "ObjectsCreation";
            this.setDisputeReasonSingleChoiceAction.Id = "ACView_SetDisputeReason";
            this.setDisputeReasonSingleChoiceAction.ImageName = "BO_Note";
            this.setDisputeReasonSingleChoiceAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.setDisputeReasonSingleChoiceAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.setDisputeReasonSingleChoiceAction.TargetObjectType = typeof(CreditDispute);
            this.setDisputeReasonSingleChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.setDisputeReasonSingleChoiceAction_Execute);
            // 
            // SetDisputeReasonViewController
            // 
            this.TargetObjectType = typeof(CreditDispute);
            this.TargetViewId = "CreditDispute_ListView";
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;

        }

        protected override void OnActivated()
		{
			base.OnActivated();

            // Perform various tasks depending on the target View.
            setDisputeReasonSingleChoiceAction.Items.Clear();
            XPCollection<CreditDisputeType> disputeTypes = new XPCollection<CreditDisputeType>(ObjectSpace.Session);
            foreach (CreditDisputeType creditDisputeType in disputeTypes)
            {
                ChoiceActionItem actionItem = new ChoiceActionItem(creditDisputeType.Type, creditDisputeType);
                setDisputeReasonSingleChoiceAction.Items.Add( actionItem); 
            }
            // Deactivates the controller whenever the view's object type is not exactly
            // CreditDispute.
            Active.SetItemValue("ObjectExistence", View.ObjectTypeInfo.Type == typeof(CreditDispute));
		}

        private void setDisputeReasonSingleChoiceAction_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs args)
        {
            ArrayList objects = new ArrayList(args.SelectedObjects);

            foreach (object obj in objects)
            {
                CreditDispute disputeItem = (CreditDispute)obj;
                // Data holds the CreditDisputeType object itself, set when the item was built in
                // OnActivated.
                disputeItem.CreditDisputeType = (CreditDisputeType)args.SelectedChoiceActionItem.Data;
            }
            
            // In a detail view under edit, changes stay pending for the user's own save; with an
            // empty selection a list view still commits, with nothing changed.
            if (View is ListView || (View is DetailView && ((DetailView)View).ViewEditMode == DevExpress.ExpressApp.Editors.ViewEditMode.View))
            {
                View.ObjectSpace.CommitChanges();
            }
        }
	}
}
