using System.Windows.Forms;
using DevExpress.ExpressApp.Win;

namespace LorriNix.Win
{
	public partial class LorriNixWindowsFormsApplication : WinApplication
	{ }
}
