/*
 * Runs the receivable end-of-month close from a dialog. The constructor checks that the user holds
 * the close-month security role, and Load shows the stored month ending date. HandleAccept then
 * checks that date against today, against the stored setting and against existing statements
 * before it runs the steps in a fixed order. It posts outstanding account transactions to the
 * general ledger, auto-allocates early paid accounts, sets month details on every receivable
 * account, and calculates and posts points for the month. It then advances the stored month ending
 * date and, if configured, inactivates dormant accounts. Progress lines go to the list box, and
 * the alreadyRun flag blocks a second close from the same form instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;

using Veldazo;

namespace Veldazo
{
	public class ReceivableCloseMonthForm : BaseEditForm
	{
		/// <summary>
		/// Set after a completed close, or when the stored date no longer matches the displayed
		/// one; once true, every later HandleAccept call fails at the first check.
		/// </summary>
		private bool alreadyRun = false;
        private System.ComponentModel.IContainer components;
        private BaseListBox baseListBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DateEdit dateEdit1;

		public ReceivableCloseMonthForm()
		{
			InitializeComponent();

			// The service lookup and role check run only when DesignMode is false.
			if (DesignMode == false)
			{
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivable = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivable.CloseMonthSecurityRole);
			}
		}

        private void ReceivableCloseMonthForm_Load(object sender, EventArgs e)
        {
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR receivable = receivableService.GetReceivableManagerDR();

            // The displayed date is the value HandleAccept later compares with a freshly loaded
            // MonthEndingDate, so a close made elsewhere after this form loaded shows up as a
            // mismatch.
            dateEdit1.DateTimeValue = receivable.MonthEndingDate;

            MoveCancelAndAcceptButton();
        }

        private void progress(string details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }

        /// <summary>
        /// Cancel needs no checks here and returns true unconditionally.
        /// </summary>
        public override bool HandleCancel()
		{
			return true;
		}

		/// <summary>
		/// Returns false on every path, both after a completed close and after a displayed
		/// exception, unlike HandleCancel.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				if (alreadyRun)
				{
                    throw new Exception("Receivable EOM has already been closed");
				}

                // The month can be closed only once its ending date is strictly before today, so a
                // month cannot be closed on its own last day, only from the day after.
                if (dateEdit1.DateTimeValue >= DateTime.Today)
				{
                    throw new Exception("Can only run the month end after the date");
				}

                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManager = receivableService.GetReceivableManagerDR();

				// Checks the stored date itself, not the value shown in the form.
				if (receivableManager.MonthEndingDate > DateTime.Today)
				{
                    throw new Exception("You cannot close future Receivable Months");
				}

                // A mismatch means the stored date moved after Load. alreadyRun is set so that
                // later clicks report the first message instead.
                if (receivableManager.MonthEndingDate != dateEdit1.DateTimeValue)
                {
                    alreadyRun = true;
                    throw new Exception("The month end date has already been reset");
                }

                CommonService commomService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // At least one AccountStatement row must have a ClosingDate equal to the month
                // being closed; a count of zero stops the close here.
                string sqlMonthStatements = "SELECT COUNT(*) FROM AccountStatement WHERE ClosingDate = " + HelperDate.FormatSQLDate(receivableManager.MonthEndingDate);

                DataTable dtMonthStatements = commomService.GetDataTableFromSql(sqlMonthStatements);
                if (HelperObject.ObjectToInt(dtMonthStatements.Rows[0][0]) == 0)
                {
                    throw new Exception("You must create Receivable Statements before closing the month");
                }

				// The cursor is reset on both the success path and the catch path.
				this.Cursor = Cursors.WaitCursor;

                // Ledger posting comes first. SetAccountMonthDetails and
                // UpdatePointTransactionsForTheMonth take the date captured before
                // UpdateMonthEndDate advances it. If a step throws, this method does not undo the
                // steps already done, and the stored date is left unchanged.
                progress("Checking all account transactions have been posted to the General Ledger");
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                accountService.PostRequiredTransactionsToGeneralLedger(ClientApplicationManager.Instance.StaffOid);

                ProcessAllEarlyPaidAccounts();
                SetAccountMonthDetails(receivableManager.MonthEndingDate);
                UpdatePointTransactionsForTheMonth(receivableManager.MonthEndingDate);
                UpdateMonthEndDate();

				if (receivableManager.InactivateDormantAccounts ) 
				{
					progress("Closing dormant accounts...");
					int count = InactivateDormantAccounts();
					progress("Found and closed " + count + " dormant accounts");
				}
				
				progress("Receivable end of month completed");
				alreadyRun = true;

                // Reloads the manager so the form shows the advanced month ending date.
                receivableManager = receivableService.GetReceivableManagerDR();
                dateEdit1.DateTimeValue = receivableManager.MonthEndingDate;

                this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				DisplayException(ex);
				this.Cursor = Cursors.Default;
			}

			return false;
		}

		/// <summary>
		/// Selects receivable accounts with auto-allocation on, a zero balance, zero
		/// UnallocatedFuture and MonthFuture, and a nonzero Unallocated amount. It then calls
		/// AutoAllocateTransactionsForAccount for each one in account code order and logs a running
		/// count.
		/// </summary>
		private void ProcessAllEarlyPaidAccounts()
		{
            CommonService commomService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

			progress("Selecting all Early Paid Accounts (Account where cash required in advance)");

			string sql = 
                @"Select
                Account.*
                from ReceivableAccount
                inner join Account on Account.oid = ReceivableAccount.OID
                where account.Balance = 0 and Account.UnallocatedFuture = 0 and Account.MonthFuture = 0
                and Account.AutoAllocateTransactions = 1
                and  Account.Unallocated <> 0
                order by Account.Code";


            DataTable dtAccounts = commomService.GetDataTableFromSql(sql);
			progress("Selected " + dtAccounts.Rows.Count + " accounts to process");

			int ctr = 0;
			foreach (DataRow row in dtAccounts.Rows)
			{
                AccountDR account = new AccountDR(row);
				ctr ++;

				progress("Checking account " + ctr + " of " + dtAccounts.Rows.Count + "  " + account.Code);
				accountService.AutoAllocateTransactionsForAccount(account.Oid, true, false);
			}

            progress("Selecting all Early Paid Accounts - Complete");
		}

		/// <summary>
		/// The count returned by the service is what HandleAccept reports in its progress message.
		/// </summary>
		private int InactivateDormantAccounts()
		{
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            return receivableService.InactivateDormantAccounts();
        }

        private void SetAccountMonthDetails(DateTime monthEndingDate)
        {
            CommonService commomService = ClientApplicationManager.Instance.Factory.GetCommonService();
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

            // GetMonthEndDate is given the day after the month being closed. UpdateMonthEndDate
            // uses the same derivation for the new stored date, so each account's opening date
            // matches the date the manager is advanced to.
            DateTime openingDate = HelperDate.GetMonthEndDate(monthEndingDate.AddDays(1));

            progress("Selecting all accounts to set end of month details on");

            string sql = "SELECT * FROM Account ";

            sql += " INNER JOIN ReceivableAccount on ReceivableAccount.Oid = Account.Oid ";

            sql += " WHERE Account.OID is not null ";
            sql += " ORDER BY Account.Code, Account.Oid ";

            DataSet dsAccounts = commomService.GetDataSetFromSql(sql);
            DataTable dtAccounts = dsAccounts.Tables[0];

            progress("Selected " + dtAccounts.Rows.Count + " accounts to process");

            int ctr = 0;
            // Every receivable account gets the month details call, whatever its balance, logged
            // as position out of the total row count.
            foreach (DataRow row in dtAccounts.Rows)
            {
                AccountDR account = new AccountDR(row);
                ctr++;
                progress("Checking account " + ctr + " of " + dtAccounts.Rows.Count + "  " + account.Code);

                receivableService.ReceivableAccountSetAccountMonthEOMDetails(account.Oid, openingDate);
            }
        }

        /// <summary>
        /// Loads the manager data set, replaces MonthEndingDate with GetMonthEndDate of the
        /// following day, and writes the data set back with SetReceivableManagerDataSet.
        /// </summary>
        private void UpdateMonthEndDate()
        {
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

            DataSet dsReceivableManager = receivableService.GetReceivableManagerDataSet();
            ReceivableManagerDR receivableManager = new ReceivableManagerDR(dsReceivableManager);

            receivableManager.MonthEndingDate = HelperDate.GetMonthEndDate(receivableManager.MonthEndingDate.AddDays(1));

            receivableService.SetReceivableManagerDataSet(false, dsReceivableManager);
        }

        private void UpdatePointTransactionsForTheMonth(DateTime monthEndDate)
        {
            CommonService commomService = ClientApplicationManager.Instance.Factory.GetCommonService();
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

            progress("Selecting accounts to update point details for the month");

            string sql = "SELECT Account.* FROM Account ";
            sql += " INNER JOIN ReceivableAccount on ReceivableAccount.Oid = Account.Oid ";
            // Restricts the selection to accounts whose AccountMonth row for this month end has a
            // nonzero ChangeAnalysis1 or ChangeAnalysis2; accounts with neither are not passed to
            // the points calculation.
            sql += " INNER JOIN AccountMonth on AccountMonth.Account = Account.Oid and ( AccountMonth.ChangeAnalysis1 <> 0 or AccountMonth.ChangeAnalysis2 <> 0 ) AND AccountMonth.GLMonthEndDate = " + HelperDate.SqlSafe(monthEndDate);

            sql += " WHERE Account.OID is not null ";
            sql += " ORDER BY Account.Code, Account.Oid ";

            DataSet dsAccounts = commomService.GetDataSetFromSql(sql);
            DataTable dtAccounts = dsAccounts.Tables[0];

            progress("Selected " + dtAccounts.Rows.Count + " accounts to review");

            int ctr = 0;
            foreach (DataRow row in dtAccounts.Rows)
            {
                AccountDR account = new AccountDR(row);
                ctr++;

                progress("Checking and updating points " + ctr + " of " + dtAccounts.Rows.Count + "  " + account.Code);

                // Points are calculated and posted against the month being closed, not the new
                // month ending date.
                receivableService.ReceivableAccountCalculatePointsAndPost(account.Oid, monthEndDate);
            }


            progress("Points update completed");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(480, 339);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(343, 339);
            this.button_Accept.Size = new System.Drawing.Size(131, 22);
            this.button_Accept.Text = "Close the Month  (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.Location = new System.Drawing.Point(0, 52);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(592, 290);
            this.baseListBox1.TabIndex = 104;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(212, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(329, 49);
            this.label2.TabIndex = 106;
            this.label2.Text = "You have selected to close the month.  After this time no other receivable transa" +
                "ctions will be allowed in the current month.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 20);
            this.label1.TabIndex = 105;
            this.label1.Text = "Current Month End Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit1
            // 
            this.dateEdit1.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit1.Location = new System.Drawing.Point(8, 20);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.ReadOnly = true;
            this.dateEdit1.Size = new System.Drawing.Size(129, 20);
            this.dateEdit1.TabIndex = 107;
            this.dateEdit1.TabStop = false;
            // 
            // ReceivableCloseMonthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.baseListBox1);
            this.Name = "ReceivableCloseMonthForm";
            this.Text = "Receivable Close Month";
            this.Load += new System.EventHandler(this.ReceivableCloseMonthForm_Load);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
