using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace LorriNix.Module.Win.Controllers {
	/// <summary>
	/// Opens the credit web browser window from any window of the application.
	/// </summary>
	public class FullBrowserWindowController : WindowController {
		private IContainer components;
		private SimpleAction showFullBrowserAction;
		/// <summary>
		/// The action is created in InitializeComponent, so it must run before RegisterActions.
		/// </summary>
		public FullBrowserWindowController() {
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
			this.showFullBrowserAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			// 
			// showFullBrowserAction
			// 
			this.showFullBrowserAction.Caption = "Credit Web Browser";
			this.showFullBrowserAction.Category = "Tools";
			this.showFullBrowserAction.Id = "showFullBrowserAction";
			this.showFullBrowserAction.ToolTip = "Opens the credit subscription website";
			this.showFullBrowserAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.showFullBrowserAction_Execute);
		}

		private void showFullBrowserAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
			// Each click opens a new modeless form, and windows opened earlier stay open.
			new LorriNix.Win.FullBrowserForm().Show();
		}
	}
}
