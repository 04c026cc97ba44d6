/*
 * A browse form that searches BinLocation rows by code prefix, space-separated keywords, an
 * active-only switch and a row cap, and binds the result table to the grid. When opened from a
 * lookup, accepting sends the highlighted row to AcceptHandler; otherwise accepting opens that row
 * for editing. After an add or edit is accepted, the form re-reads the saved row by oid and copies
 * it into the grid's table, so there is no full reload. The DataTable field is shared by the
 * search, add, edit and delete paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    public partial class BinLocationBrowse : BaseBrowseForm
    {
        /// <summary>
        /// This is the table bound to the grid. It is null until a search with criteria or an add
        /// fills it, and an empty search does not clear it.
        /// </summary>
        private DataTable DataTable;

		public BinLocationBrowse()
		{
			InitializeComponent();
		}
		/// <summary>
		/// A topNumber of 0 means no TOP clause; 100 gives "SELECT  TOP 100 BinLocation.* FROM
		/// BinLocation ".
		/// </summary>
		private string GetBaseSelectSql(int topNumber)
		{
			string sqlStatement = "SELECT ";
			if (topNumber != 0) sqlStatement += " TOP " + topNumber;
			sqlStatement += " BinLocation.*";
			sqlStatement += " FROM BinLocation ";
			return sqlStatement;
		}
        public void LoadDataSetAndAssignToGrid()
        {
            // Tracks whether any criterion narrows the search; the active-only switch alone does
            // not count.
            bool atLeastOneBooleanIsTrue = false;

			// The OID condition always holds, so every later filter can simply start with AND.
			string whereStatement = " WHERE BinLocation.OID is not null ";
			if (switchEdit_Active.Checked) whereStatement += " AND BinLocation.Active = 1";

			if (!String.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				atLeastOneBooleanIsTrue = true;
				string codeFilter = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
				whereStatement += " AND BinLocation.Code like '" + codeFilter + "%'";
			}
			if (!String.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
			{
				atLeastOneBooleanIsTrue = true;
				string keywordString = this.upperCaseEdit_Keywords.Text;
                
				// Keywords are ANDed together, so every word must appear in code plus space plus
				// description. For example, "A1 SHELF" adds two like clauses.
				for (int count = 0; count < HelperString.FieldCount(keywordString,' '); count++)				
				{
					string keyWord = HelperString.SqlSafe(HelperString.Field(keywordString, count,' '));
					whereStatement += " AND coalesce(BinLocation.Code,'') +' '+ coalesce(Description,'') like '%" + keyWord + "%' ";
				}
			}

			int topNumber = this.integerEdit1.IntValue;
			// A row cap counts as a criterion, so the 100 set by HandleClear lets a cleared form
			// list rows.
			if (topNumber != 0) atLeastOneBooleanIsTrue = true;
			 
            
            if (atLeastOneBooleanIsTrue)
            {
				string sqlStatement = GetBaseSelectSql(topNumber);
				sqlStatement += whereStatement;
                sqlStatement += " ORDER BY BinLocation.Code ";
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = commonService.GetDataSetFromSql(sqlStatement);

                this.DataTable = dataSet.Tables[0];
                this.dataGridViewBase1.DataSource = this.DataTable;
                this.StatusStripText = "Count:" + this.DataTable.Rows.Count;

                // Focus goes to the results when there are any; otherwise it returns to the code
                // box for another try.
                if (DataTable.Rows.Count > 0) dataGridViewBase1.Focus();
                else upperCaseEdit_Code.Focus();
            }
            else
            {
                //Searching on all just load grid empty
                this.dataGridViewBase1.DataSource = null;
                upperCaseEdit_Code.Focus();
            }
        }
		/// <summary>
		/// Returns true only in lookup mode once the handler has run without error. Returns false
		/// on an error, and also after opening an edit when not in lookup mode.
		/// </summary>
		public override bool HandleAccept()
		{
			
			if (this.InLookup)
			{
				try
				{
					if (this.AcceptHandler != null)
					{

						DataRow currentRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						BinLocationDR br = new BinLocationDR(currentRow);
						this.AcceptHandler(br);
					}
				}
				catch (Exception ex)
				{
					this.StatusStripText = ex.Message;
					return false;
				}
				return true;
			}
			else
			{
				HandleEdit();
			}
			return false;
		}

		/// <summary>
		/// Resets the filters to active-only with a cap of 100, then searches, so the grid shows up
		/// to the first 100 active rows ordered by code.
		/// </summary>
		public override void HandleClear()
		{
            this.switchEdit_Active.Checked = true;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			this.integerEdit1.IntValue = 100;
			HandleSearch();

		}

		public override void HandleSearch()
		{
			this.LoadDataSetAndAssignToGrid();
		}
		/// <summary>
		/// Re-reads one row without a TOP limit and copies it into browseRow only when exactly one
		/// row matches; otherwise browseRow is left as it is.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sqlStatement = GetBaseSelectSql(0);
			sqlStatement += " WHERE BinLocation.Oid=" + oid + " ";
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet dataSet = commonService.GetDataSetFromSql(sqlStatement);
			if (dataSet.Tables[0].Rows.Count == 1)
			{
				DataRow foundRow = dataSet.Tables[0].Rows[0];
				VeldazoDR.CopyFromOneRowToAnotherRow(foundRow, browseRow);
				this.dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
			}
		}

		private void AddCompleteCallback(Object callBackObject)
		{
			try
			{
				if (this.IsDisposed) return;

				DataSet dataSet = callBackObject as DataSet;
				if (dataSet == null) return;
				BinLocationDR dataRow = new BinLocationDR(dataSet);
				// With no table yet, only the new row is queried, which creates a table with the
				// right columns and binds it.
				if (this.DataTable == null)
				{
					string sqlStatement = GetBaseSelectSql(integerEdit1.IntValue);
					sqlStatement += " WHERE BinLocation.OID is not null AND BinLocation.Oid =" + dataRow.Oid;
					sqlStatement += " ORDER BY BinLocation.Code ";
					CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
					DataSet tempDataSet = commonService.GetDataSetFromSql(sqlStatement);

					this.DataTable = tempDataSet.Tables[0];
					this.dataGridViewBase1.DataSource = this.DataTable;
					this.StatusStripText = "Count:" + this.DataTable.Rows.Count;
				}
				else
				{
					// The blank row is added to the table before it is filled, so it is already
					// bound when UpdateRowFromSelectQuery scrolls it into view.
					DataRow browseRow = this.DataTable.NewRow();
					this.DataTable.Rows.Add(browseRow);
					this.UpdateRowFromSelectQuery(dataRow.Oid, browseRow);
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
				// An empty data set for a new record; AddCompleteCallback receives the saved data
				// set back.
				DataSet dataSet = BinLocationDR.ConstructDataSet();
				BinLocationEdit binLocationEdit = new BinLocationEdit();
				binLocationEdit.MdiParent = this.MdiParent;
				binLocationEdit.DataSet = dataSet;
				binLocationEdit.AcceptHandler = new Callback(this.AddCompleteCallback);
				binLocationEdit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
		/// <summary>
		/// Returns null when there is no current grid row or the row is not bound to a DataRowView.
		/// </summary>
		private BinLocationDR GetFromCurrentRow()
		{
			DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
			if (dataGridViewRow == null) return null;

			DataRowView currentDataView = dataGridViewRow.DataBoundItem as DataRowView;
			if (currentDataView == null) return null;

			DataRow foundDataRow = currentDataView.Row;
			if (foundDataRow == null) return null;
			return new BinLocationDR(foundDataRow);
		}
		private void EditCompleteCallback(Object callbackObject)
		{
			if (this.IsDisposed) return;

			try
			{
				DataSet dataSet = callbackObject as DataSet;
				if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
				{
					// The first row's Oid must be an int; only the first table row with that oid
					// is refreshed.
					int oid = (int)dataSet.Tables[0].Rows[0]["Oid"];
					foreach (DataRow dr in DataTable.Rows)
					{
						BinLocationDR br = new BinLocationDR(dr);
						if (br.Oid == oid)
						{
							UpdateRowFromSelectQuery(oid, dr);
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


		public override void HandleEdit()
		{
			try
			{
				BinLocationDR br = this.GetFromCurrentRow();
				if (br == null) throw new Exception("Highlighted record not found to edit");
				int oid = br.Oid;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet dataSet = commonService.GetBinLocationDataSet(oid);
				BinLocationEdit binLocationEdit = new BinLocationEdit();
				binLocationEdit.MdiParent = this.MdiParent;
				binLocationEdit.DataSet = dataSet;
				binLocationEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
				binLocationEdit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// The service deletes first; if it throws, the row stays in the grid and the message goes
		/// to the status strip.
		/// </summary>
		public override void HandleDelete()
		{
			try
			{
				BinLocationDR br = this.GetFromCurrentRow();
				if (br == null) throw new Exception("Highlighted record not found to delete");
				int oid = br.Oid;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				commonService.DeleteBinLocation(oid);
				DataTable.Rows.Remove(br.Row);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
        /// <summary>
        /// Applies the shared grid defaults once the form has loaded.
        /// </summary>
        private void BinLocationBrowse_Load(object sender, EventArgs e)
        {
            this.SetDefaultControlDetails(this.dataGridViewBase1);
			
        }
    }
}
