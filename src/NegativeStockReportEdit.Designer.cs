namespace Veldazo
{
    partial class NegativeStockReportEdit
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
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOrder = new Veldazo.BaseCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(381, 165);
            this.button_Cancel.TabIndex = 3;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(275, 165);
            this.button_Accept.TabIndex = 2;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(27, 86);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(348, 20);
            this.lkupBranch.TabIndex = 1;
            this.lkupBranch.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Branch";
            // 
            // cmbOrder
            // 
            this.cmbOrder.DataSource = null;
            this.cmbOrder.DisplayMember = "";
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrder.Location = new System.Drawing.Point(27, 36);
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.ReadOnly = false;
            this.cmbOrder.Size = new System.Drawing.Size(160, 21);
            this.cmbOrder.TabIndex = 117;
            this.cmbOrder.ValueMember = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 116;
            this.label5.Text = "Report Order";
            // 
            // NegativeStockReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 212);
            this.Controls.Add(this.cmbOrder);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label1);
            this.Name = "NegativeStockReportEdit";
            this.Text = "Negative Stock Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.cmbOrder, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Veldazo.BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        private Veldazo.BaseCombo cmbOrder;
        private System.Windows.Forms.Label label5;
    }
}
