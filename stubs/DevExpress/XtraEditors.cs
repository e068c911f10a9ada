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
		/// Shows a modal XtraForm holding the text (a Label named "Message") and an OK button, the only
		/// buttons this program asks for; the icon is not drawn. Closing the form with Close() returns
		/// DialogResult.Cancel.
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			using (XtraForm form = new XtraForm()) {
				form.Text = caption;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				Label label = new Label { Name = "Message", Text = text, Location = new Point(12, 12) };
				label.Size = label.GetPreferredSize(new Size(600, 0));
				SimpleButton ok = new SimpleButton { Name = "OK", Text = "OK", DialogResult = DialogResult.OK };
				int width = Math.Max(label.Width, ok.Width);
				ok.Location = new Point(12 + width - ok.Width, label.Bottom + 12);
				form.AcceptButton = ok;
				form.CancelButton = ok;
				form.ClientSize = new Size(width + 24, ok.Bottom + 12);
				form.Controls.Add(label);
				form.Controls.Add(ok);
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
