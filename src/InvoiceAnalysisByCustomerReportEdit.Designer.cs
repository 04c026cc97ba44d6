namespace Veldazo
{
    partial class InvoiceAnalysisByCustomerReportEdit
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
            this.dateMonthEndForCurrentMonth = new Veldazo.DateMonthEndEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.switchEditUseFinanacialYear = new Veldazo.SwitchEdit();
            this.baseComboReportOrder = new Veldazo.BaseCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.switchEdit_ExcludeSundry = new Veldazo.SwitchEdit();
            this.switchEdit_SundryOnly = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(319, 155);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(213, 155);
            // 
            // dateMonthEndForCurrentMonth
            // 
            this.dateMonthEndForCurrentMonth.Location = new System.Drawing.Point(28, 45);
            this.dateMonthEndForCurrentMonth.Name = "dateMonthEndForCurrentMonth";
            this.dateMonthEndForCurrentMonth.Size = new System.Drawing.Size(164, 20);
            this.dateMonthEndForCurrentMonth.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current Month End Date";
            // 
            // switchEditUseFinanacialYear
            // 
            this.switchEditUseFinanacialYear.AutoSize = true;
            this.switchEditUseFinanacialYear.Location = new System.Drawing.Point(77, 88);
            this.switchEditUseFinanacialYear.Name = "switchEditUseFinanacialYear";
            this.switchEditUseFinanacialYear.Size = new System.Drawing.Size(115, 17);
            this.switchEditUseFinanacialYear.TabIndex = 2;
            this.switchEditUseFinanacialYear.Text = "Use Financial Year";
            this.switchEditUseFinanacialYear.UseVisualStyleBackColor = true;
            // 
            // baseComboReportOrder
            // 
            this.baseComboReportOrder.DataSource = null;
            this.baseComboReportOrder.DisplayMember = "";
            this.baseComboReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboReportOrder.Location = new System.Drawing.Point(234, 45);
            this.baseComboReportOrder.Name = "baseComboReportOrder";
            this.baseComboReportOrder.ReadOnly = false;
            this.baseComboReportOrder.Size = new System.Drawing.Size(185, 21);
            this.baseComboReportOrder.TabIndex = 4;
            this.baseComboReportOrder.ValueMember = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(231, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Report Order";
            // 
            // switchEdit_ExcludeSundry
            // 
            this.switchEdit_ExcludeSundry.AutoSize = true;
            this.switchEdit_ExcludeSundry.Location = new System.Drawing.Point(319, 110);
            this.switchEdit_ExcludeSundry.Name = "switchEdit_ExcludeSundry";
            this.switchEdit_ExcludeSundry.Size = new System.Drawing.Size(100, 17);
            this.switchEdit_ExcludeSundry.TabIndex = 6;
            this.switchEdit_ExcludeSundry.Text = "Exclude Sundry";
            this.switchEdit_ExcludeSundry.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SundryOnly
            // 
            this.switchEdit_SundryOnly.AutoSize = true;
            this.switchEdit_SundryOnly.Location = new System.Drawing.Point(327, 87);
            this.switchEdit_SundryOnly.Name = "switchEdit_SundryOnly";
            this.switchEdit_SundryOnly.Size = new System.Drawing.Size(92, 17);
            this.switchEdit_SundryOnly.TabIndex = 5;
            this.switchEdit_SundryOnly.Text = "Sundry Only   ";
            this.switchEdit_SundryOnly.UseVisualStyleBackColor = true;
            // 
            // InvoiceAnalysisByCustomerReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 204);
            this.Controls.Add(this.switchEdit_SundryOnly);
            this.Controls.Add(this.switchEdit_ExcludeSundry);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateMonthEndForCurrentMonth);
            this.Controls.Add(this.baseComboReportOrder);
            this.Controls.Add(this.switchEditUseFinanacialYear);
            this.Name = "InvoiceAnalysisByCustomerReportEdit";
            this.Text = "Invoice Analysis By Customer Report";
            this.Controls.SetChildIndex(this.switchEditUseFinanacialYear, 0);
            this.Controls.SetChildIndex(this.baseComboReportOrder, 0);
            this.Controls.SetChildIndex(this.dateMonthEndForCurrentMonth, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.switchEdit_ExcludeSundry, 0);
            this.Controls.SetChildIndex(this.switchEdit_SundryOnly, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DateMonthEndEdit dateMonthEndForCurrentMonth;
        private System.Windows.Forms.Label label1;
        private SwitchEdit switchEditUseFinanacialYear;
        private BaseCombo baseComboReportOrder;
        private System.Windows.Forms.Label label2;
        private SwitchEdit switchEdit_ExcludeSundry;
        private SwitchEdit switchEdit_SundryOnly;
    }
}
