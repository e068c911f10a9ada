namespace LorriNix.Win
{
	partial class LorriNixWindowsFormsApplication
	{
		public LorriNixWindowsFormsApplication()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			// 
			// LorriNixWindowsFormsApplication
			// 
			this.Modules.Add(new LorriNix.Module.Win.LorriNixWindowsFormsModule());
			this.Modules.Add(new DevExpress.ExpressApp.AuditTrail.AuditTrailModule());
		}
	}
}
