/*
 * Collects filter options for the receivable unallocated invoice report and previews it. The
 * payment terms combo is filled from its enum when the form is built; Accept copies each control's
 * value onto a new report, initialises it and shows the preview, while the dialog stays open for
 * further runs.
 */
using System;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
    public partial class ReceivableUnallocatedInvoiceReportEdit : BaseReportForm
    {
        public ReceivableUnallocatedInvoiceReportEdit()
        {
            InitializeComponent();
            // The initial selection is the enum value cast from -1.
            this.baseCombo_PaymentTerms.InitialiseComboUsingEnum(typeof(enumReceivableAccountPaymentTermsSelection),
                (enumReceivableAccountPaymentTermsSelection)(-1));
        }

        public override bool HandleAccept()
        {
            try
            {
                Veldazo.Report.ReceivableUnallocatedInvoiceReport report = new Veldazo.Report.ReceivableUnallocatedInvoiceReport();
                report.MonthEndingDate = this.dateMonthEndEdit1.DateTimeValue;
                report.SummaryOnly = this.switchEdit_SummaryOnly.Checked;
                report.SingleMonthOnly = this.switchEdit_SingleMonthOnly.Checked;
                report.CashSalesAccountsOnly = this.switchEdit_CashSaleAccountsOnly.Checked;
                // The cast relies on the combo's value coming from the enum it was filled with.
                report.PaymentTermsSelection = (enumReceivableAccountPaymentTermsSelection)this.baseCombo_PaymentTerms.SelectedValue;
                report.InvoiceBranchOid = this.branchLookUp1.IntValue;
                report.EntityGroupOid = this.entityGroupLookup1.IntValue;
                report.ReceivableAccountOid = this.receivableAccountLookUp1.IntValue;
                report.ShowInternalNotes = this.switchEdit_ShowInternalNotes.Checked;
                // Init is called after every option has been set and before the preview is shown.
                report.Init();
                report.ShowPreview();               
            }
            catch(System.Exception except)
            {
                StatusStripText =  except.Message;                
            }    
            
            // keep dialog open
            return false;
        }
        public override bool HandleCancel()
        {
            // Cancel only closes the dialog; there is nothing to undo.
            return true;
        }
    }
}
