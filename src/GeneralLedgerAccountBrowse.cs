/*
 * A browse screen for general ledger accounts. LoadDataSetAndAssignToGrid builds a SQL WHERE
 * clause from the filter controls (active, remote cash book selection, code prefix, keywords,
 * input type, account type), runs it through the common service, adds a display column for the
 * input indicator and binds the result to the grid. Add and edit open a GeneralLedgerAccountEdit
 * form with a callback. When that form accepts, the callback reads the Oid from the returned
 * DataSet and refreshes or inserts the matching browse row by re-running the base select for that
 * one Oid. Delete goes through the general ledger service and then removes the row locally. The
 * DataTable field is shared by all of these, and every search replaces it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    /// <summary>
    /// Summary description for GeneralLedgerAccountBrowse.
    /// </summary>
    public class GeneralLedgerAccountBrowse : BaseBrowseForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
                 
            // The managed container is disposed only on the disposing path. base.Dispose always
            // runs so the base form releases its own resources.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerAccountBrowse));
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new Veldazo.DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountantCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputIndicator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.baseCombo_InputType = new Veldazo.BaseCombo();
            this.generalLedgerAccountTypeLookUp1 = new Veldazo.GeneralLedgerAccountTypeLookUp();
            this.switchEdit_RemoteCBSelectionPermitted = new Veldazo.SwitchEdit();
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
            this.switchEdit_Active.Location = new System.Drawing.Point(579, 457);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(190, 20);
            this.switchEdit_Active.TabIndex = 9;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(6, 496);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(258, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(6, 476);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(258, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(6, 456);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(6, 436);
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
            this.AccountType,
            this.AccountantCode,
            this.Tax,
            this.InputIndicator,
            this.Active,
            this.Column1});
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(792, 434);
            this.dataGridView1.TabIndex = 0;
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
            // AccountType
            // 
            this.AccountType.DataPropertyName = "GeneralLedgerAccountTypeDescription";
            this.AccountType.FillWeight = 200F;
            this.AccountType.HeaderText = "Account Type";
            this.AccountType.Name = "AccountType";
            // 
            // AccountantCode
            // 
            this.AccountantCode.DataPropertyName = "AccountantCode";
            this.AccountantCode.HeaderText = "Accountant\'s Code";
            this.AccountantCode.Name = "AccountantCode";
            // 
            // Tax
            // 
            this.Tax.DataPropertyName = "TaxDescription";
            this.Tax.FillWeight = 200F;
            this.Tax.HeaderText = "Tax";
            this.Tax.Name = "Tax";
            // 
            // InputIndicator
            // 
            this.InputIndicator.DataPropertyName = "InputIndicatorString";
            this.InputIndicator.HeaderText = "Input Indicator";
            this.InputIndicator.Name = "InputIndicator";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "RemoteCashBookSelectionPermitted";
            this.Column1.HeaderText = "Remote CB Selection Permitted";
            this.Column1.Name = "Column1";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(288, 477);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(258, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Account Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(288, 436);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(258, 20);
            this.label5.TabIndex = 5;
            this.label5.Text = "Input Type";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_InputType
            // 
            this.baseCombo_InputType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_InputType.DataSource = null;
            this.baseCombo_InputType.DisplayMember = "";
            this.baseCombo_InputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_InputType.Location = new System.Drawing.Point(288, 456);
            this.baseCombo_InputType.Name = "baseCombo_InputType";
            this.baseCombo_InputType.ReadOnly = false;
            this.baseCombo_InputType.Size = new System.Drawing.Size(258, 21);
            this.baseCombo_InputType.TabIndex = 6;
            this.baseCombo_InputType.ValueMember = "";
            // 
            // generalLedgerAccountTypeLookUp1
            // 
            this.generalLedgerAccountTypeLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.generalLedgerAccountTypeLookUp1.IntValue = 0;
            this.generalLedgerAccountTypeLookUp1.Location = new System.Drawing.Point(288, 497);
            this.generalLedgerAccountTypeLookUp1.Name = "generalLedgerAccountTypeLookUp1";
            this.generalLedgerAccountTypeLookUp1.ReadOnly = false;
            this.generalLedgerAccountTypeLookUp1.Size = new System.Drawing.Size(258, 20);
            this.generalLedgerAccountTypeLookUp1.TabIndex = 8;
            this.generalLedgerAccountTypeLookUp1.Value = 0;
            // 
            // switchEdit_RemoteCBSelectionPermitted
            // 
            this.switchEdit_RemoteCBSelectionPermitted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_RemoteCBSelectionPermitted.Location = new System.Drawing.Point(579, 496);
            this.switchEdit_RemoteCBSelectionPermitted.Name = "switchEdit_RemoteCBSelectionPermitted";
            this.switchEdit_RemoteCBSelectionPermitted.Size = new System.Drawing.Size(190, 20);
            this.switchEdit_RemoteCBSelectionPermitted.TabIndex = 10;
            this.switchEdit_RemoteCBSelectionPermitted.Text = "Remote CB Selection Permitted";
            this.switchEdit_RemoteCBSelectionPermitted.UseVisualStyleBackColor = true;
            // 
            // GeneralLedgerAccountBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.switchEdit_RemoteCBSelectionPermitted);
            this.Controls.Add(this.baseCombo_InputType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.generalLedgerAccountTypeLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GeneralLedgerAccountBrowse";
            this.Text = "General Ledger Account Browse";
            this.Load += new System.EventHandler(this.GeneralLedgerAccountBrowse_Load);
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
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.baseCombo_InputType, 0);
            this.Controls.SetChildIndex(this.switchEdit_RemoteCBSelectionPermitted, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// When checked, the search adds an Active = 1 filter. HandleClear sets it back to checked,
        /// so after a clear only active accounts show.
        /// </summary>
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private DataGridViewBase dataGridView1;
        private System.Windows.Forms.Label label4;
        private GeneralLedgerAccountTypeLookUp generalLedgerAccountTypeLookUp1;
        private System.Windows.Forms.Label label5;
        public BaseCombo baseCombo_InputType;
        #region Constructor

        /// <summary>
        /// InitializeComponent must run before the combo is filled, because it creates
        /// baseCombo_InputType.
        /// </summary>
        public GeneralLedgerAccountBrowse()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            //  These Combo Boxes are static, and not populated from the server
            //
            baseCombo_InputType.InitialiseComboUsingEnum(typeof(enumGeneralLedgerInputIndicatorSelector), enumGeneralLedgerInputIndicatorSelector.NONE);
            
        }
        #endregion


        #region Private load data methods ( LoadDataSetAndAssignToGrid )

        /// <summary>
        /// Returns The base SQL to get the data to be displayed in the data
        /// grid view
        /// </summary>
        /// <returns></returns>
        private string GetBaseSelectSql()
        {
            // Both left outer joins keep accounts that have no type or tax, leaving their
            // descriptions null. The aliases TaxDescription and
            // GeneralLedgerAccountTypeDescription match the grid columns' DataPropertyName values.
            // There is no WHERE here: the full load and the single-row refresh in
            // UpdateRowFromSelectQuery each append their own. Because both use this select, their
            // result columns stay identical for CopyFromOneRowToAnotherRow.
            string sql = "SELECT GeneralLedgerAccount.*, ";
            sql += " V7Tax.Description as TaxDescription, ";
            sql += " GeneralLedgerAccountType.Description as GeneralLedgerAccountTypeDescription ";
            sql += " FROM GeneralLedgerAccount ";
            sql += " LEFT OUTER JOIN GeneralLedgerAccountType on GeneralLedgerAccountType.Oid =  GeneralLedgerAccount.GeneralLedgerAccountType ";
            sql += " LEFT OUTER JOIN V7Tax on V7Tax.Oid =  GeneralLedgerAccount.Tax ";
            return sql;
        }

        /// <summary>
        /// Queries the database and populates the datagrid view
        /// </summary>
        public void LoadDataSetAndAssignToGrid()
        {
            // The condition is always true. It lets every optional filter below be appended
            // uniformly, starting with AND.
            string sqlWhere = " WHERE GeneralLedgerAccount.OID is not null ";

            if (switchEdit_Active.Checked)
            {
                sqlWhere += " AND GeneralLedgerAccount.Active = 1";
            }
            // Checked restricts the results to accounts flagged for remote cash book selection.
            if (switchEdit_RemoteCBSelectionPermitted.Checked)
            {
                sqlWhere += " AND GeneralLedgerAccount.RemoteCashBookSelectionPermitted = 1";
            }

            // This is a prefix match on either Code or AccountantCode. For example, "40" matches
            // "4010" but not "1400". The text has already been upper-cased by the control and is
            // passed through SqlSafe before being inlined into the literal.
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string code;
                code = upperCaseEdit_Code.Text;
                code = HelperString.SqlSafe(code);    // prevent and sql injection
                
                sqlWhere = sqlWhere + " AND ( GeneralLedgerAccount.Code like '"
                                          + code + "%' OR GeneralLedgerAccount.AccountantCode like '"
                                          + code + "%' ) ";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keyword;
                string keywords = upperCaseEdit_Keywords.Text;
                // The text is split on spaces and each word adds its own AND clause, so every word
                // must appear. For example, "BANK FEE" needs both "BANK" and "FEE" somewhere in
                // the code, accountant code and description joined by spaces. coalesce stops one
                // null column from making the whole concatenation null and the row vanish.
                for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
                {
                    keyword = HelperString.Field(keywords, i, ' ');
                    keyword = HelperString.SqlSafe(keyword);
                    sqlWhere = sqlWhere
                        + " AND coalesce(GeneralLedgerAccount.Code,'') +' '+ coalesce(GeneralLedgerAccount.AccountantCode,'') +' '+ coalesce(GeneralLedgerAccount.Description,'') like '%" + keyword + "%' ";
                }
            }

            // The combo was filled from this enum in the constructor, so SelectedValue unboxes to
            // it. NONE means no input type filter. Any other choice compares its integer value
            // with the stored InputIndicator.
            enumGeneralLedgerInputIndicatorSelector inputIndicator = (enumGeneralLedgerInputIndicatorSelector)baseCombo_InputType.SelectedValue;
            if (inputIndicator != enumGeneralLedgerInputIndicatorSelector.NONE)
            {
                sqlWhere += " AND GeneralLedgerAccount.InputIndicator = " + (int) inputIndicator;
            }

            // 0 means no account type is chosen. The designer and HandleClear both set it, so no
            // type filter is applied.
            int accountType = generalLedgerAccountTypeLookUp1.IntValue;
            if (accountType != 0)
            {
                sqlWhere += " AND GeneralLedgerAccount.GeneralLedgerAccountType = " + accountType;
            }

            // The WHERE must come after the joins and before ORDER BY, so the pieces are
            // concatenated in this order.
            string sql = GetBaseSelectSql();
            sql += sqlWhere;
            sql += " ORDER BY GeneralLedgerAccount.Code ";

            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds;

            ds = service.GetDataSetFromSql(sql);
            // This replaces the shared DataTable. Later deletes and edit callbacks act on this
            // table, not on any earlier search result.
            DataTable = ds.Tables[0];
            
            //
            //  Add columns that need to be displayed
            //
            VeldazoDR.AddColumnToTable(this.DataTable, "InputIndicatorString", typeof(string));

            //
            //  Rows that need to be updated with display text
            //
            foreach (DataRow row in DataTable.Rows)
            {
                // Null indicators leave InputIndicatorString empty. Otherwise the stored value is
                // cast to enumGeneralLedgerInputIndicator and its name is shown in the
                // InputIndicator grid column.
                if (row["InputIndicator"] != DBNull.Value)
                {
                    enumGeneralLedgerInputIndicator rowIndicator;
                    rowIndicator = (enumGeneralLedgerInputIndicator)row["InputIndicator"];
                    row["InputIndicatorString"] = rowIndicator.ToString();
                }
            }

            //
            //  Bind to the data set
            //
            dataGridView1.DataSource = this.DataTable;

            //
            //  Show the number of rows in the status bar
            //
            this.StatusStripText = "Count: " + dataGridView1.Rows.Count;

            // With results, focus goes to the grid for selection. With none, focus returns to the
            // code box so the user can refine the search.
            if (this.DataTable.Rows.Count > 0)
            {
                dataGridView1.Focus();
            }
            else
            {
                upperCaseEdit_Code.Focus();
            }

        }
        //
        //  End ( LoadDataSetAndAssignToGrid )
        //

        #endregion


        /// <summary>
        /// Gets the base data row for the current row.  Returns null if the user has not
        /// selected a row or there are no rows
        /// </summary>
        /// <returns></returns>
        private GeneralLedgerAccountDR GetFromCurrentRow()
        {

            // Each step returns null rather than throwing: no current row, a bound item that is
            // not a DataRowView (for example the grid's new-row placeholder), or no underlying
            // row. Callers turn null into a status message.
            DataGridViewRow dgRow = dataGridView1.CurrentRow;

            if (dgRow == null)
            {
                return  null;
            }
            DataRowView drv = dgRow.DataBoundItem as DataRowView;
            if (drv == null)
                return null;
            DataRow row = drv.Row;
            if (row == null)
            {
                return null;
            }

            // The wrapper is built over the row in the shared DataTable. HandleDelete relies on
            // dr.Row to remove that same row.
            return new GeneralLedgerAccountDR(row);
        }
        /// <summary>
        /// Handles when records are to be accepted.  IF IN lookup, passes the data back
        /// Returns true if the values are valid
        /// </summary>
        /// <returns>False if data not valid</returns>
        public override bool HandleAccept()
        {
            // In lookup mode, the highlighted row is wrapped and handed to AcceptHandler, then
            // true is returned. Any exception, including from the handler, is shown in the status
            // bar and gives false. Outside lookup mode, accept opens the edit form and returns
            // false.
            if (InLookup)
            {
                //
                //  We are returning an object, therefore we dont
                //  want the browse to close
                //
                try
                {
                    //
                    //  See if there is a handler, if there is
                    //  find and return the currently highlighted object
                    //
                    if (this.AcceptHandler != null)
                    {
                        DataRow dataRow;
                        dataRow= dataGridView1.GetHighlightedDataRowFromDataGridView();
                        GeneralLedgerAccountDR dr = new GeneralLedgerAccountDR(dataRow);
                        this.AcceptHandler(dr);
                    }
                }
                catch (Exception error)
                {
                    this.StatusStripText = error.Message;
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

        /// <summary>
        /// Clears any query criteria on the form
        /// </summary>
        public override void HandleClear()
        {
            //  Clears any query criteria on the form
            switchEdit_Active.Checked = true;
            // Resets the code, keyword, account type and input type filters to their defaults,
            // then reloads the grid.
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            generalLedgerAccountTypeLookUp1.IntValue = 0;
            baseCombo_InputType.SelectedValue = enumGeneralLedgerInputIndicatorSelector.NONE;

            //  Then initiate a Search
            HandleSearch();

        }
        /// <summary>
        /// Makes the call to retrieve the data from the database
        /// </summary>
        public override void HandleSearch()
        {
            // Searching always rebuilds the query from the current control values.
            LoadDataSetAndAssignToGrid();
        }

         
        /// <summary>
        /// Adds a new record and displays it in the edit form
        /// </summary>
        public override void HandleAdd()
        {
            // Builds a standalone one-row table from GeneralLedgerAccountDR.DBColumnDefinitions
            // and fills in defaults. The inner try copies settings from the highlighted account
            // when there is one. If anything there throws, the defaults stay. Code is always
            // "NEW", even when other fields are copied.
            try 
            { 
                DataTable dataTable;
                dataTable = new DataTable("GeneralLedgerAccount");
                VeldazoDR.AddColumnsToTable(dataTable, GeneralLedgerAccountDR.DBColumnDefinitions);
                DataRow row = dataTable.NewRow();
                GeneralLedgerAccountDR dr = new GeneralLedgerAccountDR(row);
                dr.Active = true;
                dr.Code = "NEW";
                dr.Description = "New";
                try
                {
                    //
                    //  If a row is currently selected, then some values can be copied as defaults for the new account
                    //
                    DataRow currentRow;
                    currentRow = dataGridView1.GetHighlightedDataRowFromDataGridView();
                    GeneralLedgerAccountDR currentAccountDR = new GeneralLedgerAccountDR(currentRow);
                    dr.Description = currentAccountDR.Description;
                    dr.AccountantCode = currentAccountDR.AccountantCode;
                    dr.CheckMonthly = currentAccountDR.CheckMonthly;
                    dr.OnlyPostBranch = currentAccountDR.OnlyPostBranch;
                    dr.OnlyPostDepartment = currentAccountDR.OnlyPostDepartment;
                    dr.GeneralLedgerAccountType = currentAccountDR.GeneralLedgerAccountType;
                    dr.InputIndicator = currentAccountDR.InputIndicator;
                    dr.Tax = currentAccountDR.Tax;
                }
                catch
                {
                    //  No row currently selected, so just ignore options to clone some settings
                }

                // NewRow only creates a detached row. Adding it here attaches it, after all
                // defaults are set, so the edit form finds it in its table.
                dataTable.Rows.Add(row);
                GeneralLedgerAccountEdit entry = new GeneralLedgerAccountEdit();
                entry.MdiParent = this.MdiParent;
                entry.DataSet = new DataSet();
                entry.DataSet.Tables.Add(dataTable);
                // When the edit form accepts, AddCompleteCallback inserts and fills a matching row
                // in this browse.
                entry.AcceptHandler = new Veldazo.Callback(this.AddCompleteCallback);
                entry.Show();
        }
            catch (Exception error)
            {
                this.StatusStripText = error.Message;
                return;
            }

        }

        /// <summary>
        /// Deletes a record.  Can be overriden to cascade to other tables, or handle specific constraint errors
        /// </summary>
        public override void HandleDelete()
        {
            //
            //  Delete the highlighted account through the general ledger service
            //
            try
            {
                // The server delete runs first. The local row is removed only if it succeeds, so a
                // failure leaves the grid unchanged and shows the message.
                GeneralLedgerAccountDR dr;
                dr = GetFromCurrentRow();
                if (dr == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int oid = dr.Oid;
                GeneralLedgerService service;
                service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                service.DeleteGeneralLedgerAccount(oid);
                DataTable.Rows.Remove(dr.Row);
            }
            catch (Exception error)
            {
                this.StatusStripText = error.Message;
                return;
            }
            return;

        }

        /// <summary>
        /// Loads the select data into a data set and displays it in the edit form
        /// </summary>
        public override void HandleEdit()
        {
            //
            //  Open a new instance of GeneralLedgerAccountEdit with a data set
            //
            try 
            {
                // The edit form gets a fresh dataset fetched by Oid rather than the browse row.
                // This is why EditCompleteCallback later has to re-query to refresh the grid.
                GeneralLedgerAccountDR dr;
                dr = GetFromCurrentRow();
                if (dr == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = dr.Oid;
                GeneralLedgerService service;
                service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                DataSet dataset = service.GetGeneralLedgerAccountDataSet(true ,oid);
                GeneralLedgerAccountEdit entry = new GeneralLedgerAccountEdit();
                entry.MdiParent = this.MdiParent;
                entry.DataSet = dataset;
                entry.AcceptHandler = new Veldazo.Callback(this.EditCompleteCallback);
                entry.MaximiseHeight = true;
                entry.MaximiseWidth = true;
                entry.Show();
            }
            catch (Exception error)
            {
                this.StatusStripText = error.Message;
                return;
            }

        }

        /// <summary>
        /// Returns 0 for anything it cannot read: not a DataSet, no table or row, or an Oid that
        /// does not unbox to int. It never throws.
        /// </summary>
        private int GetOidFromCallBackObject(object callbackObject)
        {
            //  Code that checks cast callbackObject to DataSet
            //  then checks that table 0, row 0 exists
            //  then returns the Oid (assumes the column name is Oid in the database)
            try
            {
                DataSet dataSet = callbackObject as DataSet;
                if (dataSet == null)
                {
                    return 0;
                }
                return (int)dataSet.Tables[0].Rows[0]["Oid"];
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Re-runs the base select restricted to one Oid and copies its values into the given
        /// browse row. InputIndicatorString is recomputed because the SQL does not produce it. The
        /// grid then scrolls to show the row.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = this.GetBaseSelectSql();
            sql += " WHERE GeneralLedgerAccount.Oid=" + oid + " ";
            CommonService service;
            service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = service.GetDataSetFromSql(sql);
            if (ds != null)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(dr, browseRow);
                browseRow["InputIndicatorString"] = ((enumGeneralLedgerInputIndicator)dr["InputIndicator"]).ToString();
            }
            this.dataGridView1.SetRowVisibleInDataGridView(browseRow);
        }

        /// <summary>
        /// The browse may have been closed while the edit form stayed open. Returning early avoids
        /// touching a disposed grid.
        /// </summary>
        public void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                int editedOid = this.GetOidFromCallBackObject(callbackObject);
                GeneralLedgerAccountDR dr;
                // This is a linear scan of the current table for the edited Oid. Only the first
                // match is refreshed. If no row matches, for example after a search that filtered
                // it out, nothing happens.
                foreach (DataRow row in DataTable.Rows)
                {
                    dr = new GeneralLedgerAccountDR(row);
                    if (dr.Oid == editedOid)
                    {
                        this.UpdateRowFromSelectQuery(editedOid, row);
                        break;
                    }
                }
            }
            catch (Exception error)
            {
                this.StatusStripText = error.Message;
            }
        }


        /// <summary>
        /// Like the edit callback, this ignores completions that arrive after the browse has been
        /// disposed.
        /// </summary>
        public void AddCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                int addedOid = this.GetOidFromCallBackObject(callbackObject);
                // The grid's DataSource is the same table that LoadDataSetAndAssignToGrid stored
                // in DataTable. The empty row is added first, and UpdateRowFromSelectQuery then
                // fills it from the database.
                DataTable dataTable = this.dataGridView1.DataSource as DataTable;
                DataRow row = dataTable.NewRow();
                dataTable.Rows.Add(row);
                this.UpdateRowFromSelectQuery(addedOid, row);
            }
            catch (Exception error)
            {
                this.StatusStripText = error.Message;
            }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountType;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountantCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tax;
        /// <summary>
        /// Binds to the InputIndicatorString column that LoadDataSetAndAssignToGrid adds, not to
        /// the raw stored InputIndicator value.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn InputIndicator;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        #region User Written Code

        private void GeneralLedgerAccountBrowse_Load(object sender, System.EventArgs e)
        {
            // This runs at Load, after the constructor has built the controls and filled the input
            // type combo.
            this.SetDefaultControlDetails(this.dataGridView1);
        }
        
        #endregion

        /// <summary>
        /// This check-box column binds to RemoteCashBookSelectionPermitted.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;

        /// <summary>
        /// When checked, this switch adds the RemoteCashBookSelectionPermitted = 1 filter. Its
        /// checked state is not changed by HandleClear.
        /// </summary>
        public SwitchEdit switchEdit_RemoteCBSelectionPermitted;
        /// <summary>
        /// This field holds the latest search result. It shares its name with the
        /// System.Data.DataTable type and is null until the first LoadDataSetAndAssignToGrid call.
        /// </summary>
        private System.Data.DataTable DataTable;
    }
}
