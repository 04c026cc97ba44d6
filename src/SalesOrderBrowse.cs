/*
 * Finds sales orders and keeps the grid in step with the edit window. LoadDataSetAndAssignToGrid
 * builds a WHERE clause from the customer, the outstanding switch and the keywords, runs it after
 * the shared SELECT and fills DataTable; SetNonDBFields then fills the status text columns. Add
 * and edit open SalesOrderEdit with a callback, and when that window is accepted the callback
 * re-reads just that order with the same SELECT and copies it into its grid row, so no new search
 * is needed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Finds sales orders by keywords (order code, client order number or reference, customer) and
	/// customer, outstanding ones only when asked; opens them in the sales order window, or hands the
	/// chosen one back when opened from a look-up.
	/// </summary>
	public class SalesOrderBrowse : BaseBrowseForm
	{
		private System.ComponentModel.IContainer components = null;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Keywords;
		public ReceivableAccountLookUp receivableAccountLookUp1;
		public SwitchEdit switchEdit_Outstanding;

		/// <summary>
		/// Rows bound to the grid; null until the first search, which the callbacks check before
		/// touching it.
		/// </summary>
		private DataTable DataTable;

		public SalesOrderBrowse()
		{
			this.InitializeComponent();
		}

		private string GetBaseSelectSql()
		{
			// TOP 500 caps each search. The two status text columns start empty and are filled in
			// code. Total sums each line's discounted amount rounded to 2 places: 2 at 50.00 with
			// 10% off gives 90.00.
			return "SELECT TOP 500 SalesOrder.Oid, SalesOrder.Code, SalesOrder.ClientOrderNo, SalesOrder.ClientOrderReference, SalesOrder.EnteredDateTime, "
				+ "SalesOrder.Status, SalesOrder.InvoiceStatus, SalesOrder.ReceivableAccount, Branch.Code AS BranchCode, "
				+ "LTRIM(RTRIM(ISNULL(Entity.Description,'') + ' ' + ISNULL(Account.Description,''))) AS ReceivableDescription, '' AS StatusString, '' AS InvoiceStatusString, "
				+ "(SELECT ROUND(SUM(Quantity * Price * (1 - ISNULL(DiscountPercent, 0) / 100.0)), 2) FROM SalesOrderLine WHERE SalesOrderLine.SalesOrder = SalesOrder.Oid) AS Total "
				+ "FROM SalesOrder LEFT JOIN Account ON Account.Oid = SalesOrder.ReceivableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity "
				+ "LEFT JOIN Branch ON Branch.Oid = SalesOrder.Branch ";
		}

		/// <summary>
		/// Fills the status text columns from each row's Status and InvoiceStatus; every table this
		/// SELECT fills passes through here before it is shown or copied, since the SQL leaves
		/// those columns empty.
		/// </summary>
		private void SetNonDBFields(DataTable table)
		{
			foreach (DataRow row in table.Rows)
			{
				SalesOrderDR dr = new SalesOrderDR(row);
				row["StatusString"] = HelperString.ExplodePascalCaseString(dr.Status.ToString());
				row["InvoiceStatusString"] = HelperString.ExplodePascalCaseString(dr.InvoiceStatus.ToString());
			}
		}

		private void LoadDataSetAndAssignToGrid()
		{
			// Always true, so each later filter can begin with AND.
			string where = " WHERE SalesOrder.Oid IS NOT NULL ";
			if (this.receivableAccountLookUp1.IntValue != 0)
			{
				where += " AND SalesOrder.ReceivableAccount = " + this.receivableAccountLookUp1.IntValue;
			}
			// Outstanding means not completed or not fully invoiced; a null status is read as 0
			// before the comparison.
			if (this.switchEdit_Outstanding.Checked)
			{
				where += " AND (ISNULL(SalesOrder.Status, 0) <> " + (int)enumSalesOrderStatus.Completed
					+ " OR ISNULL(SalesOrder.InvoiceStatus, 0) <> " + (int)enumSalesOrderInvoiceStatus.FullyInvoiced + ") ";
			}
			string keywords = this.upperCaseEdit_Keywords.Text;
			// Each space-separated word adds its own LIKE on the joined code, order numbers and
			// customer text, so every word must appear somewhere: "SMITH 1042" needs both. Empty
			// words from repeated spaces add nothing; each word goes through SqlSafe because it is
			// placed inside the quotes.
			for (int x = 0; x < HelperString.FieldCount(keywords, ' '); x++)
			{
				string field = HelperString.SqlSafe(HelperString.Field(keywords, x, ' '));
				if (field.Length > 0)
				{
					where += " AND ISNULL(SalesOrder.Code,'') + ' ' + ISNULL(SalesOrder.ClientOrderNo,'') + ' ' + ISNULL(SalesOrder.ClientOrderReference,'') + ' ' "
						+ "+ ISNULL(Entity.Description,'') + ' ' + ISNULL(Account.Description,'') LIKE '%" + field + "%' ";
				}
			}
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Highest Oid first.
			this.DataTable = service.GetDataTableFromSql(this.GetBaseSelectSql() + where + " ORDER BY SalesOrder.Oid DESC");
			this.SetNonDBFields(this.DataTable);
			this.dataGridViewBase1.DataSource = this.DataTable;
			this.StatusStripText = "Count: " + this.DataTable.Rows.Count;
		}

		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The same SELECT narrowed to one order by a parameter; the row is copied only when
			// exactly one comes back, and it is scrolled into view either way.
			DataTable table = service.GetDataTableFromSql(this.GetBaseSelectSql() + " WHERE SalesOrder.Oid = @p0", oid);
			this.SetNonDBFields(table);
			if (table.Rows.Count == 1)
			{
				VeldazoDR.CopyFromOneRowToAnotherRow(table.Rows[0], browseRow);
			}
			DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);
		}

		/// <summary>
		/// In a look-up, hands the highlighted order to AcceptHandler and returns true, or shows
		/// the error and returns false. Otherwise it opens the order for editing and returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			if (this.InLookup)
			{
				try
				{
					if (this.AcceptHandler != null)
					{
						this.AcceptHandler(new SalesOrderDR(DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1)));
					}
				}
				catch (Exception ex)
				{
					this.StatusStripText = ex.Message;
					return false;
				}
				return true;
			}
			this.HandleEdit();
			return false;
		}

		public override void HandleClear()
		{
			this.upperCaseEdit_Keywords.Text = "";
			this.receivableAccountLookUp1.IntValue = 0;
			this.switchEdit_Outstanding.Checked = false;
			this.HandleSearch();
		}

		public override void HandleSearch()
		{
			try
			{
				this.LoadDataSetAndAssignToGrid();
				this.dataGridViewBase1.Focus();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void AddCompleteCallback(object callbackObject)
		{
			// The edit window can be accepted after this browse has closed, so nothing is done
			// then.
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				DataSet ds = callbackObject as DataSet;
				if (ds == null || this.DataTable == null)
				{
					return;
				}
				SalesOrderDR dr = new SalesOrderDR(ds);
				DataRow row = this.DataTable.NewRow();
				// The new order goes at the top of the grid with only its Oid set; the re-read
				// fills in the rest.
				this.DataTable.Rows.InsertAt(row, 0);
				row["Oid"] = dr.Oid;
				this.UpdateRowFromSelectQuery(dr.Oid, row);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void EditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				DataSet ds = callbackObject as DataSet;
				if (ds != null && this.DataTable != null && ds.Tables["SalesOrder"].Rows.Count > 0)
				{
					int oid = new SalesOrderDR(ds).Oid;
					// Refreshes only the grid row holding the saved order's Oid; an order not in
					// the grid is left out.
					foreach (DataRow row in this.DataTable.Rows)
					{
						if (new SalesOrderDR(row).Oid == oid)
						{
							this.UpdateRowFromSelectQuery(oid, row);
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// A new sales order for the chosen customer (or none), entered now by the signed-in staff
		/// member in their first input branch, with its new code.
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
				ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet ds = SalesOrderDR.ConstructDataSet();
				SalesOrderDR dr = new SalesOrderDR(ds);
				// Oid 0 marks the order as new. Staff default to the signed-in member only when
				// the receivables settings do not require them to be entered, and the branch falls
				// back to the staff member's branch when there is no input branch.
				dr.Row["Oid"] = 0;
				if (!service.GetReceivableManagerDR().SalesOrderStaffMustBeEntered)
				{
					dr.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
					dr.ThisPackingSlipStaff = ClientApplicationManager.Instance.StaffOid;
				}
				DataTable branches = ClientApplicationManager.Instance.StaffInputBranchDT;
				dr.Branch = branches != null && branches.Rows.Count > 0 ? HelperObject.ObjectToInt(branches.Rows[0]["Branch"]) : ClientApplicationManager.Instance.StaffBranchOid;
				dr.ReceivableAccount = this.receivableAccountLookUp1.IntValue;
				dr.Code = service.SalesOrderGetNewCode();
				SalesOrderEdit form = new SalesOrderEdit();
				form.MdiParent = this.MdiParent;
				form.DataSet = ds;
				form.AcceptHandler = this.AddCompleteCallback;
				form.MaximiseHeight = true;
				form.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				SalesOrderDR dr = new SalesOrderDR(this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView());
				ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
				SalesOrderEdit form = new SalesOrderEdit();
				form.MdiParent = this.MdiParent;
				form.DataSet = service.GetSalesOrderDataSet(true, dr.Oid);
				form.AcceptHandler = this.EditCompleteCallback;
				form.MaximiseHeight = true;
				form.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				SalesOrderDR dr = new SalesOrderDR(this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView());
				ClientApplicationManager.Instance.Factory.GetReceivableService().DeleteSalesOrder(dr.Oid);
				// The row leaves the grid only after the service delete returns; if that throws,
				// the row stays and the message shows.
				this.DataTable.Rows.Remove(dr.Row);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void SalesOrderBrowse_Load(object sender, EventArgs e)
		{
			this.SetDefaultControlDetails(this.dataGridViewBase1);
			// Searches at once only when a caller filled the keywords or customer first.
			if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text) || this.receivableAccountLookUp1.IntValue != 0)
			{
				this.HandleSearch();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid is edited only in code, and each column's DataPropertyName matches an alias of
		/// GetBaseSelectSql.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
			this.switchEdit_Outstanding = new Veldazo.SwitchEdit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			this.button_Search.Location = new System.Drawing.Point(359, 525);
			this.button_Clear.Location = new System.Drawing.Point(469, 525);
			this.button_Cancel.Location = new System.Drawing.Point(689, 525);
			this.button_Accept.Location = new System.Drawing.Point(579, 525);
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7, this.Column8 });
			this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(792, 450);
			this.Column1.DataPropertyName = "Code";
			this.Column1.HeaderText = "Sales Order";
			this.Column1.Name = "Column1";
			this.Column2.DataPropertyName = "ReceivableDescription";
			this.Column2.FillWeight = 200F;
			this.Column2.HeaderText = "Customer";
			this.Column2.Name = "Column2";
			this.Column3.DataPropertyName = "ClientOrderNo";
			this.Column3.HeaderText = "Client Order No";
			this.Column3.Name = "Column3";
			this.Column4.DataPropertyName = "EnteredDateTime";
			this.Column4.DefaultCellStyle.Format = "dd-MMM-yy";
			this.Column4.HeaderText = "Entered";
			this.Column4.Name = "Column4";
			this.Column5.DataPropertyName = "BranchCode";
			this.Column5.HeaderText = "Branch";
			this.Column5.Name = "Column5";
			this.Column6.DataPropertyName = "StatusString";
			this.Column6.HeaderText = "Status";
			this.Column6.Name = "Column6";
			this.Column7.DataPropertyName = "InvoiceStatusString";
			this.Column7.HeaderText = "Invoiced";
			this.Column7.Name = "Column7";
			this.Column8.DataPropertyName = "Total";
			this.Column8.DefaultCellStyle.Format = "n2";
			this.Column8.HeaderText = "Total";
			this.Column8.Name = "Column8";
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(9, 456);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(250, 20);
			this.label1.Text = "Keywords";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(9, 476);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(250, 20);
			this.upperCaseEdit_Keywords.TabIndex = 1;
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(270, 456);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(300, 20);
			this.label2.Text = "Customer";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.receivableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.receivableAccountLookUp1.Location = new System.Drawing.Point(270, 476);
			this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
			this.receivableAccountLookUp1.Size = new System.Drawing.Size(300, 20);
			this.receivableAccountLookUp1.TabIndex = 2;
			this.switchEdit_Outstanding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Outstanding.Location = new System.Drawing.Point(590, 476);
			this.switchEdit_Outstanding.Name = "switchEdit_Outstanding";
			this.switchEdit_Outstanding.Size = new System.Drawing.Size(190, 20);
			this.switchEdit_Outstanding.TabIndex = 3;
			this.switchEdit_Outstanding.Text = "Outstanding Only";
			this.switchEdit_Outstanding.UseVisualStyleBackColor = true;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.switchEdit_Outstanding);
			this.Controls.Add(this.receivableAccountLookUp1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "SalesOrderBrowse";
			this.Text = "Sales Order Browse";
			this.Load += new System.EventHandler(this.SalesOrderBrowse_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.switchEdit_Outstanding, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
