/*
 * Browses the AccountPointReward table in a grid filtered by keywords, and opens edit forms for
 * adding, editing or deleting rewards, or hands a chosen row back to a caller when used as a
 * lookup. The Load handler fetches the services that every query and action uses, then runs the
 * first search. Searches rebuild the SQL and rebind the grid to a new DataTable. Add and edit
 * complete through callbacks from the edit form, which re-query the single affected row by Oid and
 * refresh it in place rather than reloading the whole grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public class AccountPointRewardBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

		/// <summary>
		/// Holds the table last bound by a search; edit and delete look up and remove rows here.
		/// </summary>
		private DataTable DataTable;
		private CommonService cService;
		private AccountService aService;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountPointRewardBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(263, 328);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(373, 328);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(593, 328);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(483, 328);
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(0, 329);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 107;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.label2.Location = new System.Drawing.Point(0, 309);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 106;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(696, 306);
            this.dataGridViewBase1.TabIndex = 103;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Description";
            this.Column1.FillWeight = 300F;
            this.Column1.HeaderText = "Description of Reward";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Amount";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.HeaderText = "Reward Amount";
            this.Column2.Name = "Column2";
            // 
            // AccountPointRewardBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 376);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "AccountPointRewardBrowse";
            this.Text = "Account Point  Reward Browse";
            this.Load += new System.EventHandler(this.AccountPointRewardBrowse_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public AccountPointRewardBrowse()
		{
			// Required designer support.
			InitializeComponent();
		}

		/// <summary>
		/// Both the full search and the single-row refresh in UpdateRowFromSelectQuery start from
		/// this SELECT, so a row refreshed by Oid gets the same columns the grid was bound with.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sql = "SELECT ";
			sql			+= " AccountPointReward.* ";
			
			sql += " FROM AccountPointReward ";
			return sql;
		}

		private void loadDataSetAndAssignToGrid()
		{
			// The always-true Oid test lets every keyword clause begin with AND, whether or not
			// any keyword was entered.
			string sqlWhere = " WHERE AccountPointReward.Oid is not null ";

			if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string keywords = upperCaseEdit_Keywords.Text;
				// Each space-separated keyword adds its own ANDed LIKE clause, so a row must
				// contain all of them. For example, text that splits into GOLD and CARD gives
				// Description like '%GOLD%' AND Description like '%CARD%'.
				for (int i=0; i < HelperString.FieldCount(keywords, ' '); i++)
				{
					string keyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
					sqlWhere += " AND AccountPointReward.Description like '%" + keyword + "%' ";
				}
			}

			string sql = GetBaseSelectSql();
			sql			+= sqlWhere;

			sql += " ORDER BY AccountPointReward.Amount ";
			DataSet browseDataSet = cService.GetDataSetFromSql(sql);

			// A null result clears the grid instead of leaving stale rows in view.
			if (browseDataSet != null)
			{
				DataTable = browseDataSet.Tables[0];
				dataGridViewBase1.DataSource = DataTable;
			}
			else
				dataGridViewBase1.DataSource = null;
		}

		#region Handlers for actions (i.e. what actions do when you click buttons or menu items)

		public override bool HandleAccept()
		{
			// Outside lookup mode, Accept opens the edit form and returns false. In lookup mode it
			// returns true even when no AcceptHandler is set.
			if (InLookup)
			{
				try
				{
					/* call delegate if available */
					if (AcceptHandler != null)
					{
						DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						AccountPointRewardDR browseData = new AccountPointRewardDR(row);
						AcceptHandler(browseData);
					}
				}
				catch (Exception ex)
				{
					// A failure, such as having no highlighted row, is shown in the status strip
					// and returns false.
					StatusStripText = ex.Message;
					return false;
				}
				return true;
			}
			else
				HandleEdit();
			return false;
		}

		public override void HandleClear()
		{
			// Clearing the keywords and searching again reloads every reward.
			upperCaseEdit_Keywords.Text = "";
			HandleSearch();
		}

		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

		//
		// This pulls the data again from the server.
		// Uses select sql to select row with Oid=oid into a second dataset. This dataset will have one row.
		// Then copies the columns from the select sql row to browseRow.
		// This allows you to update the row's displayed value with values 
		// from the database calculated by the select SQL.
		//
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sql = GetBaseSelectSql();
			// Re-reads only the row with this Oid so its displayed values come from the database
			// after an add or edit.
			sql += " WHERE AccountPointReward.Oid="+oid+" ";
			DataSet dataSet = cService.GetDataSetFromSql(sql);
			// If the query does not return exactly one row, the browse row keeps its current
			// values, but it is still reselected below.
			if (dataSet!=null && dataSet.Tables[0].Rows.Count == 1)
			{
				DataRow selectRow = dataSet.Tables[0].Rows[0];
				AccountPointRewardDR browseData = new AccountPointRewardDR( browseRow);
				AccountPointRewardDR selectData = new AccountPointRewardDR( selectRow);

				browseData.Description = selectData.Description;
				browseData.Amount = selectData.Amount;
			}
			#region Reselect the browseRow and make sure it is visible in the grid
			// Finds the grid row bound to browseRow by reference, scrolls it into view if it is
			// hidden, and makes it the current selection.
			foreach (DataGridViewRow dataGridViewRow in dataGridViewBase1.Rows)
			{
				DataRowView dataRowView = (DataRowView) dataGridViewRow.DataBoundItem;
				DataView dataView = dataRowView.DataView;
				if (dataRowView.Row==browseRow)
				{
					if ( !dataGridViewRow.Displayed )
					{
						dataGridViewBase1.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
					}
					dataGridViewBase1.CurrentCell = dataGridViewRow.Cells[0];
					dataGridViewRow.Selected = true;
					dataGridViewRow.Cells[0].Selected = true;
					break;
				}
			}
			#endregion
		}

		//
		// This function is the completion callback that is called from the Edit form.
		// It is passed a dataset which contains all the new data for the one row.
		// It then adds the row to the grid.
		//
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				// The edit form can finish after this browse form has closed, so the callback does
				// nothing once the form is disposed.
				if (IsDisposed)
					return;

				DataSet dataSet = callBackObject as DataSet;
				if (dataSet == null)
					return;

				DataTable table = dataGridViewBase1.DataSource as DataTable;
				if (table == null)
				{
					table = new DataTable();
					dataGridViewBase1.DataSource = table;
				}
				DataRow newRow = table.NewRow();
				// The row is added to the table first and given only its Oid;
				// UpdateRowFromSelectQuery then fills its other columns and selects it.
				table.Rows.Add(newRow);

				AccountPointRewardDR rewardRow = new AccountPointRewardDR(dataSet.Tables[0].Rows[0]);
				newRow["Oid"] = rewardRow.Oid;
				UpdateRowFromSelectQuery(rewardRow.Oid, newRow);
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
				// Construct a new dataset
				DataSet dataSet = AccountPointRewardDR.ConstructDataSet();
				// The new reward is stamped with the current user and time before the create
				// permission is checked. If create is not allowed, CreateErrorText is thrown and
				// then shown in the status strip.
				AccountPointRewardDR newReward = new AccountPointRewardDR(dataSet);

				newReward.EnteredUser = ClientApplicationManager.Instance.UserOid;
				newReward.EnteredDateTime = DateTime.Now;

				// check if create is allowed
				DataTable crudTable = aService.GetAccountPointRewardNewCrudTable();
				SecurityCrudDR securityCrud = new SecurityCrudDR(crudTable);
				if (securityCrud.Create == false)
					throw new Exception(securityCrud.CreateErrorText);

				// Show the edit form
				AccountPointRewardEdit view = new AccountPointRewardEdit();
				view.MdiParent = this.MdiParent;
				view.DataSet = dataSet;
				// The edit form calls AddCompleteCallback with its DataSet when it is accepted.
				view.AcceptHandler = new Callback(AddCompleteCallback);
				view.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private void EditCompleteCallback(object callbackObject)
		{
			if (IsDisposed)
				return;

			try
			{
				DataSet dataSet = callbackObject as DataSet;
				if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
				{
					// Matches the edited Oid against the rows of the last search. If that row is
					// no longer loaded, nothing is refreshed.
					int oid = (int)dataSet.Tables[0].Rows[0]["Oid"];
					foreach (DataRow browseRow in DataTable.Rows)
					{
						AccountPointRewardDR browseData = new AccountPointRewardDR(browseRow);
						if (browseData.Oid == oid)
						{
							UpdateRowFromSelectQuery(oid, browseRow);
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				// get selected row, oid:
				DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				AccountPointRewardDR browseAccountPointReward = new AccountPointRewardDR(row);
				int oid = browseAccountPointReward.Oid;

				// Loads a fresh DataSet for this Oid from the server, so the edit form never works
				// on the grid's row.
				DataSet dataSet = aService.GetAccountPointRewardDataSet(true, oid);

				AccountPointRewardEdit view = new AccountPointRewardEdit();
				view.MdiParent = this.MdiParent;
				view.DataSet = dataSet;
				view.AcceptHandler = new Callback(EditCompleteCallback);
				view.Show();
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
				// get selected row, oid:
				DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				AccountPointRewardDR browseUnit = new AccountPointRewardDR(row);
				int oid = browseUnit.Oid;

				// The server delete runs first; if it throws, the row stays in the grid and the
				// error goes to the status strip.
				aService.DeleteAccountPointReward(oid);
				DataTable.Rows.Remove(browseUnit.Row);
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		#endregion

		private void AccountPointRewardBrowse_Load(object sender, EventArgs e)
		{
			// These services must be set before the first search, because
			// loadDataSetAndAssignToGrid and every action use them.
			cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			aService = ClientApplicationManager.Instance.Factory.GetAccountService();

			SetDefaultControlDetails(dataGridViewBase1);
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}
	}
}
