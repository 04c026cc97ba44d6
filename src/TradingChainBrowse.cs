/*
 * Lists TradingChain records in a grid, filtered by an Active switch, a code prefix and free-text
 * keywords, and opens TradingChainEdit to add or change a record. loadDataSetAndAssignToGrid
 * builds a SQL string from the filter controls, runs it through the common service and binds the
 * first result table to the grid. After an add or edit, the edit form calls back with a DataSet.
 * The callback re-reads that one record by Oid and copies its fields into the grid row, so the
 * grid updates without a full reload. In lookup mode, Accept passes the highlighted row to the
 * caller's AcceptHandler instead of opening an editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using VeldazoClient;

namespace Veldazo
{
    public class TradingChainBrowse : Veldazo.BaseBrowseForm
    {
        /// <summary>
        /// Only loadDataSetAndAssignToGrid sets this field. EditCompleteCallback searches it and
        /// HandleDelete removes rows from it, so both rely on a search having bound a table first.
        /// </summary>
        private DataTable DataTable;
        private IContainer components = null;

        public TradingChainBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the select with no WHERE or ORDER BY, so search and the single-row refresh can
        /// each append their own clauses.
        /// </summary>
        string GetBaseSelectSql()
        {
            string baseSQL = "SELECT ";
            baseSQL += " TradingChain.*  ";
            baseSQL += " FROM TradingChain ";

            return baseSQL;
        }

        void loadDataSetAndAssignToGrid()
        {
            // The condition on OID holds for every row, so each optional filter below can be
            // appended the same way, starting with " AND".
            string whereCondition = " WHERE TradingChain.OID is not null ";

            if (switchEdit_Active.Checked)
            {
                whereCondition += " AND TradingChain.Active = 1";
            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string safeTradingChain = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // The code filter is a prefix match: typing AB yields Code like 'AB%', which finds
                // ABC but not XAB.
                whereCondition = whereCondition + " AND TradingChain.Code like '" + safeTradingChain + "%'";
            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                //if the keywords contain multiple words then split it into words
                string keywords = upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own AND clause, so every word must occur
                // somewhere in code plus description. For example, "FOO BAR" adds one LIKE '%FOO%'
                // clause and one LIKE '%BAR%' clause.
                int wordCount = HelperString.FieldCount(keywords, ' ');

                for (int count = 0; count < wordCount; count++)
                {
                    string keyword = HelperString.SqlSafe(HelperString.Field(keywords, count, ' '));
                    // coalesce turns a null Code or Description into an empty string, so the
                    // concatenation is not null and a row with a missing description can still
                    // match on its code.
                    whereCondition = whereCondition + " AND coalesce(TradingChain.Code,'') +' '+ coalesce(Description,'') like '%" + keyword + "%' "; 
                }
            }

            string sql = GetBaseSelectSql();
            sql += whereCondition;
            sql += " ORDER BY TradingChain.Code ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(sql);

            // If no DataSet comes back, the grid is unbound rather than left showing stale rows.
            if (ds != null)
            {
                DataTable = ds.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }

        /// <summary>
        /// In lookup mode this returns true after handing the highlighted row to AcceptHandler, or
        /// straight away when no handler is set. It returns false and shows the message if that
        /// throws. Outside lookup mode it opens the editor and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow targetRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        TradingChainDR tradingChainDR = new TradingChainDR(targetRow);
                        AcceptHandler(tradingChainDR);
                    }
                }
                catch (Exception e)
                {
                    StatusStripText = e.Message;
                    return false;
                }

                return true;
            }
            else
            {
                this.HandleEdit();
                return false;
            }
        }

        /// <summary>
        /// Resets the filters to the same defaults the designer sets (Active on, code and keywords
        /// empty), then searches again.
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
        /// Re-reads one record by oid. Active, Code and Description are copied into the grid row
        /// only when exactly one row comes back, and no other column is refreshed. The row is
        /// scrolled into view in every case.
        /// </summary>
        void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string nqs = GetBaseSelectSql();
            nqs += " WHERE TradingChain.Oid=" + oid + " ";
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(nqs);
            if (ds != null && ds.Tables[0].Rows.Count == 1)
            {
                DataRow newRow = ds.Tables[0].Rows[0];

                TradingChainDR tradingChainDRBrowse = new TradingChainDR(browseRow);
                TradingChainDR tradingChainDRNew = new TradingChainDR(newRow);

                tradingChainDRBrowse.Active = tradingChainDRNew.Active;
                tradingChainDRBrowse.Code = tradingChainDRNew.Code;
                tradingChainDRBrowse.Description = tradingChainDRNew.Description;
            }

            DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);
        }

        /// <summary>
        /// Runs when the edit form accepts a new record. It does nothing if this form is already
        /// closed or the result is not a DataSet. If the grid has no bound table yet, it builds one
        /// from the column definitions plus the joined GeneralLedgerAccountGroupString column.
        /// </summary>
        void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }

                DataSet ds = callBackObject as DataSet;

                if (ds == null)
                {
                    return;
                }

                DataTable table = dataGridViewBase1.DataSource as DataTable;
                if (table == null)
                {
                    table = new DataTable();

                    VeldazoDR.AddColumnsToTable(table, TradingChainDR.DBColumnDefinitions);

                    //add columns from joined tables that are not in the DBColumnDefinitions
                    table.Columns.Add("GeneralLedgerAccountGroupString", typeof(string));

                    dataGridViewBase1.DataSource = table;
                }

                // The row is added holding only its Oid, and UpdateRowFromSelectQuery then fills
                // it from the database. If the result table is empty, Rows[0] throws and the
                // message goes to the status strip.
                DataRow newRow = table.NewRow();
                table.Rows.Add(newRow);

                TradingChainDR tradingChainDR = new TradingChainDR(ds.Tables[0].Rows[0]);
                newRow["Oid"] = tradingChainDR.Oid;

                UpdateRowFromSelectQuery(tradingChainDR.Oid, newRow);

            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }

        }

        /// <summary>
        /// Builds a one-row table in memory with the defaults Active true, Code NEW and Description
        /// New, and hands it to the editor. Nothing is added to this grid until AddCompleteCallback
        /// runs.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DataTable table = new DataTable("TradingChain");
                VeldazoDR.AddColumnsToTable(table, TradingChainDR.DBColumnDefinitions);
                DataRow newRow = table.NewRow();

                TradingChainDR tradingChainDR = new TradingChainDR(newRow);
                tradingChainDR.Active = true;
                tradingChainDR.Code = "NEW";
                tradingChainDR.Description = "New";

                table.Rows.Add(newRow);

                TradingChainEdit frm = new TradingChainEdit();
                frm.MdiParent = this.MdiParent;
                frm.DataSet = new DataSet();
                frm.DataSet.Tables.Add(table);
                frm.AcceptHandler = new Callback(AddCompleteCallback);
                frm.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        TradingChainDR GetFromCurrentRow()
        {
            DataRow currentRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
            return new TradingChainDR(currentRow);
        }

        /// <summary>
        /// Finds the edited record by scanning DataTable for a matching Oid and refreshes only the
        /// first match. If no match is found, the result is ignored.
        /// </summary>
        void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {

                DataSet ds = callbackObject as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The cast requires the Oid column to hold a boxed int. Any other type throws,
                    // and that exception is reported in the status strip.
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];

                    foreach (DataRow row in DataTable.Rows)
                    {
                        TradingChainDR tradingChainDR = new TradingChainDR(row);

                        if (tradingChainDR.Oid == oid)
                        {
                            this.UpdateRowFromSelectQuery(oid, row);
                            break;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }

        }

        /// <summary>
        /// The editor gets a fresh DataSet from the service for this oid rather than the grid row,
        /// so it works on the full stored record.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                TradingChainDR current = GetFromCurrentRow();

                if (current == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }

                int oid = current.Oid;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = commonService.GetTradingChainDataSet(oid);

                TradingChainEdit frm = new TradingChainEdit();
                frm.MdiParent = this.MdiParent;
                frm.DataSet = ds;
                frm.AcceptHandler = new Callback(EditCompleteCallback);
                frm.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Deletes on the server first and then drops the local row. If the service throws, the row
        /// stays in the grid and the message is shown instead.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                TradingChainDR current = GetFromCurrentRow();

                if (current == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                int oid = current.Oid;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                commonService.DeleteTradingChain(oid);

                DataTable.Rows.Remove(current.Row);
            }

            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Applies the base form's grid defaults, then runs the first search with the designer's
        /// filter values.
        /// </summary>
        private void TradingChainBrowse_Load_1(object sender, EventArgs e)
        {
            SetDefaultControlDetails(this.dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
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
        /// The grid columns bind by DataPropertyName to the Code, Description and Active columns of
        /// whatever table is set as the grid's DataSource.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TradingChainBrowse));
            this.switchEdit_Active = new SwitchEdit();
            this.upperCaseEdit_Keywords = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new DataGridViewBase();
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
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(337, 299);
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
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(113, 299);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(113, 279);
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
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 299);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(7, 279);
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
            this.Description,
            this.Active});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(592, 276);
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
            // TradingChainBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Name = "TradingChainBrowse";
            this.Text = "Trading Chain Browse";
            this.Load += new System.EventHandler(this.TradingChainBrowse_Load_1);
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

        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
    }
}
