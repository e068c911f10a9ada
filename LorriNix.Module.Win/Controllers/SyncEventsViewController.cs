/*
 * Writes every ClientEvent into the default Outlook calendar through Outlook automation.
 * ExportEvents opens its own object space and reuses an appointment when the event's stored
 * OutlookEntryId still resolves, otherwise adding a new one. It copies the event's fields, then
 * stores the appointment's EntryID back on the event so a later run updates it rather than
 * duplicating it. The toolbar action calls it with the count message enabled.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Outlook;

namespace LorriNix.Module.Win.Controllers
{
  // For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#Xaf/clsDevExpressExpressAppViewControllertopic
  public class SyncEventsViewController : ViewController
  {
    private System.ComponentModel.IContainer components;
    private DevExpress.ExpressApp.Actions.SimpleAction SyncEventsSimpleAction;

    public SyncEventsViewController()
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
      this.SyncEventsSimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
      // 
      // SyncEventsSimpleAction
      // 
      this.SyncEventsSimpleAction.Caption = "SyncEvents";
      this.SyncEventsSimpleAction.Category = "Edit";
      this.SyncEventsSimpleAction.Id = "SyncEventsSimpleAction";
      this.SyncEventsSimpleAction.ImageName = "BO_Schedule";
      this.SyncEventsSimpleAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
      this.SyncEventsSimpleAction.ToolTip = "Export Office 365 appointments or events to your Outlook calendar.";
      this.SyncEventsSimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.SyncEventsSimpleAction_Execute);
      // 
      // SyncEventsViewController
      // 
      this.TargetObjectType = typeof(LorriNix.Module.ClientEvent);
      this.TargetViewId = "ClientEvent_ListView";
      this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
    }
    private void SyncEventsSimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
      ExportEvents(true);
    }

        /// <summary>
        /// Returns true when all events were processed; on any exception it shows the message and
        /// returns false, though events committed before the failure stay saved.
        /// </summary>
        public bool ExportEvents(bool ShowCount)
        {
          bool Result = false; 
          try
          {
            ObjectSpace os = Application.CreateObjectSpace();
            CollectionSourceBase css = new CollectionSource(os, typeof(ClientEvent));
            int countexported = 0; 
            Microsoft.Office.Interop.Outlook.Application Outlook = new ApplicationClass();
            Microsoft.Office.Interop.Outlook.MAPIFolder Calendar = Outlook.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);
            foreach (object o in css.Collection)
			      {
				      ClientEvent ce = (ClientEvent)o;
				      object outlookreturn = null; 
				      if (ce.OutlookEntryId != null)
				      {
					      // An ID that Outlook can no longer resolve is cleared, so the event
					      // falls through to a newly created appointment.
					      try { outlookreturn = Calendar.Session.GetItemFromID(ce.OutlookEntryId, Missing.Value); }
                catch (System.Exception) { ce.OutlookEntryId = null;  }
				      }	
				      AppointmentItem Appointment;
				      if (outlookreturn != null)
				      {
					      Appointment = (AppointmentItem)outlookreturn;
				      }
				      else
				      {
                Appointment = (AppointmentItem)Calendar.Items.Add(OlItemType.olAppointmentItem);
				      }
				      Appointment.Start = ce.StartOn;
				      Appointment.End = ce.EndOn;
				      Appointment.AllDayEvent = ce.AllDay;
				      Appointment.Body = ce.Description;
				      Appointment.Location = ce.Location;
				      // Resources is rebuilt from empty as a comma-separated list of captions; for
				      // resources captioned A and B it becomes "A, B".
				      Appointment.Resources = string.Empty;
				      int resourcecount = 0; 
				      foreach (DevExpress.Persistent.BaseImpl.Resource Re in ce.Resources)
				      {
					      if (resourcecount > 0 )
					      {
						      Appointment.Resources += ", "; 
					      }
					      Appointment.Resources += Re.Caption;
					      resourcecount++; 
				      }
				      // The event's status is converted by its numeric value into Outlook's
				      // meeting status.
				      Appointment.MeetingStatus = (OlMeetingStatus)ce.Status;
				      Appointment.Subject = ce.Subject;
				      Appointment.Save();
				      // The EntryID is read after Save, once Outlook has assigned it to a newly
				      // added item.
				      ce.OutlookEntryId = Appointment.EntryID;
				      ce.Save();
				      css.ObjectSpace.CommitChanges();
              countexported++; 
			      }
            // countexported counts every event processed, whether its appointment was updated or
            // newly created.
            if (ShowCount)
            {
              XtraMessageBox.Show(countexported.ToString() + " records exported.", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Result = true; 
          }
          catch (System.Exception ep)
          {
            Result = false;
            XtraMessageBox.Show(ep.Message);
          }
          return Result; 
        }
  }
}
