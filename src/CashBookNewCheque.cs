/*
 * Lets a user enter a cheque as one bank statement transaction plus its analysis lines, all held
 * in an in-memory DataSet of two tables that is built when the form loads. The header fields (bank
 * account, date and cheque number) are bound to the single row of the transaction table. Analysis
 * lines come either from the embedded quick analysis control, whose add callback builds a fully
 * taxed row, or from a separate edit dialog reached through the grid's context menu or a
 * double-click. Amounts are typed as positive values; on accept they are negated, summed into the
 * transaction amount and handed with the whole DataSet to the cash book service, then flipped
 * back. A running total is refreshed after every add, edit, delete or cancelled add, and
 * cancelling with data entered offers to save first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Overrides the base edit form's accept and cancel hooks. Every method that touches the tables
	/// depends on the DataSet field, which is only created in the Load handler.
	/// </summary>
	public class CashBookNewCheque : Veldazo.BaseEditForm
	{
		/// <summary>
		/// Designer container for components such as the binding source; Dispose releases it
		/// together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookNewCheque));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupCashBookBankAccount = new Veldazo.CashBookBankAccountLookUp();
            this.cashBookStatementTransactionDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edtTransactionDate = new Veldazo.DateEdit();
            this.edtReference = new Veldazo.UpperCaseEdit();
            this.grdTransactionAnalysis = new Veldazo.DataGridViewBase();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashBookQuickTransactionAnalysis1 = new Veldazo.CashBookQuickTransactionAnalysis();
            this.label4 = new System.Windows.Forms.Label();
            this.moneyEdit_Total = new Veldazo.MoneyEdit();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cashBookStatementTransactionDRBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransactionAnalysis)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(671, 444);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(566, 444);
            this.button_Accept.TabIndex = 101;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(321, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Cash Book Bank Account";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupCashBookBankAccount
            // 
            this.lkupCashBookBankAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "CashBookBankAccount", true));
            this.lkupCashBookBankAccount.IntValue = 0;
            this.lkupCashBookBankAccount.Location = new System.Drawing.Point(15, 35);
            this.lkupCashBookBankAccount.Name = "lkupCashBookBankAccount";
            this.lkupCashBookBankAccount.ReadOnly = false;
            this.lkupCashBookBankAccount.Size = new System.Drawing.Size(374, 20);
            this.lkupCashBookBankAccount.TabIndex = 1;
            this.lkupCashBookBankAccount.Value = 0;
            // 
            // cashBookStatementTransactionDRBindingSource
            // 
            this.cashBookStatementTransactionDRBindingSource.DataSource = typeof(CashBookStatementTransactionDR);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(392, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Transaction Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(578, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Cheque No (Reference)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtTransactionDate
            // 
            this.edtTransactionDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "TransactionDate", true));
            this.edtTransactionDate.Location = new System.Drawing.Point(395, 35);
            this.edtTransactionDate.Name = "edtTransactionDate";
            this.edtTransactionDate.Size = new System.Drawing.Size(180, 20);
            this.edtTransactionDate.TabIndex = 3;
            // 
            // edtReference
            // 
            this.edtReference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookStatementTransactionDRBindingSource, "Reference", true));
            this.edtReference.Location = new System.Drawing.Point(581, 35);
            this.edtReference.Name = "edtReference";
            this.edtReference.Size = new System.Drawing.Size(189, 20);
            this.edtReference.TabIndex = 5;
            // 
            // grdTransactionAnalysis
            // 
            this.grdTransactionAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTransactionAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTransactionAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description,
            this.Amount});
            this.grdTransactionAnalysis.Location = new System.Drawing.Point(15, 88);
            this.grdTransactionAnalysis.Name = "grdTransactionAnalysis";
            this.grdTransactionAnalysis.Size = new System.Drawing.Size(374, 349);
            this.grdTransactionAnalysis.TabIndex = 8;
            this.grdTransactionAnalysis.DoubleClick += new System.EventHandler(this.grdTransactionAnalysis_DoubleClick);
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.Width = 270;
            // 
            // Amount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle1;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // cashBookQuickTransactionAnalysis1
            // 
            this.cashBookQuickTransactionAnalysis1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cashBookQuickTransactionAnalysis1.Location = new System.Drawing.Point(395, 72);
            this.cashBookQuickTransactionAnalysis1.Name = "cashBookQuickTransactionAnalysis1";
            this.cashBookQuickTransactionAnalysis1.Size = new System.Drawing.Size(375, 362);
            this.cashBookQuickTransactionAnalysis1.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(151, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Details of Transaction Analysis";
            // 
            // moneyEdit_Total
            // 
            this.moneyEdit_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_Total.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Total.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Total.Location = new System.Drawing.Point(289, 444);
            this.moneyEdit_Total.Name = "moneyEdit_Total";
            this.moneyEdit_Total.ReadOnly = true;
            this.moneyEdit_Total.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_Total.TabIndex = 10;
            this.moneyEdit_Total.TabStop = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(41, 444);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(242, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Total";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CashBookNewCheque
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 489);
            this.Controls.Add(this.moneyEdit_Total);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cashBookQuickTransactionAnalysis1);
            this.Controls.Add(this.grdTransactionAnalysis);
            this.Controls.Add(this.edtReference);
            this.Controls.Add(this.edtTransactionDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupCashBookBankAccount);
            this.Controls.Add(this.label2);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "CashBookNewCheque";
            this.Text = "Cash Book New Cheque";
            this.Load += new System.EventHandler(this.CashBookNewCheque_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupCashBookBankAccount, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.edtTransactionDate, 0);
            this.Controls.SetChildIndex(this.edtReference, 0);
            this.Controls.SetChildIndex(this.grdTransactionAnalysis, 0);
            this.Controls.SetChildIndex(this.cashBookQuickTransactionAnalysis1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Total, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cashBookStatementTransactionDRBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransactionAnalysis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
        private Label label2;
        private CashBookBankAccountLookUp lkupCashBookBankAccount;
        private Label label1;
        private Label label3;
        private DateEdit edtTransactionDate;
        private UpperCaseEdit edtReference;
        private DataGridViewBase grdTransactionAnalysis;
        private CashBookQuickTransactionAnalysis cashBookQuickTransactionAnalysis1;
        /// <summary>
        /// Connects the bank account lookup, date editor and reference box to the header table.
        /// Load replaces its design-time type with the real single-row table.
        /// </summary>
        private BindingSource cashBookStatementTransactionDRBindingSource;
        private Label label4;
        private MoneyEdit moneyEdit_Total;
        private Label label5;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn Amount;

        /// <summary>
        /// Holds the "CashBookStatementTransaction" table (exactly one header row) and the
        /// "CashBookStatementTransactionAnalysis" table (zero or more lines). It is null until Load
        /// runs. TransactionEditAcceptCallback can replace it with a DataSet returned by the edit
        /// dialog.
        /// </summary>
        private DataSet DataSet;
        #region Constructors

        public CashBookNewCheque()
        {
            InitializeComponent();
            // The service lookup and security role check only run at run time, because the
            // designer has no client application manager to supply them.
            if (!DesignMode)
            {
                CashBookService CashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();

                CashBookManagerDR CashBookManagerDR = CashBookService.GetCashBookManagerDR();
                // Checks the current user against the quick cheque input role, which is read from
                // the cash book manager settings.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(
                        CashBookManagerDR.QuickChequeInputSecurityRole);
            }
            // The quick analysis control calls AddAnalyisCallback when its add button is used, so
            // lines it collects end up in this form's analysis table.
            this.cashBookQuickTransactionAnalysis1.HandleAddCallback = new Callback(AddAnalyisCallback);
            cashBookQuickTransactionAnalysis1.EnteringCheques = true;
            // The label asks for positive amounts because HandleAccept negates every line before
            // saving.
            cashBookQuickTransactionAnalysis1.label_Amount.Text = "Amount(as positive)";

            // ------------------------------------------
            // Prevent user from allocation order amounts
            // ------------------------------------------
            cashBookQuickTransactionAnalysis1.button_Allocate.Visible = false;
            // Pressing Enter adds the current quick analysis line rather than accepting the whole
            // cheque. InitializeComponent cleared AcceptButton earlier for this reason.
            this.AcceptButton = cashBookQuickTransactionAnalysis1.button_Add;
        }


        #endregion Constructors

        #region Base Methods

        /// <summary>
        /// Builds the final cheque and saves it, returning true on success. Each line's amount and
        /// three tax amounts are negated and summed into the header Amount; for example, lines of
        /// 100 and 50 become -100 and -50, giving an Amount of -150. The type is set to Credit. Any
        /// failure, including having no lines, is shown on the status strip and returns false. The
        /// finally block restores the signs either way.
        /// </summary>
        public override bool HandleAccept()
        {
            // Pushes any pending edits in the bound header controls into the row before it is
            // read.
            this.cashBookStatementTransactionDRBindingSource.EndEdit();
            DataTable AnalysisDataTable = DataSet.Tables["CashBookStatementTransactionAnalysis"];
            bool added = false;
            try
            {
                // --------------------------------
                // Set Transaction amount from sum
                // of transaction analysis
                // --------------------------------
                CashBookStatementTransactionDR CashBookStatementTransactionDR = new CashBookStatementTransactionDR(
                        DataSet.Tables["CashBookStatementTransaction"].Rows[0]);
                CashBookStatementTransactionDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
                CashBookStatementTransactionDR.EnteredDateTime = System.DateTime.Now;
                // Resetting to zero stops a repeated accept from adding onto an amount left over
                // from an earlier attempt or from AddAnalyisCallback.
                CashBookStatementTransactionDR.Amount = 0;
                CashBookStatementTransactionDR.BankTransactionType = enumCashBookStatementTransactionBankTransactionType.Credit;
                bool atLeastOneAnalysis = false;

                foreach (DataRow AnalysisDataRow in AnalysisDataTable.Rows)
                {
                    CashBookStatementTransactionAnalysisDR CashBookStatementTransactionAnalysisDR =
                            new CashBookStatementTransactionAnalysisDR(AnalysisDataRow);
                    CashBookStatementTransactionAnalysisDR.Amount = -CashBookStatementTransactionAnalysisDR.Amount;
                    CashBookStatementTransactionAnalysisDR.OtherCurrencyAmount = -CashBookStatementTransactionAnalysisDR.OtherCurrencyAmount;
                    CashBookStatementTransactionAnalysisDR.TaxAmount1 = -CashBookStatementTransactionAnalysisDR.TaxAmount1;
                    CashBookStatementTransactionAnalysisDR.TaxAmount2 = -CashBookStatementTransactionAnalysisDR.TaxAmount2;
                    CashBookStatementTransactionAnalysisDR.TaxAmount3 = -CashBookStatementTransactionAnalysisDR.TaxAmount3;

                    CashBookStatementTransactionDR.Amount += CashBookStatementTransactionAnalysisDR.Amount;
                    atLeastOneAnalysis = true;
                    // Records that rows were negated, so the finally block knows it has signs to
                    // undo.
                    added = true;
                }
                if (!atLeastOneAnalysis)
                    throw new Exception("No lines entered for this cheque");

                CashBookService CashBookService =
            ClientApplicationManager.Instance.Factory.GetCashBookService();
                // The whole DataSet is sent, so the header row and every analysis row are saved
                // together in their negated form.
                CashBookService.SetCashBookStatementTransactionDataSet(DataSet);
                return true;
            }
            catch (System.Exception e)
            {

                this.StatusStripText = e.Message;
                return false;
            }
            finally
            {
                // -----------------------------------------
                // Reset the analysis table back to +ve
                // -----------------------------------------

                if (added)
                    foreach (DataRow analysisDataRow in AnalysisDataTable.Rows)
                    {
                        CashBookStatementTransactionAnalysisDR CashBookStatementTransactionAnalysisDR =
                            new CashBookStatementTransactionAnalysisDR(analysisDataRow);
                        CashBookStatementTransactionAnalysisDR.Amount = -CashBookStatementTransactionAnalysisDR.Amount;
                        CashBookStatementTransactionAnalysisDR.OtherCurrencyAmount = -CashBookStatementTransactionAnalysisDR.OtherCurrencyAmount;
                        CashBookStatementTransactionAnalysisDR.TaxAmount1 = -CashBookStatementTransactionAnalysisDR.TaxAmount1;
                        CashBookStatementTransactionAnalysisDR.TaxAmount2 = -CashBookStatementTransactionAnalysisDR.TaxAmount2;
                        CashBookStatementTransactionAnalysisDR.TaxAmount3 = -CashBookStatementTransactionAnalysisDR.TaxAmount3;
                    }
            }
        }

        /// <summary>
        /// Treats the cheque as changed if any analysis row exists, a bank account is chosen, or a
        /// reference is typed. If it is changed, the user is asked whether to save. Yes returns
        /// HandleAccept's result, No returns true without saving, and any exception returns false.
        /// An empty form returns true with no prompt.
        /// </summary>
        public override bool HandleCancel()
        {
            try
            {
                bool Changed = false;
                if (DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows.Count > 0)
                    Changed = true;
                else if (lkupCashBookBankAccount.IntValue > 0)
                    Changed = true;
                else if (edtReference.Text != null && edtReference.Text != "")
                    Changed = true;

                if (Changed)
                {
                    DialogResult ShouldWeSaveChanges;
                    ShouldWeSaveChanges = System.Windows.Forms.MessageBox.Show("Closing when details have been amended. Save Changes?",
                        "Warning",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);

                    if (ShouldWeSaveChanges == System.Windows.Forms.DialogResult.Yes)
                    {
                        return HandleAccept();
                    }
                    else if (ShouldWeSaveChanges == System.Windows.Forms.DialogResult.No)
                        return true;
                    return false;
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;

            }
        }
        #endregion

        /// <summary>
        /// Called by the quick analysis control. It turns the control's current fields into a taxed
        /// analysis line, passing 0 and an empty string for bank account and bank reference. Any
        /// exception from AddAnalysisLine, such as a missing tax code, is not caught here.
        /// </summary>
        private void AddAnalyisCallback(object objNotUser)
        {
            decimal Amount = cashBookQuickTransactionAnalysis1.Amount;

            AddAnalysisLine(ClientApplicationManager.Instance.StaffOid,
                    (DateTime)edtTransactionDate.Value,
                    cashBookQuickTransactionAnalysis1.Account,
                    cashBookQuickTransactionAnalysis1.AccountTransactionType,
                    cashBookQuickTransactionAnalysis1.GeneralLedgerAccount,
                    cashBookQuickTransactionAnalysis1.Company,
                    cashBookQuickTransactionAnalysis1.Branch,
                    cashBookQuickTransactionAnalysis1.Department,
                    cashBookQuickTransactionAnalysis1.Tax,
                    Amount, cashBookQuickTransactionAnalysis1.Reference,
                    cashBookQuickTransactionAnalysis1.Description,
                    0, "");
            CashBookStatementTransactionDR CashBookStatementTransactionDR = new CashBookStatementTransactionDR(
                    DataSet.Tables["CashBookStatementTransaction"].Rows[0]);

            // Fills the header amount only while it is still 0 and no presented date is set. Once
            // it holds a value, later lines do not change it. This sum stays positive;
            // HandleAccept recomputes the signed amount anyway.
            if (CashBookStatementTransactionDR.Amount == 0
                && CashBookStatementTransactionDR.PresentedDate == DateTime.MinValue)
            {
                decimal TotalAmount = 0.0m;
                foreach (DataRow AnalysisDR in DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
                {
                    CashBookStatementTransactionAnalysisDR CashBookStatementTransactionAnalysisDR =
                            new CashBookStatementTransactionAnalysisDR(AnalysisDR);
                    TotalAmount += CashBookStatementTransactionAnalysisDR.Amount;
                }
                CashBookStatementTransactionDR.Amount = TotalAmount;
            }
            // Updates the on-screen total, which is calculated separately from the header Amount.
            updateTotal();
        }

        /// <summary>
        /// Builds both tables from the data-row classes' column definitions plus their non-database
        /// columns. It adds one header row set to today, the lookup's current bank account and the
        /// current reference text, then binds the header controls and the grid. The analysis table
        /// starts empty.
        /// </summary>
        private void CashBookNewCheque_Load(object sender, EventArgs e)
        {
            DataSet = new DataSet();
            // Gives the quick analysis control a reference to the bank account lookup, so it can
            // read the account the user chose.
            cashBookQuickTransactionAnalysis1.ParentCashBookBankAccountLookUp = lkupCashBookBankAccount;

            DataTable CashBookStatementTransactionDataTable = new DataTable("CashBookStatementTransaction");
            VeldazoDR.AddColumnsToTable(CashBookStatementTransactionDataTable,
                Veldazo.CashBookStatementTransactionDR.DBColumnDefinitions);
            CashBookStatementTransactionDR.AddNonDBColumnsToTable(CashBookStatementTransactionDataTable);
            DataSet.Tables.Add(CashBookStatementTransactionDataTable);
            DataSet.Tables["CashBookStatementTransaction"].Rows.Add(
                DataSet.Tables["CashBookStatementTransaction"].NewRow());
            DataSet.Tables["CashBookStatementTransaction"].Rows[0]["TransactionDate"] = DateTime.Today;
            DataSet.Tables["CashBookStatementTransaction"].Rows[0]["CashBookBankAccount"] =
                    this.lkupCashBookBankAccount.IntValue;
            DataSet.Tables["CashBookStatementTransaction"].Rows[0]["Reference"] = edtReference.Text;
            // Binding only after the header row exists means the bound controls show that row's
            // values straight away.
            this.cashBookStatementTransactionDRBindingSource.DataSource = DataSet.Tables["CashBookStatementTransaction"];

            DataTable CashBookStatementTransactionAnalysisDataTable
                = new DataTable("CashBookStatementTransactionAnalysis");
            VeldazoDR.AddColumnsToTable(CashBookStatementTransactionAnalysisDataTable,
                Veldazo.CashBookStatementTransactionAnalysisDR.DBColumnDefinitions);
            CashBookStatementTransactionAnalysisDR.AddNonDBColumnsToTable(CashBookStatementTransactionAnalysisDataTable);
            DataSet.Tables.Add(CashBookStatementTransactionAnalysisDataTable);

            edtTransactionDate.Value = DateTime.Today;
            this.grdTransactionAnalysis.SetDefaultsForADataGridView();
            this.grdTransactionAnalysis.DataSource = DataSet.Tables["CashBookStatementTransactionAnalysis"];
            // The grid's Description column shows "AccountDescription", a column that
            // AddAnalysisLine fills from the quick analysis control.
            this.grdTransactionAnalysis.Columns["Description"].DataPropertyName = "AccountDescription";
            this.grdTransactionAnalysis.Columns["Amount"].DataPropertyName = "Amount";

            // ---------------------------
            // Make Context Menu Alterations
            // ---------------------------
            System.Windows.Forms.ContextMenuStrip ContextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(grdTransactionAnalysis);

            // Adds grid context menu items with shortcuts: F8 to add, F12 to edit and Shift+F9 to
            // delete.
            ContextMenuStrip.Items.Add(new ToolStripMenuItem("Add Transaction Analysis", Veldazo.Image.Add, new EventHandler(HandleAddEvent), Keys.F8));
            ContextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Transaction Analysis", Veldazo.Image.Edit, new EventHandler(HandleEditEvent), Keys.F12));
            ContextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Transaction Analysis", Veldazo.Image.Clear, new EventHandler(HandleDeleteEvent), Keys.F9 | Keys.Shift));
        }

        private void grdTransactionAnalysis_DoubleClick(object sender, EventArgs e)
        {
            HandleEdit();
        }

        private void HandleAddEvent(object sender, EventArgs e)
        {
            this.HandleAdd();
        }

        private void HandleEditEvent(object sender, EventArgs e)
        {
            HandleEdit();
        }

        private void HandleDeleteEvent(object sender, EventArgs e)
        {
            HandleDelete();
        }

        /// <summary>
        /// Appends an empty row dated today before opening the edit dialog on it. If the dialog is
        /// cancelled, TransactionAddCancelCallback removes that last row again, so no other row may
        /// be appended while the dialog is open.
        /// </summary>
        public void HandleAdd()
        {
            try
            {
                DataTable cashBookStatementTransactionAnalysisDataTable = DataSet.Tables["CashBookStatementTransactionAnalysis"];
                DataRow cashBookStatementTransactionAnalysisDataRow = cashBookStatementTransactionAnalysisDataTable.NewRow();
                cashBookStatementTransactionAnalysisDataTable.Rows.Add(cashBookStatementTransactionAnalysisDataRow );
                cashBookStatementTransactionAnalysisDataRow["TransactionDate"] = DateTime.Today;
                CashBookStatementTransactionAnalysisEdit CashBookStatementTransactionAnalysisEdit
                    = new CashBookStatementTransactionAnalysisEdit();
                CashBookStatementTransactionAnalysisEdit.DataRowPassed = cashBookStatementTransactionAnalysisDataRow;
                CashBookStatementTransactionAnalysisEdit.CancelHandler = new Callback(TransactionAddCancelCallback);
                CashBookStatementTransactionAnalysisEdit.AcceptHandler = new Callback(TransactionEditAcceptCallback);
                CashBookStatementTransactionAnalysisEdit.StartPosition = FormStartPosition.CenterScreen;
                CashBookStatementTransactionAnalysisEdit.ShowDialog();
            }
            catch (System.Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Opens the edit dialog on the highlighted grid row. A cancel only recalculates the total,
        /// so any change to the row is left as the dialog leaves it.
        /// </summary>
        public void HandleEdit()
        {
            try
            {
                DataRow dataRow = this.grdTransactionAnalysis.GetHighlightedDataRowFromDataGridView();
                CashBookStatementTransactionAnalysisEdit CashBookStatementTransactionAnalysisEdit = new CashBookStatementTransactionAnalysisEdit();
                CashBookStatementTransactionAnalysisEdit.DataRowPassed = dataRow;
                CashBookStatementTransactionAnalysisEdit.AcceptHandler = new Callback(TransactionEditAcceptCallback);
                CashBookStatementTransactionAnalysisEdit.CancelHandler = new Callback(TransactionEditCancelCallback);
                CashBookStatementTransactionAnalysisEdit.StartPosition = FormStartPosition.CenterScreen;
                CashBookStatementTransactionAnalysisEdit.ShowDialog();
            }
            catch (System.Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Deletes the highlighted row unless it is marked posted; a posted row raises a message on
        /// the status strip instead. The total is recalculated after the row is removed.
        /// </summary>
        public void HandleDelete()
        {
            try
            {
                DataRow dataRow = this.grdTransactionAnalysis.GetHighlightedDataRowFromDataGridView();
                CashBookStatementTransactionAnalysisDR CashBookStatementTransactionAnalysisDR = new CashBookStatementTransactionAnalysisDR(dataRow);
                if (CashBookStatementTransactionAnalysisDR.Posted)
                {
                    throw new System.Exception("Posted analysis details cannot be delete");
                }
                dataRow.Delete();
                updateTotal();
            }
            catch (System.Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Builds a new analysis row but adds it to the table only at the very end. A missing tax
        /// code or a failed lookup therefore throws without leaving a partial row behind. The row's
        /// company, branch and department come from the account when one is given, and otherwise
        /// from the values passed in.
        /// </summary>
        private void AddAnalysisLine(int staffOid, DateTime transactionDate, int accountOid,
                int accountTransactionTypeOid, int generalLedgerAccountOid, int companyOid, int branchOid, int departmentOid,
                int taxOid, decimal amount, string reference, string description, int bankAccountOid, string bankReference)
        {
            CashBookStatementTransactionAnalysisDR CashBookStatementTransactionAnalysisDR =
                    new CashBookStatementTransactionAnalysisDR(DataSet.Tables["CashBookStatementTransactionAnalysis"].NewRow());

            AccountDR AccountDR = null;
            // The account record is fetched only for a positive account id. It supplies the
            // organisational fields and the description used in the tax-code error.
            if (accountOid > 0)
            {
                AccountService AccountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                AccountDR = new AccountDR(AccountService.GetAccountDataSet(accountOid).Tables[0].Rows[0]);
            }

            // The description is taken straight from the quick analysis control rather than from a
            // parameter, so this method assumes that control is the source of the line.
            CashBookStatementTransactionAnalysisDR.Row["AccountDescription"] =
                    this.cashBookQuickTransactionAnalysis1.AccountDescription;
            CashBookStatementTransactionAnalysisDR.TransactionDate = transactionDate;

            CashBookStatementTransactionAnalysisDR.Account = accountOid;
            CashBookStatementTransactionAnalysisDR.AccountTransactionType = accountTransactionTypeOid;
            if (CashBookStatementTransactionAnalysisDR.Account != 0)
            {
                CashBookStatementTransactionAnalysisDR.Branch = AccountDR.Branch;
                CashBookStatementTransactionAnalysisDR.Department = AccountDR.Department;
                CashBookStatementTransactionAnalysisDR.Company = AccountDR.Company;
            }
            else
            {
                CashBookStatementTransactionAnalysisDR.Branch = branchOid;
                CashBookStatementTransactionAnalysisDR.Department = departmentOid;
                CashBookStatementTransactionAnalysisDR.Company = companyOid;
            }
            CashBookStatementTransactionAnalysisDR.GeneralLedgerAccount = generalLedgerAccountOid;
            CashBookStatementTransactionAnalysisDR.Amount = amount;
            CashBookStatementTransactionAnalysisDR.Reference = reference;
            CashBookStatementTransactionAnalysisDR.Description = description;
            CashBookStatementTransactionAnalysisDR.BankAccount = bankAccountOid;
            CashBookStatementTransactionAnalysisDR.BankReference = bankReference;
            CashBookStatementTransactionAnalysisDR.EnteredDateTime = DateTime.Now;
            CashBookStatementTransactionAnalysisDR.EnteredByStaff = staffOid;
            CashBookStatementTransactionAnalysisDR.Tax = taxOid;

            // A tax code of 0 is rejected. When an account was given, the message first points at
            // that account, then adds the general request for a valid tax code, joined with a
            // comma.
            if (taxOid == 0)
            {
                // -------------------------------------------------------
                // We cannot have 0 tax code, therefore error
                // -------------------------------------------------------
                string ErrorMesage = "";

                ErrorMesage = "";

                if (accountOid != 0)
                    ErrorMesage = HelperString.AddWithComma(ErrorMesage,
                            "Check account " + AccountDR.Description + " (likely default tax code not set for account type)");

                ErrorMesage = HelperString.AddWithComma(ErrorMesage,
                        "A valid tax code must be entered");
                throw new Exception(ErrorMesage);
            }


            decimal NetTransaction;

            CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            // Loads the tax record for the code, supplying up to three rates, their decimal places
            // and whether the later taxes include the earlier ones.
            TaxDR TaxDR = new TaxDR(CommonService.GetTaxDataSet(false,taxOid).Tables[0].Rows[0]);

            // --------------------
            // Calculate the tax amounts
            // for the analysis line
            // --------------------
            decimal TempTaxAmount1 = CashBookStatementTransactionAnalysisDR.TaxAmount1;
            decimal TempTaxAmount2 = CashBookStatementTransactionAnalysisDR.TaxAmount2;
            decimal TempTaxAmount3 = CashBookStatementTransactionAnalysisDR.TaxAmount3;
            // Splits the line amount into three tax amounts using the tax record's rates, rounding
            // and inclusion flags. The results are written onto the row below.
            HelperMath.CalculateNetTax(
                CashBookStatementTransactionAnalysisDR.Amount,
                out NetTransaction,
                out TempTaxAmount1,
                out TempTaxAmount2,
                out TempTaxAmount3,
                TaxDR.TaxRate1,
                TaxDR.TaxDecimalPlace1,
                TaxDR.TaxRate2,
                TaxDR.TaxDecimalPlace2,
                TaxDR.Tax2IncludesTax1,
                TaxDR.TaxRate3,
                TaxDR.TaxDecimalPlace3,
                TaxDR.Tax3IncludesTax1,
                TaxDR.Tax3IncludesTax2);

            CashBookStatementTransactionAnalysisDR.TaxAmount1 = TempTaxAmount1;
            CashBookStatementTransactionAnalysisDR.TaxAmount2 = TempTaxAmount2;
            CashBookStatementTransactionAnalysisDR.TaxAmount3 = TempTaxAmount3;

            // The row joins the table only after every field and tax amount is set, so the grid
            // never shows a half-built line.
            DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows.Add(
                    CashBookStatementTransactionAnalysisDR.Row);
        }

        /// <summary>
        /// Sums Amount over every analysis row and shows the result in the read-only total box; an
        /// empty table shows 0. The amounts are the positive values typed by the user, not the
        /// negated ones saved on accept.
        /// </summary>
        private void updateTotal()
        {
            DataTable CashBookStatementTransactionAnalysisDataTable = DataSet.Tables["CashBookStatementTransactionAnalysis"];
            decimal TotalAmount = 0;
            foreach (DataRow AnalysisDateRow in CashBookStatementTransactionAnalysisDataTable.Rows)
            {
                CashBookStatementTransactionAnalysisDR AnalysisDateRowDR = new CashBookStatementTransactionAnalysisDR(AnalysisDateRow);
                TotalAmount += AnalysisDateRowDR.Amount;
            }
            this.moneyEdit_Total.DecimalValue = TotalAmount;
        }

        ///
        /// If the analysis edit returned an altered data set
        /// then use it as the form's data set and refresh the grid
        /// 
        void TransactionEditAcceptCallback(object altered)
        {
            if (altered is DataSet)
            {
                DataSet = (DataSet)altered;
                // The grid is rebound because it would otherwise keep showing the table from the
                // replaced DataSet.
                grdTransactionAnalysis.DataSource = DataSet.Tables["CashBookStatementTransactionAnalysis"];
            }
            updateTotal();
        }
        void TransactionEditCancelCallback(object unaltered)
        {
            updateTotal();
        }
        void TransactionAddCancelCallback(object altered)
        {
            // Assumes the last row is the empty one HandleAdd appended before opening the dialog.
            DataRow CashBookStatementTransactionAnalysisDataRow
                = DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows[DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows.Count - 1];
            // Removing the row takes it out of the table completely, so the cancelled add leaves
            // no trace in the grid or the total.
            DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows.Remove(CashBookStatementTransactionAnalysisDataRow);
            CashBookStatementTransactionAnalysisDataRow.Delete();
            updateTotal();
        }
	}
}
