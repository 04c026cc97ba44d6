/*
 * Collects a branch and three filter switches and previews the receivable email delivery report
 * built from them. Errors from building or showing the report become status-strip text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Veldazo;

namespace Veldazo.Receivable
{
	public class ReceivableEmailDeliveryReportEdit : BaseReportForm
	{
		private System.Windows.Forms.Label label4;
		private BranchLookUp branchLookUp1;
		private SwitchEdit switchEdit_ActiveOnly;
		private SwitchEdit switchEdit_EmailAddress;
		private SwitchEdit switchEdit_BalanceOnly;
		private System.ComponentModel.IContainer components = null;
		#region Dispose
		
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

		#endregion
		#region constructor
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label4 = new System.Windows.Forms.Label();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.switchEdit_ActiveOnly = new Veldazo.SwitchEdit();
			this.switchEdit_EmailAddress = new Veldazo.SwitchEdit();
			this.switchEdit_BalanceOnly = new Veldazo.SwitchEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(356, 163);
			this.button_Cancel.TabIndex = 6;
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(256, 163);
			this.button_Accept.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(375, 20);
			this.label4.TabIndex = 0;
			this.label4.Text = "Account Branch";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// branchLookUp1
			// 
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point(12, 29);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size(375, 20);
			this.branchLookUp1.TabIndex = 1;
			this.branchLookUp1.Value = 0;
			// 
			// switchEdit_ActiveOnly
			// 
			this.switchEdit_ActiveOnly.Location = new System.Drawing.Point(12, 68);
			this.switchEdit_ActiveOnly.Name = "switchEdit_ActiveOnly";
			this.switchEdit_ActiveOnly.Size = new System.Drawing.Size(375, 17);
			this.switchEdit_ActiveOnly.TabIndex = 2;
			this.switchEdit_ActiveOnly.Text = "Active Accounts Only (Account Edit Active Check Box is ticked)";
			this.switchEdit_ActiveOnly.UseVisualStyleBackColor = true;
			// 
			// switchEdit_EmailAddress
			// 
			this.switchEdit_EmailAddress.Location = new System.Drawing.Point(12, 120);
			this.switchEdit_EmailAddress.Name = "switchEdit_EmailAddress";
			this.switchEdit_EmailAddress.Size = new System.Drawing.Size(375, 17);
			this.switchEdit_EmailAddress.TabIndex = 4;
			this.switchEdit_EmailAddress.Text = "Email Delivery Address Only (Otherwise show accounts with no email)";
			this.switchEdit_EmailAddress.UseVisualStyleBackColor = true;
			// 
			// switchEdit_BalanceOnly
			// 
			this.switchEdit_BalanceOnly.Location = new System.Drawing.Point(12, 91);
			this.switchEdit_BalanceOnly.Name = "switchEdit_BalanceOnly";
			this.switchEdit_BalanceOnly.Size = new System.Drawing.Size(375, 17);
			this.switchEdit_BalanceOnly.TabIndex = 3;
			this.switchEdit_BalanceOnly.Text = "Current Accounts Only (Accounts with balances)";
			this.switchEdit_BalanceOnly.UseVisualStyleBackColor = true;
			// 
			// ReceivableEmailDeliveryReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(456, 210);
			this.Controls.Add(this.switchEdit_BalanceOnly);
			this.Controls.Add(this.switchEdit_EmailAddress);
			this.Controls.Add(this.switchEdit_ActiveOnly);
			this.Controls.Add(this.branchLookUp1);
			this.Controls.Add(this.label4);
			this.Name = "ReceivableEmailDeliveryReportEdit";
			this.Text = "Receivable Email  Delivery Report";
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.branchLookUp1, 0);
			this.Controls.SetChildIndex(this.switchEdit_ActiveOnly, 0);
			this.Controls.SetChildIndex(this.switchEdit_EmailAddress, 0);
			this.Controls.SetChildIndex(this.switchEdit_BalanceOnly, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region constructors
        public ReceivableEmailDeliveryReportEdit()
        {
            InitializeComponent();
        }
        #endregion
		#endregion
		#region method overides

		public override bool HandleAccept()
        {
            try
            {
                Veldazo.Report.ReceivableEmailDeliveryReport rpt = new Veldazo.Report.ReceivableEmailDeliveryReport();
                // Arguments are passed by position as branch, email-address switch, balance
                // switch, then active switch. This differs from the switches' on-screen order of
                // active, balance, email, so keep it in step with Init's parameters when editing.
                rpt.Init(
                    branchLookUp1.IntValue,
                    switchEdit_EmailAddress.Checked,
                    switchEdit_BalanceOnly.Checked,
                    switchEdit_ActiveOnly.Checked);
                rpt.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message ;
            }
            return false;
        }

		public override bool HandleCancel()
		{
			// Always returns true, so Cancel is never refused.
			return true;
		}


		#endregion
	}
}
