/*
 * Lists accounts in a grid, filtered by code, keywords, entity, account type, an active switch and
 * a row limit. A search builds a WHERE clause from the filters that are set and appends it to the
 * shared SELECT from GetBaseSelectSql. It runs the query through CommonService, keeps the result
 * in the DataTable field and binds it to the grid. Accept either hands the highlighted row to
 * AcceptHandler, when the form is used as a lookup, or opens a receivable or payable account
 * editor. When that editor accepts, EditCompleteCallback re-reads just that account and copies it
 * into the matching grid row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public class AccountBrowse : BaseBrowseForm
    {
        private System.ComponentModel.IContainer components;
        private DataGridViewBase dataGridViewBase1;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private EntityLookup entityLookup1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private IntegerEdit integerEdit_TopNumber;
        private AccountTypeLookUp accountTypeLookUp1;
        private Button button_TryKeywords;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn InternalNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastSettlorTransactionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastSettlorTransactionAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpenedDate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        /// <summary>
        /// Holds the table currently bound to the grid. It is null before the first search, after a
        /// search with no criteria, and when the service returns no DataSet. EditCompleteCallback
        /// scans it, so it must stay in step with what the grid shows.
        /// </summary>
        private DataTable DataTable;

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Veldazo.AccountBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.switchEdit_Active = new SwitchEdit();
            this.upperCaseEdit_Keywords = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.entityLookup1 = new EntityLookup();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.integerEdit_TopNumber = new IntegerEdit();
            this.accountTypeLookUp1 = new AccountTypeLookUp();
            this.button_TryKeywords = new Button();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InternalNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastSettlorTransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastSettlorTransactionAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.Column2,
            this.AccountDescription,
            this.Column1,
            this.InternalNotes,
            this.Balance,
            this.LastSettlorTransactionDate,
            this.LastSettlorTransactionAmount,
            this.OpenedDate,
            this.Active});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 432);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(579, 458);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 11;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(10, 499);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(10, 479);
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
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(10, 458);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(10, 438);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(355, 479);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Entity";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityLookup1
            // 
            this.entityLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.entityLookup1.IntValue = 0;
            this.entityLookup1.Location = new System.Drawing.Point(355, 499);
            this.entityLookup1.Name = "entityLookup1";
            this.entityLookup1.ReadOnly = false;
            this.entityLookup1.Size = new System.Drawing.Size(214, 20);
            this.entityLookup1.TabIndex = 6;
            this.entityLookup1.Value = 0;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(356, 438);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(214, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Account Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Location = new System.Drawing.Point(579, 478);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 12;
            this.label6.Text = "Top Number";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit_TopNumber
            // 
            this.integerEdit_TopNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit_TopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit_TopNumber.Location = new System.Drawing.Point(579, 498);
            this.integerEdit_TopNumber.Name = "integerEdit_TopNumber";
            this.integerEdit_TopNumber.Size = new System.Drawing.Size(100, 20);
            this.integerEdit_TopNumber.TabIndex = 13;
            // 
            // accountTypeLookUp1
            // 
            this.accountTypeLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.accountTypeLookUp1.IntValue = 0;
            this.accountTypeLookUp1.Location = new System.Drawing.Point(356, 458);
            this.accountTypeLookUp1.Name = "accountTypeLookUp1";
            this.accountTypeLookUp1.ReadOnly = false;
            this.accountTypeLookUp1.Size = new System.Drawing.Size(214, 20);
            this.accountTypeLookUp1.TabIndex = 8;
            this.accountTypeLookUp1.Value = 0;
            // 
            // button_TryKeywords
            // 
            this.button_TryKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_TryKeywords.Location = new System.Drawing.Point(128, 455);
            this.button_TryKeywords.Name = "button_TryKeywords";
            this.button_TryKeywords.Size = new System.Drawing.Size(96, 23);
            this.button_TryKeywords.TabIndex = 103;
            this.button_TryKeywords.Text = "&Try Keywords";
            this.button_TryKeywords.UseVisualStyleBackColor = true;
            this.button_TryKeywords.Click += new System.EventHandler(this.button_TryKeywords_Click);
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "BranchCode";
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "Brn";
            this.Column2.Name = "Column2";
            // 
            // AccountDescription
            // 
            this.AccountDescription.DataPropertyName = "AccountDescription";
            this.AccountDescription.FillWeight = 200F;
            this.AccountDescription.HeaderText = "Account Description";
            this.AccountDescription.Name = "AccountDescription";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "AccountTypeCode";
            this.Column1.HeaderText = "Account Type";
            this.Column1.Name = "Column1";
            // 
            // InternalNotes
            // 
            this.InternalNotes.DataPropertyName = "InternalNotes";
            this.InternalNotes.FillWeight = 200F;
            this.InternalNotes.HeaderText = "Internal Notes";
            this.InternalNotes.Name = "InternalNotes";
            // 
            // Balance
            // 
            this.Balance.DataPropertyName = "Balance";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.Balance.DefaultCellStyle = dataGridViewCellStyle1;
            this.Balance.HeaderText = "Balance";
            this.Balance.Name = "Balance";
            // 
            // LastSettlorTransactionDate
            // 
            this.LastSettlorTransactionDate.DataPropertyName = "LastSettlorTransactionDate";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.LastSettlorTransactionDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.LastSettlorTransactionDate.HeaderText = "Last Payment Date";
            this.LastSettlorTransactionDate.Name = "LastSettlorTransactionDate";
            // 
            // LastSettlorTransactionAmount
            // 
            this.LastSettlorTransactionAmount.DataPropertyName = "LastSettlorTransactionAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.LastSettlorTransactionAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.LastSettlorTransactionAmount.HeaderText = "Last Payment Amount";
            this.LastSettlorTransactionAmount.Name = "LastSettlorTransactionAmount";
            // 
            // OpenedDate
            // 
            this.OpenedDate.DataPropertyName = "OpenedDate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "dd-MMM-yy";
            this.OpenedDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.OpenedDate.HeaderText = "Opened";
            this.OpenedDate.Name = "OpenedDate";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // AccountBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_TryKeywords);
            this.Controls.Add(this.accountTypeLookUp1);
            this.Controls.Add(this.integerEdit_TopNumber);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.entityLookup1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "AccountBrowse";
            this.Text = "Account Browse";
            this.Load += new System.EventHandler(this.AccountBrowse_Load);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.entityLookup1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.integerEdit_TopNumber, 0);
            this.Controls.SetChildIndex(this.accountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.button_TryKeywords, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AccountBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GetBaseSelectSql
        /// </summary>
        private string GetBaseSelectSql(int topNumber)
        {
            // Builds the SELECT and FROM part with no WHERE; callers append their own filter and
            // ordering. For example, topNumber 50 gives "SELECT  TOP 50  Account.*, ...", while 0
            // leaves out TOP so every matching row is returned.
            string sql = "SELECT ";
            if (topNumber != 0)
            {
                sql += " TOP " + topNumber;
            }
            sql += " Account.*,   ";
            sql += " AccountType.Code as  AccountTypeCode, ";
            // Joins the entity description and the account description with a space. The coalesce
            // calls stop a null on either side from making the whole value null, so entity "SMITH"
            // with no account description gives "SMITH ".
            sql += " coalesce(Entity.Description,'') +' '+coalesce(Account.Description,'') as AccountDescription, ";
            sql += " Branch.Code as BranchCode ";

            sql += " FROM Account ";
            // The inner joins drop accounts without a matching Entity or AccountType row, while
            // the left join keeps accounts with no branch and leaves BranchCode null for them.
            sql += " INNER JOIN Entity on Entity.Oid = Account.MainEntity ";
            sql += " INNER JOIN AccountType on AccountType.Oid = Account.AccountType ";
            sql += " left join Branch on branch.oid = account.branch ";
            return sql;
        }

        /// <summary>
        /// loadDataSetAndAssignToGrid
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            // Gates the query: if no filter below sets this flag, the grid is cleared and no SQL
            // is run. The active switch alone does not set it.
            bool anyCriteriaUsed = false;

            // Gives the clause a starting condition so that every later filter can be appended as
            // an AND term.
            string selectWhereSql = " WHERE Account.OID is not null ";

            if (switchEdit_Active.Checked)
            {
                selectWhereSql += " AND Account.Active = 1";
            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string codeSafe = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // Prefix match ORed across four codes. For example, "AB" finds account code ABC123
                // or an entity whose secondary code is AB9. The text goes through
                // HelperString.SqlSafe before it is embedded.
                selectWhereSql += " AND ( Account.Code like '" + codeSafe + "%'";
                selectWhereSql += " OR Account.ClientAccountNo like '" + codeSafe + "%'";
                selectWhereSql += " OR Entity.Code like '" + codeSafe + "%'";
                selectWhereSql += " OR Entity.SecondaryCode like '" + codeSafe + "%' ";
                selectWhereSql += " )";
                anyCriteriaUsed = true;
            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keywords = upperCaseEdit_Keywords.Text;
                // Splits the keywords on spaces, and each word adds its own AND condition over the
                // concatenated codes and descriptions. So "JOHN TRUST" needs both '%JOHN%' and
                // '%TRUST%' to match, in any order and in any of those columns.
                int count = HelperString.FieldCount(keywords, ' ');
                for (int i = 0; i < count; i++)
                {
                    string keyword = HelperString.Field(keywords, i, ' ');
                    string keywordSafe = HelperString.SqlSafe(keyword);
                    selectWhereSql += " AND coalesce(Account.Code,'') +' '+ coalesce(Account.ClientAccountNo,'') +' '+ coalesce(Account.Description,'') +' '+ coalesce(Entity.Code,'') +' '+ coalesce(Entity.SecondaryCode,'') +' '+ coalesce(Entity.Description,'') like '%" + keywordSafe + "%' ";
                    anyCriteriaUsed = true;
                }
            }

            // A lookup value of 0 means no entity was chosen, so no filter is added; the same rule
            // applies to account type below.
            if (entityLookup1.IntValue != 0)
            {
                selectWhereSql += " AND Account.MainEntity = " + entityLookup1.IntValue;
                anyCriteriaUsed = true;
            }

            if (accountTypeLookUp1.IntValue != 0)
            {
                selectWhereSql += " AND Account.AccountType = " + accountTypeLookUp1.IntValue;
                anyCriteriaUsed = true;
            }

            // The row limit counts as a criterion on its own. With the ORDER BY below, a limit of
            // 20 and no other filters lists the first 20 accounts by code.
            if (integerEdit_TopNumber.IntValue != 0)
            {
                anyCriteriaUsed = true;
            }

            // Always clear the current data before loading more - Losing catching it both in SQL and data binding
            DataTable = null;
            // Clears the grid before querying, so a skipped or failed search never leaves rows
            // from the previous search on screen.
            dataGridViewBase1.DataSource = null;

            if (anyCriteriaUsed)
            {
                string sql = GetBaseSelectSql(integerEdit_TopNumber.IntValue);
                sql += selectWhereSql;
                // The ordering also decides which rows TOP keeps when a limit is set.
                sql += " ORDER BY Account.Code ";

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet loadDataSet = commonService.GetDataSetFromSql(sql);
                // Only the first table of the returned DataSet is used.
                if (loadDataSet != null)
                {
                    // Save the data into a member DataTable
                    DataTable = loadDataSet.Tables[0];

                    // Tell the DataGridViewBase to use the data table
                    dataGridViewBase1.DataSource = DataTable;
                }
            }

            // Shift focus if have results
            if ((DataTable != null) && (DataTable.Rows.Count > 0))
            {
                // Focus goes to the grid when rows were found, otherwise back to the code box for
                // a new entry.
                dataGridViewBase1.Focus();
            }
            else
            {
                upperCaseEdit_Code.Focus();
            }
        }

        /// <summary>
        /// HandleAccept
        /// </summary>
        public override bool HandleAccept()
        {
            // In lookup mode the highlighted row is wrapped as an AccountDR and passed to
            // AcceptHandler. It returns true on success, or false with the error text in the
            // status strip. Outside lookup mode Accept opens the editor and returns false.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow highlightedDataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        AccountDR highlightedDR = new AccountDR(highlightedDataRow);
                        AcceptHandler(highlightedDR);
                    }
                }
                catch (System.Exception ex)
                {
                    StatusStripText = ex.Message;
                    return false;
                }

                return true;
            }

            // act as an Edit Hotkey
            HandleEdit();

            return false;
        }

        /// <summary>
        /// HandleClear
        /// </summary>
        public override void HandleClear()
        {
            // Resets only the active switch, code and keywords; entity, account type and top
            // number keep their values for the reload. If those are all unset, the reload finds no
            // criteria and leaves the grid empty.
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";

            // Always trigger a search to reload the list
            HandleSearch();
        }

        /// <summary>
        /// HandleSearch
        /// </summary>
        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
        }

        /// <summary>
        /// EditCompleteCallback
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            // The editor is a separate MDI form, so its callback can arrive after this browse has
            // been closed and disposed.
            if (IsDisposed)
            {
                return;
            }

            try
            {
                // Find associated row
                DataSet retrunDataSet = callbackObject as DataSet;
                // Expects the editor to pass a DataSet whose first row carries the saved Oid. Any
                // other object, or an empty table, is ignored.
                if ((retrunDataSet != null) && (retrunDataSet.Tables[0].Rows.Count > 0))
                {
                    int oidToFind = (int)retrunDataSet.Tables[0].Rows[0]["Oid"];
                    AccountDR accountDR;

                    // Linear scan of the bound table; if DataTable is null, the resulting
                    // exception is caught below and shown in the status strip.
                    foreach (DataRow dataRow in DataTable.Rows)
                    {
                        accountDR = new AccountDR(dataRow);
                        if (accountDR.Oid == oidToFind)
                        {
                            // Only the first row with that Oid is refreshed.
                            UpdateRowFromSelectQuery(oidToFind, dataRow);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// UpdateRowFromSelectQuery
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // Reuses the base SELECT with no limit, so the refreshed row has the same columns as
            // the grid rows that CopyFromOneRowToAnotherRow writes into.
            string sql = GetBaseSelectSql(0);
            sql += " WHERE Account.Oid=" + oid + " ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet loadDataSet = commonService.GetDataSetFromSql(sql);
            // Copies only when exactly one row comes back. If the account no longer passes the
            // joins, the grid row keeps its old values but is still scrolled into view.
            if ((loadDataSet != null) && (loadDataSet.Tables[0].Rows.Count == 1))
            {
                DataRow sourceDataRow = loadDataSet.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(sourceDataRow, browseRow);
            }
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }

        /// <summary>
        /// HandleEdit
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                // Get highlighted item
                DataRow highlightedDataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

                // Check if its Receivable
                int accountIntClientOid = HelperObject.ObjectToInt(highlightedDataRow["Oid"]);
                // Tells the account kind apart by whether a row with the same Oid exists in
                // ReceivableAccount, which is checked first, and then in PayableAccount.
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                string accountReceivableSql = "SELECT Oid FROM ReceivableAccount WHERE Oid=" + accountIntClientOid;
                DataTable accountReceivableOidTable = commonService.GetDataTableFromSql(accountReceivableSql);
                if (accountReceivableOidTable.Rows.Count > 0)
                {
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    DataSet receivableAccountDataSet = receivableService.GetReceivableAccountDataSet(true, accountIntClientOid, true, true);

                    ReceivableAccountEdit receivableAccountEdit = new ReceivableAccountEdit();
                    // Opens the editor non-modally under the same MDI parent as this browse's
                    // parent form. The callback refreshes the edited row here once the editor
                    // accepts.
                    receivableAccountEdit.MdiParent = ParentForm.MdiParent;
                    receivableAccountEdit.DataSet = receivableAccountDataSet;
                    receivableAccountEdit.AcceptHandler = new Callback(EditCompleteCallback);
                    receivableAccountEdit.MaximiseHeight = true;
                    receivableAccountEdit.Show();
                    return;
                }

                // Check if its Payable
                accountReceivableSql = "SELECT Oid FROM PayableAccount WHERE Oid=" + accountIntClientOid;
                accountReceivableOidTable = commonService.GetDataTableFromSql(accountReceivableSql);
                if (accountReceivableOidTable.Rows.Count > 0)
                {
                    PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                    DataSet payableAccountDataSet = payableService.GetPayableAccountDataSet(true, accountIntClientOid);

                    PayableAccountEdit payableAccountEdit = new PayableAccountEdit();
                    payableAccountEdit.MdiParent = ParentForm.MdiParent;
                    payableAccountEdit.DataSet = payableAccountDataSet;
                    payableAccountEdit.AcceptHandler = new Callback(EditCompleteCallback);
                    payableAccountEdit.MaximiseHeight = true;
                    payableAccountEdit.Show();
                    return;
                }

                // Reached when neither table holds the Oid; the message ends up in the status
                // strip.
                throw new System.Exception("Account not found or edit not available");
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// LoadDataTableWithKeywords
        /// </summary>
        public void LoadDataTableWithKeywords(string keywords)
        {
            // A single word goes to the code box for prefix matching, and several words go to the
            // keywords box for contains matching. So "ABC" fills Code, while "ABC TRUST" fills
            // Keywords. The other box keeps whatever it already held.
            if (!String.IsNullOrEmpty(keywords))
            {
                if (HelperString.FieldCount(keywords, ' ') == 1)
                {
                    upperCaseEdit_Code.Text = keywords;
                }
                else
                {
                    upperCaseEdit_Keywords.Text = keywords;
                }
            }

            loadDataSetAndAssignToGrid();
        }

        /// <summary>
        /// AccountBrowse_Load
        /// </summary>
        private void AccountBrowse_Load(object sender, System.EventArgs e)
        {
            SetDefaultControlDetails(dataGridViewBase1);
        }

        /// <summary>
        /// Moves the code text into the keywords box, so the same text is searched as a contains
        /// match across all descriptive columns instead of a code prefix.
        /// </summary>
        private void button_TryKeywords_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                upperCaseEdit_Keywords.Text = upperCaseEdit_Code.Text;
                upperCaseEdit_Code.Text = "";
            }

            HandleSearch();
        }
    }
}
