namespace Veldazo
{
    partial class GeneralLedgerCloseMonthForm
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(488, 339);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(342, 339);
            this.button_Accept.Size = new System.Drawing.Size(140, 22);
            this.button_Accept.Text = "Close the Month (F10)";
            // 
            // dateEdit1
            // 
            this.dateEdit1.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit1.Location = new System.Drawing.Point(5, 20);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.ReadOnly = true;
            this.dateEdit1.Size = new System.Drawing.Size(129, 20);
            this.dateEdit1.TabIndex = 104;
            this.dateEdit1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 20);
            this.label1.TabIndex = 103;
            this.label1.Text = "Current Month End Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.Location = new System.Drawing.Point(1, 44);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(590, 303);
            this.baseListBox1.TabIndex = 105;
            // 
            // GeneralLedgerCloseMonthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.baseListBox1);
            this.Name = "GeneralLedgerCloseMonthForm";
            this.Text = "General Ledger Close Month Form";
            this.Load += new System.EventHandler(this.GeneralLedgerCloseMonthForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DateEdit dateEdit1;
        private System.Windows.Forms.Label label1;
        private BaseListBox baseListBox1;
    }
}
