/*
 * The XAF module class for this project, which lists the framework modules that must load
 * alongside it. It also disposes the designer component container if one exists.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraScheduler;

namespace LorriNix.Module {
    public sealed class LorriNixModule : ModuleBase {
        private IContainer components;
        public LorriNixModule() {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing) 
        {
            // The components container may be null, because InitializeComponent never creates it;
            // it is disposed only on an explicit dispose.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);            
        }
        #region Component Designer generated code
        private void InitializeComponent() 
        {
            RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.SystemModule.SystemModule));
            RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Objects.BusinessClassLibraryCustomizationModule));
            RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.CloneObject.CloneObjectModule));
            RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.ViewVariantsModule.ViewVariantsModule));
            RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.ConditionalFormatting.ConditionalFormattingModule));            
        }
        #endregion
    }
}
