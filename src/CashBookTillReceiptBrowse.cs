/*
 * Lists cash book till receipts in a grid, filtered by account, branch, a date range and a row
 * cap, and opens a receipt report for the chosen row. The constructor checks that the user holds
 * the view role from the cash book manager record. The Load handler sets default filters and runs
 * the first query, and the base form's search, clear and accept hooks re-run it, reset filters or
 * preview a receipt. loadDataSetAndAssignToGrid builds SQL text from the filter controls, fetches
 * a DataSet through the common service, fills in a payment method text column and binds the first
 * table to the grid, with the grid columns mapped by name. Preview and print both go through
 * CashBookTillReceiptReport, keyed by the row's Oid.
 */
#region Namespaces

using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreren.Common.Data;
using Veldazo.Report;

#endregion

namespace Veldazo
{
    public class CashBookTillReceiptBrowse : BaseBrowseForm
    {
        #region Private Properties

        /// <summary>
        /// Holds the result of the last query. The grid is bound to its first table, and the field
        /// is replaced on every search.
        /// </summary>
        private DataSet DataSet;

        #endregion

        #region Constructors

        public CashBookTillReceiptBrowse()
        {
            InitializeComponent();

            // The service call and role check run only outside design mode, and they run before
            // the form loads any data.
            if (!DesignMode)
            {
                var cashbookservice = ClientApplicationManager.Instance.Factory.GetCashBookService();
                var cashbookmanagerdr = cashbookservice.GetCashBookManagerDR();

                // The role to check is read from the cash book manager record that the cash book
                // service returns.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(cashbookmanagerdr.ViewSecurityRole);
            }
        }

        #endregion

        #region Public Methods

        public override void HandleSearch()
        {
            // Re-runs the query with whatever the filter controls hold now, then moves focus to
            // the grid.
            loadDataSetAndAssignToGrid();

            grdTillReceipts.Focus();
        }

        /// <summary>
        /// A lookup value of zero fails the greater-than-zero tests in the query builder, so
        /// cleared lookups add no filter. The top-number cap is left as it was.
        /// </summary>
        public override void HandleClear()
        {
            lkupBranch.Value = 0;

            edtStartDate.Value = null;
            edtEndDate.Value = null;

            lkupAccount.Value = 0;
        }

        /// <summary>
        /// Returns true only when the current row has a nonzero Oid and the preview call returns.
        /// Any exception, including one from having no current row, is swallowed and yields false.
        /// </summary>
        public override bool HandleAccept()
        {
            bool boolIsReceiptSelected = false;

            try
            {
                // The row is taken from the grid's current row's bound item, so it matches the
                // highlighted row whatever order the grid is sorted in.
                var intOid = (int)((DataRowView)grdTillReceipts.CurrentRow.DataBoundItem)["Oid"];

                // An Oid of zero skips the report, and the method then returns false.
                if (intOid != 0)
                {

                    CashBookTillReceiptReport rep = new CashBookTillReceiptReport();

                    rep.Init(intOid);

                    rep.ShowPreview();

                    boolIsReceiptSelected = true;
                }
            }
            catch
            {
            }

            return boolIsReceiptSelected;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each filter clause is prefixed with AND unless the text still ends with "WHERE ", so the
        /// first active filter follows WHERE directly.
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            var strSql = "";

            // A cap of 100 gives "SELECT TOP 100 ". Zero or a negative value leaves out TOP, so
            // every matching row comes back.
            if (edtTopNumber.IntValue > 0)
            {
                strSql += "SELECT TOP " + edtTopNumber.IntValue.ToString() + " ";
            }
            else
            {
                strSql += "SELECT ";
            }

            // Amount is converted to text with style 1, so the grid receives a string and sorts
            // that column as text.
            strSql += "CashBookTillReceipt.Oid, CashBookTillReceipt.ReceiptDate, CashBookTillReceipt.CashBookBankAccount, CashBookTillReceipt.Branch, CashBookTillReceipt.AccountTransaction, CashBookTillReceipt.Account, CashBookTillReceipt.PaymentMethod, CONVERT(VARCHAR, CashBookTillReceipt.Amount, 1) AS Amount, CashBookTillReceipt.ChequeBank, CashBookTillReceipt.ChequeBranch, CashBookTillReceipt.ChequeDrawer, CashBookTillReceipt.CashBookTillClose, CashBookTillReceipt.CashBookStatementTransaction, CashBookTillReceipt.EnteredDateTime, CashBookTillReceipt.AdditionalNotes,";
            strSql += "Branch.Description As BranchDescription, ";
            // Each description has null replaced by empty before the two are joined by two spaces.
            // A receipt with no entity therefore gets leading spaces instead of a null.
            strSql += " Coalesce(Entity.Description,'') + '  ' + coalesce(Account.Description,'') AS AccountDescription, ";
            strSql += "CashBookBankAccount.Description AS CashBookBankAccountDescription, AccountTransaction.Description AS AccountTransactionDescription, AccountTransaction.OurReference AS AccountTransactionOurReference, ";
            strSql += "Staff.Code As StaffCode, Staff.Description As StaffDescription ";
            strSql += "FROM CashBookTillReceipt ";
            strSql += "LEFT JOIN Branch ON CashBookTillReceipt.Branch=Branch.Oid ";
            // The entity is joined to the account inside the parentheses, so a receipt keeps its
            // row when it has no account or the account has no main entity.
            strSql += "LEFT JOIN (Account LEFT JOIN Entity ON Account.MainEntity=Entity.Oid) ON CashBookTillReceipt.Account=Account.Oid ";
            strSql += "LEFT JOIN Staff ON CashBookTillReceipt.EnteredByStaff=Staff.Oid ";
            strSql += "LEFT JOIN CashBookBankAccount ON CashBookTillReceipt.CashBookBankAccount=CashBookBankAccount.Oid ";
            strSql += "LEFT JOIN AccountTransaction ON CashBookTillReceipt.AccountTransaction=AccountTransaction.Oid WHERE ";

            // Branch zero means any branch. No AND check is needed here because this is the first
            // possible clause.
            if ((int)lkupBranch.Value > 0)
                strSql += "CashBookTillReceipt.Branch=" + (int)lkupBranch.Value + " ";

            if ((int)lkupAccount.Value > 0)
            {
                if (!strSql.EndsWith("WHERE "))
                    strSql += "AND ";
                strSql += "CashBookTillReceipt.Account=" + (int)lkupAccount.Value + " ";
            }

            // A receipt passes if either its entered time or its receipt date is on or after the
            // start, so the two dates are tested with OR rather than both required.
            if ((DateTime)edtStartDate.Value != DateTime.MinValue)
            {
                if (!strSql.EndsWith("WHERE "))
                    strSql += "AND ";
                strSql += "(CashBookTillReceipt.EnteredDateTime>=" + HelperDate.FormatSQLDate((DateTime)edtStartDate.Value) + " OR CashBookTillReceipt.ReceiptDate>=" + HelperDate.FormatSQLDate((DateTime)edtStartDate.Value) + ") ";
            }

            if ((DateTime)edtEndDate.Value != DateTime.MinValue)
            {
                if (!strSql.EndsWith("WHERE "))
                    strSql += "AND ";
                // One day is added and strict less-than is used, so the whole end day counts. An
                // end of day D gives "< D+1", which keeps entries made late on D.
                strSql += "(CashBookTillReceipt.EnteredDateTime<" + HelperDate.FormatSQLDate(((DateTime)edtEndDate.Value).AddDays(1)) + " OR CashBookTillReceipt.ReceiptDate<" + HelperDate.FormatSQLDate(((DateTime)edtEndDate.Value).AddDays(1)) + ") ";
            }

            // When no filter was added, the trailing "WHERE " (6 characters) is removed, so the
            // statement ends after the last join.
            if (strSql.EndsWith("WHERE "))
                strSql = strSql.Remove(strSql.Length - 6);

            var ser = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet = ser.GetDataSetFromSql(strSql);

            // The query returns only the numeric payment method. This extra column is filled with
            // its enum name in the loop below.
            DataSet.Tables[0].Columns.Add("PaymentMethodDescription", typeof(string));

            grdTillReceipts.AllowUserToAddRows = false;
            grdTillReceipts.AllowUserToDeleteRows = false;
            // With auto-generation off, only the designer's columns appear. Each column is mapped
            // by name below, several of them to description columns rather than the id columns.
            grdTillReceipts.AutoGenerateColumns = false;

            grdTillReceipts.DataSource = DataSet.Tables[0];

            grdTillReceipts.Columns["ReceiptDate"].DataPropertyName = "ReceiptDate";
            grdTillReceipts.Columns["CashBookBankAccount"].DataPropertyName = "CashBookBankAccountDescription";
            grdTillReceipts.Columns["Branch"].DataPropertyName = "BranchDescription";
            grdTillReceipts.Columns["AccountTransaction"].DataPropertyName = "AccountTransactionDescription";
            grdTillReceipts.Columns["Account"].DataPropertyName = "AccountDescription";
            grdTillReceipts.Columns["PaymentMethod"].DataPropertyName = "PaymentMethodDescription";
            grdTillReceipts.Columns["Amount"].DataPropertyName = "Amount";
            grdTillReceipts.Columns["AdditionalNotes"].DataPropertyName = "AdditionalNotes";
            grdTillReceipts.Columns["ChequeBank"].DataPropertyName = "ChequeBank";
            grdTillReceipts.Columns["ChequeBranch"].DataPropertyName = "ChequeBranch";
            grdTillReceipts.Columns["ChequeDrawer"].DataPropertyName = "ChequeDrawer";
            grdTillReceipts.Columns["EnteredDateTime"].DataPropertyName = "EnteredDateTime";
            // These three columns get an empty property name, so they stay unbound and show blank
            // cells.
            grdTillReceipts.Columns["CashBookTillClose"].DataPropertyName = "";
            grdTillReceipts.Columns["CashBookStatementTransaction"].DataPropertyName = "";
            grdTillReceipts.Columns["DisplayAccountDetails"].DataPropertyName = "";
            grdTillReceipts.Columns["AccountTransactionOurReference"].DataPropertyName = "AccountTransactionOurReference";
            grdTillReceipts.Columns["Staff"].DataPropertyName = "StaffCode";

            foreach (DataRow drv in DataSet.Tables[0].Rows)
            {
                // The stored code is unboxed to enumPaymentMethod, and its name becomes the
                // displayed text. A code with no matching member shows as its number.
                drv["PaymentMethodDescription"] = ((enumPaymentMethod)drv["PaymentMethod"]).ToString();
            }

            // The count is the number of rows returned, so it never exceeds the top-number cap
            // when one applies.
            StatusStripText = "Count: " + DataSet.Tables[0].Rows.Count.ToString();
        }

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// The defaults are set before the first query, so opening the form shows at most 100
        /// receipts, starting from today.
        /// </summary>
        private void CashBookTillReceiptBrowse_Load(object sender, EventArgs e)
        {
            SetDefaultControlDetails(grdTillReceipts);

            edtStartDate.Value = DateTime.Today;
            edtTopNumber.IntValue = 100;

            loadDataSetAndAssignToGrid();

            grdTillReceipts.Focus();
        }

        /// <summary>
        /// Uses the same report path as HandleAccept, but exceptions are rethrown to the caller
        /// instead of being swallowed.
        /// </summary>
        private void grdTillReceipts_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var dataRow = grdTillReceipts.GetHighlightedDataRowFromDataGridView();

                var intOid = (int)(dataRow["Oid"]);

                if (intOid != 0)
                {
                    var rep = new CashBookTillReceiptReport();

                    rep.Init(intOid);

                    rep.ShowPreview();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the report straight to the printer instead of previewing it. The row lookup and
        /// the zero-Oid check match the double-click handler.
        /// </summary>
        private void btnPrintReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                var dataRow = grdTillReceipts.GetHighlightedDataRowFromDataGridView();

                var intOid = (int)(dataRow["Oid"]);

                if (intOid != 0)
                {
                    var rep = new CashBookTillReceiptReport();

                    rep.Init(intOid);

                    rep.Print();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Container for designer components. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Veldazo.DataGridViewBase grdTillReceipts;
        private Veldazo.AccountLookup lkupAccount;
        private Veldazo.DateEdit edtStartDate;
        private Veldazo.DateEdit edtEndDate;
        private Veldazo.BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnPrintReceipt;
        private System.Windows.Forms.Label label8;
        private Veldazo.IntegerEdit edtTopNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiptDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CashBookBankAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Branch;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransaction;
        private System.Windows.Forms.DataGridViewTextBoxColumn Account;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdditionalNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeBank;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeBranch;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeDrawer;
        private System.Windows.Forms.DataGridViewTextBoxColumn EnteredDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn CashBookTillClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn CashBookStatementTransaction;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayAccountDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransactionOurReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn Staff;

        /// <summary>
        /// Releases the designer component container only when called with disposing true, then
        /// lets the base form dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout and event wiring. The Name given to each grid column here is the key
        /// that loadDataSetAndAssignToGrid looks up, so renaming a column here also requires
        /// changing it there.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Veldazo.CashBookTillReceiptBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdTillReceipts = new Veldazo.DataGridViewBase();
            this.lkupAccount = new Veldazo.AccountLookup();
            this.edtStartDate = new Veldazo.DateEdit();
            this.edtEndDate = new Veldazo.DateEdit();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPrintReceipt = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.edtTopNumber = new Veldazo.IntegerEdit();
            this.ReceiptDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CashBookBankAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransaction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdditionalNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeBank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeBranch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeDrawer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnteredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CashBookTillClose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CashBookStatementTransaction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisplayAccountDetails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransactionOurReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Staff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdTillReceipts)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(538, 513);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(648, 513);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(868, 513);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(758, 513);
            // 
            // grdTillReceipts
            // 
            this.grdTillReceipts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTillReceipts.AllowUserToAddRows = false; // Mono sizes the new row's missing cells while the columns are added.
            this.grdTillReceipts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.grdTillReceipts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTillReceipts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReceiptDate,
            this.CashBookBankAccount,
            this.Branch,
            this.AccountTransaction,
            this.Account,
            this.PaymentMethod,
            this.Amount,
            this.AdditionalNotes,
            this.ChequeBank,
            this.ChequeBranch,
            this.ChequeDrawer,
            this.EnteredDateTime,
            this.CashBookTillClose,
            this.CashBookStatementTransaction,
            this.DisplayAccountDetails,
            this.AccountTransactionOurReference,
            this.Staff});
            this.grdTillReceipts.Location = new System.Drawing.Point(12, 12);
            this.grdTillReceipts.Name = "grdTillReceipts";
            this.grdTillReceipts.Size = new System.Drawing.Size(947, 340);
            this.grdTillReceipts.TabIndex = 103;
            this.grdTillReceipts.DoubleClick += new System.EventHandler(this.grdTillReceipts_DoubleClick);
            // 
            // lkupAccount
            // 
            this.lkupAccount.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lkupAccount.IntValue = 0;
            this.lkupAccount.Location = new System.Drawing.Point(12, 371);
            this.lkupAccount.Name = "lkupAccount";
            this.lkupAccount.ReadOnly = false;
            this.lkupAccount.Size = new System.Drawing.Size(351, 20);
            this.lkupAccount.TabIndex = 104;
            this.lkupAccount.Value = 0;
            // 
            // edtStartDate
            // 
            this.edtStartDate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.edtStartDate.Location = new System.Drawing.Point(12, 417);
            this.edtStartDate.Name = "edtStartDate";
            this.edtStartDate.Size = new System.Drawing.Size(152, 20);
            this.edtStartDate.TabIndex = 105;
            // 
            // edtEndDate
            // 
            this.edtEndDate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.edtEndDate.Location = new System.Drawing.Point(189, 417);
            this.edtEndDate.Name = "edtEndDate";
            this.edtEndDate.Size = new System.Drawing.Size(152, 20);
            this.edtEndDate.TabIndex = 106;
            // 
            // lkupBranch
            // 
            this.lkupBranch.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 463);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(351, 20);
            this.lkupBranch.TabIndex = 107;
            this.lkupBranch.Value = 0;
            // 
            // label1
            // 
            this.label1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 355);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 108;
            this.label1.Text = "Account";
            // 
            // label2
            // 
            this.label2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 401);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 109;
            this.label2.Text = "Start Date";
            // 
            // label3
            // 
            this.label3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(186, 401);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 110;
            this.label3.Text = "End Date";
            // 
            // label4
            // 
            this.label4.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 447);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 111;
            this.label4.Text = "Branch";
            // 
            // btnPrintReceipt
            // 
            this.btnPrintReceipt.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnPrintReceipt.Location = new System.Drawing.Point(363, 512);
            this.btnPrintReceipt.Name = "btnPrintReceipt";
            this.btnPrintReceipt.Size = new System.Drawing.Size(169, 23);
            this.btnPrintReceipt.TabIndex = 112;
            this.btnPrintReceipt.Text = "Print Cash Book Receipt";
            this.btnPrintReceipt.UseVisualStyleBackColor = true;
            this.btnPrintReceipt.Click += new System.EventHandler(this.btnPrintReceipt_Click);
            // 
            // label8
            // 
            this.label8.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(845, 355);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 127;
            this.label8.Text = "Top Number";
            // 
            // edtTopNumber
            // 
            this.edtTopNumber.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.edtTopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtTopNumber.Location = new System.Drawing.Point(848, 371);
            this.edtTopNumber.Name = "edtTopNumber";
            this.edtTopNumber.Size = new System.Drawing.Size(111, 20);
            this.edtTopNumber.TabIndex = 126;
            // 
            // ReceiptDate
            // 
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            dataGridViewCellStyle1.NullValue = null;
            this.ReceiptDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.ReceiptDate.HeaderText = "Receipt Date";
            this.ReceiptDate.Name = "ReceiptDate";
            this.ReceiptDate.Width = 95;
            // 
            // CashBookBankAccount
            // 
            this.CashBookBankAccount.HeaderText = "Cash Book Bank Account";
            this.CashBookBankAccount.Name = "CashBookBankAccount";
            this.CashBookBankAccount.Width = 106;
            // 
            // Branch
            // 
            this.Branch.HeaderText = "Branch";
            this.Branch.Name = "Branch";
            this.Branch.Width = 66;
            // 
            // AccountTransaction
            // 
            this.AccountTransaction.FillWeight = 120F;
            this.AccountTransaction.HeaderText = "Account Transaction";
            this.AccountTransaction.Name = "AccountTransaction";
            this.AccountTransaction.Width = 120;
            // 
            // Account
            // 
            this.Account.HeaderText = "Account";
            this.Account.Name = "Account";
            this.Account.Width = 72;
            // 
            // PaymentMethod
            // 
            this.PaymentMethod.HeaderText = "Payment Method";
            this.PaymentMethod.Name = "PaymentMethod";
            this.PaymentMethod.Width = 103;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.Width = 68;
            // 
            // AdditionalNotes
            // 
            this.AdditionalNotes.FillWeight = 90F;
            this.AdditionalNotes.HeaderText = "Additional Notes";
            this.AdditionalNotes.Name = "AdditionalNotes";
            // 
            // ChequeBank
            // 
            this.ChequeBank.FillWeight = 90F;
            this.ChequeBank.HeaderText = "Cheque Bank";
            this.ChequeBank.Name = "ChequeBank";
            this.ChequeBank.Width = 89;
            // 
            // ChequeBranch
            // 
            this.ChequeBranch.FillWeight = 90F;
            this.ChequeBranch.HeaderText = "Cheque Branch";
            this.ChequeBranch.Name = "ChequeBranch";
            this.ChequeBranch.Width = 97;
            // 
            // ChequeDrawer
            // 
            this.ChequeDrawer.HeaderText = "Cheque Drawer";
            this.ChequeDrawer.Name = "ChequeDrawer";
            this.ChequeDrawer.Width = 97;
            // 
            // EnteredDateTime
            // 
            dataGridViewCellStyle2.Format = "dd-MMM-yy HH:mm:ss";
            dataGridViewCellStyle2.NullValue = null;
            this.EnteredDateTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.EnteredDateTime.HeaderText = "Entered DateTime";
            this.EnteredDateTime.Name = "EnteredDateTime";
            this.EnteredDateTime.Width = 108;
            // 
            // CashBookTillClose
            // 
            this.CashBookTillClose.HeaderText = "Cash Book Till Close";
            this.CashBookTillClose.Name = "CashBookTillClose";
            this.CashBookTillClose.Width = 95;
            // 
            // CashBookStatementTransaction
            // 
            this.CashBookStatementTransaction.FillWeight = 120F;
            this.CashBookStatementTransaction.HeaderText = "Cash Book Statement Transaction";
            this.CashBookStatementTransaction.Name = "CashBookStatementTransaction";
            this.CashBookStatementTransaction.Width = 177;
            // 
            // DisplayAccountDetails
            // 
            this.DisplayAccountDetails.FillWeight = 90F;
            this.DisplayAccountDetails.HeaderText = "Display Account Details";
            this.DisplayAccountDetails.Name = "DisplayAccountDetails";
            this.DisplayAccountDetails.Width = 132;
            // 
            // AccountTransactionOurReference
            // 
            this.AccountTransactionOurReference.FillWeight = 120F;
            this.AccountTransactionOurReference.HeaderText = "Account Transaction Our Reference";
            this.AccountTransactionOurReference.Name = "AccountTransactionOurReference";
            this.AccountTransactionOurReference.Width = 141;
            // 
            // Staff
            // 
            this.Staff.HeaderText = "Staff";
            this.Staff.Name = "Staff";
            this.Staff.Width = 54;
            // 
            // CashBookTillReceiptBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 561);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.edtTopNumber);
            this.Controls.Add(this.btnPrintReceipt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.grdTillReceipts);
            this.Controls.Add(this.edtEndDate);
            this.Controls.Add(this.lkupAccount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtStartDate);
            this.Name = "CashBookTillReceiptBrowse";
            this.Text = "Cash Book Till Receipt Browse";
            this.Load += new System.EventHandler(this.CashBookTillReceiptBrowse_Load);
            this.Controls.SetChildIndex(this.edtStartDate, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupAccount, 0);
            this.Controls.SetChildIndex(this.edtEndDate, 0);
            this.Controls.SetChildIndex(this.grdTillReceipts, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.btnPrintReceipt, 0);
            this.Controls.SetChildIndex(this.edtTopNumber, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdTillReceipts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
