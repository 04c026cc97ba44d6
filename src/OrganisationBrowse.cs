/*
 * Shows Organisation rows in a read-only grid, filtered by the Active switch, a code prefix and
 * space-separated keywords that are assembled into SQL text and run through the common service.
 * Add and Edit open OrganisationEdit windows without blocking and register callbacks. When an
 * editor accepts, its callback re-reads that single row by Oid, copies Active, Code and
 * Description into the grid row, then scrolls to and selects it. Delete calls the service first
 * and then drops the row locally. In lookup mode Accept hands the highlighted row to
 * AcceptHandler; otherwise it opens that row for editing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class OrganisationBrowse : BaseBrowseForm
    {
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private DataGridViewBase dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colActive;
        /// <summary>
        /// Result table from the last successful search, bound to the grid; EditCompleteCallback
        /// and HandleDelete work on it, and it stays null until a search returns data.
        /// </summary>
        private System.Data.DataTable DataTable;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganisationBrowse));
            this.switchEdit_Active = new SwitchEdit();
            this.upperCaseEdit_Keywords = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new DataGridViewBase();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.UseVisualStyleBackColor = false;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.UseVisualStyleBackColor = false;
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(483, 326);
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(383, 326);
            this.switchEdit_Active.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(477, 299);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 5;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            this.upperCaseEdit_Keywords.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(110, 299);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label2.Location = new System.Drawing.Point(110, 279);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.upperCaseEdit_Code.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(4, 299);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label1.Location = new System.Drawing.Point(4, 279);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colDescription,
            this.colActive});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(3, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(586, 276);
            this.dataGridView1.TabIndex = 0;
            this.colCode.DataPropertyName = "Code";
            this.colCode.FillWeight = 50F;
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.FillWeight = 200F;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colActive.DataPropertyName = "Active";
            this.colActive.FillWeight = 50F;
            this.colActive.HeaderText = "Active";
            this.colActive.Name = "colActive";
            this.colActive.ReadOnly = true;
            this.colActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "OrganisationBrowse";
            this.Text = "Organisation Browse";
            this.Load += new System.EventHandler(this.OrganisationBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public OrganisationBrowse()
            : base()
        {
            InitializeComponent();
        }

        #region Private Methods
        /// <summary>
        /// Shared by the full search and the single-row refresh, so both return the same columns.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql = "SELECT ";
            sql += " Organisation.*";
            sql += " FROM Organisation ";
            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // This clause is true for every stored row and lets each optional filter below begin
            // with AND.
            string whereSql = " WHERE Organisation.OID is not null ";
            if (this.switchEdit_Active.Checked)
            {
                whereSql += " AND Organisation.Active = 1";
            }
            if (!String.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
            {
                // The code filter is a prefix match: typing "AB" adds like 'AB%'.
                string escapedStr = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
                whereSql = whereSql + " AND Organisation.Code like '" + escapedStr + "%'";
            }
            if (!String.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
            {
                string allWords = this.upperCaseEdit_Keywords.Text;
                string sqlWhereChunk = "";
                // Each space-separated word adds its own AND clause, so every word must appear
                // somewhere in code plus a space plus description; "RED BOX" adds one clause with
                // '%RED%' and one with '%BOX%'. Coalesce turns a null column into an empty string
                // so the concatenation is not null.
                for (int i = 0; i < HelperString.FieldCount(allWords, ' '); i++)
                {
                    string sqlSafeTextChunk = HelperString.SqlSafe(HelperString.Field(allWords, i, ' '));
                    sqlWhereChunk = sqlWhereChunk + " AND " + "coalesce(Organisation.Code,'') +' '+ coalesce(Description,'') like '%" + sqlSafeTextChunk + "%' ";
                }
                whereSql = whereSql + sqlWhereChunk;
            }
            string sql = GetBaseSelectSql();
            sql += whereSql;
            sql += " ORDER BY Organisation.Code ";
            CommonService client = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = client.GetDataSetFromSql(sql);
            // A null result clears the grid's binding instead of leaving the previous rows on
            // screen.
            if (dataSet != null)
            {
                this.DataTable = dataSet.Tables[0];
                this.dataGridView1.DataSource = this.DataTable;
            }
            else
            {
                this.dataGridView1.DataSource = null;
            }
        }

        #endregion Private methods

        #region ILookedUp Methods

        public override bool HandleAccept()
        {
            // Lookup mode: the highlighted row is returned to the caller and true lets the browse
            // close.
            if (this.InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        // Any exception here, such as no highlighted row, is caught below, shown
                        // in the status strip, and returns false so the browse stays open.
                        System.Data.DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridView1);
                        OrganisationDR dr = new OrganisationDR(dataRow);
                        this.AcceptHandler(dr);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    StatusStripText = ex.Message;
                    return false;
                }
            }
            else
            {
                // Not in a lookup, edit highlighted row
                HandleEdit();
                // Returning false keeps the browse open behind the editor it just opened.
                return false;
            }
        }

        #endregion ILookedUp Methods

        #region IBaseForm Methods

        /// <summary>
        /// Clear all search parameters and refresh grid containing all available data
        /// </summary>
        public override void HandleClear()
        {
            // Resets the filters to their designer defaults, with Active checked, before searching
            // again.
            this.switchEdit_Active.Checked = true;
            this.upperCaseEdit_Code.Text = "";
            this.upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }

        /// <summary>
        /// Populate the Browse screen with rows matching given criteria
        /// </summary>
        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            this.dataGridView1.Focus();
        }
        #endregion IBaseForm Methods

        #region Browse Screen Stub Methods

        /// <summary>
        /// Re-reads one Organisation by Oid and copies three fields into browseRow only when
        /// exactly one row comes back. The grid search below still runs either way, finds the grid
        /// row bound to browseRow by reference and makes it the current, selected row.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql();
            sql += " WHERE Organisation.Oid=" + oid + " ";
            CommonService client = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = client.GetDataSetFromSql(sql);
            // There should be only one row in dataSet.Tables[0]
            if (dataSet != null && dataSet.Tables[0].Rows.Count == 1)
            {
                DataRow updatedRow = dataSet.Tables[0].Rows[0];
                OrganisationDR toDR = new OrganisationDR(browseRow);
                OrganisationDR fromDR = new OrganisationDR(updatedRow);
                toDR.Active = fromDR.Active;
                toDR.Code = fromDR.Code;
                toDR.Description = fromDR.Description;
            }
            // Update the Grid
            foreach (DataGridViewRow gridRow in dataGridView1.Rows)
            {
                System.Data.DataRowView row = (DataRowView)gridRow.DataBoundItem;
                if (row.Row == browseRow)
                {
                    // Scrolls only when the row is off screen, so a visible row does not make the
                    // grid jump.
                    if (!gridRow.Displayed)
                    {
                        dataGridView1.FirstDisplayedScrollingRowIndex = gridRow.Index;
                    }
                    dataGridView1.CurrentCell = gridRow.Cells[0];
                    gridRow.Selected = true;
                    gridRow.Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Runs when an add editor accepts, receiving the DataSet it returned. If the grid has no
        /// table yet, one is built from the Organisation column definitions. An empty row is added,
        /// its Oid is taken from the first returned row, and the select query fills the remaining
        /// fields and selects it.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The editor can outlive the browse, so the callback does nothing once this form
                // is gone.
                if (this.IsDisposed)  // If user has already closed screen by time we start processing
                {
                    return;
                }
                DataSet returnDataSet = callBackObject as DataSet;
                if (returnDataSet == null)
                {
                    return;
                }
                DataTable browseTable = this.dataGridView1.DataSource as DataTable;
                if (browseTable == null)
                {
                    browseTable = new DataTable();
                    VeldazoDR.AddColumnsToTable(browseTable, OrganisationDR.DBColumnDefinitions);
                    this.dataGridView1.DataSource = browseTable;
                }
                DataRow newBrowseRow = browseTable.NewRow();
                browseTable.Rows.Add(newBrowseRow);
                OrganisationDR newDR = new OrganisationDR(returnDataSet.Tables[0].Rows[0]);
                newBrowseRow["Oid"] = newDR.Oid;
                UpdateRowFromSelectQuery(newDR.Oid, newBrowseRow);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Builds a detached one-row "Organisation" table with Active true, Code "NEW" and
        /// Description "New", then opens the editor on it. The editor is not modal; the grid
        /// changes only when AddCompleteCallback runs.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                System.Data.DataTable dataTable = new DataTable("Organisation");
                VeldazoDR.AddColumnsToTable(dataTable, OrganisationDR.DBColumnDefinitions);
                DataRow dataRow = dataTable.NewRow();
                OrganisationDR newDR = new OrganisationDR(dataRow);
                newDR.Active = true;
                newDR.Code = "NEW";
                newDR.Description = "New";
                dataTable.Rows.Add(dataRow);
                OrganisationEdit winEdit = new OrganisationEdit();
                winEdit.MdiParent = this.MdiParent;
                winEdit.DataSet = new DataSet();
                winEdit.DataSet.Tables.Add(dataTable);
                winEdit.AcceptHandler = new Callback(this.AddCompleteCallback);
                winEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Returns null at each missing link, meaning no current row, no bound DataRowView or no
        /// DataRow, so callers can report that nothing is highlighted.
        /// </summary>
        private OrganisationDR GetFromCurrentRow()
        {
            DataGridViewRow currentRow = this.dataGridView1.CurrentRow;
            if (currentRow == null)
            {
                return null;
            }
            DataRowView drView = currentRow.DataBoundItem as DataRowView;
            if (drView == null)
            {
                return null;
            }
            DataRow dataRow = drView.Row;
            if (dataRow == null)
            {
                return null;
            }
            return new OrganisationDR(dataRow);
        }

        /// <summary>
        /// Runs when an edit editor accepts; it scans DataTable for the row with the returned Oid
        /// and refreshes only that one. If no row matches, the grid is left as it was.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)  // If user has already closed screen by time we start processing
            {
                return;
            }
            try
            {
                System.Data.DataSet returnDataSet = callbackObject as System.Data.DataSet;
                if (returnDataSet != null && returnDataSet.Tables[0].Rows.Count > 0)
                {
                    // A direct cast, so the returned Oid column must hold an int.
                    int oid = (int)returnDataSet.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow gridRow in this.DataTable.Rows)
                    {
                        OrganisationDR dr = new OrganisationDR(gridRow);
                        if (dr.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, gridRow);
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
                OrganisationDR currentDR = GetFromCurrentRow();
                if (currentDR == null)
                {
                    // Thrown to reach the shared catch, which puts this message in the status
                    // strip.
                    throw new Exception("Highlighted record not found to edit");
                }
                int currentOid = currentDR.Oid;
                CommonService client = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The editor is given a DataSet freshly fetched from the service for this Oid
                // rather than the grid row itself, so edits do not touch the grid until the
                // callback copies them.
                DataSet dataSet = client.GetOrganisationDataSet(currentOid);
                OrganisationEdit winEdit = new OrganisationEdit();
                winEdit.MdiParent = this.MdiParent;
                winEdit.DataSet = dataSet;
                winEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
                winEdit.Show();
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
                OrganisationDR currentDR = GetFromCurrentRow();
                if (currentDR == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int currentOid = currentDR.Oid;
                CommonService client = ClientApplicationManager.Instance.Factory.GetCommonService();
                client.DeleteOrganisation(currentOid);
                // Reached only if the service call did not throw, so a failed delete leaves the
                // row in the grid.
                this.DataTable.Rows.Remove(currentDR.Row);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        #endregion Browse Screen Stub Methods

        private void OrganisationBrowse_Load_1(object sender, EventArgs e)
        {
            // Applies the grid's default settings, then runs the first search with the designer
            // defaults: Active checked and empty code and keywords.
            SetDefaultControlDetails(this.dataGridView1);
            loadDataSetAndAssignToGrid();
            this.dataGridView1.Focus();
        }
    }
}
