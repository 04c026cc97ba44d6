#pragma warning disable 1591

namespace Veldazo
{
    partial class GeneralLedgerTransactionReportEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerTransactionReportEdit));
            this.cmbInstigator = new Veldazo.BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupCompany = new Veldazo.CompanyLookUp();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.lkupDepartment = new Veldazo.DepartmentLookUp();
            this.lkupCurrency = new Veldazo.CurrencyLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.dateRangeEdit1 = new Veldazo.DateRangeEdit();
            this.generalLedgerAccountLookUp_Start = new Veldazo.GeneralLedgerAccountLookUp();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp_End = new Veldazo.GeneralLedgerAccountLookUp();
            this.generalLedgerAccountLookUp2 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp3 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label11 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp4 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label12 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp5 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label13 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp6 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label14 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(741, 270);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(641, 270);
            this.button_Accept.TabIndex = 101;
            // 
            // cmbInstigator
            // 
            this.cmbInstigator.DataSource = null;
            this.cmbInstigator.DisplayMember = "";
            this.cmbInstigator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstigator.Location = new System.Drawing.Point(13, 135);
            this.cmbInstigator.Name = "cmbInstigator";
            this.cmbInstigator.ReadOnly = false;
            this.cmbInstigator.Size = new System.Drawing.Size(230, 21);
            this.cmbInstigator.TabIndex = 3;
            this.cmbInstigator.ValueMember = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = " Date Range";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(13, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(230, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Instigator";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupCompany
            // 
            this.lkupCompany.IntValue = 0;
            this.lkupCompany.Location = new System.Drawing.Point(575, 35);
            this.lkupCompany.Name = "lkupCompany";
            this.lkupCompany.ReadOnly = false;
            this.lkupCompany.Size = new System.Drawing.Size(230, 20);
            this.lkupCompany.TabIndex = 21;
            this.lkupCompany.Value = 0;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(575, 75);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(230, 20);
            this.lkupBranch.TabIndex = 23;
            this.lkupBranch.Value = 0;
            // 
            // lkupDepartment
            // 
            this.lkupDepartment.IntValue = 0;
            this.lkupDepartment.Location = new System.Drawing.Point(575, 115);
            this.lkupDepartment.Name = "lkupDepartment";
            this.lkupDepartment.ReadOnly = false;
            this.lkupDepartment.Size = new System.Drawing.Size(230, 20);
            this.lkupDepartment.TabIndex = 25;
            this.lkupDepartment.Value = 0;
            // 
            // lkupCurrency
            // 
            this.lkupCurrency.IntValue = 0;
            this.lkupCurrency.Location = new System.Drawing.Point(575, 155);
            this.lkupCurrency.Name = "lkupCurrency";
            this.lkupCurrency.ReadOnly = false;
            this.lkupCurrency.Size = new System.Drawing.Size(230, 20);
            this.lkupCurrency.TabIndex = 27;
            this.lkupCurrency.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(300, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(230, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "GL Account";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(575, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(230, 20);
            this.label5.TabIndex = 20;
            this.label5.Text = "Company";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(575, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(230, 20);
            this.label6.TabIndex = 22;
            this.label6.Text = "Branch";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(575, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(230, 20);
            this.label7.TabIndex = 24;
            this.label7.Text = "Department";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(575, 135);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(230, 20);
            this.label8.TabIndex = 26;
            this.label8.Text = "Currency";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(300, 35);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(230, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 9;
            this.generalLedgerAccountLookUp1.Value = 0;
            // 
            // dateRangeEdit1
            // 
            this.dateRangeEdit1.Location = new System.Drawing.Point(13, 35);
            this.dateRangeEdit1.Name = "dateRangeEdit1";
            this.dateRangeEdit1.Size = new System.Drawing.Size(155, 60);
            this.dateRangeEdit1.TabIndex = 1;
            // 
            // generalLedgerAccountLookUp_Start
            // 
            this.generalLedgerAccountLookUp_Start.IntValue = 0;
            this.generalLedgerAccountLookUp_Start.Location = new System.Drawing.Point(13, 176);
            this.generalLedgerAccountLookUp_Start.Name = "generalLedgerAccountLookUp_Start";
            this.generalLedgerAccountLookUp_Start.ReadOnly = false;
            this.generalLedgerAccountLookUp_Start.Size = new System.Drawing.Size(230, 20);
            this.generalLedgerAccountLookUp_Start.TabIndex = 5;
            this.generalLedgerAccountLookUp_Start.Value = 0;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(13, 156);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(230, 20);
            this.label9.TabIndex = 4;
            this.label9.Text = "GL Account Start";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(13, 196);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(230, 20);
            this.label10.TabIndex = 6;
            this.label10.Text = "GL Account End";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp_End
            // 
            this.generalLedgerAccountLookUp_End.IntValue = 0;
            this.generalLedgerAccountLookUp_End.Location = new System.Drawing.Point(13, 216);
            this.generalLedgerAccountLookUp_End.Name = "generalLedgerAccountLookUp_End";
            this.generalLedgerAccountLookUp_End.ReadOnly = false;
            this.generalLedgerAccountLookUp_End.Size = new System.Drawing.Size(230, 20);
            this.generalLedgerAccountLookUp_End.TabIndex = 7;
            this.generalLedgerAccountLookUp_End.Value = 0;
            // 
            // generalLedgerAccountLookUp2
            // 
            this.generalLedgerAccountLookUp2.IntValue = 0;
            this.generalLedgerAccountLookUp2.Location = new System.Drawing.Point(300, 75);
            this.generalLedgerAccountLookUp2.Name = "generalLedgerAccountLookUp2";
            this.generalLedgerAccountLookUp2.ReadOnly = false;
            this.generalLedgerAccountLookUp2.Size = new System.Drawing.Size(230, 20);
            this.generalLedgerAccountLookUp2.TabIndex = 11;
            this.generalLedgerAccountLookUp2.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(300, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "GL Account";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp3
            // 
            this.generalLedgerAccountLookUp3.IntValue = 0;
            this.generalLedgerAccountLookUp3.Location = new System.Drawing.Point(300, 115);
            this.generalLedgerAccountLookUp3.Name = "generalLedgerAccountLookUp3";
            this.generalLedgerAccountLookUp3.ReadOnly = false;
            this.generalLedgerAccountLookUp3.Size = new System.Drawing.Size(230, 20);
            this.generalLedgerAccountLookUp3.TabIndex = 13;
            this.generalLedgerAccountLookUp3.Value = 0;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(300, 95);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(230, 20);
            this.label11.TabIndex = 12;
            this.label11.Text = "GL Account";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp4
            // 
            this.generalLedgerAccountLookUp4.IntValue = 0;
            this.generalLedgerAccountLookUp4.Location = new System.Drawing.Point(300, 155);
            this.generalLedgerAccountLookUp4.Name = "generalLedgerAccountLookUp4";
            this.generalLedgerAccountLookUp4.ReadOnly = false;
            this.generalLedgerAccountLookUp4.Size = new System.Drawing.Size(230, 20);
            this.generalLedgerAccountLookUp4.TabIndex = 15;
            this.generalLedgerAccountLookUp4.Value = 0;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(300, 135);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(230, 20);
            this.label12.TabIndex = 14;
            this.label12.Text = "GL Account";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp5
            // 
            this.generalLedgerAccountLookUp5.IntValue = 0;
            this.generalLedgerAccountLookUp5.Location = new System.Drawing.Point(300, 195);
            this.generalLedgerAccountLookUp5.Name = "generalLedgerAccountLookUp5";
            this.generalLedgerAccountLookUp5.ReadOnly = false;
            this.generalLedgerAccountLookUp5.Size = new System.Drawing.Size(230, 20);
            this.generalLedgerAccountLookUp5.TabIndex = 17;
            this.generalLedgerAccountLookUp5.Value = 0;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(300, 175);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(230, 20);
            this.label13.TabIndex = 16;
            this.label13.Text = "GL Account";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp6
            // 
            this.generalLedgerAccountLookUp6.IntValue = 0;
            this.generalLedgerAccountLookUp6.Location = new System.Drawing.Point(300, 235);
            this.generalLedgerAccountLookUp6.Name = "generalLedgerAccountLookUp6";
            this.generalLedgerAccountLookUp6.ReadOnly = false;
            this.generalLedgerAccountLookUp6.Size = new System.Drawing.Size(230, 20);
            this.generalLedgerAccountLookUp6.TabIndex = 19;
            this.generalLedgerAccountLookUp6.Value = 0;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(300, 215);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(230, 20);
            this.label14.TabIndex = 18;
            this.label14.Text = "GL Account";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // GeneralLedgerTransactionReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 317);
            this.Controls.Add(this.generalLedgerAccountLookUp6);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.generalLedgerAccountLookUp5);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.generalLedgerAccountLookUp4);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.generalLedgerAccountLookUp3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.generalLedgerAccountLookUp2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.generalLedgerAccountLookUp_End);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.generalLedgerAccountLookUp_Start);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dateRangeEdit1);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupCurrency);
            this.Controls.Add(this.lkupDepartment);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.lkupCompany);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbInstigator);
            this.Name = "GeneralLedgerTransactionReportEdit";
            this.Text = "General Ledger Transaction Report";
            this.Load += new System.EventHandler(this.GeneralLedgerTransactionReportEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.cmbInstigator, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupCompany, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.lkupDepartment, 0);
            this.Controls.SetChildIndex(this.lkupCurrency, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.dateRangeEdit1, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp_Start, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp_End, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp2, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp3, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp4, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp5, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp6, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BaseCombo cmbInstigator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private CompanyLookUp lkupCompany;
        private BranchLookUp lkupBranch;
        private DepartmentLookUp lkupDepartment;
        private CurrencyLookUp lkupCurrency;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private DateRangeEdit dateRangeEdit1;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_Start;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_End;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp2;
        private System.Windows.Forms.Label label2;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp3;
        private System.Windows.Forms.Label label11;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp4;
        private System.Windows.Forms.Label label12;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp5;
        private System.Windows.Forms.Label label13;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp6;
        private System.Windows.Forms.Label label14;
    }
}

#pragma warning restore 1591
