/*
 * Lists pay groups in a grid, filtered by an active switch, a code prefix and space-separated
 * keywords, and starts add, edit and delete from the selected row. The Load handler fetches the
 * two services, then loadDataSetAndAssignToGrid builds a SQL query from the filter controls, fills
 * the client-side FrequencyString column and binds the first table to the grid. Add and edit open
 * a non-modal PayGroupEdit form whose accept callback later inserts or refreshes a single grid row
 * by Oid through UpdateRowFromSelectQuery. Every search and handler calls cService or pService,
 * which stay null until Load has run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Veldazo;

namespace Veldazo
{
    public class PayGroupBrowse : BaseBrowseForm
    {
        System.ComponentModel.IContainer components;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
        /// <summary>
        /// The table last bound by loadDataSetAndAssignToGrid; EditCompleteCallback searches it and
        /// HandleDelete removes rows from it.
        /// </summary>
        private System.Data.DataTable DataTable;
        /// <summary>
        /// Both services are assigned in PayGroupBrowse_Load.
        /// </summary>
        CommonService cService;
        PayrollService pService;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayGroupBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(337, 299);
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
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(113, 299);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 107;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(113, 279);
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
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 299);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(7, 279);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 104;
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
            this.Column3,
            this.Column1,
            this.Column4,
            this.Column2});
            this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(592, 276);
            this.dataGridViewBase1.TabIndex = 103;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Code";
            this.Column3.HeaderText = "Code";
            this.Column3.Name = "Column3";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Description";
            this.Column1.FillWeight = 300F;
            this.Column1.HeaderText = "Description";
            this.Column1.Name = "Column1";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "NextPeriodEndDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column4.HeaderText = "Next Period End Date";
            this.Column4.Name = "Column4";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Active";
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "Active";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // PayGroupBrowse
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
            this.Name = "PayGroupBrowse";
            this.Text = "Pay Group Browse";
            this.Load += new System.EventHandler(this.PayGroupBrowse_Load);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public PayGroupBrowse()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Returns the shared SELECT without a WHERE clause, so callers must append their own
        /// criteria. The SET prefix makes SQL Server treat NULL as empty when concatenating.
        /// FrequencyString starts as an empty placeholder that setNonDBFieldsInDataSet fills on the
        /// client.
        /// </summary>
        string GetBaseSelectSql()
        {
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; " + "SELECT ";
            sql += " PayGroup.*, ";
            sql += " '' as FrequencyString ";
            sql += " FROM PayGroup ";
            return sql;
        }
        void loadDataSetAndAssignToGrid()
        {
            // The always-true seed lets every optional criterion below start with AND.
            string criteriaSql = " WHERE PayGroup.Oid is not null ";
            if (switchEdit_Active.Checked)
            {
                criteriaSql += " AND PayGroup.Active = 1";
            }
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string sqlSafeCode = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // Prefix match: typing AB yields like 'AB%', so ABC matches but XAB does not.
                criteriaSql += " AND PayGroup.Code like '" + sqlSafeCode + "%'";
            }
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keys = upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own AND clause, so a row must contain all of
                // them; WEEK STAFF gives two like '%...%' tests against Code plus Description.
                for (int fieldIndex = 0; fieldIndex < HelperString.FieldCount(keys, ' '); fieldIndex++)
                {
                    string sqlSafeKeyword = HelperString.SqlSafe(HelperString.Field(keys, fieldIndex, ' '));
                    // coalesce treats a null Code or Description as empty, so the other field can
                    // still match.
                    criteriaSql += " AND coalesce(PayGroup.Code,'') +' '+ coalesce(PayGroup.Description,'') like '%" + sqlSafeKeyword + "%' ";
                }
            }

            string selectSql = GetBaseSelectSql();
            selectSql += criteriaSql;
            selectSql += " ORDER BY PayGroup.Code ";

            DataSet ds = cService.GetDataSetFromSql(selectSql);
            // Runs before binding so the grid shows the filled FrequencyString values.
            setNonDBFieldsInDataSet(ds);

            DataTable = ds.Tables[0];
            dataGridViewBase1.DataSource = DataTable;

            // Count.
            StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
            // With results the grid takes focus; with none the code box does, ready for a new
            // search.
            if (DataTable.Rows.Count > 0)
            {
                // Highlight the first row.
                dataGridViewBase1.Focus();
            }
            else
            {
                // No highlight. Put focus in input control to facilitate another search.
                upperCaseEdit_Code.Focus();
            }
        }
        /// <summary>
        /// In lookup mode this wraps the highlighted row in a PayGroupDR and passes it to
        /// AcceptHandler, returning true unless that throws, in which case the message goes to the
        /// status strip and false is returned. Outside lookup it opens the edit form and returns
        /// false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                // Return the selection.
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow itemRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        PayGroupDR dr = new PayGroupDR(itemRow);
                        AcceptHandler(dr);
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
                // Run EditForm.
                HandleEdit();
                return false;
            }
        }
        /// <summary>
        /// Restores the same defaults as the designer, with Active checked and both text boxes
        /// empty, and then searches again.
        /// </summary>
        public override void HandleClear()
        {
            // Reset criteria.
            switchEdit_Active.Checked = true;

            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";

            // Search.
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();

            // Put focus in grid.
            dataGridViewBase1.Focus();
        }
        /// <summary>
        /// Re-queries one pay group by Oid and copies its values into the existing grid row only
        /// when exactly one row comes back; otherwise the row keeps its current values. The row is
        /// scrolled into view in either case.
        /// </summary>
        void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string selectSql = GetBaseSelectSql();
            selectSql += " WHERE PayGroup.Oid=" + oid + " ";

            DataSet ds = cService.GetDataSetFromSql(selectSql);
            setNonDBFieldsInDataSet(ds);
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow sourceRow = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(sourceRow, browseRow);
            }
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }
        /// <summary>
        /// Fills FrequencyString from each row's Frequency in the first table only. The callers
        /// ignore the returned table.
        /// </summary>
        DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable table = ds.Tables[0];
            foreach (DataRow row in table.Rows)
            {
                PayGroupDR dr = new PayGroupDR(row);
                row["FrequencyString"] = dr.Frequency.ToString();
            }
            return table;
        }
        /// <summary>
        /// Accept callback from the add form. It expects a DataSet whose first table's first row
        /// carries the new Oid, and reports any error on the status strip.
        /// </summary>
        void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The edit window can outlive this form, so a callback after closing does nothing.
                if (IsDisposed)
                {
                    return;
                }
                DataSet ds = callBackObject as DataSet;
                if (ds == null)
                {
                    return;
                }
                PayGroupDR dr = new PayGroupDR(ds.Tables[0].Rows[0]);
                DataTable table = dataGridViewBase1.DataSource as DataTable;

                // ASSUMPTION :
                // A Pay Group does not need to validate against a unique key.
                // All new rows can be added, there are no unique key errors.
                // 
                if (table == null)
                {
                    // No entry in the Grid yet.
                    string sql = GetBaseSelectSql();
                    // Oid is an int, so the literal is numeric, for example WHERE PayGroup.Oid =
                    // 42.
                    sql += " WHERE PayGroup.Oid = " + dr.Oid;
                    DataSet dataSet = cService.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(dataSet);
                    dataGridViewBase1.DataSource = dataSet.Tables[0];
                }
                else
                {
                    // Add a new row.
                    DataRow newRow = table.NewRow();
                    // The row is added first and gets its Oid before the re-query. If the query
                    // finds nothing, the row holds only that Oid.
                    table.Rows.Add(newRow);
                    newRow["Oid"] = dr.Oid;
                    UpdateRowFromSelectQuery(dr.Oid, newRow);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Checks create permission against a template table, which throws if creation is not
        /// allowed. It then builds a one-row in-memory table with defaults (Active, code NEW,
        /// description New, default frequency) and hands it to the edit form. Nothing is written to
        /// the database here.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                // Check permissions.
                DataTable template = pService.GetPayGroupNewCrudTable();
                SecurityCrudDR.CheckCreatePermitted(template);

                DataTable table = new DataTable("PayGroup");
                VeldazoDR.AddColumnsToTable(table, PayGroupDR.DBColumnDefinitions);
                DataRow row = table.NewRow();
                PayGroupDR dr = new PayGroupDR(row);
                dr.Active = true;
                dr.Code = "NEW";
                dr.Description = "New";
                dr.Frequency = enumFrequency.DEFAULT;
                table.Rows.Add(row);
                PayGroupEdit edit = new PayGroupEdit();
                // The editor opens as a non-modal MDI child, so this method returns at once and
                // the result arrives later through AddCompleteCallback.
                edit.MdiParent = MdiParent;
                edit.DataSet = new DataSet();
                edit.DataSet.Tables.Add(table);
                edit.AcceptHandler = new Callback(AddCompleteCallback);
                edit.Show();

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Finds the browse row whose Oid matches the saved row by scanning in order and refreshes
        /// only the first match. When the row is not in the current filtered list, nothing changes.
        /// </summary>
        void EditCompleteCallback(object callbackObject)
        {
            if (IsDisposed)
            {
                return;
            }
            try
            {
                DataSet ds = callbackObject as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The cast throws if the Oid column does not hold an int; the catch then
                    // reports the message.
                    int workingOid = (int)ds.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow browseRow in DataTable.Rows)
                    {
                        PayGroupDR temp = new PayGroupDR(browseRow);
                        if (temp.Oid == workingOid)
                        {
                            UpdateRowFromSelectQuery(workingOid, browseRow);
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
        /// <summary>
        /// Opens the editor on data freshly loaded by Oid through pService rather than on the grid
        /// row itself, then refreshes that row through EditCompleteCallback.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                DataRow itemRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                PayGroupDR dr = new PayGroupDR(itemRow);
                int oid = dr.Oid;
                // Get info.
                DataSet ds = pService.GetPayGroupDataSet(oid);

                // Run EditForm.
                PayGroupEdit edit = new PayGroupEdit();
                edit.MdiParent = MdiParent;
                edit.DataSet = ds;
                edit.AcceptHandler = new Callback(EditCompleteCallback);
                edit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Deletes on the server first and removes the grid row only if that call does not throw,
        /// so a failed delete leaves the grid unchanged.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                DataRow itemRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                PayGroupDR dr = new PayGroupDR(itemRow);
                int oid = dr.Oid;

                // Server call.
                pService.DeletePayGroup(oid);

                // Remove bowse row.
                DataTable.Rows.Remove(dr.Row);

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void PayGroupBrowse_Load(object sender, EventArgs e)
        {
            // Every search and handler depends on these services, so they must be set before the
            // first load below.
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            pService = ClientApplicationManager.Instance.Factory.GetPayrollService();

            SetDefaultControlDetails(dataGridViewBase1);

            loadDataSetAndAssignToGrid();

            // Put focus in grid.
            dataGridViewBase1.Focus();
        }
    }
}
