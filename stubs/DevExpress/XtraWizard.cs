// Stand-in for the vendor's wizard library (DevExpress.XtraWizard): only the members this program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard {
	public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

	public class WizardCommandButtonClickEventArgs : EventArgs {
		public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
		/// <summary>The page that was selected when the button was pressed.</summary>
		public BaseWizardPage Page { get; }
		/// <summary>Set by a handler to keep the wizard where it is.</summary>
		public bool Handled { get; set; }
	}

	public class BaseWizardPage : Panel { }
	public class WelcomeWizardPage : BaseWizardPage { }
	public class WizardPage : BaseWizardPage { }
	public class CompletionWizardPage : BaseWizardPage { }

	/// <summary>
	/// Shows one page at a time above navigation buttons named "Back", "Next" and "Cancel". The pages
	/// are the BaseWizardPage children in the order they were added to Controls; the first is
	/// selected. Next reads "Finish" on a CompletionWizardPage or the last page, where it closes the
	/// form with DialogResult.OK; Cancel closes it with DialogResult.Cancel.
	/// </summary>
	public class WizardControl : Control {
		const int BarHeight = 40;
		readonly List<BaseWizardPage> pages = new List<BaseWizardPage>();
		readonly Panel bar = new Panel();
		readonly Button back = new Button { Name = "Back", Text = "< Back" };
		readonly Button next = new Button { Name = "Next" };
		readonly Button cancel = new Button { Name = "Cancel", Text = "Cancel" };
		BaseWizardPage selectedPage;

		public WizardControl() {
			back.Click += delegate { if (Index > 0) SelectedPage = pages[Index - 1]; };
			next.Click += delegate { OnNext(); };
			cancel.Click += delegate { CloseForm(DialogResult.Cancel); };
			bar.Controls.AddRange(new Control[] { back, next, cancel });
			Controls.Add(bar);
			UpdateButtons();
		}

		/// <summary>Raised by every press of Next, Finish included; a handler's exception is not caught.</summary>
		public event WizardCommandButtonClickEventHandler NextClick;

		public BaseWizardPage SelectedPage {
			get { return selectedPage; }
			set {
				if (value == null || !pages.Contains(value)) return;
				selectedPage = value;
				foreach (BaseWizardPage page in pages) page.Visible = page == value;
				UpdateButtons();
			}
		}

		int Index { get { return pages.IndexOf(selectedPage); } }
		bool IsLastPage { get { return selectedPage is CompletionWizardPage || Index == pages.Count - 1; } }

		protected override void OnControlAdded(ControlEventArgs e) {
			base.OnControlAdded(e);
			BaseWizardPage page = e.Control as BaseWizardPage;
			if (page == null) return;
			pages.Add(page);
			page.Visible = selectedPage == null;
			if (selectedPage == null) selectedPage = page;
			UpdateButtons();
		}

		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout(levent);
			int top = Math.Max(0, Height - BarHeight);
			bar.SetBounds(0, top, Width, BarHeight);
			cancel.Location = new Point(Width - cancel.Width - 12, (BarHeight - cancel.Height) / 2);
			next.Location = new Point(cancel.Left - next.Width - 12, cancel.Top);
			back.Location = new Point(next.Left - back.Width - 6, cancel.Top);
			foreach (BaseWizardPage page in pages) page.SetBounds(0, 0, Width, top);
		}

		void UpdateButtons() {
			back.Enabled = Index > 0;
			next.Text = IsLastPage ? "Finish" : "Next >";
		}

		void OnNext() {
			WizardCommandButtonClickEventArgs e = new WizardCommandButtonClickEventArgs(selectedPage);
			NextClick?.Invoke(this, e);
			if (e.Handled) return;
			if (IsLastPage) CloseForm(DialogResult.OK);
			else SelectedPage = pages[Index + 1];
		}

		void CloseForm(DialogResult result) {
			Form form = FindForm();
			if (form == null) return;
			// Setting DialogResult ends a modal form; a form opened with Show needs Close as well.
			form.DialogResult = result;
			if (!form.Modal) form.Close();
		}
	}
}
