/*
 * Lets a user pick a month-end date and a general ledger revaluation account, then asks the cash
 * book service to post the exchange rate variation for the cash book bank accounts. The
 * constructor checks the maintenance security role, and the Load handler fetches the service into
 * cService, which HandleAccept depends on. After a successful post the date is cleared and focus
 * returns to it, ready for another month.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	public class CashBookPostExchangeRateVariationForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
		private DateMonthEndEdit dateMonthEndEdit1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private CashBookService cService;

		#region Public methods

		#region Dispose()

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
		#endregion

		#region InitializeComponent()
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.generalLedgerAccountLookUp1 = new GeneralLedgerAccountLookUp();
			this.dateMonthEndEdit1 = new DateMonthEndEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(390, 182);
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(290, 182);
			// 
			// generalLedgerAccountLookUp1
			// 
			this.generalLedgerAccountLookUp1.IntValue = 0;
			this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(12, 69);
			this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
			this.generalLedgerAccountLookUp1.ReadOnly = false;
			this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(377, 20);
			this.generalLedgerAccountLookUp1.TabIndex = 106;
			this.generalLedgerAccountLookUp1.Value = 0;
			// 
			// dateMonthEndEdit1
			// 
			this.dateMonthEndEdit1.Location = new System.Drawing.Point(12, 29);
			this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
			this.dateMonthEndEdit1.Size = new System.Drawing.Size(100, 20);
			this.dateMonthEndEdit1.TabIndex = 104;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label2.Location = new System.Drawing.Point(12, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(377, 20);
			this.label2.TabIndex = 105;
			this.label2.Text = "General Ledger Revaluation Account";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label4.Location = new System.Drawing.Point(12, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 20);
			this.label4.TabIndex = 103;
			this.label4.Text = "Month Ending Date";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(15, 113);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(374, 57);
			this.label1.TabIndex = 107;
			this.label1.Text = "Use this option to revalue cash book bank accounts which are held in foreign curr" +
    "encies.  The change in currency valuation as at the month end date will be poste" +
    "d to the selected revaluation account.";
			// 
			// CashBookPostExchangeRateVariationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 229);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.generalLedgerAccountLookUp1);
			this.Controls.Add(this.dateMonthEndEdit1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label4);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "CashBookPostExchangeRateVariationForm";
			this.Text = "Cash Book Post Exchange Rate Variation";
			this.Load += new System.EventHandler(this.CashBookPostExchangeRateVariationForm_Load);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.dateMonthEndEdit1, 0);
			this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		public CashBookPostExchangeRateVariationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if(!DesignMode)
			{
				// The required role is read from the cash book manager record, not fixed in this
				// form.
				CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
				CashBookManagerDR cashBookManagerDR = cashBookService.GetCashBookManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(cashBookManagerDR.MaintenanceSecurityRole);
			}
		}

		private void CashBookPostExchangeRateVariationForm_Load(object sender, System.EventArgs e)
		{
			// cService is assigned only here, so HandleAccept needs Load to have run first.
			cService = ClientApplicationManager.Instance.Factory.GetCashBookService();
		}

		#endregion

		#region Event handlers

		#region CancelHandler()
		public override bool HandleCancel()
		{
			return true;
		}
		#endregion

		#region AcceptHandler()
		public override bool HandleAccept()
		{
			try
			{
				cService.PostExchangeRateVariationForCashBookBankAccounts(
					dateMonthEndEdit1.DateTimeValue,
					generalLedgerAccountLookUp1.IntValue
					);

				// DateTime.MinValue clears the date after a successful post.
				dateMonthEndEdit1.DateTimeValue = DateTime.MinValue;
				dateMonthEndEdit1.Focus(); 
			}
			catch(Exception ex)
			{
				// Any error from the post is shown on the status strip.
				StatusStripText = ex.Message;
			}
			// Returns false whether the post succeeded or failed, unlike HandleCancel, which
			// always returns true.
			return false;
		}
		#endregion

		#endregion

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
		}
	}
}
