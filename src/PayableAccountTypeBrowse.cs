/*
 * A search-and-maintain grid over account types that also have a payable account type row with the
 * same Oid, filtered by an active switch, a code prefix and keywords. Searches run a SQL select
 * through the common service and bind the first returned table to the grid, keeping it in the
 * DataTable field. Add and edit open a non-modal PayableAccountTypeEdit whose accept callback
 * refreshes one grid row by re-querying its Oid, so the grid is updated without a full reload. In
 * lookup mode, accept hands the highlighted row to AcceptHandler instead of opening the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for PayableAccountTypeBrowse.
	/// </summary>
	public class PayableAccountTypeBrowse : BaseBrowseForm
	{
		#region Variables
		/// <summary>
		/// Table last bound by loadDataSetAndAssignToGrid; EditCompleteCallback searches it and
		/// HandleDelete removes rows from it, so both expect a search to have run first.
		/// </summary>
		private DataTable DataTable;
		private System.ComponentModel.IContainer components;
		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Code;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
		#endregion Variables
		public PayableAccountTypeBrowse()
		{
			InitializeComponent();

		}

		#region private methods
		/// <summary>
		/// The inner join keeps only AccountType rows that have a PayableAccountType row with the
		/// same Oid, and only AccountType columns are selected, so grid rows carry Code,
		/// Description and Active. Callers append their own WHERE clause.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sql = "SELECT ";
			// Account Type
			sql += " AccountType.*  ";

			// From
			sql += " FROM PayableAccountType ";
			sql += "	INNER JOIN AccountType on AccountType.Oid = PayableAccountType.Oid ";

			return sql;
		}
		private void loadDataSetAndAssignToGrid()
		{
			// This always-true clause lets every optional filter below start with AND, whichever
			// ones are present.
			string whereSql = " WHERE AccountType.OID is not null ";
			// Active
			if (switchEdit_Active.Checked)
			{
				whereSql += " AND AccountType.Active = 1";
			}

			if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
			{
				string codeSafeString = HelperString.SqlSafe(upperCaseEdit_Code.Text);
				// Code is a prefix match: typing "PA" adds Code like 'PA%'.
				whereSql += " AND AccountType.Code like '" + codeSafeString + "%'";
			}

			//	Keywords
			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string keywords = upperCaseEdit_Keywords.Text;
				// Each space-separated keyword adds its own AND clause, so every word must appear
				// somewhere in Code plus Description. For "ABC DEF", both like '%ABC%' and like
				// '%DEF%' must match.
				for (int counter = 0; counter < HelperString.FieldCount(keywords, ' '); counter++)
				{
					string keywordsSafeString = HelperString.SqlSafe(HelperString.Field(keywords, counter, ' '));
					// coalesce turns a null Code or Description into an empty string, so a null
					// column doesn't null out the concatenation and hide the row.
					whereSql += " AND coalesce(AccountType.Code,'') +' '+ coalesce(AccountType.Description,'') like '%" + keywordsSafeString + "%' ";
				}
			}

			string sql = GetBaseSelectSql();
			sql += whereSql;
			sql += " ORDER BY AccountType.Code ";
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet dataSet = commonService.GetDataSetFromSql(sql);
			// A null result clears the grid rather than leaving stale rows bound.
			if (dataSet != null)
			{
				DataTable = dataSet.Tables[0];
				dataGridViewBase1.DataSource = DataTable;
			}
			else
				dataGridViewBase1.DataSource = null;
		}
		#endregion private methods
		#region override methods

		/// <summary>
		/// Returning true lets the form close. This happens only in lookup mode after the
		/// highlighted row has been passed to AcceptHandler. Outside lookup, accept opens the
		/// editor and the browse stays open.
		/// </summary>
		public override bool HandleAccept()
		{
			if (InLookup)
			{
				try
				{
					if (AcceptHandler != null)
					{
						DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						PayableAccountTypeDR payableAccountTypeDR = new PayableAccountTypeDR(row);
						AcceptHandler(payableAccountTypeDR);
					}
				}
				catch (System.Exception exception)
				{
					StatusStripText = exception.Message;
					return false;  // Stay open on error
				}

				return true;
			}

			HandleEdit();
			return false;
		}

		/// <summary>
		/// Restores the designer defaults (Active on, both text filters empty) and reruns the
		/// search.
		/// </summary>
		public override void HandleClear()
		{
			switchEdit_Active.Checked = true;
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			HandleSearch();
		}
		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

		/// <summary>
		/// Copies Active, Code and Description from a fresh single-row query into the existing grid
		/// row. If the query returns no rows or more than one, the row keeps its old values but is
		/// still scrolled into view.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sql = GetBaseSelectSql();
			sql = sql + " WHERE AccountType.Oid=" + oid + " ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet dataSet = commonService.GetDataSetFromSql(sql);
			if (dataSet != null)
			{
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					// Copy "AccountType" from table and update browse table
					DataRow row = dataSet.Tables[0].Rows[0];
					AccountTypeDR accountTypeBrowseDR = new AccountTypeDR(browseRow);
					AccountTypeDR accountTypeDR = new AccountTypeDR(row);
					accountTypeBrowseDR.Active = accountTypeDR.Active;
					accountTypeBrowseDR.Code = accountTypeDR.Code;
					accountTypeBrowseDR.Description = accountTypeDR.Description;
				}
			}
			DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
		}

		/// <summary>
		/// Accept callback for HandleAdd. A non-DataSet argument means the editor was cancelled and
		/// nothing is added.
		/// </summary>
		private void AddCompleteCallback(object callBackObject)
		{
			// We can get here either if the Data Window has closed because
			// they pressed cancel or they successfully Created the data

			if (this.IsDisposed) return;
			try
			{
				// Check if we have data
				DataSet dataSet = callBackObject as DataSet;
				if (dataSet == null) return; // No data e.g. Cancel case

				// We have a new PayableAccountType to add
				DataTable dataTable = dataGridViewBase1 .DataSource as DataTable;
				// If no search has bound a table yet, an empty one with the AccountType columns is
				// created so the new row has somewhere to go.
				if (dataTable == null)
				{
					dataTable = new DataTable();
					VeldazoDR.AddColumnsToTable(dataTable, AccountTypeDR.DBColumnDefinitions);
					dataGridViewBase1.DataSource = dataTable;
				}
				DataRow browseRow = dataTable.NewRow();
				dataTable.Rows.Add(browseRow);

				// Fill Columns according to OID of new record
				AccountTypeDR accountTypeNewDR = new AccountTypeDR(dataSet.Tables[0].Rows[0]);

				// Set the OID in browse row
				browseRow["Oid"] = accountTypeNewDR.Oid;

				// Only the Oid is copied directly. The other columns come from re-reading the
				// saved record, so the row shows what was actually stored.
				UpdateRowFromSelectQuery(accountTypeNewDR.Oid, browseRow);
			}
			catch (System.Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Prepares one blank PayableAccountType row plus a parent AccountType row defaulted to
		/// active, Code "NEW", Description "New". PayableAccountType is table 0 and AccountType is
		/// table 1 in the editor's DataSet. The editor is shown non-modally, so the grid is updated
		/// later in AddCompleteCallback.
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
                #region Main
				DataTable dataTable = new DataTable("PayableAccountType");
				VeldazoDR.AddColumnsToTable(dataTable, PayableAccountTypeDR.DBColumnDefinitions);
				DataRow row = dataTable.NewRow();
				dataTable.Rows.Add(row);
                #endregion

                #region Extend - Primary Master File
                DataTable dataTableParent = new DataTable("AccountType");
                VeldazoDR.AddColumnsToTable(dataTableParent, AccountTypeDR.DBColumnDefinitions);
                DataRow rowParent = dataTableParent.NewRow();
                dataTableParent.Rows.Add(rowParent);
                AccountTypeDR accountTypeDR = new AccountTypeDR(rowParent);
                accountTypeDR.Active = true;
                accountTypeDR.Code = "NEW";
                accountTypeDR.Description = "New";
                #endregion

                PayableAccountTypeEdit editForm = new PayableAccountTypeEdit();
                editForm.MdiParent = MdiParent;

                // Setup up the Containing Master Data Table to the DataSet
                editForm.DataSet = new DataSet();
                editForm.DataSet.Tables.Add(dataTable);

                // Add the Master File as a Related Table
                editForm.DataSet.Tables.Add(dataTableParent);

                editForm.AcceptHandler = new Callback(AddCompleteCallback);
                editForm.Show();
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		private PayableAccountTypeDR GetFromCurrentRow()
		{
			DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
			return new PayableAccountTypeDR(row);
		}

		/// <summary>
		/// Takes the Oid from the first row of table 0 of the saved DataSet. It refreshes only the
		/// first matching grid row; if the record isn't listed, nothing changes.
		/// </summary>
		private void EditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed) return;
			try
			{
				DataSet dataSet = callbackObject as DataSet;
				if (dataSet != null)
				{
					if (dataSet.Tables[0].Rows.Count > 0)
					{
						int combinedOid = (int)dataSet.Tables[0].Rows[0]["Oid"];

						// Find the row in our browse list and update it from changes (if the primary file exists)
						foreach (DataRow row in DataTable.Rows)
						{
							PayableAccountTypeDR browsePayableAccountTypeDR = new PayableAccountTypeDR(row);
							if (browsePayableAccountTypeDR.Oid == combinedOid)
							{
								// Update row and break out
								UpdateRowFromSelectQuery(combinedOid, row);
								break;
							}
						}
					}
				}
			}
			catch (System.Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				PayableAccountTypeDR payableAccountTypeBrowseDR = GetFromCurrentRow();
				// Editing loads the full record from the payable service by Oid rather than
				// reusing the grid row.
				if (payableAccountTypeBrowseDR == null) throw new Exception("Highlighted record not found to edit");
				int combinedOid = payableAccountTypeBrowseDR.Oid;

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                DataSet dataSet = payableService.GetPayableAccountTypeDataSet(true, combinedOid);
				PayableAccountTypeEdit editForm = new PayableAccountTypeEdit();
				editForm.MdiParent = MdiParent;
				editForm.DataSet = dataSet;
				editForm.AcceptHandler = new Callback(EditCompleteCallback);
				editForm.Show();
			}
			catch (System.Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				PayableAccountTypeDR payableAccountTypeBrowseDR = GetFromCurrentRow();
				if (payableAccountTypeBrowseDR == null) throw new Exception("Highlighted record not found to delete");

				int combinedOid = payableAccountTypeBrowseDR.Oid;

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                payableService.DeletePayableAccountType(combinedOid);
                // The row is removed from the grid only after the service delete returns. If the
                // delete throws, the row stays and the message appears in the status strip.
                DataTable.Rows.Remove(payableAccountTypeBrowseDR.Row);
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}
		#endregion override methods
		#region Form event handlers & UI methods

		/// <summary>
		/// The grid defaults are applied before the first load, so results appear as soon as the
		/// form opens.
		/// </summary>
		private void PayableAccountTypeBrowse_Load(object sender, System.EventArgs e)
		{
			SetDefaultControlDetails(dataGridViewBase1);
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}
		#endregion Form event handlers & UI methods
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Lays out the filter controls along the bottom edge and binds the grid columns by
        /// DataPropertyName to the Code, Description and Active columns of the selected rows.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableAccountTypeBrowse));
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point( 156, 325 );
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point( 262, 325 );
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point( 474, 325 );
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point( 368, 325 );
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point( 342, 292 );
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size( 100, 20 );
            this.switchEdit_Active.TabIndex = 5;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point( 118, 292 );
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size( 214, 20 );
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point( 118, 272 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 214, 20 );
            this.label2.TabIndex = 3;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point( 12, 292 );
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size( 100, 20 );
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point( 12, 272 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 100, 20 );
            this.label1.TabIndex = 1;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Active});
            this.dataGridViewBase1.Location = new System.Drawing.Point( 0, 0 );
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size( 592, 269 );
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 300F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // PayableAccountTypeBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 592, 373 );
            this.Controls.Add( this.dataGridViewBase1 );
            this.Controls.Add( this.switchEdit_Active );
            this.Controls.Add( this.upperCaseEdit_Keywords );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.upperCaseEdit_Code );
            this.Controls.Add( this.label1 );
            this.MinimumSize = new System.Drawing.Size( 600, 400 );
            this.Name = "PayableAccountTypeBrowse";
            this.Text = "Payable Account Type Browse";
            this.Load += new System.EventHandler(this.PayableAccountTypeBrowse_Load);
            this.Controls.SetChildIndex( this.button_Accept, 0 );
            this.Controls.SetChildIndex( this.button_Cancel, 0 );
            this.Controls.SetChildIndex( this.button_Search, 0 );
            this.Controls.SetChildIndex( this.button_Clear, 0 );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.upperCaseEdit_Code, 0 );
            this.Controls.SetChildIndex( this.label2, 0 );
            this.Controls.SetChildIndex( this.upperCaseEdit_Keywords, 0 );
            this.Controls.SetChildIndex( this.switchEdit_Active, 0 );
            this.Controls.SetChildIndex( this.dataGridViewBase1, 0 );
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

		#endregion
		}
	}
}
