// Stand-in for the vendor's scheduler (DevExpress.XtraScheduler and its list editor): a plain control
// that keeps the calendar's view settings. A calendar renderer is not rebuilt.
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraScheduler;

namespace DevExpress.XtraScheduler {
	public enum SchedulerViewType { Day, Month }

	public class TimeOfDayInterval {
		public TimeOfDayInterval(TimeSpan start, TimeSpan end) {
			Start = start;
			End = end;
		}
		public TimeSpan Start { get; }
		public TimeSpan End { get; }
	}
	public class DayView {
		public TimeOfDayInterval VisibleTime { get; set; } = new TimeOfDayInterval(TimeSpan.Zero, TimeSpan.FromDays(1));
	}
	public class SchedulerViewRepository {
		public DayView DayView { get; } = new DayView();
	}
	public class SchedulerControl : Control {
		public SchedulerViewType ActiveViewType { get; set; } = SchedulerViewType.Day;
		public SchedulerViewRepository Views { get; } = new SchedulerViewRepository();
	}
}

namespace DevExpress.ExpressApp.Scheduler.Win {
	public sealed class SchedulerWindowsFormsModule : ModuleBase { }

	/// <summary>The list editor of calendar events.</summary>
	public class SchedulerListEditor : ListEditor {
		public SchedulerControl Scheduler { get { return (SchedulerControl)Control; } }
		protected internal override void CreateControls(ListView view) { Control = new SchedulerControl(); }
	}
}
