/*
 * Lists account transaction type records in a grid, filtered by an active switch, a code prefix,
 * keywords and an input-type selection. The filters become a WHERE clause appended to a shared
 * base SELECT. The result comes from the common service and gets display-string columns added
 * before it is bound to the grid. Add and edit open an edit form that calls back on accept; the
 * callback re-reads that one record by Oid, copies it into its grid row, then scrolls to the row
 * and selects it. In lookup mode, accept passes the highlighted record to the caller's handler
 * instead of opening an edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;


namespace Veldazo
{
    public class AccountTransactionTypeBrowse : BaseBrowseForm
    {
        private System.ComponentModel.IContainer components = null;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private DataGridViewBase dataGridView1;
        private System.Windows.Forms.Label label3;
        public BaseCombo baseCombo_InputType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInputTypeString;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLedgerString;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnalysisString;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAllocationTypeString;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPostInterestPaid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPostInterestCharged;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colReportTaxDepartmentInterest;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colReportTaxDepartmentWithholdingTax;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colActive;
        /// <summary>
        /// Holds the table from the last search. EditCompleteCallback and HandleDelete work on this
        /// table, so they rely on a search having run first. It is named like its type, so the code
        /// spells out System.Data.DataTable wherever it means the type.
        /// </summary>
        private System.Data.DataTable DataTable;

        public AccountTransactionTypeBrowse()
            : base()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates the combo.
            // loadDataSetAndAssignToGrid casts SelectedValue straight to this enum, so the combo
            // has to hold these enum values with one of them selected.
            baseCombo_InputType.InitialiseComboUsingEnum(typeof(enumAccountTransactionInputTypeSelection), enumAccountTransactionInputTypeSelection.All);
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
        /// The derived string columns bind through DataPropertyName to columns that
        /// loadDataSetAndAssignToGrid adds after each fetch. The four hidden check box columns have
        /// no DataPropertyName, so they never show data. Each SetChildIndex(…, 0) moves a control
        /// to the front, so the last one called ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountTransactionTypeBrowse));
            this.switchEdit_Active = new SwitchEdit();
            this.upperCaseEdit_Keywords = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new DataGridViewBase();
            this.label3 = new System.Windows.Forms.Label();
            this.baseCombo_InputType = new BaseCombo();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInputTypeString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLedgerString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnalysisString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllocationTypeString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPostInterestPaid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPostInterestCharged = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colReportTaxDepartmentInterest = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colReportTaxDepartmentWithholdingTax = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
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
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(359, 460);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 7;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(154, 460);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(193, 20);
            this.upperCaseEdit_Keywords.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(154, 440);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(3, 460);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(141, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(3, 440);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 20);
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
            this.colCode,
            this.colDescription,
            this.colInputTypeString,
            this.colLedgerString,
            this.colAnalysisString,
            this.colAllocationTypeString,
            this.colPostInterestPaid,
            this.colPostInterestCharged,
            this.colReportTaxDepartmentInterest,
            this.colReportTaxDepartmentWithholdingTax,
            this.colActive});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(2, 1);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(786, 428);
            this.dataGridView1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(3, 480);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Input Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_InputType
            // 
            this.baseCombo_InputType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_InputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_InputType.Location = new System.Drawing.Point(3, 500);
            this.baseCombo_InputType.Name = "baseCombo_InputType";
            this.baseCombo_InputType.Size = new System.Drawing.Size(141, 21);
            this.baseCombo_InputType.TabIndex = 4;
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "Code";
            this.colCode.FillWeight = 50F;
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.FillWeight = 300F;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // colInputTypeString
            // 
            this.colInputTypeString.DataPropertyName = "InputTypeString";
            this.colInputTypeString.HeaderText = "Input Type ";
            this.colInputTypeString.Name = "colInputTypeString";
            // 
            // colLedgerString
            // 
            this.colLedgerString.DataPropertyName = "LedgerString";
            this.colLedgerString.HeaderText = "Ledger";
            this.colLedgerString.Name = "colLedgerString";
            // 
            // colAnalysisString
            // 
            this.colAnalysisString.DataPropertyName = "AnalysisString";
            this.colAnalysisString.HeaderText = "Analysis";
            this.colAnalysisString.Name = "colAnalysisString";
            // 
            // colAllocationTypeString
            // 
            this.colAllocationTypeString.DataPropertyName = "AllocationTypeString";
            this.colAllocationTypeString.HeaderText = "Allocation Type";
            this.colAllocationTypeString.Name = "colAllocationTypeString";
            // 
            // colPostInterestPaid
            // 
            this.colPostInterestPaid.HeaderText = "Post Interest Paid";
            this.colPostInterestPaid.Name = "colPostInterestPaid";
            this.colPostInterestPaid.ReadOnly = true;
            this.colPostInterestPaid.Visible = false;
            // 
            // colPostInterestCharged
            // 
            this.colPostInterestCharged.HeaderText = "Post Interest Charged";
            this.colPostInterestCharged.Name = "colPostInterestCharged";
            this.colPostInterestCharged.ReadOnly = true;
            this.colPostInterestCharged.Visible = false;
            // 
            // colReportTaxDepartmentInterest
            // 
            this.colReportTaxDepartmentInterest.HeaderText = "Report Tax Department Interest";
            this.colReportTaxDepartmentInterest.Name = "colReportTaxDepartmentInterest";
            this.colReportTaxDepartmentInterest.ReadOnly = true;
            this.colReportTaxDepartmentInterest.Visible = false;
            // 
            // colReportTaxDepartmentWithholdingTax
            // 
            this.colReportTaxDepartmentWithholdingTax.HeaderText = "Report Tax Department Withholding Tax";
            this.colReportTaxDepartmentWithholdingTax.Name = "colReportTaxDepartmentWithholdingTax";
            this.colReportTaxDepartmentWithholdingTax.ReadOnly = true;
            this.colReportTaxDepartmentWithholdingTax.Visible = false;
            // 
            // colActive
            // 
            this.colActive.DataPropertyName = "Active";
            this.colActive.FillWeight = 50F;
            this.colActive.HeaderText = "Active";
            this.colActive.Name = "colActive";
            this.colActive.ReadOnly = true;
            this.colActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // AccountTransactionTypeBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.baseCombo_InputType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "AccountTransactionTypeBrowse";
            this.Text = "Account Transaction Type Browse";
            this.Load += new System.EventHandler(this.AccountTransactionTypeBrowse_Load_1);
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
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.baseCombo_InputType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Callers append their own WHERE (and, for the search, an ORDER BY) straight after this
        /// text, so it must end at the FROM clause.
        /// </summary>
        private string GetBaseSelectSql()
        {
            // this routine provides the base select sql string to be used by both the refresh() and 
            // update_row_from_selectquery() routines. 

            string value = "SELECT ";

            value += " AccountTransactionType.*";

            value += " FROM AccountTransactionType ";

            return value;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // An always-true first condition, so that every filter below can simply begin with
            // AND.
            string where_clause = " WHERE AccountTransactionType.OID is not null ";

            // When unchecked, no Active condition is added, so active and inactive types are both
            // listed.
            if (switchEdit_Active.Checked)
            {
                where_clause += " AND AccountTransactionType.Active = 1";
            }

            // A prefix match: typing AB gives Code like 'AB%'.
            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string code = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                where_clause += " AND AccountTransactionType.Code like '" + code + "%'";

            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string searchkeywords = upperCaseEdit_Keywords.Text;

                // Keywords are split on spaces and each word adds its own AND. For example "INT
                // PAID" keeps only rows whose code plus description contains both INT and PAID, in
                // any position. The coalesce calls keep a null code or description from making the
                // joined text null, which would drop the row.
                for (int fieldIndex = 0; fieldIndex < HelperString.FieldCount(searchkeywords, ' '); fieldIndex++)
                {
                    string safekeyword = HelperString.SqlSafe(HelperString.Field(searchkeywords, fieldIndex, ' '));
                    where_clause += " AND coalesce(AccountTransactionType.Code, '') +' '+ coalesce(Description,'') like '%" + safekeyword + "%' ";
                }
            }

            // Unboxing a null SelectedValue into the enum throws, so this depends on the
            // constructor having filled the combo and selected All.
            enumAccountTransactionInputTypeSelection selection = (enumAccountTransactionInputTypeSelection)baseCombo_InputType.SelectedValue;

            if (selection != enumAccountTransactionInputTypeSelection.All)
            {

                // User input types are included by all three selections. Contract_Allocation is
                // included by both Contract and General. For example, General matches InputType
                // General, Contract_Allocation or User.
                if (selection == enumAccountTransactionInputTypeSelection.Client_Account)
                {
                    where_clause += " AND ( InputType = " + (int)enumAccountTransactionInputType.Client_Account;
                    where_clause += " OR InputType = " + (int)enumAccountTransactionInputType.User;
                    where_clause += " ) ";
                }
                if (selection == enumAccountTransactionInputTypeSelection.Contract)
                {
                    where_clause += " AND ( InputType = " + (int)enumAccountTransactionInputType.Contract;
                    where_clause += " OR InputType = " + (int)enumAccountTransactionInputType.Contract_Allocation;
                    where_clause += " OR InputType = " + (int)enumAccountTransactionInputType.User;
                    where_clause += " ) ";
                }
                if (selection == enumAccountTransactionInputTypeSelection.General)
                {
                    where_clause += " AND ( InputType = " + (int)enumAccountTransactionInputType.General;
                    where_clause += " OR InputType = " + (int)enumAccountTransactionInputType.Contract_Allocation;
                    where_clause += " OR InputType = " + (int)enumAccountTransactionInputType.User;
                    where_clause += " ) ";
                }
            }

            string orderby = " ORDER BY AccountTransactionType.Code ";

            string selectSql = GetBaseSelectSql();
            selectSql += where_clause;
            selectSql += orderby;

            CommonService WS = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet data = WS.GetDataSetFromSql(selectSql);

            // On a null result the grid is unbound rather than left showing the old rows.
            if (data != null)
            {
                DataTable = data.Tables[0];

                // These columns are added to a table that was just fetched, so repeated searches
                // never add them twice. Their names must match the DataPropertyName of the grid's
                // string columns.
                DataTable.Columns.Add("InputTypeString", typeof(string));
                DataTable.Columns.Add("AllocationTypeString", typeof(string));
                DataTable.Columns.Add("LedgerString", typeof(string));
                DataTable.Columns.Add("AnalysisString", typeof(string));

                // Each row's display strings are the ToString of the matching
                // AccountTransactionTypeDR property, and UpdateRowFromSelectQuery fills them the
                // same way.
                foreach (DataRow row in DataTable.Rows)
                {
                    AccountTransactionTypeDR dr = new AccountTransactionTypeDR(row);
                    row["InputTypeString"] = dr.InputType.ToString();
                    row["AllocationTypeString"] = dr.AllocationType.ToString();
                    row["LedgerString"] = dr.Ledger.ToString();
                    row["AnalysisString"] = dr.Analysis.ToString();
                }

                dataGridView1.DataSource = DataTable;
            }
            else
            {
                dataGridView1.DataSource = null;
            }
        }

        /// <summary>
        /// In lookup mode this returns true after passing the highlighted record to AcceptHandler,
        /// or returns true without a handler. It returns false when an exception occurs, and puts
        /// the message in the status strip. Outside lookup it opens the edit form and returns
        /// false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);

                        AccountTransactionTypeDR RecordSelected = new AccountTransactionTypeDR(dataRow);

                        AcceptHandler(RecordSelected);
                    }
                }
                catch (Exception e)
                {
                    StatusStripText = e.Message;
                    return false;
                }
                return true;
            }

            HandleEdit();
            return false;
        }
        /// <summary>
        /// Resets the filters to the values shown when the form opens, then searches again. A
        /// read-only input-type combo keeps the value it was given.
        /// </summary>
        public override void HandleClear()
        {
            switchEdit_Active.Checked = true;

            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";

            if (!baseCombo_InputType.ReadOnly)
                baseCombo_InputType.SelectedValue = enumAccountTransactionInputTypeSelection.All;

            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridView1.Focus();
        }

        /// <summary>
        /// Re-reads one record by Oid and, only when exactly one row comes back, copies Active,
        /// Code and Description and recomputes the four display strings. No other column of
        /// browseRow is refreshed. It then finds the grid row bound to browseRow by reference,
        /// scrolls to it if it is off screen, and makes its first cell current. This scan runs even
        /// if the fetch returned nothing.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string where_clause = " WHERE AccountTransactionType.Oid=" + oid + " ";

            string selectSql = GetBaseSelectSql();
            selectSql += where_clause;

            CommonService WS = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet data = WS.GetDataSetFromSql(selectSql);

            if (data != null)
            {
                if (data.Tables[0].Rows.Count == 1)
                {
                    DataRow updatedRow = data.Tables[0].Rows[0];

                    AccountTransactionTypeDR DestinationRow = new AccountTransactionTypeDR(browseRow);
                    AccountTransactionTypeDR sourceRow = new AccountTransactionTypeDR(updatedRow);

                    DestinationRow.Active = sourceRow.Active;
                    DestinationRow.Code = sourceRow.Code;
                    DestinationRow.Description = sourceRow.Description;

                    browseRow["InputTypeString"] = sourceRow.InputType.ToString();
                    browseRow["AllocationTypeString"] = sourceRow.AllocationType.ToString();
                    browseRow["LedgerString"] = sourceRow.Ledger.ToString();
                    browseRow["AnalysisString"] = sourceRow.Analysis.ToString();
                }
            }

            foreach (DataGridViewRow dataGridViewRow in dataGridView1.Rows)
            {
                DataRowView dataRowView = (DataRowView)dataGridViewRow.DataBoundItem;
                if (dataRowView.Row == browseRow)
                {
                    if (!dataGridViewRow.Displayed)
                    {
                        dataGridView1.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
                    }
                    dataGridView1.CurrentCell = dataGridViewRow.Cells[0];
                    dataGridViewRow.Selected = true;
                    dataGridViewRow.Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Called by the edit form opened in HandleAdd, with the saved record's DataSet. It does
        /// nothing if this form has been closed or the object is not a DataSet.
        /// </summary>
        private void AddCompleteCallback(Object callBackObject)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                DataSet data = callBackObject as DataSet;

                if (data == null)
                {
                    return;
                }

                System.Data.DataTable table = dataGridView1.DataSource as System.Data.DataTable;

                // The grid has no table when no search has bound one or the last search returned
                // null. In that case a table is built from the database column definitions and
                // bound.
                if (table == null)
                {
                    table = new System.Data.DataTable();
                    VeldazoDR.AddColumnsToTable(table, AccountTransactionTypeDR.DBColumnDefinitions);
                    dataGridView1.DataSource = table;
                }

                // The new row starts empty and gets only its Oid here. UpdateRowFromSelectQuery
                // then fills it from the database. It is appended at the end of the table, not
                // placed in code order.
                DataRow newRow = table.NewRow();
                table.Rows.Add(newRow);

                AccountTransactionTypeDR dr = new AccountTransactionTypeDR(data.Tables[0].Rows[0]);
                newRow["Oid"] = dr.Oid;
                UpdateRowFromSelectQuery(dr.Oid, newRow);

            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Builds a single unsaved row with the defaults Active true, Code NEW and Description New,
        /// wraps it in a new DataSet and opens the edit form modelessly. Any result arrives later
        /// through AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                System.Data.DataTable table = new System.Data.DataTable("AccountTransactionType");
                VeldazoDR.AddColumnsToTable(table, AccountTransactionTypeDR.DBColumnDefinitions);

                DataRow newRow = table.NewRow();
                AccountTransactionTypeDR dr = new AccountTransactionTypeDR(newRow);
                dr.Active = true;
                dr.Code = "NEW";
                dr.Description = "New";

                table.Rows.Add(newRow);

                AccountTransactionTypeEdit form = new AccountTransactionTypeEdit();
                form.MdiParent = MdiParent;
                form.DataSet = new DataSet();
                form.DataSet.Tables.Add(table);

                form.AcceptHandler = AddCompleteCallback;
                form.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Wraps whatever row the grid shows as highlighted. HandleEdit and HandleDelete both start
        /// from this.
        /// </summary>
        private AccountTransactionTypeDR GetFromCurrentRow()
        {
            DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);
            return new AccountTransactionTypeDR(dataRow);
        }

        /// <summary>
        /// Called by the edit form opened in HandleEdit. It finds the browse row with the same Oid
        /// and refreshes only that row. If the record is not in the current results, nothing
        /// changes.
        /// </summary>
        private void EditCompleteCallback(Object callbackObject)
        {
            if (IsDisposed)
            {
                return;
            }

            try
            {
                // the transaction type may have been changed so need to update the browse
                DataSet data = callbackObject as DataSet;

                if (data != null)
                {
                    if (data.Tables[0].Rows.Count > 0)
                    {
                        // The cast needs the Oid column to hold a boxed int.
                        int oid = (int)data.Tables[0].Rows[0]["Oid"];

                        foreach (DataRow browseRow in DataTable.Rows)
                        {
                            AccountTransactionTypeDR dr = new AccountTransactionTypeDR(browseRow);

                            if (dr.Oid == oid)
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
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Rather than passing the grid row, it fetches the record afresh from the account service
        /// by Oid and hands that DataSet to the edit form.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                AccountTransactionTypeDR dr = GetFromCurrentRow();
                if (dr == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = dr.Oid;
                AccountService WS = ClientApplicationManager.Instance.Factory.GetAccountService();
                DataSet data = WS.GetAccountTransactionTypeDataSet(oid);

                AccountTransactionTypeEdit form = new AccountTransactionTypeEdit();
                form.MdiParent = MdiParent;
                form.DataSet = data;

                form.AcceptHandler = EditCompleteCallback;

                form.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        // allow users to delete a transaction type in browse
        public override void HandleDelete()
        {
            try
            {
                AccountTransactionTypeDR dr = GetFromCurrentRow();
                if (dr == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int oid = dr.Oid;
                AccountService WS = ClientApplicationManager.Instance.Factory.GetAccountService();
                // The server delete runs first. The row leaves the table only if it returns
                // without an exception; otherwise the row stays and the message goes to the status
                // strip.
                WS.DeleteAccountTransactionType(oid);

                this.DataTable.Rows.Remove(dr.Row);

            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Applies the shared grid settings, then runs the first search with the default filters:
        /// active only, empty code and keywords, All input types.
        /// </summary>
        private void AccountTransactionTypeBrowse_Load_1(object sender, EventArgs e)
        {
            this.SetDefaultControlDetails(this.dataGridView1);
            this.loadDataSetAndAssignToGrid();
            this.dataGridView1.Focus();
        }
    }
}
