namespace Veldazo
{
    partial class PayableContractExportForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableContractExportForm));
            this.label1 = new System.Windows.Forms.Label();
            this.switchEdit_IncludeExpiredContracts = new Veldazo.SwitchEdit();
            this.baseCombo_ContractType = new Veldazo.BaseCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.pathFilenameEdit_ExportCsv = new Veldazo.PathFilenameEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Local = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage_TALDAZA = new System.Windows.Forms.TabPage();
            this.upperCaseEdit_DiscountGroupStartsWith = new Veldazo.UpperCaseEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label_TALDAZACostPriceInfo = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage_Local.SuspendLayout();
            this.tabPage_TALDAZA.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(380, 407);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(274, 407);
            this.button_Accept.Text = "Export (F10)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(25, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(338, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Supplier (Payable Account)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_IncludeExpiredContracts
            // 
            this.switchEdit_IncludeExpiredContracts.Location = new System.Drawing.Point(270, 170);
            this.switchEdit_IncludeExpiredContracts.Name = "switchEdit_IncludeExpiredContracts";
            this.switchEdit_IncludeExpiredContracts.Size = new System.Drawing.Size(147, 20);
            this.switchEdit_IncludeExpiredContracts.TabIndex = 5;
            this.switchEdit_IncludeExpiredContracts.Text = "Include Expired Contracts";
            this.switchEdit_IncludeExpiredContracts.UseVisualStyleBackColor = true;
            // 
            // baseCombo_ContractType
            // 
            this.baseCombo_ContractType.DataSource = null;
            this.baseCombo_ContractType.DisplayMember = "";
            this.baseCombo_ContractType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_ContractType.Location = new System.Drawing.Point(25, 170);
            this.baseCombo_ContractType.Name = "baseCombo_ContractType";
            this.baseCombo_ContractType.ReadOnly = false;
            this.baseCombo_ContractType.Size = new System.Drawing.Size(222, 21);
            this.baseCombo_ContractType.TabIndex = 4;
            this.baseCombo_ContractType.ValueMember = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(25, 150);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(225, 20);
            this.label7.TabIndex = 3;
            this.label7.Text = "Payable Contract Type";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit_ExportCsv
            // 
            this.pathFilenameEdit_ExportCsv.CheckFileExists = true;
            this.pathFilenameEdit_ExportCsv.FileFilter = "";
            this.pathFilenameEdit_ExportCsv.InitialDirectory = "";
            this.pathFilenameEdit_ExportCsv.Location = new System.Drawing.Point(13, 379);
            this.pathFilenameEdit_ExportCsv.Name = "pathFilenameEdit_ExportCsv";
            this.pathFilenameEdit_ExportCsv.ReadOnly = false;
            this.pathFilenameEdit_ExportCsv.Size = new System.Drawing.Size(429, 20);
            this.pathFilenameEdit_ExportCsv.TabIndex = 7;
            this.pathFilenameEdit_ExportCsv.Value = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 359);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(225, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Export File Path and File Name (.csv)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Info;
            this.label3.Location = new System.Drawing.Point(10, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(459, 105);
            this.label3.TabIndex = 0;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(25, 130);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(337, 20);
            this.payableAccountLookUp1.TabIndex = 2;
            this.payableAccountLookUp1.Value = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Local);
            this.tabControl1.Controls.Add(this.tabPage_TALDAZA);
            this.tabControl1.Location = new System.Drawing.Point(12, 117);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(430, 229);
            this.tabControl1.TabIndex = 103;
            // 
            // tabPage_Local
            // 
            this.tabPage_Local.Controls.Add(this.label4);
            this.tabPage_Local.Controls.Add(this.payableAccountLookUp1);
            this.tabPage_Local.Controls.Add(this.label1);
            this.tabPage_Local.Controls.Add(this.switchEdit_IncludeExpiredContracts);
            this.tabPage_Local.Controls.Add(this.baseCombo_ContractType);
            this.tabPage_Local.Controls.Add(this.label7);
            this.tabPage_Local.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Local.Name = "tabPage_Local";
            this.tabPage_Local.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Local.Size = new System.Drawing.Size(422, 203);
            this.tabPage_Local.TabIndex = 0;
            this.tabPage_Local.Text = "Local";
            this.tabPage_Local.UseVisualStyleBackColor = true;
            this.tabPage_Local.Enter += new System.EventHandler(this.tabPage_Local_Enter);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Info;
            this.label4.Location = new System.Drawing.Point(22, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(392, 79);
            this.label4.TabIndex = 6;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // tabPage_TALDAZA
            // 
            this.tabPage_TALDAZA.Controls.Add(this.label_TALDAZACostPriceInfo);
            this.tabPage_TALDAZA.Controls.Add(this.label12);
            this.tabPage_TALDAZA.Controls.Add(this.upperCaseEdit_DiscountGroupStartsWith);
            this.tabPage_TALDAZA.Controls.Add(this.label5);
            this.tabPage_TALDAZA.Location = new System.Drawing.Point(4, 22);
            this.tabPage_TALDAZA.Name = "tabPage_TALDAZA";
            this.tabPage_TALDAZA.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_TALDAZA.Size = new System.Drawing.Size(422, 203);
            this.tabPage_TALDAZA.TabIndex = 1;
            this.tabPage_TALDAZA.Text = "TALDAZA";
            this.tabPage_TALDAZA.UseVisualStyleBackColor = true;
            this.tabPage_TALDAZA.Enter += new System.EventHandler(this.tabPage_TALDAZA_Enter);
            // 
            // upperCaseEdit_DiscountGroupStartsWith
            // 
            this.upperCaseEdit_DiscountGroupStartsWith.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.upperCaseEdit_DiscountGroupStartsWith.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_DiscountGroupStartsWith.Location = new System.Drawing.Point(16, 65);
            this.upperCaseEdit_DiscountGroupStartsWith.Name = "upperCaseEdit_DiscountGroupStartsWith";
            this.upperCaseEdit_DiscountGroupStartsWith.Size = new System.Drawing.Size(133, 20);
            this.upperCaseEdit_DiscountGroupStartsWith.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(136, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Discount Group Starts With";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.SystemColors.Info;
            this.label12.Location = new System.Drawing.Point(13, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(321, 26);
            this.label12.TabIndex = 109;
            this.label12.Text = "Use this export to create a file of with all the TALDAZA Discount Groups,\r\nor all for" +
                " a particular Supplier. ";
            // 
            // label_TALDAZACostPriceInfo
            // 
            this.label_TALDAZACostPriceInfo.AutoSize = true;
            this.label_TALDAZACostPriceInfo.BackColor = System.Drawing.SystemColors.Info;
            this.label_TALDAZACostPriceInfo.Location = new System.Drawing.Point(13, 109);
            this.label_TALDAZACostPriceInfo.Name = "label_TALDAZACostPriceInfo";
            this.label_TALDAZACostPriceInfo.Size = new System.Drawing.Size(385, 39);
            this.label_TALDAZACostPriceInfo.TabIndex = 110;
            this.label_TALDAZACostPriceInfo.Text = "If the Supplier provides cost prices or discouint percent off trade, this is inclu" +
                "ded.\r\nThis should give you the minimum discount you can expect when you purcha" +
                "se \r\n from the supplier.";
            // 
            // PayableContractExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 454);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pathFilenameEdit_ExportCsv);
            this.Name = "PayableContractExportForm";
            this.Text = "Payable Contract Export Form";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit_ExportCsv, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Local.ResumeLayout(false);
            this.tabPage_TALDAZA.ResumeLayout(false);
            this.tabPage_TALDAZA.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


        private System.Windows.Forms.Label label1;
        private Veldazo.SwitchEdit switchEdit_IncludeExpiredContracts;
        private Veldazo.BaseCombo baseCombo_ContractType;
        private System.Windows.Forms.Label label7;
        private Veldazo.PathFilenameEdit pathFilenameEdit_ExportCsv;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private PayableAccountLookUp payableAccountLookUp1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Local;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage_TALDAZA;
        private UpperCaseEdit upperCaseEdit_DiscountGroupStartsWith;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_TALDAZACostPriceInfo;
        private System.Windows.Forms.Label label12;

    }
}
