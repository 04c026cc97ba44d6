/*
 * Runs the nightly end-of-day batch from a Windows form. It can start at once through Accept, or
 * after a one- or two-hour delay set by the run buttons and polled by a ten-second timer. Both
 * routes go through ProcessEndOfDay, which checks configuration and calls the static
 * RunAllEndOfDayProcesses with the list box as its progress sink. It then logs any failure and
 * emails the list box contents with the renamed error log attached. The isRunning and alreaydRun
 * fields are shared by Accept, Cancel, the timer and the buttons; they keep one run at a time and
 * block a second run from the same form instance.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing;
using Veldazo;

namespace Veldazo
{
	public class EndOfDayForm : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private BaseListBox baseListBox1;
		#region Constructor
		/// <summary>
		/// The role check is made only outside the designer, so the form can still be opened for
		/// layout work; the role tested is the database manager's back office administrator role.
		/// </summary>
		public EndOfDayForm() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Check to see if we are rinning in the windows designer
			if (!DesignMode)
			{
                // Security Check on Form - Required!!
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.BackOfficeAdministratorSecurityRole);

			}
		}
		#endregion

		#region Handling methods
        /// <summary>
        /// True from the moment a run starts until ProcessEndOfDay finishes or fails; Accept,
        /// Cancel, the timer tick and both delay buttons read it, so a second run cannot start and
        /// the form cannot be closed mid-run.
        /// </summary>
        private bool isRunning = false;
        /// <summary>
        /// Set after any run attempt that got past the configuration checks, whether it succeeded
        /// or threw; once true, Accept and ProcessEndOfDay refuse to run again and Cancel always
        /// allows closing.
        /// </summary>
        private bool alreaydRun = false;
        /// <summary>
        /// Accept
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                
                // Both guards throw so that their message reaches the list box through the catch
                // below instead of starting a run.
                if (isRunning)
                {
                    throw new System.Exception("Is Already Running");
                }
                
                if (alreaydRun)
                {
                    throw new System.Exception("Already Run");
                }


                isRunning = true;
                // The timer is stopped before the run so that a delay already set by a run button
                // cannot start a second run once this one ends.
                timer1.Stop();
                this.ProcessEndOfDay();
				// False even on success, so the form stays open and the progress list remains
				// readable.
				return false;
			}
			catch (System.Exception caught)
			{
				baseListBox1.DisplayProgressInListBox(caught.Message);

				// Return false is process fails so form remaisn open for new input
				return false;
			}
		}


		//----------------------------------------------------------------------
		/// <summary>
		/// Cancel
		/// </summary>
		public override bool HandleCancel()
		{
            // A finished run is checked before isRunning, so the form can always close once
            // alreaydRun is set.
            if (alreaydRun)
            {
                return true;
            }

            if (isRunning)
            {
                this.StatusStripText = "Cannot close as currently running";
                return false;
            }
			return true;
		}
		#endregion

        /// <summary>
        /// MinValue means no delayed start has been set; the run buttons replace it with the
        /// current time plus sixty or one hundred twenty minutes.
        /// </summary>
        private System.DateTime delayedStartTime = System.DateTime.MinValue;
        /// <summary>
        /// Fires every 10,000 ms while timer1 runs. Example: Run1 clicked at 17:00 sets 18:00, and
        /// the first tick after 18:00 starts the run, so the real start can lag by up to ten
        /// seconds.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (delayedStartTime != System.DateTime.MinValue
                && System.DateTime.Now > delayedStartTime
                && isRunning == false
                )
            {
                isRunning = true;
                baseListBox1.DisplayProgressInListBox("");
                // Stopping here keeps later ticks from re-entering while ProcessEndOfDay runs; on
                // failure isRunning is reset, but the timer stays stopped until a button starts it
                // again.
                timer1.Stop();
                try
                {
                    this.ProcessEndOfDay();
                }
                catch (System.Exception caught)
                {
                    baseListBox1.DisplayProgressInListBox(caught.Message);
                    isRunning = false;
                }
            }
        }

        /// <summary>
        /// Static and reporting only through the progress delegate, so it can run without this
        /// form. Steps run in a fixed order, and an uncaught exception ends the batch at that
        /// point, skipping every later step including the stop record; only the per-branch loop and
        /// the Monday defragment catch their own errors.
        /// </summary>
        public static void RunAllEndOfDayProcesses(ProgressDelegate progress)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            progress("Checking end of day not already run");
            // Recorded before the backup and every other step, and paired with
            // RecordStopEndOfDayProcessing as the last call of the batch.
            commonService.RecordStartEndOfDayProcessing();
            progress("Backing up database");
            // The backup is taken before any receivable, payable or stock change is made.
            commonService.RunDatabaseBackup(null);
            progress("Running receivable end of day");
            receivableService.RunEndOfDayReceivable(progress);
            progress("Running payable end of day");
            payableService.RunEndOfDayPayable(progress);
            progress("Delete invalid stock barcodes");
            stockService.EndOfDayStockDeleteInvalidBarcodes();
            progress("Delete stock barcodes on obsolete stock items");
            stockService.EndOfDayStockDeleteBarcodesOnObsoleteStockItems();
            progress("TALDAZA - Unlink Non-Preferred With Linked Preferred Supplier");
            stockService.EndOfDayStockUnlinkNonPreferredWithLinkedPreferred();
            progress("Checking totals for pending orders and on order stock items");
            stockService.EndOfDayStockRebuildPendingAndOnOrderTotals();
            progress("Checking StockCategory details on Stock Group ");
            stockService.EndOfDayCheckStockCategoryOnStockGroup();
            progress("Checking should order details for branches");
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
            // Stock transfers are posted to the general ledger ahead of the balancing journals
            // further down, and only when the stock manager settings ask for those journals.
            if (stockManagerDR.PostEndOfDayBalancingJournal)
            {
                progress("Posting Stock Transfers before End of Day Balancing Journal");
                stockService.PostStockTransfersToGeneralLedger(ClientApplicationManager.Instance.StaffOid, progress);
            }

            var dataSetBranch = commonService.GetDataSetFromSql(@"SELECT *
                                FROM Branch
                                WHERE SalesOrderPostingBranch is null
                            ");
            DataTable dataTable = dataSetBranch.Tables[0];
            // Each branch has its own try/catch, so one failing branch is reported and the rest
            // still run. The query returns only rows with a null SalesOrderPostingBranch, so the
            // check below always keeps blnSetShouldOrderDetails true.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                try
                {
                    var branchDR = new BranchDR(dataRow);

                    bool blnSetShouldOrderDetails = true;
                    if (branchDR.SalesOrderPostingBranch > 0)
                    {
                        blnSetShouldOrderDetails = false;
                    }

                    if (blnSetShouldOrderDetails)
                    {
                        progress("Setting should order details for " + branchDR.Description);
                        stockService.EndOfDayStockSetStockBranchShouldOrderDetails(branchDR.Oid);
                    }
                }
                catch (Exception error)
                {
                    progress(error.Message);
                }
            }

            progress("Updating Kit Cost Prices");
            stockService.EndOfDayUpdateKitCostPrices();


			#region Reporting
            DateTime requestedProcessDateTime = DateTime.Today;

            // Friday is judged from the date read when the run starts; later calls read
            // DateTime.Today again, so a run crossing midnight can use two different dates.
            if (requestedProcessDateTime.DayOfWeek == System.DayOfWeek.Friday)
            {
                progress("Friday only - Reviewing stock life cycle to check for obsolete and new stock status");
                stockService.EndOfDayStockReviewLifeCycle();
            }

            progress("Checking stock branch month totals for invoiced and dispatched items - This month");
            // Each monthly total is rebuilt for this month and the previous one. Example: a run on
            // 15 March rebuilds March and then February.
            stockService.EndOfDayStockRebuildInvoicedAndDispatched(System.DateTime.Today);
            progress("Checking stock branch month totals for invoiced and dispatched items - Last month");
            stockService.EndOfDayStockRebuildInvoicedAndDispatched(System.DateTime.Today.AddMonths(-1));
            progress("Checking stock branch month totals for stock transfers - This month");
            stockService.EndOfDayStockRebuildTransfers(System.DateTime.Today);
            progress("Checking stock branch month totals for stock transfers - Last month");
            stockService.EndOfDayStockRebuildTransfers(System.DateTime.Today.AddMonths(-1));
            progress("Checking stock branch month totals for received in goods - This month");
            stockService.EndOfDayStockRebuildReceivedIn(System.DateTime.Today);
            progress("Checking stock branch month totals for received in goods - Last month");
            stockService.EndOfDayStockRebuildReceivedIn(System.DateTime.Today.AddMonths(-1));
            progress("Checking stock branch on hand totals");
            stockService.EndOfDayStockRebuildOnHand();

            if (stockManagerDR.PostEndOfDayBalancingJournal)
            {
                // When the stored MonthEndingDate is earlier than what HelperDate.GetMonthEndDate
                // returns for today, a balancing journal is first posted for that stored date and
                // then one for today; otherwise only today's is posted.
                if (stockManagerDR.MonthEndingDate< HelperDate.GetMonthEndDate(System.DateTime.Today)
                    )
                {
                    stockService.PostStockValuationBalancingJournal(stockManagerDR.MonthEndingDate, "StockEndOfDay", progress);
                }
                stockService.PostStockValuationBalancingJournal(System.DateTime.Today, "StockEndOfDay", progress);
            }

            if (stockManagerDR.StripStockCodeTaldazaSuffix)
            {
                stockService.StripStockCodeSuffix(progress,0);
            }
            #endregion

            progress("Checking account totals");
			accountService.CheckAccountTotalsEmailExceptionAnRebuild();


            progress("Email End of Day Reports");
            commonService.EndOfDayEmailReports();

            progress("Clearing Temp Directory");
			commonService.DeleteTempFiles();
            progress("Deleting Old Communications");
			commonService.DeleteOldCommunications();
			DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();

			// The defragment has its own catch, so a failure there is only reported, the
			// completion line is still shown, and the stop record below is still written.
			if (DateTime.Today.DayOfWeek == DayOfWeek.Monday)
			{
                progress("Monday only - Review Index Fragmentation and Defragment");
				try
				{
					commonService.DeFragmentIndexes(progress);
				}
				catch (Exception error)
				{
					progress(error.Message);
				}
				finally
				{
					progress("Monday only - Review Index Fragmentation and Defragment Completed");
				}
			}
			// Reached only when every earlier step returned without an uncaught exception.
			commonService.RecordStopEndOfDayProcessing();

			progress("End of day processing - Completed");
        }


		//----------------------------------------------------------------------
		private void ProcessEndOfDay()
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
			PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();


            DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();

            // An empty configuration issue email address stops the run before any processing
            // starts; isRunning is reset first, so the form can still be closed.
            if (string.IsNullOrEmpty(databaseManagerDR.ConfigurationIssueEmailAddress))
            {
                isRunning = false;
                throw new System.Exception("Database Manager Configuration Issue Email Address must be entered");
            }

            if (alreaydRun)
            {
                    throw new System.Exception("End of Day already run.  If you really want to do this then exit this form and re select.");
            }
            
            // Captured for the start time shown in the email body sent from the finally block.
            DateTime start = DateTime.Now;

			try 
			{
                RunAllEndOfDayProcesses (baseListBox1.DisplayProgressInListBox);
       
                // Set on success and, in the catch, on failure too, so a failed run also blocks a
                // retry from this form; the message above tells the user to reopen the form
                // instead.
                alreaydRun = true;
                isRunning = false;
            }
			catch ( Exception error )
			{
                baseListBox1.DisplayProgressInListBox ("EndOfDayForm.ProcessEndOfDay() :: " + error.Message + " " + error.StackTrace);
                // The exception goes into the error log file before the finally block renames that
                // file, so it ends up in the emailed attachment.
                HelperIO.LogException(databaseManagerDR.ErrorLogPathAndFilename,
                    ClientApplicationManager.Instance.UserDescription,error);
                alreaydRun = true;
                isRunning = false;
			}
			finally
            {
				// Runs after success or failure. The email step has its own catch, so a mail or
				// file problem is shown in the list box and never escapes ProcessEndOfDay.
				try
				{
					string messageBody = baseListBox1.GetContents();

					EmailManagerDR emailManagerDR = commonService.GetEmailManagerDR();
                    // An empty log is created when none exists, so the rename below always has a
                    // file to move.
                    if (!System.IO.File.Exists(databaseManagerDR.ErrorLogPathAndFilename))
                    {
                        System.IO.File.WriteAllText(databaseManagerDR.ErrorLogPathAndFilename, "");
                    }

                    var fileInfo = new System.IO.FileInfo(databaseManagerDR.ErrorLogPathAndFilename);
                    // The saved name swaps the log's extension for .sav, so errors.log becomes
                    // errors.sav; an older .sav is deleted first because FileInfo.MoveTo fails
                    // when the target already exists.
                    var logPathAndFilenameSaved = databaseManagerDR.ErrorLogPathAndFilename.Replace(fileInfo.Extension, ".sav");

                    if (System.IO.File.Exists(logPathAndFilenameSaved))
                    {
                        System.IO.File.Delete(logPathAndFilenameSaved);
                    }
                    fileInfo.MoveTo(logPathAndFilenameSaved);
                     
                    string subject = "EODV7:" + databaseManagerDR.Name + ":End of day report";
                    commonService.SendEmail(emailManagerDR.DefaultEmailAddress,
						emailManagerDR.DefaultEmailSenderName,
						"support@vendor-support.example",
						"EndOfDayMail",
						subject,
                        "Start Time: " + start + "\r\nFinish Time:" + System.DateTime.Now + "\r\nDetails: \r\n" + messageBody,
                        logPathAndFilenameSaved,
						null,
						null
						);
                    // A fresh empty log is written so the next run starts with an empty file; this
                    // is skipped if sending the email threw.
                    System.IO.File.WriteAllText(databaseManagerDR.ErrorLogPathAndFilename, "");
				}
				catch ( Exception error )
				{
					baseListBox1.DisplayProgressInListBox("EndOfDayMail " + error.Message);
				}
			}
		}
        /// <summary>
        /// Schedules the run two hours from now; clicking again while no run is active only moves
        /// the start time, and the same timer keeps polling.
        /// </summary>
        private void button_Run2_Click(object sender, EventArgs e)
        {
            if (isRunning == false)
            {
                delayedStartTime = System.DateTime.Now.AddMinutes(120);
                baseListBox1.DisplayProgressInListBox("Timer started");
                baseListBox1.DisplayProgressInListBox("Will start at " + delayedStartTime.ToShortTimeString() 
                    + "   Currently " +System.DateTime.Now.ToShortTimeString());
                timer1.Start();
            }
        }
        /// <summary>
        /// Same as the two-hour button, with a sixty-minute delay.
        /// </summary>
        private void button_Run1_Click(object sender, EventArgs e)
        {
            if (isRunning == false)
            {
                delayedStartTime = System.DateTime.Now.AddMinutes(60);
                baseListBox1.DisplayProgressInListBox("Timer started");
                baseListBox1.DisplayProgressInListBox("Will start at " + delayedStartTime.ToShortTimeString()
                    + "   Currently " + System.DateTime.Now.ToShortTimeString());
                timer1.Start();
            }
        }

        #region Windows Form Designer generated code
        private System.Windows.Forms.Timer timer1;
        private Button button_Run2;
        private Button button_Run1;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// timer1 was created inside components, so disposing components also disposes the
			// timer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// This method is required for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndOfDayForm));
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.button_Run2 = new Veldazo.Button();
            this.button_Run1 = new Veldazo.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(510, 360);
            this.button_Cancel.TabIndex = 4;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(400, 360);
            this.button_Accept.TabIndex = 3;
            this.button_Accept.Text = "Run Now (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.baseListBox1.FormattingEnabled = true;
			this.baseListBox1.Location = new System.Drawing.Point(0, 0);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(610, 355);
			this.baseListBox1.TabIndex = 0;
            // 
            // button_Run2
            // 
            this.button_Run2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Run2.Location = new System.Drawing.Point(88, 360);
            this.button_Run2.Name = "button_Run2";
            this.button_Run2.Size = new System.Drawing.Size(146, 23);
            this.button_Run2.TabIndex = 1;
            this.button_Run2.Text = "Run EOD in 2 hours time";
            this.button_Run2.UseVisualStyleBackColor = true;
            this.button_Run2.Click += new System.EventHandler(this.button_Run2_Click);
            // 
            // button_Run1
            // 
            this.button_Run1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Run1.Location = new System.Drawing.Point(244, 360);
            this.button_Run1.Name = "button_Run1";
            this.button_Run1.Size = new System.Drawing.Size(146, 23);
            this.button_Run1.TabIndex = 2;
            this.button_Run1.Text = "Run EOD in 1 hours time";
            this.button_Run1.UseVisualStyleBackColor = true;
            this.button_Run1.Click += new System.EventHandler(this.button_Run1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EndOfDayForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 407);
            this.Controls.Add(this.button_Run1);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.button_Run2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "EndOfDayForm";
            this.Text = "End of Day Form";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Run2, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Run1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

	}
}
