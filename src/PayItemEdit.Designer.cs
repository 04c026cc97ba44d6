namespace Veldazo
{
	partial class PayItemEdit
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;

    private GeneralTextEdit generalTextEdit1;

    private UpperCaseEdit upperCaseEdit1;

    private System.Windows.Forms.Label label2;

    private System.Windows.Forms.Label label1;

    private System.Windows.Forms.BindingSource bindingSource1;
    private SwitchEdit switchEdit_Active;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private BaseCombo baseCombo_Calc;
    private BaseCombo baseCombo_Unit;
    private BaseCombo baseCombo_GetQty;
    private BaseCombo baseCombo_GetAmt;
    private BaseCombo baseCombo_AddQ1;
    private BaseCombo baseCombo_AddQ2;
    private BaseCombo baseCombo_AddQ3;
    private BaseCombo baseCombo_AddA1;
    private BaseCombo baseCombo_addA2;
    private BaseCombo baseCombo_AddA3;
    private IntegerEdit integerEdit1;
    private System.Windows.Forms.Label label14;
    private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
    private System.Windows.Forms.Label label15;
    private GeneralLedgerAccountLookUp generalLedgerAccountLookUp2;
    private GeneralLedgerAccountLookUp generalLedgerAccountLookUp3;
    private System.Windows.Forms.Label label16;
    private GeneralLedgerAccountLookUp generalLedgerAccountLookUp4;
    private System.Windows.Forms.Label label17;
    private GeneralLedgerAccountLookUp generalLedgerAccountLookUp5;
    private System.Windows.Forms.Label label18;

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		} 
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.generalTextEdit1 = new GeneralTextEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.upperCaseEdit1 = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.switchEdit_Active = new SwitchEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.baseCombo_Calc = new BaseCombo();
            this.baseCombo_Unit = new BaseCombo();
            this.baseCombo_GetQty = new BaseCombo();
            this.baseCombo_GetAmt = new BaseCombo();
            this.baseCombo_AddQ1 = new BaseCombo();
            this.baseCombo_AddQ2 = new BaseCombo();
            this.baseCombo_AddQ3 = new BaseCombo();
            this.baseCombo_AddA1 = new BaseCombo();
            this.baseCombo_addA2 = new BaseCombo();
            this.baseCombo_AddA3 = new BaseCombo();
            this.integerEdit1 = new IntegerEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new GeneralLedgerAccountLookUp();
            this.label15 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp2 = new GeneralLedgerAccountLookUp();
            this.generalLedgerAccountLookUp3 = new GeneralLedgerAccountLookUp();
            this.label16 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp4 = new GeneralLedgerAccountLookUp();
            this.label17 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp5 = new GeneralLedgerAccountLookUp();
            this.label18 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(486, 583);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(380, 583);
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(12, 68);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(373, 20);
            this.generalTextEdit1.TabIndex = 3;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(VeldazoV7.DataDefinition.PayItemDR);
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(12, 28);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(373, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(418, 28);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(159, 20);
            this.switchEdit_Active.TabIndex = 4;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(223, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 19);
            this.label3.TabIndex = 14;
            this.label3.Text = "Add Quantity To";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 215);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(162, 19);
            this.label4.TabIndex = 12;
            this.label4.Text = "Get Rate From";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 172);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(162, 19);
            this.label5.TabIndex = 10;
            this.label5.Text = "Get Quantity From";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(223, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(162, 19);
            this.label6.TabIndex = 6;
            this.label6.Text = "Calculation Method";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(9, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(162, 19);
            this.label7.TabIndex = 4;
            this.label7.Text = "Unit of Measure";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(415, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(162, 19);
            this.label8.TabIndex = 8;
            this.label8.Text = "Sort / Calculation Order";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(223, 212);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(162, 19);
            this.label9.TabIndex = 16;
            this.label9.Text = "Add Quantity To";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(223, 252);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(162, 19);
            this.label10.TabIndex = 18;
            this.label10.Text = "Add Quantity To";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(415, 172);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(162, 19);
            this.label11.TabIndex = 20;
            this.label11.Text = "Add Amount To";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(415, 252);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(162, 19);
            this.label12.TabIndex = 24;
            this.label12.Text = "Add Amount To";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(415, 212);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(162, 19);
            this.label13.TabIndex = 22;
            this.label13.Text = "Add Amount To";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_Calc
            // 
            this.baseCombo_Calc.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "CalcMethod", true));
            this.baseCombo_Calc.DataSource = null;
            this.baseCombo_Calc.DisplayMember = "";
            this.baseCombo_Calc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Calc.Location = new System.Drawing.Point(223, 123);
            this.baseCombo_Calc.Name = "baseCombo_Calc";
            this.baseCombo_Calc.ReadOnly = false;
            this.baseCombo_Calc.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_Calc.TabIndex = 7;
            this.baseCombo_Calc.ValueMember = "";
            // 
            // baseCombo_Unit
            // 
            this.baseCombo_Unit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Unit", true));
            this.baseCombo_Unit.DataSource = null;
            this.baseCombo_Unit.DisplayMember = "";
            this.baseCombo_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Unit.Location = new System.Drawing.Point(9, 126);
            this.baseCombo_Unit.Name = "baseCombo_Unit";
            this.baseCombo_Unit.ReadOnly = false;
            this.baseCombo_Unit.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_Unit.TabIndex = 5;
            this.baseCombo_Unit.ValueMember = "";
            // 
            // baseCombo_GetQty
            // 
            this.baseCombo_GetQty.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "GetQuantityFrom", true));
            this.baseCombo_GetQty.DataSource = null;
            this.baseCombo_GetQty.DisplayMember = "";
            this.baseCombo_GetQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_GetQty.Location = new System.Drawing.Point(12, 191);
            this.baseCombo_GetQty.Name = "baseCombo_GetQty";
            this.baseCombo_GetQty.ReadOnly = false;
            this.baseCombo_GetQty.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_GetQty.TabIndex = 11;
            this.baseCombo_GetQty.ValueMember = "";
            // 
            // baseCombo_GetAmt
            // 
            this.baseCombo_GetAmt.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "GetRateFrom", true));
            this.baseCombo_GetAmt.DataSource = null;
            this.baseCombo_GetAmt.DisplayMember = "";
            this.baseCombo_GetAmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_GetAmt.Location = new System.Drawing.Point(12, 234);
            this.baseCombo_GetAmt.Name = "baseCombo_GetAmt";
            this.baseCombo_GetAmt.ReadOnly = false;
            this.baseCombo_GetAmt.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_GetAmt.TabIndex = 13;
            this.baseCombo_GetAmt.ValueMember = "";
            // 
            // baseCombo_AddQ1
            // 
            this.baseCombo_AddQ1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "AddQuantityTo1", true));
            this.baseCombo_AddQ1.DataSource = null;
            this.baseCombo_AddQ1.DisplayMember = "";
            this.baseCombo_AddQ1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_AddQ1.Location = new System.Drawing.Point(223, 191);
            this.baseCombo_AddQ1.Name = "baseCombo_AddQ1";
            this.baseCombo_AddQ1.ReadOnly = false;
            this.baseCombo_AddQ1.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_AddQ1.TabIndex = 15;
            this.baseCombo_AddQ1.ValueMember = "";
            // 
            // baseCombo_AddQ2
            // 
            this.baseCombo_AddQ2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "AddQuantityTo2", true));
            this.baseCombo_AddQ2.DataSource = null;
            this.baseCombo_AddQ2.DisplayMember = "";
            this.baseCombo_AddQ2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_AddQ2.Location = new System.Drawing.Point(223, 231);
            this.baseCombo_AddQ2.Name = "baseCombo_AddQ2";
            this.baseCombo_AddQ2.ReadOnly = false;
            this.baseCombo_AddQ2.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_AddQ2.TabIndex = 17;
            this.baseCombo_AddQ2.ValueMember = "";
            // 
            // baseCombo_AddQ3
            // 
            this.baseCombo_AddQ3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "AddQuantityTo3", true));
            this.baseCombo_AddQ3.DataSource = null;
            this.baseCombo_AddQ3.DisplayMember = "";
            this.baseCombo_AddQ3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_AddQ3.Location = new System.Drawing.Point(223, 271);
            this.baseCombo_AddQ3.Name = "baseCombo_AddQ3";
            this.baseCombo_AddQ3.ReadOnly = false;
            this.baseCombo_AddQ3.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_AddQ3.TabIndex = 19;
            this.baseCombo_AddQ3.ValueMember = "";
            // 
            // baseCombo_AddA1
            // 
            this.baseCombo_AddA1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "AddAmountTo1", true));
            this.baseCombo_AddA1.DataSource = null;
            this.baseCombo_AddA1.DisplayMember = "";
            this.baseCombo_AddA1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_AddA1.Location = new System.Drawing.Point(415, 191);
            this.baseCombo_AddA1.Name = "baseCombo_AddA1";
            this.baseCombo_AddA1.ReadOnly = false;
            this.baseCombo_AddA1.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_AddA1.TabIndex = 21;
            this.baseCombo_AddA1.ValueMember = "";
            // 
            // baseCombo_addA2
            // 
            this.baseCombo_addA2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "AddAmountTo2", true));
            this.baseCombo_addA2.DataSource = null;
            this.baseCombo_addA2.DisplayMember = "";
            this.baseCombo_addA2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_addA2.Location = new System.Drawing.Point(415, 231);
            this.baseCombo_addA2.Name = "baseCombo_addA2";
            this.baseCombo_addA2.ReadOnly = false;
            this.baseCombo_addA2.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_addA2.TabIndex = 23;
            this.baseCombo_addA2.ValueMember = "";
            // 
            // baseCombo_AddA3
            // 
            this.baseCombo_AddA3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "AddAmountTo3", true));
            this.baseCombo_AddA3.DataSource = null;
            this.baseCombo_AddA3.DisplayMember = "";
            this.baseCombo_AddA3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_AddA3.Location = new System.Drawing.Point(415, 271);
            this.baseCombo_AddA3.Name = "baseCombo_AddA3";
            this.baseCombo_AddA3.ReadOnly = false;
            this.baseCombo_AddA3.Size = new System.Drawing.Size(162, 21);
            this.baseCombo_AddA3.TabIndex = 25;
            this.baseCombo_AddA3.ValueMember = "";
            // 
            // integerEdit1
            // 
            this.integerEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SortOrder", true));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(415, 126);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(103, 20);
            this.integerEdit1.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 301);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(565, 19);
            this.label14.TabIndex = 103;
            this.label14.Text = "Primary Amount General Ledger ( Expense Account for payments - Liability Account " +
    "for deductions)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(12, 320);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(565, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 26;
            this.generalLedgerAccountLookUp1.Value = 0;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 368);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(565, 19);
            this.label15.TabIndex = 105;
            this.label15.Text = "Secondary Amount General Ledger Account (Left side of journal)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp2
            // 
            this.generalLedgerAccountLookUp2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SecondaryExpenseGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp2.IntValue = 0;
            this.generalLedgerAccountLookUp2.Location = new System.Drawing.Point(12, 387);
            this.generalLedgerAccountLookUp2.Name = "generalLedgerAccountLookUp2";
            this.generalLedgerAccountLookUp2.ReadOnly = false;
            this.generalLedgerAccountLookUp2.Size = new System.Drawing.Size(565, 20);
            this.generalLedgerAccountLookUp2.TabIndex = 27;
            this.generalLedgerAccountLookUp2.Value = 0;
            // 
            // generalLedgerAccountLookUp3
            // 
            this.generalLedgerAccountLookUp3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SecondaryClearingGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp3.IntValue = 0;
            this.generalLedgerAccountLookUp3.Location = new System.Drawing.Point(12, 426);
            this.generalLedgerAccountLookUp3.Name = "generalLedgerAccountLookUp3";
            this.generalLedgerAccountLookUp3.ReadOnly = false;
            this.generalLedgerAccountLookUp3.Size = new System.Drawing.Size(565, 20);
            this.generalLedgerAccountLookUp3.TabIndex = 28;
            this.generalLedgerAccountLookUp3.Value = 0;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 407);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(565, 19);
            this.label16.TabIndex = 107;
            this.label16.Text = "Secondary Amount General Ledger Account (Right side of journal)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp4
            // 
            this.generalLedgerAccountLookUp4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ESCTClearingGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp4.IntValue = 0;
            this.generalLedgerAccountLookUp4.Location = new System.Drawing.Point(12, 535);
            this.generalLedgerAccountLookUp4.Name = "generalLedgerAccountLookUp4";
            this.generalLedgerAccountLookUp4.ReadOnly = false;
            this.generalLedgerAccountLookUp4.Size = new System.Drawing.Size(565, 20);
            this.generalLedgerAccountLookUp4.TabIndex = 32;
            this.generalLedgerAccountLookUp4.Value = 0;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(12, 516);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(565, 19);
            this.label17.TabIndex = 31;
            this.label17.Text = "ESCT Amount General Ledger Account (Right side of journal)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp5
            // 
            this.generalLedgerAccountLookUp5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ESCTGeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp5.IntValue = 0;
            this.generalLedgerAccountLookUp5.Location = new System.Drawing.Point(12, 496);
            this.generalLedgerAccountLookUp5.Name = "generalLedgerAccountLookUp5";
            this.generalLedgerAccountLookUp5.ReadOnly = false;
            this.generalLedgerAccountLookUp5.Size = new System.Drawing.Size(565, 20);
            this.generalLedgerAccountLookUp5.TabIndex = 30;
            this.generalLedgerAccountLookUp5.Value = 0;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(12, 477);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(565, 19);
            this.label18.TabIndex = 29;
            this.label18.Text = "ESCT Amount General Ledger Account (Left side of journal)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 632);
            this.Controls.Add(this.generalLedgerAccountLookUp4);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.generalLedgerAccountLookUp5);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.generalLedgerAccountLookUp3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.generalLedgerAccountLookUp2);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.baseCombo_AddA3);
            this.Controls.Add(this.baseCombo_addA2);
            this.Controls.Add(this.baseCombo_AddA1);
            this.Controls.Add(this.baseCombo_AddQ3);
            this.Controls.Add(this.baseCombo_AddQ2);
            this.Controls.Add(this.baseCombo_AddQ1);
            this.Controls.Add(this.baseCombo_GetAmt);
            this.Controls.Add(this.baseCombo_GetQty);
            this.Controls.Add(this.baseCombo_Unit);
            this.Controls.Add(this.baseCombo_Calc);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayItemEdit";
            this.Text = "Pay Item";
            this.Load += new System.EventHandler(this.PayItemEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.baseCombo_Calc, 0);
            this.Controls.SetChildIndex(this.baseCombo_Unit, 0);
            this.Controls.SetChildIndex(this.baseCombo_GetQty, 0);
            this.Controls.SetChildIndex(this.baseCombo_GetAmt, 0);
            this.Controls.SetChildIndex(this.baseCombo_AddQ1, 0);
            this.Controls.SetChildIndex(this.baseCombo_AddQ2, 0);
            this.Controls.SetChildIndex(this.baseCombo_AddQ3, 0);
            this.Controls.SetChildIndex(this.baseCombo_AddA1, 0);
            this.Controls.SetChildIndex(this.baseCombo_addA2, 0);
            this.Controls.SetChildIndex(this.baseCombo_AddA3, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp2, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp3, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp5, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp4, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
    }
}
