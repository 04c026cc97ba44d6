/*
 * Lets a user post fixed-asset depreciation for a single month end date and watch the progress
 * messages build up in a list box. The constructor checks that the user holds the fixed asset
 * manager's maintenance security role, and Load fills the date editor from the manager record's
 * MonthEndDate. HandleAccept validates the date, then calls the service with DisplayProgress as
 * the callback that writes each message into the list box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
  public class FixedAssetPostDepreciationForm : BaseEditForm
  {
    private System.ComponentModel.IContainer components = null;
    private BaseListBox baseListBox1;
    private System.Windows.Forms.Label label1;
    private DateMonthEndEdit dateMonthEndEdit1;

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
      this.baseListBox1 = new Veldazo.BaseListBox();
      this.label1 = new System.Windows.Forms.Label();
      this.dateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point(449, 307);
      // 
      // button_Accept
      // 
      this.button_Accept.Location = new System.Drawing.Point(332, 307);
      this.button_Accept.Size = new System.Drawing.Size(117, 22);
      this.button_Accept.Text = "Post Depreciation  (F10)";
      // 
      // baseListBox1
      // 
      this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.baseListBox1.FormattingEnabled = true;
      this.baseListBox1.Location = new System.Drawing.Point(0, 52);
      this.baseListBox1.Name = "baseListBox1";
      this.baseListBox1.Size = new System.Drawing.Size(561, 264);
      this.baseListBox1.TabIndex = 103;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(7, 3);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(100, 20);
      this.label1.TabIndex = 104;
      this.label1.Text = "Month End Date";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // dateMonthEndEdit1
      // 
      this.dateMonthEndEdit1.Location = new System.Drawing.Point(7, 23);
      this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
      this.dateMonthEndEdit1.Size = new System.Drawing.Size(100, 20);
      this.dateMonthEndEdit1.TabIndex = 105;
      // 
      // FixedAssetPostDepreciationForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(561, 341);
      this.Controls.Add(this.dateMonthEndEdit1);
      this.Controls.Add(this.baseListBox1);
      this.Controls.Add(this.label1);
      this.MinimumSize = new System.Drawing.Size(0, 0);
      this.Name = "FixedAssetPostDepreciationForm";
      this.Text = "Fixed Asset Post Depreciation";
      this.Load += new System.EventHandler(this.FixedAssetPostDepreciationForm_Load);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.baseListBox1, 0);
      this.Controls.SetChildIndex(this.dateMonthEndEdit1, 0);
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    
    public FixedAssetPostDepreciationForm()
    {
      InitializeComponent();
      // The DesignMode guard lets the designer construct the form without reaching the service
      // factory or the security check.
      if (!DesignMode)
      {
        FixedAssetService service = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
        FixedAssetManagerDR drFixedAssetManager = service.GetFixedAssetManagerDR();
        ClientApplicationManager.Instance.CheckUserContainsSecurityRole(drFixedAssetManager.MaintenanceSecurityRole);
      }
    }

    private void FixedAssetPostDepreciationForm_Load(object sender, EventArgs e)
    {
      MoveCancelAndAcceptButton();
      FixedAssetService fixedAssetService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
      FixedAssetManagerDR fiaManagerDR = fixedAssetService.GetFixedAssetManagerDR();
      dateMonthEndEdit1.DateTimeValue = fiaManagerDR.MonthEndDate;
    }

    /// <summary>
    /// Passed as a delegate to PostDepreciationForAMonth so the service can report each step; it
    /// also shows the completion message and any error message.
    /// </summary>
    private void DisplayProgress(string details)
    {
      baseListBox1.DisplayProgressInListBox(details);
    }

    public override bool HandleAccept()
    {      
      try
      {
        DateTime dateTime = dateMonthEndEdit1.DateTimeValue;
        // An empty date editor gives DateTime.MinValue, which counts as no date entered and is
        // rejected before any service call.
        if (dateTime == DateTime.MinValue)
          throw new Exception("A month end date must be entered");
        FixedAssetService fixedAssetService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
        FixedAssetManagerDR fiaManagerDR = fixedAssetService.GetFixedAssetManagerDR();
        // If this check throws, PostDepreciationForAMonth is skipped and the exception message is
        // shown in the list box by the catch below.
        fiaManagerDR.CheckTransactionDateIsValid(dateTime);
        fixedAssetService.PostDepreciationForAMonth(dateTime, DisplayProgress);
        DisplayProgress("Posting Complete");
      }
      catch (Exception ex)
      {
        DisplayProgress(ex.Message);
      }
      // Returns false after both success and failure; only HandleCancel returns true.
      return false;
    }

    public override bool HandleCancel()
    {
      return true;
    }
  }
}
