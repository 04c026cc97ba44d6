/*
 * Checks the current user's report security role when the form is built, and turns the staff and
 * date-range choices into a certificate of earnings report preview on accept. Payroll settings
 * supply the role. Accepting copies the selected staff, the current user's staff description and
 * the date range into the report, then initialises and previews it. Any exception's message goes
 * to the status strip, and false is returned either way.
 */
using System;
using VeldazoClient;
using Veldazo.Report;
using VeldazoAbstractClientServices;
using VeldazoV7Communication;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
    public partial class CertificateOfEarningsReportEdit : BaseReportForm
    {
        public CertificateOfEarningsReportEdit()
        {
            InitializeComponent();
            // The payroll service is not called while the form is open in the designer.
            if (!DesignMode)
            {
                PayrollService pService = ClientApplicationManager.Instance.Factory.GetPayrollService();
                PayManagerDR payManagerDR = pService.GetPayManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payManagerDR.ReportSecurityRole);
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                Veldazo.Report.CertificateOfEarningsReport R = new Veldazo.Report.CertificateOfEarningsReport();
                R.StaffOid = this.staffLookup1.IntValue;
                R.StaffContact = ClientApplicationManager.Instance.StaffDescription;
                DateRange DR = this.dateRangeEdit1.DateRange;
                R.StartDate = DR.ActualBeginDate;
                R.EndDate = DR.ActualEndDate;
                // Init runs only after staff and dates are set, and before the preview.
                R.Init();
                R.ShowPreview();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
            return false;
        }
    }
}
