/*
 * Parameter form for the receivable company performance summary report: the user picks a month end
 * date, and the report is built and shown in preview. Outside the designer, the constructor
 * enforces the receivable manager's report security role. HandleAccept sets MonthEndDate on a new
 * report, then calls Init and ShowPreview, with a wait cursor while this runs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Veldazo.Report;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
  public class ReceivableCompanyPerformanceSummaryReportEdit : BaseReportForm
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label2;
    private DateMonthEndEdit edtMonthEnd;

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.label2 = new System.Windows.Forms.Label();
      this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point(273, 128);
      this.button_Cancel.TabIndex = 3;
      // 
      // button_Accept
      // 
      this.button_Accept.Location = new System.Drawing.Point(173, 128);
      this.button_Accept.TabIndex = 2;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(24, 25);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(85, 13);
      this.label2.TabIndex = 108;
      this.label2.Text = "Month End Date";
      // 
      // edtMonthEnd
      // 
      this.edtMonthEnd.Location = new System.Drawing.Point(27, 41);
      this.edtMonthEnd.Name = "edtMonthEnd";
      this.edtMonthEnd.Size = new System.Drawing.Size(155, 20);
      this.edtMonthEnd.TabIndex = 1;
      // 
      // ReceivableCompanyPerformanceSummaryReportEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(373, 175);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.edtMonthEnd);
      this.Name = "ReceivableCompanyPerformanceSummaryReportEdit";
      this.Text = "Receivable Company Performance Summary Report";
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.edtMonthEnd, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public ReceivableCompanyPerformanceSummaryReportEdit()
    {
      InitializeComponent();
      if (!DesignMode)
      {
        ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
        ReceivableManagerDR drReceivableManager = service.GetReceivableManagerDR();
        ClientApplicationManager.Instance.CheckUserContainsSecurityRole(drReceivableManager.ReceivableCompanyPerformanceSummaryReportSecurityRole);
      }
    }

    public override bool HandleAccept()
    {
      try
      {
        try
        {
          {
            this.Cursor = Cursors.WaitCursor;
            ReceivableCompanyPerformanceSummaryReport receivableCompanyPerformanceSummaryReport = new ReceivableCompanyPerformanceSummaryReport();
            receivableCompanyPerformanceSummaryReport.MonthEndDate = edtMonthEnd.DateTimeValue;
            receivableCompanyPerformanceSummaryReport.Init();
            receivableCompanyPerformanceSummaryReport.ShowPreview();
          }
        }
        catch (Exception ex)
        {
          // Any failure while building or previewing the report appears in the status strip, not
          // in a dialog.
          StatusStripText = ex.Message;
        }
      }
      finally
      {
        // The finally restores the default cursor whether the preview opened or an error was
        // reported.
        this.Cursor = Cursors.Default;
      }
      // Returns false after the preview and after a failure alike.
      return false;
    }

    public override bool HandleCancel()
    {
      return true;
    }
  }
}
