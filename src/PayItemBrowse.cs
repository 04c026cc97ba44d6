/*
 * Lists pay items in a grid, filtered by an active switch, a code prefix and keywords, and opens
 * PayItemEdit forms to add or change items. Each query starts from GetBaseSelectSql, whose empty
 * placeholder columns are then filled with readable enum text by setNonDBFieldsInDataSet before
 * the rows reach the grid. The add and edit forms run as non-modal MDI children and report back
 * through callbacks, which re-query the one saved item and copy it into the bound table, so the
 * grid updates without a full reload. The services used by every query are set in the Load
 * handler, so searches depend on the form having loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Veldazo;
using Veldazo.DataAccess;

namespace Veldazo
{
    public partial class PayItemBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Table currently bound to the grid; the edit and delete paths search and change this
        /// table directly.
        /// </summary>
        private System.Data.DataTable DataTable;
        /// <summary>
        /// Both services are assigned in PayItemBrowse_Load, not in the constructor.
        /// </summary>
        private CommonService cService;
        private PayrollService pService;

        public PayItemBrowse()
        {
            InitializeComponent();
        }

        private string GetBaseSelectSql()
        {
            // With CONCAT_NULL_YIELDS_NULL OFF, SQL Server treats NULL as an empty string when
            // concatenating. The placeholder columns give the result the text columns that the
            // grid binds to through DataPropertyName; they are filled in afterwards by
            // setNonDBFieldsInDataSet.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sql += " PayItem.*, ";
            sql += " '' as CalcMethodString, ";
            sql += " '' as GetQuantityFromString, ";
            sql += " '' as GetRateFromString, ";
            sql += " '' as AddQuantityTo1String, ";
            sql += " '' as AddQuantityTo2String, ";
            sql += " '' as AddQuantityTo3String, ";
            sql += " '' as AddAmountTo1String, ";
            sql += " '' as AddAmountTo2String, ";
            sql += " '' as AddAmountTo3String, ";
            sql += " '' as UnitString ";
            sql += " FROM PayItem ";
            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // This condition is there only so that every filter below can be appended with a
            // leading AND.
            string where = " WHERE PayItem.Oid is not null ";
            if (this.switchEdit_Active.Checked)
            {
               where += " AND PayItem.Active = 1";
            }
            // The code filter is a prefix match; for example, entering AB produces Code like
            // 'AB%'.
            if (!(string.IsNullOrEmpty(this.upperCaseEdit_Code.Text)))
            {
                String s = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
                where += " AND PayItem.Code like '" + s + "%'";
            }
            if (!(string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text)))
            {
                String s = this.upperCaseEdit_Keywords.Text;
                // Each keyword adds its own AND condition, so every keyword must appear somewhere
                // in the code plus description. For example, "PAY RATE" adds one like '%PAY%'
                // condition and one like '%RATE%' condition.
                for (int x = 0; x < HelperString.FieldCount(s, ' '); x++)
                {
                    String field = HelperString.SqlSafe(HelperString.Field(s, x, ' '));
                    where += " AND coalesce(PayItem.Code,'') +' '+ coalesce(PayItem.Description,'') like '%" + field + "%' ";
                }
            }

            string sqlQuery = GetBaseSelectSql();
            sqlQuery += where;
            sqlQuery += " ORDER BY PayItem.SortOrder, PayItem.Code ";

            // The enum text columns must be filled before binding, or the grid would show the
            // empty placeholders.
            DataSet ds = cService.GetDataSetFromSql(sqlQuery);
            setNonDBFieldsInDataSet(ds);
            DataTable = ds.Tables[0];
            dataGridViewBase1.DataSource = DataTable;
            StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
            // Focus goes to the grid when there are results, and back to the code box when there
            // are none so the filter can be changed.
            if (DataTable.Rows.Count > 0)
            {
                dataGridViewBase1.Focus();
            }
            else
            {
                this.upperCaseEdit_Code.Focus();
            }
        }


        public override bool HandleAccept()
        {
            // In lookup mode, the highlighted row is wrapped in a PayItemDR and passed to
            // AcceptHandler. The method returns true on success and returns false with the message
            // in the status strip if anything throws. Outside lookup mode, Accept opens the editor
            // for the highlighted row and returns false.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
                        PayItemDR payItemDR = new PayItemDR(dr);
                        AcceptHandler(payItemDR);
                    }
                }
                catch (Exception ex)
                {
                    StatusStripText = ex.Message;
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

        public override void HandleClear()
        {
            // Resets the filters to the designer defaults (active only, no code, no keywords)
            // before searching again.
            this.switchEdit_Active.Checked = true;
            this.upperCaseEdit_Code.Text = "";
            this.upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }

        public override void HandleSearch()
        {
            this.loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Refreshes one grid row in place from the database. The row is overwritten only when
        /// exactly one row comes back; with zero rows it keeps its old values. In both cases the
        /// row is then scrolled into view.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sqlQuery = GetBaseSelectSql();
            sqlQuery += " WHERE PayItem.Oid=" + oid + " ";
   
            DataSet ds = cService.GetDataSetFromSql(sqlQuery);
            setNonDBFieldsInDataSet(ds);

            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(dr, browseRow);
            }
            DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);            
        }

        /// <summary>
        /// Works on Tables[0] only. Each enum value is converted to its name and passed through
        /// ExplodePascalCaseString, except Unit, which keeps its plain ToString text.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dt = ds.Tables[0];
            foreach (DataRow dr in dt.Rows)
			{
                PayItemDR payItemDR = new PayItemDR(dr);
                dr["CalcMethodString"] = HelperString.ExplodePascalCaseString(payItemDR.CalcMethod.ToString());
                dr["GetQuantityFromString"] = HelperString.ExplodePascalCaseString(payItemDR.GetQuantityFrom.ToString());
                dr["GetRateFromString"] = HelperString.ExplodePascalCaseString(payItemDR.GetRateFrom.ToString());
                dr["AddQuantityTo1String"] = HelperString.ExplodePascalCaseString(payItemDR.AddQuantityTo1.ToString());
                dr["AddQuantityTo2String"] = HelperString.ExplodePascalCaseString(payItemDR.AddQuantityTo2.ToString());
                dr["AddQuantityTo3String"] = HelperString.ExplodePascalCaseString(payItemDR.AddQuantityTo3.ToString());
                dr["AddAmountTo1String"] = HelperString.ExplodePascalCaseString(payItemDR.AddAmountTo1.ToString());
                dr["AddAmountTo2String"] = HelperString.ExplodePascalCaseString(payItemDR.AddAmountTo2.ToString());
                dr["AddAmountTo3String"] = HelperString.ExplodePascalCaseString(payItemDR.AddAmountTo3.ToString());
                dr["UnitString"] = payItemDR.Unit.ToString();
			}

            return dt;
        }


        /// <summary>
        /// Runs when the add form accepts. The IsDisposed check covers the case where this browse
        /// was closed while the editor was still open. The first row of the returned set is taken
        /// as the saved item.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                DataSet ds = callBackObject as DataSet;
                if (ds == null)
                {
                    return;
                }
                PayItemDR payItemDR = new PayItemDR(ds.Tables[0].Rows[0]);
                DataTable dt = dataGridViewBase1.DataSource as DataTable;
                // If nothing is bound yet, the grid is bound to a fresh one-row result for the new
                // item.
                if (dt == null)
                {
                    string sqlQuery = GetBaseSelectSql();
                    sqlQuery += " WHERE PayItem.Oid = " + payItemDR.Oid;
                    DataSet ds2 = cService.GetDataSetFromSql(sqlQuery);
                    setNonDBFieldsInDataSet(ds2);
                    dataGridViewBase1.DataSource = ds2.Tables[0];
                }
                else
                {
                    // The new row must be added to the table before UpdateRowFromSelectQuery runs,
                    // so that the row exists in the grid when it is made visible. Oid is set first
                    // so the row carries the saved item's key.
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                    dr["Oid"] = payItemDR.Oid;
                    UpdateRowFromSelectQuery(payItemDR.Oid, dr);
                }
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
                // Create permission is checked before anything is built; a refusal is expected to
                // throw and be reported in the status strip.
                DataTable dt = pService.GetPayItemNewCrudTable();
                SecurityCrudDR.CheckCreatePermitted(dt);
                // The new item lives in its own standalone table built from
                // PayItemDR.DBColumnDefinitions, with every enum field set to None and placeholder
                // code and description values.
                DataTable ndt = new DataTable("PayItem");
                VeldazoDR.AddColumnsToTable(ndt, PayItemDR.DBColumnDefinitions);
                DataRow dr = ndt.NewRow();
                PayItemDR payItemDR = new PayItemDR(dr);
                payItemDR.Active = true;
                payItemDR.Code = "NEW";
                payItemDR.Description = "New";
                payItemDR.AddAmountTo1 = enumPayItemAdd.None;
                payItemDR.AddAmountTo2 = enumPayItemAdd.None;
                payItemDR.AddAmountTo3 = enumPayItemAdd.None;
                payItemDR.AddQuantityTo1 = enumPayItemAdd.None;
                payItemDR.AddQuantityTo2 = enumPayItemAdd.None;
                payItemDR.AddQuantityTo3 = enumPayItemAdd.None;
                payItemDR.CalcMethod = enumPayItemCalcMethod.None;
                payItemDR.GetQuantityFrom = enumPayItemGet.None;
                payItemDR.GetRateFrom = enumPayItemGet.None;
                payItemDR.Unit = enumPayUnit.None;
                ndt.Rows.Add(dr);

                // The editor is shown without blocking; the grid is updated later, when
                // AddCompleteCallback is invoked through AcceptHandler.
                PayItemEdit f = new PayItemEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = new DataSet();
                f.DataSet.Tables.Add(ndt);
                f.AcceptHandler = new Callback(AddCompleteCallback);
                f.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Finds the edited item in DataTable by a linear search on Oid and refreshes only the
        /// first match. Nothing changes if the callback object is not a DataSet or its first table
        /// is empty.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (IsDisposed)
                return;
            try
            {
                DataSet ds = callbackObject as DataSet;
                if ((ds != null))
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        int oidToFind = (int)ds.Tables[0].Rows[0]["Oid"];
                        foreach (DataRow dr in DataTable.Rows)
                        {
                            PayItemDR payItemDR = new PayItemDR(dr);
                            if (payItemDR.Oid == oidToFind)
                            {
                                UpdateRowFromSelectQuery(oidToFind, dr);
                                break;
                            }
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
                DataRow dr = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                PayItemDR payItemDR = new PayItemDR(dr);

                int oidToGet = payItemDR.Oid;
                // The editor gets a fresh data set from the payroll service for this Oid rather
                // than the browse row, which carries extra display-only columns.
                DataSet ds = pService.GetPayItemDataSet(oidToGet);

                PayItemEdit f = new PayItemEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = ds;
                f.AcceptHandler = new Callback(EditCompleteCallback);
                f.Show();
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
                DataRow dr = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                PayItemDR payItemDR = new PayItemDR(dr);
                int oidToDelete = payItemDR.Oid;
                // The server delete runs first, so the local row is removed only if that call did
                // not throw.
                pService.DeletePayItem(oidToDelete);
                DataTable.Rows.Remove(payItemDR.Row);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void PayItemBrowse_Load(object sender, EventArgs e)
        {
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            pService = ClientApplicationManager.Instance.Factory.GetPayrollService();
            // Services must be assigned before the first load, because loadDataSetAndAssignToGrid
            // queries through cService.
            base.SetDefaultControlDetails(this.dataGridViewBase1);
            this.loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }
    }
}
