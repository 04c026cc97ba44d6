/*
 * Processes one pay group's pay details for a chosen period end date, posts them to the general
 * ledger and, when the pay manager settings ask for it, transports payslips. Accept checks the
 * inputs, refuses to run if any unprocessed detail for that group and date is still unapproved,
 * then processes each approved detail in turn and posts them all. Every step writes a progress
 * line to the list box, and errors are reported there instead of closing the form. The security
 * role check runs in the constructor, before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Veldazo;
using Veldazo.DataAccess;

namespace Veldazo
{
    public partial class PayProcessPayForm : BaseEditForm 
    {
        public PayProcessPayForm()
        {
            InitializeComponent();

            // DesignMode is checked so that the service and security calls are skipped when the
            // form is opened in the designer.
            if (!(this.DesignMode))
            {
                PayrollService pService = ClientApplicationManager.Instance.Factory.GetPayrollService();
                PayManagerDR pmDR = pService.GetPayManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(pmDR.PayDetailProcessAndPostSecurityRole);
            }
        }

        private void PayCreatePayForm_Load(object sender, EventArgs e)
        {
            this.MoveCancelAndAcceptButton();
        }

        private void DisplayProgressInListBox(string progress)
        {
            this.baseListBox1.DisplayProgressInListBox(progress);
        }

        public override bool HandleAccept()
        {
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            PayrollService pService = ClientApplicationManager.Instance.Factory.GetPayrollService();


            try
            {
                // DateTime.MinValue and a pay group value of 0 stand for "not entered". Throwing
                // here sends the message to the catch block, which shows it in the list box.
                if (this.dateEdit1.DateTimeValue == DateTime.MinValue)
                {
                    throw new Exception("Pay Period Must be entered");
                }
                if (this.payGroupLookUp1.IntValue == 0)
                {
                    throw new Exception("Pay Group Must be entered");
                }

                string sql = "";
                sql += "SELECT PayDetail.*, ";
                sql += " Staff.Code as StaffCode, ";
                sql += " Staff.Description as StaffDescription ";
                sql += " FROM PayDetail ";
                sql += " INNER JOIN Staff on Staff.Oid = PayDetail.Staff ";
                sql += " WHERE ProcessedDateTime is NULL ";
                sql += " AND PeriodEndDate = " + HelperDate.SqlSafe(this.dateEdit1.DateTimeValue);
                sql += " AND Staff.PayGroup = " + this.payGroupLookUp1.IntValue;
                sql += " AND  PayDetail.ApprovedByStaff is NULL ";

                DataTable unAppedDt = cService.GetDataTableFromSql(sql);
                // A single unapproved, unprocessed detail for this group and date blocks the whole
                // run before anything is processed.
                if (unAppedDt.Rows.Count > 0)
                {
                    throw new Exception("Some pay details have not been approved. Please review and correct");
                }


                sql = "";
                sql += "SELECT PayDetail.*, ";
                sql += " Staff.Code as StaffCode, ";
                sql += " Staff.Description as StaffDescription ";
                sql += " FROM PayDetail ";
                sql += " INNER JOIN Staff on Staff.Oid = PayDetail.Staff ";
                sql += " WHERE PayDetail.ApprovedByStaff is not NULL ";
                sql += " AND ProcessedDateTime is NULL ";
                sql += " AND PeriodEndDate = " + HelperDate.SqlSafe(this.dateEdit1.DateTimeValue);
                sql += " AND Staff.PayGroup = " + this.payGroupLookUp1.IntValue;

                DisplayProgressInListBox("Loading pay details");

                DataTable dt = cService.GetDataTableFromSql(sql);

                DisplayProgressInListBox("Loaded " + dt.Rows.Count + " Pay Details to process");

                int x = 0;

                // An exception from ProcessPayDetail ends the loop through the outer catch;
                // details after the failing one stay unprocessed, and posting does not run.
                foreach (DataRow dr in dt.Rows)
                {
                    x++;
                    DisplayProgressInListBox("Processing " + x + " of " + dt.Rows.Count + " Code [" + dr["StaffCode"] + "]");
                    PayDetailDR payDetailDR = new PayDetailDR(dr);
                    pService.ProcessPayDetail(payDetailDR.Oid, new ProgressDelegate(DisplayProgressInListBox));
                }
                DisplayProgressInListBox("Posting details to the General Ledger");
                // Posting runs once, after every detail has been processed, and covers the
                // selected pay group and period end date.
                pService.PostPayDetails(this.payGroupLookUp1.IntValue, this.dateEdit1.DateTimeValue, new ProgressDelegate(DisplayProgressInListBox));

                PayManagerDR pmDR = pService.GetPayManagerDR();
                if (pmDR.EmailPayslipsWhenProcessingPays == true)
                {
                    DisplayProgressInListBox("Loading pay details to Transport/print payslips");

                    // Selects approved, processed details for the date that have a general ledger
                    // journal and whose PayslipSent value is 0.
                    sql = "";
                    sql += "SELECT PayDetail.*, ";
                    sql += " Staff.Code as StaffCode, ";
                    sql += " Staff.Description as StaffDescription ";
                    sql += " FROM PayDetail ";
                    sql += " INNER JOIN Staff on Staff.Oid = PayDetail.Staff ";
                    sql += " WHERE PayDetail.ApprovedByStaff is not NULL ";
                    sql += " AND ProcessedDateTime is not NULL ";
                    sql += " AND PeriodEndDate = " + HelperDate.SqlSafe(this.dateEdit1.DateTimeValue);
                    sql += " AND PayDetail.GeneralLedgerJournal is not null ";
                    sql += " AND PayDetail.PayslipSent = 0";

                    dt = cService.GetDataTableFromSql(sql);
                    x = 0;

                    foreach (DataRow dr in dt.Rows)
                    {
                        x++;
                        DisplayProgressInListBox("Transport / Print " + x + " of " + dt.Rows.Count + " Code [" + dr["StaffCode"] + "]");
                        PayDetailDR payDetailDR = new PayDetailDR(dr);
                        // Each payslip has its own try block, so one failed transport is logged
                        // and the remaining payslips still go out.
                        try
                        {
                            pService.TransportPayslip(payDetailDR.Oid);
                        }
                        catch (Exception wex)
                        {
                            DisplayProgressInListBox(wex.Message);
                        }
                    }
                    DisplayProgressInListBox("Payslip transport / print Complete");
                }


                DisplayProgressInListBox("Processing Complete");
            }
            catch (Exception ex)
            {
                DisplayProgressInListBox(ex.Message);
            }
            

            // Returns false on every path, including success, so the form stays open with its
            // progress log visible.
            return false;
        }

        public override bool HandleCancel()
        {
            // Cancel always returns true.
            return true;
        }
    }
}
