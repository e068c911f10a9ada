using System.Drawing;
using System.Windows.Forms;

namespace LorriNix.Win
{
    /// <summary>
    /// The borderless window MySplash shows while the application starts.
    /// </summary>
    public class SplashScreen : DevExpress.XtraEditors.XtraForm
    {
        public SplashScreen()
        {
            Label label = new Label();
            label.Name = "labelLoading";
            label.Text = "Loading...";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 100);
            Controls.Add(label);
        }
    }
}
