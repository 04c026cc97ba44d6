/*
 * Lets a user pick one bank account to remove and another to take over its linked details, then
 * has the common service consolidate the two BankAccount rows. Outside the designer, the
 * constructor first checks that the user holds the database maintenance security role.
 * HandleAccept reads both lookup oids, passes DisplayProgress as the progress callback, and clears
 * the delete lookup ready for the next pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public class BankAccountConsolidateForm : BaseEditForm
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;
		private Veldazo.BankAccountLookUp bankAccountLookUp_Delete;
		private Veldazo.BankAccountLookUp bankAccountLookUp_Consolidate;

		public BankAccountConsolidateForm()
			: base()
		{
			InitializeComponent();

			if (!this.DesignMode)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR dbDR = commonService.GetDatabaseManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dbDR.DatabaseMaintenanceSecurityRole);
			}
		}

		public override bool HandleAccept()
		{
			try
			{
				int bankAccountOidDelete = this.bankAccountLookUp_Delete.IntValue;
				int bankAccountOidConsolidate = this.bankAccountLookUp_Consolidate.IntValue;

				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				cService.ConsolidateDataTableRow("BankAccount", bankAccountOidDelete, bankAccountOidConsolidate, new ProgressDelegate(DisplayProgress));

				// Only the delete lookup is reset and refocused, so the consolidate target keeps
				// its value and several accounts can be merged into it in turn.
				this.bankAccountLookUp_Delete.IntValue = 0;
				this.bankAccountLookUp_Delete.Focus();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}

			// Returns false after success and after a displayed exception alike, whereas
			// HandleCancel returns true.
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
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.bankAccountLookUp_Delete = new Veldazo.BankAccountLookUp();
			this.bankAccountLookUp_Consolidate = new Veldazo.BankAccountLookUp();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 61);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(468, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Consolidate any linked details to Bank Account";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(468, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Bank Account to Delete from the system";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// bankAccountLookUp_Delete
			// 
			this.bankAccountLookUp_Delete.IntValue = 0;
			this.bankAccountLookUp_Delete.Location = new System.Drawing.Point(12, 41);
			this.bankAccountLookUp_Delete.Name = "bankAccountLookUp_Delete";
			this.bankAccountLookUp_Delete.ReadOnly = false;
			this.bankAccountLookUp_Delete.Size = new System.Drawing.Size(468, 20);
			this.bankAccountLookUp_Delete.TabIndex = 1;
			this.bankAccountLookUp_Delete.Value = ((object)(0));
			// 
			// bankAccountLookUp_Consolidate
			// 
			this.bankAccountLookUp_Consolidate.IntValue = 0;
			this.bankAccountLookUp_Consolidate.Location = new System.Drawing.Point(12, 81);
			this.bankAccountLookUp_Consolidate.Name = "bankAccountLookUp_Consolidate";
			this.bankAccountLookUp_Consolidate.ReadOnly = false;
			this.bankAccountLookUp_Consolidate.Size = new System.Drawing.Size(468, 20);
			this.bankAccountLookUp_Consolidate.TabIndex = 3;
			this.bankAccountLookUp_Consolidate.Value = ((object)(0));
			// 
			// BankAccountConsolidateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 173);
			this.Controls.Add(this.bankAccountLookUp_Consolidate);
			this.Controls.Add(this.bankAccountLookUp_Delete);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "BankAccountConsolidateForm";
			this.Text = "Consolidate Bank Account";
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.bankAccountLookUp_Delete, 0);
			this.Controls.SetChildIndex(this.bankAccountLookUp_Consolidate, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
