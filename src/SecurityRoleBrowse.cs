/*
 * Lists security roles from the SecurityRole table in a grid, filtered by the Active, Standard and
 * Not Standard switches, a code prefix and keywords, and rebuilds the query on load, search and
 * clear. Add and edit open a SecurityRoleEdit form and pass it a callback; when that form accepts,
 * the callback rereads the one role by Oid and copies it into its grid row, so the list is not
 * reloaded. In lookup mode, accepting hands the highlighted row, wrapped as a SecurityRoleDR, to
 * AcceptHandler instead of opening the editor. The DataTable field is the grid's source and is
 * shared by the search and both callbacks.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class SecurityRoleBrowse : BaseBrowseForm
	{
		private System.ComponentModel.IContainer components = null;
		public SwitchEdit switchEdit_Active;
		public SwitchEdit switchEdit_IsStandard;
		public SwitchEdit switchEdit_NotStandard;
		public UpperCaseEdit upperCaseEdit_Keywords;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private DataGridViewBase dataGridViewBase1;
		private DataGridViewTextBoxColumn Code;
		private DataGridViewTextBoxColumn Description;
		private DataGridViewCheckBoxColumn IsStandardSecurityRole;
		private DataGridViewCheckBoxColumn Active;
		/// <summary>
		/// The grid's data source. Every search replaces it, and the add and edit callbacks add
		/// rows to it or update rows in it.
		/// </summary>
		private DataTable DataTable;

		public SecurityRoleBrowse()
		{
			this.InitializeComponent();
		}

		private string GetBaseSelectSql()
		{
			return "SELECT SecurityRole.* FROM SecurityRole ";
		}

		/// <summary>
		/// Active roles only when Active is on; standard roles, other roles or both as the two
		/// switches say (both off lists both).
		/// </summary>
		private void loadDataSetAndAssignToGrid()
		{
			// The condition holds for every row, so each filter below can start with AND whether
			// or not an earlier one was added.
			string where = " WHERE SecurityRole.Oid is not null ";
			if (this.switchEdit_Active.Checked)
			{
				where += " AND SecurityRole.Active = 1";
			}
			if (this.switchEdit_IsStandard.Checked && !this.switchEdit_NotStandard.Checked)
			{
				where += " AND SecurityRole.IsStandardSecurityRole = 1";
			}
			if (this.switchEdit_NotStandard.Checked && !this.switchEdit_IsStandard.Checked)
			{
				where += " AND SecurityRole.IsStandardSecurityRole = 0";
			}
			// Prefix match only: the code text "AB" keeps codes such as ABC and AB1, not XAB.
			if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				where += " AND SecurityRole.Code like '" + HelperString.SqlSafe(this.upperCaseEdit_Code.Text) + "%'";
			}
			string keywords = this.upperCaseEdit_Keywords.Text;
			if (!string.IsNullOrEmpty(keywords))
			{
				// Each space-separated word adds its own LIKE condition, so all words must appear
				// somewhere in code plus description. For example, "CASH VIEW" keeps "CBVIEW Cash
				// book view" because both words appear in it.
				for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
				{
					// Each word passes through HelperString.SqlSafe before it is put into the
					// quoted pattern.
					string keyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
					where += " AND coalesce(SecurityRole.Code,'') +' '+ coalesce(SecurityRole.Description,'') like '%" + keyword + "%' ";
				}
			}
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			this.DataTable = commonService.GetDataTableFromSql(this.GetBaseSelectSql() + where + " ORDER BY SecurityRole.Code ");
			this.dataGridViewBase1.DataSource = this.DataTable;
			// The count is of the rows the filters returned, not of all roles.
			this.StatusStripText = "Count: " + this.DataTable.Rows.Count;
		}

		public override bool HandleAccept()
		{
			if (this.InLookup)
			{
				try
				{
					// With no AcceptHandler set, accepting in lookup mode still reports success
					// and passes nothing on.
					if (this.AcceptHandler != null)
					{
						DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
						this.AcceptHandler(new SecurityRoleDR(dataRow));
					}
				}
				catch (Exception ex)
				{
					this.StatusStripText = ex.Message;
					// A failure in the handler leaves the form in lookup mode and shows the
					// message instead.
					return false;
				}
				return true;
			}
			// Outside lookup mode, accepting opens the highlighted role for editing and reports
			// false.
			this.HandleEdit();
			return false;
		}

		public override void HandleClear()
		{
			// Clearing resets to the designer defaults: active roles of both kinds, with no code
			// or keywords.
			this.switchEdit_Active.Checked = true;
			this.switchEdit_IsStandard.Checked = true;
			this.switchEdit_NotStandard.Checked = true;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			this.HandleSearch();
		}

		public override void HandleSearch()
		{
			this.loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}

		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The role is reread by parameter, so the row shows what the edit form saved.
			DataTable dataTable = commonService.GetDataTableFromSql(this.GetBaseSelectSql() + " WHERE SecurityRole.Oid = @p0", oid);
			// When the role is no longer found, the grid row keeps the values it had.
			if (dataTable.Rows.Count == 1)
			{
				VeldazoDR.CopyFromOneRowToAnotherRow(dataTable.Rows[0], browseRow);
			}
			this.dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
		}

		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				DataSet dataSet = callBackObject as DataSet;
				// The browse form may have been closed while the edit form was still open; a null
				// set means nothing was saved.
				if (this.IsDisposed || dataSet == null)
				{
					return;
				}
				// When no search has yet filled the grid, a table with the role columns is built
				// and bound so that there is a row to add to.
				if (this.DataTable == null)
				{
					this.DataTable = new DataTable();
					VeldazoDR.AddColumnsToTable(this.DataTable, SecurityRoleDR.DBColumnDefinitions);
					this.dataGridViewBase1.DataSource = this.DataTable;
				}
				DataRow dataRow = this.DataTable.NewRow();
				// The row is added to the bound table before it is filled, so the copy in
				// UpdateRowFromSelectQuery updates a row that is already in the grid.
				this.DataTable.Rows.Add(dataRow);
				int oid = new SecurityRoleDR(dataSet.Tables[0].Rows[0]).Oid;
				dataRow["Oid"] = oid;
				this.UpdateRowFromSelectQuery(oid, dataRow);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void EditCompleteCallback(object callbackObject)
		{
			try
			{
				DataSet dataSet = callbackObject as DataSet;
				// An empty result table gives no Oid to look for, so the grid is left unchanged.
				if (this.IsDisposed || dataSet == null || dataSet.Tables[0].Rows.Count == 0)
				{
					return;
				}
				int oid = new SecurityRoleDR(dataSet.Tables[0].Rows[0]).Oid;
				// When the edited role is not in the current list, for example because the filters
				// exclude it, nothing is updated.
				foreach (DataRow dataRow in this.DataTable.Rows)
				{
					if (new SecurityRoleDR(dataRow).Oid == oid)
					{
						this.UpdateRowFromSelectQuery(oid, dataRow);
						break;
					}
				}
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
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Oid 0 gives the SecurityRole table without a row, ready for the new role below.
				DataSet dataSet = commonService.GetSecurityRoleDataSet(0);
				DataTable dataTable = dataSet.Tables["SecurityRole"];
				SecurityRoleDR securityRoleDR = new SecurityRoleDR(dataTable.NewRow());
				// A new role starts active, not standard, with the code NEW, which the user is
				// expected to change.
				securityRoleDR.Active = true;
				securityRoleDR.IsStandardSecurityRole = false;
				securityRoleDR.Code = "NEW";
				securityRoleDR.Description = "New";
				dataTable.Rows.Add(securityRoleDR.Row);
				SecurityRoleEdit edit = new SecurityRoleEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = dataSet;
				edit.AcceptHandler = new Callback(this.AddCompleteCallback);
				edit.Show();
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
				// The highlighted row supplies the Oid; the edit form gets a fresh copy from the
				// service, not the grid row.
				DataRow dataRow = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				SecurityRoleEdit edit = new SecurityRoleEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = commonService.GetSecurityRoleDataSet(new SecurityRoleDR(dataRow).Oid);
				edit.AcceptHandler = new Callback(this.EditCompleteCallback);
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void SecurityRoleBrowse_Load(object sender, EventArgs e)
		{
			// The base form sets up the grid first; the first search then runs with the designer's
			// switch defaults.
			this.SetDefaultControlDetails(this.dataGridViewBase1);
			this.loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.switchEdit_IsStandard = new Veldazo.SwitchEdit();
			this.switchEdit_NotStandard = new Veldazo.SwitchEdit();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IsStandardSecurityRole = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(12, 274);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 294);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(118, 274);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 20);
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(118, 294);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 2;
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(342, 254);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(120, 20);
			this.switchEdit_Active.TabIndex = 3;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_IsStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_IsStandard.Checked = true;
			this.switchEdit_IsStandard.Location = new System.Drawing.Point(342, 274);
			this.switchEdit_IsStandard.Name = "switchEdit_IsStandard";
			this.switchEdit_IsStandard.Size = new System.Drawing.Size(120, 20);
			this.switchEdit_IsStandard.TabIndex = 4;
			this.switchEdit_IsStandard.Text = "Standard";
			this.switchEdit_NotStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_NotStandard.Checked = true;
			this.switchEdit_NotStandard.Location = new System.Drawing.Point(342, 294);
			this.switchEdit_NotStandard.Name = "switchEdit_NotStandard";
			this.switchEdit_NotStandard.Size = new System.Drawing.Size(120, 20);
			this.switchEdit_NotStandard.TabIndex = 5;
			this.switchEdit_NotStandard.Text = "Not Standard";
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.AutoGenerateColumns = false;
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Code, this.Description, this.IsStandardSecurityRole, this.Active });
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(592, 250);
			this.dataGridViewBase1.TabIndex = 0;
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.Name = "Code";
			this.Description.DataPropertyName = "Description";
			this.Description.FillWeight = 300F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			this.IsStandardSecurityRole.DataPropertyName = "IsStandardSecurityRole";
			this.IsStandardSecurityRole.HeaderText = "Standard";
			this.IsStandardSecurityRole.Name = "IsStandardSecurityRole";
			this.Active.DataPropertyName = "Active";
			this.Active.HeaderText = "Active";
			this.Active.Name = "Active";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.switchEdit_IsStandard);
			this.Controls.Add(this.switchEdit_NotStandard);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Name = "SecurityRoleBrowse";
			this.Text = "Security Role Browse";
			this.Load += new System.EventHandler(this.SecurityRoleBrowse_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
