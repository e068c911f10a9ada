// Stand-in for the vendor's Windows Forms application (DevExpress.ExpressApp.Win): the splash during
// set-up, the main window template with navigation, a grid of the chosen class (a double-click opens a
// row's detail view as a property grid) and the active actions as buttons, and the message for an
// exception. No more UI than that.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.XtraEditors;

namespace DevExpress.ExpressApp.Win {
	public interface ISplash {
		void Start();
		void Stop();
		void SetDisplayText(string displayText);
		bool IsStarted { get; }
	}

	public class CreateCustomTemplateEventArgs : EventArgs {
		public CreateCustomTemplateEventArgs(TemplateContext context) { Context = context; }
		public TemplateContext Context { get; }
		public IFrameTemplate Template { get; set; }
	}

	public class WinApplication : XafApplication {
		public ISplash SplashScreen { get; set; }
		public event EventHandler<CreateCustomTemplateEventArgs> CreateCustomTemplate;

		/// <summary>The splash is shown while the application sets up.</summary>
		public override void Setup() {
			SplashScreen?.Start();
			try {
				base.Setup();
			}
			finally {
				SplashScreen?.Stop();
			}
		}

		/// <summary>Shows the application window's template as the main window until it closes.</summary>
		public void Start() {
			CreateCustomTemplateEventArgs args = new CreateCustomTemplateEventArgs(TemplateContext.ApplicationWindow);
			CreateCustomTemplate?.Invoke(this, args);
			CustomTemplates.MainForm form = args.Template as CustomTemplates.MainForm ?? new CustomTemplates.MainForm();
			form.SetWindow(CreateWindow(TemplateContext.ApplicationWindow, null, true));
			System.Windows.Forms.Application.Run(form);
		}

		public override void HandleException(Exception e) {
			XtraMessageBox.Show(e.Message);
		}
	}
}

namespace DevExpress.ExpressApp.Win.SystemModule {
	public sealed class SystemWindowsFormsModule : ModuleBase { }

	/// <summary>The model editor's controller; its actions are reached by id.</summary>
	public class EditModelController : WindowController { }
}

namespace DevExpress.ExpressApp.Win.CustomTemplates {
	/// <summary>Navigation on the left, the active actions on top and the chosen class's list view or an object's detail view.</summary>
	public class MainForm : XtraForm, IFrameTemplate {
		readonly ListBox navigation = new ListBox { Dock = DockStyle.Left, Width = 180, Name = "navigation", DisplayMember = "Name" };
		readonly FlowLayoutPanel actions = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Name = "actions" };
		readonly Panel content = new Panel { Dock = DockStyle.Fill, Name = "content" };
		Window window;

		public MainForm() {
			Text = "Credit disputes";
			Size = new System.Drawing.Size(1000, 700);
			Controls.Add(content);
			Controls.Add(actions);
			Controls.Add(navigation);
			navigation.SelectedIndexChanged += (s, e) => {
				Type type = navigation.SelectedItem as Type;
				if (type != null) window.SetView(window.Application.CreateListView(window.Application.CreateObjectSpace(), type));
			};
		}

		internal void SetWindow(Window window) {
			this.window = window;
			window.Template = this;
			navigation.Items.AddRange(window.Application.NavigationTypes.ToArray());
			ShowActions();
		}

		/// <summary>A list shows its editor's control, where a double-click on a row opens the row's detail view; a detail view shows the object's values.</summary>
		public void SetView(View view) {
			content.Controls.Clear();
			view.CreateControls();
			Control control = view is DetailView ? new PropertyGrid { SelectedObject = view.CurrentObject } : (Control)((ListView)view).Editor.Control;
			DataGridView grid = control as DataGridView;
			if (grid != null) grid.CellDoubleClick += (s, e) => {
				if (e.RowIndex >= 0) window.SetView(window.Application.CreateDetailView(view.ObjectSpace, grid.Rows[e.RowIndex].DataBoundItem));
			};
			if (view is DetailView) navigation.ClearSelected();
			control.Dock = DockStyle.Fill;
			content.Controls.Add(control);
			ShowActions();
		}

		void ShowActions() {
			actions.Controls.Clear();
			foreach (ActionBase action in window.Controllers.SelectMany(c => c.Actions).Where(a => a.Active)) {
				Button button = new Button { Text = action.Caption ?? action.Id, AutoSize = true, Tag = action };
				SimpleAction simple = action as SimpleAction;
				SingleChoiceAction choice = action as SingleChoiceAction;
				if (simple != null) button.Click += (s, e) => Run(simple.DoExecute);
				if (choice != null) {
					ContextMenuStrip menu = button.ContextMenuStrip = new ContextMenuStrip();
					foreach (ChoiceActionItem item in choice.Items) menu.Items.Add(item.Caption, null, (s, e) => Run(() => choice.DoExecute(item)));
					button.Click += (s, e) => menu.Show(button, 0, button.Height);
				}
				actions.Controls.Add(button);
			}
		}

		void Run(Action execute) {
			try {
				execute();
			}
			catch (Exception e) {
				window.Application.HandleException(e);
			}
			if (window.View != null) SetView(window.View);
		}
	}
}
