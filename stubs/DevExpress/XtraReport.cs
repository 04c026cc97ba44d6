// Stand-in for the DevExpress XtraReport: only the members the program calls; the preview is a plain window and Print writes plain text to the print folder.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
	/// <summary>
	/// A report: a title and the rows of its DataSource (a DataTable, a DataSet with DataMember, or a list).
	/// </summary>
	public class XtraReport : Component
	{
		private string displayName;

		/// <summary>The rows the report shows: a DataTable, a DataSet (with DataMember) or a list.</summary>
		public object DataSource { get; set; }

		/// <summary>The table of a DataSet DataSource; the first table when empty.</summary>
		public string DataMember { get; set; }

		/// <summary>The report's title; the class name unless set.</summary>
		public string DisplayName
		{
			get { return string.IsNullOrEmpty(this.displayName) ? this.GetType().Name : this.displayName; }
			set { this.displayName = value; }
		}

		/// <summary>
		/// Shows the title and the rows in a plain non-modal window, inside the MDI main window when one is open.
		/// </summary>
		public void ShowPreview()
		{
			Form form = new Form();
			form.Name = "XtraReportPreview";
			form.Text = this.DisplayName;
			form.Size = new Size(900, 600);

			DataGridView grid = new DataGridView();
			grid.Name = "dataGridViewReport";
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.DataSource = this.GetRows();

			Label label = new Label();
			label.Name = "labelReportTitle";
			label.Text = this.DisplayName;
			label.Dock = DockStyle.Top;
			label.Font = new Font(label.Font.FontFamily, 12f, FontStyle.Bold);
			label.Height = 30;

			// the grid is added first so that it fills what the title leaves
			form.Controls.Add(grid);
			form.Controls.Add(label);

			foreach (Form open in Application.OpenForms)
			{
				if (open.IsMdiContainer)
				{
					form.MdiParent = open;
					break;
				}
			}
			form.Show();
		}

		/// <summary>
		/// Writes the title, a header line of column names and one tab-separated line a row
		/// to a new file in the folder that the appSetting "PrintFolder" names.
		/// </summary>
		public void Print()
		{
			string folder = ConfigurationManager.AppSettings["PrintFolder"];
			if (string.IsNullOrEmpty(folder))
			{
				throw new InvalidOperationException("The appSetting PrintFolder is not set.");
			}
			Directory.CreateDirectory(folder);

			DataTable table = this.GetRows();
			StringBuilder text = new StringBuilder();
			text.AppendLine(this.DisplayName);
			string[] values = new string[table.Columns.Count];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = PlainText(table.Columns[i].ColumnName);
			}
			text.AppendLine(string.Join("\t", values));
			foreach (DataRow row in table.Rows)
			{
				for (int i = 0; i < values.Length; i++)
				{
					values[i] = PlainText(row[i]);
				}
				text.AppendLine(string.Join("\t", values));
			}

			string name = string.Concat(this.DisplayName.Split(Path.GetInvalidFileNameChars())) + " " + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
			string path = Path.Combine(folder, name + ".txt");
			for (int n = 2; File.Exists(path); n++)
			{
				path = Path.Combine(folder, name + "-" + n + ".txt");
			}
			File.WriteAllText(path, text.ToString());
		}

		/// <summary>
		/// The rows of the DataSource (and DataMember) copied into one table, a column a field.
		/// </summary>
		private DataTable GetRows()
		{
			DataTable table = new DataTable(this.DisplayName);
			object source = this.DataSource;
			DataSet dataSet = source as DataSet;
			if (dataSet != null && string.IsNullOrEmpty(this.DataMember) && dataSet.Tables.Count > 0)
			{
				source = dataSet.Tables[0];
			}
			IEnumerable list = ListBindingHelper.GetList(source, source == this.DataSource ? this.DataMember : null) as IEnumerable;
			if (list == null)
			{
				return table;
			}
			PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(list);
			ArrayList columns = new ArrayList();
			foreach (PropertyDescriptor field in fields)
			{
				// a DataSet's relations show as child lists: they are not columns
				if (typeof(IBindingList).IsAssignableFrom(field.PropertyType))
				{
					continue;
				}
				table.Columns.Add(field.Name, Nullable.GetUnderlyingType(field.PropertyType) ?? field.PropertyType);
				columns.Add(field);
			}
			foreach (object item in list)
			{
				DataRow row = table.NewRow();
				for (int i = 0; i < columns.Count; i++)
				{
					row[i] = ((PropertyDescriptor)columns[i]).GetValue(item) ?? DBNull.Value;
				}
				table.Rows.Add(row);
			}
			return table;
		}

		private static string PlainText(object value)
		{
			return Convert.ToString(value).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
		}
	}
}
