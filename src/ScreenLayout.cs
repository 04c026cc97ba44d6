using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Places the captioned controls of the screens written without a designer (the general ledger
	/// and cash book edit windows, look-ups and browses).
	/// </summary>
	internal static class ScreenLayout
	{
		/// <summary>
		/// Adds the control with its caption above it at (x, y), the caption's height 18.
		/// </summary>
		public static T Field<T>(Control parent, T control, string name, string caption, int x, int y, int width, int tabIndex) where T : Control
		{
			Label label = new Label();
			label.Name = "label_" + name;
			label.Text = caption;
			label.Location = new Point(x, y);
			label.Size = new Size(width, 18);
			label.TextAlign = ContentAlignment.BottomLeft;
			parent.Controls.Add(label);
			return Place(parent, control, name, x, y + 18, width, tabIndex);
		}

		/// <summary>
		/// Adds the control at (x, y) with its width (its own height kept).
		/// </summary>
		public static T Place<T>(Control parent, T control, string name, int x, int y, int width, int tabIndex) where T : Control
		{
			control.Name = name;
			control.Location = new Point(x, y);
			control.Size = new Size(width, control.Height > 0 ? control.Height : 20);
			control.TabIndex = tabIndex;
			parent.Controls.Add(control);
			return control;
		}

		/// <summary>
		/// A grid filling the area given, anchored to grow with the window.
		/// </summary>
		public static DataGridViewBase Grid(Control parent, string name, int x, int y, int width, int height, int tabIndex)
		{
			DataGridViewBase grid = new DataGridViewBase();
			grid.Name = name;
			grid.Location = new Point(x, y);
			grid.Size = new Size(width, height);
			grid.TabIndex = tabIndex;
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			parent.Controls.Add(grid);
			return grid;
		}

		/// <summary>
		/// Sets the empty flags (bit columns) of the table's rows false, so switches can bind to them.
		/// </summary>
		public static void EmptyFlagsFalse(System.Data.DataTable table)
		{
			foreach (System.Data.DataRow row in table.Rows)
			{
				foreach (System.Data.DataColumn column in table.Columns)
				{
					if (column.DataType == typeof(bool) && !column.ReadOnly && row.RowState != System.Data.DataRowState.Deleted && row[column] == System.DBNull.Value)
					{
						row[column] = false;
					}
				}
			}
		}

		/// <summary>
		/// Keeps the window's accept and cancel buttons in front of the controls placed.
		/// </summary>
		public static void ButtonsToFront(BaseForm form)
		{
			form.button_Accept.BringToFront();
			form.button_Cancel.BringToFront();
		}
	}
}
