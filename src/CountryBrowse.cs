/*
 * A browse form for Country records. It builds a filtered SELECT from the code, keyword and active
 * controls, loads the result into the grid, and opens CountryEdit forms for adding and editing.
 * Those forms report back through callbacks, which re-read the changed record by Oid and refresh
 * or insert the matching grid row. The DataTable field holds the last search result; the edit
 * callback and delete work against it. In lookup mode, Accept passes the highlighted row to the
 * caller's AcceptHandler instead of opening an editor.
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
    public class CountryBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Table from the most recent search that returned a dataset. It is not cleared when a
        /// search returns null, so it can hold rows that are no longer shown.
        /// </summary>
        private DataTable DataTable;

        private System.ComponentModel.IContainer components = null;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Grid showing Country rows; the current row drives edit, delete and lookup accept.
        /// </summary>
        private Veldazo.DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;

        public CountryBrowse() : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shared by the search and by the single-row refresh so both return the same columns;
        /// callers append their own WHERE and ORDER BY.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql = "SELECT ";

            sql += " Country.*";

            sql += " FROM Country ";

            return sql;
        }

        /// <summary>
        /// Builds the WHERE clause from the filter controls, queries through CommonService and
        /// binds the first result table to the grid; a null dataset leaves the grid empty.
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            // An always-true starting condition, so every optional filter below can simply begin
            // with AND.
            string whereClause = " WHERE Country.OID is not null ";

            if (this.switchEdit_Active.Checked)
            {
                whereClause += " AND Country.Active = 1";
            }

            if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
            {
                string s = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);

                // Prefix match: a code text of "GB" keeps only codes starting with GB.
                whereClause += " AND Country.Code like '" + s + "%'";
            }
            
            if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
            {
                string keywords = this.upperCaseEdit_Keywords.Text;

                // Each space-separated word adds its own AND term, so every word must appear. For
                // example, "FR REP" requires both '%FR%' and '%REP%' within "Code Description".
                for (int fieldIndex = 0; fieldIndex < HelperString.FieldCount(keywords, ' '); fieldIndex++)
                {
                    string keyword = HelperString.SqlSafe(HelperString.Field(keywords, fieldIndex, ' '));

                    whereClause += " AND coalesce(Country.Code,'') +' '+ coalesce(Description,'') like '%" + keyword + "%' ";
                }
            }

            string selectSql = this.GetBaseSelectSql();

            selectSql += whereClause;

            selectSql += " ORDER BY Country.Code ";

            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet dataset = cs.GetDataSetFromSql(selectSql);

            if (dataset != null)
            {
                this.DataTable = dataset.Tables[0];

                this.dataGridViewBase1.DataSource = this.DataTable;
            }
            else
            {
                this.dataGridViewBase1.DataSource = null;
            }
        }

        /// <summary>
        /// Returns true only in lookup mode with no exception, including when no AcceptHandler is
        /// set. Outside lookup it opens the editor and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (this.InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);

                        CountryDR lookupResultBR = new CountryDR(dr);

                        this.AcceptHandler(lookupResultBR);
                    }
                }
                catch (Exception ex)
                {
                    // A failure goes to the status strip, and the false return tells the base form
                    // the accept did not complete.
                    this.StatusStripText = ex.Message;

                    return false;
                }
                return true;
            }
            else
            {
                this.HandleEdit();
            }
            
            return false;
        }

        /// <summary>
        /// Resets the filters to their designer defaults (Active on, empty text) and searches
        /// again.
        /// </summary>
        public override void HandleClear()
        {
            this.switchEdit_Active.Checked = true;
            this.upperCaseEdit_Code.Text = "";
            this.upperCaseEdit_Keywords.Text = "";
            this.HandleSearch();
        }

        public override void HandleSearch()
        {
            this.loadDataSetAndAssignToGrid();

            this.dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Re-reads one record by Oid and copies Active, Code and Description into the given grid
        /// row, but only when exactly one row comes back. It then scrolls to that row and selects
        /// it either way.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sqlSelect = this.GetBaseSelectSql();

            sqlSelect += " WHERE Country.Oid=" + oid + " ";

            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet dataset = cs.GetDataSetFromSql(sqlSelect);

            if (dataset != null && dataset.Tables[0].Rows.Count == 1)
            {
                DataRow row = dataset.Tables[0].Rows[0];

                CountryDR browseDR = new CountryDR(browseRow);
                CountryDR selectDR = new CountryDR(row);

                browseDR.Active = selectDR.Active;
                browseDR.Code = selectDR.Code;
                browseDR.Description = selectDR.Description;
            }

            // Finds the grid row bound to browseRow by reference, not by Oid.
            foreach (DataGridViewRow dgvr in this.dataGridViewBase1.Rows)
            {
                System.Data.DataRowView drv = (System.Data.DataRowView)dgvr.DataBoundItem;

                if (drv.Row == browseRow)
                {
                    if (!dgvr.Displayed)
                    {
                        // Scrolls only when the row is off screen, so a visible row does not make
                        // the view jump.
                        this.dataGridViewBase1.FirstDisplayedScrollingRowIndex = dgvr.Index;
                    }

                    this.dataGridViewBase1.CurrentCell = dgvr.Cells[0];
                    dgvr.Selected = true;
                    dgvr.Cells[0].Selected = true;

                    break;
                }
            }
        }

        /// <summary>
        /// Called by the add form with the saved dataset, whose first row supplies the new Oid. An
        /// empty row is added to the grid's table, then filled by re-querying that Oid.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The form may be closed before the editor reports back.
                if (this.IsDisposed)
                {
                    return;
                }

                DataSet dataset = callBackObject as DataSet;

                if (dataset == null)
                {
                    return;
                }

                // Works on whatever table the grid is showing now, which can differ from the
                // DataTable field.
                DataTable table = this.dataGridViewBase1.DataSource as DataTable;

                if (table == null)
                {
                    table = new DataTable();
                    this.dataGridViewBase1.DataSource = table;
                }

                DataRow dr = table.NewRow();
                table.Rows.Add(dr);

                CountryDR row = new CountryDR(dataset.Tables[0].Rows[0]);

                // The Oid is set before the re-query because UpdateRowFromSelectQuery copies only
                // Active, Code and Description.
                dr["Oid"] = row.Oid;

                this.UpdateRowFromSelectQuery(row.Oid, dr);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Builds a one-row Country table holding defaults (active, code NEW, description New) and
        /// opens a non-modal editor on it. The result arrives later in AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DataTable table = new DataTable("Country");

                VeldazoDR.AddColumnsToTable(table, CountryDR.DBColumnDefinitions);

                DataRow row = table.NewRow();
                CountryDR defaultValues = new CountryDR(row);

                defaultValues.Active = true;
                defaultValues.Code = "NEW";
                defaultValues.Description = "New";

                table.Rows.Add(row);

                CountryEdit form = new CountryEdit();

                form.MdiParent = this.MdiParent;
                form.DataSet = new DataSet();
                form.DataSet.Tables.Add(table);
                form.AcceptHandler = new Callback(this.AddCompleteCallback);
                form.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }


        /// <summary>
        /// Returns null when there is no current row or it is not bound to a DataRowView. Callers
        /// turn null into a status message.
        /// </summary>
        private CountryDR GetFromCurrentRow()
        {
            DataGridViewRow dgvr = this.dataGridViewBase1.CurrentRow;

            if (dgvr == null)
            {
                return null;
            }

            System.Data.DataRowView drv = dgvr.DataBoundItem as System.Data.DataRowView;

            if (drv == null)
            {
                return null;
            }

            DataRow dr = drv.Row;

            if (dr == null)
            {
                return null;
            }

            return new CountryDR(dr);
        }

        /// <summary>
        /// Finds the edited record in the last search result by Oid and refreshes it. If the record
        /// is not in those results, nothing in the grid changes.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                DataSet dataset = callbackObject as DataSet;
                
                if (dataset != null)
                {
                    if (dataset.Tables[0].Rows.Count > 0)
                    {
                        int oid = (int)dataset.Tables[0].Rows[0]["Oid"];

                        foreach (DataRow row in DataTable.Rows)
                        {
                            CountryDR cbr = new CountryDR(row);

                            if (cbr.Oid == oid)
                            {
                                this.UpdateRowFromSelectQuery(oid, row);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Loads the full record through GetCountryDataSet rather than reusing the grid row, then
        /// opens a non-modal editor that calls EditCompleteCallback on accept.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                CountryDR theCurrentRow = this.GetFromCurrentRow();

                if (theCurrentRow == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                else
                {
                    int oid = theCurrentRow.Oid;
                    CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

                    DataSet dataset = cs.GetCountryDataSet(oid);

                    CountryEdit form = new CountryEdit();

                    form.MdiParent = this.MdiParent;
                    form.DataSet = dataset;
                    form.AcceptHandler = new Callback(this.EditCompleteCallback);
                    form.Show();
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                CountryDR theCurrentRow = this.GetFromCurrentRow();

                if (theCurrentRow == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                else
                {
                    int oid = theCurrentRow.Oid;

                    CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

                    // The server delete runs first, so the row leaves the grid only when
                    // DeleteCountry does not throw.
                    cs.DeleteCountry(oid);

                    this.DataTable.Rows.Remove(theCurrentRow.Row);
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Applies the base form's grid setup before the first search, so the initial data appears
        /// with those settings.
        /// </summary>
        private void CountryBrowse_Load(object sender, EventArgs e)
        {
            this.SetDefaultControlDetails(this.dataGridViewBase1);

            this.loadDataSetAndAssignToGrid();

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
        /// AutoGenerateColumns is off, so only Code, Description and Active appear, bound by
        /// DataPropertyName to whatever table is set later. EditProgrammatically keeps cells
        /// read-only to the user, and the binding source typed to CountryDR supplies the column
        /// schema before any search runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountryBrowse));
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
            this.dataGridViewBase1.AutoGenerateColumns = false;
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.activeDataGridViewCheckBoxColumn});
            this.dataGridViewBase1.DataSource = this.bindingSource1;
            this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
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
            this.activeDataGridViewCheckBoxColumn.FillWeight = 50F;
            this.activeDataGridViewCheckBoxColumn.HeaderText = "Active";
            this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
            this.activeDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.CountryDR);
            // 
            // CountryBrowse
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
            this.Name = "CountryBrowse";
            this.Text = "Country Browse";
            this.Load += new System.EventHandler(this.CountryBrowse_Load);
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
    }
}
