/*
 * Lists receivable account types in a grid and lets the user filter, pick, add, edit and delete
 * them. Loading and searching build SQL from the shared base select plus a WHERE clause made from
 * the Code, Keywords and Active controls. The query runs through the common service, and the first
 * result table is bound to the grid and kept in the DataTable field. Add and edit open a
 * ReceivableAccountTypeEdit form without blocking and give it a callback. When that form accepts,
 * the callback refreshes only the affected grid row by rerunning the base select for its Oid.
 * Delete calls the receivable service first and then drops the row locally.
 */
using System;
using VeldazoClient;

namespace Veldazo
{
    public class ReceivableAccountTypeBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Last table bound by loadDataSetAndAssignToGrid; EditCompleteCallback searches it and
        /// HandleDelete removes rows from it, so both see only rows from the latest search.
        /// </summary>
        private System.Data.DataTable DataTable;
        private System.ComponentModel.IContainer components = null;
        private DataGridViewBase dataGridViewBase1;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;

        public ReceivableAccountTypeBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by the full search and the single-row refresh, so the columns, and the
        /// DefaultTaxCode alias the grid binds to, stay the same in both paths.
        /// </summary>
        private string GetBaseSelectSql()
        {
            // With this setting off, SQL Server treats NULL as an empty string when concatenating,
            // instead of making the whole concatenation NULL.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sql += "\tAccountType.*,  ";
            sql += "\tReceivableAccountType.InvoiceWatermarkPathAndFilename,  ";
            sql += "\tV7Tax.Code as DefaultTaxCode  ";
            sql += " FROM ReceivableAccountType ";
            sql += " INNER JOIN AccountType on AccountType.Oid = ReceivableAccountType.Oid ";
            sql += " LEFT JOIN V7Tax on V7Tax.Oid = AccountType.DefaultTax ";
            return sql;
        }

        /// <summary>
        /// Always starts from a WHERE that is true for every joined row, so each filter can be
        /// appended as " AND ...". For Code "AB", Keywords "RENT BANK" and Active checked, the
        /// clause becomes: OID is not null AND Active = 1 AND Code like 'AB%' AND Code+'
        /// '+Description like '%RENT%' AND the same like '%BANK%'.
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {

            //  Retrieve dataset via service
            string whereClauseFilter = " WHERE AccountType.OID is not null ";

            //  Build where clause using controls
            if (switchEdit_Active.Checked)
            {
                whereClauseFilter = whereClauseFilter + " AND AccountType.Active = 1";
            }
            //  Build where clause using controls
            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                String codeUC = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // The trailing % makes the code filter a prefix match.
                whereClauseFilter = whereClauseFilter + " AND AccountType.Code like '" + codeUC + "%'";
            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                String keywordsUC = upperCaseEdit_Keywords.Text;
                // Each space-separated field adds its own LIKE term, joined with AND, so a row
                // must contain every word somewhere in its code or description. Matching is by
                // substring, in any order.
                for (Int32 index = 0; index < HelperString.FieldCount(keywordsUC, ' '); index++)
                {
                    String wordUC = HelperString.SqlSafe(HelperString.Field(keywordsUC, index, ' '));
                    whereClauseFilter += " AND coalesce(AccountType.Code,'') +' '+ coalesce(AccountType.Description,'') like '%" + wordUC + "%' ";
                }
            }

            string sql = GetBaseSelectSql();
            sql += whereClauseFilter;
            sql += " ORDER BY AccountType.Code ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            System.Data.DataSet dataSet = commonService.GetDataSetFromSql(sql);
            // A null data set clears the grid but leaves the DataTable field holding the previous
            // table.
            if (dataSet != null)
            {
                DataTable = dataSet.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }


        /// <summary>
        /// In lookup mode, wraps the highlighted row and passes it to AcceptHandler, then returns
        /// true. If the handler throws, the message goes to the status strip and false is returned.
        /// Outside lookup mode, accepting opens the editor instead and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        System.Data.DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        ReceivableAccountTypeDR receivableAccountTypeDR = new ReceivableAccountTypeDR(dataRow);
                        AcceptHandler(receivableAccountTypeDR);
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
        /// Restores the filters to the same state the designer sets: Active on, Code and Keywords
        /// empty. Then it reruns the search.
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


        //  ********* GRID BROWSE METHODS - WHICH FOLLOW SIMILAR PATTERN SO
        //  ********* COPIED A LOT TO REUSE THIER METHODS (ADD/UPDATE/DELETE)
        private void UpdateRowFromSelectQuery(int oid, System.Data.DataRow browseRow)
        {

            //  Load a dataset with the same query used to initially fill the grid, restricted to this account type,
            //  so only one query's data set is read.

            string sql = GetBaseSelectSql();
            // The oid is an int, so it is inserted as a number with no quoting.
            sql = sql + " WHERE AccountType.Oid=" + oid + " ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            System.Data.DataSet dataSet = commonService.GetDataSetFromSql(sql);
            // The row is copied only when exactly one match comes back. With zero or several rows
            // the grid row is left as it was but is still scrolled into view below.
            if (dataSet != null && dataSet.Tables[0].Rows.Count == 1)
            {
                var Row = dataSet.Tables[0].Rows[0];

                AccountTypeDR browseDR = new AccountTypeDR(browseRow);
                AccountTypeDR dR = new AccountTypeDR(Row);

                browseDR.Active = dR.Active;
                browseDR.Code = dR.Code;
                browseDR.Description = dR.Description;
                // The joined columns are copied only where both tables have them, because a grid
                // table built in AddCompleteCallback from AccountTypeDR definitions may lack them.
                foreach (string columnName in new string[] { "DefaultTax", "DefaultTaxCode", "InvoiceWatermarkPathAndFilename" })
                {
                    if (browseRow.Table.Columns.Contains(columnName) && Row.Table.Columns.Contains(columnName))
                        browseRow[columnName] = Row[columnName];
                }
            }

            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }




        #region Delegate AddCompleteCallbackTest


        //  This "call back handler" method is called when the new record has been saved in the edit screen.
        //  It adds a row to the grid, fills it in via a select query and positions to that row.

        private void AddCompleteCallback(Object callBackObject)
        {
            try
            {
                // The edit form is modeless, so this browse may have been closed before the
                // callback arrives.
                if (this.IsDisposed) return;

                System.Data.DataSet dataSet = callBackObject as System.Data.DataSet;
                if (dataSet == null) return;

                // The grid may have no table when the last load returned null. A table is then
                // built from the AccountType column definitions so the new row has somewhere to
                // go.
                System.Data.DataTable dataTable = dataGridViewBase1.DataSource as System.Data.DataTable;
                if (dataTable == null)
                {
                    dataTable = new System.Data.DataTable();
                    VeldazoDR.AddColumnsToTable(dataTable, AccountTypeDR.DBColumnDefinitions);
                    dataGridViewBase1.DataSource = dataTable;
                }

                // The row is added before it is filled so it is already in the grid's table when
                // UpdateRowFromSelectQuery makes it visible.
                System.Data.DataRow dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);

                // Only the Oid is taken from the returned data set. Every other column is read
                // back from the database through the base select.
                AccountTypeDR accountTypeDR = new AccountTypeDR(dataSet.Tables[0].Rows[0]);
                dataRow["Oid"] = accountTypeDR.Oid;

                //  Fill in the blanks from a select query 
                UpdateRowFromSelectQuery(accountTypeDR.Oid, dataRow);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                return;
            }

        }







        //  Adds a new AccountType
        public override void HandleAdd()
        {
            try
            {
                //  Build a new dataSet that contains a new ReceivableAccountType row and a new AccountType row
                System.Data.DataTable dataTable = new System.Data.DataTable("ReceivableAccountType");
                // Two one-row tables named ReceivableAccountType and AccountType, in that order,
                // form the data set the edit form works on.
                VeldazoDR.AddColumnsToTable(dataTable, ReceivableAccountTypeDR.DBColumnDefinitions);
                System.Data.DataRow receivableAccountTypeRow = dataTable.NewRow();
                dataTable.Rows.Add(receivableAccountTypeRow);

                System.Data.DataTable accountTypeTable = new System.Data.DataTable("AccountType");
                VeldazoDR.AddColumnsToTable(accountTypeTable, Veldazo.AccountTypeDR.DBColumnDefinitions);
                System.Data.DataRow accountTypeRow = accountTypeTable.NewRow();
                accountTypeTable.Rows.Add(accountTypeRow);

                // The defaults Active true, Code NEW and Description New are set only on the
                // AccountType row.
                AccountTypeDR AccountTypeDR = new AccountTypeDR(accountTypeRow);
                AccountTypeDR.Active = true;
                AccountTypeDR.Code = "NEW";
                AccountTypeDR.Description = "New";

                //  Build an Edit form that is going to come back to us via AddCompleteCallback(...) so we can add it to our local grid.
                ReceivableAccountTypeEdit aTEForm = new ReceivableAccountTypeEdit();
                aTEForm.MdiParent = this.MdiParent;
                aTEForm.DataSet = new System.Data.DataSet();
                aTEForm.DataSet.Tables.Add(dataTable);
                aTEForm.DataSet.Tables.Add(accountTypeTable);
                // Sharing this form's MdiParent keeps the editor in the same MDI window, and the
                // callback links the later save back to this grid.
                aTEForm.AcceptHandler = new Callback(this.AddCompleteCallback);
                aTEForm.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                return;
            }
        }

        #endregion



        //  Returns the AccountType of the highlighted grid row
        private ReceivableAccountTypeDR GetFromCurrentRow()
        {
            System.Data.DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

            ReceivableAccountTypeDR receivableAccountTypeDR = new ReceivableAccountTypeDR(dataRow);

            return receivableAccountTypeDR;
        }



        #region delegate EditCompleteCallback

        private void EditCompleteCallback(Object callbackObject)
        {
            // The check runs before the try, so a closed browse returns without touching its
            // controls.
            if (this.IsDisposed) return;

            try
            {
                System.Data.DataSet dataSet = callbackObject as System.Data.DataSet;
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {

                    // The Oid must be stored as an int, otherwise the cast throws and the message
                    // goes to the status strip. Only the first grid row with a matching Oid is
                    // refreshed.
                    int oidOfUpdatedReceivableAccountType = (int)dataSet.Tables[0].Rows[0]["Oid"];
                    //  Fill in the blanks from a select query
                    foreach (System.Data.DataRow dataRow in DataTable.Rows)
                    {
                        ReceivableAccountTypeDR dR = new ReceivableAccountTypeDR(dataRow);

                        if (dR.Oid == oidOfUpdatedReceivableAccountType)
                        {
                            UpdateRowFromSelectQuery(oidOfUpdatedReceivableAccountType, dataRow);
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

        #endregion

        //  Opens an AccountType Edit form.
        //  Passes this form's EditCompleteCallback delegate so this form gets called back after the save.
        public override void HandleEdit()
        {
            try
            {
                // GetFromCurrentRow wraps the highlighted row, so the Oid comes from the grid
                // rather than from a fresh read.
                ReceivableAccountTypeDR highlightedReceivableAccountTypeDR = GetFromCurrentRow();
                if (highlightedReceivableAccountTypeDR == null)
                    throw new Exception("Highlighted record not found to edit");

                int oid = highlightedReceivableAccountTypeDR.Oid;

                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                // The edit form gets the data set the service returns for this oid, not the grid
                // row, so it edits current server data.
                System.Data.DataSet dataSet = receivableService.GetReceivableAccountTypeDataSet(true, oid);

                ReceivableAccountTypeEdit editForm = new ReceivableAccountTypeEdit();
                editForm.MdiParent = this.MdiParent;
                editForm.DataSet = dataSet;
                editForm.AcceptHandler = new Callback(this.EditCompleteCallback);
                editForm.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                return;
            }
        }


        //  Deletes an AccountType
        public override void HandleDelete()
        {
            try
            {
                ReceivableAccountTypeDR highlightedReceivableAccountTypeDR = GetFromCurrentRow();
                if (highlightedReceivableAccountTypeDR == null)
                    throw new Exception("Highlighted record not found to delete");


                int oid = highlightedReceivableAccountTypeDR.Oid;

                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                // The server delete runs first. If it throws, the catch skips the local removal
                // and the row stays in the grid.
                receivableService.DeleteReceivableAccountType(oid);

                //  Remove from grid
                DataTable.Rows.Remove(highlightedReceivableAccountTypeDR.Row);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                return;
            }
        }


        private void ReceivableAccountTypeBrowse_Load_1(object sender, EventArgs e)
        {
            // The grid is given its default settings before the first load binds data to it.
            SetDefaultControlDetails(dataGridViewBase1);

            loadDataSetAndAssignToGrid();

            dataGridViewBase1.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components in the designer container are released here. The base form
            // handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The DataPropertyName values Code, Description, DefaultTaxCode,
        /// InvoiceWatermarkPathAndFilename and Active must match the column names and aliases in
        /// GetBaseSelectSql, or those grid columns stay empty. Each SetChildIndex call moves a
        /// control to the front, so the grid ends up at the front and the inherited buttons at the
        /// back.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableAccountTypeBrowse));
            this.dataGridViewBase1 = new DataGridViewBase();
            this.switchEdit_Active = new SwitchEdit();
            this.upperCaseEdit_Keywords = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(359, 525);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(469, 525);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(689, 525);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(579, 525);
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
            this.Column1,
            this.Column2,
            this.Active});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 469);
            this.dataGridViewBase1.TabIndex = 103;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(342, 493);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 108;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(118, 493);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 107;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(118, 473);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 106;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 493);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 473);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            // Column1
            // 
            this.Column1.DataPropertyName = "DefaultTaxCode";
            this.Column1.HeaderText = "Default Tax";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "InvoiceWatermarkPathAndFilename";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Invoice Watermark";
            this.Column2.Name = "Column2";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ReceivableAccountTypeBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Name = "ReceivableAccountTypeBrowse";
            this.Text = "Receivable Account Type Browse";
            this.Load += new System.EventHandler(this.ReceivableAccountTypeBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
