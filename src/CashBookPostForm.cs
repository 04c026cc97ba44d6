/*
 * Runs the cash book posting process from a form whose help text describes what posting does. The
 * constructor checks that the user holds the cash book manager's maintenance security role. Accept
 * first posts cash book transactions through the cash book service. When the receivable manager
 * names an account type group, it then auto-allocates that group's transactions. Both steps report
 * their progress line by line in the list box through displayProgress. Accept returns false
 * whether posting succeeds or fails, while Cancel always returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	/// <summary>
	/// Summary description for CashBookPostForm.
	/// </summary>
	public class CashBookPostForm : BaseEditForm
	{
		#region HandleButtons
		private System.ComponentModel.IContainer components;
		private BaseListBox baseListBox1;
		private System.Windows.Forms.Label label_Help;
		public CashBookPostForm()
		{
			InitializeComponent();

			// The role check is skipped only when the form runs in design mode.
			if(!this.DesignMode)
			{
				CashBookService cService = ClientApplicationManager.Instance.Factory.GetCashBookService();
				CashBookManagerDR manDR = cService.GetCashBookManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manDR.MaintenanceSecurityRole);
			}
		}

		private void CashBookPostForm_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			label_Help.Text = "This process will post all transaction from the Cash Book to the appropriate sub system and / or to the General Ledger system.";
			label_Help.Text += "\r\nDepending on the settings within the Cash Book Manager transactions will not post to the appropriate sub systems unless transactions are within the appropriate period.";
			label_Help.Text += "  Transactions for the current or future months will post.  Generally transactions for past months will stop all cash book posting until these are corrected and reposted.";
			label_Help.Text += "\r\nAll transactions from Receivable, Payable which have not yet been posted to the General Ledger are posted now.";
			label_Help.Text += " \r\nReceivable Accounts which have the Auto Allocate option checked are allocated";
		}
		/// <summary>
		/// Used as the ProgressDelegate for both service calls; each message is added to the list
		/// box through DisplayProgressInListBox.
		/// </summary>
		private void displayProgress(string details)
		{
			this.baseListBox1.DisplayProgressInListBox(details);
		}

		#region Event Handlers

		public override bool HandleAccept()
		{
			try
			{
				CashBookService cService = ClientApplicationManager.Instance.Factory.GetCashBookService();
				// Auto-allocation below runs only if this posting call returns without throwing.
				cService.ManagerPostToSubSystems(new ProgressDelegate(this.displayProgress));

				AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
				ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR recDR = rService.GetReceivableManagerDR();

				// A group of 0 skips auto-allocation entirely.
				if(recDR.AccountTypeGroup != 0)
				{
					aService.AutoAllocateTransactionsForAccountTypeGroup(true, false, recDR.AccountTypeGroup, new ProgressDelegate(this.displayProgress));
				}

				// Reached only when both steps succeed; on failure the list box shows the
				// exception message instead.
				displayProgress("Cash Book posting completed.  Press Esc to exit");
			}
			catch(Exception ex)
			{
				// The error is shown both in the status strip and as the last progress line.
				StatusStripText = ex.Message;
				this.displayProgress(ex.Message);
			}
			// Returns false on success and on failure alike, and the completion message directs
			// the user to leave with Esc.
			return false;
		}

		public override bool HandleCancel()
		{
			// Cancel needs no cleanup and always returns true.
			return true;
		}
		#endregion
		#endregion


		#region Dispose()
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.baseListBox1 = new Veldazo.BaseListBox();
			this.label_Help = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(526, 379);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(426, 379);
			this.button_Accept.Text = "Post (F10)";
			// 
			// baseListBox1
			// 
			this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.baseListBox1.FormattingEnabled = true;
			this.baseListBox1.Location = new System.Drawing.Point(0, 94);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(637, 290);
			this.baseListBox1.TabIndex = 113;
			// 
			// label_Help
			// 
			this.label_Help.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label_Help.BackColor = System.Drawing.SystemColors.Info;
			this.label_Help.Location = new System.Drawing.Point(3, 0);
			this.label_Help.Name = "label_Help";
			this.label_Help.Size = new System.Drawing.Size(635, 95);
			this.label_Help.TabIndex = 114;
			this.label_Help.Text = "Help notes set up on the load event";
			this.label_Help.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CashBookPostForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(638, 413);
			this.Controls.Add(this.baseListBox1);
			this.Controls.Add(this.label_Help);
			this.Name = "CashBookPostForm";
			this.Text = "Cash Book Post Form";
			this.Load += new System.EventHandler(this.CashBookPostForm_Load);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label_Help, 0);
			this.Controls.SetChildIndex(this.baseListBox1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
