/*
 * Collects the filter settings for a receivable contract summary report and opens its preview. The
 * constructor checks the user's security role for this report, but only outside design mode.
 * HandleAccept copies each control's value onto a new report object, initializes it and shows the
 * preview, with a wait cursor while it runs. Any exception is reported in the status strip.
 */
using System;
using System.Windows.Forms;

using Veldazo;

namespace Veldazo
{
    public partial class ReceivableContractSummaryReportEdit : BaseReportForm
    {
        public ReceivableContractSummaryReportEdit()
        {
            InitializeComponent();

            // Skipped in the designer, so the form can load there without calling the receivable
            // service.
            if (!DesignMode)
            {
                ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();

                ReceivableManagerDR receivableManagerDR = rs.GetReceivableManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ReceivableContractSummaryReportSecurityRole);
            }
        }

		public override bool HandleAccept()
		{
            try
            {
                this.Cursor = Cursors.WaitCursor;

                Veldazo.Report.ReceivableContractSummaryReport rep = new Veldazo.Report.ReceivableContractSummaryReport();

                rep.PayableAccountOid = payableAccountLookUp1.IntValue;
                rep.StockCategoryOid = stockCategoryLookUp1.IntValue;

                rep.IgnoreEquivalentStockGroupAndSecondaryDiscountGroup = switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup.Checked;
                rep.IncludeOnlyGroupsWithContractLines = switchEdit_IncludeOnlyGroupsWithContractLines.Checked;
                rep.IncludeOnlyGroupsAssignedInStockItems = switchEdit_IncludeOnlyGroupsAssignedInStockItems.Checked;
                rep.AnnualSalesGreaterThan = decimalEdit1.DecimalValue;
                rep.IgnoreStockGroupWithMultipleSuppliers = switchEdit_IgnoreStockGroupWithMultipleSuppliers.Checked;
                rep.IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup = switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup.Checked;

                // Init runs only after every filter property above has been set.
                rep.Init();

                rep.ShowPreview();
            }
            catch (Exception x)
            {
                // The exception stops here and its message is shown in the status strip.
                StatusStripText = x.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

			// Returns false after success and failure alike, while HandleCancel returns true.
			return false;
		}

		public override bool HandleCancel()
		{
			return true;
		}
	}
}
