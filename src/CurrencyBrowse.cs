/*
 * A Windows Forms browse screen lists currency records in a grid, filtered by an active switch, a
 * code prefix and free-text keywords. Searching builds a SQL string, runs it through CommonService
 * and binds the resulting DataTable to the grid. Add and Edit open a non-modal CurrencyEdit form
 * whose AcceptHandler later calls back into this form. Those callbacks re-read the saved record by
 * Oid and copy its columns into the matching grid row, then move the highlight to it. Delete calls
 * the service first and then drops the row from the shared DataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using Veldazo;

namespace Veldazo
{
    public class CurrencyBrowse : BaseBrowseForm
    {
        public CurrencyBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns only the SELECT and FROM part, so the caller must append its own WHERE clause;
        /// UpdateRowFromSelectQuery adds the Oid filter.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql = "SELECT ";
            sql += " Currency.*";
            sql += " FROM Currency ";
            return sql;
        }

        /// <summary>
        /// Rebuilds the whole result from the filter controls and replaces the grid's data source,
        /// so any rows added or updated by the callbacks are replaced by this fresh query.
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            //construct search clause
            string whereClause = " WHERE OID is not null ";

            // The always-true OID test above lets every optional filter start with AND, whichever
            // filters are present.
            if (switchEdit_Active.Checked)
            {
                whereClause += " AND Active = 1";
            }

            // Prefix match on Code: typing US yields Code like 'US%'. Single quotes are doubled so
            // the typed text stays inside the quoted literal.
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string s = upperCaseEdit_Code.Text.Replace("'", "''");
                whereClause += " AND Code like '" + s + "%'";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keywords = upperCaseEdit_Keywords.Text;

                // Each field that HelperString takes from the text, splitting on a space, adds its
                // own AND clause, so every word must appear somewhere in Code plus Description.
                // For example, EU DOLLAR gives two clauses, like '%EU%' and like '%DOLLAR%'.
                for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
                {
                    string s = HelperString.Field(keywords, i, ' ').Replace("'", "''");
                    whereClause += " AND coalesce(Code,'') +' '+ coalesce(Description,'') like '%" + s + "%' ";
                }

                
            }

            //construct full sql
            string sql = "SELECT ";
            sql += " * FROM Currency ";
            sql += whereClause;
            sql += " ORDER BY Code ";

            // execute sql
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(sql);
            // When no DataSet comes back, the grid is emptied, but the DataTable field and the
            // status text keep their previous values.
            if (dataSet != null)
            {
                // This field is the table that EditCompleteCallback searches and HandleDelete
                // removes rows from, so it must be set whenever a search succeeds.
                DataTable = dataSet.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
                StatusStripText = "Count: "+dataGridViewBase1.Rows.Count.ToString();
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }

        public override bool HandleAccept()
        {
            // In lookup mode, the highlighted row is wrapped in a CurrencyDR and handed to the
            // waiting AcceptHandler. Any exception is shown in the status strip and makes the
            // method return false.
            if (this.InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        CurrencyDR dr = new CurrencyDR(dataRow);
                        AcceptHandler(dr);
                    }
                }
                catch (Exception e)
                {
                    this.StatusStripText = e.Message;
                    return false;
                }
                
                return true;
            }
            else
            {
                // Outside lookup mode, accepting opens the editor for the current row and reports
                // false.
                HandleEdit();
                return false;
            }
        }

        public override void HandleClear()
        {
            // Restores the default filters, which are active only with no code or keywords, and
            // reruns the search.
            this.switchEdit_Active.Checked = true;
            this.upperCaseEdit_Code.Text = "";
            this.upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }

        // This method
        // - reloads the cells in an edited record: so that changes in columns 
        // in views can be auto-recalculated and properly picked up
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // The row is re-read from the database, so columns worked out on the server show up in
            // the grid. If exactly one row does not come back, no values are copied, but the
            // highlight is still moved below.
            string sql = GetBaseSelectSql();
            sql += " WHERE Currency.Oid=" + oid + " ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(sql);


            if (dataSet != null && dataSet.Tables[0].Rows.Count == 1)
            {
                DataRow dr = dataSet.Tables[0].Rows[0];

                CurrencyDR BrowseDR = new CurrencyDR(browseRow);
                CurrencyDR DR = new CurrencyDR(dr);

                BrowseDR.Active = DR.Active;
                BrowseDR.Code = DR.Code;
                BrowseDR.Description = DR.Description;
    
            }

            // refresh the highlight bar position
            foreach (DataGridViewRow dgvRow in dataGridViewBase1.Rows)
            {
                DataRowView rowView = (DataRowView)dgvRow.DataBoundItem;
                DataView tableView = rowView.DataView;

                // Rows are matched by reference to the DataRow being refreshed, not by Oid.
                if (rowView.Row == browseRow)
                {
                    
                    // Issue: datagridview refresh jumps the 
                    // FirstDisplayedScrollingRowIndex back to zero, 
                    // so we can force it back to the visible row
                    // network delay effect: do only if not visible
                    if (!dgvRow.Displayed)
                    {
                        dataGridViewBase1.FirstDisplayedScrollingRowIndex = dgvRow.Index;
                    }
                    // Setting CurrentCell and selecting the row makes it the current row, which
                    // GetFromCurrentRow reads in later edit and delete actions.
                    dataGridViewBase1.CurrentCell = dgvRow.Cells[0];
                    dgvRow.Selected = true;
                    dgvRow.Cells[0].Selected = true;
                    break;
                }
            }
            
        }

        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // Note: these callbacks can continue to be received even when the user has closed the BrowseForm
                // so if the dataGridView has been disposed, just drop the callback
                if (IsDisposed == true)
                {
                    return;
                }  

                DataSet ds = callBackObject as DataSet;
                if (ds == null)
                {
                    return;
                }

                // the datasource of our dataGridView is a DataTable in our case
                DataTable browseDataTable = dataGridViewBase1.DataSource as DataTable;
                if (browseDataTable == null)
                {
                    browseDataTable = new DataTable();  // start a new DataTable if it is null
                    dataGridViewBase1.DataSource = browseDataTable;
                }

                //create a new row
                DataRow browseRow = browseDataTable.NewRow();
                // The row is added to the table before it is filled, so UpdateRowFromSelectQuery
                // can find it among the grid rows and highlight it.
                browseDataTable.Rows.Add(browseRow);

                // The callback expects the saved record in the first table, matching the table
                // order that HandleAdd gives the edit form.
                CurrencyDR dr = new CurrencyDR(ds.Tables[0].Rows[0]);

                // save the value for Oid into the browse grid
                browseRow["Oid"] = dr.Oid;

                UpdateRowFromSelectQuery(dr.Oid, browseRow);

            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        public override void HandleAdd()
        {
            try
            {
                // create a brand new dataset for the add layout
                System.Data.DataTable dataTable = new System.Data.DataTable("Currency");
                // Builds an empty Currency table from the column definitions, so the edit form
                // gets the same shape that a fetched record would have.
                VeldazoDR.AddColumnsToTable(dataTable, CurrencyDR.DBColumnDefinitions);

                DataRow row = dataTable.NewRow();
                CurrencyDR dr = new CurrencyDR(row);
    
                // assign default values
                dr.Active = true;
                dr.Code = "NEW";
                dr.Description = "New";

                // add the row 
                dataTable.Rows.Add(row);

                // define CurrencyExchangeRate child table
                DataTable currencyExchangeRateDataTable = new DataTable("CurrencyExchangeRate");
                VeldazoDR.AddColumnsToTable(currencyExchangeRateDataTable, CurrencyExchangeRateDR.DBColumnDefinitions);

                // create a new edit form
                CurrencyEdit currencyEdit = new CurrencyEdit();
                currencyEdit.MdiParent = MdiParent;
                currencyEdit.DataSet = new DataSet();
                // Currency must be added before CurrencyExchangeRate: both callbacks read
                // Tables[0] as the currency record.
                currencyEdit.DataSet.Tables.Add(dataTable);
                currencyEdit.DataSet.Tables.Add(currencyExchangeRateDataTable);

                // define a handler which copies back updated dataset to browse dataset
                currencyEdit.AcceptHandler = AddCompleteCallback;

                // launch the edit form
                currencyEdit.Show();
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Returns null when there is no current grid row or it is not bound to a DataRowView. Edit
        /// and delete turn that null into an error message in the status strip.
        /// </summary>
        private CurrencyDR GetFromCurrentRow()
        {
            DataGridViewRow gridRow = dataGridViewBase1.CurrentRow;

            //No highlighted row
            if (gridRow == null)
            {
                return null;
            }

            DataRowView drv = gridRow.DataBoundItem as DataRowView;
            if (drv == null)
            {
                return null;
            }

            // get the data row and create the DR wrapper class object from it
            DataRow dataRow = drv.Row;

            if (dataRow == null)
            {
                return null;
            }

            return new CurrencyDR(dataRow);
        }

        private void EditCompleteCallback(object callbackObject)
        {

            // Note: these callbacks can continue to be received even when the user has closed the BrowseForm
            // so if the dataGridView has been disposed, just drop the callback
            if (IsDisposed == true)
            {
                return;
            }  
            
            try
            {
                DataSet dataSet = callbackObject as DataSet;
                if (dataSet != null)
                {
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        // The Oid cell is unboxed straight to int. If the edited record is not in
                        // the current filtered results, the loop finds no match and the grid is
                        // left unchanged.
                        int oid = (int)dataSet.Tables[0].Rows[0]["Oid"];
                        foreach (DataRow browseRow in DataTable.Rows)
                        {
                            CurrencyDR browseRowDR = new CurrencyDR(browseRow);
                            if (browseRowDR.Oid == oid)
                            {
                                UpdateRowFromSelectQuery(oid, browseRow);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        public override void HandleEdit()
        {
            try
            {
                CurrencyDR dr = this.GetFromCurrentRow();
                if (dr == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }

                int oid = dr.Oid;

                //Lets fetch a fresh DataSet for the edit form
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The editor gets a freshly fetched DataSet for this Oid, not the grid row, so it
                // sees current database values and related data.
                DataSet dataSet = commonService.GetCurrencyDataSet(oid);

                CurrencyEdit currencyEdit = new CurrencyEdit();
                currencyEdit.MdiParent = MdiParent;
                currencyEdit.DataSet = dataSet;

                // define a handler which copies back updated dataset to browse dataset
                currencyEdit.AcceptHandler = EditCompleteCallback;

                // launch the edit form
                currencyEdit.Show();
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                CurrencyDR dr = this.GetFromCurrentRow();
                if (dr == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                int oid = dr.Oid;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The database delete runs first. If it throws, the row stays in the grid and the
                // message is shown.
                commonService.DeleteCurrency(oid);

                // The row comes from the grid's bound view, which is expected to be the DataTable
                // field filled by the last search.
                DataTable.Rows.Remove(dr.Row);

            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }


        private void CurrencyBrowse_Load(object sender, EventArgs e)
        {
            // Grid defaults are applied before the first load, which uses the default filter state
            // set in the designer.
            SetDefaultControlDetails(dataGridViewBase1);
            loadDataSetAndAssignToGrid();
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

        /// <summary>
        /// The grid has AutoGenerateColumns turned off, so only the Code, Description and Active
        /// columns appear, bound by DataPropertyName. The binding source typed to CurrencyDR is
        /// replaced at runtime by the DataTable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurrencyBrowse));
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Location = new System.Drawing.Point(489, 299);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 5;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(121, 299);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(183, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(121, 279);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(183, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(6, 299);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(6, 279);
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
            this.dataGridViewBase1.AutoGenerateColumns = false;
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.activeDataGridViewCheckBoxColumn});
            this.dataGridViewBase1.DataSource = this.bindingSource1;
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(592, 276);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // codeDataGridViewTextBoxColumn
            // 
            this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
            this.codeDataGridViewTextBoxColumn.HeaderText = "Code";
            this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.FillWeight = 300F;
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // activeDataGridViewCheckBoxColumn
            // 
            this.activeDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            this.activeDataGridViewCheckBoxColumn.HeaderText = "Active";
            this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.CurrencyDR);
            // 
            // CurrencyBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CurrencyBrowse";
            this.Text = "Currency Browse";
            this.Load += new System.EventHandler(this.CurrencyBrowse_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private Label label1;
        private DataGridViewBase dataGridViewBase1;
        private BindingSource bindingSource1;
        private DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
        /// <summary>
        /// Holds the table from the most recent successful search. Edit-callback lookup and delete
        /// both use it, and only loadDataSetAndAssignToGrid assigns it.
        /// </summary>
        private DataTable DataTable;
    }
}
