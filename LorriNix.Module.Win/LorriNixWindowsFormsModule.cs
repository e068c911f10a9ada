/*
 * Declares the Windows Forms module of the application; XAF loads each type in RequiredModuleTypes
 * along with it, so the shared LorriNixModule and the scheduler, reports, printing, validation and
 * business class library modules are available in the desktop app.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace LorriNix.Module.Win
{
    [ToolboxItemFilter("Xaf.Platform.Win")]
    public sealed class LorriNixWindowsFormsModule : DevExpress.ExpressApp.ModuleBase
    {
        private IContainer components;
        
        public LorriNixWindowsFormsModule()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            // 
            // LorriNixWindowsFormsModule
            // 
            this.RequiredModuleTypes.Add(typeof(LorriNix.Module.LorriNixModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Win.SystemModule.SystemWindowsFormsModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Objects.BusinessClassLibraryCustomizationModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Validation.Win.ValidationWindowsFormsModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Scheduler.Win.SchedulerWindowsFormsModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Reports.Win.ReportsWindowsFormsModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Printing.Win.PrintingWindowsFormsModule));

        }
    }
}
