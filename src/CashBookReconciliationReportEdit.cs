/*
 * Presents a report dialog with a cash book bank account picker and a reconciliation date.
 * Accepting the dialog builds the reconciliation report from those two values and opens its
 * preview. Before that, the constructor runs a security role check using the report role held by
 * the cash book manager record.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Veldazo;

namespace Veldazo
{
    /// <summary>
    /// A Report Screen which asks for a Cash Book Bank Account and a
    /// Reconciliation Date and previews the Cash Book Reconciliation Report.
    /// </summary>
    public class CashBookReconciliationReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label labelType;
        private CashBookBankAccountLookUp cashBookBankAccountLookUp1;
        protected System.Windows.Forms.Label label1;
        private DateEdit dateEdit1;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null) 
			{
                components.Dispose();
            }
			base.Dispose( disposing );
		}

		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookReconciliationReportEdit));
            this.labelType = new System.Windows.Forms.Label();
            this.cashBookBankAccountLookUp1 = new Veldazo.CashBookBankAccountLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(390, 111);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(290, 111);
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(12, 20);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(378, 21);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Cash Book Bank Account";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cashBookBankAccountLookUp1
            // 
            this.cashBookBankAccountLookUp1.IntValue = ((int)(0));
            this.cashBookBankAccountLookUp1.Location = new System.Drawing.Point(12, 41);
            this.cashBookBankAccountLookUp1.Name = "cashBookBankAccountLookUp1";
            this.cashBookBankAccountLookUp1.ReadOnly = false;
            this.cashBookBankAccountLookUp1.Size = new System.Drawing.Size(378, 20);
            this.cashBookBankAccountLookUp1.TabIndex = 1;
            this.cashBookBankAccountLookUp1.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Reconciliation Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit1
            // 
            this.dateEdit1.Location = new System.Drawing.Point(12, 81);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 3;
            // 
            // CashBookReconciliationReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 158);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cashBookBankAccountLookUp1);
            this.Controls.Add(this.labelType);
            this.Name = "CashBookReconciliationReportEdit";
            this.Text = "Cash Book Reconciliation Report";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.labelType, 0);
            this.Controls.SetChildIndex(this.cashBookBankAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        public CashBookReconciliationReportEdit()
			: base()
		{
			InitializeComponent();
            // Outside design mode, the constructor fetches the cash book manager record through
            // the service factory and passes its report role to the role check, so the check runs
            // once per form instance, before the user can accept.
            if (!DesignMode)
            {
                CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();
                CashBookManagerDR casgBookManagerDR = service.GetCashBookManagerDR();
            
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(casgBookManagerDR.ReportSecurityRole);
            }
		}

		#region HandleAccept
		/// <summary>
		/// This is called to display the Report in the Preview.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
                // The account comes from the lookup's IntValue, which the designer initialises to
                // 0 when no account is chosen; Init receives this value and the date unchanged.
                int cashBookBankAccountOid = cashBookBankAccountLookUp1.IntValue;
                DateTime reconciliationDate = dateEdit1.DateTimeValue;                
                Report.CashBookReconciliationReport cashBookReconciliationReport = new Report.CashBookReconciliationReport();
                cashBookReconciliationReport.Init(cashBookBankAccountOid, reconciliationDate);
                cashBookReconciliationReport.ShowPreview();
			}
			catch (Exception e)
			{
				// Any failure while reading the inputs, building the report or previewing it is
				// shown in the status strip instead of being thrown, and the finally block
				// restores the cursor in both cases.
				this.StatusStripText = e.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// False is returned on every path, after a successful preview and after an error
			// alike.
			return false;
		}
		#endregion

    }
}
