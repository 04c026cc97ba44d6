/*
 * Closes the general ledger month. When the form is built it checks that the user holds the
 * back-office administrator role, and on load it shows the stored current month end date. Accept
 * moves that date on by one month, rolls the financial year end on by one year once the new month
 * end passes it, then reloads the date and shows it. The shown date works as a guard: Accept stops
 * if that date is not before today or no longer matches the stored value, and alreadyRun blocks a
 * second run in the same form.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    public partial class GeneralLedgerCloseMonthForm : BaseEditForm
    {
        public GeneralLedgerCloseMonthForm()
        {
            InitializeComponent();

            // Skips the service call and the role check while the form is open in the designer.
            if (!this.DesignMode)
            {
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

                DatabaseManagerDR drDatabaseManager =
                    service.GetDatabaseManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(
                    drDatabaseManager.BackOfficeAdministratorSecurityRole);
            }
        }
        /// <summary>
        /// Set after a successful close, or when the stored date no longer matches the shown one,
        /// so any later Accept stops at the first check.
        /// </summary>
        private bool alreadyRun;

        private void GeneralLedgerCloseMonthForm_Load(object sender, EventArgs e)
        {
            this.MoveCancelAndAcceptButton();

            GeneralLedgerService service =
                ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();


            GeneralLedgerManagerDR drGeneralLedger =
                service.GetGeneralLedgerManagerDR();


            dateEdit1.DateTimeValue = drGeneralLedger.CurrentMonthEndDate;            
               
        }

        private void progress(string details)
        {            
            baseListBox1.DisplayProgressInListBox(details);
        }

        #region Form Functions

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
                    throw new Exception("General Ledger EOM as already been closed");

                }

                // A month end equal to today is rejected, so the close runs only once that day has
                // passed.
                if (dateEdit1.DateTimeValue >= System.DateTime.Today)
                {
                    throw new Exception("Can only run the month end after the date");
                }

                GeneralLedgerService service =
                    ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();


                GeneralLedgerManagerDR drGeneralLedger =
                    service.GetGeneralLedgerManagerDR();


                // Compares the stored date with the one loaded at form load; a mismatch means the
                // stored value changed since then, so the form marks itself as run and stops
                // without moving the date again.
                if (drGeneralLedger.CurrentMonthEndDate != dateEdit1.DateTimeValue)
                {
                    alreadyRun = true;   


                    throw new Exception("The month end date has already been reset" );
                }


                UpdateMonthEndDate();


                progress("General Ledger end of month completed");

                alreadyRun = true;


                drGeneralLedger =
    service.GetGeneralLedgerManagerDR();

                dateEdit1.DateTimeValue = drGeneralLedger.CurrentMonthEndDate;
            }
            catch (Exception ex)
            {
               BaseForm.DisplayException(ex);
            }

            // Returns false on every path, including success; errors are shown through
            // DisplayException and not passed on.
            return false;
        }

        /// <summary>
        /// Reads the manager data set, edits it through a GeneralLedgerManagerDR wrapper and sends
        /// the whole data set back through SetGeneralLedgerManagerDataSet at the end.
        /// </summary>
        private void UpdateMonthEndDate()
        {

            GeneralLedgerService service =
                ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();


            DataSet dataSet =
                service.GetGeneralLedgerManagerDataSet();


            GeneralLedgerManagerDR drGeneralLedgerManager =
                new GeneralLedgerManagerDR(dataSet);


            drGeneralLedgerManager.CurrentMonthEndDate =
    HelperDate.GetNextDate(drGeneralLedgerManager.CurrentMonthEndDate, enumFrequency.Monthly );


            // Moves the year end only when the new month end is strictly later than it, and by a
            // single year; a month end equal to the year end leaves it unchanged.
            if (drGeneralLedgerManager.FinancialEndOfYearDate <
                drGeneralLedgerManager.CurrentMonthEndDate)
            {
                drGeneralLedgerManager.FinancialEndOfYearDate =
                    HelperDate.GetNextDate(drGeneralLedgerManager.FinancialEndOfYearDate,
                    enumFrequency.Annually);

            }



            service.SetGeneralLedgerManagerDataSet(dataSet);
        }
     
        #endregion
    }
}
