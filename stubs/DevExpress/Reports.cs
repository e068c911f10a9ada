// Stand-in for the vendor's reports (DevExpress.ExpressApp.Reports and its report engine): a report is
// its data type and title, kept as a one-line layout; its preview lists the objects of that type in
// its object space that pass its filter, with their values. A renderer is not rebuilt.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;

namespace DevExpress.ExpressApp.Reports {
	public class XafReport : System.ComponentModel.Component {
		public string ReportName { get; set; }
		public Type DataType { get; set; }
		public ObjectSpace ObjectSpace { get; set; }
		public string FilterString { get; set; }

		/// <summary>Reads a layout: &lt;Report DataType="namespace.Class" Title="..." /&gt;.</summary>
		public void LoadLayout(Stream stream) {
			if (stream == null) throw new ArgumentNullException("stream");
			XElement layout = XElement.Load(stream);
			string typeName = (string)layout.Attribute("DataType");
			DataType = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
			if (DataType == null) throw new TypeLoadException("Report data type not found: " + typeName);
			ReportName = (string)layout.Attribute("Title");
		}
		internal string SaveLayout() {
			return new XElement("Report", new XAttribute("DataType", DataType.FullName), new XAttribute("Title", ReportName ?? string.Empty)).ToString();
		}

		/// <summary>Shows the rows modally: one line per object, with its values.</summary>
		public void ShowPreviewDialog() {
			CriteriaOperator filter = string.IsNullOrEmpty(FilterString) ? null : CriteriaOperator.Parse(FilterString);
			PropertyInfo[] columns = DataType.GetProperties().Where(p => p.PropertyType.IsPrimitive || p.PropertyType.IsEnum
				|| p.PropertyType == typeof(string) || p.PropertyType == typeof(DateTime) || p.PropertyType == typeof(Guid)).ToArray();
			using (XtraForm preview = new XtraForm { Text = ReportName, Size = new System.Drawing.Size(800, 600) }) {
				ListBox rows = new ListBox { Dock = DockStyle.Fill, Name = "rows" };
				foreach (object row in ObjectSpace.Session.Query(DataType).Where(o => ReferenceEquals(filter, null) || filter.Fit(o)))
					rows.Items.Add(string.Join("; ", columns.Select(p => p.Name + ": " + p.GetValue(row, null))));
				preview.Controls.Add(rows);
				preview.ShowDialog();
			}
		}
	}

	/// <summary>A stored report: its name, data type and layout.</summary>
	public class ReportData : XPObject {
		string reportName, dataTypeName, content;
		public ReportData(Session session) : base(session) { }
		public string ReportName { get { return reportName; } set { SetPropertyValue("ReportName", ref reportName, value); } }
		public string Name { get { return ReportName; } }
		public string DataTypeName { get { return dataTypeName; } set { SetPropertyValue("DataTypeName", ref dataTypeName, value); } }
		public string Content { get { return content; } set { SetPropertyValue("Content", ref content, value); } }

		public void SaveXtraReport(XafReport report) {
			ReportName = report.ReportName;
			DataTypeName = report.DataType.FullName;
			Content = report.SaveLayout();
		}
		public XafReport LoadXtraReport(ObjectSpace objectSpace) {
			XafReport report = new XafReport { ObjectSpace = objectSpace };
			report.LoadLayout(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Content)));
			return report;
		}
	}
}

namespace DevExpress.ExpressApp.Reports.Win {
	public sealed class ReportsWindowsFormsModule : ModuleBase { }
}
