/*
 * Sets the scheduler display for ClientEvent list views to Month view and limits the day view's
 * visible hours to 07:00 through 19:00. The Activated handler subscribes to ControlsCreated only
 * when the view's object type implements IEvent, because the scheduler control exists only after
 * the view's controls are built.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.XtraScheduler;

namespace LorriNix.Module.Win.Controllers {
	public class  SchedulerController : ViewController {
		private IContainer components;
        public SchedulerController() {
            InitializeComponent();
            RegisterActions(components);
        }
		private void SchedulerController_Activated(object sender, EventArgs e) {
			// The interface is looked up by its short name, so any interface named IEvent matches.
			if(View.ObjectTypeInfo.Type.GetInterface(typeof(DevExpress.Persistent.Base.General.IEvent).Name) != null) {
				View.ControlsCreated += new EventHandler(View_ControlsCreated);
			}
		}
		private void View_ControlsCreated(object sender, EventArgs e) {
			ListView listView = (ListView)View;
			SchedulerListEditor schedulerListEditor = (SchedulerListEditor)listView.Editor;
			SchedulerControl schedulerControl = (SchedulerControl)schedulerListEditor.Scheduler;
			if(schedulerControl != null) {
				schedulerControl.ActiveViewType = SchedulerViewType.Month;
			}
			schedulerControl.Views.DayView.VisibleTime = new TimeOfDayInterval(new TimeSpan(7, 0, 0), new TimeSpan(19, 0, 0));
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			// 
			// SchedulerController
			// 
			this.TargetObjectType = typeof(ClientEvent);
			this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.Activated += new System.EventHandler(this.SchedulerController_Activated);
		}
    }
}
