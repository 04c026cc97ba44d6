/*
 * Runs a batch that turns unposted direct debits dated today or earlier into cash book
 * transactions, grouped by each account type group's default cash book bank account. HandleAccept
 * disables Accept and calls CreateAllCashBookTransactions. That method queries the distinct bank
 * accounts, then for each one creates the transaction, makes the direct debit file and validates
 * the result. Progress lines from this form, and from the cash book service through a
 * ProgressDelegate, all go to the list box. An error for one account is logged and the loop
 * continues, while a missing default account stops the whole run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using Veldazo;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace Veldazo
{
    public class DirectDebitCreateCashBookTransactionForm : BaseEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private BaseListBox baseListBox1;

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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectDebitCreateCashBookTransactionForm));
            this.label1 = new System.Windows.Forms.Label();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(481, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(381, 410);
            this.button_Accept.Text = "Create (F10)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Info;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(485, 65);
            this.label1.TabIndex = 105;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 84);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(569, 316);
            this.baseListBox1.TabIndex = 106;
            // 
            // DirectDebitCreateCashBookTransactionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 444);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.baseListBox1);
            this.Name = "DirectDebitCreateCashBookTransactionForm";
            this.Text = "Direct Debit Create CashBook Transaction";
            this.Load += new System.EventHandler(this.DirectDebitCreateCashBookTransactionForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public DirectDebitCreateCashBookTransactionForm()
        {
            InitializeComponent();
        }

        private void DirectDebitCreateCashBookTransactionForm_Load(object sender, System.EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        public override bool HandleAccept()
        {
            try
            {
                // Accept stays disabled while the run is in progress; the finally block turns it
                // back on even when an exception escapes.
                button_Accept.Enabled = false;
                CreateAllCashBookTransactions();
            }
            catch (Exception ex)
            {
                // Errors raised outside the per-account try, such as a missing default account,
                // end the run here and are shown in both the list box and the status strip.
                this.baseListBox1.DisplayProgressInListBox(ex.Message);
                StatusStripText = ex.Message;
            }
            finally
            {
                button_Accept.Enabled = true;
            }
            // Returns false whether or not the run succeeded, unlike HandleCancel, which returns
            // true.
            return false;
        }

        private void CreateAllCashBookTransactions()
        {
            this.baseListBox1.DisplayProgressInListBox("Create All Cash Book Transactions :: Started");
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();

            // The query gives one row per distinct default bank account among unposted direct
            // debits dated up to today; for example, five debits whose account type groups share
            // one default account give a single row.
            string sql = "select AccountTypeGroup.DefaultCashBookBankAccount";
            sql += " from DirectDebit";
            sql += " inner join Account on Account.Oid = DirectDebit.Account ";
            sql += " inner join AccountType on AccountType.oid =  Account.AccountType ";
            sql += " inner join AccountTypeGroup on AccountTypeGroup.Oid = AccountType.AccountTypeGroup";
            sql += " where DirectDebit.PostedDateTime is null and DirectDebit.TransactionDate < = " + HelperDate.FormatSQLDate(DateTime.Today);
            sql += " GROUP BY AccountTypeGroup.DefaultCashBookBankAccount";

            DataTable dt = cService.GetDataTableFromSql(sql);

            // i is used only for the "Checking i of n" progress message.
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                i++;
                int cashBookBankAccountOid = HelperObject.ObjectToInt(dr[0]);
                // A value of 0 from ObjectToInt throws out of the loop, so accounts already
                // handled stay processed and later ones are skipped.
                if (cashBookBankAccountOid == 0) throw new Exception("The Default Cash Book Bank Account must be set up on the Account Type Group Edit");

                this.baseListBox1.DisplayProgressInListBox("Create All Cash Book Transactions :: Checking " + i + " of " + dt.Rows.Count);

                try
                {
                    // The order matters: the transaction is created for today, then the file is
                    // made from the returned transaction oid, then that same oid is checked; any
                    // exception is logged and the next account proceeds.
                    int cashbookTransactionOid = cashBookService.CreateCashBookTransactionFromDirectDebitGivenCashBookBankAccountAndDate(cashBookBankAccountOid, DateTime.Today, new ProgressDelegate(this.baseListBox1.DisplayProgressInListBox));
                    cashBookService.MakeDirectDebitFile(cashbookTransactionOid);
                    DataSet dsMsg = cashBookService.CheckValidDirectDebitTransaction(cashbookTransactionOid);

                    // A non-null dataset from the check opens a modal dialog, which pauses the
                    // loop until the user closes it.
                    if (dsMsg != null)
                    {
                        LLErrorDisplayDialog f = new LLErrorDisplayDialog();
                        f.Init(dsMsg);
                        f.ShowDialog();
                    }
                }
                catch (Exception e2)
                {
                    this.baseListBox1.DisplayProgressInListBox(e2.Message);
                }
            }
            this.baseListBox1.DisplayProgressInListBox("Create All Cash Book Transactions :: Completed");
        }

        public override bool HandleCancel()
        {
            return true;
        }
    }
}
