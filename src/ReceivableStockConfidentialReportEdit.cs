/*
 * A dialog that takes a receivable account and opens a preview of the confidential stock report
 * for it. At runtime the constructor checks that the user holds the security role named on the
 * receivable manager record. Accept builds the report, hands it the chosen account oid,
 * initialises it and shows the preview.
 */
namespace Veldazo
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using DevExpress.XtraReports.UI;
	using Veldazo.Report;

	public class ReceivableStockConfidentialReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components;
		private ReceivableAccountLookUp lkupReceivableAccount;
		private System.Windows.Forms.Label label1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.lkupReceivableAccount = new Veldazo.ReceivableAccountLookUp();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Receivable Account";
            // 
            // lkupReceivableAccount
            // 
            this.lkupReceivableAccount.IntValue = 0;
            this.lkupReceivableAccount.Location = new System.Drawing.Point(44, 49);
            this.lkupReceivableAccount.Name = "lkupReceivableAccount";
            this.lkupReceivableAccount.ReadOnly = false;
            this.lkupReceivableAccount.Size = new System.Drawing.Size(330, 20);
            this.lkupReceivableAccount.TabIndex = 1;
            this.lkupReceivableAccount.Value = 0;
            // 
            // ReceivableStockConfidentialReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 166);
            this.Controls.Add(this.lkupReceivableAccount);
            this.Controls.Add(this.label1);
            this.Name = "ReceivableStockConfidentialReportEdit";
            this.Text = "Receivable Stock Confidential Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public ReceivableStockConfidentialReportEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			// The service calls and the role check run only at runtime; they are skipped when the
			// designer hosts the form.
			if (!this.DesignMode)
			{
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
				// The required role is read from the receivable manager record rather than fixed
				// in this form.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ReceivableStockConfidentialReportSecurityRole);
			}

		}

		public override bool HandleAccept()
		{

			try
			{
				this.Cursor = Cursors.WaitCursor;

				ReceivableStockConfidentialReport report = new ReceivableStockConfidentialReport();
				// IntValue stays 0 until an account is chosen, and that 0 is passed to the report
				// unchanged.
				report.ReceivableAccountOid = this.lkupReceivableAccount.IntValue;

				// Init is called only after the account oid is assigned.
				report.Init();
				report.ShowPreview();
				
			}
			catch (Exception ex)
			{
				// A failure while building or previewing the report becomes status text instead of
				// propagating.
				this.StatusStripText = ex.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			// Every path returns false, whether the preview opened or an error was caught.
			return false;
		}

		public override bool HandleCancel()
		{
			return true;
		}
	}
}
