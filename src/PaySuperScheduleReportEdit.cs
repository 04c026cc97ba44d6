/*
 * Collects a pay item and two date ranges, then previews the super schedule report built from
 * them. The constructor checks that the user holds the report security role named by the pay
 * manager record. Accept copies the five inputs into a new PaySuperScheduleReport and calls Init
 * before ShowPreview. Any error is shown in the status strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using DevExpress.XtraReports.UI;
using VeldazoCustomControls;
using Veldazo.Report;

namespace Veldazo
{
  public class PaySuperScheduleReportEdit : BaseReportForm
  {
    private IContainer components;
    private Label label1;
    private PayItemLookUp payItemLookUp1;
    private Label label2;
    private Label label3;
    private DateEdit dateEdit_StartPeriodDate;
    private DateEdit dateEdit_EndPeriodDate;
    private Label label4;
    private Label label5;
    private DateEdit dateEdit_StartPayDate;
    private DateEdit dateEdit_EndPayDate;

    public PaySuperScheduleReportEdit()
    {
      InitializeComponent();
      // The service call and role check run only when DesignMode is false.
      if( !this.DesignMode )
      {
        // SECURITY
        PayrollService service = ClientApplicationManager.Instance.Factory.GetPayrollService();
        PayManagerDR payManagerDR = service.GetPayManagerDR();
        ClientApplicationManager.Instance.CheckUserContainsSecurityRole( payManagerDR.ReportSecurityRole );
      }
    }

    public override bool HandleAccept()
    {
      try
      {
        // The finally block restores the cursor even when building or previewing the report
        // throws.
        this.Cursor = Cursors.WaitCursor;

        PaySuperScheduleReport rp = new PaySuperScheduleReport();
        rp.PayItemOid = this.payItemLookUp1.IntValue;
        rp.StartPeriodEndDate = this.dateEdit_StartPeriodDate.DateTimeValue;
        rp.EndPeriodEndDate = this.dateEdit_EndPeriodDate.DateTimeValue;
        rp.StartPayDate = this.dateEdit_StartPayDate.DateTimeValue;
        rp.EndPayDate = this.dateEdit_EndPayDate.DateTimeValue;

        rp.Init();
        rp.ShowPreview();
      }
      catch( Exception exception )
      {
        this.StatusStripText = exception.Message;
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }

      // Returns false whether the preview opened or failed, so the parameters stay available for
      // another run.
      return false;
    }

    public override bool HandleCancel()
    {
      return true;
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.label1 = new Label();
      this.payItemLookUp1 = new PayItemLookUp();
      this.label2 = new Label();
      this.label3 = new Label();
      this.dateEdit_StartPeriodDate = new DateEdit();
      this.dateEdit_EndPeriodDate = new DateEdit();
      this.label4 = new Label();
      this.label5 = new Label();
      this.dateEdit_StartPayDate = new DateEdit();
      this.dateEdit_EndPayDate = new DateEdit();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point( 402, 166 );
      // 
      // button_Accept
      // 
      this.button_Accept.Location = new System.Drawing.Point( 302, 166 );
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point( 15, 9 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 465, 20 );
      this.label1.TabIndex = 0;
      this.label1.Text = "Pay Item";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // payItemLookUp1
      // 
      this.payItemLookUp1.IntValue = 0;
      this.payItemLookUp1.Location = new System.Drawing.Point( 15, 29 );
      this.payItemLookUp1.Name = "payItemLookUp1";
      this.payItemLookUp1.ReadOnly = false;
      this.payItemLookUp1.Size = new System.Drawing.Size( 465, 20 );
      this.payItemLookUp1.TabIndex = 1;
      this.payItemLookUp1.Value = 0;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point( 15, 49 );
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 125, 20 );
      this.label2.TabIndex = 2;
      this.label2.Text = "Start Period End Date";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point( 15, 89 );
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size( 125, 20 );
      this.label3.TabIndex = 4;
      this.label3.Text = "End Period End Date";
      this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // dateEdit_StartPeriodDate
      // 
      this.dateEdit_StartPeriodDate.Location = new System.Drawing.Point( 15, 69 );
      this.dateEdit_StartPeriodDate.Name = "dateEdit_StartPeriodDate";
      this.dateEdit_StartPeriodDate.Size = new System.Drawing.Size( 100, 20 );
      this.dateEdit_StartPeriodDate.TabIndex = 3;
      // 
      // dateEdit_EndPeriodDate
      // 
      this.dateEdit_EndPeriodDate.Location = new System.Drawing.Point( 15, 109 );
      this.dateEdit_EndPeriodDate.Name = "dateEdit_EndPeriodDate";
      this.dateEdit_EndPeriodDate.Size = new System.Drawing.Size( 100, 20 );
      this.dateEdit_EndPeriodDate.TabIndex = 5;
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point( 212, 49 );
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size( 100, 20 );
      this.label4.TabIndex = 6;
      this.label4.Text = "Start Pay Date";
      this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point( 212, 89 );
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size( 100, 20 );
      this.label5.TabIndex = 8;
      this.label5.Text = "End Pay Date";
      this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // dateEdit_StartPayDate
      // 
      this.dateEdit_StartPayDate.Location = new System.Drawing.Point( 212, 69 );
      this.dateEdit_StartPayDate.Name = "dateEdit_StartPayDate";
      this.dateEdit_StartPayDate.Size = new System.Drawing.Size( 100, 20 );
      this.dateEdit_StartPayDate.TabIndex = 7;
      // 
      // dateEdit_EndPayDate
      // 
      this.dateEdit_EndPayDate.Location = new System.Drawing.Point( 212, 109 );
      this.dateEdit_EndPayDate.Name = "dateEdit_EndPayDate";
      this.dateEdit_EndPayDate.Size = new System.Drawing.Size( 100, 20 );
      this.dateEdit_EndPayDate.TabIndex = 9;
      // 
      // PaySuperScheduleReportEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 502, 213 );
      this.Controls.Add( this.dateEdit_EndPayDate );
      this.Controls.Add( this.dateEdit_StartPayDate );
      this.Controls.Add( this.label5 );
      this.Controls.Add( this.label4 );
      this.Controls.Add( this.dateEdit_EndPeriodDate );
      this.Controls.Add( this.dateEdit_StartPeriodDate );
      this.Controls.Add( this.label3 );
      this.Controls.Add( this.label2 );
      this.Controls.Add( this.payItemLookUp1 );
      this.Controls.Add( this.label1 );
      this.Name = "PaySuperScheduleReportEdit";
      this.Text = "Super Schedule Report";
      this.Controls.SetChildIndex( this.button_Cancel, 0 );
      this.Controls.SetChildIndex( this.button_Accept, 0 );
      this.Controls.SetChildIndex( this.label1, 0 );
      this.Controls.SetChildIndex( this.payItemLookUp1, 0 );
      this.Controls.SetChildIndex( this.label2, 0 );
      this.Controls.SetChildIndex( this.label3, 0 );
      this.Controls.SetChildIndex( this.dateEdit_StartPeriodDate, 0 );
      this.Controls.SetChildIndex( this.dateEdit_EndPeriodDate, 0 );
      this.Controls.SetChildIndex( this.label4, 0 );
      this.Controls.SetChildIndex( this.label5, 0 );
      this.Controls.SetChildIndex( this.dateEdit_StartPayDate, 0 );
      this.Controls.SetChildIndex( this.dateEdit_EndPayDate, 0 );
      this.ResumeLayout( false );
      this.PerformLayout();

    }

  }
}
