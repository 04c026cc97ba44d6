/*
 * Creates a direct credit batch for the chosen pay group and period-ending date. The constructor
 * checks that the user holds the process-and-post security role taken from the pay manager
 * settings. On accept, the payroll service builds the batch against the settings' cash book bank
 * account and writes progress lines into the list box.
 */
namespace Veldazo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public class PayCreateDirectCreditForm : BaseEditForm
	{
		#region Standard Windows Designer Generated Code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayCreateDirectCreditForm));
			baseListBox1 = new BaseListBox();
			dateEdit1 = new DateEdit();
			payGroupLookUp1 = new PayGroupLookUp();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(397, 303);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(291, 303);
			this.button_Accept.Text = "Create Direct Credit  (F10)";
			// 
			// baseListBox1
			// 
			this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.baseListBox1.FormattingEnabled = true;
			this.baseListBox1.Location = new System.Drawing.Point(0, 99);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(509, 212);
			this.baseListBox1.TabIndex = 107;
			// 
			// dateEdit1
			// 
			this.dateEdit1.BackColor = System.Drawing.Color.White;
			this.dateEdit1.ForeColor = System.Drawing.Color.Black;
			this.dateEdit1.Location = new System.Drawing.Point(10, 64);
			this.dateEdit1.Name = "dateEdit1";
			this.dateEdit1.Size = new System.Drawing.Size(100, 20);
			this.dateEdit1.TabIndex = 106;
			this.dateEdit1.TabStop = false;
			// 
			// payGroupLookUp1
			// 
			this.payGroupLookUp1.IntValue = 0;
			this.payGroupLookUp1.Location = new System.Drawing.Point(10, 24);
			this.payGroupLookUp1.Name = "payGroupLookUp1";
			this.payGroupLookUp1.ReadOnly = false;
			this.payGroupLookUp1.Size = new System.Drawing.Size(484, 20);
			this.payGroupLookUp1.TabIndex = 104;
			this.payGroupLookUp1.Value = ((object)(0));
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.TabIndex = 105;
			this.label2.Text = "Period Ending";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(484, 20);
			this.label1.TabIndex = 103;
			this.label1.Text = "Pay Group";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// PayCreateDirectCreditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(509, 337);
			this.Controls.Add(this.baseListBox1);
			this.Controls.Add(this.payGroupLookUp1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dateEdit1);
			this.Controls.Add(this.label2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PayCreateDirectCreditForm";
			this.Text = "Pay Create Direct Credit";
			this.Load += new System.EventHandler(this.PayCreateDirectCreditForm_Load);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.dateEdit1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.payGroupLookUp1, 0);
			this.Controls.SetChildIndex(this.baseListBox1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Standard Windows Designer Generated Code
				
		protected override void Dispose(bool disposing) 
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null; // Required by designer
		private BaseListBox baseListBox1;
		private DateEdit dateEdit1;
		private PayGroupLookUp payGroupLookUp1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
			
        public PayCreateDirectCreditForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
			
			// The role check is skipped while the designer hosts the form, so no payroll service
			// call is made there.
			if (this.DesignMode == false)
			{
                PayrollService service = ClientApplicationManager.Instance.Factory.GetPayrollService();
                PayManagerDR payManagerDR = service.GetPayManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payManagerDR.PayDetailProcessAndPostSecurityRole);
			}
		}
		
		private void PayCreateDirectCreditForm_Load(object sender, System.EventArgs e)
		{
			MoveCancelAndAcceptButton();
		}
		
        public override bool HandleAccept()
        {
            try
            {
                PayrollService service = ClientApplicationManager.Instance.Factory.GetPayrollService();
                PayManagerDR payManagerDR = service.GetPayManagerDR();

                // The pay manager settings are read again on every accept, and each progress
                // message is passed to baseListBox1 as it arrives.
                service.CreateDirectCreditBatch(payGroupLookUp1.IntValue, dateEdit1.DateTimeValue, payManagerDR.CashBookBankAccount, new ProgressDelegate(baseListBox1.DisplayProgressInListBox));

            }
            catch(Exception ex)
            {
                // An error goes both into the progress list and into the status strip.
                baseListBox1.DisplayProgressInListBox(ex.Message);
                StatusStripText = ex.Message;
            }

			// The result is false whether or not the batch was created, while HandleCancel returns
			// true.
			return false;
		}
		
		public override bool HandleCancel()
		{
			return true;
		}
    }
}
