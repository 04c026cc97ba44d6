/*
 * A Windows Forms browse window that lists ReceivableContractGroup records in a grid, filtered by
 * a code prefix and by keywords, and opens edit forms to add or change a record. A search builds a
 * SQL string, runs it through CommonService, and puts the first result table in both the grid's
 * DataSource and the DataTable field. Add and edit forms are shown without blocking and report
 * back through callbacks. Each callback re-queries only the affected row by Oid and copies it into
 * the grid, so the list is not reloaded. Delete calls the receivable service first and then
 * removes the row locally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
    public class ReceivableContractGroupBrowse : BaseBrowseForm
    {
        #region Criteria controls
        private System.ComponentModel.IContainer components;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private Label label1;
        #endregion

        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// Releases the components container only when disposing is true and the container exists,
        /// then always lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region events

        #region private void InitializeComponent()

        /// <summary>
        /// The criteria labels and edit boxes are anchored bottom-left so they stay under the grid,
        /// which is anchored on all four sides and grows with the form. Each SetChildIndex call
        /// moves a control to index 0, so the grid, moved last, ends up at the top of the z-order.
        /// The Load event is wired here, so the first search runs when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableContractGroupBrowse));
            this.upperCaseEdit_Keywords = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(125, 325);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(235, 325);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(455, 325);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(345, 325);
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(120, 296);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(120, 276);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(14, 296);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(14, 276);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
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
            this.Description});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(558, 273);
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
            // ReceivableContractGroupBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 373);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Name = "ReceivableContractGroupBrowse";
            this.Text = "Receivable Contract Group Browse";
            this.Load += new System.EventHandler(this.ReceivableContractGroupBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region public ReceivableContractGroupBrowse()
        public ReceivableContractGroupBrowse()
        {
            InitializeComponent();
        }
        #endregion

        #region LoadDataSetAndAssignToGrid
        /// <summary>
        /// Returns only the SELECT and FROM parts. Callers append their own WHERE clause and, for
        /// the list, an ORDER BY. SET CONCAT_NULL_YIELDS_NULL OFF makes SQL Server treat a NULL in
        /// a string concatenation as empty.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql = @"SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sql += @" ReceivableContractGroup.* ";
            sql += @" FROM ReceivableContractGroup ";
            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // Starts with a condition so that every optional filter below can simply be appended
            // with AND.
            string whereSql = @" WHERE ReceivableContractGroup.OID is not null ";

            // Code
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string sqlSafeString = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // This is a prefix match: typing AB produces LIKE 'AB%', which finds AB1 and ABC
                // but not XAB.
                whereSql += @" AND ReceivableContractGroup.Code like '" + sqlSafeString + "%'";
            }

            // Keywords
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string combinedString = upperCaseEdit_Keywords.Text;
                // Runs once for each index below HelperString.FieldCount with a space separator.
                // Each field is passed through SqlSafe and adds its own AND clause. For example,
                // fields RENT and NORTH require both words to appear somewhere in the code, a
                // space and the description. The coalesce calls stop a NULL code or description
                // from removing the row.
                for (int i = 0; i < HelperString.FieldCount(combinedString, ' '); i++)
                {
                    string keyword = HelperString.SqlSafe(HelperString.Field(combinedString, i, ' '));
                    whereSql += @" AND coalesce(ReceivableContractGroup.Code,'') +' '+ coalesce(ReceivableContractGroup.Description,'') like '%"
                    + keyword + "%' ";
                }
            }

            string sql = GetBaseSelectSql();
            sql += whereSql;
            sql += @" ORDER BY ReceivableContractGroup.Code ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(sql);
            // When the dataset is null, the grid is emptied but the DataTable field keeps the
            // table from the previous search.
            if (ds != null)
            {
                setNonDBFieldsInDataSet(ds);
                DataTable = ds.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
                StatusStripText = @"Count: " + dataGridViewBase1.Rows.Count;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }
        #endregion

        #region HandleAccept, HandleClear, HandleSearch
        /// <summary>
        /// In lookup mode, wraps the highlighted row and passes it to AcceptHandler, then returns
        /// true to close. Any exception shows in the status strip and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        ReceivableContractGroupDR activeDR = new ReceivableContractGroupDR(dr);
                        AcceptHandler(activeDR);
                    }
                }
                catch (System.Exception ex)
                {
                    StatusStripText = ex.Message;
                    return false;
                }
                return true;            // Close
            }
            // Outside lookup mode, Accept opens the editor for the highlighted row and returns
            // false, so the browse stays open.
            HandleEdit();                 // View the lookup item
            return false;
        }

        /// <summary>
        /// Emptying both criteria before searching makes the grid show every row, ordered by code.
        /// </summary>
        public override void HandleClear()
        {
            // Clear the criteria
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }
        #endregion

        #region UpdateRowFromSelectQuery
        /// <summary>
        /// Re-reads one record by Oid and copies its columns into the existing grid row. The copy
        /// happens only when exactly one row comes back. The row is scrolled into view in every
        /// case, even when nothing was copied.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql();
            sql += " WHERE ReceivableContractGroup.Oid=" + oid + " ";
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(sql);
            if (ds != null)
            {
                setNonDBFieldsInDataSet(ds);
                if (ds.Tables[0].Rows.Count == 1)
                {
                    DataRow accListRow = ds.Tables[0].Rows[0];
                    VeldazoDR.CopyFromOneRowToAnotherRow(accListRow, browseRow);
                }
            }
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }

        #endregion

        #region fills out fields in dataset not populated by sql (eg from dataset source)
        /// <summary>
        /// Wraps every row of the first table in a ReceivableContractGroupDR. Any fields filled in
        /// come from that constructor, because the wrapper itself is then discarded.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dt = ds.Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                ReceivableContractGroupDR accListDR = new ReceivableContractGroupDR(dr);
            }
            return dt;
        }
        #endregion

        #region AddCompleteCallback -> AddCallback
        /// <summary>
        /// Called by the edit form opened in HandleAdd, with a DataSet whose first row is the saved
        /// record. If the grid has no table bound, it binds a table holding just that record.
        /// Otherwise it appends a row and fills it from the database. Exceptions, including an
        /// empty first table, go to the status strip.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The browse may have been closed while the edit form was still open, so the
                // callback does nothing once the form is disposed.
                if (IsDisposed) return;
                DataSet ds = callBackObject as DataSet;
                if (ds == null) return;
                ReceivableContractGroupDR receivableContractGroupDR = new ReceivableContractGroupDR(ds.Tables[0].Rows[0]);
                DataTable dt = dataGridViewBase1.DataSource as DataTable;
                if (dt == null)
                {
                    // No browse currently showing - reload
                    string sql = GetBaseSelectSql();
                    sql += " WHERE ReceivableContractGroup.Oid = " + receivableContractGroupDR.Oid;
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet loadDS = commonService.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(loadDS);
                    dataGridViewBase1.DataSource =  loadDS.Tables[0];
                }
                else
                {
                    DataRow newBrowseRow = dt.NewRow();
                    // The row is added to the bound table before it is filled, so the later copy
                    // and the scroll act on a row the grid already shows.
                    dt.Rows.Add(newBrowseRow);
                    newBrowseRow["Oid"] = receivableContractGroupDR.Oid;
                    UpdateRowFromSelectQuery(receivableContractGroupDR.Oid, newBrowseRow);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        #endregion

        #region HandleAdd
        /// <summary>
        /// Fetches the new-record crud table from the receivable service and checks create
        /// permission against it. It then builds a one-row table from the record's column
        /// definitions, defaulted to code NEW and description New. Finally it opens the editor on a
        /// fresh DataSet. A failure at any step goes to the status strip and no editor opens.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                ReceivableService ObjService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataTable table = ObjService.GetReceivableContractGroupNewCrudTable();
                SecurityCrudDR.CheckCreatePermitted(table);
                DataTable dataTable = new DataTable("ReceivableContractGroup");
                VeldazoDR.AddColumnsToTable(dataTable, Veldazo.ReceivableContractGroupDR.DBColumnDefinitions);
                DataRow dr = dataTable.NewRow();
                ReceivableContractGroupDR ReceivableContractGroupDR = new ReceivableContractGroupDR(dr);
                ReceivableContractGroupDR.Code = "NEW";
                ReceivableContractGroupDR.Description = "New";
                dataTable.Rows.Add(dr);
                ReceivableContractGroupEdit f = new ReceivableContractGroupEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = new DataSet();
                f.DataSet.Tables.Add(dataTable);
                f.AcceptHandler = new Callback(AddCompleteCallback);
                f.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        #endregion

        #region HandleEdit -> GetFromCurrentRow
        /// <summary>
        /// Wraps whichever row is highlighted in the grid.
        /// </summary>
        private ReceivableContractGroupDR GetFromCurrentRow()
        {
            DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
            return new ReceivableContractGroupDR(dr);
        }
        #endregion
        /// <summary>
        /// Called by the edit form opened in HandleEdit. Reads the saved Oid and searches the
        /// DataTable field row by row for the same Oid. Only the first match is refreshed, and
        /// nothing changes if no row matches. A non-int Oid makes the cast throw, and the message
        /// goes to the status strip.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (IsDisposed) return;
            try
            {
                DataSet ds = callbackObject as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int accListOid = (int)ds.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        ReceivableContractGroupDR accListDR = new ReceivableContractGroupDR(dr);
                        if (accListDR.Oid == accListOid)
                        {
                            UpdateRowFromSelectQuery(accListOid, dr);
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

        #region HandleEdit
        /// <summary>
        /// Loads the full record by Oid from the receivable service instead of using the grid row,
        /// then opens it in a height-maximised editor. The browse updates through
        /// EditCompleteCallback.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                ReceivableContractGroupDR activeDR = GetFromCurrentRow();
                if (activeDR == null) throw new Exception("Highlighted record not found to edit");
                int oid = activeDR.Oid;
                ReceivableService objService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet dataSet = objService.GetReceivableContractGroupDataSet(oid, true);
                ReceivableContractGroupEdit f = new ReceivableContractGroupEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = dataSet;
                f.AcceptHandler = new Callback(EditCompleteCallback);
                f.MaximiseHeight = true;
                f.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        #endregion

        #region HandleDelete
        /// <summary>
        /// The local row is removed only after the service delete returns without throwing. A
        /// failed delete leaves the grid unchanged and shows the error.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                ReceivableContractGroupDR activeDR = GetFromCurrentRow();
                if (activeDR == null) throw new Exception("Highlighted record not found to delete");
                int oid = activeDR.Oid;
                ReceivableService objService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                objService.DeleteReceivableContractGroup(oid);
                DataTable.Rows.Remove(activeDR.Row);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        #endregion
        /// <summary>
        /// Applies the base form's default grid settings before the first search, which runs with
        /// empty criteria and so lists all records.
        /// </summary>
        private void ReceivableContractGroupBrowse_Load_1(object sender, EventArgs e)
        {
            SetDefaultControlDetails(dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }
        #endregion

        private DataGridViewBase dataGridViewBase1;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn Description;
        /// <summary>
        /// Holds the table from the most recent successful search. EditCompleteCallback and
        /// HandleDelete act on this table rather than reading the grid's DataSource.
        /// </summary>
        private DataTable DataTable;

    }
}
