/*
 * Report dialog that takes a job costing from the lookup, builds a JobCostingSheetReport for it
 * and opens its preview.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
    public partial class JobCostingSheetReportEdit : BaseReportForm
    {
        public JobCostingSheetReportEdit()
        {
            InitializeComponent();
        }

        public override bool HandleAccept()
        {
            try
            {
                // Zero is the lookup's initial value, so an untouched lookup is rejected. Errors
                // are shown in the status strip and false is returned.
                if (jobCostingLookup1.IntValue <= 0)
                {
                    throw new System.Exception("You must enter a job costing.");
                }

                Veldazo.Report.JobCostingSheetReport report = new Veldazo.Report.JobCostingSheetReport();
                report.Init(this.jobCostingLookup1.IntValue);
                report.ShowPreview();
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
                return false;
            }

            return true;
        }
    }
}
