namespace Veldazo
{
  partial class PayManagerEdit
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
        this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
        this.securityRoleLookup6 = new Veldazo.SecurityRoleLookup();
        this.securityRoleLookup5 = new Veldazo.SecurityRoleLookup();
        this.securityRoleLookup4 = new Veldazo.SecurityRoleLookup();
        this.securityRoleLookup3 = new Veldazo.SecurityRoleLookup();
        this.securityRoleLookup2 = new Veldazo.SecurityRoleLookup();
        this.securityRoleLookup1 = new Veldazo.SecurityRoleLookup();
        this.label26 = new System.Windows.Forms.Label();
        this.label25 = new System.Windows.Forms.Label();
        this.label24 = new System.Windows.Forms.Label();
        this.label23 = new System.Windows.Forms.Label();
        this.label22 = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.securityRoleLookup8 = new Veldazo.SecurityRoleLookup();
        this.securityRoleLookup9 = new Veldazo.SecurityRoleLookup();
        this.securityRoleLookup10 = new Veldazo.SecurityRoleLookup();
        this.button_MakeStandardPayItems = new Veldazo.Button();
        this.label4 = new System.Windows.Forms.Label();
        this.securityRoleLookup7 = new Veldazo.SecurityRoleLookup();
        this.button_MakeSecurityRoles = new Veldazo.Button();
        this.label5 = new System.Windows.Forms.Label();
        this.cashBookBankAccountLookUp1 = new Veldazo.CashBookBankAccountLookUp();
        this.label6 = new System.Windows.Forms.Label();
        this.staffLookup1 = new Veldazo.StaffLookup();
        this.switchEdit1 = new Veldazo.SwitchEdit();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.securityRoleLookup11 = new Veldazo.SecurityRoleLookup();
        this.label7 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.SuspendLayout();
        // 
        // button_Cancel
        // 
        this.button_Cancel.Location = new System.Drawing.Point(660, 539);
        // 
        // button_Accept
        // 
        this.button_Accept.Location = new System.Drawing.Point(554, 539);
        // 
        // bindingSource1
        // 
        this.bindingSource1.DataSource = typeof(Veldazo.PayManagerDR);
        // 
        // securityRoleLookup6
        // 
        this.securityRoleLookup6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayDetailLevelOneItemMaintenanceSecurityRole", true));
        this.securityRoleLookup6.IntValue = 0;
        this.securityRoleLookup6.Location = new System.Drawing.Point(406, 122);
        this.securityRoleLookup6.Name = "securityRoleLookup6";
        this.securityRoleLookup6.ReadOnly = false;
        this.securityRoleLookup6.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup6.TabIndex = 16;
        this.securityRoleLookup6.Value = 0;
        // 
        // securityRoleLookup5
        // 
        this.securityRoleLookup5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayDetailCreateSecurityRole", true));
        this.securityRoleLookup5.IntValue = 0;
        this.securityRoleLookup5.Location = new System.Drawing.Point(406, 82);
        this.securityRoleLookup5.Name = "securityRoleLookup5";
        this.securityRoleLookup5.ReadOnly = false;
        this.securityRoleLookup5.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup5.TabIndex = 14;
        this.securityRoleLookup5.Value = 0;
        // 
        // securityRoleLookup4
        // 
        this.securityRoleLookup4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayStandardMaintenanceSecurityRole", true));
        this.securityRoleLookup4.IntValue = 0;
        this.securityRoleLookup4.Location = new System.Drawing.Point(22, 302);
        this.securityRoleLookup4.Name = "securityRoleLookup4";
        this.securityRoleLookup4.ReadOnly = false;
        this.securityRoleLookup4.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup4.TabIndex = 10;
        this.securityRoleLookup4.Value = 0;
        // 
        // securityRoleLookup3
        // 
        this.securityRoleLookup3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayItemMaintenanceSecurityRole", true));
        this.securityRoleLookup3.IntValue = 0;
        this.securityRoleLookup3.Location = new System.Drawing.Point(22, 242);
        this.securityRoleLookup3.Name = "securityRoleLookup3";
        this.securityRoleLookup3.ReadOnly = false;
        this.securityRoleLookup3.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup3.TabIndex = 8;
        this.securityRoleLookup3.Value = 0;
        // 
        // securityRoleLookup2
        // 
        this.securityRoleLookup2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayGroupMaintenanceSecurityRole", true));
        this.securityRoleLookup2.IntValue = 0;
        this.securityRoleLookup2.Location = new System.Drawing.Point(22, 182);
        this.securityRoleLookup2.Name = "securityRoleLookup2";
        this.securityRoleLookup2.ReadOnly = false;
        this.securityRoleLookup2.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup2.TabIndex = 6;
        this.securityRoleLookup2.Value = 0;
        // 
        // securityRoleLookup1
        // 
        this.securityRoleLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StaffMaintenanceSecurityRole", true));
        this.securityRoleLookup1.IntValue = 0;
        this.securityRoleLookup1.Location = new System.Drawing.Point(22, 82);
        this.securityRoleLookup1.Name = "securityRoleLookup1";
        this.securityRoleLookup1.ReadOnly = false;
        this.securityRoleLookup1.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup1.TabIndex = 2;
        this.securityRoleLookup1.Value = 0;
        // 
        // label26
        // 
        this.label26.Location = new System.Drawing.Point(406, 102);
        this.label26.Name = "label26";
        this.label26.Size = new System.Drawing.Size(361, 20);
        this.label26.TabIndex = 15;
        this.label26.Text = "Pay Details Level One Maintenance Security Role";
        this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label25
        // 
        this.label25.Location = new System.Drawing.Point(406, 62);
        this.label25.Name = "label25";
        this.label25.Size = new System.Drawing.Size(361, 20);
        this.label25.TabIndex = 13;
        this.label25.Text = "Pay Details Create Security Role";
        this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label24
        // 
        this.label24.Location = new System.Drawing.Point(22, 162);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(361, 20);
        this.label24.TabIndex = 5;
        this.label24.Text = "Pay Group Maintenance Security Role";
        this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label23
        // 
        this.label23.Location = new System.Drawing.Point(22, 222);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(361, 20);
        this.label23.TabIndex = 7;
        this.label23.Text = "Pay Item Maintenance Security Role";
        this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label22
        // 
        this.label22.Location = new System.Drawing.Point(22, 282);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(361, 20);
        this.label22.TabIndex = 9;
        this.label22.Text = "Pay Standard Details Maintenance Security Role";
        this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label19
        // 
        this.label19.Location = new System.Drawing.Point(22, 62);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(361, 20);
        this.label19.TabIndex = 1;
        this.label19.Text = "Staff Maintenance Role (Payroll related details)";
        this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(406, 142);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(361, 20);
        this.label1.TabIndex = 17;
        this.label1.Text = "Pay Details Level Two Maintenance Security Role";
        this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(406, 182);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(361, 20);
        this.label2.TabIndex = 19;
        this.label2.Text = "Pay Details Full Maintenance Security Role";
        this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(406, 222);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(361, 20);
        this.label3.TabIndex = 21;
        this.label3.Text = "Pay Details Lock and Post Security Role";
        this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // securityRoleLookup8
        // 
        this.securityRoleLookup8.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayDetailLevelTwoItemMaintenanceSecurityRole", true));
        this.securityRoleLookup8.IntValue = 0;
        this.securityRoleLookup8.Location = new System.Drawing.Point(406, 162);
        this.securityRoleLookup8.Name = "securityRoleLookup8";
        this.securityRoleLookup8.ReadOnly = false;
        this.securityRoleLookup8.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup8.TabIndex = 18;
        this.securityRoleLookup8.Value = 0;
        // 
        // securityRoleLookup9
        // 
        this.securityRoleLookup9.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayDetailFullMaintenanceSecurityRole", true));
        this.securityRoleLookup9.IntValue = 0;
        this.securityRoleLookup9.Location = new System.Drawing.Point(406, 202);
        this.securityRoleLookup9.Name = "securityRoleLookup9";
        this.securityRoleLookup9.ReadOnly = false;
        this.securityRoleLookup9.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup9.TabIndex = 20;
        this.securityRoleLookup9.Value = 0;
        // 
        // securityRoleLookup10
        // 
        this.securityRoleLookup10.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayDetailProcessAndPostSecurityRole", true));
        this.securityRoleLookup10.IntValue = 0;
        this.securityRoleLookup10.Location = new System.Drawing.Point(406, 242);
        this.securityRoleLookup10.Name = "securityRoleLookup10";
        this.securityRoleLookup10.ReadOnly = false;
        this.securityRoleLookup10.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup10.TabIndex = 22;
        this.securityRoleLookup10.Value = 0;
        // 
        // button_MakeStandardPayItems
        // 
        this.button_MakeStandardPayItems.BackColor = System.Drawing.Color.PaleGoldenrod;
        this.button_MakeStandardPayItems.Location = new System.Drawing.Point(407, 78);
        this.button_MakeStandardPayItems.Name = "button_MakeStandardPayItems";
        this.button_MakeStandardPayItems.Size = new System.Drawing.Size(361, 23);
        this.button_MakeStandardPayItems.TabIndex = 5;
        this.button_MakeStandardPayItems.Text = "Make Standard Pay Items";
        this.button_MakeStandardPayItems.UseVisualStyleBackColor = false;
        this.button_MakeStandardPayItems.Click += new System.EventHandler(this.button1_Click);
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(22, 347);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(361, 20);
        this.label4.TabIndex = 11;
        this.label4.Text = "Report Security Role";
        this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // securityRoleLookup7
        // 
        this.securityRoleLookup7.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReportSecurityRole", true));
        this.securityRoleLookup7.IntValue = 0;
        this.securityRoleLookup7.Location = new System.Drawing.Point(22, 367);
        this.securityRoleLookup7.Name = "securityRoleLookup7";
        this.securityRoleLookup7.ReadOnly = false;
        this.securityRoleLookup7.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup7.TabIndex = 12;
        this.securityRoleLookup7.Value = 0;
        // 
        // button_MakeSecurityRoles
        // 
        this.button_MakeSecurityRoles.BackColor = System.Drawing.Color.White;
        this.button_MakeSecurityRoles.Location = new System.Drawing.Point(22, 16);
        this.button_MakeSecurityRoles.Name = "button_MakeSecurityRoles";
        this.button_MakeSecurityRoles.Size = new System.Drawing.Size(361, 23);
        this.button_MakeSecurityRoles.TabIndex = 0;
        this.button_MakeSecurityRoles.Text = "Make, Set and SAVE Security Roles";
        this.button_MakeSecurityRoles.UseVisualStyleBackColor = false;
        this.button_MakeSecurityRoles.Click += new System.EventHandler(this.button_MakeSecurityRoles_Click);
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(18, 18);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(361, 20);
        this.label5.TabIndex = 0;
        this.label5.Text = "Cash Book Bank Account (For Direct Credit payments)";
        this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // cashBookBankAccountLookUp1
        // 
        this.cashBookBankAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CashBookBankAccount", true));
        this.cashBookBankAccountLookUp1.IntValue = 0;
        this.cashBookBankAccountLookUp1.Location = new System.Drawing.Point(18, 38);
        this.cashBookBankAccountLookUp1.Name = "cashBookBankAccountLookUp1";
        this.cashBookBankAccountLookUp1.ReadOnly = false;
        this.cashBookBankAccountLookUp1.Size = new System.Drawing.Size(361, 20);
        this.cashBookBankAccountLookUp1.TabIndex = 1;
        this.cashBookBankAccountLookUp1.Value = 0;
        // 
        // label6
        // 
        this.label6.Location = new System.Drawing.Point(18, 58);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(361, 20);
        this.label6.TabIndex = 2;
        this.label6.Text = "Staff Member for IRD Contact";
        this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // staffLookup1
        // 
        this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "IRDStaff", true));
        this.staffLookup1.IntValue = 0;
        this.staffLookup1.Location = new System.Drawing.Point(18, 78);
        this.staffLookup1.Name = "staffLookup1";
        this.staffLookup1.ReadOnly = false;
        this.staffLookup1.Size = new System.Drawing.Size(361, 20);
        this.staffLookup1.TabIndex = 3;
        this.staffLookup1.Value = 0;
        // 
        // switchEdit1
        // 
        this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EmailPayslipsWhenProcessingPays", true));
        this.switchEdit1.Location = new System.Drawing.Point(409, 38);
        this.switchEdit1.Name = "switchEdit1";
        this.switchEdit1.Size = new System.Drawing.Size(358, 20);
        this.switchEdit1.TabIndex = 4;
        this.switchEdit1.Text = "Email (or Print) Payslips When Processing Pays";
        this.switchEdit1.UseVisualStyleBackColor = true;
        // 
        // tabControl1
        // 
        this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                    | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Location = new System.Drawing.Point(0, 0);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(792, 546);
        this.tabControl1.TabIndex = 0;
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.button_MakeStandardPayItems);
        this.tabPage1.Controls.Add(this.switchEdit1);
        this.tabPage1.Controls.Add(this.label5);
        this.tabPage1.Controls.Add(this.staffLookup1);
        this.tabPage1.Controls.Add(this.cashBookBankAccountLookUp1);
        this.tabPage1.Controls.Add(this.label6);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(784, 520);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "General";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.securityRoleLookup11);
        this.tabPage2.Controls.Add(this.label7);
        this.tabPage2.Controls.Add(this.button_MakeSecurityRoles);
        this.tabPage2.Controls.Add(this.label19);
        this.tabPage2.Controls.Add(this.securityRoleLookup7);
        this.tabPage2.Controls.Add(this.label22);
        this.tabPage2.Controls.Add(this.label4);
        this.tabPage2.Controls.Add(this.label23);
        this.tabPage2.Controls.Add(this.securityRoleLookup10);
        this.tabPage2.Controls.Add(this.label24);
        this.tabPage2.Controls.Add(this.securityRoleLookup9);
        this.tabPage2.Controls.Add(this.label25);
        this.tabPage2.Controls.Add(this.securityRoleLookup8);
        this.tabPage2.Controls.Add(this.label26);
        this.tabPage2.Controls.Add(this.label3);
        this.tabPage2.Controls.Add(this.securityRoleLookup1);
        this.tabPage2.Controls.Add(this.label2);
        this.tabPage2.Controls.Add(this.securityRoleLookup2);
        this.tabPage2.Controls.Add(this.label1);
        this.tabPage2.Controls.Add(this.securityRoleLookup3);
        this.tabPage2.Controls.Add(this.securityRoleLookup6);
        this.tabPage2.Controls.Add(this.securityRoleLookup4);
        this.tabPage2.Controls.Add(this.securityRoleLookup5);
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(784, 520);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "Security Roles";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // securityRoleLookup11
        // 
        this.securityRoleLookup11.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayMaintainCommunicationSecurityRole", true));
        this.securityRoleLookup11.IntValue = 0;
        this.securityRoleLookup11.Location = new System.Drawing.Point(22, 122);
        this.securityRoleLookup11.Name = "securityRoleLookup11";
        this.securityRoleLookup11.ReadOnly = false;
        this.securityRoleLookup11.Size = new System.Drawing.Size(361, 20);
        this.securityRoleLookup11.TabIndex = 4;
        this.securityRoleLookup11.Value = 0;
        // 
        // label7
        // 
        this.label7.Location = new System.Drawing.Point(22, 102);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(361, 20);
        this.label7.TabIndex = 3;
        this.label7.Text = "Staff Maintain Communication Security Role";
        this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // PayManagerEdit
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 573);
        this.Controls.Add(this.tabControl1);
        this.MinimumSize = new System.Drawing.Size(0, 0);
        this.Name = "PayManagerEdit";
        this.Text = "Pay Manager Edit";
        this.Load += new System.EventHandler(this.PayManagerEdit_Load_1);
        this.Controls.SetChildIndex(this.tabControl1, 0);
        this.Controls.SetChildIndex(this.button_Accept, 0);
        this.Controls.SetChildIndex(this.button_Cancel, 0);
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage2.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Data.DataSet DataSet;
    private SecurityRoleLookup securityRoleLookup6;
    private SecurityRoleLookup securityRoleLookup5;
    private SecurityRoleLookup securityRoleLookup4;
    private SecurityRoleLookup securityRoleLookup3;
    private SecurityRoleLookup securityRoleLookup2;
    private SecurityRoleLookup securityRoleLookup1;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.BindingSource bindingSource1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private SecurityRoleLookup securityRoleLookup8;
    private SecurityRoleLookup securityRoleLookup9;
    private SecurityRoleLookup securityRoleLookup10;
    private Button button_MakeStandardPayItems;
    private System.Windows.Forms.Label label4;
    private SecurityRoleLookup securityRoleLookup7;
    private Button button_MakeSecurityRoles;
    private System.Windows.Forms.Label label5;
    private CashBookBankAccountLookUp cashBookBankAccountLookUp1;
    private System.Windows.Forms.Label label6;
    private StaffLookup staffLookup1;
    private SwitchEdit switchEdit1;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private SecurityRoleLookup securityRoleLookup11;
    private System.Windows.Forms.Label label7;
  }
}
