/*
 * Collects one account and, on accept, builds the account transaction summary report titled
 * Unallocated Transactions and opens its preview. A missing account or any report failure is shown
 * in the status strip instead of closing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Asks for an account and previews its unallocated transactions with the total owing.
	/// </summary>
	public class AccountUnallocatedTransactionsReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components = null;
		public Veldazo.AccountLookup AccountLookup1;
		private System.Windows.Forms.Label label1;

		public AccountUnallocatedTransactionsReportEdit()
		{
			this.InitializeComponent();
		}

		public override bool HandleAccept()
		{
			try
			{
				// IntValue 0 means no account has been chosen. Focus moves to the lookup before
				// the throw, so the catch block posts the message.
				if (this.AccountLookup1.IntValue == 0)
				{
					this.AccountLookup1.Focus();
					throw new Exception("An account must be entered");
				}
				Veldazo.Report.AccountTransactionSummaryReport report = new Veldazo.Report.AccountTransactionSummaryReport();
				report.Init(this.AccountLookup1.IntValue, false, false, false, false, true, false, "Unallocated Transactions");
				report.ShowPreview();
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			// Returns false on every path, even after the preview has opened, unlike HandleCancel,
			// which returns true.
			return false;
		}

		public override bool HandleCancel()
		{
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AccountLookup1 = new Veldazo.AccountLookup();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(380, 119);
			this.button_Cancel.TabIndex = 3;
			this.button_Accept.Location = new System.Drawing.Point(274, 119);
			this.button_Accept.TabIndex = 2;
			this.AccountLookup1.Location = new System.Drawing.Point(30, 48);
			this.AccountLookup1.Name = "AccountLookup1";
			this.AccountLookup1.Size = new System.Drawing.Size(430, 20);
			this.AccountLookup1.TabIndex = 1;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(27, 32);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Account";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 166);
			this.Controls.Add(this.AccountLookup1);
			this.Controls.Add(this.label1);
			this.Name = "AccountUnallocatedTransactionsReportEdit";
			this.Text = "Account Unallocated Transactions Report";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.AccountLookup1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
