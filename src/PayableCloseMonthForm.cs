/*
 * Closes the payable month. On load, the form shows the stored payable month-end date. On accept,
 * a chain of guards runs first. The form then posts outstanding account transactions to the
 * general ledger, sets next month's end details on each payable account (auto-allocating
 * transactions where an account is flagged), and advances the stored month-end date by one month.
 * Any exception jumps straight to the catch, so later steps, including the date advance, run only
 * if every earlier one finished. The alreadyRun flag, kept across accept calls, stops a second
 * close from the same form instance.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class PayableCloseMonthForm : BaseEditForm
	{
		/// <summary>
		/// Set after a successful close, or when the stored date no longer matches the shown one.
		/// Once true, every later accept throws before doing any work.
		/// </summary>
		private bool alreadyRun;

		private System.ComponentModel.IContainer components = null;
		private DateEdit dateEdit1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private BaseListBox baseListBox1;

		public PayableCloseMonthForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			if (! this.DesignMode)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.BackOfficeAdministratorSecurityRole);
			}
		}

		private void PayableCloseMonthForm_Load(object sender, System.EventArgs e)
		{
			PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

			PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

			// This loaded value is the one HandleAccept compares against the stored date to detect
			// a close made elsewhere.
			dateEdit1.DateTimeValue = payableManagerDR.MonthEndingDate;

		}

		#region progress
		private void progress(string details)
		{
			this.baseListBox1.DisplayProgressInListBox(details);
		}
		#endregion progress
		#region HandleCancel
		public override bool HandleCancel()
		{
			return true;
		}
		#endregion HandleCancel

		#region HandleEscape
		public override bool HandleAccept()
		{

			try
			{
				if (this.alreadyRun) 
				{
					throw new Exception("Payable EOM has already been closed");
				}

				// The shown month end must be strictly before today. For example, with a shown
				// date of 31 Oct, running on 31 Oct is rejected and running on 1 Nov is allowed.
				if (dateEdit1.DateTimeValue >= DateTime.Today) 
				{
					throw new Exception("Can only run the month end after the date");
				}

				
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

                // A mismatch means the stored date has moved since load. The flag is set here too,
                // so later accepts from this form stop at the first check.
                if (payableManagerDR.MonthEndingDate != dateEdit1.DateTimeValue)
                {
                    alreadyRun = true;
                    throw new Exception("The month end date has already been reset");
                }

				if (payableManagerDR.MonthEndingDate > DateTime.Today)
				{
					throw new Exception("You cannot close future Payable Months");
				}

				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();

				// The payable month end must be strictly earlier than the receivable month end;
				// equal dates are rejected.
				if (payableManagerDR.MonthEndingDate >= receivableManagerDR.MonthEndingDate)
				{
					throw new Exception("You cannot close the Payable Month later than the Receivable Month");
				}
				progress("Checking all account transactions have been posted to the General Ledger");

				AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
				// Outstanding transactions are posted first, before any account is given next
				// month's details.
				accountService.PostRequiredTransactionsToGeneralLedger(ClientApplicationManager.Instance.StaffOid);

				SetAccountMonthDetails(payableManagerDR.MonthEndingDate);

				this.UpdateMonthEndDate();

				progress("Payable end of month completed");
				this.alreadyRun = true;
                // The manager is read again so the box shows the newly advanced date rather than
                // the one just closed.
                payableManagerDR = payableService.GetPayableManagerDR();
				dateEdit1.DateTimeValue = payableManagerDR.MonthEndingDate;
			}
			catch(Exception exception)
			{
				// Apart from the stale-date case, a failure leaves alreadyRun false, so a later
				// accept repeats every step from the start.
				BaseForm.DisplayException(exception);
			}
			return false;
		}


		private void SetAccountMonthDetails(DateTime monthEndingDate)
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
			AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

			// Adding one day first moves a last-of-month date into the month being opened, so the
			// helper receives a date inside that month.
			DateTime nextMonthDate = HelperDate.GetMonthEndDate(monthEndingDate.AddDays(1)); //For date after at Oct 30. make it Nov 30

			progress("Selecting all accounts to set end of month details on");
			// The inner join keeps only accounts that also have a PayableAccount row with the same
			// Oid. Ordering by code makes the progress lines follow account code order.
			string sql = "SELECT * FROM Account ";
			sql += " INNER JOIN PayableAccount on PayableAccount.Oid = Account.Oid " ;
			sql += " WHERE Account.OID is not null " ;
			sql += " ORDER BY Account.Code, Account.Oid " ;

			System.Data.DataSet ds = commonService.GetDataSetFromSql(sql);
			System.Data.DataTable dt = ds.Tables[0];
			progress("Selected " + dt.Rows.Count + " accounts to process");
			int count = 0;
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				AccountDR accountDR = new AccountDR(dr);
				count++;
				progress("Checking account " + count + " of " + dt.Rows.Count + "  " + accountDR.Code);
				// Every selected account receives the same next-month end date. Auto-allocation
				// runs only for accounts whose flag is set.
				payableService.PayableAccountSetAccountMonthEOMDetails(accountDR.Oid, nextMonthDate);

				if (accountDR.AutoAllocateTransactions)
				{
					accountService.AutoAllocateTransactionsForAccount(accountDR.Oid, false, true);
				}

			}
		}
		#endregion HandleEscape
		#region UpdateMonthEndDate
		private void UpdateMonthEndDate()
		{

			PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
			System.Data.DataSet payableManagerDataSet = payableService.GetPayableManagerDataSet();
			PayableManagerDR payableManagerDR = new PayableManagerDR(payableManagerDataSet);

			// The new date is set through the DR built on the fetched dataset, and that same
			// dataset is then passed back for saving.
			payableManagerDR.MonthEndingDate = HelperDate.GetNextDate(payableManagerDR.MonthEndingDate, enumFrequency.Month);

			payableService.SetPayableManagerDataSet(false, payableManagerDataSet);

		}
		#endregion UpdateMonthEndDate

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dateEdit1 = new DateEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.baseListBox1 = new BaseListBox();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(490, 328);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(353, 328);
			this.button_Accept.Size = new System.Drawing.Size(137, 22);
			this.button_Accept.Text = "Close The Month  (F10)";
			// 
			// dateEdit1
			// 
			this.dateEdit1.BackColor = System.Drawing.Color.DimGray;
			this.dateEdit1.ForeColor = System.Drawing.Color.Magenta;
			this.dateEdit1.Location = new System.Drawing.Point(8, 20);
			this.dateEdit1.Name = "dateEdit1";
			this.dateEdit1.ReadOnly = true;
			this.dateEdit1.Size = new System.Drawing.Size(129, 20);
			this.dateEdit1.TabIndex = 1;
			this.dateEdit1.TabStop = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(212, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(329, 49);
			this.label2.TabIndex = 2;
			this.label2.Text = "You have selected to close the month.  After this time no other payable transacti" +
				"ons will be allowed in the current month.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(129, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Current Month End Date";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseListBox1
			// 
			this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.baseListBox1.Location = new System.Drawing.Point(0, 49);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(592, 277);
			this.baseListBox1.TabIndex = 3;
			// 
			// PayableCloseMonthForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.dateEdit1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.baseListBox1);
			this.Name = "PayableCloseMonthForm";
			this.Text = "Payable Close Month Form";
			this.Load += new System.EventHandler(this.PayableCloseMonthForm_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.baseListBox1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.dateEdit1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Component Designer generated code
	}
}
