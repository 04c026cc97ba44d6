/*
 * Writes off receivable accounts whose balances are small and non-zero, posting each write-off to
 * a chosen general ledger account. The constructor checks the user against the receivable
 * manager's small-balance write-off security role, and the Load handler repositions the accept and
 * cancel buttons. HandleAccept validates the amount and the account, then selects matching
 * accounts with a SQL query through the common service. It calls the receivable service once for
 * each account and logs every step in the list box. A failure on one account is logged and the
 * loop moves on to the next.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data;

#endregion

namespace Veldazo
{
	public class ReceivableWriteOffSmallBalancesForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
        private BaseListBox baseListBox1;
        private Label label_Help;
        private Label label3;
        private Veldazo.MoneyEdit moneyEdit1;
        private Label label1;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support 
		/// </summary>
		private void InitializeComponent()
		{
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label_Help = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.moneyEdit1 = new Veldazo.MoneyEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(551, 427);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(442, 427);
            this.button_Accept.Size = new System.Drawing.Size(109, 22);
            this.button_Accept.Text = "Write Off (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 87);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(663, 342);
            this.baseListBox1.TabIndex = 5;
            // 
            // label_Help
            // 
            this.label_Help.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Help.BackColor = System.Drawing.SystemColors.Info;
            this.label_Help.Location = new System.Drawing.Point(0, 0);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(319, 76);
            this.label_Help.TabIndex = 0;
            this.label_Help.Text = "This form posts Receivable Invoices to write off Small Balances.\r\n* Enter the Sma" +
                "ll Balance Amount to write off\r\n* Enter the General Ledger Account for write off" +
                ".\r\n";
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(325, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Small Balance Amount";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit1
            // 
            this.moneyEdit1.Location = new System.Drawing.Point(325, 20);
            this.moneyEdit1.Name = "moneyEdit1";
            this.moneyEdit1.Size = new System.Drawing.Size(118, 20);
            this.moneyEdit1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(325, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(326, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "General Ledger Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(325, 60);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(326, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 4;
            this.generalLedgerAccountLookUp1.Value = 0;
            // 
            // ReceivableWriteOffSmallBalancesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 461);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.moneyEdit1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.baseListBox1);
            this.Name = "ReceivableWriteOffSmallBalancesForm";
            this.Text = "Receivable Write Off Small Balances Form";
            this.Load += new System.EventHandler(this.ReceivableWriteOffSmallBalancesForm_Load);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.moneyEdit1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        #region Construction and Finalisation

        public ReceivableWriteOffSmallBalancesForm()
		{
			InitializeComponent();
            // This is skipped in the designer so the form can open without application services.
            if (this.DesignMode == false)
            {
                Veldazo.ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                Veldazo.ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.SmallBalanceWriteOffSecurityRole);
            }
		}

        private void ReceivableWriteOffSmallBalancesForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        #endregion

        public override bool HandleAccept()
        {
            try
            {
                decimal amount = moneyEdit1.DecimalValue;
                // The limits are inclusive, so 10 and -10 pass and 10.01 fails. Focus moves to the
                // field before the throw, and the outer catch then reports the message.
                if (amount > 10 || amount < -10)
                {
                    moneyEdit1.Focus();
                    throw new Exception("Amount must be greater than -10 and less than 10");
                }
                int generalLedgerAccountOid = generalLedgerAccountLookUp1.IntValue;
                // An IntValue of 0 is treated as no account chosen.
                if (generalLedgerAccountOid == 0)
                {
                    generalLedgerAccountLookUp1.Focus();
                    throw new Exception("General ledger account must be entered");
                }
                baseListBox1.DisplayProgressInListBox("Loading Receivable Accounts to write off");
                Veldazo.CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                string sql = "SELECT ReceivableAccount.oid, Account.Code as AccountCode FROM ReceivableAccount  ";
                sql += " INNER JOIN Account on Account.oid = ReceivableAccount.oid ";
                // With amount 5 the filter becomes Balance > -5 AND Balance < 5 AND Balance <> 0.
                // Under it, 4.99 and -3 match, but 5 and 0 do not. A negative amount reverses the
                // bounds, so no row can match. Invariant culture keeps the decimal separator a dot
                // in the SQL text.
                sql += " WHERE Account.Balance > " + (-amount).ToString(CultureInfo.InvariantCulture);
                sql += " AND Account.Balance < " + amount.ToString(CultureInfo.InvariantCulture);
                sql += " And Account.Balance <> 0";
                Veldazo.ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                Veldazo.ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                DataTable data = commonService.GetDataTableFromSql(sql);
                baseListBox1.DisplayProgressInListBox( "Loaded " + data.Rows.Count.ToString() + " Receivable Accounts to write off");
                int count = 0;
                foreach (DataRow row in data.Rows)
                {
                    count++;
                    // The Oid passed to the write-off is read through a ReceivableAccountDR built
                    // from the row.
                    ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(row);
                    string accountCode = Veldazo.HelperObject.ObjectToString(row["AccountCode"]);
                    baseListBox1.DisplayProgressInListBox("Posting " + count.ToString() + " of " + data.Rows.Count.ToString() + " Receivable Account [" + accountCode + "]");
                    // Each account has its own try, so one failed posting does not stop the rest;
                    // its message is logged and the loop continues.
                    try
                    {
                        receivableService.ReceivableAccountWriteOffSmallBalance(receivableAccountDR.Oid, generalLedgerAccountOid);
                    }
                    catch (Exception ex)
                    { 
                        baseListBox1.DisplayProgressInListBox(ex.Message);
                    }
                }
                // This message is logged even if some postings failed.
                baseListBox1.DisplayProgressInListBox("Receivable Account Write Off Complete");
            }
            catch (Exception ex)
            {
                // Validation and query errors end the run here and are shown in both the list box
                // and the status strip.
                baseListBox1.DisplayProgressInListBox(ex.Message);
                StatusStripText = ex.Message;
            }
            // Returns false on every path.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }

    }
}
