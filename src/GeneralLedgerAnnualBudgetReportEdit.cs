/*
 * Gathers a year-end date, a branch and a consolidate switch, and builds and previews a general
 * ledger annual budget report from them. Errors go to the status strip, and the cursor is restored
 * afterwards.
 */
using System;
using System.ComponentModel;
using Veldazo;
using Veldazo.Report;
using System.Windows.Forms;

namespace Veldazo
{
  public class GeneralLedgerAnnualBudgetReportEdit : BaseReportForm
  {
    #region Windows Form Designer generated code

    private IContainer components;
    private Label label1;
    public DateMonthEndEdit edtYearEndDate;
    private Label label2;
    private BranchLookUp branchLookUp1;
    private SwitchEdit switchEdit_Consolidate;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.label1 = new System.Windows.Forms.Label();
        this.edtYearEndDate = new Veldazo.DateMonthEndEdit();
        this.label2 = new System.Windows.Forms.Label();
        this.branchLookUp1 = new Veldazo.BranchLookUp();
        this.switchEdit_Consolidate = new Veldazo.SwitchEdit();
        this.SuspendLayout();
        // 
        // button_Cancel
        // 
        this.button_Cancel.Location = new System.Drawing.Point(381, 215);
        // 
        // button_Accept
        // 
        this.button_Accept.Location = new System.Drawing.Point(281, 215);
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(12, 9);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(100, 20);
        this.label1.TabIndex = 107;
        this.label1.Text = "Year Ending";
        this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // edtYearEndDate
        // 
        this.edtYearEndDate.Location = new System.Drawing.Point(12, 29);
        this.edtYearEndDate.Name = "edtYearEndDate";
        this.edtYearEndDate.Size = new System.Drawing.Size(100, 20);
        this.edtYearEndDate.TabIndex = 106;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(9, 72);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(141, 20);
        this.label2.TabIndex = 108;
        this.label2.Text = "Branch";
        this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // branchLookUp1
        // 
        this.branchLookUp1.IntValue = 0;
        this.branchLookUp1.Location = new System.Drawing.Point(12, 96);
        this.branchLookUp1.Name = "branchLookUp1";
        this.branchLookUp1.ReadOnly = false;
        this.branchLookUp1.Size = new System.Drawing.Size(369, 20);
        this.branchLookUp1.TabIndex = 109;
        this.branchLookUp1.Value = 0;
        // 
        // switchEdit_Consolidate
        // 
        this.switchEdit_Consolidate.AutoSize = true;
        this.switchEdit_Consolidate.Location = new System.Drawing.Point(12, 145);
        this.switchEdit_Consolidate.Name = "switchEdit_Consolidate";
        this.switchEdit_Consolidate.Size = new System.Drawing.Size(81, 17);
        this.switchEdit_Consolidate.TabIndex = 110;
        this.switchEdit_Consolidate.Text = "Consolidate";
        this.switchEdit_Consolidate.UseVisualStyleBackColor = true;
        // 
        // GeneralLedgerAnnualBudgetReportEdit
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(481, 262);
        this.Controls.Add(this.switchEdit_Consolidate);
        this.Controls.Add(this.branchLookUp1);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.edtYearEndDate);
        this.Name = "GeneralLedgerAnnualBudgetReportEdit";
        this.Text = "General Ledger Annual Budget Report";
        this.Controls.SetChildIndex(this.button_Cancel, 0);
        this.Controls.SetChildIndex(this.button_Accept, 0);
        this.Controls.SetChildIndex(this.edtYearEndDate, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.label2, 0);
        this.Controls.SetChildIndex(this.branchLookUp1, 0);
        this.Controls.SetChildIndex(this.switchEdit_Consolidate, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
    public GeneralLedgerAnnualBudgetReportEdit()
    {
        InitializeComponent();
    }
    
    public override bool HandleCancel()
    {
      return true; //return true for default cancel behaviour
    }

    public override bool HandleAccept()
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;

        GeneralLedgerAnnualBudgetReport r = new GeneralLedgerAnnualBudgetReport();
        r.BranchOid = branchLookUp1.IntValue;
        r.Consolidate = switchEdit_Consolidate.Checked;
        // BranchOid and Consolidate are assigned before Init, which receives the year-end date.
        // ShowPreview runs only if Init does not throw, and HandleAccept returns false on every
        // path.
        r.Init(edtYearEndDate.DateTimeValue);

        
        r.ShowPreview();
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }
      return false;
    }
  }
}
