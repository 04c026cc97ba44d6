/*
 * Spreads one month's card fees over branches in proportion to card takings, then hands the result
 * to the journal editor as a draft journal. The user picks a company, a department, a card-fee
 * ledger account and a month end. LoadDataSetAndAssignToGrid then totals, for each branch, the
 * fees posted to that account in the chosen month and the card receipts from the month before. It
 * works out each branch's adjustment and shows the rows in a grid. The grid reloads when the
 * account field is left, when the date text changes, and on Load if an account is already set.
 * HandleAccept reloads the grid, turns each row into a journal line and opens
 * GeneralLedgerJournalEdit with the unsaved journal dataset.
 */
using System;
using System.Data;

using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Summary description for GeneralLedgerReAllocateCardFeesForm.
    /// </summary>
    public class GeneralLedgerReAllocateCardFeesForm : Veldazo.BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private Label label2;
        private Label label3;
        private DataGridViewBase dataGridViewBase1;
        private Label label_Help;
        private DateMonthEndEdit dateMonthEndEdit1;
        private Label label1;
        private CompanyLookUp companyLookUp1;
        private Label label4;
        private DepartmentLookUp departmentLookUp1;

        /// <summary>
        /// Holds the latest query result, which is also the grid's DataSource; the Adjustment
        /// column is filled in place after the query, and HandleAccept reads it back through the
        /// grid.
        /// </summary>
        private DataTable cardAnalysisDT;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerReAllocateCardFeesForm));
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.label_Help = new System.Windows.Forms.Label();
            this.dateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.companyLookUp1 = new Veldazo.CompanyLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.departmentLookUp1 = new Veldazo.DepartmentLookUp();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(529, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(383, 539);
            this.button_Accept.Size = new System.Drawing.Size(140, 22);
            this.button_Accept.Text = "Create Pro-Rata Journal  (F10)";
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(12, 104);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(302, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 6;
            this.generalLedgerAccountLookUp1.Value = 0;
            this.generalLedgerAccountLookUp1.Leave += new System.EventHandler(this.generalLedgerAccountLookUp1_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(174, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "General Ledger Card Fees Account";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(323, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Card Fees Month End";
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.AllowUserToAddRows = false;
            this.dataGridViewBase1.AllowUserToDeleteRows = false;
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Location = new System.Drawing.Point(12, 131);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.ReadOnly = true;
            this.dataGridViewBase1.Size = new System.Drawing.Size(609, 402);
            this.dataGridViewBase1.TabIndex = 10;
            // 
            // label_Help
            // 
            this.label_Help.AutoSize = true;
            this.label_Help.BackColor = System.Drawing.SystemColors.Info;
            this.label_Help.Location = new System.Drawing.Point(218, 9);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(403, 65);
            this.label_Help.TabIndex = 0;
            this.label_Help.Text = resources.GetString("label_Help.Text");
            // 
            // dateMonthEndEdit1
            // 
            this.dateMonthEndEdit1.Location = new System.Drawing.Point(326, 104);
            this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
            this.dateMonthEndEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateMonthEndEdit1.TabIndex = 8;
            this.dateMonthEndEdit1.TextChanged += new System.EventHandler(this.dateMonthEndEdit1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Company";
            // 
            // companyLookUp1
            // 
            this.companyLookUp1.IntValue = 0;
            this.companyLookUp1.Location = new System.Drawing.Point(12, 25);
            this.companyLookUp1.Name = "companyLookUp1";
            this.companyLookUp1.ReadOnly = false;
            this.companyLookUp1.Size = new System.Drawing.Size(196, 20);
            this.companyLookUp1.TabIndex = 2;
            this.companyLookUp1.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Department";
            // 
            // departmentLookUp1
            // 
            this.departmentLookUp1.IntValue = 0;
            this.departmentLookUp1.Location = new System.Drawing.Point(12, 65);
            this.departmentLookUp1.Name = "departmentLookUp1";
            this.departmentLookUp1.ReadOnly = false;
            this.departmentLookUp1.Size = new System.Drawing.Size(196, 20);
            this.departmentLookUp1.TabIndex = 4;
            this.departmentLookUp1.Value = 0;
            // 
            // GeneralLedgerReAllocateCardFeesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 573);
            this.Controls.Add(this.departmentLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.companyLookUp1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateMonthEndEdit1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Name = "GeneralLedgerReAllocateCardFeesForm";
            this.Text = "General Ledger Re-Allocate Card Fees Form";
            this.Load += new System.EventHandler(this.GeneralLedgerReAllocateCardFeesForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.dateMonthEndEdit1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.companyLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.departmentLookUp1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// A field initializer runs before the constructor body, so this service is ready for Load,
        /// the loaders and HandleAccept.
        /// </summary>
        private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

        public GeneralLedgerReAllocateCardFeesForm()
        {
            InitializeComponent();

            // Outside design mode, checks the current user against the back-office administrator
            // role held on the database manager record.
            if (!this.DesignMode)
            {
                /*Starts Here For Save Security*/
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = cService.GetDatabaseManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.BackOfficeAdministratorSecurityRole);
                /*Ends Here*/
            }
        }

        /// <summary>
        /// Fills in defaults only where a field is still empty: the month end of today, and the
        /// company and department defaults from the database manager record. The grid is loaded
        /// only when an account is already chosen, because the loader would otherwise fail its
        /// required-field check.
        /// </summary>
        private void GeneralLedgerReAllocateCardFeesForm_Load(object sender, EventArgs e)
        {
            GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

            DatabaseManagerDR databaseManagerDR = this.cService.GetDatabaseManagerDR();

            GeneralLedgerManagerDR lbGeneralLedgerManagerDR = gService.GetGeneralLedgerManagerDR();
 

            if (this.dateMonthEndEdit1.DateTimeValue == DateTime.MinValue)
            {
                this.dateMonthEndEdit1.DateTimeValue = HelperDate.GetMonthEndDate(DateTime.Today); ;
            }

            if (this.companyLookUp1.IntValue == 0)
            {
                this.companyLookUp1.IntValue = databaseManagerDR.DefaultCompany;
            }

            if (this.departmentLookUp1.IntValue == 0)
            {
                this.departmentLookUp1.IntValue = databaseManagerDR.DefaultDepartment;
            }

            MoveCancelAndAcceptButton();

            if (this.generalLedgerAccountLookUp1.IntValue > 0)
            {
                this.LoadDataSetAndAssignToGrid();
            }
        }
        public override bool HandleCancel()
        {
            return true;
        }

        /// <summary>
        /// Reloads the grid first, so the journal is built from current database figures rather
        /// than from what was last displayed. It then checks the journal security role before
        /// building anything.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                this.checkRequiredFields();

                this.LoadDataSetAndAssignToGrid();

                DatabaseManagerDR databaseManagerDR = this.cService.GetDatabaseManagerDR();

                GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

                GeneralLedgerManagerDR lbGeneralLedgerManagerDR = gService.GetGeneralLedgerManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(lbGeneralLedgerManagerDR.JournalSecurityRole);

                DataSet lobDataSet_GeneralLedgerJournal = GeneralLedgerJournalDR.ConstructDataSet();

                GeneralLedgerJournalDR journalDR = new GeneralLedgerJournalDR(lobDataSet_GeneralLedgerJournal);
                // An OID of 0 marks the header and each line as new; nothing is saved here, and
                // the dataset goes to the journal editor unsaved.
                journalDR.Row["OID"] = 0;
                journalDR.Code = "CardFeeProRata";
                journalDR.Description = "Distribute Card Fees pro-rata across Branches";
                journalDR.EnteredDateTime = DateTime.Now;
                journalDR.EnterByStaff = ClientApplicationManager.Instance.StaffOid;
                journalDR.JournalDate = dateMonthEndEdit1.DateTimeValue;

                DataTable journalLineDT = lobDataSet_GeneralLedgerJournal.Tables["GeneralLedgerJournalLine"];
            
                DataTable adjustmentDT = dataGridViewBase1.DataSource as DataTable;

                Boolean isAllZero = true;

                // An empty query result leaves the grid's DataSource null, so accept returns false
                // here without any status message.
                if (null == adjustmentDT)
                {
                    return false;
                }

                foreach (DataRow adjustmentDR in adjustmentDT.Rows)
                {

                    // Each row that has a date overwrites the header date, so the header ends up
                    // with the date from the last grid row that has one.
                    if (adjustmentDR["JournalDate"] != DBNull.Value)
                    {
                        journalDR.JournalDate = HelperObject.ObjectToDateTime(adjustmentDR["JournalDate"]);
                    }

                    DataRow journalLineDR = journalLineDT.NewRow();

                    journalLineDT.Rows.Add(journalLineDR);

                    GeneralLedgerJournalLineDR lineDR = new GeneralLedgerJournalLineDR(journalLineDR);
                    journalLineDR["OID"] = 0;
                    // Account, company and department are stored as the oids from the lookups. The
                    // matching code and description columns are copied from the grid row only for
                    // display in the editor.
                    lineDR.GeneralLedgerAccount = this.generalLedgerAccountLookUp1.IntValue;
                    lineDR.Row["GeneralLedgerAccountCode"] = adjustmentDR["AccountCode"];
                    lineDR.Row["GeneralLedgerAccountDescription"] = adjustmentDR["AccountDescription"];
                    lineDR.Currency = databaseManagerDR.DefaultCurrency;
                    lineDR.Row["CurrencyCode"] = adjustmentDR["CurrencyCode"];
                    lineDR.Company = this.companyLookUp1.IntValue;
                    lineDR.Row["CompanyCode"] = adjustmentDR["CompanyCode"];
                    lineDR.Department = this.departmentLookUp1.IntValue;
                    lineDR.Row["DepartmentCode"] = adjustmentDR["DepartmentCode"];
                    lineDR.Branch = HelperObject.ObjectToInt(adjustmentDR["Branch"]);
                    lineDR.Row["BranchCode"] = adjustmentDR["BranchCode"];
                    // The line amount is the rounded Adjustment. CurrencyAmount equals Amount
                    // because every line uses the default currency.
                    lineDR.Amount = HelperObject.ObjectToDecimal(adjustmentDR["Adjustment"]);
                    lineDR.CurrencyAmount = lineDR.Amount;
                    lineDR.Description = "Pro-rata share of Card Fees";
                    // The reference is a three-letter month plus a two-digit year, taken from the
                    // chosen month end.
                    lineDR.Reference = this.dateMonthEndEdit1.DateTimeValue.ToString("MMMyy");

                    if (lineDR.Amount != 0.0M)
                    {
                        isAllZero = false;
                    }
                }

                // If every rounded adjustment is exactly zero, the status strip shows the message
                // and no journal editor opens.
                if (isAllZero) // no PRO-RATA ADJUSTMENTS
                {
                    throw new Exception("No Adjustments to any Branch fees have been made, probably because the pro-rata Journal for this month has already been posted");
                }
                else // SOME PRO-RATA ADJUSTMENTS
                {
                    // The editor opens as a sibling in the same MDI parent, and returning true
                    // signals success to the base form.
                    GeneralLedgerJournalEdit edit = new GeneralLedgerJournalEdit();

                    edit.SetTheInitialJournalDS(lobDataSet_GeneralLedgerJournal);

                    edit.MdiParent = this.MdiParent;

                    edit.MaximiseHeight = true;

                    edit.Show();

                    return true;
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Checks run in this order: account, company, department, month end. The first one missing
        /// gets focus, and its exception message ends up in the status strip through each caller's
        /// catch.
        /// </summary>
        private void checkRequiredFields()
        {
            if (generalLedgerAccountLookUp1.IntValue == 0)
            {
                generalLedgerAccountLookUp1.Focus();
                throw new Exception("Card Fee General Ledger Account must be given");
            }
            if (companyLookUp1.IntValue == 0)
            {
                companyLookUp1.Focus();
                throw new Exception("Company must be given");
            }
            if (departmentLookUp1.IntValue == 0)
            {
                departmentLookUp1.Focus();
                throw new Exception("Department must be given");
            }
            if (dateMonthEndEdit1.DateTimeValue == DateTime.MinValue)
            {
                dateMonthEndEdit1.Focus();
                throw new Exception("Month End Date must be given");
            }
        }

        private void LoadDataSetAndAssignToGrid()
        {
            checkRequiredFields();

            int company = this.companyLookUp1.IntValue;
            int department = this.departmentLookUp1.IntValue;
            int generalledger = this.generalLedgerAccountLookUp1.IntValue;
            DateTime MonthEndDate = dateMonthEndEdit1.DateTimeValue;

            // For a month end in March, fees are taken from the whole of March and card receipts
            // from the whole of February. The receipts range starts at the prior month's begin
            // date and stops just before this month's begin date.
            DateTime MonthBeginDate = HelperDate.GetMonthBeginDate( MonthEndDate);

            DateTime PriorMonthEndDate = MonthBeginDate.AddDays(-1);

            DateTime PriorMonthBeginDate = HelperDate.GetMonthBeginDate( PriorMonthEndDate);


            DatabaseManagerDR databaseManagerDR = cService.GetDatabaseManagerDR();

            String sql;

            // The FULL OUTER JOIN keeps branches that have only fees or only payments. ISNULL
            // turns the missing side into 0, and COALESCE picks whichever branch oid is present.
            // JournalDate stays null for branches with no fee postings. Payment methods 4 to 7 are
            // the card types in the enum note inside the query. Adjustment is returned as a 0.0
            // placeholder and filled in below. Every value is joined straight into the text.
            sql = @"
SELECT
CU.Code As CurrencyCode,
CO.Code As CompanyCode,
D.Code As DepartmentCode,
GA.Code As AccountCode, 
GA.Code + ' ' + ISNULL(GA.Description,'') As AccountDescription, 
B.Code As BranchCode,
B.Oid As Branch,
FEES.JournalDate,
ISNULL(PAYMENTS.Paid,0.0) As Paid,
ISNULL(FEES.Fees,0.0) As Fees,
0.0 As Adjustment
FROM
(
SELECT JL.Branch,
MAX(J.JournalDate) As JournalDate,
SUM(JL.Amount) As Fees  
FROM GeneralLedgerAccount GA
INNER JOIN GeneralLedgerJournalLine JL ON JL.GeneralLedgerAccount = GA.Oid
INNER JOIN GeneralLedgerJournal J ON JL.GeneralLedgerJournal = J.Oid
WHERE
JL.Currency = " + databaseManagerDR.DefaultCurrency +
            " " +
            " AND JL.Company = " + company +
            " AND JL.Department = " + department +
            " AND GA.Oid = " + generalledger +
            @"
AND J.JournalDate BETWEEN " + HelperDate.FormatSQLDate(MonthBeginDate) + " AND " + HelperDate.FormatSQLDate(MonthEndDate) + @"
GROUP BY JL.Branch
) FEES
FULL OUTER JOIN
(
SELECT A.Branch, 
SUM(TR.Amount) As Paid 
FROM CashBookTillReceipt TR
INNER JOIN Account A ON TR.Account = A.Oid
INNER JOIN CashBookTillClose TC ON TR.CashBookTillClose = TC.Oid
WHERE 
--public enum enumPaymentMethod { Unknown=0, Cash=1, Cheque=2, EFTPOS=3, Mastercard=4, Visa=5, Amex=6, Diners=7, DirectCredit=8 }
TR.PaymentMethod IN (4,5,6,7)
AND TC.TillCloseDateTime >= " + HelperDate.FormatSQLDate(PriorMonthBeginDate) + " AND TC.TillCloseDateTime < " + HelperDate.FormatSQLDate(MonthBeginDate) + @"
GROUP BY A.Branch
) PAYMENTS
ON PAYMENTS.Branch = FEES.Branch
INNER JOIN Branch B ON COALESCE(FEES.Branch,PAYMENTS.Branch) = B.Oid
INNER JOIN Currency CU ON CU.Oid = " + databaseManagerDR.DefaultCurrency +
            @"
INNER JOIN Company  CO ON CO.Oid = " + company +
            @"
INNER JOIN Department D ON D.Oid = "+ department +@"
INNER JOIN GeneralLedgerAccount GA  ON GA.Oid = " + generalledger +
            @"
ORDER BY B.Code 
";


            this.cardAnalysisDT = this.cService.GetDataTableFromSql(sql);

            // An empty result clears the grid.
            if ((this.cardAnalysisDT == null) || (this.cardAnalysisDT.Rows.Count == 0))
            {
                this.dataGridViewBase1.DataSource = null;
                return;
            }

            // Works out the overall fee-to-takings ratio, then gives each branch its share. For
            // example, fees are 30 and 10 and card takings are 1000 and 3000. The ratio is 40 /
            // 4000 = 0.01, so the adjustments are 10 − 30 = −20 and 30 − 10 = +20.
            decimal totalFees = 0.0M;
            decimal totalPaid = 0.0M;
            decimal ratio = 0.0M;
            decimal totalAdjustment = 0.0M;

            // SUM UP THE TOTAL FEES PAID
            foreach (DataRow analysisDR in this.cardAnalysisDT.Rows)
            {
                totalFees += HelperObject.ObjectToDecimal(analysisDR["Fees"]);
                totalPaid += HelperObject.ObjectToDecimal(analysisDR["Paid"]);
            }

            // If card takings total zero there is nothing to divide by, so the fixed rate below is
            // used. With every Paid value 0, each branch's adjustment then becomes minus its own
            // fees.
            if (totalPaid != 0.0M)
            {
                ratio = totalFees / totalPaid;
            }
            else
            {
                ratio = 0.016M; // assume the 1.6% rate and then see how it pans out
            }
            foreach (DataRow analysisDR in this.cardAnalysisDT.Rows)
            {
                decimal fees = HelperObject.ObjectToDecimal(analysisDR["Fees"]);
                decimal paid = HelperObject.ObjectToDecimal(analysisDR["Paid"]);
                // A positive result means the branch carried less than its share of the fees, and
                // a negative result means it carried more. Before rounding, the adjustments across
                // all rows sum to zero whenever takings are non-zero.
                decimal fee = (paid * ratio) - fees;

                totalAdjustment += fee;
                // Rounded to 2 decimals per row, so the posted lines can differ from an exact zero
                // sum by a few cents.
                analysisDR["Adjustment"] = System.Math.Round(fee, 2);
            }

            /*  SHOW DATAGRID  */

            this.dataGridViewBase1.DataSource = this.cardAnalysisDT;

            // The Branch oid is hidden but kept in the table, because HandleAccept reads it for
            // each journal line.
            this.dataGridViewBase1.Columns["Branch"].Visible = false;

            DataGridViewCellStyle aligRight = new DataGridViewCellStyle();
            aligRight.Format = "n2";
            aligRight.Alignment =
            DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewBase1.Columns["Fees"].DefaultCellStyle = aligRight;
            this.dataGridViewBase1.Columns["Paid"].DefaultCellStyle = aligRight;
             this.dataGridViewBase1.Columns["Adjustment"].DefaultCellStyle = aligRight;



            this.dataGridViewBase1.SetDefaultsForADataGridView();
        }


        /// <summary>
        /// Reloads when focus leaves the account field. Missing fields or query errors show in the
        /// status strip and are not raised.
        /// </summary>
        private void generalLedgerAccountLookUp1_Leave(object sender, EventArgs e)
        {
            try
            {
                checkRequiredFields();
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;

            }
        }

        /// <summary>
        /// Fires on every text change, including partial typing. Each change re-runs the query, and
        /// an incomplete date or other missing field only puts a message in the status strip.
        /// </summary>
        private void dateMonthEndEdit1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                checkRequiredFields();
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;

            }
        }




    }
}
