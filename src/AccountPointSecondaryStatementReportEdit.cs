/*
 * Prints one point secondary statement per matching account for a chosen month, with optional
 * filters for account type group, account type, branch and region. HandleAccept builds a SQL query
 * from those filters and loads the rows through the common service. For each row it initialises a
 * fresh statement report with the month's begin and end dates and the four public flags, then
 * prints it, logging progress in the list box. The flags are read only at accept time, so a caller
 * sets them before then. Any exception ends up as status strip text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
    public class AccountPointSecondaryStatementReportEdit : BaseReportForm
    {
        private IContainer components;
        private Label label1;
        private DateMonthEndEdit DateMonthEndEdit1;
        private Label label5;
        private RegionLookup RegionLookUp1;
        private Label label4;
        private BranchLookUp BranchLookUp1;
        private Label label3;
        private AccountTypeLookUp AccountTypeLookUp1;
        private Label label2;
        private BaseListBox baseListBox1;
        public AccountTypeGroupLookUp AccountTypeGroupLookUp1;

        /// <summary>
        /// These four flags are passed unchanged to every statement's Init. Nothing in this class
        /// assigns them, so they stay false unless the caller sets them.
        /// </summary>
        public bool isReceivable;
        public bool isDeposit;
        public bool isFixedLoan;
        public bool isVariableLoan;
        

        public AccountPointSecondaryStatementReportEdit()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // Restricts the branch choices to the staff member's reporting branches, and does
                // so only at run time, not in the designer.
                BranchLookUp1.RestrictStaffReportingBranch = true;
            }
        }

        private void progress(string details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }

        public override bool HandleAccept()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // A date of DateTime.MinValue counts as not entered. The throw jumps to the catch,
                // which shows the message on the status strip and leaves focus on the date box.
                if (DateMonthEndEdit1.DateTimeValue == DateTime.MinValue)
                {
                    DateMonthEndEdit1.Focus();
                    throw new Exception("Month End date must be entered");
                }
                DateTime monthEndDate = DateMonthEndEdit1.DateTimeValue;
                // The statement period runs from HelperDate's month begin date up to the chosen
                // month end date.
                DateTime monthBeginDate = HelperDate.GetMonthBeginDate(DateMonthEndEdit1.DateTimeValue);

                progress("Loading statements to print");
                string sql = "SELECT * FROM Account ";
                sql += " INNER JOIN AccountType on AccountType.Oid = Account.AccountType ";
                // Only accounts with a positive point secondary balance are selected.
                sql += " WHERE Account.OID is not null AND Account.PointSecondaryBalance > 0 ";
                sql += " AND Account.PointsType = " + 0;

                // A lookup value of 0 means no selection and leaves that filter off, so all four
                // blank prints every matching account in the branches the staff member reports on.
                if (AccountTypeGroupLookUp1.IntValue != 0)
                {
                    sql += " AND AccountType.AccountTypeGroup = " + AccountTypeGroupLookUp1.IntValue;
                }
                if (AccountTypeLookUp1.IntValue != 0)
                {
                    sql += " AND Account.AccountType = " + AccountTypeLookUp1.IntValue;
                }
                // Unlike the other filters, this branch clause is always appended; the helper
                // decides its content from the prefix and BranchLookUp1.IntValue.
                sql += ClientApplicationManager.Instance.GetStaffReportingBranchWhereClause(" AND Account.Branch ", BranchLookUp1.IntValue);
                if (RegionLookUp1.IntValue != 0)
                {
                    sql += " AND Account.Region = " + RegionLookUp1.IntValue;
                }
                // Ordering by account code sets the order in which the statements print.
                sql += " ORDER BY Account.Code ";

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataTable resultDT = commonService.GetDataTableFromSql(sql);
                int count = 0;
                foreach (DataRow resultDR in resultDT.Rows)
                {
                    AccountDR accountDR = new AccountDR(resultDR);
                    count++;

                    // With 3 rows the list shows "Count 1 of 3", then "Count 2 of 3", then "Count
                    // 3 of 3", each followed by the account code.
                    progress("Count " + count + " of " + resultDT.Rows.Count + " Printing Point Secondary Statement for " + accountDR.Code);

                    AccountPointSecondaryStatementReport AccountPointSecondaryStatementReport = new AccountPointSecondaryStatementReport();
                    // A new report is built for every account. The trailing false and empty string
                    // are the same for all accounts.
                    AccountPointSecondaryStatementReport.Init(accountDR.Oid, monthBeginDate, monthEndDate, isReceivable, isDeposit, isFixedLoan, isVariableLoan, false, "");
                    // Printing happens straight away, with no preview.
                    AccountPointSecondaryStatementReport.Print();
                }
                progress("Printing Point Scondary Statements completed");
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so accounts after the failing one are not printed,
                // while earlier ones have already been sent to print.
                StatusStripText = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // HandleAccept returns false whether printing succeeded or failed.
            return false;
        }

        public override bool HandleCancel()
        {
            bool ok = false;
            try
            {
                ok = true;
            }
            catch (Exception ex)
            {
                ok = false;
                StatusStripText = ex.Message;
            }
            return ok;
        }

        private void AccountPointStatementReportEdit_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            label1 = new Label();
            DateMonthEndEdit1 = new DateMonthEndEdit();
            label5 = new Label();
            RegionLookUp1 = new RegionLookup();
            label4 = new Label();
            BranchLookUp1 = new BranchLookUp();
            label3 = new Label();
            AccountTypeLookUp1 = new AccountTypeLookUp();
            label2 = new Label();
            AccountTypeGroupLookUp1 = new AccountTypeGroupLookUp();
            baseListBox1 = new BaseListBox();
            SuspendLayout();
            // 
            // button_Cancel
            // 
            button_Cancel.Location = new Point(487, 364);
            // 
            // button_Accept
            // 
            button_Accept.Location = new Point(390, 364);
            button_Accept.Size = new Size(97, 22);
            // 
            // label1
            // 
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(90, 20);
            label1.TabIndex = 0;
            label1.Text = "Month End Date";
            label1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // DateMonthEndEdit1
            // 
            DateMonthEndEdit1.Location = new Point(12, 29);
            DateMonthEndEdit1.Name = "DateMonthEndEdit1";
            DateMonthEndEdit1.Size = new Size(90, 20);
            DateMonthEndEdit1.TabIndex = 1;
            // 
            // label5
            // 
            label5.Location = new Point(321, 49);
            label5.Name = "label5";
            label5.Size = new Size(250, 20);
            label5.TabIndex = 8;
            label5.Text = "Region";
            label5.TextAlign = ContentAlignment.BottomLeft;
            // 
            // RegionLookUp1
            // 
            RegionLookUp1.IntValue = 0;
            RegionLookUp1.Location = new Point(321, 69);
            RegionLookUp1.Name = "RegionLookUp1";
            RegionLookUp1.ReadOnly = false;
            RegionLookUp1.Size = new Size(250, 20);
            RegionLookUp1.TabIndex = 9;
            RegionLookUp1.Value = ((object) (0));
            // 
            // label4
            // 
            label4.Location = new Point(321, 9);
            label4.Name = "label4";
            label4.Size = new Size(250, 20);
            label4.TabIndex = 6;
            label4.Text = "Branch";
            label4.TextAlign = ContentAlignment.BottomLeft;
            // 
            // BranchLookUp1
            // 
            BranchLookUp1.IntValue = 0;
            BranchLookUp1.Location = new Point(321, 29);
            BranchLookUp1.Name = "BranchLookUp1";
            BranchLookUp1.ReadOnly = false;
            BranchLookUp1.Size = new Size(250, 20);
            BranchLookUp1.TabIndex = 7;
            BranchLookUp1.Value = ((object) (0));
            // 
            // label3
            // 
            label3.Location = new Point(12, 89);
            label3.Name = "label3";
            label3.Size = new Size(250, 20);
            label3.TabIndex = 4;
            label3.Text = "Account Type";
            label3.TextAlign = ContentAlignment.BottomLeft;
            // 
            // AccountTypeLookUp1
            // 
            AccountTypeLookUp1.IntValue = 0;
            AccountTypeLookUp1.Location = new Point(12, 109);
            AccountTypeLookUp1.Name = "AccountTypeLookUp1";
            AccountTypeLookUp1.ReadOnly = false;
            AccountTypeLookUp1.Size = new Size(250, 20);
            AccountTypeLookUp1.TabIndex = 5;
            AccountTypeLookUp1.Value = ((object) (0));
            // 
            // label2
            // 
            label2.Location = new Point(12, 49);
            label2.Name = "label2";
            label2.Size = new Size(250, 20);
            label2.TabIndex = 2;
            label2.Text = "Account Type Group";
            label2.TextAlign = ContentAlignment.BottomLeft;
            // 
            // AccountTypeGroupLookUp1
            // 
            AccountTypeGroupLookUp1.IntValue = 0;
            AccountTypeGroupLookUp1.Location = new Point(12, 69);
            AccountTypeGroupLookUp1.Name = "AccountTypeGroupLookUp1";
            AccountTypeGroupLookUp1.ReadOnly = false;
            AccountTypeGroupLookUp1.Size = new Size(250, 20);
            AccountTypeGroupLookUp1.TabIndex = 3;
            AccountTypeGroupLookUp1.Value = ((object) (0));
            // 
            // baseListBox1
            // 
            baseListBox1.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom)
                                                      | AnchorStyles.Left)
                                                     | AnchorStyles.Right)));
            baseListBox1.FormattingEnabled = true;
            baseListBox1.Location = new Point(0, 146);
            baseListBox1.Name = "baseListBox1";
            baseListBox1.Size = new Size(587, 225);
            baseListBox1.TabIndex = 103;
            // 
            // AccountPointSecondaryStatementReportEdit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(587, 398);
            Controls.Add(baseListBox1);
            Controls.Add(label5);
            Controls.Add(RegionLookUp1);
            Controls.Add(label4);
            Controls.Add(BranchLookUp1);
            Controls.Add(label3);
            Controls.Add(AccountTypeLookUp1);
            Controls.Add(label2);
            Controls.Add(AccountTypeGroupLookUp1);
            Controls.Add(DateMonthEndEdit1);
            Controls.Add(label1);
            Name = "AccountPointSecondaryStatementReportEdit";
            Text = "Account Point Secondary Statement";
            Load += AccountPointStatementReportEdit_Load;
            Controls.SetChildIndex(button_Cancel, 0);
            Controls.SetChildIndex(button_Accept, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(DateMonthEndEdit1, 0);
            Controls.SetChildIndex(AccountTypeGroupLookUp1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(AccountTypeLookUp1, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(BranchLookUp1, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(RegionLookUp1, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(baseListBox1, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
