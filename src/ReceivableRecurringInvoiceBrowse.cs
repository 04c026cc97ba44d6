/*
 * Lists recurring invoices in a grid, filtered by a reference prefix and by keywords, and opens
 * ReceivableRecurringInvoiceEdit to add or change one. Load applies the grid defaults and runs a
 * search. HandleSearch builds the SQL and its parameters together. HandleAdd builds a blank row
 * with default values. HandleEdit fetches the highlighted row's full set through the receivable
 * service. Both add and edit go through ShowEdit.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Lists the recurring invoices by reference and keywords, and adds and edits them in
	/// ReceivableRecurringInvoiceEdit.
	/// </summary>
	public class ReceivableRecurringInvoiceBrowse : BaseBrowseForm
	{
		public UpperCaseEdit upperCaseEdit_Reference;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private DataGridViewBase dataGridViewBase1;

		public ReceivableRecurringInvoiceBrowse()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Every control except the grid, the buttons and the status strip is anchored bottom-left,
		/// so the search fields keep their place below the grid as the form resizes.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.dataGridViewBase1 = ScreenLayout.Grid(this, "dataGridViewBase1", 12, 12, 666, 250, 0);
			this.upperCaseEdit_Reference = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Reference", "Reference", 12, 268, 120, 1);
			this.upperCaseEdit_Keywords = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Keywords", "Keywords", 140, 268, 250, 2);
			foreach (Control control in this.Controls)
			{
				if (control != this.dataGridViewBase1 && !(control is Button) && !(control is StatusStrip))
				{
					control.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				}
			}
			this.Name = "ReceivableRecurringInvoiceBrowse";
			this.Text = "Receivable Recurring Invoices";
			this.Load += new EventHandler(this.ReceivableRecurringInvoiceBrowse_Load);
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void ReceivableRecurringInvoiceBrowse_Load(object sender, EventArgs e)
		{
			this.SetDefaultControlDetails(this.dataGridViewBase1);
			this.HandleSearch();
		}

		public override void HandleSearch()
		{
			try
			{
				string sql = @"SELECT R.Oid, R.Reference, R.Description, A.Code AS Account, R.Price, R.NextDate, R.RemainingPayments
FROM ReceivableRecurringInvoice R LEFT OUTER JOIN Account A ON A.Oid = R.ReceivableAccount WHERE R.Reference LIKE @p0";
				// Keywords are split on spaces with empty entries dropped. Each keyword adds its
				// own AND clause and parameter, so every keyword must appear in the reference,
				// description or account code. For example, reference "R" with keywords "ABC 12"
				// gives @p0 = "R%", @p1 = "%ABC%" and @p2 = "%12%".
				string[] keywords = this.upperCaseEdit_Keywords.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				object[] values = new object[keywords.Length + 1];
				values[0] = this.upperCaseEdit_Reference.Text + "%";
				for (int i = 0; i < keywords.Length; i++)
				{
					sql += " AND COALESCE(R.Reference, '') + ' ' + COALESCE(R.Description, '') + ' ' + COALESCE(A.Code, '') LIKE @p" + (i + 1);
					values[i + 1] = "%" + keywords[i] + "%";
				}
				DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql + " ORDER BY R.Reference", values);
				this.dataGridViewBase1.DataSource = table;
				// Oid stays in the table because HandleEdit reads it from the highlighted row, but
				// it is hidden from view.
				this.dataGridViewBase1.Columns["Oid"].Visible = false;
				this.StatusStripText = "Count: " + table.Rows.Count;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleClear()
		{
			this.upperCaseEdit_Reference.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			this.HandleSearch();
		}

		public override bool HandleAccept()
		{
			this.HandleEdit();
			// Accept opens the highlighted invoice for editing and always returns false.
			return false;
		}

		public override void HandleAdd()
		{
			DataTable table = new DataTable("ReceivableRecurringInvoice");
			// The table takes the row type's DBColumnDefinitions. A new row starts with quantity
			// 1, monthly frequency and today as the next date.
			VeldazoDR.AddColumnsToTable(table, ReceivableRecurringInvoiceDR.DBColumnDefinitions);
			ReceivableRecurringInvoiceDR recurring = new ReceivableRecurringInvoiceDR(table.NewRow());
			recurring.Quantity = 1;
			recurring.Frequency = enumFrequency.Monthly;
			recurring.NextDate = DateTime.Today;
			table.Rows.Add(recurring.Row);
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(table);
			this.ShowEdit(dataSet);
		}

		public override void HandleEdit()
		{
			DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
			if (row == null)
			{
				this.StatusStripText = "Highlight a recurring invoice first";
				return;
			}
			this.ShowEdit(ClientApplicationManager.Instance.Factory.GetReceivableService().GetReceivableRecurringInvoiceDataSet(Convert.ToInt32(row["Oid"])));
		}

		/// <summary>
		/// Opens the edit window; the list is searched again when it saves.
		/// </summary>
		private void ShowEdit(DataSet dataSet)
		{
			try
			{
				ReceivableRecurringInvoiceEdit form = new ReceivableRecurringInvoiceEdit();
				form.MdiParent = this.MdiParent;
				form.DataSet = dataSet;
				// Checks IsDisposed because the edit form can be accepted after this browse form
				// has closed.
				form.AcceptHandler = delegate { if (!this.IsDisposed) this.HandleSearch(); };
				form.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
	}
}
