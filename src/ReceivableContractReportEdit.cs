/*
 * A report parameter form for receivable contracts. It collects an account, a contract group, a
 * discount group, stock filters, expiry and effective date ranges and an active-accounts switch,
 * then previews the report. The constructor requires the security role named in the receivable
 * manager record, and HandleAccept copies every control into the report before Init and
 * ShowPreview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for ReceivableContractReportEdit.
	/// </summary>
	public class ReceivableContractReportEdit : BaseReportForm
	{
		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The receivable account lookup described above; its IntValue becomes the report's
		/// ReceivableAccountOid.
		/// </summary>
		private ReceivableAccountLookUp lkupReceivableAccount;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private ReceivableContractGroupLookUp receivableContractGroupLookUp1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private DiscountGroupLookUp discountGroupLookUp1;
		private StockCategoryLookUp stockCategoryLookUp1;
		private StockGroupLookUp stockGroupLookUp1;
		private StockLookUp stockLookUp1;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Its DateRange supplies the actual begin and end dates of the expiry filter.
		/// </summary>
		private DateRangeEdit edtExpiryRange;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Supplies the effective date filter in the same way as edtExpiryRange.
		/// </summary>
		private DateRangeEdit dateRangeEdit_EffectiveBetween;
		private SwitchEdit switchEdit_ActiveReceivableAccountsOnly;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lkupReceivableAccount = new ReceivableAccountLookUp();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.receivableContractGroupLookUp1 = new ReceivableContractGroupLookUp();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.discountGroupLookUp1 = new DiscountGroupLookUp();
			this.stockCategoryLookUp1 = new StockCategoryLookUp();
			this.stockGroupLookUp1 = new StockGroupLookUp();
			this.stockLookUp1 = new StockLookUp();
			this.label7 = new System.Windows.Forms.Label();
			this.edtExpiryRange = new DateRangeEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.dateRangeEdit_EffectiveBetween = new DateRangeEdit();
			this.switchEdit_ActiveReceivableAccountsOnly = new SwitchEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(542, 267);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(442, 267);
			// 
			// lkupReceivableAccount
			// 
			this.lkupReceivableAccount.IntValue = 0;
			this.lkupReceivableAccount.Location = new System.Drawing.Point(22, 29);
			this.lkupReceivableAccount.Name = "lkupReceivableAccount";
			this.lkupReceivableAccount.ReadOnly = false;
			this.lkupReceivableAccount.Size = new System.Drawing.Size(288, 20);
			this.lkupReceivableAccount.TabIndex = 1;
			this.lkupReceivableAccount.Value = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(22, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Receivable Account";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(22, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(288, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Receivable Contract Group";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// receivableContractGroupLookUp1
			// 
			this.receivableContractGroupLookUp1.IntValue = 0;
			this.receivableContractGroupLookUp1.Location = new System.Drawing.Point(22, 69);
			this.receivableContractGroupLookUp1.Name = "receivableContractGroupLookUp1";
			this.receivableContractGroupLookUp1.ReadOnly = false;
			this.receivableContractGroupLookUp1.Size = new System.Drawing.Size(288, 20);
			this.receivableContractGroupLookUp1.TabIndex = 3;
			this.receivableContractGroupLookUp1.Value = 0;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(335, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(288, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Discount Group";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(335, 89);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(288, 20);
			this.label4.TabIndex = 8;
			this.label4.Text = "Stock Group";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(335, 129);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(288, 20);
			this.label5.TabIndex = 10;
			this.label5.Text = "Stock";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(335, 49);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(288, 20);
			this.label6.TabIndex = 6;
			this.label6.Text = "Stock Category";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// discountGroupLookUp1
			// 
			this.discountGroupLookUp1.IntValue = 0;
			this.discountGroupLookUp1.Location = new System.Drawing.Point(335, 29);
			this.discountGroupLookUp1.Name = "discountGroupLookUp1";
			this.discountGroupLookUp1.ReadOnly = false;
			this.discountGroupLookUp1.Size = new System.Drawing.Size(288, 20);
			this.discountGroupLookUp1.TabIndex = 5;
			this.discountGroupLookUp1.Value = 0;
			// 
			// stockCategoryLookUp1
			// 
			this.stockCategoryLookUp1.IntValue = 0;
			this.stockCategoryLookUp1.Location = new System.Drawing.Point(335, 69);
			this.stockCategoryLookUp1.Name = "stockCategoryLookUp1";
			this.stockCategoryLookUp1.ReadOnly = false;
			this.stockCategoryLookUp1.Size = new System.Drawing.Size(288, 20);
			this.stockCategoryLookUp1.TabIndex = 7;
			this.stockCategoryLookUp1.Value = 0;
			// 
			// stockGroupLookUp1
			// 
			this.stockGroupLookUp1.IntValue = 0;
			this.stockGroupLookUp1.Location = new System.Drawing.Point(335, 109);
			this.stockGroupLookUp1.Name = "stockGroupLookUp1";
			this.stockGroupLookUp1.ReadOnly = false;
			this.stockGroupLookUp1.Size = new System.Drawing.Size(288, 20);
			this.stockGroupLookUp1.TabIndex = 9;
			this.stockGroupLookUp1.Value = 0;
			// 
			// stockLookUp1
			// 
			this.stockLookUp1.IntValue = 0;
			this.stockLookUp1.Location = new System.Drawing.Point(335, 149);
			this.stockLookUp1.Name = "stockLookUp1";
			this.stockLookUp1.ReadOnly = false;
			this.stockLookUp1.Size = new System.Drawing.Size(288, 20);
			this.stockLookUp1.TabIndex = 11;
			this.stockLookUp1.Value = 0;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(19, 93);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(89, 13);
			this.label7.TabIndex = 109;
			this.label7.Text = "Expiring Between";
			// 
			// edtExpiryRange
			// 
			this.edtExpiryRange.Location = new System.Drawing.Point(22, 109);
			this.edtExpiryRange.Name = "edtExpiryRange";
			this.edtExpiryRange.Size = new System.Drawing.Size(174, 60);
			this.edtExpiryRange.TabIndex = 108;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(22, 184);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(94, 13);
			this.label8.TabIndex = 111;
			this.label8.Text = "Effective Between";
			// 
			// dateRangeEdit_EffectiveBetween
			// 
			this.dateRangeEdit_EffectiveBetween.Location = new System.Drawing.Point(22, 200);
			this.dateRangeEdit_EffectiveBetween.Name = "dateRangeEdit_EffectiveBetween";
			this.dateRangeEdit_EffectiveBetween.Size = new System.Drawing.Size(174, 60);
			this.dateRangeEdit_EffectiveBetween.TabIndex = 110;
			// 
			// switchEdit_ActiveReceivableAccountsOnly
			// 
			this.switchEdit_ActiveReceivableAccountsOnly.AutoSize = true;
			this.switchEdit_ActiveReceivableAccountsOnly.Location = new System.Drawing.Point(438, 184);
			this.switchEdit_ActiveReceivableAccountsOnly.Name = "switchEdit_ActiveReceivableAccountsOnly";
			this.switchEdit_ActiveReceivableAccountsOnly.Size = new System.Drawing.Size(185, 17);
			this.switchEdit_ActiveReceivableAccountsOnly.TabIndex = 112;
			this.switchEdit_ActiveReceivableAccountsOnly.Text = "Active Receivable Accounts Only";
			this.switchEdit_ActiveReceivableAccountsOnly.UseVisualStyleBackColor = true;
			// 
			// ReceivableContractReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(654, 314);
			this.Controls.Add(this.switchEdit_ActiveReceivableAccountsOnly);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.dateRangeEdit_EffectiveBetween);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.edtExpiryRange);
			this.Controls.Add(this.stockLookUp1);
			this.Controls.Add(this.stockGroupLookUp1);
			this.Controls.Add(this.stockCategoryLookUp1);
			this.Controls.Add(this.discountGroupLookUp1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.receivableContractGroupLookUp1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lkupReceivableAccount);
			this.Controls.Add(this.label1);
			this.Name = "ReceivableContractReportEdit";
			this.Text = "Receivable Contract Report";
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.receivableContractGroupLookUp1, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.discountGroupLookUp1, 0);
			this.Controls.SetChildIndex(this.stockCategoryLookUp1, 0);
			this.Controls.SetChildIndex(this.stockGroupLookUp1, 0);
			this.Controls.SetChildIndex(this.stockLookUp1, 0);
			this.Controls.SetChildIndex(this.edtExpiryRange, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.dateRangeEdit_EffectiveBetween, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.switchEdit_ActiveReceivableAccountsOnly, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Constructor

		public ReceivableContractReportEdit()
		{
			InitializeComponent();
			// The manager record is loaded and the role check is made only outside design mode.
			if (!this.DesignMode)
			{
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR manDR = receivableService.GetReceivableManagerDR();

				// The role to check comes from the receivable manager record fetched just above.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manDR.ReceivableContractReportSecurityRole);
			}
		}

		#endregion

		#region HandleAccept

		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ReceivableContractReport report = new ReceivableContractReport();
				// A lookup left empty passes its IntValue as it stands, 0 unless set.
				report.ReceivableAccountOid = this.lkupReceivableAccount.IntValue;
				report.ReceivableContractGroup = this.receivableContractGroupLookUp1.IntValue;
				report.DiscountGroupOid = this.discountGroupLookUp1.IntValue;
				report.StockCategoryOid = this.stockCategoryLookUp1.IntValue;
				report.StockGroupOid = this.stockGroupLookUp1.IntValue;
				report.StockOid = this.stockLookUp1.IntValue;
				report.ExpiryDateStart = this.edtExpiryRange.DateRange.ActualBeginDate;
				report.ExpiryDateEnd = this.edtExpiryRange.DateRange.ActualEndDate;
				report.EffectiveDateStart = this.dateRangeEdit_EffectiveBetween.DateRange.ActualBeginDate;
				report.EffectiveDateEnd = this.dateRangeEdit_EffectiveBetween.DateRange.ActualEndDate;
				report.ActiveReceivableAccountsOnly = this.switchEdit_ActiveReceivableAccountsOnly.Checked;
				// Init runs only after every filter has been assigned, and only then is the
				// preview shown.
				report.Init();
				report.ShowPreview();
			}
			catch (Exception ex)
			{
				// Errors from building or showing the report go to the status strip and are not
				// thrown.
				this.StatusStripText = ex.Message;
			}
			finally
			{
				// The finally block restores the cursor whether the preview succeeded or failed.
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			// Returns false after every attempt, whether it succeeded or failed.
			return false;
		}

		#endregion

		#region HandleCancel

		public override bool HandleCancel()
		{
			// Cancel always returns true and does no other work.
			return true;
		}

		#endregion
	}
}
