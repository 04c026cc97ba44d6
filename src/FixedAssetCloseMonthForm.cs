/*
 * Runs the fixed asset month-end close from a dialog. The constructor checks that the user holds
 * the maintenance security role named in the fixed asset manager record, and Load shows that
 * record's current month end date in a read-only box. Accept checks the shown date, posts a month
 * of depreciation, posts transactions to the general ledger, then moves the stored month end date
 * forward one month and shows the new date. Progress and error messages are written to the list
 * box.
 */
namespace Veldazo
{
    public partial class FixedAssetCloseMonthForm : BaseEditForm
    {
        /// <summary>
        /// Set after a successful close, or after finding that the stored date no longer matches
        /// the shown one. From then on every Accept stops at the first check, so one open form
        /// closes at most one month.
        /// </summary>
        private bool alreadyRun = false;

        public FixedAssetCloseMonthForm()
        {
            InitializeComponent();

            // The security check and the service calls are skipped while the designer hosts the
            // form.
            if (!this.DesignMode)
            {
                FixedAssetService webService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
                FixedAssetManagerDR fixedAssetManagerDR = webService.GetFixedAssetManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(fixedAssetManagerDR.MaintenanceSecurityRole);
            }
        }

        //****MAIN PROCEDURES******************************
		private void FixedAssetCloseMonthForm_Load(object sender, System.EventArgs e)
		{
            FixedAssetService webService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
            FixedAssetManagerDR fixedAssetManagerDR = webService.GetFixedAssetManagerDR();

            dateEdit1.DateTimeValue = fixedAssetManagerDR.MonthEndDate;
		}

        private void progress(string details)
        {
            this.baseListBox1.DisplayProgressInListBox(details);
        }

		public override bool HandleCancel()
		{
			return true;
        }

		public override bool HandleAccept()
		{
            try
            {
                if (alreadyRun) 
                {
                    throw new System.Exception("Fixed Asset EOM as already been closed");
                }

                // The shown date must be before today. With a month end of 31 March, the close is
                // refused on 31 March itself and allowed from 1 April.
                if (dateEdit1.DateTimeValue >= System.DateTime.Today)
                {
                    throw new System.Exception("Can only run the month end after the date");
                }

                FixedAssetService webService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
                FixedAssetManagerDR fixedAssetManagerDR = webService.GetFixedAssetManagerDR();

                // Stops when the stored date has moved since Load, for example when the month was
                // closed after this form loaded. The flag is set so that later Accepts also stop.
                if (fixedAssetManagerDR.MonthEndDate != dateEdit1.DateTimeValue)
                {
                    alreadyRun = true;
                    throw new System.Exception("The month end date has already been reset");
                }

                // All done, process it.
                webService.PostDepreciationForAMonth(fixedAssetManagerDR.MonthEndDate, new ProgressDelegate(this.progress));
                webService.PostTransactionsToGeneralLedger(new ProgressDelegate(this.progress));
                // Reached only when both postings return without throwing. If either one throws,
                // the date is not advanced and the exception message goes to the list box.
                UpdateMonthEndDate(); 
                this.progress("Fixed Asset end of month completed");
                alreadyRun = true;
                // Re-reads the manager record so the box shows the advanced date.
                fixedAssetManagerDR = webService.GetFixedAssetManagerDR();
                dateEdit1.DateTimeValue = fixedAssetManagerDR.MonthEndDate;
            }
            catch (System.Exception e)
            {
                this.progress(e.Message);
            }
            // Returns false on success and on failure alike, unlike HandleCancel, which returns
            // true.
            return false;
		}

        private void UpdateMonthEndDate()
        {
            FixedAssetService webService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
            System.Data.DataSet ds = webService.GetFixedAssetManagerDataSet();
            FixedAssetManagerDR fixedAssetManagerDR = new FixedAssetManagerDR(ds);

            // Advances the stored month end by one monthly step through HelperDate.GetNextDate,
            // then passes the data set back to the service.
            fixedAssetManagerDR.MonthEndDate = HelperDate.GetNextDate(fixedAssetManagerDR.MonthEndDate, enumFrequency.Monthly);
            webService.SetFixedAssetManagerDataSet(ds);
        }
	}
}
