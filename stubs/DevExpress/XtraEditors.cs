// Stand-in for the vendor's editors library (DevExpress.XtraEditors): only the members this program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public class XtraForm : Form { }

	public static class XtraMessageBox {
		public static DialogResult Show(string text) {
			return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		/// <summary>
		/// Shows a modal XtraForm holding the text (a Label named "Message") and one SimpleButton per
		/// result, named after it ("OK", "Cancel", "Yes", "No", ...); the icon is not drawn. Closing
		/// the form with Close() returns DialogResult.Cancel.
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			DialogResult[] results;
			switch (buttons) {
				case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
				case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
				case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
				case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
				case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
				default: results = new[] { DialogResult.OK }; break;
			}
			using (XtraForm form = new XtraForm()) {
				form.Text = caption;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				Label label = new Label { Name = "Message", Text = text, Location = new Point(12, 12) };
				label.Size = label.GetPreferredSize(new Size(600, 0));
				FlowLayoutPanel bar = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
				// Added right to left so the buttons read in the usual order; a button's DialogResult
				// ends the modal form with that result.
				for (int i = results.Length - 1; i >= 0; i--) {
					SimpleButton button = new SimpleButton { Name = results[i].ToString(), Text = results[i].ToString(), DialogResult = results[i] };
					bar.Controls.Add(button);
					if (i == 0) form.AcceptButton = button;
					if (results.Length == 1 || results[i] == DialogResult.Cancel) form.CancelButton = button;
				}
				bar.Size = bar.GetPreferredSize(Size.Empty);
				int width = Math.Max(label.Width, bar.Width);
				bar.Location = new Point(12 + width - bar.Width, label.Bottom + 12);
				form.ClientSize = new Size(width + 24, bar.Bottom + 12);
				form.Controls.Add(label);
				form.Controls.Add(bar);
				return form.ShowDialog();
			}
		}
	}

	/// <summary>A LabelControl's font and colour; each applies only while its Use option is set.</summary>
	public class AppearanceObject {
		Font font;
		Color foreColor;
		public AppearanceObject() { Options = new AppearanceOptions(this); }
		public event EventHandler Changed;
		public AppearanceOptions Options { get; }
		public Font Font { get { return font; } set { font = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class AppearanceOptions {
		readonly AppearanceObject owner;
		bool useFont, useForeColor;
		internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }
		public bool UseFont { get { return useFont; } set { useFont = value; owner.OnChanged(); } }
		public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; owner.OnChanged(); } }
	}

	/// <summary>
	/// A Label whose Font and ForeColor are read from Appearance while the matching Use option is set,
	/// so the order in which the appearance properties are assigned does not matter.
	/// </summary>
	public class LabelControl : Label {
		public LabelControl() {
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate {
				OnFontChanged(EventArgs.Empty);
				OnForeColorChanged(EventArgs.Empty);
			};
		}
		public AppearanceObject Appearance { get; }
		public override Font Font {
			get { return Appearance.Options.UseFont && Appearance.Font != null ? Appearance.Font : base.Font; }
			set { base.Font = value; }
		}
		public override Color ForeColor {
			get { return Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : base.ForeColor; }
			set { base.ForeColor = value; }
		}
	}

	public class TextEdit : TextBox { }

	public class SimpleButton : Button { }

	/// <summary>WizardForm handles its Paint event, which GroupBox already raises.</summary>
	public class GroupControl : GroupBox { }
}
