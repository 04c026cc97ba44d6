/*
 * A Windows Forms window lists staff records in a grid and filters them by the active flag, a code
 * prefix, keywords and a branch. It builds the SQL text itself and runs it through CommonService.
 * Search and Clear reload the whole grid. Add and Edit open a StaffEdit window without waiting for
 * it, and its accept callback refreshes one grid row by querying that staff record again by Oid.
 * Delete removes the record through the service and then drops its row from the cached table. The
 * DataTable field holds the last loaded result, and the edit and delete paths look rows up in it,
 * so a load must have run before them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Browse form for staff records: it overrides the base form's accept, clear, search, add, edit
    /// and delete handlers for the filter controls and the grid below.
    /// </summary>
    public class StaffBrowse : BaseBrowseForm
    {
        /// <summary>
        /// The table from the most recent successful load, and the grid's data source. If the
        /// service returns null, this keeps its previous table while the grid is unbound.
        /// </summary>
        DataTable DataTable;
        private System.ComponentModel.IContainer components;
        public Veldazo.SwitchEdit switchEdit_Active;
        public Veldazo.UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public Veldazo.UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private Veldazo.DataGridViewBase dataGridViewBase1;
        private Veldazo.BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;

        //---------------------------------------------------------------------------------------
        // constructor
        //---------------------------------------------------------------------------------------
        public StaffBrowse()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------------------------
        // GetBaseSelectSql
        //---------------------------------------------------------------------------------------
        private string GetBaseSelectSql()
        {
            // Selects every Staff column plus the branch code and the mobile and email text taken
            // from two ContactPoint rows. The LEFT JOINs keep staff with no branch or contact
            // point, and those added columns come back null. The grid binds to the aliases
            // BranchCode, MobilePhone and EmailAddress, so renaming an alias blanks its column.
            // There is no WHERE here; callers append their own.
            var sql = "SELECT ";
            sql += " Staff.*, ";
            sql += " Branch.Code As BranchCode, ";
            sql += " cpm.DeliveryAddress as MobilePhone, ";
            sql += " cpe.DeliveryAddress as EmailAddress ";
            sql += " FROM Staff ";
            sql += " LEFT JOIN ContactPoint cpm on cpm.oid = staff.MobilePhoneContactPoint ";
            sql += " LEFT JOIN ContactPoint cpe on cpe.oid = staff.EmailContactPoint ";
            sql += " LEFT JOIN Branch On Staff.Branch = Branch.Oid ";
            return sql;
        }

        //---------------------------------------------------------------------------------------
        // loadDataSetAndAssignToGrid
        //---------------------------------------------------------------------------------------
        private void loadDataSetAndAssignToGrid()
        {

            // This condition is always true, so every filter below can be appended as " AND ..."
            // without tracking whether it is the first one.
            string selectedString = " WHERE Staff.OID is not null ";

            // ACTIVE
            if (switchEdit_Active.Checked)
            {
                // When the switch is unchecked, no condition is added, so both active and inactive
                // staff are listed.
                selectedString += " AND Staff.Active = 1";
            }

            // CODE
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string SqlSaveCode = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // Prefix match: the code "AB" gives like 'AB%', which matches AB and ABC but not
                // XAB.
                selectedString += " AND Staff.Code like '" + SqlSaveCode + "%'";
            }


            // KEYWORD
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keywords = upperCaseEdit_Keywords.Text;
                // Each keyword adds its own AND clause, so every word must appear somewhere in the
                // code and description joined by a space, in any order. For example, "JOHN SALES"
                // gives one clause with '%JOHN%' and one with '%SALES%'. coalesce keeps a null
                // code or description from making the joined text null.
                for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
                {
                    string keyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
                    selectedString += " AND coalesce(Staff.Code,'') + ' ' + coalesce(Staff.Description,'') like '%" + keyword + "%' ";
                }
            }

            // BRANCH
            if (branchLookUp1.IntValue > 0)
            {

                // An IntValue of 0 or less means no branch is chosen, and no branch condition is
                // added.
                selectedString += " AND Staff.Branch = " + branchLookUp1.IntValue;
            }

            string sql = GetBaseSelectSql();
            sql += selectedString;
            sql += " ORDER BY Staff.Code ";

            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
            // Only the first table of the returned set is used.
            var ds = cs.GetDataSetFromSql(sql);
            if (ds != null)
            {
                DataTable = ds.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
            }
            else
                dataGridViewBase1.DataSource = null;
        }

        //------------------------------------------------------------------------------------
        // handleAccept
        //------------------------------------------------------------------------------------
        public override bool HandleAccept()
        {
            // In lookup mode, this wraps the highlighted row in a StaffDR and hands it to
            // AcceptHandler. It returns true, and also returns true when no handler is set. If
            // anything throws, the message goes to the status strip and it returns false. Outside
            // lookup mode, it opens the editor for the current row and returns false.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        StaffDR staffDR = new StaffDR(dataRow);
                        AcceptHandler(staffDR);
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
                HandleEdit();
                return false;
            }
        }

        //------------------------------------------------------------------------------------
        // handleClear
        //------------------------------------------------------------------------------------
        public override void HandleClear()
        {
            // ACTIVE
            switchEdit_Active.Checked = true;

            // CODE
            upperCaseEdit_Code.Text = "";

            // KEYWORDS
            upperCaseEdit_Keywords.Text = "";

            // Resets the filters to the same defaults the designer sets (Active checked) and
            // reloads the grid.
            HandleSearch();
        }

        //------------------------------------------------------------------------------------
        // handleSearch
        //------------------------------------------------------------------------------------
        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            // Focus moves to the grid after loading, so the keyboard goes straight to the results.
            dataGridViewBase1.Focus();
        }

        //------------------------------------------------------------------------------------
        // UpdateRowFromSelectQuery
        //------------------------------------------------------------------------------------
        void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // Runs the base query again for a single Oid and copies only Active, Code and
            // Description into the browse row through StaffDR. Branch code, phone and email stay
            // as they were. If the query does not return exactly one row, the browse row is left
            // unchanged, but it is still located and selected below.
            string sql = GetBaseSelectSql();
            sql += " WHERE Staff.Oid=" + oid + " ";
            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
            var ds = cs.GetDataSetFromSql(sql);
            if (ds!=null && ds.Tables[0].Rows.Count == 1)
            {
                DataRow saveRow = ds.Tables[0].Rows[0];
                StaffDR bDR = new StaffDR(browseRow);
                StaffDR saveDR = new StaffDR(saveRow);
                bDR.Active = saveDR.Active;
                bDR.Code = saveDR.Code;
                bDR.Description = saveDR.Description;
            }

            // Finds the grid row bound to browseRow. It scrolls that row into view only if it is
            // hidden, then makes its first cell current so that edit and delete act on it.
            foreach (DataGridViewRow r in this.dataGridViewBase1.Rows)
            {
                DataRowView view = ((DataRowView)(r.DataBoundItem));
                if (view.Row == browseRow)
                {
                    if (!r.Displayed)
                    {
                        dataGridViewBase1.FirstDisplayedScrollingRowIndex = r.Index;
                    }
                    dataGridViewBase1.CurrentCell = r.Cells[0];
                    r.Selected = true;
                    r.Cells[0].Selected = true;
                    break;
                }
            }
        }

        //------------------------------------------------------------------------------------
        // AddComplete
        //------------------------------------------------------------------------------------
        void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The editor stays open on its own, so this form may already be closed when the
                // callback arrives.
                if (IsDisposed)
                {
                    return;
                }

                // The callback object is expected to be a DataSet whose first table's first row
                // carries the new Oid. Any other object is ignored.
                DataSet ds = callBackObject as DataSet;
                if (ds == null)
                {
                    return;
                }

                // If the last load left the grid unbound, a new empty table is bound so that the
                // row has somewhere to go.
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
                if (dataTable == null)
                {
                    dataTable = new DataTable();
                    dataGridViewBase1.DataSource = dataTable;
                }

                // The blank row is added before it is filled, so UpdateRowFromSelectQuery can find
                // a bound grid row for it and select it.
                DataRow row = dataTable.NewRow();
                dataTable.Rows.Add(row);

                StaffDR DR = new StaffDR(ds.Tables[0].Rows[0]);
                row["Oid"] = DR.Oid;

                UpdateRowFromSelectQuery(DR.Oid, row);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        //------------------------------------------------------------------------------------
        // HandleAdd
        //------------------------------------------------------------------------------------
        public override void HandleAdd()
        {
            try
            {
                // Starts from a new, empty staff DataSet. Show does not wait, so this method
                // returns at once and the result arrives through AddCompleteCallback.
                DataSet ds = StaffDR.ConstructDataSet();

                var av = new StaffEdit();
                av.MdiParent = this.MdiParent;
                av.DataSet = ds;
                av.AcceptHandler = AddCompleteCallback;
                av.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        //------------------------------------------------------------------------------------
        // GetFromCurrentRow
        //------------------------------------------------------------------------------------
        StaffDR GetFromCurrentRow()
        {
            // Returns null at each step where the current row is missing, unbound or has no
            // DataRow. Callers then turn that null into one error message.
            DataGridViewRow r = dataGridViewBase1.CurrentRow;
            if (r == null)
            {
                return null;
            }
            DataRowView v = r.DataBoundItem as DataRowView;
            if (v == null)
            {
                return null;
            }

            DataRow row = v.Row;
            if (row == null)
            {
                return null;
            }

            return new StaffDR(row);

        }

        //------------------------------------------------------------------------------------
        // EditComplete
        //------------------------------------------------------------------------------------
        void EditCompleteCallback(object callbackObject)
        {
            if (IsDisposed)
            {
                return;
            }

            try
            {

                DataSet ds = callbackObject as DataSet;
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The Oid column is cast straight to int. The cached table is scanned in
                        // order for a matching row. If the edited record is not in the current
                        // result, nothing in the grid changes.
                        int oid = (int)ds.Tables[0].Rows[0]["Oid"];
                        foreach (DataRow row in DataTable.Rows)
                        {
                            var dr = new StaffDR(row);
                            if (dr.Oid == oid)
                            {
                                UpdateRowFromSelectQuery(oid, row);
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

        //------------------------------------------------------------------------------------
        // HandleEdit
        //------------------------------------------------------------------------------------
        public override void HandleEdit()
        {
            try
            {
                StaffDR DR = GetFromCurrentRow();

                if (DR == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }

                int oid = DR.Oid;

                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The editor gets a freshly loaded staff DataSet for this Oid, not the grid row
                // itself. Its result comes back through EditCompleteCallback.
                DataSet ds = cs.GetStaffDataSet(true, oid, true, true, true);
                var av = new StaffEdit();
                av.MdiParent = this.MdiParent;
                av.DataSet = ds;
                av.AcceptHandler = EditCompleteCallback;
                av.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        //------------------------------------------------------------------------------------
        // HandleDelete
        //------------------------------------------------------------------------------------
        public override void HandleDelete()
        {
            try
            {
                StaffDR DR = GetFromCurrentRow();

                if (DR == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                int oid = DR.Oid;

                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The service delete runs first. The row leaves the cached table only if that call
                // returns without throwing, so a failed delete leaves the grid as it was and shows
                // the message in the status strip.
                cs.DeleteStaff(oid);
                DataTable.Rows.Remove(DR.Row);
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }

        }

        //------------------------------------------------------------------------------------
        // StaffBrowse_Load
        //------------------------------------------------------------------------------------
        private void StaffBrowse_Load(object sender, EventArgs e)
        {
            // Default control details are applied to the grid before the first load fills it.
            SetDefaultControlDetails(dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        //-------------------------------------------------------------------------------------
        // dispose
        //-------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The grid columns bind by DataPropertyName to the query columns Code,
        /// Description, MobilePhone, EmailAddress, Active and BranchCode. The filter controls sit
        /// under the grid and are anchored bottom-left, and the Active switch starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffBrowse));
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.switchEdit_Active.Location = new System.Drawing.Point(527, 294);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(62, 20);
            this.switchEdit_Active.TabIndex = 7;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(101, 294);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(101, 274);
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
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 294);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(83, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 274);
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
            this.Column1,
            this.Column2,
            this.Active,
            this.Column3});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(592, 271);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(321, 294);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(200, 20);
            this.branchLookUp1.TabIndex = 6;
            this.branchLookUp1.Value = 0;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(321, 274);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.Description.FillWeight = 200F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "MobilePhone";
            this.Column1.HeaderText = "Mobile Phone";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "EmailAddress";
            this.Column2.FillWeight = 200F;
            this.Column2.HeaderText = "Email Address";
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
            // Column3
            // 
            this.Column3.DataPropertyName = "BranchCode";
            this.Column3.HeaderText = "Branch";
            this.Column3.Name = "Column3";
            // 
            // StaffBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Name = "StaffBrowse";
            this.Text = "Staff Browse";
            this.Load += new System.EventHandler(this.StaffBrowse_Load);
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
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
