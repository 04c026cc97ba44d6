/*
 * Lists receivable accounts in a grid and lets the user search, pick, edit or add them. Each
 * filter adds a parameterised condition to one shared base SELECT, and the result is stored in the
 * DataTable field and bound to the grid. Accept either hands the highlighted row to the caller's
 * AcceptHandler or opens the edit form. The edit and add forms call back with their saved DataSet.
 * The callbacks then refresh or append a single grid row by re-running the base SELECT for that
 * Oid, instead of reloading everything.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Browse list of receivable accounts with code, keyword, company, branch and active filters; in a
	/// look-up it hands the chosen account back, otherwise accept and edit open ReceivableAccountEdit
	/// and add opens it on a new account.
	/// </summary>
	public class ReceivableAccountBrowse : BaseBrowseForm
	{
		#region Member data
		private System.ComponentModel.IContainer components = null;
		private DataGridViewBase dataGridViewBase1;
		public SwitchEdit switchEdit_Active;
		public SwitchEdit switchEdit_AlsoShowMainCompany;
		public UpperCaseEdit upperCaseEdit_Code;
		public GeneralTextEdit generalTextEdit_Keywords;
		public CompanyLookUp companyLookUp1;
		public BranchLookUp branchLookUp1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private DataGridViewTextBoxColumn Column_Code;
		private DataGridViewTextBoxColumn Column_EntityName;
		private DataGridViewTextBoxColumn Column_Description;
		private DataGridViewTextBoxColumn Column_BranchCode;
		private DataGridViewTextBoxColumn Column_Balance;
		private DataGridViewCheckBoxColumn Column_Active;
		/// <summary>
		/// Stays null until the first load. The edit callback does nothing while it is null, and
		/// the add callback does a full load instead of patching a row.
		/// </summary>
		private DataTable DataTable = null;
		#endregion

		public ReceivableAccountBrowse()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Data loading

		/// <summary>
		/// Shared by the full load and the single-row refresh, so both give identical columns. The
		/// LEFT JOINs keep accounts that have no entity or branch. The trailing space lets a WHERE
		/// clause be appended directly.
		/// </summary>
		private static string GetBaseSelectSql()
		{
			return "SELECT Account.Oid, Account.Code, Entity.Description AS EntityName, Account.Description, Branch.Code AS BranchCode, " +
				"Account.Balance, Account.Active FROM ReceivableAccount INNER JOIN Account ON Account.Oid = ReceivableAccount.Oid " +
				"LEFT OUTER JOIN Entity ON Entity.Oid = Account.MainEntity LEFT OUTER JOIN Branch ON Branch.Oid = Account.Branch ";
		}

		/// <summary>
		/// Fills the grid with the accounts the filters select (each keyword must appear in the code,
		/// entity name or description), ordered by code.
		/// </summary>
		public void LoadDataSetAndAssignToGrid()
		{
			// Each @pN name takes values.Count before the matching Add, so names and list
			// positions always line up. For example, code "AB" plus keyword "smith" gives @p0 =
			// "AB%" and @p1 = "%smith%".
			System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>();
			// This always-true condition lets every filter below start with AND.
			string where = " WHERE Account.Oid IS NOT NULL";
			if (this.switchEdit_Active.Checked)
			{
				where += " AND Account.Active = 1";
			}
			// The code filter is a prefix match.
			if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				where += " AND Account.Code LIKE @p" + values.Count;
				values.Add(this.upperCaseEdit_Code.Text + "%");
			}
			// Empty entries are dropped, so repeated spaces add no conditions, and every keyword
			// must match. ISNULL stops a null entity or description from making the whole
			// concatenation null and hiding the row.
			foreach (string keyword in this.generalTextEdit_Keywords.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				where += " AND ISNULL(Account.Code, '') + ' ' + ISNULL(Entity.Description, '') + ' ' + ISNULL(Account.Description, '') LIKE @p" + values.Count;
				values.Add("%" + keyword + "%");
			}
			// The company filter applies only when a company is chosen, so the main-company switch
			// has no effect otherwise.
			if (this.companyLookUp1.IntValue != 0)
			{
				// Both parameters are always added, keeping the @p numbering fixed. For example,
				// company 5 with default company 1 gives Company = 5 OR Company = 1. With the
				// switch off, the second comparison is against 0.
				int mainCompany = this.switchEdit_AlsoShowMainCompany.Checked ? ClientApplicationManager.Instance.DatabaseManagerDR.DefaultCompany : 0;
				where += " AND (Account.Company = @p" + values.Count + " OR Account.Company = @p" + (values.Count + 1) + ")";
				values.Add(this.companyLookUp1.IntValue);
				values.Add(mainCompany);
			}
			if (this.branchLookUp1.IntValue != 0)
			{
				where += " AND Account.Branch = @p" + values.Count;
				values.Add(this.branchLookUp1.IntValue);
			}
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Replaces the table outright. Rows patched in by the callbacks are lost on the next
			// search.
			this.DataTable = commonService.GetDataTableFromSql(GetBaseSelectSql() + where + " ORDER BY Account.Code", values.ToArray());
			this.dataGridViewBase1.DataSource = this.DataTable;
		}

		/// <summary>
		/// Copies only when exactly one row comes back; otherwise the browse row keeps its old
		/// values. The row is made visible in either case.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable table = commonService.GetDataTableFromSql(GetBaseSelectSql() + " WHERE Account.Oid = @p0", oid);
			if (table.Rows.Count == 1)
			{
				VeldazoDR.CopyFromOneRowToAnotherRow(table.Rows[0], browseRow);
			}
			DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);
		}

		#endregion

		#region Handlers

		public override void HandleSearch()
		{
			this.LoadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}

		public override void HandleClear()
		{
			// The main-company switch is not reset.
			this.switchEdit_Active.Checked = true;
			this.upperCaseEdit_Code.Text = "";
			this.generalTextEdit_Keywords.Text = "";
			this.companyLookUp1.IntValue = 0;
			this.branchLookUp1.IntValue = 0;
			this.HandleSearch();
		}

		/// <summary>
		/// In look-up mode this returns true even when no row is highlighted, without calling the
		/// handler. It returns false only on an exception. Outside look-up it opens the edit form
		/// and returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			if (this.InLookup)
			{
				try
				{
					DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
					if (this.AcceptHandler != null && dataRow != null)
					{
						this.AcceptHandler(new ReceivableAccountDR(dataRow));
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

		public override void HandleEdit()
		{
			try
			{
				DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
				if (dataRow == null)
				{
					// Thrown so the message reaches the status strip through the catch below.
					throw new Exception("Highlighted record not found to edit");
				}
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableAccountEdit edit = new ReceivableAccountEdit();
				edit.MdiParent = this.MdiParent;
				// The edit form gets a freshly fetched DataSet by Oid rather than the grid row's
				// values.
				edit.DataSet = receivableService.GetReceivableAccountDataSet(true, new ReceivableAccountDR(dataRow).Oid, true, true);
				edit.AcceptHandler = new Callback(this.EditCompleteCallback);
				edit.MaximiseHeight = true;
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Opens ReceivableAccountEdit on a new account of the staff member's company and branch.
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet dataSet = receivableService.GetNewReceivableAccountDataSet();
				// Assumes the new DataSet has an Account table with at least one row. The defaults
				// are set before the form is shown.
				AccountDR accountDR = new AccountDR(dataSet.Tables["Account"].Rows[0]);
				accountDR.Code = "NEW";
				accountDR.Active = true;
				accountDR.Company = ClientApplicationManager.Instance.StaffCompanyOid;
				accountDR.Branch = ClientApplicationManager.Instance.StaffBranchOid;
				accountDR.OpenedDate = DateTime.Today;
				ReceivableAccountEdit edit = new ReceivableAccountEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = dataSet;
				edit.AcceptHandler = new Callback(this.AddCompleteCallback);
				edit.MaximiseHeight = true;
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void AddCompleteCallback(object callbackObject)
		{
			DataSet dataSet = callbackObject as DataSet;
			// Ignores the callback if this form has closed meanwhile or the result carries no
			// Account table.
			if (this.IsDisposed || dataSet == null || !dataSet.Tables.Contains("Account"))
			{
				return;
			}
			try
			{
				int oid = new AccountDR(dataSet.Tables["Account"].Rows[0]).Oid;
				// With nothing loaded yet, the new account's code becomes the code filter, so the
				// full load shows it (and any codes sharing that prefix).
				if (this.DataTable == null)
				{
					this.upperCaseEdit_Code.Text = new AccountDR(dataSet.Tables["Account"].Rows[0]).Code;
					this.LoadDataSetAndAssignToGrid();
					return;
				}
				// The row is added with only Oid set and then filled by the query. If the query
				// fails to return one row, it stays mostly empty.
				DataRow browseRow = this.DataTable.NewRow();
				this.DataTable.Rows.Add(browseRow);
				browseRow["Oid"] = oid;
				this.UpdateRowFromSelectQuery(oid, browseRow);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void EditCompleteCallback(object callbackObject)
		{
			DataSet dataSet = callbackObject as DataSet;
			// Matching needs a loaded table and the ReceivableAccount table in the result.
			if (this.IsDisposed || dataSet == null || this.DataTable == null || !dataSet.Tables.Contains("ReceivableAccount"))
			{
				return;
			}
			try
			{
				int oid = new ReceivableAccountDR(dataSet.Tables["ReceivableAccount"].Rows[0]).Oid;
				// Linear scan by Oid; only the first match is refreshed.
				foreach (DataRow browseRow in this.DataTable.Rows)
				{
					if (new ReceivableAccountDR(browseRow).Oid == oid)
					{
						this.UpdateRowFromSelectQuery(oid, browseRow);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void ReceivableAccountBrowse_Load(object sender, EventArgs e)
		{
			this.SetDefaultControlDetails(this.dataGridViewBase1);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Builds a read-only bound column named "Column_" plus its property, matching the field
		/// names.
		/// </summary>
		private static DataGridViewTextBoxColumn TextColumn(string property, string header, int width)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = property;
			column.HeaderText = header;
			column.Name = "Column_" + property;
			column.Width = width;
			column.ReadOnly = true;
			return column;
		}

		/// <summary>
		/// AutoGenerateColumns is off, so only the six listed columns show even though Oid is in
		/// the table. Balance is formatted N2 and right-aligned.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.Column_Code = TextColumn("Code", "Code", 90);
			this.Column_EntityName = TextColumn("EntityName", "Entity", 220);
			this.Column_Description = TextColumn("Description", "Description", 160);
			this.Column_BranchCode = TextColumn("BranchCode", "Branch", 70);
			this.Column_Balance = TextColumn("Balance", "Balance", 90);
			this.Column_Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.switchEdit_AlsoShowMainCompany = new Veldazo.SwitchEdit();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.generalTextEdit_Keywords = new Veldazo.GeneralTextEdit();
			this.companyLookUp1 = new Veldazo.CompanyLookUp();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			this.button_Search.Location = new System.Drawing.Point(359, 524);
			this.button_Clear.Location = new System.Drawing.Point(469, 524);
			this.button_Cancel.Location = new System.Drawing.Point(689, 524);
			this.button_Accept.Location = new System.Drawing.Point(579, 524);
			this.Column_Balance.DefaultCellStyle.Format = "N2";
			this.Column_Balance.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.Column_Active.DataPropertyName = "Active";
			this.Column_Active.HeaderText = "Active";
			this.Column_Active.Name = "Column_Active";
			this.Column_Active.Width = 50;
			this.Column_Active.ReadOnly = true;
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.AutoGenerateColumns = false;
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column_Code, this.Column_EntityName, this.Column_Description, this.Column_BranchCode, this.Column_Balance, this.Column_Active});
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(792, 433);
			this.dataGridViewBase1.TabIndex = 0;
			this.label1.Location = new System.Drawing.Point(12, 440);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(140, 18);
			this.label1.Text = "Code";
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 458);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(140, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(160, 440);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(300, 18);
			this.label2.Text = "Keywords";
			this.generalTextEdit_Keywords.Location = new System.Drawing.Point(160, 458);
			this.generalTextEdit_Keywords.Name = "generalTextEdit_Keywords";
			this.generalTextEdit_Keywords.Size = new System.Drawing.Size(300, 20);
			this.generalTextEdit_Keywords.TabIndex = 2;
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(470, 458);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Active.TabIndex = 3;
			this.switchEdit_Active.Text = "Active only";
			this.label3.Location = new System.Drawing.Point(12, 480);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(250, 18);
			this.label3.Text = "Company";
			this.companyLookUp1.Location = new System.Drawing.Point(12, 498);
			this.companyLookUp1.Name = "companyLookUp1";
			this.companyLookUp1.Size = new System.Drawing.Size(250, 20);
			this.companyLookUp1.TabIndex = 4;
			this.label4.Location = new System.Drawing.Point(270, 480);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(250, 18);
			this.label4.Text = "Branch";
			this.branchLookUp1.Location = new System.Drawing.Point(270, 498);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.Size = new System.Drawing.Size(250, 20);
			this.branchLookUp1.TabIndex = 5;
			this.switchEdit_AlsoShowMainCompany.Location = new System.Drawing.Point(530, 498);
			this.switchEdit_AlsoShowMainCompany.Name = "switchEdit_AlsoShowMainCompany";
			this.switchEdit_AlsoShowMainCompany.Size = new System.Drawing.Size(250, 20);
			this.switchEdit_AlsoShowMainCompany.TabIndex = 6;
			this.switchEdit_AlsoShowMainCompany.Text = "Also show the main company";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.switchEdit_AlsoShowMainCompany);
			this.Controls.Add(this.branchLookUp1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.companyLookUp1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.generalTextEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "ReceivableAccountBrowse";
			this.Text = "Receivable Accounts";
			this.Load += new System.EventHandler(this.ReceivableAccountBrowse_Load);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
