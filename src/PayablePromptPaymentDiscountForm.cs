/*
 * Works out a prompt payment discount for one payable account over a range of invoice dates, split
 * by branch, and passes the result back to the caller. On load it reads the account, discount
 * percentage, amount due and current discount amount from a one-row DataSet. It then sets the date
 * range from the payable manager's month-ending date and runs loadDataSetAndAssignToGrid. That
 * method queries the invoice lines, shows each branch's total in the grid, blocks the Accept
 * button when a journal-analysis transaction already exists in the range, and writes its results
 * back into the same row. Leave handlers run the query again when the percentage or a date
 * changes. HandleAccept adds the branch table to the DataSet and hands it to AcceptHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VeldazoClient;
using System.Data.SqlClient;

namespace Veldazo
{
    public class PayablePromptPaymentDiscountForm : BaseEditForm
    {
        /// <summary>
        /// Must be set before the form loads, with exactly one table holding one row. That row is
        /// both input (PayableAccount, PromptPaymentDiscountPercent, AmountDue,
        /// PromptPaymentAmount) and output (dates, overrides, references, amounts).
        /// </summary>
        public DataSet DataSet;

        /// <summary>
        /// DateTime.MinValue marks a date that has not been entered; loadDataSetAndAssignToGrid
        /// checks the start and end dates against it.
        /// </summary>
        DateTime transactionDate = DateTime.MinValue;
        DateTime startDate = DateTime.MinValue;
        DateTime endDate = DateTime.MinValue;
        /// <summary>
        /// Holds the last percentage used in a query; the percentage Leave handler compares against
        /// it to decide whether to run the query again.
        /// </summary>
        decimal promptPaymentDiscountPercent;
        decimal amountDue;
        decimal promptPaymentAmount;
        /// <summary>
        /// Per-branch result of the last query that returned rows. An empty or failed query leaves
        /// the previous table in place.
        /// </summary>
        DataTable branchDT;
        int payableAccountOid;

        public PayablePromptPaymentDiscountForm()
        {
            InitializeComponent();
        }

        private void PayablePromptPaymentDiscountForm_Load_1(object sender, EventArgs e)
        {
            // Nothing here catches this exception, unlike the errors inside
            // loadDataSetAndAssignToGrid.
            if (DataSet==null || DataSet.Tables.Count != 1 || DataSet.Tables[0].Rows.Count != 1)
            {
                throw new Exception("Prompt Payment Discount % and Amount Due must be given");
            }

            payableAccountOid = HelperObject.ObjectToInt(DataSet.Tables[0].Rows[0]["PayableAccount"]);
            promptPaymentDiscountPercent = HelperObject.ObjectToDecimal(DataSet.Tables[0].Rows[0]["PromptPaymentDiscountPercent"]);
            amountDue = HelperObject.ObjectToDecimal(DataSet.Tables[0].Rows[0]["AmountDue"]);
            promptPaymentAmount = HelperObject.ObjectToDecimal(DataSet.Tables[0].Rows[0]["PromptPaymentAmount"]);

            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR  payableManagerDr= payableService.GetPayableManagerDR();
            // The transaction date and end date both default to the month-ending date. The start
            // date is whatever GetMonthBeginDate returns for that same date.
            transactionDate = payableManagerDr.MonthEndingDate;
            startDate = HelperDate.GetMonthBeginDate(payableManagerDr.MonthEndingDate);
            endDate = payableManagerDr.MonthEndingDate;

            dateEdit_StartDate.DateTimeValue = startDate;
            dateEdit_EndDate.DateTimeValue = endDate;
            
            percentEdit_PromptPaymentDiscountPercent.DecimalValue=promptPaymentDiscountPercent;
            moneyEdit_AmountDue.DecimalValue = amountDue;
            moneyEdit_PromptPaymentAmount.DecimalValue=promptPaymentAmount;
            dateEdit_TransactionDate.DateTimeValue=transactionDate;
            
            dataGridViewBase1.SetDefaultsForADataGridView();
            dataGridViewBase1.ReadOnly = true;
            dataGridViewBase1.MultiSelect = true;

            // AcceptChanges runs after the first query has written into the row, so those values
            // count as unchanged and HandleCancel sees only later edits.
            loadDataSetAndAssignToGrid();
            DataSet.AcceptChanges();
        }

        /// <summary>
        /// Every error raised here, whether from validation, the queries or the empty-result check,
        /// is caught and its message is assigned to StatusStripText. An early throw therefore skips
        /// all later steps, leaving the grid, totals and row as they were.
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            try
            {
                // Reads the percentage and dates from the controls rather than the fields, so
                // values typed in but not yet stored in the fields are used.
                promptPaymentDiscountPercent = percentEdit_PromptPaymentDiscountPercent.DecimalValue;
                startDate = dateEdit_StartDate.DateTimeValue;
                if (startDate == DateTime.MinValue)
                {
                    dateEdit_StartDate.Focus();
                    throw new Exception("An Invoice Start Date must be entered");
                }
                endDate = dateEdit_EndDate.DateTimeValue;
                if (endDate == DateTime.MinValue)
                {
                    dateEdit_EndDate.Focus();
                    throw new Exception("An Invoice End Date must be entered");
                }
                // Equal start and end dates are accepted; the query's BETWEEN includes both ends.
                if(endDate<startDate)
                {
                    dateEdit_EndDate.Focus();
                    throw new Exception("Invoice End Date must not be before Invoice Start Date");
                }

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                // Groups the lines by effective branch (the line's OverrideBranch if not null,
                // else the invoice branch). Net = SUM(qty*price*(100-disc)/100). Incl =
                // net*(100+MAX tax rate)/100*pct/100, rounded to 2. Example: qty 2, price 50, disc
                // 10 gives net 90; tax 15 gives 103.5; pct 2.5 gives factor 0.025, so incl 2.59
                // and excl 2.25. The factor uses the invariant culture so the SQL always gets a
                // dot decimal. Journal-analysis transactions are left out and the rows are ordered
                // by branch code.
                string sql ="\r\nSELECT " +
                "\r\nB.Code As BranchCode," +
                "\r\nCOALESCE(L.OverrideBranch, I.Branch) As Branch," +
                "\r\nROUND(SUM(L.Quantity  *L.Price * (100 - L.DiscountPercent) / 100) * (100 + MAX(T.TaxRate1)) / 100 * " + (promptPaymentDiscountPercent / 100).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", 2) As PromptPaymentAmount," +
                "\r\nROUND(SUM(L.Quantity  *L.Price * (100 - L.DiscountPercent) / 100) * " + (promptPaymentDiscountPercent / 100).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", 2) As PromptPaymentAmountExcl" +
                "\r\nFROM PayableInvoice I" +
                "\r\nINNER JOIN PayableInvoiceLine L On L.PayableInvoice = I.Oid" +
                "\r\nINNER JOIN AccountTransaction AT On I.AccountTransaction = AT.OID"+
                "\r\nINNER JOIN Branch B On COALESCE(L.OverrideBranch, I.Branch) = B.Oid"+
                "\r\nINNER JOIN V7Tax T ON L.Tax = T.Oid" +
                "\r\nWHERE " +
                "\r\nAT.Account = " + payableAccountOid +
                "\r\nAND AT.TransactionDate BETWEEN " + HelperDate.FormatSQLDate(startDate) + " AND " + HelperDate.FormatSQLDate(endDate) +
                "\r\nAND AT.Analysis <> " + (int)enumAccountTransactionAnalysis.Journal + " --Prompt Payment Discount Invoices are given a journal analysis code " + 
                "\r\nGROUP BY  " +
                "\r\nB.Code," +
                "\r\nCOALESCE(L.OverrideBranch, I.Branch)"+
                "\r\nORDER BY  1";
                    
                DataTable loadedDT = commonService.GetDataTableFromSql(sql);
                // No matching invoices throws before branchDT or the grid is replaced.
                if (loadedDT == null || loadedDT.Rows.Count == 0)
                {
                    throw new Exception("No data found for this date range and Supplier");
                }
                branchDT = loadedDT;
                dataGridViewBase1.DataSource = branchDT;
                // The total across all branches becomes the displayed amount and is written to the
                // row further down.
                promptPaymentAmount = (decimal)branchDT.Compute("SUM(PromptPaymentAmount)", "");
                moneyEdit_PromptPaymentAmount.DecimalValue = promptPaymentAmount;
                // Shown negated as a cross-check. Example: total 25.88 against amount due 1035
                // gives 2.5004, rounded to one place 2.5, displayed as -2.5.
                percentEdit_AsPercentOfAmountDue.DecimalValue = -decimal.Round(promptPaymentAmount / amountDue * 100, 1);
                // Both references are overwritten on each successful query. The format is the
                // percentage to one decimal, "% PPD - ", then the end date as day, abbreviated
                // month and two-digit year.
                generalTextEdit_OurReference.Text = promptPaymentDiscountPercent.ToString("n1") + "% PPD - " + endDate.ToString("ddMMMyy");
                generalTextEdit_SupplierReference.Text = promptPaymentDiscountPercent.ToString("n1") + "% PPD - " + endDate.ToString("ddMMMyy");

                //Dont alow a second PromptPayment transaction in this date range. It will be posted under analysis PromptPaymentDiscountInvoices
                sql ="\r\nSELECT " +
                "\r\nAmount As TransactionAmount" +
                "\r\nFROM PayableInvoice I" +
                "\r\nINNER JOIN AccountTransaction AT ON I.AccountTransaction = AT.Oid" +
                "\r\nWHERE " +
                "\r\nAT.Account = " + payableAccountOid +
                "\r\nAND AT.TransactionDate BETWEEN " + HelperDate.FormatSQLDate(startDate) + " AND " + HelperDate.FormatSQLDate(endDate) +
                "\r\nAND AT.Analysis = " + (int)enumAccountTransactionAnalysis.Journal + " --Prompt Payment Discount Invoices are given a journal analysis code  ";
                DataTable dt = commonService.GetDataTableFromSql(sql);
                // Only the first row's amount is checked, and a zero amount does not block.
                if (dt != null && dt.Rows.Count > 0)
                {
                    decimal transactionAmount = HelperObject.ObjectToDecimal(dt.Rows[0]["TransactionAmount"]);
                    if (transactionAmount != 0)
                    {
                        dateEdit_StartDate.Focus();
                        // Accept is disabled before throwing; it is enabled again at the next
                        // query that finds no such transaction.
                        button_Accept.Enabled = false;
                        throw new Exception("There is already a Prompt Payment transaction for " + transactionAmount.ToString("n2") + " in this date range");
                    }
                }
                button_Accept.Enabled = true;
                
                // Uses the transactionDate field, which only changes on load and in the
                // transaction-date Leave handler.
                DataSet.Tables[0].Rows[0]["TransactionDate"] = transactionDate;
                DataSet.Tables[0].Rows[0]["StartDate"] = startDate;
                DataSet.Tables[0].Rows[0]["EndDate"] = endDate;
                DataSet.Tables[0].Rows[0]["PromptPaymentDiscountPercent"] = promptPaymentDiscountPercent;
                DataSet.Tables[0].Rows[0]["PromptPaymentAmount"] = promptPaymentAmount;
                // Overrides are written here only when positive, whereas the lookup Leave handlers
                // and HandleAccept also write 0.
                if (branchLookUp1.IntValue > 0)
                {
                    DataSet.Tables[0].Rows[0]["OverrideBranch"] = branchLookUp1.IntValue;
                }
                if (generalLedgerAccountLookUp1.IntValue > 0)
                {
                    DataSet.Tables[0].Rows[0]["OverrideGeneralLedgerAccount"] = generalLedgerAccountLookUp1.IntValue;
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }


        /// <summary>
        /// Copies the controls straight into the row, so they take precedence over the fields. It
        /// sums the excluded-tax amounts over branchDT and appends branchDT as a second table so
        /// the handler sees the per-branch split. It returns true when AcceptHandler is null or
        /// returns normally.
        /// </summary>
        public override bool HandleAccept()
        {
            DataRow dr =DataSet.Tables[0].Rows[0];
            dr["TransactionDate"] = dateEdit_TransactionDate.DateTimeValue;
            dr["PromptPaymentDiscountPercent"] = percentEdit_PromptPaymentDiscountPercent.DecimalValue;
            dr["PromptPaymentAmount"] = moneyEdit_PromptPaymentAmount.DecimalValue;
            dr["PromptPaymentAmountExcl"] = (decimal) branchDT.Compute("SUM(PromptPaymentAmountExcl)", "");
            dr["OverrideBranch"] = branchLookUp1.IntValue;
            dr["OverrideGeneralLedgerAccount"] = generalLedgerAccountLookUp1.IntValue;
            dr["OurReference"] = generalTextEdit_OurReference.Text;
            dr["SupplierReference"] = generalTextEdit_SupplierReference.Text;
            dr["StartDate"] = dateEdit_StartDate.DateTimeValue;
            dr["EndDate"] = dateEdit_EndDate.DateTimeValue;

            // A DataTable can belong to only one DataSet, so this table must be removed again
            // before any later Add.
            DataSet.Tables.Add(branchDT);

            try
            {
                if (AcceptHandler != null)
                    AcceptHandler(DataSet);
                return true;
            }
            catch (Exception exception)
            {
                // Removing the table on failure lets a retry add it again without throwing.
                DataSet.Tables.Remove(branchDT);
                StatusStripText = exception.Message;
            }
            return false;
        }


        /// <summary>
        /// When changes are found, Yes returns HandleAccept's result, Cancel keeps the form open,
        /// and No calls CancelHandler and closes. With no changes it returns true without calling
        /// CancelHandler.
        /// </summary>
        public override bool HandleCancel()
        {
            //Hand Cancel
            string columnChanges = HelperDataSet.GetMemberChangedDetails(DataSet);
            if (!string.IsNullOrEmpty(columnChanges))
            {
                string message = columnChanges + "\r\n\r\nSave Changes?";
                DialogResult saveChanges = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (saveChanges == DialogResult.Yes)
                {
                    if (HandleAccept())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (saveChanges == DialogResult.Cancel)
                {
                    return false;
                }
                else if (saveChanges == DialogResult.No)
                {
                    if (CancelHandler != null)
                        CancelHandler(DataSet);
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes IntValue as it is, including 0.
        /// </summary>
        private void branchLookUp1_Leave(object sender, EventArgs e)
        {
            DataSet.Tables[0].Rows[0]["OverrideBranch"] = branchLookUp1.IntValue;
        }

        private void generalLedgerAccountLookUp1_Leave(object sender, EventArgs e)
        {
            DataSet.Tables[0].Rows[0]["OverrideGeneralLedgerAccount"] = generalLedgerAccountLookUp1.IntValue;
        }

        private void percentEdit_PromptPaymentDiscountPercent_Leave(object sender, EventArgs e)
        {
            // Runs the query only when the value actually changed, so tabbing through the field
            // costs nothing.
            if (promptPaymentDiscountPercent != percentEdit_PromptPaymentDiscountPercent.DecimalValue)
            {
                promptPaymentDiscountPercent = percentEdit_PromptPaymentDiscountPercent.DecimalValue;
                loadDataSetAndAssignToGrid();
            }
        }

        private void dateEdit_StartDate_Leave(object sender, EventArgs e)
        {
            // The field is updated before the query, so if the query fails, leaving the field
            // again unchanged does not retry it.
            if(startDate != dateEdit_StartDate.DateTimeValue)
            {
                startDate = dateEdit_StartDate.DateTimeValue;
                loadDataSetAndAssignToGrid();
            }
        }

        private void dateEdit_EndDate_Leave(object sender, EventArgs e)
        {
            if (endDate != dateEdit_EndDate.DateTimeValue)
            {
                endDate = dateEdit_EndDate.DateTimeValue;
                // These defaults fill only empty references. The query below overwrites both
                // whenever it succeeds, so they remain only if it fails.
                if (string.IsNullOrEmpty(generalTextEdit_OurReference.Text))
                {
                    generalTextEdit_OurReference.Text = promptPaymentDiscountPercent.ToString("n1") + "% PPD" + "-" + endDate.ToString("ddMMMyy");
                }
                if(string.IsNullOrEmpty(generalTextEdit_SupplierReference.Text))
                {
                    generalTextEdit_SupplierReference.Text = generalTextEdit_OurReference.Text;
                }
                loadDataSetAndAssignToGrid();
            }
        }

        private void dateEdit_TransactionDate_Leave(object sender, EventArgs e)
        {
            // Only stores the date; the transaction date does not affect the query, so nothing is
            // run again.
            transactionDate = dateEdit_TransactionDate.DateTimeValue;
        }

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


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateEdit_TransactionDate = new DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.moneyEdit_AmountDue = new MoneyEdit();
            this.percentEdit_PromptPaymentDiscountPercent = new PercentEdit();
            this.moneyEdit_PromptPaymentAmount = new MoneyEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new BranchLookUp();
            this.label5 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new GeneralLedgerAccountLookUp();
            this.bindingSource_PromptPaymentDiscount = new System.Windows.Forms.BindingSource(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.percentEdit_AsPercentOfAmountDue = new PercentEdit();
            this.dateEdit_StartDate = new DateEdit();
            this.dateEdit_EndDate = new DateEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.generalTextEdit_OurReference = new GeneralTextEdit();
            this.generalTextEdit_SupplierReference = new GeneralTextEdit();
            this.label12 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_PromptPaymentDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = null;
            this.button_Cancel.Location = new System.Drawing.Point(415, 446);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = null;
            this.button_Accept.Location = new System.Drawing.Point(232, 446);
            this.button_Accept.Size = new System.Drawing.Size(177, 22);
            this.button_Accept.Text = "Create Prompt Payment (F10)";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(-170, 225);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(265, 20);
            this.label11.TabIndex = 4;
            this.label11.Text = "Override Posting Branch";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 201);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Transaction Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_TransactionDate
            // 
            this.dateEdit_TransactionDate.Location = new System.Drawing.Point(15, 224);
            this.dateEdit_TransactionDate.Name = "dateEdit_TransactionDate";
            this.dateEdit_TransactionDate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_TransactionDate.TabIndex = 9;
            this.dateEdit_TransactionDate.Leave += new System.EventHandler(this.dateEdit_TransactionDate_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Amount Due";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 150);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Prompt Payment %";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit_AmountDue
            // 
            this.moneyEdit_AmountDue.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_AmountDue.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_AmountDue.Location = new System.Drawing.Point(15, 38);
            this.moneyEdit_AmountDue.Name = "moneyEdit_AmountDue";
            this.moneyEdit_AmountDue.ReadOnly = true;
            this.moneyEdit_AmountDue.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_AmountDue.TabIndex = 1;
            this.moneyEdit_AmountDue.TabStop = false;
            // 
            // percentEdit_PromptPaymentDiscountPercent
            // 
            this.percentEdit_PromptPaymentDiscountPercent.Location = new System.Drawing.Point(15, 173);
            this.percentEdit_PromptPaymentDiscountPercent.Name = "percentEdit_PromptPaymentDiscountPercent";
            this.percentEdit_PromptPaymentDiscountPercent.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_PromptPaymentDiscountPercent.TabIndex = 7;
            this.percentEdit_PromptPaymentDiscountPercent.Leave += new System.EventHandler(this.percentEdit_PromptPaymentDiscountPercent_Leave);
            // 
            // moneyEdit_PromptPaymentAmount
            // 
            this.moneyEdit_PromptPaymentAmount.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_PromptPaymentAmount.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_PromptPaymentAmount.Location = new System.Drawing.Point(397, 371);
            this.moneyEdit_PromptPaymentAmount.Name = "moneyEdit_PromptPaymentAmount";
            this.moneyEdit_PromptPaymentAmount.ReadOnly = true;
            this.moneyEdit_PromptPaymentAmount.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_PromptPaymentAmount.TabIndex = 109;
            this.moneyEdit_PromptPaymentAmount.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(232, 371);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 20);
            this.label4.TabIndex = 110;
            this.label4.Text = "Prompt Payment Amount(Incl.)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(15, 270);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(245, 20);
            this.branchLookUp1.TabIndex = 11;
            this.branchLookUp1.Value = ((object)(0));
            this.branchLookUp1.Leave += new System.EventHandler(this.branchLookUp1_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 293);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(265, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Override General Ledger Account";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(15, 316);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(245, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 13;
            this.generalLedgerAccountLookUp1.Value = ((object)(0));
            this.generalLedgerAccountLookUp1.Leave += new System.EventHandler(this.generalLedgerAccountLookUp1_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Invoice Start Date";
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Branch,
            this.Amount});
            this.dataGridViewBase1.Location = new System.Drawing.Point(283, 38);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.ReadOnly = true;
            this.dataGridViewBase1.Size = new System.Drawing.Size(214, 327);
            this.dataGridViewBase1.TabIndex = 116;
            // 
            // Branch
            // 
            this.Branch.DataPropertyName = "BranchCode";
            this.Branch.HeaderText = "Branch";
            this.Branch.Name = "Branch";
            this.Branch.ReadOnly = true;
            this.Branch.Width = 70;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "PromptPaymentAmount";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle1;
            this.Amount.HeaderText = "Amount(Incl.)";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 247);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(170, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "Override Branch";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(214, 400);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(177, 20);
            this.label8.TabIndex = 118;
            this.label8.Text = "(Cross Check) % of Amount Due";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // percentEdit_AsPercentOfAmountDue
            // 
            this.percentEdit_AsPercentOfAmountDue.BackColor = System.Drawing.Color.DimGray;
            this.percentEdit_AsPercentOfAmountDue.ForeColor = System.Drawing.Color.Magenta;
            this.percentEdit_AsPercentOfAmountDue.Location = new System.Drawing.Point(397, 400);
            this.percentEdit_AsPercentOfAmountDue.Name = "percentEdit_AsPercentOfAmountDue";
            this.percentEdit_AsPercentOfAmountDue.ReadOnly = true;
            this.percentEdit_AsPercentOfAmountDue.Size = new System.Drawing.Size(100, 20);
            this.percentEdit_AsPercentOfAmountDue.TabIndex = 119;
            this.percentEdit_AsPercentOfAmountDue.TabStop = false;
            // 
            // dateEdit_StartDate
            // 
            this.dateEdit_StartDate.Location = new System.Drawing.Point(15, 78);
            this.dateEdit_StartDate.Name = "dateEdit_StartDate";
            this.dateEdit_StartDate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_StartDate.TabIndex = 3;
            this.dateEdit_StartDate.Leave += new System.EventHandler(this.dateEdit_StartDate_Leave);
            // 
            // dateEdit_EndDate
            // 
            this.dateEdit_EndDate.Location = new System.Drawing.Point(15, 118);
            this.dateEdit_EndDate.Name = "dateEdit_EndDate";
            this.dateEdit_EndDate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_EndDate.TabIndex = 5;
            this.dateEdit_EndDate.Leave += new System.EventHandler(this.dateEdit_EndDate_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Invoice End Date";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 345);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(170, 20);
            this.label10.TabIndex = 14;
            this.label10.Text = "Our Reference";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit_OurReference
            // 
            this.generalTextEdit_OurReference.Location = new System.Drawing.Point(15, 371);
            this.generalTextEdit_OurReference.Name = "generalTextEdit_OurReference";
            this.generalTextEdit_OurReference.Size = new System.Drawing.Size(136, 20);
            this.generalTextEdit_OurReference.TabIndex = 15;
            // 
            // generalTextEdit_SupplierReference
            // 
            this.generalTextEdit_SupplierReference.Location = new System.Drawing.Point(15, 425);
            this.generalTextEdit_SupplierReference.Name = "generalTextEdit_SupplierReference";
            this.generalTextEdit_SupplierReference.Size = new System.Drawing.Size(136, 20);
            this.generalTextEdit_SupplierReference.TabIndex = 17;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 399);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(103, 20);
            this.label12.TabIndex = 16;
            this.label12.Text = "Supplier Reference";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayablePromptPaymentDiscountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 493);
            this.Controls.Add(this.generalTextEdit_SupplierReference);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.generalTextEdit_OurReference);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dateEdit_EndDate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dateEdit_StartDate);
            this.Controls.Add(this.percentEdit_AsPercentOfAmountDue);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.moneyEdit_PromptPaymentAmount);
            this.Controls.Add(this.percentEdit_PromptPaymentDiscountPercent);
            this.Controls.Add(this.moneyEdit_AmountDue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateEdit_TransactionDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label11);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayablePromptPaymentDiscountForm";
            this.Text = "Payable Prompt Payment Discount Form";
            this.Load += new System.EventHandler(this.PayablePromptPaymentDiscountForm_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateEdit_TransactionDate, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.moneyEdit_AmountDue, 0);
            this.Controls.SetChildIndex(this.percentEdit_PromptPaymentDiscountPercent, 0);
            this.Controls.SetChildIndex(this.moneyEdit_PromptPaymentAmount, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.percentEdit_AsPercentOfAmountDue, 0);
            this.Controls.SetChildIndex(this.dateEdit_StartDate, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.dateEdit_EndDate, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_OurReference, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_SupplierReference, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_PromptPaymentDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container for the form's components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label11;
        private Label label1;
        private DateEdit dateEdit_TransactionDate;
        private Label label2;
        private Label label3;
        private MoneyEdit moneyEdit_AmountDue;
        private PercentEdit percentEdit_PromptPaymentDiscountPercent;
        private MoneyEdit moneyEdit_PromptPaymentAmount;
        private Label label4;
        private BranchLookUp branchLookUp1;
        private Label label5;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private BindingSource bindingSource_PromptPaymentDiscount;
        private Label label6;
        private DataGridViewBase dataGridViewBase1;
        private Label label7;
        private Label label8;
        /// <summary>
        /// Read-only cross-check that loadDataSetAndAssignToGrid fills in.
        /// </summary>
        private PercentEdit percentEdit_AsPercentOfAmountDue;
        private DateEdit dateEdit_StartDate;
        private DateEdit dateEdit_EndDate;
        private Label label9;
        /// <summary>
        /// Bound by DataPropertyName to the BranchCode alias of the query; the Amount column binds
        /// to PromptPaymentAmount, so renaming either alias in the SQL empties the column.
        /// </summary>
        private DataGridViewTextBoxColumn Branch;
        private DataGridViewTextBoxColumn Amount;
        private Label label10;
        private GeneralTextEdit generalTextEdit_OurReference;
        private GeneralTextEdit generalTextEdit_SupplierReference;
        private Label label12;
    }
}
