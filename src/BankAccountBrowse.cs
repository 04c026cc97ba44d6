/*
 * A browse form lists bank accounts in a grid. The list can be narrowed by an optional entity, a
 * staff lookup and space-separated keywords. When the form is opened as a lookup, it returns the
 * highlighted row to the caller; otherwise it opens edit windows. Each search builds a SQL query
 * and binds the grid to the returned table, which is kept in the DataTable field. After an add or
 * an edit is accepted, a callback re-reads only the affected account by Oid, updates that grid row
 * in place, then scrolls to and selects it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraReports.UI;
using Veldazo.UserReports;
using System.Collections.Generic;
using System.Drawing;

namespace Veldazo
{
	/// <summary>
	/// Summary description for BankAccountBrowse.
	/// </summary>
	public class BankAccountBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Holds the table bound by the latest successful search. The edit callback and delete work
		/// on this table rather than on the grid's source.
		/// </summary>
		System.Data.DataTable DataTable = null;
		/// <summary>
		/// When nonzero, limits the search to this entity and makes HandleAdd refuse to add.
		/// </summary>
		public int EntityOid = 0;
		private System.ComponentModel.IContainer components = null;
		public Veldazo.UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		private DataGridViewBase dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn AccountName;
		private System.Windows.Forms.DataGridViewTextBoxColumn BankNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn BranchNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn AccountNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn SuffixNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn BankName;
		private System.Windows.Forms.DataGridViewTextBoxColumn BranchName;
		private System.Windows.Forms.Label label1;
		public Veldazo.StaffLookup staffLookup1;

		public BankAccountBrowse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Gives the SELECT and FROM shared by the full search and the single-row refresh. Callers
		/// append their own WHERE and ORDER BY.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string SqlStatement = "SELECT ";

			// columns
			SqlStatement += " BankAccount.* ";

			// tables
			SqlStatement += " FROM BankAccount ";

			return SqlStatement;
		}



		private void loadDataSetAndAssignToGrid()
		{
			// The Oid > 0 condition gives a base clause, so every optional filter can be appended
			// with AND.
			string whereClause = " WHERE BankAccount.Oid > 0";
			if (EntityOid!=0)
				whereClause += " AND BankAccount.Entity = " + EntityOid;

			if (staffLookup1.IntValue!=0)
				whereClause += " AND BankAccount.Staff = " + staffLookup1.IntValue;


			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string keyword = upperCaseEdit_Keywords.Text;
				// Each space-separated word adds its own LIKE condition against all text columns
				// joined with spaces. A row must contain every word somewhere. For example, "WEST
				// 12" adds two conditions. Coalesce keeps a null column from turning the whole
				// joined string null.
				for (int i = 0; i < HelperString.FieldCount(keyword, ' '); i++)
				{
					string element = HelperString.SqlSafe(HelperString.Field(keyword, i, ' '));
					whereClause += " AND coalesce(BankNo,'') +' '+ coalesce(BranchNo,'') +' '+ coalesce(AccountNo,'') +' '+ coalesce(AccountName,'') +' '+ coalesce(SuffixNo,'') +' '+ coalesce(BankName,'') +' '+ coalesce(BranchName,'') like '%" + element + "%' ";
				}
			}


			string SqlStatement = GetBaseSelectSql();
			SqlStatement += whereClause;
			SqlStatement += " ORDER BY BankAccount.BankNo, BankAccount.BranchNo, BankAccount.AccountNo  ";
			


			CommonService serv = ClientApplicationManager.Instance.Factory.GetCommonService();
			System.Data.DataSet dataSet = serv.GetDataSetFromSql(SqlStatement);

			// On a null result the grid is cleared, but the DataTable field keeps the table from
			// the previous search.
			if (dataSet!=null)
			{
				DataTable = dataSet.Tables[0];
				dataGridView1.DataSource = DataTable;
			}
			else
			{
				dataGridView1.DataSource = null;
			}
		}

		/// <summary>
		/// In lookup mode, wraps the highlighted row as a BankAccountDR and passes it to
		/// AcceptHandler. It returns true, or false with the message shown if this throws. Outside
		/// lookup mode it opens the edit window and returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			if (InLookup)
			{
				try
				{
					if (AcceptHandler!=null)
					{
						System.Data.DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);
						BankAccountDR dr = new BankAccountDR(row);
						AcceptHandler(dr);
					}
				}
				catch (Exception ex)
				{
					StatusStripText = ex.Message;
					return false;
				}
				return true;
			}

			HandleEdit();
			return false;

		}

		/// <summary>
		/// Only the keywords are reset; the staff and entity filters stay in effect for the new
		/// search.
		/// </summary>
		public override void HandleClear()
		{
			upperCaseEdit_Keywords.Text="";
			HandleSearch();
		}

		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			dataGridView1.Focus();
		}



		/// <summary>
		/// Re-reads one account by Oid and copies its display columns into the given grid row, so
		/// the row updates without reloading the list. If the query returns zero rows or more than
		/// one, the row keeps its old values, but it is still highlighted below.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, System.Data.DataRow browseRow)
		{
			string SqlStatement = GetBaseSelectSql();
			SqlStatement += " WHERE BankAccount.Oid=" + oid + " ";
			CommonService serv1 = ClientApplicationManager.Instance.Factory.GetCommonService();
			System.Data.DataSet dataSet = serv1.GetDataSetFromSql(SqlStatement);
			if (dataSet!=null)
			{
				if (dataSet.Tables[0].Rows.Count==1)
				{
					System.Data.DataRow row = dataSet.Tables[0].Rows[0];

					// Refresh BrowseDataSet row with new data
					BankAccountDR BrowseDR = new BankAccountDR(browseRow);
					BankAccountDR dr = new BankAccountDR(row);
					
					BrowseDR.BankNo = dr.BankNo;
					BrowseDR.BranchNo = dr.BranchNo;
					BrowseDR.AccountNo = dr.AccountNo;
					BrowseDR.SuffixNo = dr.SuffixNo;
					BrowseDR.BankName = dr.BankName;
					BrowseDR.BranchName = dr.BranchName;
					BrowseDR.AccountName = dr.AccountName;
				}
			}

			//set the highlight row
			foreach (DataGridViewRow gridRow in dataGridView1.Rows)
			{
				System.Data.DataRowView dataRowView = (System.Data.DataRowView) gridRow.DataBoundItem;
				System.Data.DataView view = (System.Data.DataView) dataRowView.DataView;
				if (dataRowView.Row==browseRow)
				{
					// Scrolls only when the row is off-screen, so a visible row does not jump to
					// the top.
					if (!gridRow.Displayed)
						dataGridView1.FirstDisplayedScrollingRowIndex = gridRow.Index;
					dataGridView1.CurrentCell = gridRow.Cells[0];
					gridRow.Selected = true;
					gridRow.Cells[0].Selected = true;
					break;
				}
			}


		}

		/// <summary>
		/// Runs when an add is accepted. It takes the Oid from the first row of the returned
		/// dataset and shows the new account as an extra grid row.
		/// </summary>
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				if (this.IsDisposed) 
					return;

				System.Data.DataSet dataSet = callBackObject as System.Data.DataSet;
				if (dataSet==null)
					return;

				System.Data.DataTable dataTable1 = dataGridView1.DataSource as System.Data.DataTable;
				// If no search has bound a table yet, builds an empty table with the bank account
				// columns so the new row has somewhere to go.
				if (dataTable1 == null)
				{
					dataTable1 = new System.Data.DataTable();
					VeldazoDR.AddColumnsToTable(dataTable1, BankAccountDR.DBColumnDefinitions);
					dataGridView1.DataSource = dataTable1;
				}

				// Insert new row with default data into BrowseDataSet
				System.Data.DataRow browseRow = dataTable1.NewRow();
				// The row is added to the table before the refresh because the highlight loop
				// looks for grid rows bound to it. Only Oid is set here; the refresh fills the
				// display columns.
				dataTable1.Rows.Add(browseRow);
				BankAccountDR dr = new BankAccountDR(dataSet.Tables[0].Rows[0]);
				browseRow["Oid"] = dr.Oid;
				UpdateRowFromSelectQuery(dr.Oid, browseRow);

			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}


		}

		public override void HandleAdd()
		{

			try
			{
				// Throwing here routes the refusal to the status strip through the catch below.
				if (EntityOid!=0)
					throw new Exception("Addition not permitted as bank account restriction to specific Entity.  Add bank account within entity edit");

				// new BankAccount
				System.Data.DataSet dataSet = BankAccountDR.ConstructDataSet();
				BankAccountDR dr = new BankAccountDR(dataSet);

				// Pre-fills the new account with the staff chosen in the filter, or 0 when none is
				// chosen.
				dr.Staff = staffLookup1.IntValue;

				BankAccountEdit editWindow = new BankAccountEdit();
				editWindow.MdiParent = this.MdiParent;
				editWindow.DataSet = dataSet;
				editWindow.AcceptHandler = AddCompleteCallback;
				editWindow.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}

		}


		/// <summary>
		/// Returns null when there is no current row or the row is not bound to a DataRowView.
		/// Callers turn null into an error message.
		/// </summary>
		private BankAccountDR GetFromCurrentRow()
		{
			DataGridViewRow dataGridViewRow = dataGridView1.CurrentRow;
			if (dataGridViewRow == null)
				return null;

			if (!(dataGridViewRow.DataBoundItem is System.Data.DataRowView))
				return null;

			System.Data.DataRow row = ((System.Data.DataRowView) dataGridViewRow.DataBoundItem).Row;
			if (row == null)
				return null;

			return new BankAccountDR(row);
		}


		/// <summary>
		/// Finds the edited account in the browse table by Oid and refreshes that row. If the
		/// account is not in the current results, nothing changes.
		/// </summary>
		private void EditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed) return;
			try
			{
				System.Data.DataSet dataSet = callbackObject as System.Data.DataSet;
				if (dataSet!=null && dataSet.Tables[0].Rows.Count>0)
				{
					int oid = (int) dataSet.Tables[0].Rows[0]["Oid"];

					// Check if the browse data set contains the record
					// if so update it
					foreach (System.Data.DataRow dataRow in DataTable.Rows)
					{
						BankAccountDR dr = new BankAccountDR(dataRow);
						if (dr.Oid == oid)
						{
							// Record was found in browse dataset
							UpdateRowFromSelectQuery(oid, dataRow);
							break;
						}
					}
				}

			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}

		}



		public override void HandleEdit()
		{

			try
			{

				//get the highlighted record
				BankAccountDR dr = GetFromCurrentRow();
				if (dr == null)
					throw new Exception("Highlighted record not found to edit");


				//get the oid
				int oidSaved = dr.Oid;

				//retrieve from database
				CommonService serv = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The edit window gets a fresh dataset from the service rather than the grid row,
				// so it sees the stored record.
				System.Data.DataSet dataSet = serv.GetBankAccountDataSet(oidSaved);

				BankAccountEdit editWindow = new BankAccountEdit();
				editWindow.MdiParent = this.MdiParent;
				editWindow.DataSet = dataSet;
				editWindow.AcceptHandler = EditCompleteCallback;
				editWindow.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}

		}

		public override void HandleDelete()
		{

			try
			{
				BankAccountDR dr = GetFromCurrentRow();
				if (dr==null)
					throw new Exception("Highlighted record not found to delete");


				//DELETE
				int oidSaved = dr.Oid;

				CommonService serv = ClientApplicationManager.Instance.Factory.GetCommonService();
				serv.DeleteBankAccount(oidSaved);

				//remove the row
				DataTable.Rows.Remove(dr.Row);
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}


		}



		#region Windows Form Designer generated code

		/// <summary>
		/// Applies the base grid defaults before the first search, which then runs with the filters
		/// at their initial values.
		/// </summary>
		private void BankAccountBrowse_Load_1(object sender, System.EventArgs e)
		{
			

			SetDefaultControlDetails(dataGridView1);
			loadDataSetAndAssignToGrid();
			dataGridView1.Focus();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container components are released only on explicit disposal, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankAccountBrowse));
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.dataGridView1 = new Veldazo.DataGridViewBase();
			this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BankNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BranchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AccountNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SuffixNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BankName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BranchName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.staffLookup1 = new Veldazo.StaffLookup();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = System.Drawing.Color.White;
		
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.Location = new System.Drawing.Point(259, 368);
		
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.Location = new System.Drawing.Point(369, 368);
			
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(589, 368);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(479, 368);
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(9, 340);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(9, 320);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataGridView1
			// 
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AccountName,
            this.BankNo,
            this.BranchNo,
            this.AccountNo,
            this.SuffixNo,
            this.BankName,
            this.BranchName});
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridView1.Location = new System.Drawing.Point(0, 1);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(692, 316);
			this.dataGridView1.TabIndex = 0;
			// 
			// AccountName
			// 
			this.AccountName.DataPropertyName = "AccountName";
			this.AccountName.FillWeight = 300F;
			this.AccountName.HeaderText = "Account Name";
			this.AccountName.Name = "AccountName";
			// 
			// BankNo
			// 
			this.BankNo.DataPropertyName = "BankNo";
			this.BankNo.HeaderText = "Bank No";
			this.BankNo.Name = "BankNo";
			// 
			// BranchNo
			// 
			this.BranchNo.DataPropertyName = "BranchNo";
			this.BranchNo.HeaderText = "Branch No";
			this.BranchNo.Name = "BranchNo";
			// 
			// AccountNo
			// 
			this.AccountNo.DataPropertyName = "AccountNo";
			this.AccountNo.HeaderText = "Account No";
			this.AccountNo.Name = "AccountNo";
			// 
			// SuffixNo
			// 
			this.SuffixNo.DataPropertyName = "SuffixNo";
			this.SuffixNo.HeaderText = "Suffix No";
			this.SuffixNo.Name = "SuffixNo";
			// 
			// BankName
			// 
			this.BankName.DataPropertyName = "BankName";
			this.BankName.FillWeight = 300F;
			this.BankName.HeaderText = "Bank Name";
			this.BankName.Name = "BankName";
			// 
			// BranchName
			// 
			this.BranchName.DataPropertyName = "BranchName";
			this.BranchName.FillWeight = 300F;
			this.BranchName.HeaderText = "Branch Name";
			this.BranchName.Name = "BranchName";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(256, 320);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(214, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "Staff";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// staffLookup1
			// 
			this.staffLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.staffLookup1.IntValue = 0;
			this.staffLookup1.Location = new System.Drawing.Point(256, 340);
			this.staffLookup1.Name = "staffLookup1";
			this.staffLookup1.ReadOnly = false;
			this.staffLookup1.Size = new System.Drawing.Size(214, 20);
			this.staffLookup1.TabIndex = 4;
			this.staffLookup1.Value = 0;
			// 
			// BankAccountBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 416);
			this.Controls.Add(this.staffLookup1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dataGridView1);
			this.Name = "BankAccountBrowse";
			this.Text = "Bank Account Browse";
			this.Load += new System.EventHandler(this.BankAccountBrowse_Load_1);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.dataGridView1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.staffLookup1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
