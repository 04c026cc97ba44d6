/*
 * Lists up to 500 supplier invoices, newest Oid first, optionally filtered by supplier and by the
 * start of the supplier invoice number. The search runs on load and after each clear. Edit opens a
 * view of the highlighted invoice, and Add opens a new invoice form that re-runs the search when
 * accepted.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Lists the supplier invoices entered, by supplier and supplier invoice number (newest first);
	/// Edit shows the one highlighted (a posted invoice does not change), Add enters a new one.
	/// </summary>
	public class PayableInvoiceBrowse : BaseBrowseForm
	{
		public PayableAccountLookUp payableAccountLookUp1;
		public UpperCaseEdit upperCaseEdit_SupplierInvoiceNo;
		private DataGridViewBase dataGridViewBase1;

		public PayableInvoiceBrowse()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Every control except the grid, the buttons and the status strip is anchored bottom-left,
		/// so the filters stay at the bottom-left corner as the form resizes.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.dataGridViewBase1 = ScreenLayout.Grid(this, "dataGridViewBase1", 12, 12, 566, 250, 0);
			this.payableAccountLookUp1 = ScreenLayout.Field(this, new PayableAccountLookUp(), "payableAccountLookUp1", "Supplier", 12, 268, 300, 1);
			this.upperCaseEdit_SupplierInvoiceNo = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_SupplierInvoiceNo", "Supplier Invoice No", 320, 268, 150, 2);
			foreach (Control control in this.Controls)
			{
				if (control != this.dataGridViewBase1 && !(control is System.Windows.Forms.Button) && !(control is StatusStrip))
				{
					control.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				}
			}
			this.Name = "PayableInvoiceBrowse";
			this.Text = "Supplier Invoices";
			this.Load += new EventHandler(this.PayableInvoiceBrowse_Load);
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void PayableInvoiceBrowse_Load(object sender, EventArgs e)
		{
			this.SetDefaultControlDetails(this.dataGridViewBase1);
			this.HandleSearch();
		}

		public override void HandleSearch()
		{
			try
			{
				// Amounts are shown with the transaction sign reversed. LEFT JOIN keeps invoices
				// that have no transaction, and their Amount and Unpaid come back null. WHERE 1 =
				// 1 lets each filter be appended with AND.
				string sql = "SELECT TOP 500 PayableInvoice.Oid, PayableInvoice.InvoiceDate, Account.Code AS SupplierCode, Account.Description AS Supplier,"
					+ " PayableInvoice.SupplierInvoiceNo, -AccountTransaction.Amount AS Amount, -AccountTransaction.UnallocatedAmount AS Unpaid"
					+ " FROM PayableInvoice INNER JOIN Account ON Account.Oid = PayableInvoice.PayableAccount"
					+ " LEFT JOIN AccountTransaction ON AccountTransaction.Oid = PayableInvoice.AccountTransaction WHERE 1 = 1";
				// A supplier value of 0 means no supplier filter.
				if (this.payableAccountLookUp1.IntValue != 0)
				{
					sql += " AND PayableInvoice.PayableAccount = @p0";
				}
				if (this.upperCaseEdit_SupplierInvoiceNo.Text != "")
				{
					sql += " AND PayableInvoice.SupplierInvoiceNo LIKE @p1";
				}
				// Both parameters are always passed even when their filter is absent. Text AB
				// searches LIKE 'AB%', while empty text adds no condition at all.
				DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql + " ORDER BY PayableInvoice.Oid DESC",
					this.payableAccountLookUp1.IntValue, this.upperCaseEdit_SupplierInvoiceNo.Text + "%");
				this.dataGridViewBase1.DataSource = table;
				this.StatusStripText = "Count: " + table.Rows.Count;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleClear()
		{
			this.payableAccountLookUp1.IntValue = 0;
			this.upperCaseEdit_SupplierInvoiceNo.Text = "";
			this.HandleSearch();
		}

		public override bool HandleAccept()
		{
			this.HandleEdit();
			// Returns false so that Accept opens the view while the browse stays open.
			return false;
		}

		public override void HandleEdit()
		{
			try
			{
				DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					// Thrown so that the shared catch shows the message on the status strip.
					throw new Exception("Highlighted record not found to show");
				}
				PayableInvoiceView view = new PayableInvoiceView();
				view.PayableInvoiceOid = Convert.ToInt32(row["Oid"]);
				view.MdiParent = this.MdiParent;
				view.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				PayableInvoiceEdit edit = new PayableInvoiceEdit();
				// Guarded because the browse may be closed before the new invoice is accepted.
				edit.AcceptHandler = delegate { if (!this.IsDisposed) this.HandleSearch(); };
				edit.MdiParent = this.MdiParent;
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
	}
}
