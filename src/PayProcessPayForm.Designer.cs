namespace Veldazo
{
    public partial class PayProcessPayForm
    {
        private System.ComponentModel.IContainer components;
        private BaseListBox baseListBox1;
        private DateEdit dateEdit1;
        private PayGroupLookUp payGroupLookUp1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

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
            this.baseListBox1 = new BaseListBox();
            this.dateEdit1 = new DateEdit();
            this.payGroupLookUp1 = new PayGroupLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(517, 405);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(376, 405);
            this.button_Accept.Size = new System.Drawing.Size(135, 22);
            this.button_Accept.Text = "Process Pays  (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 61);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(605, 342);
            this.baseListBox1.TabIndex = 4;
            // 
            // dateEdit1
            // 
            this.dateEdit1.BackColor = System.Drawing.Color.White;
            this.dateEdit1.ForeColor = System.Drawing.Color.Black;
            this.dateEdit1.Location = new System.Drawing.Point(517, 22);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 3;
            // 
            // payGroupLookUp1
            // 
            this.payGroupLookUp1.IntValue = 0;
            this.payGroupLookUp1.Location = new System.Drawing.Point(12, 22);
            this.payGroupLookUp1.Name = "payGroupLookUp1";
            this.payGroupLookUp1.ReadOnly = false;
            this.payGroupLookUp1.Size = new System.Drawing.Size(484, 20);
            this.payGroupLookUp1.TabIndex = 1;
            this.payGroupLookUp1.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(517, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Period Ending";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(484, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pay Group";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayProcessPayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 439);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.payGroupLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PayProcessPayForm";
            this.Text = "Process Pay";
            this.Load += new System.EventHandler(this.PayCreatePayForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.payGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
