/*
 * Marks the disputes selected in the CreditDispute list view as printed and schedules a follow-up
 * for each one. For each dispute the action stamps the print time and sets a follow-up date 30
 * days later. It creates an all-day ClientEvent in the dispute's session, links it to the
 * dispute's client, saves both and then commits the current object's session.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;

namespace LorriNix.Module.Win.Controllers {
	public class DateLastPrintedViewController : ViewController {
		private IContainer components;
		private SimpleAction setDateLastPrintedAction;
		public DateLastPrintedViewController() {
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
			this.setDateLastPrintedAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			// 
			// setDateLastPrintedAction
			// 
			this.setDateLastPrintedAction.Caption = "Set Last Printed Date";
			this.setDateLastPrintedAction.Category = "View";
			this.setDateLastPrintedAction.Id = "setDateLastPrintedAction";
			this.setDateLastPrintedAction.ImageName = "Action_Delete";
			this.setDateLastPrintedAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
			this.setDateLastPrintedAction.ToolTip = "Mark Selected Disputes As Printed";
			this.setDateLastPrintedAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.setDateLastPrintedAction_Execute);
			// 
			// DateLastPrintedViewController
			// 
			this.TargetObjectType = typeof(CreditDispute);
			this.TargetViewId = "CreditDispute_ListView";
			this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;

		}
		protected override void OnActivated() {
			base.OnActivated();
		}

		private void setDateLastPrintedAction_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e) {
			// Selected objects that are not CreditDispute fail the as-cast and are skipped.
			foreach (object obj in e.SelectedObjects) {
				CreditDispute selectedDispute = obj as CreditDispute;
				if (selectedDispute != null) {
					selectedDispute.DatePrinted = DateTime.Now;
					// A dispute printed at 09:15 gets a follow-up at 09:15 thirty days later. The
					// event starts at that time and ends at 09:45, with AllDay set.
					selectedDispute.FollowUpDate = selectedDispute.DatePrinted + TimeSpan.FromDays(30);

					ClientEvent disputeFollowUpEvent = new ClientEvent(selectedDispute.Session);
					disputeFollowUpEvent.StartOn = selectedDispute.DatePrinted + TimeSpan.FromDays(30);
					disputeFollowUpEvent.EndOn = disputeFollowUpEvent.StartOn.AddMinutes(30);
                    disputeFollowUpEvent.AllDay = true;
					disputeFollowUpEvent.Subject = selectedDispute.Creditor.Name + @" Follow Up Event";
					disputeFollowUpEvent.Client = selectedDispute.Client;
					// The description records the creditor name, account number, print time and
					// status name as they stand when the action runs.
					disputeFollowUpEvent.Description = "Follow up event for dispute--" +
					"Creditor:" + selectedDispute.Creditor.Name +
					"Account Number: " + selectedDispute.AccountNumber +
					"Date Printed: " + selectedDispute.DatePrinted +
					"Status: " + selectedDispute.CreditDisputeStatus.Name;

                    disputeFollowUpEvent.Save();
					selectedDispute.Client.Events.Add(disputeFollowUpEvent);

					selectedDispute.Save();

					// Runs on each pass through the loop, so the current object's session is
					// committed once per dispute.
					if (View.CurrentObject is BaseObject) {
						((BaseObject)View.CurrentObject).Save();
						((BaseObject)View.CurrentObject).Session.CommitTransaction();
					}
				}
			}
			// One message for all the selected disputes, once they are committed.
			if (e.SelectedObjects.Count > 0)
				XtraMessageBox.Show("The selected dispute(s) are now marked as printed\n A follow up event has been created.", "Saved!", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
