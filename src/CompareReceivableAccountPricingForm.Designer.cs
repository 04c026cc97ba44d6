namespace Veldazo
{
    partial class CompareReceivableAccountPricingForm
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
            if (disposing && (components != null)) {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.receivableAccountLookUp2 = new Veldazo.ReceivableAccountLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.label4 = new System.Windows.Forms.Label();
            this.pathFilenameEdit_ExportPathAndFileName = new Veldazo.PathFilenameEdit();
            this.button1 = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThisAccountPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThisAccountDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThisAccountPricingReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherAccountPricingReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(692, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(586, 539);
            this.button_Accept.Text = "Compare  (F10)";
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(12, 29);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(346, 20);
            this.receivableAccountLookUp1.TabIndex = 103;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // receivableAccountLookUp2
            // 
            this.receivableAccountLookUp2.IntValue = 0;
            this.receivableAccountLookUp2.Location = new System.Drawing.Point(12, 69);
            this.receivableAccountLookUp2.Name = "receivableAccountLookUp2";
            this.receivableAccountLookUp2.ReadOnly = false;
            this.receivableAccountLookUp2.Size = new System.Drawing.Size(346, 20);
            this.receivableAccountLookUp2.TabIndex = 104;
            this.receivableAccountLookUp2.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(346, 20);
            this.label1.TabIndex = 105;
            this.label1.Text = "Receivable Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(346, 20);
            this.label2.TabIndex = 106;
            this.label2.Text = "Other Receivable Account";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.ThisAccountPrice,
            this.ThisAccountDiscountPercent,
            this.Column5,
            this.ThisAccountPricingReference,
            this.Column4,
            this.Column6,
            this.Column7,
            this.Column10,
            this.OtherAccountPricingReference,
            this.Column8,
            this.Column9,
            this.Column11});
            this.dataGridViewBase1.Location = new System.Drawing.Point(6, 123);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(781, 423);
            this.dataGridViewBase1.TabIndex = 107;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Location = new System.Drawing.Point(395, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(157, 13);
            this.label4.TabIndex = 108;
            this.label4.Text = "Export Path and Filename (.csv)";
            // 
            // pathFilenameEdit_ExportPathAndFileName
            // 
            this.pathFilenameEdit_ExportPathAndFileName.CheckFileExists = true;
            this.pathFilenameEdit_ExportPathAndFileName.FileFilter = "";
            this.pathFilenameEdit_ExportPathAndFileName.InitialDirectory = "";
            this.pathFilenameEdit_ExportPathAndFileName.Location = new System.Drawing.Point(398, 69);
            this.pathFilenameEdit_ExportPathAndFileName.Name = "pathFilenameEdit_ExportPathAndFileName";
            this.pathFilenameEdit_ExportPathAndFileName.ReadOnly = false;
            this.pathFilenameEdit_ExportPathAndFileName.Size = new System.Drawing.Size(288, 20);
            this.pathFilenameEdit_ExportPathAndFileName.TabIndex = 109;
            this.pathFilenameEdit_ExportPathAndFileName.Value = "";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(693, 69);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 110;
            this.button1.Text = "Export";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.FillWeight = 200F;
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Description";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle1.Format = "N1";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column3.HeaderText = "Quantity";
            this.Column3.Name = "Column3";
            // 
            // ThisAccountPrice
            // 
            this.ThisAccountPrice.DataPropertyName = "Price";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle2.Format = "N3";
            dataGridViewCellStyle2.NullValue = null;
            this.ThisAccountPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.ThisAccountPrice.HeaderText = "Price";
            this.ThisAccountPrice.Name = "ThisAccountPrice";
            // 
            // ThisAccountDiscountPercent
            // 
            this.ThisAccountDiscountPercent.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle3.Format = "n2";
            dataGridViewCellStyle3.NullValue = null;
            this.ThisAccountDiscountPercent.DefaultCellStyle = dataGridViewCellStyle3;
            this.ThisAccountDiscountPercent.HeaderText = "Discount Percent";
            this.ThisAccountDiscountPercent.Name = "ThisAccountDiscountPercent";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "DiscountedPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle4.Format = "n3";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column5.HeaderText = "Discounted Price";
            this.Column5.Name = "Column5";
            // 
            // ThisAccountPricingReference
            // 
            this.ThisAccountPricingReference.DataPropertyName = "PricingReference";
            this.ThisAccountPricingReference.HeaderText = "Pricing Reference";
            this.ThisAccountPricingReference.Name = "ThisAccountPricingReference";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Amount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle5.Format = "n2";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column4.HeaderText = "Amount";
            this.Column4.Name = "Column4";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "OtherAccountPrice";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle6.Format = "n3";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column6.HeaderText = "Other Account Price";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "OtherAccountDiscount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle7.Format = "n2";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column7.HeaderText = "Other Account Discount Percent";
            this.Column7.Name = "Column7";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "OtherAccountDiscountedPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle8.Format = "n3";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column10.HeaderText = "Other Account Discounted Price";
            this.Column10.Name = "Column10";
            // 
            // OtherAccountPricingReference
            // 
            this.OtherAccountPricingReference.DataPropertyName = "OtherAccountPricingReference";
            this.OtherAccountPricingReference.HeaderText = "Other Account Pricing Reference";
            this.OtherAccountPricingReference.Name = "OtherAccountPricingReference";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "OtherAccountAmount";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle9.Format = "N2";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column8.HeaderText = "Other Account Amount";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "AmountDifference";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle10.Format = "n2";
            this.Column9.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column9.HeaderText = "Amount Difference";
            this.Column9.Name = "Column9";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "PercentChange";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle11.Format = "n2";
            this.Column11.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column11.HeaderText = "Percent Change";
            this.Column11.Name = "Column11";
            // 
            // CompareReceivableAccountPricingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pathFilenameEdit_ExportPathAndFileName);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.receivableAccountLookUp2);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Name = "CompareReceivableAccountPricingForm";
            this.Text = "Compare Receivable Account Pricing";
            this.Load += new System.EventHandler(this.CompareReceivableAccountPricingForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit_ExportPathAndFileName, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private ReceivableAccountLookUp receivableAccountLookUp2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.Label label4;
        private PathFilenameEdit pathFilenameEdit_ExportPathAndFileName;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThisAccountPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThisAccountDiscountPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThisAccountPricingReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherAccountPricingReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
    }
}
