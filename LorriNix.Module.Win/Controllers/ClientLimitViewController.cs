/*
 * Stops new Client objects from being created once the stored client count reaches the licensed
 * limit. The Activated handler hooks the frame's NewObjectViewController.ObjectCreating event, so
 * every New command in that frame passes through the limit check before an object is made.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace LorriNix.Module.Win.Controllers {
	public class ClientLimitViewController : ViewController {
		private IContainer components;
        public ClientLimitViewController() {
            InitializeComponent();
            RegisterActions(components);
        }
		private void ClientLimitViewController_Activated(object sender, EventArgs e) {
			NewObjectViewController controller = Frame.GetController<NewObjectViewController>();
			controller.ObjectCreating += new  EventHandler<ObjectCreatingEventArgs>(controller_ObjectCreating);
		}

		private void controller_ObjectCreating(object sender, ObjectCreatingEventArgs e) {
			// Counts all Client objects in the object space. With a limit of 5 and 5 existing
			// clients, 5 >= 5, so the exception stops a sixth from being created. Other object
			// types pass through.
			if(e.ObjectType == typeof(Client) && ObjectSpace.CreateCollection(typeof(Client)).Count >= ZenneTraManager.Instance.LicenseUserCount) {
				throw new Exception(string.Format("You have hit the allowable limit for clients of your current license agreement. Your Client Limit is {0}. If you would like to change this limit, you must change your license key within the SymeTix Software User Options located under the help menu", ZenneTraManager.Instance.LicenseUserCount));
			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.Activated += new System.EventHandler(this.ClientLimitViewController_Activated);
		}
    }
}
