/*
 * Hides the EmailServerOptions action of the frame's EditModelController whenever a window is
 * activated, by setting its Hidden activity item to false. Nothing happens if either the
 * controller or the action is absent.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.SystemModule;

namespace LorriNix.Module.Win.Controllers {
	public class HideEditModelWindowController : WindowController {
		private IContainer components;
		public HideEditModelWindowController() {
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		protected override void OnActivated() {
			base.OnActivated();
			EditModelController controller = Frame.GetController<EditModelController>();
			if(controller != null) {
				if(controller.Actions["EmailServerOptions"] != null) {
					controller.Actions["EmailServerOptions"].Active.SetItemValue("Hidden", false);
				}
			}
		}
	}
}
