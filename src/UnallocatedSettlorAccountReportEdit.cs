/*
 * Collects an account type group and previews the unallocated settlor account report filtered by
 * it. Init can preset the group and lock the lookup. HandleAccept builds the report, sets its
 * group oid before calling report.Init and ShowPreview, and shows any error in the status strip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
  public class UnallocatedSettlorAccountReportEdit : BaseReportForm
  {
    private System.ComponentModel.IContainer components = null;
    private Veldazo.AccountTypeGroupLookUp lkupAccountTypeGroup;
    private System.Windows.Forms.Label label1;
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			this.lkupAccountTypeGroup = new Veldazo.AccountTypeGroupLookUp();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(380, 119);
			this.button_Cancel.TabIndex = 3;
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(274, 119);
			this.button_Accept.TabIndex = 2;
			// 
			// lkupAccountTypeGroup
			// 
			this.lkupAccountTypeGroup.IntValue = 0;
			this.lkupAccountTypeGroup.Location = new System.Drawing.Point(30, 48);
			this.lkupAccountTypeGroup.Name = "lkupAccountTypeGroup";
			this.lkupAccountTypeGroup.ReadOnly = false;
			this.lkupAccountTypeGroup.Size = new System.Drawing.Size(344, 20);
			this.lkupAccountTypeGroup.TabIndex = 1;
			this.lkupAccountTypeGroup.Value = ((object)(0));
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(27, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(106, 13);
			this.label1.TabIndex = 104;
			this.label1.Text = "Account Type Group";
			// 
			// UnallocatedSettlorAccountReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 166);
			this.Controls.Add(this.lkupAccountTypeGroup);
			this.Controls.Add(this.label1);
			this.Name = "UnallocatedSettlorAccountReportEdit";
			this.Text = "Unallocated Settlor Account Report";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lkupAccountTypeGroup, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

    }
    #endregion

    public UnallocatedSettlorAccountReportEdit()
      : base()
    {
      InitializeComponent();
    }

    public void Init(int accountTypeGroupOid)
    {
        // An oid of zero or below leaves the lookup at its current value and editable, so the user
        // chooses the group.
        if (accountTypeGroupOid > 0)
        {
            this.lkupAccountTypeGroup.IntValue = accountTypeGroupOid;
            this.lkupAccountTypeGroup.ReadOnly = true;
        }
    }
    public override bool HandleAccept()
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;

        Report.UnallocatedSettlorAccountReport report = new Report.UnallocatedSettlorAccountReport();
        // The oid must be assigned before report.Init runs so the report is built for the chosen
        // group.
        report.AccountTypeGroupOid = this.lkupAccountTypeGroup.IntValue;
        report.Init();
        report.ShowPreview();
      }
      catch (Exception sysException)
      {
        StatusStripText = sysException.Message;
      }
      finally
      {
        // Restores the cursor whether the preview succeeded or threw.
        this.Cursor = Cursors.Default;
      }

      // Returns false after the preview, while HandleCancel returns true.
      return false;
    }

    public override bool HandleCancel()
    {
      bool formClose = false;
      try
      {
        formClose = true;
      }
      catch (Exception e)
      {
        formClose = true;
        StatusStripText = e.Message;
      }
      return formClose;
    }
  }
}
