/*
 * Lists branches in a grid and opens edit windows to add or change them.
 * loadDataSetAndAssignToGrid builds one SQL statement from the search controls and binds the
 * result to the grid. That result is also kept in the DataTable field, which EditCompleteCallback
 * and HandleDelete read later. Add and edit open a BranchEdit window that is not modal, and the
 * window reports back through a callback. Each callback re-reads the saved branch by Oid with
 * UpdateRowFromSelectQuery, then scrolls to that grid row and selects it. The Load handler runs
 * the first search, so the grid is filled as soon as the form opens.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using Veldazo;
using Veldazo.VeldazoV7DataDefinition;
using Veldazo.LLC.Common.VeldazoV7DataDefinition;
namespace Veldazo {
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Browse Form for branches with code, keyword, active and staff branch search modifiers
    /// </summary>
    public class BranchBrowse : BaseBrowseForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The public switch and edit fields are the search filters that loadDataSetAndAssignToGrid
        /// reads, and code outside the form can set them before a search runs.
        /// </summary>
        public Veldazo.SwitchEdit switchEdit_Active;
        public Veldazo.UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public Veldazo.UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private Veldazo.DataGridViewBase dataGridView1;
        public Veldazo.SwitchEdit switchEdit_StaffInputBranch;
        public SwitchEdit switchEdit_StaffReportingBranch;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewCheckBoxColumn Active;

        /// <summary>
        /// Holds the table bound to the grid by the last search that returned data; it stays null
        /// until then and is left unchanged when a search returns no data set.
        /// </summary>
        private System.Data.DataTable DataTable;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Veldazo.BranchBrowse));
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new Veldazo.DataGridViewBase();
            this.switchEdit_StaffInputBranch = new Veldazo.SwitchEdit();
            this.switchEdit_StaffReportingBranch = new Veldazo.SwitchEdit();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(159, 525);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(269, 525);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(489, 525);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(379, 525);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Location = new System.Drawing.Point(489, 449);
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
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(4, 492);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(4, 472);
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
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(4, 449);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(4, 429);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Column1,
            this.Active});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(589, 426);
            this.dataGridView1.TabIndex = 0;
            // 
            // switchEdit_StaffInputBranch
            // 
            this.switchEdit_StaffInputBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_StaffInputBranch.Location = new System.Drawing.Point(269, 449);
            this.switchEdit_StaffInputBranch.Name = "switchEdit_StaffInputBranch";
            this.switchEdit_StaffInputBranch.Size = new System.Drawing.Size(198, 20);
            this.switchEdit_StaffInputBranch.TabIndex = 103;
            this.switchEdit_StaffInputBranch.Text = "Staff Input Branch Restriction";
            this.switchEdit_StaffInputBranch.UseVisualStyleBackColor = true;
            // 
            // switchEdit_StaffReportingBranch
            // 
            this.switchEdit_StaffReportingBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_StaffReportingBranch.Location = new System.Drawing.Point(269, 475);
            this.switchEdit_StaffReportingBranch.Name = "switchEdit_StaffReportingBranch";
            this.switchEdit_StaffReportingBranch.Size = new System.Drawing.Size(198, 20);
            this.switchEdit_StaffReportingBranch.TabIndex = 104;
            this.switchEdit_StaffReportingBranch.Text = "Staff Reporting Branch Restriction";
            this.switchEdit_StaffReportingBranch.UseVisualStyleBackColor = true;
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
            this.Column1.DataPropertyName = "CompanyCode";
            this.Column1.HeaderText = "Company";
            this.Column1.Name = "Column1";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            // 
            // BranchBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 573);
            this.Controls.Add(this.switchEdit_StaffReportingBranch);
            this.Controls.Add(this.switchEdit_StaffInputBranch);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "BranchBrowse";
            this.Text = "Branch Browse";
            this.Load += new System.EventHandler(this.BranchBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.switchEdit_StaffInputBranch, 0);
            this.Controls.SetChildIndex(this.switchEdit_StaffReportingBranch, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Class Constructor
        /// </summary>
        public BranchBrowse() {
            InitializeComponent();
        }
        /// <summary>
        /// Used by both the full search and the single-row refresh, so refreshed rows get the same
        /// columns as searched ones; the LEFT OUTER JOIN keeps branches with no company, whose
        /// CompanyCode is then null; CompanyCode feeds the grid's Company column.
        /// </summary>
        private string GetBaseSelectSql() {
            string returnValue = "SELECT ";
            returnValue += " Branch.*, ";
            returnValue += " Company.Code as CompanyCode,  ";
            returnValue += " Company.Description  as CompanyDescription ";
            returnValue += " FROM Branch ";
            returnValue += "	LEFT OUTER JOIN Company  on Company.oid = Branch.Company ";
            return returnValue;
        }
        private void loadDataSetAndAssignToGrid() {
            // This condition always holds and only gives the WHERE clause a start, so every
            // optional filter below can be appended with a leading AND.
            string sqlRestriction = " WHERE Branch.OID is not null ";

            if (switchEdit_Active.Checked) {
                sqlRestriction += " AND Branch.Active = 1";
            }
            // A prefix match on Branch.Code; for example, code text "NO" adds LIKE 'NO%'.
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text)) {
                string sqlCode = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                sqlRestriction += " AND Branch.Code like '" + sqlCode + "%'";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text)) {
                string keywordsString = upperCaseEdit_Keywords.Text;
                // Adds one AND clause for each space-separated field returned by
                // HelperString.Field, so a row must contain every keyword somewhere in "Code
                // Description"; for example, "NORTH WEST" adds two LIKE '%…%' clauses.
                for (int i = 0; i < HelperString.FieldCount(keywordsString, ' '); i++) {
                    string keyword = HelperString.SqlSafe(HelperString.Field(keywordsString, i, ' '));
                    sqlRestriction += " AND coalesce(Branch.Code,'') +' '+ coalesce(Branch.Description,'') like '%" + keyword + "%' ";
                }
            }

            // Appends the restriction text built from the client's staff input branch table; the
            // reporting switch below uses the same builder with the reporting table, and both can
            // apply at once.
            if (switchEdit_StaffInputBranch.Checked) {
                sqlRestriction += StaffInputBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffInputBranchDT);
            }
            if (switchEdit_StaffReportingBranch.Checked) {
                sqlRestriction += StaffInputBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffReportingBranchDT);
            }



            string sql = GetBaseSelectSql();
            sql += sqlRestriction;
            sql += " ORDER BY Branch.Code ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = service.GetDataSetFromSql(sql);
            // When the service returns no data set, the grid is unbound so it shows no rows.
            if (dataSet != null) {
                DataTable = dataSet.Tables[0];
                DataTable.Columns.Add("GeneralLedgerAccountGroupString", typeof(string));


                foreach (DataRow dataRow in DataTable.Rows) {
                    BranchDR dr = new BranchDR(dataRow);

                }
                // The grid columns take their values from the table columns named in their
                // DataPropertyName settings: Code, Description, CompanyCode and Active.
                dataGridView1.DataSource = DataTable;
            } else {
                dataGridView1.DataSource = null;
            }

        }

        /// <summary>
        /// Execute the TickTock.Accept Command
        /// Override of base because we are a browse window
        /// </summary>
        public override bool HandleAccept() {
            // In lookup mode the highlighted row is wrapped in a BranchDR and passed to
            // AcceptHandler; true reports success, while any exception goes to the status strip
            // and returns false; outside lookup mode the highlighted row opens for editing
            // instead, and false is returned.
            if (InLookup) {
                try {
                    if (AcceptHandler != null) {
                        DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);
                        BranchDR returnValue = new BranchDR(dr);
                        AcceptHandler(returnValue);
                    }
                } catch (Exception e) {
                    StatusStripText = e.Message;
                    return false;
                }
                return true;
            } else {
                HandleEdit();
                return false;
            }

        }
        public override void HandleClear() {
            // Resets the filters to active branches only with empty code and keywords, then
            // searches again; the two staff switches keep their current state.
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }
        public override void HandleSearch() {
            loadDataSetAndAssignToGrid();
            dataGridView1.Focus();
        }

        /// <summary>
        /// queries the database and copies the single result set into the input DataRow
        /// repositioning and selecting the newly edited row
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow) {
            // Copies the freshly queried values into browseRow only when exactly one row comes
            // back for the Oid.
            string sql = GetBaseSelectSql();
            sql += " WHERE Branch.Oid=" + oid + " ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = service.GetDataSetFromSql(sql);
            if (dataSet != null && dataSet.Tables[0].Rows.Count == 1) {
                DataRow fromDataRow = dataSet.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(fromDataRow, browseRow);
            }
            foreach (DataGridViewRow gridViewRow in dataGridView1.Rows) {
                DataRowView drv = (DataRowView)gridViewRow.DataBoundItem;
                DataView dv = drv.DataView;
                // Matches the grid row by reference to the very DataRow passed in; the first match
                // is scrolled into view if it is hidden, then made current and selected.
                if ((object)drv.Row == (object)browseRow) {
                    if (!gridViewRow.Displayed) {
                        dataGridView1.FirstDisplayedScrollingRowIndex =
                            gridViewRow.Index;
                    }
                    dataGridView1.CurrentCell = gridViewRow.Cells[0];
                    gridViewRow.Selected = true;
                    gridViewRow.Cells[0].Selected = true;
                    break;
                }
            }
        }


        /// <summary>
        /// Accept callback from the add window: it does nothing if this form is already disposed or
        /// the argument is not a DataSet; otherwise it appends a row for the new branch and fills
        /// that row from the database.
        /// </summary>
        private void AddCompleteCallback(object callBackObject) {
            try {
                if (IsDisposed) {
                    return;
                }

                DataSet completedDataSet = callBackObject as DataSet;
                if (completedDataSet == null) {
                    return;
                }

                DataTable dataTable = dataGridView1.DataSource as DataTable;
                if (dataTable == null) {
                    // When no table is bound yet, the grid gets an empty table with the branch
                    // database columns so the new row has somewhere to go.
                    dataTable = new DataTable();
                    VeldazoDR.AddColumnsToTable(dataTable, BranchDR.DBColumnDefinitions);
                    dataGridView1.DataSource = dataTable;
                }
                DataRow row = dataTable.NewRow();
                // The row is added before it is filled, so it is already bound to the grid when
                // UpdateRowFromSelectQuery looks for it to select.
                dataTable.Rows.Add(row);

                BranchDR returnValue = new BranchDR(completedDataSet.Tables[0].Rows[0]);
                // Only Oid is taken from the saved data; every other column comes from the
                // re-query, which uses the same SELECT as the search.
                row["Oid"] = returnValue.Oid;
                UpdateRowFromSelectQuery(returnValue.Oid, row);
            } catch (Exception e) {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Virtual function which is executed by the base class when TickTock.Add is executed
        /// </summary>
        public override void HandleAdd() {
            // Builds a one-row "Branch" table with default values, plus an empty "ContactPoint"
            // table, and opens BranchEdit without waiting; a saved branch comes back through
            // AddCompleteCallback.
            try {
                // Create the dataset to pass to the edit window to save - note this just gets thrown away if they cancel...
                System.Data.DataTable dataTable = new System.Data.DataTable("Branch");
                VeldazoDR.AddColumnsToTable(dataTable, BranchDR.DBColumnDefinitions);
                BranchDR.AddNonDBColumnsToTable(dataTable);
                DataRow newDataRow = dataTable.NewRow();
                BranchDR dr = new BranchDR(newDataRow);

                // Initialize all the values
                dr.Active = true;
                dr.Code = "NEW";
                dr.Description = "New";

                // The row is added to the table only after its default values are set.
                dataTable.Rows.Add(newDataRow);

                DataTable dtContactPoint = new System.Data.DataTable("ContactPoint");
                VeldazoDR.AddColumnsToTable(dtContactPoint, ContactPointDR.DBColumnDefinitions);

                BranchEdit windowEdit = new BranchEdit();
                windowEdit.MdiParent = MdiParent;
                windowEdit.DataSet = new DataSet();
                windowEdit.DataSet.Tables.Add(dataTable);
                windowEdit.DataSet.Tables.Add(dtContactPoint);
                windowEdit.AcceptHandler = AddCompleteCallback;
                windowEdit.Show();
            } catch (Exception e) {
                StatusStripText = e.Message;
            }

        }

        /// <summary>
        /// helper to extract from the currentrow
        /// </summary>
        private BranchDR GetFromCurrentRow() {
            // Returns null when there is no current grid row, the row is not bound to a
            // DataRowView, or that view has no row; callers turn null into an error message.
            DataGridViewRow dgvr = this.dataGridView1.CurrentRow;
            if (dgvr == null) {
                return null;
            }
            DataRowView drv = dgvr.DataBoundItem as DataRowView;
            if (drv == null) {
                return null;
            }
            DataRow selectedRow = drv.Row;
            if (selectedRow == null) {
                return null;
            }
            return new BranchDR(selectedRow);
        }

        /// <summary>
        /// callback after edit form has saved...
        ///  wont be within load/save context so
        ///  runs query directly
        ///  browserow is updated from fetched data
        ///  edit form has no way of addressing the browse record to update (not even its owner)
        /// </summary>
        private void EditCompleteCallback(object callbackObject) {
            // Accept callback from the edit window: it takes the Oid from the first row of the
            // saved data set and refreshes the first row in DataTable with that Oid; if no row
            // matches, nothing changes.
            if (this.IsDisposed) {
                return;
            }
            try {
                DataSet completedDataSet = callbackObject as DataSet;
                if (completedDataSet != null && completedDataSet.Tables[0].Rows.Count > 0) {
                    // The cast requires Oid to be a boxed int; any other value throws, and the
                    // exception ends up in the status strip.
                    int oid = (int)completedDataSet.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow browseRow in DataTable.Rows) {
                        BranchDR dr = new BranchDR(browseRow);
                        if (dr.Oid == oid) {
                            UpdateRowFromSelectQuery(oid, browseRow);
                            break;
                        }
                    }
                }
            } catch (Exception e) {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Virtual function which is executed by the base class when TickTock.Edit is executed
        /// </summary>
        public override void HandleEdit() {
            try {
                BranchDR selectedDataRow = GetFromCurrentRow();
                if (selectedDataRow == null) {
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = selectedDataRow.Oid;
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The full branch data set for the selected Oid is loaded from the service and
                // handed to the edit window; the result comes back through EditCompleteCallback.
                DataSet dataSet = service.GetBranchDataSet(true, oid);

                BranchEdit windowEdit = new BranchEdit();
                windowEdit.MdiParent = this.MdiParent;
                windowEdit.DataSet = dataSet;
                windowEdit.AcceptHandler = EditCompleteCallback;
                windowEdit.Show();
            } catch (Exception e) {
                StatusStripText = e.Message;
            }

        }
        /// <summary>
        /// Virtual function which is executed by the base class when TickTock.Delete is executed
        /// </summary>
        public override void HandleDelete() {
            try {
                BranchDR selectedDataRow = GetFromCurrentRow();
                if (selectedDataRow == null) {
                    throw new Exception("Highlighted record not found to delete");
                }
                int selectedOid = selectedDataRow.Oid;
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The branch is deleted on the server first, so if DeleteBranch throws, the row
                // stays in the grid and the message is shown.
                service.DeleteBranch(selectedOid);
                DataTable.Rows.Remove(selectedDataRow.Row);
            } catch (Exception e) {
                StatusStripText = e.Message;
            }

        }




        /// <summary>
        /// Applies the shared grid defaults before the first search fills the grid, then gives the
        /// grid focus.
        /// </summary>
        private void BranchBrowse_Load_1(object sender, EventArgs e) {
            SetDefaultControlDetails(dataGridView1); 
            loadDataSetAndAssignToGrid();
            dataGridView1.Focus();
        }

    }
}
