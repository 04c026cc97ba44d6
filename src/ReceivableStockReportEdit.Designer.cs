namespace Veldazo
{
    partial class ReceivableStockReportEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.label1.Location = new System.Drawing.Point(50, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 103;
            this.label1.Text = "Receivable Account";
            // 
            // lkupReceivableAccount
            // 
            this.lkupReceivableAccount.IntValue = 0;
            this.lkupReceivableAccount.Location = new System.Drawing.Point(53, 54);
            this.lkupReceivableAccount.Name = "lkupReceivableAccount";
            this.lkupReceivableAccount.ReadOnly = false;
            this.lkupReceivableAccount.Size = new System.Drawing.Size(321, 20);
            this.lkupReceivableAccount.TabIndex = 1;
            this.lkupReceivableAccount.Value = 0;
            // 
            // ReceivableStockReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 166);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupReceivableAccount);
            this.Name = "ReceivableStockReportEdit";
            this.Text = "Receivable Stock Report";
            this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ReceivableAccountLookUp lkupReceivableAccount;
    }
}
