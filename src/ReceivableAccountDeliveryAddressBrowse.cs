/*
 * Lists receivable-account delivery addresses from filter controls and manages add, edit and
 * delete through a separate edit form. loadDataSetAndAssignToGrid builds a WHERE clause from the
 * code, account, keyword and active controls, runs it through the common service, and binds the
 * result to the grid and the DataTable field. Add and edit open a non-modal edit form whose
 * AcceptHandler callback later re-selects the saved row by Oid and refreshes or inserts just that
 * row. Delete calls the receivable service first and then drops the row locally, so the grid and
 * the DataTable field must stay bound to the same table.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Browse form for receivable account delivery addresses.
	/// </summary>
	public partial class ReceivableAccountDeliveryAddressBrowse : BaseBrowseForm
	{
      /// <summary>
      /// Table last bound to the grid by a search or by the add callback; edit and delete look rows
      /// up in it, and it is null until one of those binds it.
      /// </summary>
      private DataTable DataTable;

		public ReceivableAccountDeliveryAddressBrowse()
		{
         InitializeComponent();
      }

      private string GetBaseSelectSql()
      {
         // Shared by the full search and the single-row refreshes, so all of them return the same
         // column set that the grid and the row copy expect.
         string s = @"
SELECT 
    RADA.* 
FROM ReceivableAccountDeliveryAddress RADA";
         return s;
      }

      private void loadDataSetAndAssignToGrid()
      {
         // Starts with an always-true condition so every later filter can simply append " AND
         // ...".
         string sWhere = " WHERE RADA.OID is not null ";
         // The active switch does not set this flag, so active-only criteria never run a query.
         bool bAddedFilterCondition = false;

         if (switchEdit_Active.Checked)
         {
            sWhere += " AND RADA.Active = 1";
         }
         if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
         {
            string sCode = HelperString.SqlSafe(upperCaseEdit_Code.Text);
            bAddedFilterCondition = true;
            // Prefix match: code "AB" adds "RADA.Code like 'AB%'".
            sWhere += " AND RADA.Code like " + "'" + sCode + "%' ";
         }
         if (receivableAccountLookUp1.IntValue != 0)
         {
            sWhere += @"
  AND RADA.ReceivableAccount = " + receivableAccountLookUp1.IntValue;
            bAddedFilterCondition = true;
         }
         if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
         {
            string sKeywords = upperCaseEdit_Keywords.Text;
            // Each keyword adds its own AND condition, so every word must appear somewhere in
            // code-plus-address. For "RED DOOR" two LIKE '%RED%' and LIKE '%DOOR%' conditions are
            // appended.
            for (int iKeywordIndex = 0; iKeywordIndex < HelperString.FieldCount(sKeywords, ' '); iKeywordIndex++)
            {
               string sField = HelperString.Field(sKeywords, iKeywordIndex, ' ');
               string sSearchForKeyword = HelperString.SqlSafe(sField);
               sWhere += " AND " +
                        @"  coalesce(RADA.Code,'') +' '+ coalesce(RADA.Address,'') LIKE " +
                           "'%" + sSearchForKeyword + "%'";
               bAddedFilterCondition = true;
            }
         }

         // With no code, account or keyword filter, the grid is emptied instead of loading the
         // whole table.
         if (bAddedFilterCondition)
         {
            string sQuery = GetBaseSelectSql();

            sQuery += sWhere;

            sQuery += " ORDER BY RADA.Code ";
            CommonService serv = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = serv.GetDataSetFromSql(sQuery);
            DataTable = ds.Tables[0];
            dataGridViewBase1.DataSource = DataTable;

            this.StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

            if (DataTable.Rows.Count > 0)
            {
               dataGridViewBase1.Focus();
            }
            else
            {
               upperCaseEdit_Code.Focus();
            }
         }
         else
         {
            dataGridViewBase1.DataSource = null;
            upperCaseEdit_Code.Focus();
         }
      }

      /// <summary>
      /// In lookup mode, passes the highlighted row to AcceptHandler and returns true, or returns
      /// false after showing any error on the status strip. Otherwise it opens the edit form and
      /// returns false.
      /// </summary>
      public override Boolean HandleAccept()
      {
         // Function returns success

         if (this.InLookup)
         {
            try
            {
               if (AcceptHandler != null)
               {
                  DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                  ReceivableAccountDeliveryAddressDR dr = new ReceivableAccountDeliveryAddressDR(row);
                  AcceptHandler(dr);
               }
            }
            catch (System.Exception ex)
            {
               this.StatusStripText = ex.Message;
               return false;
            }
            return true;
         }
         else
         {
            HandleEdit();
            return false;
         }
      }

      // Called from Clear button
      public override void HandleClear()
      {
         // Resets the filters and searches again
         switchEdit_Active.Checked = true;
         // The account lookup is not reset, so the following search still filters by a chosen
         // account.
         upperCaseEdit_Code.Text = "";
         upperCaseEdit_Keywords.Text = "";
         this.HandleSearch();
      }

      public override void HandleSearch()
      {
         try
         {
            // The wait cursor is restored in the finally block even when loading throws.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
         }
         catch (System.Exception exc0)
         {
            BaseForm.DisplayException(exc0);
         }
         finally
         {
            this.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }

      /// <summary>
      /// Re-reads one address by Oid and copies its columns into an existing grid row. The copy
      /// happens only when exactly one row comes back; the row is scrolled into view either way.
      /// </summary>
      private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
      {
         string sSelectSQL = GetBaseSelectSql();

         // Add a where clause to only return the one row I need.
         sSelectSQL += " WHERE RADA.Oid=" + oid + " ";

         CommonService serv = ClientApplicationManager.Instance.Factory.GetCommonService();
         DataSet ds = serv.GetDataSetFromSql(sSelectSQL);
         if (ds != null && ds.Tables[0].Rows.Count == 1)
         {
            DataRow row = ds.Tables[0].Rows[0];
            VeldazoDR.CopyFromOneRowToAnotherRow(row, browseRow);
         }

         DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
      }

      /// <summary>
      /// AcceptHandler for the add flow; the edit form passes its DataSet, whose first row carries
      /// the Oid of the saved address.
      /// </summary>
      private void AddCompleteCallback(object callBackObject)
      {
         // Called back from the edit screen after the new address is saved
         try
         {
            // The edit form is independent and may finish after this browse form has closed.
            if (this.IsDisposed)
               return;

            // Get the dataset the user was editing
            DataSet ds = callBackObject as DataSet;
            if (ds == null)
               return;
            ReceivableAccountDeliveryAddressDR dr = new ReceivableAccountDeliveryAddressDR(ds.Tables[0].Rows[0]);

            // Check if the table is there to update the row already inserted.
            DataTable table = dataGridViewBase1.DataSource as DataTable;
            // No bound table yet, for example because no filtered search has run, so the grid is
            // bound to a one-row result for the new address.
            if (table == null)
            {
               // There is no data in the table under the datagridview so to keep the logic simple, select and assign
               string sSelectSQL = this.GetBaseSelectSql();
               sSelectSQL += " WHERE RADA.Oid = " + dr.Oid;

               CommonService serv = ClientApplicationManager.Instance.Factory.GetCommonService();
               DataSet dataSet = serv.GetDataSetFromSql(sSelectSQL);
               DataTable = dataSet.Tables[0];
               dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
               // Add a new row and assign the Oid to the row and then select and put it in the row.
               DataRow row = table.NewRow();
               // The blank row is added first so it already belongs to the bound table when it is
               // filled and scrolled into view.
               table.Rows.Add(row);

               // Assign the Oid so that the update method knows which row to get.
               row["Oid"] = dr.Oid;

               // Update all the browse columns
               this.UpdateRowFromSelectQuery(dr.Oid, row);
            }
         }
         catch (System.Exception exc0)
         {
            this.StatusStripText = exc0.Message;
         }
      }

      /// <summary>
      /// Needs a chosen receivable account. Builds a one-row table with the database and
      /// non-database columns, defaults Active to true, Code to "NEW" and the account to the lookup
      /// value, and hands it to a new edit form.
      /// </summary>
      public override void HandleAdd()
      {
         try
         {
            GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

            // The new address is tied to the account selected in the lookup, so 0 is rejected
            // before any form opens.
            if (this.receivableAccountLookUp1.IntValue == 0)
            {
               throw new System.Exception("Receivable Account not entered");
            }

            DataTable table = new DataTable("ReceivableAccountDeliveryAddress");
            VeldazoDR.AddColumnsToTable(table, ReceivableAccountDeliveryAddressDR.DBColumnDefinitions);
            ReceivableAccountDeliveryAddressDR.AddNonDBColumnsToTable(table);
            DataRow row = table.NewRow();
            ReceivableAccountDeliveryAddressDR dr = new ReceivableAccountDeliveryAddressDR(row);
            dr.Active = true;
            dr.Code = "NEW";
            dr.ReceivableAccount = this.receivableAccountLookUp1.IntValue;
            table.Rows.Add(row);
            ReceivableAccountDeliveryAddressEdit edit = new ReceivableAccountDeliveryAddressEdit();
            edit.MdiParent = this.MdiParent;
            edit.DataSet = new DataSet();
            edit.DataSet.Tables.Add(table);
            edit.AcceptHandler = AddCompleteCallback;

            // Show returns at once; the grid is updated only when AddCompleteCallback runs.
            edit.Show();
         }
         catch (System.Exception exc0)
         {
            this.StatusStripText = exc0.Message;
         }
      }

      private ReceivableAccountDeliveryAddressDR GetFromCurrentRow()
      {
         DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
         return new ReceivableAccountDeliveryAddressDR(row);
      }

      /// <summary>
      /// AcceptHandler for the edit flow: finds the edited row in the DataTable field by Oid and
      /// refreshes it from the database. Rows whose Oid is not in the table are left out; errors go
      /// to the status strip.
      /// </summary>
      private void EditCompleteCallback(object callbackObject)
      {
         // Called back from the edit screen after the changes are saved
         if (this.IsDisposed)
            return;

         try
         {
            DataSet ds = callbackObject as DataSet;
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
               // Cast to int, so the Oid column must hold an int value.
               int iOid = (int)ds.Tables[0].Rows[0]["Oid"];
               foreach (DataRow browseRow in this.DataTable.Rows)
               {
                  ReceivableAccountDeliveryAddressDR dr = new ReceivableAccountDeliveryAddressDR(browseRow);
                  if (dr.Oid == iOid)
                  {
                     this.UpdateRowFromSelectQuery(iOid, browseRow);
                     break;
                  }
               }
            }
         }
         catch (System.Exception exc0)
         {
            this.StatusStripText = exc0.Message;
         }
      }

      public override void HandleEdit()
      {
         try
         {
            // Returns a row wrapper for the highlighted grid row; the null check covers a null
            // wrapper.
            ReceivableAccountDeliveryAddressDR dr = GetFromCurrentRow();

            if (dr == null)
            {
               throw new System.Exception("Highlighted record not found to edit");
            }
            int iOid = dr.Oid;
            ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
            // The edit form works on a fresh copy loaded by Oid, not on the grid row.
            DataSet ds = service.GetReceivableAccountDeliveryAddressDataSet(iOid);

            ReceivableAccountDeliveryAddressEdit edit = new ReceivableAccountDeliveryAddressEdit();
            edit.MdiParent = this.MdiParent;
            edit.DataSet = ds;
            edit.AcceptHandler = EditCompleteCallback;
            edit.Show();
         }
         catch (System.Exception exc0)
         {
            this.StatusStripText = exc0.Message;
         }
      }

      public override void HandleDelete()
      {
         try
         {
            ReceivableAccountDeliveryAddressDR dr = GetFromCurrentRow();

            if (dr == null)
            {
               throw new System.Exception("Highlighted record not found to delete");
            }
            int iOid = dr.Oid;

            ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
            // The server delete runs before the local removal, so a failing delete leaves the row
            // visible with the error on the status strip.
            service.DeleteReceivableAccountDeliveryAddress(iOid);

            this.DataTable.Rows.Remove(dr.Row);
         }
         catch (System.Exception exc0)
         {
            this.StatusStripText = exc0.Message;
         }
      }

      private void ReceivableAccountDeliveryAddressBrowse_Load_1(object sender, EventArgs e)
      {
         try
         {
            // Applies the base form's grid setup before any data is bound.
            SetDefaultControlDetails(dataGridViewBase1);

            // With the designer defaults (empty code and keywords, account 0) no filter applies
            // and the grid stays empty; the filter controls are public, so callers can preset them
            // before the form loads.
            this.loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
         }
         catch (System.Exception exc0)
         {
            BaseForm.DisplayException(exc0);
         }
         finally
         {
            this.Cursor = Cursors.Default;
         }
      }
   }
}
