namespace Veldazo
{
    partial class PayStaffEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayStaffEdit));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bindingSource_Staff = new System.Windows.Forms.BindingSource(this.components);
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.nameEdit1 = new Veldazo.NameEdit();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.upperCaseEdit2 = new Veldazo.UpperCaseEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.memoEdit1 = new Veldazo.MemoEdit();
            this.memoEdit2 = new Veldazo.MemoEdit();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.dateEdit2 = new Veldazo.DateEdit();
            this.dateEdit3 = new Veldazo.DateEdit();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeliveryAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactPointLookUp_Actual = new Veldazo.ContactPointLookUp();
            this.label11 = new System.Windows.Forms.Label();
            this.button_Actual = new Veldazo.Button();
            this.button_Postal = new Veldazo.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Postal = new Veldazo.ContactPointLookUp();
            this.button_Home = new Veldazo.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Home = new Veldazo.ContactPointLookUp();
            this.button_Fax = new Veldazo.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Fax = new Veldazo.ContactPointLookUp();
            this.button_Mobile = new Veldazo.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Mobile = new Veldazo.ContactPointLookUp();
            this.button_Work = new Veldazo.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Work = new Veldazo.ContactPointLookUp();
            this.button_Email = new Veldazo.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Email = new Veldazo.ContactPointLookUp();
            this.button_Preferred = new Veldazo.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Preferred = new Veldazo.ContactPointLookUp();
            this.button_Audit = new Veldazo.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_General = new System.Windows.Forms.TabPage();
            this.dateEdit4 = new Veldazo.DateEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.nameEdit4 = new Veldazo.NameEdit();
            this.nameEdit3 = new Veldazo.NameEdit();
            this.nameEdit2 = new Veldazo.NameEdit();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.tabPage_PayStandard = new System.Windows.Forms.TabPage();
            this.moneyEdit2 = new Veldazo.MoneyEdit();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dateEdit_OneOffPayPayDate = new Veldazo.DateEdit();
            this.label57 = new System.Windows.Forms.Label();
            this.dateEdit_OneOffPayPeriodEndDate = new Veldazo.DateEdit();
            this.label55 = new System.Windows.Forms.Label();
            this.button_MakeOneOffPay = new Veldazo.Button();
            this.baseCombo_Salary = new Veldazo.BaseCombo();
            this.label61 = new System.Windows.Forms.Label();
            this.baseCombo_Permanent = new Veldazo.BaseCombo();
            this.baseCombo_FullTime = new Veldazo.BaseCombo();
            this.moneyEdit1 = new Veldazo.MoneyEdit();
            this.baseCombo_Gender = new Veldazo.BaseCombo();
            this.label37 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.rateEdit2 = new Veldazo.RateEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.contactPointLookUp1 = new Veldazo.ContactPointLookUp();
            this.label22 = new System.Windows.Forms.Label();
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.label20 = new System.Windows.Forms.Label();
            this.payGroupLookUp1 = new Veldazo.PayGroupLookUp();
            this.label19 = new System.Windows.Forms.Label();
            this.dataGridViewBase_PayStandard = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rateEdit1 = new Veldazo.RateEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage_PayDetail = new System.Windows.Forms.TabPage();
            this.button_PreviewPayDetails = new Veldazo.Button();
            this.moneyEdit_PayEmployerSuper31MarLastYear = new Veldazo.MoneyEdit();
            this.moneyEdit_PayGrossTaxable31MarLastYear = new Veldazo.MoneyEdit();
            this.moneyEdit_PayEmployerSuper31MarThisYear = new Veldazo.MoneyEdit();
            this.moneyEdit_PayGrossTaxable31MarThisYear = new Veldazo.MoneyEdit();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.dateEdit_PayTaxYearEndDate = new Veldazo.DateEdit();
            this.label41 = new System.Windows.Forms.Label();
            this.dataGridViewBase_PayDetail = new Veldazo.DataGridViewBase();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_PayHoliday = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.decimalEdit2 = new Veldazo.DecimalEdit();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.dateEdit6 = new Veldazo.DateEdit();
            this.label53 = new System.Windows.Forms.Label();
            this.decimalEdit4 = new Veldazo.DecimalEdit();
            this.label51 = new System.Windows.Forms.Label();
            this.dateEdit5 = new Veldazo.DateEdit();
            this.label49 = new System.Windows.Forms.Label();
            this.decimalEdit1 = new Veldazo.DecimalEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this.decimalEdit3 = new Veldazo.DecimalEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.decimalEdit_PaySickDaysAvailable = new Veldazo.DecimalEdit();
            this.label58 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.dateEdit_PaySickAnniversaryDate = new Veldazo.DateEdit();
            this.decimalEdit_PaySickDaysOutstanding = new Veldazo.DecimalEdit();
            this.decimalEdit_PaySickDaysTakenThisYear = new Veldazo.DecimalEdit();
            this.decimalEdit_PaySickDaysPerYear = new Veldazo.DecimalEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.decimalEdit_PayHolidayDaysAvailable = new Veldazo.DecimalEdit();
            this.label59 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.decimalEdit_DaysAccruedToToday = new Veldazo.DecimalEdit();
            this.dateEdit_PayHolidayAnniversaryDate = new Veldazo.DateEdit();
            this.label39 = new System.Windows.Forms.Label();
            this.moneyEdit_PayHolidayAmountPaidInAdvance = new Veldazo.MoneyEdit();
            this.label38 = new System.Windows.Forms.Label();
            this.decimalEdit_PayHolidayDaysOutstanding = new Veldazo.DecimalEdit();
            this.decimalEdit_PayHolidayDaysTakenInAdvance = new Veldazo.DecimalEdit();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.decimalEdit_PayHolidayGrossTaxableThisYear = new Veldazo.DecimalEdit();
            this.decimalEdit_PayHolidayUnitsWorkedThisYear = new Veldazo.DecimalEdit();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.decimalEdit_PayHolidayGrossTaxableLastYear = new Veldazo.DecimalEdit();
            this.decimalEdit_PayHolidayDaysPerYear = new Veldazo.DecimalEdit();
            this.decimalEdit_PayHolidayUnitsWorkedLastYear = new Veldazo.DecimalEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tabPage_Communications = new System.Windows.Forms.TabPage();
            this.dataGridViewBase_Communications = new Veldazo.DataGridViewBase();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Staff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage_General.SuspendLayout();
            this.tabPage_PayStandard.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PayStandard)).BeginInit();
            this.tabPage_PayDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PayDetail)).BeginInit();
            this.tabPage_PayHoliday.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_Communications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Communications)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(688, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(584, 526);
            // 
            // bindingSource_Staff
            // 
            this.bindingSource_Staff.DataSource = typeof(Veldazo.StaffDR);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Staff, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(167, 20);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(111, 20);
            this.switchEdit_Active.TabIndex = 2;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // nameEdit1
            // 
            this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "Description", true));
            this.nameEdit1.Location = new System.Drawing.Point(6, 63);
            this.nameEdit1.Name = "nameEdit1";
            this.nameEdit1.Size = new System.Drawing.Size(272, 20);
            this.nameEdit1.TabIndex = 4;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(6, 23);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(272, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Staff Name / Desription for internal reports and display";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 203);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Tax Department No";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit2
            // 
            this.upperCaseEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "TaxDepartmentNo", true));
            this.upperCaseEdit2.Location = new System.Drawing.Point(6, 223);
            this.upperCaseEdit2.Name = "upperCaseEdit2";
            this.upperCaseEdit2.Size = new System.Drawing.Size(103, 20);
            this.upperCaseEdit2.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 363);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "Email Signature";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 283);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(154, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Notes";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 243);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(272, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "Branch";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(459, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(111, 20);
            this.label7.TabIndex = 15;
            this.label7.Text = "Commencement Date";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(298, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 20);
            this.label8.TabIndex = 17;
            this.label8.Text = "Retirement Date";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(298, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 20);
            this.label9.TabIndex = 13;
            this.label9.Text = "Birthdate";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "Branch", true));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(6, 263);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(272, 20);
            this.branchLookUp1.TabIndex = 9;
            this.branchLookUp1.Value = 0;
            // 
            // memoEdit1
            // 
            this.memoEdit1.AcceptsReturn = true;
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "Notes", true));
            this.memoEdit1.Location = new System.Drawing.Point(6, 303);
            this.memoEdit1.Multiline = true;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(272, 60);
            this.memoEdit1.TabIndex = 10;
            // 
            // memoEdit2
            // 
            this.memoEdit2.AcceptsReturn = true;
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "EmailSignature", true));
            this.memoEdit2.Location = new System.Drawing.Point(6, 383);
            this.memoEdit2.Multiline = true;
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(272, 60);
            this.memoEdit2.TabIndex = 12;
            // 
            // dateEdit1
            // 
            this.dateEdit1.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "CommencementDate", true));
            this.dateEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit1.Location = new System.Drawing.Point(459, 23);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.ReadOnly = true;
            this.dateEdit1.Size = new System.Drawing.Size(111, 20);
            this.dateEdit1.TabIndex = 16;
            this.dateEdit1.TabStop = false;
            // 
            // dateEdit2
            // 
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "RetirementDate", true));
            this.dateEdit2.Location = new System.Drawing.Point(298, 63);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Size = new System.Drawing.Size(111, 20);
            this.dateEdit2.TabIndex = 18;
            // 
            // dateEdit3
            // 
            this.dateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "BirthDate", true));
            this.dateEdit3.Location = new System.Drawing.Point(298, 23);
            this.dateEdit3.Name = "dateEdit3";
            this.dateEdit3.Size = new System.Drawing.Size(111, 20);
            this.dateEdit3.TabIndex = 14;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description,
            this.DeliveryAddress});
            this.dataGridViewBase1.Location = new System.Drawing.Point(298, 93);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(272, 305);
            this.dataGridViewBase1.TabIndex = 19;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // DeliveryAddress
            // 
            this.DeliveryAddress.DataPropertyName = "Address";
            this.DeliveryAddress.HeaderText = "Address";
            this.DeliveryAddress.Name = "DeliveryAddress";
            // 
            // contactPointLookUp_Actual
            // 
            this.contactPointLookUp_Actual.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "ActualAddressContactPoint", true));
            this.contactPointLookUp_Actual.IntValue = 0;
            this.contactPointLookUp_Actual.Location = new System.Drawing.Point(596, 63);
            this.contactPointLookUp_Actual.Name = "contactPointLookUp_Actual";
            this.contactPointLookUp_Actual.ReadOnly = true;
            this.contactPointLookUp_Actual.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Actual.TabIndex = 21;
            this.contactPointLookUp_Actual.Value = 0;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(596, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(119, 25);
            this.label11.TabIndex = 20;
            this.label11.Text = "Actual Address";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_Actual
            // 
            this.button_Actual.Location = new System.Drawing.Point(718, 63);
            this.button_Actual.Name = "button_Actual";
            this.button_Actual.Size = new System.Drawing.Size(49, 20);
            this.button_Actual.TabIndex = 22;
            this.button_Actual.Text = "Set";
            this.button_Actual.UseVisualStyleBackColor = true;
            this.button_Actual.Click += new System.EventHandler(this.button_Actual_Click);
            // 
            // button_Postal
            // 
            this.button_Postal.Location = new System.Drawing.Point(718, 107);
            this.button_Postal.Name = "button_Postal";
            this.button_Postal.Size = new System.Drawing.Size(45, 20);
            this.button_Postal.TabIndex = 25;
            this.button_Postal.Text = "Set";
            this.button_Postal.UseVisualStyleBackColor = true;
            this.button_Postal.Click += new System.EventHandler(this.button_Postal_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(596, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 25);
            this.label10.TabIndex = 23;
            this.label10.Text = "Postal Address";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Postal
            // 
            this.contactPointLookUp_Postal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PostalAddressContactPoint", true));
            this.contactPointLookUp_Postal.IntValue = 0;
            this.contactPointLookUp_Postal.Location = new System.Drawing.Point(596, 108);
            this.contactPointLookUp_Postal.Name = "contactPointLookUp_Postal";
            this.contactPointLookUp_Postal.ReadOnly = true;
            this.contactPointLookUp_Postal.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Postal.TabIndex = 24;
            this.contactPointLookUp_Postal.Value = 0;
            // 
            // button_Home
            // 
            this.button_Home.Location = new System.Drawing.Point(718, 152);
            this.button_Home.Name = "button_Home";
            this.button_Home.Size = new System.Drawing.Size(45, 20);
            this.button_Home.TabIndex = 28;
            this.button_Home.Text = "Set";
            this.button_Home.UseVisualStyleBackColor = true;
            this.button_Home.Click += new System.EventHandler(this.button_Home_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(596, 128);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 25);
            this.label12.TabIndex = 26;
            this.label12.Text = "Home Phone";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Home
            // 
            this.contactPointLookUp_Home.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "HomePhoneContactPoint", true));
            this.contactPointLookUp_Home.IntValue = 0;
            this.contactPointLookUp_Home.Location = new System.Drawing.Point(596, 153);
            this.contactPointLookUp_Home.Name = "contactPointLookUp_Home";
            this.contactPointLookUp_Home.ReadOnly = true;
            this.contactPointLookUp_Home.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Home.TabIndex = 27;
            this.contactPointLookUp_Home.Value = 0;
            // 
            // button_Fax
            // 
            this.button_Fax.Location = new System.Drawing.Point(718, 287);
            this.button_Fax.Name = "button_Fax";
            this.button_Fax.Size = new System.Drawing.Size(45, 20);
            this.button_Fax.TabIndex = 37;
            this.button_Fax.Text = "Set";
            this.button_Fax.UseVisualStyleBackColor = true;
            this.button_Fax.Click += new System.EventHandler(this.button_Fax_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(596, 263);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(119, 25);
            this.label13.TabIndex = 35;
            this.label13.Text = "Fax";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Fax
            // 
            this.contactPointLookUp_Fax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "FaxContactPoint", true));
            this.contactPointLookUp_Fax.IntValue = 0;
            this.contactPointLookUp_Fax.Location = new System.Drawing.Point(596, 288);
            this.contactPointLookUp_Fax.Name = "contactPointLookUp_Fax";
            this.contactPointLookUp_Fax.ReadOnly = true;
            this.contactPointLookUp_Fax.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Fax.TabIndex = 36;
            this.contactPointLookUp_Fax.Value = 0;
            // 
            // button_Mobile
            // 
            this.button_Mobile.Location = new System.Drawing.Point(718, 243);
            this.button_Mobile.Name = "button_Mobile";
            this.button_Mobile.Size = new System.Drawing.Size(45, 20);
            this.button_Mobile.TabIndex = 34;
            this.button_Mobile.Text = "Set";
            this.button_Mobile.UseVisualStyleBackColor = true;
            this.button_Mobile.Click += new System.EventHandler(this.button_Mobile_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(596, 218);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(119, 25);
            this.label14.TabIndex = 32;
            this.label14.Text = "Mobile Phone";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Mobile
            // 
            this.contactPointLookUp_Mobile.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "MobilePhoneContactPoint", true));
            this.contactPointLookUp_Mobile.IntValue = 0;
            this.contactPointLookUp_Mobile.Location = new System.Drawing.Point(596, 243);
            this.contactPointLookUp_Mobile.Name = "contactPointLookUp_Mobile";
            this.contactPointLookUp_Mobile.ReadOnly = true;
            this.contactPointLookUp_Mobile.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Mobile.TabIndex = 33;
            this.contactPointLookUp_Mobile.Value = 0;
            // 
            // button_Work
            // 
            this.button_Work.Location = new System.Drawing.Point(718, 197);
            this.button_Work.Name = "button_Work";
            this.button_Work.Size = new System.Drawing.Size(45, 20);
            this.button_Work.TabIndex = 31;
            this.button_Work.Text = "Set";
            this.button_Work.UseVisualStyleBackColor = true;
            this.button_Work.Click += new System.EventHandler(this.button_Work_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(596, 173);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(119, 25);
            this.label15.TabIndex = 29;
            this.label15.Text = "Work Phone";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Work
            // 
            this.contactPointLookUp_Work.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "WorkPhoneContactPoint", true));
            this.contactPointLookUp_Work.IntValue = 0;
            this.contactPointLookUp_Work.Location = new System.Drawing.Point(596, 198);
            this.contactPointLookUp_Work.Name = "contactPointLookUp_Work";
            this.contactPointLookUp_Work.ReadOnly = true;
            this.contactPointLookUp_Work.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Work.TabIndex = 30;
            this.contactPointLookUp_Work.Value = 0;
            // 
            // button_Email
            // 
            this.button_Email.Location = new System.Drawing.Point(718, 332);
            this.button_Email.Name = "button_Email";
            this.button_Email.Size = new System.Drawing.Size(45, 20);
            this.button_Email.TabIndex = 40;
            this.button_Email.Text = "Set";
            this.button_Email.UseVisualStyleBackColor = true;
            this.button_Email.Click += new System.EventHandler(this.button_Email_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(596, 308);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(119, 25);
            this.label16.TabIndex = 38;
            this.label16.Text = "Email";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Email
            // 
            this.contactPointLookUp_Email.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "EmailContactPoint", true));
            this.contactPointLookUp_Email.IntValue = 0;
            this.contactPointLookUp_Email.Location = new System.Drawing.Point(596, 333);
            this.contactPointLookUp_Email.Name = "contactPointLookUp_Email";
            this.contactPointLookUp_Email.ReadOnly = true;
            this.contactPointLookUp_Email.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Email.TabIndex = 39;
            this.contactPointLookUp_Email.Value = 0;
            // 
            // button_Preferred
            // 
            this.button_Preferred.Location = new System.Drawing.Point(718, 378);
            this.button_Preferred.Name = "button_Preferred";
            this.button_Preferred.Size = new System.Drawing.Size(45, 20);
            this.button_Preferred.TabIndex = 43;
            this.button_Preferred.Text = "Set";
            this.button_Preferred.UseVisualStyleBackColor = true;
            this.button_Preferred.Click += new System.EventHandler(this.button_Preferred_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(596, 353);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(119, 25);
            this.label17.TabIndex = 41;
            this.label17.Text = "Preferred";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Preferred
            // 
            this.contactPointLookUp_Preferred.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PreferredTransportContactPoint", true));
            this.contactPointLookUp_Preferred.IntValue = 0;
            this.contactPointLookUp_Preferred.Location = new System.Drawing.Point(596, 378);
            this.contactPointLookUp_Preferred.Name = "contactPointLookUp_Preferred";
            this.contactPointLookUp_Preferred.ReadOnly = true;
            this.contactPointLookUp_Preferred.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Preferred.TabIndex = 42;
            this.contactPointLookUp_Preferred.Value = 0;
            // 
            // button_Audit
            // 
            this.button_Audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Audit.Location = new System.Drawing.Point(480, 526);
            this.button_Audit.Name = "button_Audit";
            this.button_Audit.Size = new System.Drawing.Size(100, 22);
            this.button_Audit.TabIndex = 99;
            this.button_Audit.TabStop = false;
            this.button_Audit.Text = "Audit";
            this.button_Audit.UseVisualStyleBackColor = true;
            this.button_Audit.Click += new System.EventHandler(this.button_Audit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_General);
            this.tabControl1.Controls.Add(this.tabPage_PayStandard);
            this.tabControl1.Controls.Add(this.tabPage_PayDetail);
            this.tabControl1.Controls.Add(this.tabPage_PayHoliday);
            this.tabControl1.Controls.Add(this.tabPage_Communications);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(792, 520);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_General
            // 
            this.tabPage_General.Controls.Add(this.dateEdit4);
            this.tabPage_General.Controls.Add(this.label21);
            this.tabPage_General.Controls.Add(this.nameEdit4);
            this.tabPage_General.Controls.Add(this.nameEdit3);
            this.tabPage_General.Controls.Add(this.nameEdit2);
            this.tabPage_General.Controls.Add(this.label48);
            this.tabPage_General.Controls.Add(this.label47);
            this.tabPage_General.Controls.Add(this.label33);
            this.tabPage_General.Controls.Add(this.label1);
            this.tabPage_General.Controls.Add(this.label2);
            this.tabPage_General.Controls.Add(this.button_Preferred);
            this.tabPage_General.Controls.Add(this.upperCaseEdit1);
            this.tabPage_General.Controls.Add(this.label17);
            this.tabPage_General.Controls.Add(this.nameEdit1);
            this.tabPage_General.Controls.Add(this.contactPointLookUp_Preferred);
            this.tabPage_General.Controls.Add(this.switchEdit_Active);
            this.tabPage_General.Controls.Add(this.button_Email);
            this.tabPage_General.Controls.Add(this.label3);
            this.tabPage_General.Controls.Add(this.label16);
            this.tabPage_General.Controls.Add(this.upperCaseEdit2);
            this.tabPage_General.Controls.Add(this.contactPointLookUp_Email);
            this.tabPage_General.Controls.Add(this.label4);
            this.tabPage_General.Controls.Add(this.button_Fax);
            this.tabPage_General.Controls.Add(this.label5);
            this.tabPage_General.Controls.Add(this.label13);
            this.tabPage_General.Controls.Add(this.label6);
            this.tabPage_General.Controls.Add(this.contactPointLookUp_Fax);
            this.tabPage_General.Controls.Add(this.label7);
            this.tabPage_General.Controls.Add(this.button_Mobile);
            this.tabPage_General.Controls.Add(this.label8);
            this.tabPage_General.Controls.Add(this.label14);
            this.tabPage_General.Controls.Add(this.label9);
            this.tabPage_General.Controls.Add(this.contactPointLookUp_Mobile);
            this.tabPage_General.Controls.Add(this.branchLookUp1);
            this.tabPage_General.Controls.Add(this.button_Work);
            this.tabPage_General.Controls.Add(this.memoEdit1);
            this.tabPage_General.Controls.Add(this.label15);
            this.tabPage_General.Controls.Add(this.memoEdit2);
            this.tabPage_General.Controls.Add(this.contactPointLookUp_Work);
            this.tabPage_General.Controls.Add(this.dateEdit1);
            this.tabPage_General.Controls.Add(this.button_Home);
            this.tabPage_General.Controls.Add(this.dateEdit2);
            this.tabPage_General.Controls.Add(this.label12);
            this.tabPage_General.Controls.Add(this.dateEdit3);
            this.tabPage_General.Controls.Add(this.contactPointLookUp_Home);
            this.tabPage_General.Controls.Add(this.dataGridViewBase1);
            this.tabPage_General.Controls.Add(this.button_Postal);
            this.tabPage_General.Controls.Add(this.contactPointLookUp_Actual);
            this.tabPage_General.Controls.Add(this.label10);
            this.tabPage_General.Controls.Add(this.label11);
            this.tabPage_General.Controls.Add(this.contactPointLookUp_Postal);
            this.tabPage_General.Controls.Add(this.button_Actual);
            this.tabPage_General.Location = new System.Drawing.Point(4, 22);
            this.tabPage_General.Name = "tabPage_General";
            this.tabPage_General.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_General.Size = new System.Drawing.Size(784, 494);
            this.tabPage_General.TabIndex = 0;
            this.tabPage_General.Text = "General Details";
            this.tabPage_General.UseVisualStyleBackColor = true;
            // 
            // dateEdit4
            // 
            this.dateEdit4.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayTerminationDate", true));
            this.dateEdit4.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit4.Location = new System.Drawing.Point(459, 63);
            this.dateEdit4.Name = "dateEdit4";
            this.dateEdit4.ReadOnly = true;
            this.dateEdit4.Size = new System.Drawing.Size(111, 20);
            this.dateEdit4.TabIndex = 48;
            this.dateEdit4.TabStop = false;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(459, 43);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(111, 20);
            this.label21.TabIndex = 47;
            this.label21.Text = "Termination Date";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit4
            // 
            this.nameEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "MiddleNames", true));
            this.nameEdit4.Location = new System.Drawing.Point(6, 183);
            this.nameEdit4.Name = "nameEdit4";
            this.nameEdit4.Size = new System.Drawing.Size(272, 20);
            this.nameEdit4.TabIndex = 7;
            // 
            // nameEdit3
            // 
            this.nameEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "GivenName", true));
            this.nameEdit3.Location = new System.Drawing.Point(6, 143);
            this.nameEdit3.Name = "nameEdit3";
            this.nameEdit3.Size = new System.Drawing.Size(272, 20);
            this.nameEdit3.TabIndex = 6;
            // 
            // nameEdit2
            // 
            this.nameEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Staff, "FamilyName", true));
            this.nameEdit2.Location = new System.Drawing.Point(6, 103);
            this.nameEdit2.Name = "nameEdit2";
            this.nameEdit2.Size = new System.Drawing.Size(272, 20);
            this.nameEdit2.TabIndex = 5;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(6, 163);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(272, 20);
            this.label48.TabIndex = 46;
            this.label48.Text = "Middle Names";
            this.label48.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(6, 123);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(272, 20);
            this.label47.TabIndex = 45;
            this.label47.Text = "Given Name (For official Documents)";
            this.label47.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(6, 83);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(272, 20);
            this.label33.TabIndex = 44;
            this.label33.Text = "Family Name (For official documents)";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_PayStandard
            // 
            this.tabPage_PayStandard.Controls.Add(this.moneyEdit2);
            this.tabPage_PayStandard.Controls.Add(this.groupBox6);
            this.tabPage_PayStandard.Controls.Add(this.baseCombo_Salary);
            this.tabPage_PayStandard.Controls.Add(this.label61);
            this.tabPage_PayStandard.Controls.Add(this.baseCombo_Permanent);
            this.tabPage_PayStandard.Controls.Add(this.baseCombo_FullTime);
            this.tabPage_PayStandard.Controls.Add(this.moneyEdit1);
            this.tabPage_PayStandard.Controls.Add(this.baseCombo_Gender);
            this.tabPage_PayStandard.Controls.Add(this.label37);
            this.tabPage_PayStandard.Controls.Add(this.label60);
            this.tabPage_PayStandard.Controls.Add(this.label36);
            this.tabPage_PayStandard.Controls.Add(this.label35);
            this.tabPage_PayStandard.Controls.Add(this.label30);
            this.tabPage_PayStandard.Controls.Add(this.rateEdit2);
            this.tabPage_PayStandard.Controls.Add(this.label23);
            this.tabPage_PayStandard.Controls.Add(this.contactPointLookUp1);
            this.tabPage_PayStandard.Controls.Add(this.label22);
            this.tabPage_PayStandard.Controls.Add(this.staffLookup1);
            this.tabPage_PayStandard.Controls.Add(this.label20);
            this.tabPage_PayStandard.Controls.Add(this.payGroupLookUp1);
            this.tabPage_PayStandard.Controls.Add(this.label19);
            this.tabPage_PayStandard.Controls.Add(this.dataGridViewBase_PayStandard);
            this.tabPage_PayStandard.Controls.Add(this.rateEdit1);
            this.tabPage_PayStandard.Controls.Add(this.label18);
            this.tabPage_PayStandard.Location = new System.Drawing.Point(4, 22);
            this.tabPage_PayStandard.Name = "tabPage_PayStandard";
            this.tabPage_PayStandard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PayStandard.Size = new System.Drawing.Size(784, 270);
            this.tabPage_PayStandard.TabIndex = 1;
            this.tabPage_PayStandard.Text = "Payroll Standard Details";
            this.tabPage_PayStandard.UseVisualStyleBackColor = true;
            // 
            // moneyEdit2
            // 
            this.moneyEdit2.BackColor = System.Drawing.Color.White;
            this.moneyEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayArrearsCommissionerRemainingAmount", true));
            this.moneyEdit2.ForeColor = System.Drawing.Color.Black;
            this.moneyEdit2.Location = new System.Drawing.Point(453, 104);
            this.moneyEdit2.Name = "moneyEdit2";
            this.moneyEdit2.Size = new System.Drawing.Size(129, 20);
            this.moneyEdit2.TabIndex = 21;
            this.moneyEdit2.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dateEdit_OneOffPayPayDate);
            this.groupBox6.Controls.Add(this.label57);
            this.groupBox6.Controls.Add(this.dateEdit_OneOffPayPeriodEndDate);
            this.groupBox6.Controls.Add(this.label55);
            this.groupBox6.Controls.Add(this.button_MakeOneOffPay);
            this.groupBox6.Location = new System.Drawing.Point(606, 50);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(170, 128);
            this.groupBox6.TabIndex = 22;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Make One Off Pay";
            // 
            // dateEdit_OneOffPayPayDate
            // 
            this.dateEdit_OneOffPayPayDate.BackColor = System.Drawing.Color.White;
            this.dateEdit_OneOffPayPayDate.ForeColor = System.Drawing.Color.Black;
            this.dateEdit_OneOffPayPayDate.Location = new System.Drawing.Point(18, 75);
            this.dateEdit_OneOffPayPayDate.Name = "dateEdit_OneOffPayPayDate";
            this.dateEdit_OneOffPayPayDate.Size = new System.Drawing.Size(129, 20);
            this.dateEdit_OneOffPayPayDate.TabIndex = 3;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(18, 55);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(129, 20);
            this.label57.TabIndex = 2;
            this.label57.Text = "Pay Date";
            this.label57.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_OneOffPayPeriodEndDate
            // 
            this.dateEdit_OneOffPayPeriodEndDate.BackColor = System.Drawing.Color.White;
            this.dateEdit_OneOffPayPeriodEndDate.ForeColor = System.Drawing.Color.Black;
            this.dateEdit_OneOffPayPeriodEndDate.Location = new System.Drawing.Point(18, 35);
            this.dateEdit_OneOffPayPeriodEndDate.Name = "dateEdit_OneOffPayPeriodEndDate";
            this.dateEdit_OneOffPayPeriodEndDate.Size = new System.Drawing.Size(129, 20);
            this.dateEdit_OneOffPayPeriodEndDate.TabIndex = 1;
            this.dateEdit_OneOffPayPeriodEndDate.TabStop = false;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(18, 15);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(129, 20);
            this.label55.TabIndex = 0;
            this.label55.Text = "Period Ending Date";
            this.label55.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_MakeOneOffPay
            // 
            this.button_MakeOneOffPay.Location = new System.Drawing.Point(18, 99);
            this.button_MakeOneOffPay.Name = "button_MakeOneOffPay";
            this.button_MakeOneOffPay.Size = new System.Drawing.Size(129, 23);
            this.button_MakeOneOffPay.TabIndex = 4;
            this.button_MakeOneOffPay.Text = "Make One Off Pay";
            this.button_MakeOneOffPay.UseVisualStyleBackColor = true;
            this.button_MakeOneOffPay.Click += new System.EventHandler(this.button_MakeOneOffPay_Click);
            // 
            // baseCombo_Salary
            // 
            this.baseCombo_Salary.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Staff, "SalaryWage", true));
            this.baseCombo_Salary.DataSource = null;
            this.baseCombo_Salary.DisplayMember = "";
            this.baseCombo_Salary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Salary.Location = new System.Drawing.Point(285, 187);
            this.baseCombo_Salary.Name = "baseCombo_Salary";
            this.baseCombo_Salary.ReadOnly = false;
            this.baseCombo_Salary.Size = new System.Drawing.Size(145, 21);
            this.baseCombo_Salary.TabIndex = 17;
            this.baseCombo_Salary.ValueMember = "";
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(453, 84);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(129, 20);
            this.label61.TabIndex = 20;
            this.label61.Text = "IRD ARR Remaining";
            this.label61.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_Permanent
            // 
            this.baseCombo_Permanent.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Staff, "PermanentCasual", true));
            this.baseCombo_Permanent.DataSource = null;
            this.baseCombo_Permanent.DisplayMember = "";
            this.baseCombo_Permanent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Permanent.Location = new System.Drawing.Point(285, 146);
            this.baseCombo_Permanent.Name = "baseCombo_Permanent";
            this.baseCombo_Permanent.ReadOnly = false;
            this.baseCombo_Permanent.Size = new System.Drawing.Size(145, 21);
            this.baseCombo_Permanent.TabIndex = 15;
            this.baseCombo_Permanent.ValueMember = "";
            // 
            // baseCombo_FullTime
            // 
            this.baseCombo_FullTime.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Staff, "FullTimePartTime", true));
            this.baseCombo_FullTime.DataSource = null;
            this.baseCombo_FullTime.DisplayMember = "";
            this.baseCombo_FullTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_FullTime.Location = new System.Drawing.Point(285, 105);
            this.baseCombo_FullTime.Name = "baseCombo_FullTime";
            this.baseCombo_FullTime.ReadOnly = false;
            this.baseCombo_FullTime.Size = new System.Drawing.Size(145, 21);
            this.baseCombo_FullTime.TabIndex = 13;
            this.baseCombo_FullTime.ValueMember = "";
            // 
            // moneyEdit1
            // 
            this.moneyEdit1.BackColor = System.Drawing.Color.White;
            this.moneyEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayStudentLoanCommissionerRemainingAmount", true));
            this.moneyEdit1.ForeColor = System.Drawing.Color.Black;
            this.moneyEdit1.Location = new System.Drawing.Point(453, 64);
            this.moneyEdit1.Name = "moneyEdit1";
            this.moneyEdit1.Size = new System.Drawing.Size(129, 20);
            this.moneyEdit1.TabIndex = 19;
            this.moneyEdit1.TabStop = false;
            // 
            // baseCombo_Gender
            // 
            this.baseCombo_Gender.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Staff, "Gender", true));
            this.baseCombo_Gender.DataSource = null;
            this.baseCombo_Gender.DisplayMember = "";
            this.baseCombo_Gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Gender.Location = new System.Drawing.Point(285, 64);
            this.baseCombo_Gender.Name = "baseCombo_Gender";
            this.baseCombo_Gender.ReadOnly = false;
            this.baseCombo_Gender.Size = new System.Drawing.Size(145, 21);
            this.baseCombo_Gender.TabIndex = 11;
            this.baseCombo_Gender.ValueMember = "";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(285, 85);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(145, 20);
            this.label37.TabIndex = 12;
            this.label37.Text = "Full Time / Part Time";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(453, 44);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(129, 20);
            this.label60.TabIndex = 18;
            this.label60.Text = "SLCIR Remaining";
            this.label60.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(285, 126);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(145, 20);
            this.label36.TabIndex = 14;
            this.label36.Text = "Permanent / Casual";
            this.label36.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(285, 167);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(145, 20);
            this.label35.TabIndex = 16;
            this.label35.Text = "Salary / Wage";
            this.label35.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(285, 44);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(145, 20);
            this.label30.TabIndex = 10;
            this.label30.Text = "Gender";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // rateEdit2
            // 
            this.rateEdit2.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.rateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayStandardUnitsPerDay", true));
            this.rateEdit2.Location = new System.Drawing.Point(8, 144);
            this.rateEdit2.Name = "rateEdit2";
            this.rateEdit2.Size = new System.Drawing.Size(100, 20);
            this.rateEdit2.TabIndex = 7;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 124);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(250, 20);
            this.label23.TabIndex = 6;
            this.label23.Text = "Standard Units Per Day (Usually hours per day)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp1
            // 
            this.contactPointLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PaySlipContactPoint", true));
            this.contactPointLookUp1.IntValue = 0;
            this.contactPointLookUp1.Location = new System.Drawing.Point(285, 24);
            this.contactPointLookUp1.Name = "contactPointLookUp1";
            this.contactPointLookUp1.ReadOnly = false;
            this.contactPointLookUp1.Size = new System.Drawing.Size(315, 20);
            this.contactPointLookUp1.TabIndex = 9;
            this.contactPointLookUp1.Value = 0;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(285, 4);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(315, 20);
            this.label22.TabIndex = 8;
            this.label22.Text = "Pay Slip Contact Point";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayApprovalStaff", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(8, 64);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(250, 20);
            this.staffLookup1.TabIndex = 3;
            this.staffLookup1.Value = 0;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 44);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(250, 20);
            this.label20.TabIndex = 2;
            this.label20.Text = "Pay Approval Staff";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payGroupLookUp1
            // 
            this.payGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayGroup", true));
            this.payGroupLookUp1.IntValue = 0;
            this.payGroupLookUp1.Location = new System.Drawing.Point(8, 24);
            this.payGroupLookUp1.Name = "payGroupLookUp1";
            this.payGroupLookUp1.ReadOnly = false;
            this.payGroupLookUp1.Size = new System.Drawing.Size(250, 20);
            this.payGroupLookUp1.TabIndex = 1;
            this.payGroupLookUp1.Value = 0;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 4);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(250, 20);
            this.label19.TabIndex = 0;
            this.label19.Text = "Pay Group";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_PayStandard
            // 
            this.dataGridViewBase_PayStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_PayStandard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_PayStandard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column9,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridViewBase_PayStandard.Location = new System.Drawing.Point(3, 227);
            this.dataGridViewBase_PayStandard.Name = "dataGridViewBase_PayStandard";
            this.dataGridViewBase_PayStandard.Size = new System.Drawing.Size(781, 40);
            this.dataGridViewBase_PayStandard.TabIndex = 8;
            this.dataGridViewBase_PayStandard.DoubleClick += new System.EventHandler(this.HandleEditEventPayStandard);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "PayItemDescription";
            this.Column1.FillWeight = 200F;
            this.Column1.HeaderText = "Pay Item Description";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.HeaderText = "Quantity";
            this.Column2.Name = "Column2";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "PayItemUnitString";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.Column9.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column9.HeaderText = "Unit";
            this.Column9.Name = "Column9";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Rate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.HeaderText = "Rate";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Reference";
            this.Column4.HeaderText = "Reference";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "BranchCode";
            this.Column5.HeaderText = "Branch";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "GeneralLedgerAccountDescription";
            this.Column6.HeaderText = "General Ledger Account";
            this.Column6.Name = "Column6";
            // 
            // rateEdit1
            // 
            this.rateEdit1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.rateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayStandardRate", true));
            this.rateEdit1.Location = new System.Drawing.Point(8, 104);
            this.rateEdit1.Name = "rateEdit1";
            this.rateEdit1.Size = new System.Drawing.Size(100, 20);
            this.rateEdit1.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 84);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(250, 20);
            this.label18.TabIndex = 4;
            this.label18.Text = "Standard Rate (Usually Hourly Rate)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_PayDetail
            // 
            this.tabPage_PayDetail.Controls.Add(this.button_PreviewPayDetails);
            this.tabPage_PayDetail.Controls.Add(this.moneyEdit_PayEmployerSuper31MarLastYear);
            this.tabPage_PayDetail.Controls.Add(this.moneyEdit_PayGrossTaxable31MarLastYear);
            this.tabPage_PayDetail.Controls.Add(this.moneyEdit_PayEmployerSuper31MarThisYear);
            this.tabPage_PayDetail.Controls.Add(this.moneyEdit_PayGrossTaxable31MarThisYear);
            this.tabPage_PayDetail.Controls.Add(this.label44);
            this.tabPage_PayDetail.Controls.Add(this.label45);
            this.tabPage_PayDetail.Controls.Add(this.label43);
            this.tabPage_PayDetail.Controls.Add(this.label42);
            this.tabPage_PayDetail.Controls.Add(this.dateEdit_PayTaxYearEndDate);
            this.tabPage_PayDetail.Controls.Add(this.label41);
            this.tabPage_PayDetail.Controls.Add(this.dataGridViewBase_PayDetail);
            this.tabPage_PayDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPage_PayDetail.Name = "tabPage_PayDetail";
            this.tabPage_PayDetail.Size = new System.Drawing.Size(784, 270);
            this.tabPage_PayDetail.TabIndex = 2;
            this.tabPage_PayDetail.Text = "Payroll Pay History";
            this.tabPage_PayDetail.UseVisualStyleBackColor = true;
            // 
            // button_PreviewPayDetails
            // 
            this.button_PreviewPayDetails.Location = new System.Drawing.Point(545, 61);
            this.button_PreviewPayDetails.Name = "button_PreviewPayDetails";
            this.button_PreviewPayDetails.Size = new System.Drawing.Size(184, 23);
            this.button_PreviewPayDetails.TabIndex = 14;
            this.button_PreviewPayDetails.Text = "Preview Highlighted Pay Details";
            this.button_PreviewPayDetails.UseVisualStyleBackColor = true;
            this.button_PreviewPayDetails.Click += new System.EventHandler(this.button1_PreviewPayDetails_Click);
            // 
            // moneyEdit_PayEmployerSuper31MarLastYear
            // 
            this.moneyEdit_PayEmployerSuper31MarLastYear.BackColor = System.Drawing.Color.White;
            this.moneyEdit_PayEmployerSuper31MarLastYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayEmployerSuper31MarLastYear", true));
            this.moneyEdit_PayEmployerSuper31MarLastYear.ForeColor = System.Drawing.Color.Black;
            this.moneyEdit_PayEmployerSuper31MarLastYear.Location = new System.Drawing.Point(629, 31);
            this.moneyEdit_PayEmployerSuper31MarLastYear.Name = "moneyEdit_PayEmployerSuper31MarLastYear";
            this.moneyEdit_PayEmployerSuper31MarLastYear.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_PayEmployerSuper31MarLastYear.TabIndex = 13;
            this.moneyEdit_PayEmployerSuper31MarLastYear.TabStop = false;
            // 
            // moneyEdit_PayGrossTaxable31MarLastYear
            // 
            this.moneyEdit_PayGrossTaxable31MarLastYear.BackColor = System.Drawing.Color.White;
            this.moneyEdit_PayGrossTaxable31MarLastYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayGrossTaxable31MarLastYear", true));
            this.moneyEdit_PayGrossTaxable31MarLastYear.ForeColor = System.Drawing.Color.Black;
            this.moneyEdit_PayGrossTaxable31MarLastYear.Location = new System.Drawing.Point(629, 9);
            this.moneyEdit_PayGrossTaxable31MarLastYear.Name = "moneyEdit_PayGrossTaxable31MarLastYear";
            this.moneyEdit_PayGrossTaxable31MarLastYear.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_PayGrossTaxable31MarLastYear.TabIndex = 12;
            this.moneyEdit_PayGrossTaxable31MarLastYear.TabStop = false;
            // 
            // moneyEdit_PayEmployerSuper31MarThisYear
            // 
            this.moneyEdit_PayEmployerSuper31MarThisYear.BackColor = System.Drawing.Color.White;
            this.moneyEdit_PayEmployerSuper31MarThisYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayEmployerSuper31MarThisYear", true));
            this.moneyEdit_PayEmployerSuper31MarThisYear.ForeColor = System.Drawing.Color.Black;
            this.moneyEdit_PayEmployerSuper31MarThisYear.Location = new System.Drawing.Point(373, 31);
            this.moneyEdit_PayEmployerSuper31MarThisYear.Name = "moneyEdit_PayEmployerSuper31MarThisYear";
            this.moneyEdit_PayEmployerSuper31MarThisYear.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_PayEmployerSuper31MarThisYear.TabIndex = 9;
            this.moneyEdit_PayEmployerSuper31MarThisYear.TabStop = false;
            // 
            // moneyEdit_PayGrossTaxable31MarThisYear
            // 
            this.moneyEdit_PayGrossTaxable31MarThisYear.BackColor = System.Drawing.Color.White;
            this.moneyEdit_PayGrossTaxable31MarThisYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayGrossTaxable31MarThisYear", true));
            this.moneyEdit_PayGrossTaxable31MarThisYear.ForeColor = System.Drawing.Color.Black;
            this.moneyEdit_PayGrossTaxable31MarThisYear.Location = new System.Drawing.Point(373, 9);
            this.moneyEdit_PayGrossTaxable31MarThisYear.Name = "moneyEdit_PayGrossTaxable31MarThisYear";
            this.moneyEdit_PayGrossTaxable31MarThisYear.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_PayGrossTaxable31MarThisYear.TabIndex = 8;
            this.moneyEdit_PayGrossTaxable31MarThisYear.TabStop = false;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(495, 29);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(134, 20);
            this.label44.TabIndex = 11;
            this.label44.Text = "Employer Super Last Year";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(495, 9);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(134, 20);
            this.label45.TabIndex = 10;
            this.label45.Text = "Gross Taxable Last Year";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(239, 30);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(134, 20);
            this.label43.TabIndex = 7;
            this.label43.Text = "Employer Super This Year";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(239, 9);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(134, 20);
            this.label42.TabIndex = 6;
            this.label42.Text = "Gross Taxable This Year";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateEdit_PayTaxYearEndDate
            // 
            this.dateEdit_PayTaxYearEndDate.BackColor = System.Drawing.Color.White;
            this.dateEdit_PayTaxYearEndDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayTaxYearEndDate", true));
            this.dateEdit_PayTaxYearEndDate.Location = new System.Drawing.Point(113, 9);
            this.dateEdit_PayTaxYearEndDate.Name = "dateEdit_PayTaxYearEndDate";
            this.dateEdit_PayTaxYearEndDate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_PayTaxYearEndDate.TabIndex = 3;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(8, 9);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(105, 20);
            this.label41.TabIndex = 0;
            this.label41.Text = "Tax Year End Date";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridViewBase_PayDetail
            // 
            this.dataGridViewBase_PayDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_PayDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column14,
            this.Column24,
            this.Column15,
            this.Column25,
            this.Column16,
            this.Column19,
            this.Column17,
            this.Column18,
            this.Column13,
            this.Column7,
            this.Column20,
            this.Column21});
            this.dataGridViewBase_PayDetail.Location = new System.Drawing.Point(0, 90);
            this.dataGridViewBase_PayDetail.Name = "dataGridViewBase_PayDetail";
            this.dataGridViewBase_PayDetail.Size = new System.Drawing.Size(784, 404);
            this.dataGridViewBase_PayDetail.TabIndex = 15;
            this.dataGridViewBase_PayDetail.DoubleClick += new System.EventHandler(this.dataGridViewBase_PayDetail_DoubleClick);
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "PeriodEndDate";
            dataGridViewCellStyle4.Format = "dd-MMM-yy";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column10.HeaderText = "Pay Period Ending";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "PayDate";
            dataGridViewCellStyle5.Format = "dd-MMM-yy";
            this.Column11.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column11.HeaderText = "Pay Date";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "ApprovedByStaffCode";
            this.Column12.FillWeight = 50F;
            this.Column12.HeaderText = "Approved By";
            this.Column12.Name = "Column12";
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "GrossTaxable";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.Column14.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column14.HeaderText = "GrossTaxable";
            this.Column14.Name = "Column14";
            // 
            // Column24
            // 
            this.Column24.DataPropertyName = "GrossTaxableNonEL";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n2";
            this.Column24.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column24.HeaderText = "Gross Taxable Non E L";
            this.Column24.Name = "Column24";
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "Paye";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "n2";
            this.Column15.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column15.HeaderText = "Paye";
            this.Column15.Name = "Column15";
            // 
            // Column25
            // 
            this.Column25.DataPropertyName = "payeNonEL";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.Column25.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column25.HeaderText = "Paye Non E L";
            this.Column25.Name = "Column25";
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "StudentLoan";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "n2";
            this.Column16.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column16.HeaderText = "Student Loan";
            this.Column16.Name = "Column16";
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "ChildSupport";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "n2";
            this.Column19.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column19.HeaderText = "Child Support";
            this.Column19.Name = "Column19";
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "EmployeeKiwiSaver";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "n2";
            this.Column17.DefaultCellStyle = dataGridViewCellStyle12;
            this.Column17.HeaderText = "Employee Kiwi Saver";
            this.Column17.Name = "Column17";
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "EmployerKiwiSaver";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "n2";
            this.Column18.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column18.HeaderText = "Employer Kiwi Saver";
            this.Column18.Name = "Column18";
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "KiwiESCT";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "n2";
            this.Column13.DefaultCellStyle = dataGridViewCellStyle14;
            this.Column13.HeaderText = "Kiwi ESCT";
            this.Column13.Name = "Column13";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "OtherESCT";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = null;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle15;
            this.Column7.HeaderText = "Other ESCT";
            this.Column7.Name = "Column7";
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "Checked By Employee";
            this.Column20.HeaderText = "CheckedByEmployee";
            this.Column20.Name = "Column20";
            this.Column20.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column21
            // 
            this.Column21.DataPropertyName = "ProcessedDateTime";
            dataGridViewCellStyle16.Format = "dd-MMM-yy";
            this.Column21.DefaultCellStyle = dataGridViewCellStyle16;
            this.Column21.HeaderText = "Processed";
            this.Column21.Name = "Column21";
            // 
            // tabPage_PayHoliday
            // 
            this.tabPage_PayHoliday.Controls.Add(this.groupBox5);
            this.tabPage_PayHoliday.Controls.Add(this.groupBox4);
            this.tabPage_PayHoliday.Controls.Add(this.groupBox3);
            this.tabPage_PayHoliday.Controls.Add(this.groupBox2);
            this.tabPage_PayHoliday.Controls.Add(this.groupBox1);
            this.tabPage_PayHoliday.Location = new System.Drawing.Point(4, 22);
            this.tabPage_PayHoliday.Name = "tabPage_PayHoliday";
            this.tabPage_PayHoliday.Size = new System.Drawing.Size(784, 270);
            this.tabPage_PayHoliday.TabIndex = 3;
            this.tabPage_PayHoliday.Text = "Payroll Holiday & Sick Details";
            this.tabPage_PayHoliday.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.label50);
            this.groupBox5.Controls.Add(this.decimalEdit2);
            this.groupBox5.Location = new System.Drawing.Point(0, 400);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(296, 54);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Alternate Leave";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(15, 19);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(131, 20);
            this.label50.TabIndex = 0;
            this.label50.Text = "Days Outstanding";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decimalEdit2
            // 
            this.decimalEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayAlternateDaysOutstanding", true));
            this.decimalEdit2.Location = new System.Drawing.Point(152, 19);
            this.decimalEdit2.Name = "decimalEdit2";
            this.decimalEdit2.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit2.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label54);
            this.groupBox4.Controls.Add(this.dateEdit6);
            this.groupBox4.Controls.Add(this.label53);
            this.groupBox4.Controls.Add(this.decimalEdit4);
            this.groupBox4.Controls.Add(this.label51);
            this.groupBox4.Controls.Add(this.dateEdit5);
            this.groupBox4.Controls.Add(this.label49);
            this.groupBox4.Controls.Add(this.decimalEdit1);
            this.groupBox4.Location = new System.Drawing.Point(323, 336);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(296, 118);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Long Service Leave";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(16, 39);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(131, 20);
            this.label54.TabIndex = 8;
            this.label54.Text = "Last Anniversary Date";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateEdit6
            // 
            this.dateEdit6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayLongServiceLastDate", true));
            this.dateEdit6.Location = new System.Drawing.Point(153, 39);
            this.dateEdit6.Name = "dateEdit6";
            this.dateEdit6.Size = new System.Drawing.Size(100, 20);
            this.dateEdit6.TabIndex = 9;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(16, 59);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(131, 20);
            this.label53.TabIndex = 6;
            this.label53.Text = "Entitlement in Days";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decimalEdit4
            // 
            this.decimalEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayLongServiceDays", true));
            this.decimalEdit4.Location = new System.Drawing.Point(153, 59);
            this.decimalEdit4.Name = "decimalEdit4";
            this.decimalEdit4.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit4.TabIndex = 7;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(16, 19);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(131, 20);
            this.label51.TabIndex = 4;
            this.label51.Text = "Next Anniversary Date";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateEdit5
            // 
            this.dateEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayLongServiceNextDate", true));
            this.dateEdit5.Location = new System.Drawing.Point(153, 19);
            this.dateEdit5.Name = "dateEdit5";
            this.dateEdit5.Size = new System.Drawing.Size(100, 20);
            this.dateEdit5.TabIndex = 5;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(16, 80);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(131, 20);
            this.label49.TabIndex = 0;
            this.label49.Text = "Days Outstanding";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decimalEdit1
            // 
            this.decimalEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayLongServiceDaysOutstanding", true));
            this.decimalEdit1.Location = new System.Drawing.Point(153, 79);
            this.decimalEdit1.Name = "decimalEdit1";
            this.decimalEdit1.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit1.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label52);
            this.groupBox3.Controls.Add(this.decimalEdit3);
            this.groupBox3.Location = new System.Drawing.Point(0, 336);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(296, 54);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Bereavement Leave";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(15, 19);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(131, 20);
            this.label52.TabIndex = 0;
            this.label52.Text = "Days Taken";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decimalEdit3
            // 
            this.decimalEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayBereavmentDaysTaken", true));
            this.decimalEdit3.Location = new System.Drawing.Point(152, 19);
            this.decimalEdit3.Name = "decimalEdit3";
            this.decimalEdit3.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit3.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.decimalEdit_PaySickDaysAvailable);
            this.groupBox2.Controls.Add(this.label58);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Controls.Add(this.dateEdit_PaySickAnniversaryDate);
            this.groupBox2.Controls.Add(this.decimalEdit_PaySickDaysOutstanding);
            this.groupBox2.Controls.Add(this.decimalEdit_PaySickDaysTakenThisYear);
            this.groupBox2.Controls.Add(this.decimalEdit_PaySickDaysPerYear);
            this.groupBox2.Location = new System.Drawing.Point(0, 203);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(784, 122);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sick Pay";
            // 
            // decimalEdit_PaySickDaysAvailable
            // 
            this.decimalEdit_PaySickDaysAvailable.BackColor = System.Drawing.Color.DimGray;
            this.decimalEdit_PaySickDaysAvailable.ForeColor = System.Drawing.Color.Magenta;
            this.decimalEdit_PaySickDaysAvailable.Location = new System.Drawing.Point(439, 87);
            this.decimalEdit_PaySickDaysAvailable.Name = "decimalEdit_PaySickDaysAvailable";
            this.decimalEdit_PaySickDaysAvailable.ReadOnly = true;
            this.decimalEdit_PaySickDaysAvailable.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit_PaySickDaysAvailable.TabIndex = 9;
            this.decimalEdit_PaySickDaysAvailable.TabStop = false;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(302, 86);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(131, 20);
            this.label58.TabIndex = 8;
            this.label58.Text = "Days available";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(302, 66);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(131, 20);
            this.label34.TabIndex = 6;
            this.label34.Text = "Days taken this year";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(302, 46);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(131, 20);
            this.label40.TabIndex = 4;
            this.label40.Text = "Days Outstanding";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(15, 66);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(131, 20);
            this.label25.TabIndex = 2;
            this.label25.Text = "Anniversary Date";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(15, 46);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(131, 20);
            this.label46.TabIndex = 0;
            this.label46.Text = "Entitlement in Days / Year";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateEdit_PaySickAnniversaryDate
            // 
            this.dateEdit_PaySickAnniversaryDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PaySickAnniversaryDate", true));
            this.dateEdit_PaySickAnniversaryDate.Location = new System.Drawing.Point(152, 66);
            this.dateEdit_PaySickAnniversaryDate.Name = "dateEdit_PaySickAnniversaryDate";
            this.dateEdit_PaySickAnniversaryDate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_PaySickAnniversaryDate.TabIndex = 3;
            // 
            // decimalEdit_PaySickDaysOutstanding
            // 
            this.decimalEdit_PaySickDaysOutstanding.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PaySickDaysOutstanding", true));
            this.decimalEdit_PaySickDaysOutstanding.Location = new System.Drawing.Point(439, 46);
            this.decimalEdit_PaySickDaysOutstanding.Name = "decimalEdit_PaySickDaysOutstanding";
            this.decimalEdit_PaySickDaysOutstanding.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit_PaySickDaysOutstanding.TabIndex = 5;
            // 
            // decimalEdit_PaySickDaysTakenThisYear
            // 
            this.decimalEdit_PaySickDaysTakenThisYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PaySickDaysTakenThisYear", true));
            this.decimalEdit_PaySickDaysTakenThisYear.Location = new System.Drawing.Point(439, 67);
            this.decimalEdit_PaySickDaysTakenThisYear.Name = "decimalEdit_PaySickDaysTakenThisYear";
            this.decimalEdit_PaySickDaysTakenThisYear.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit_PaySickDaysTakenThisYear.TabIndex = 7;
            // 
            // decimalEdit_PaySickDaysPerYear
            // 
            this.decimalEdit_PaySickDaysPerYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PaySickDaysPerYear", true));
            this.decimalEdit_PaySickDaysPerYear.Location = new System.Drawing.Point(152, 46);
            this.decimalEdit_PaySickDaysPerYear.Name = "decimalEdit_PaySickDaysPerYear";
            this.decimalEdit_PaySickDaysPerYear.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit_PaySickDaysPerYear.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.decimalEdit_PayHolidayDaysAvailable);
            this.groupBox1.Controls.Add(this.label59);
            this.groupBox1.Controls.Add(this.label56);
            this.groupBox1.Controls.Add(this.decimalEdit_DaysAccruedToToday);
            this.groupBox1.Controls.Add(this.dateEdit_PayHolidayAnniversaryDate);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.moneyEdit_PayHolidayAmountPaidInAdvance);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.decimalEdit_PayHolidayDaysOutstanding);
            this.groupBox1.Controls.Add(this.decimalEdit_PayHolidayDaysTakenInAdvance);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.decimalEdit_PayHolidayGrossTaxableThisYear);
            this.groupBox1.Controls.Add(this.decimalEdit_PayHolidayUnitsWorkedThisYear);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.decimalEdit_PayHolidayGrossTaxableLastYear);
            this.groupBox1.Controls.Add(this.decimalEdit_PayHolidayDaysPerYear);
            this.groupBox1.Controls.Add(this.decimalEdit_PayHolidayUnitsWorkedLastYear);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 194);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Holiday Pay Calculation Details";
            // 
            // decimalEdit_PayHolidayDaysAvailable
            // 
            this.decimalEdit_PayHolidayDaysAvailable.BackColor = System.Drawing.Color.DimGray;
            this.decimalEdit_PayHolidayDaysAvailable.ForeColor = System.Drawing.Color.Magenta;
            this.decimalEdit_PayHolidayDaysAvailable.Location = new System.Drawing.Point(152, 164);
            this.decimalEdit_PayHolidayDaysAvailable.Name = "decimalEdit_PayHolidayDaysAvailable";
            this.decimalEdit_PayHolidayDaysAvailable.ReadOnly = true;
            this.decimalEdit_PayHolidayDaysAvailable.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit_PayHolidayDaysAvailable.TabIndex = 10;
            this.decimalEdit_PayHolidayDaysAvailable.TabStop = false;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(15, 163);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(131, 20);
            this.label59.TabIndex = 20;
            this.label59.Text = "Days available";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(15, 95);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(131, 20);
            this.label56.TabIndex = 19;
            this.label56.Text = "Days Accrued to today";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decimalEdit_DaysAccruedToToday
            // 
            this.decimalEdit_DaysAccruedToToday.BackColor = System.Drawing.Color.DimGray;
            this.decimalEdit_DaysAccruedToToday.ForeColor = System.Drawing.Color.Magenta;
            this.decimalEdit_DaysAccruedToToday.Location = new System.Drawing.Point(152, 96);
            this.decimalEdit_DaysAccruedToToday.Name = "decimalEdit_DaysAccruedToToday";
            this.decimalEdit_DaysAccruedToToday.ReadOnly = true;
            this.decimalEdit_DaysAccruedToToday.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit_DaysAccruedToToday.TabIndex = 6;
            this.decimalEdit_DaysAccruedToToday.TabStop = false;
            // 
            // dateEdit_PayHolidayAnniversaryDate
            // 
            this.dateEdit_PayHolidayAnniversaryDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayHolidayAnniversaryDate", true));
            this.dateEdit_PayHolidayAnniversaryDate.Location = new System.Drawing.Point(152, 44);
            this.dateEdit_PayHolidayAnniversaryDate.Name = "dateEdit_PayHolidayAnniversaryDate";
            this.dateEdit_PayHolidayAnniversaryDate.Size = new System.Drawing.Size(91, 20);
            this.dateEdit_PayHolidayAnniversaryDate.TabIndex = 3;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(15, 43);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(131, 20);
            this.label39.TabIndex = 2;
            this.label39.Text = "Anniversary Date";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // moneyEdit_PayHolidayAmountPaidInAdvance
            // 
            this.moneyEdit_PayHolidayAmountPaidInAdvance.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayHolidayAmountPaidInAdvance", true));
            this.moneyEdit_PayHolidayAmountPaidInAdvance.Location = new System.Drawing.Point(152, 144);
            this.moneyEdit_PayHolidayAmountPaidInAdvance.Name = "moneyEdit_PayHolidayAmountPaidInAdvance";
            this.moneyEdit_PayHolidayAmountPaidInAdvance.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_PayHolidayAmountPaidInAdvance.TabIndex = 9;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(15, 143);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(131, 20);
            this.label38.TabIndex = 8;
            this.label38.Text = "Amount Paid In Advance";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decimalEdit_PayHolidayDaysOutstanding
            // 
            this.decimalEdit_PayHolidayDaysOutstanding.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayHolidayDaysOutstanding", true));
            this.decimalEdit_PayHolidayDaysOutstanding.Location = new System.Drawing.Point(152, 70);
            this.decimalEdit_PayHolidayDaysOutstanding.Name = "decimalEdit_PayHolidayDaysOutstanding";
            this.decimalEdit_PayHolidayDaysOutstanding.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit_PayHolidayDaysOutstanding.TabIndex = 5;
            // 
            // decimalEdit_PayHolidayDaysTakenInAdvance
            // 
            this.decimalEdit_PayHolidayDaysTakenInAdvance.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayHolidayDaysTakenInAdvance", true));
            this.decimalEdit_PayHolidayDaysTakenInAdvance.Location = new System.Drawing.Point(152, 124);
            this.decimalEdit_PayHolidayDaysTakenInAdvance.Name = "decimalEdit_PayHolidayDaysTakenInAdvance";
            this.decimalEdit_PayHolidayDaysTakenInAdvance.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit_PayHolidayDaysTakenInAdvance.TabIndex = 7;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(15, 123);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(131, 20);
            this.label32.TabIndex = 6;
            this.label32.Text = "Days In Advance";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(15, 69);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(131, 20);
            this.label31.TabIndex = 4;
            this.label31.Text = "Days Outstanding";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decimalEdit_PayHolidayGrossTaxableThisYear
            // 
            this.decimalEdit_PayHolidayGrossTaxableThisYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayHolidayGrossTaxableThisYear", true));
            this.decimalEdit_PayHolidayGrossTaxableThisYear.Location = new System.Drawing.Point(433, 84);
            this.decimalEdit_PayHolidayGrossTaxableThisYear.Name = "decimalEdit_PayHolidayGrossTaxableThisYear";
            this.decimalEdit_PayHolidayGrossTaxableThisYear.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit_PayHolidayGrossTaxableThisYear.TabIndex = 15;
            // 
            // decimalEdit_PayHolidayUnitsWorkedThisYear
            // 
            this.decimalEdit_PayHolidayUnitsWorkedThisYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayHolidayUnitsWorkedThisYear", true));
            this.decimalEdit_PayHolidayUnitsWorkedThisYear.Location = new System.Drawing.Point(433, 104);
            this.decimalEdit_PayHolidayUnitsWorkedThisYear.Name = "decimalEdit_PayHolidayUnitsWorkedThisYear";
            this.decimalEdit_PayHolidayUnitsWorkedThisYear.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit_PayHolidayUnitsWorkedThisYear.TabIndex = 17;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(308, 103);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(125, 20);
            this.label29.TabIndex = 16;
            this.label29.Text = "Units Worked This Year";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(308, 83);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(125, 20);
            this.label28.TabIndex = 14;
            this.label28.Text = "Gross This Year";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(308, 23);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(125, 20);
            this.label26.TabIndex = 10;
            this.label26.Text = "Gross Last Year";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decimalEdit_PayHolidayGrossTaxableLastYear
            // 
            this.decimalEdit_PayHolidayGrossTaxableLastYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayHolidayGrossTaxableLastYear", true));
            this.decimalEdit_PayHolidayGrossTaxableLastYear.Location = new System.Drawing.Point(433, 24);
            this.decimalEdit_PayHolidayGrossTaxableLastYear.Name = "decimalEdit_PayHolidayGrossTaxableLastYear";
            this.decimalEdit_PayHolidayGrossTaxableLastYear.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit_PayHolidayGrossTaxableLastYear.TabIndex = 11;
            // 
            // decimalEdit_PayHolidayDaysPerYear
            // 
            this.decimalEdit_PayHolidayDaysPerYear.BackColor = System.Drawing.Color.White;
            this.decimalEdit_PayHolidayDaysPerYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayHolidayDaysPerYear", true));
            this.decimalEdit_PayHolidayDaysPerYear.Location = new System.Drawing.Point(152, 24);
            this.decimalEdit_PayHolidayDaysPerYear.Name = "decimalEdit_PayHolidayDaysPerYear";
            this.decimalEdit_PayHolidayDaysPerYear.Size = new System.Drawing.Size(57, 20);
            this.decimalEdit_PayHolidayDaysPerYear.TabIndex = 1;
            // 
            // decimalEdit_PayHolidayUnitsWorkedLastYear
            // 
            this.decimalEdit_PayHolidayUnitsWorkedLastYear.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Staff, "PayHolidayUnitsWorkedLastYear", true));
            this.decimalEdit_PayHolidayUnitsWorkedLastYear.Location = new System.Drawing.Point(433, 44);
            this.decimalEdit_PayHolidayUnitsWorkedLastYear.Name = "decimalEdit_PayHolidayUnitsWorkedLastYear";
            this.decimalEdit_PayHolidayUnitsWorkedLastYear.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit_PayHolidayUnitsWorkedLastYear.TabIndex = 13;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(15, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(131, 20);
            this.label24.TabIndex = 0;
            this.label24.Text = "Entitlement in Days / Year";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(308, 43);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(125, 20);
            this.label27.TabIndex = 12;
            this.label27.Text = "Units Worked Last Year";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_Communications
            // 
            this.tabPage_Communications.Controls.Add(this.dataGridViewBase_Communications);
            this.tabPage_Communications.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Communications.Name = "tabPage_Communications";
            this.tabPage_Communications.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Communications.Size = new System.Drawing.Size(784, 270);
            this.tabPage_Communications.TabIndex = 4;
            this.tabPage_Communications.Text = "Pay Documents / Communications";
            this.tabPage_Communications.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBase_Communications
            // 
            this.dataGridViewBase_Communications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_Communications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Communications.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column23,
            this.Column22});
            this.dataGridViewBase_Communications.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase_Communications.Name = "dataGridViewBase_Communications";
            this.dataGridViewBase_Communications.Size = new System.Drawing.Size(781, 488);
            this.dataGridViewBase_Communications.TabIndex = 0;
            this.dataGridViewBase_Communications.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBase_Communications_CellDoubleClick);
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Date";
            dataGridViewCellStyle17.Format = "dd-MMM-yy";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle17;
            this.Column8.HeaderText = "Date";
            this.Column8.Name = "Column8";
            // 
            // Column23
            // 
            this.Column23.DataPropertyName = "CommunicationTypeDescription";
            this.Column23.FillWeight = 300F;
            this.Column23.HeaderText = "Type";
            this.Column23.Name = "Column23";
            // 
            // Column22
            // 
            this.Column22.DataPropertyName = "Description";
            this.Column22.FillWeight = 300F;
            this.Column22.HeaderText = "Description";
            this.Column22.Name = "Column22";
            // 
            // PayStaffEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_Audit);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayStaffEdit";
            this.Text = "Staff";
            this.Load += new System.EventHandler(this.StaffEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Audit, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Staff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_General.ResumeLayout(false);
            this.tabPage_General.PerformLayout();
            this.tabPage_PayStandard.ResumeLayout(false);
            this.tabPage_PayStandard.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PayStandard)).EndInit();
            this.tabPage_PayDetail.ResumeLayout(false);
            this.tabPage_PayDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PayDetail)).EndInit();
            this.tabPage_PayHoliday.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_Communications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Communications)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource_Staff;
        private SwitchEdit switchEdit_Active;
        private NameEdit nameEdit1;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private UpperCaseEdit upperCaseEdit2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private BranchLookUp branchLookUp1;
        private MemoEdit memoEdit1;
        private MemoEdit memoEdit2;
        private DateEdit dateEdit1;
        private DateEdit dateEdit2;
        private DateEdit dateEdit3;
        private DataGridViewBase dataGridViewBase1;
        private ContactPointLookUp contactPointLookUp_Actual;
        private System.Windows.Forms.Label label11;
        private Button button_Actual;
        private Button button_Postal;
        private System.Windows.Forms.Label label10;
        private ContactPointLookUp contactPointLookUp_Postal;
        private Button button_Home;
        private System.Windows.Forms.Label label12;
        private ContactPointLookUp contactPointLookUp_Home;
        private Button button_Fax;
        private System.Windows.Forms.Label label13;
        private ContactPointLookUp contactPointLookUp_Fax;
        private Button button_Mobile;
        private System.Windows.Forms.Label label14;
        private ContactPointLookUp contactPointLookUp_Mobile;
        private Button button_Work;
        private System.Windows.Forms.Label label15;
        private ContactPointLookUp contactPointLookUp_Work;
        private Button button_Email;
        private System.Windows.Forms.Label label16;
        private ContactPointLookUp contactPointLookUp_Email;
        private Button button_Preferred;
        private System.Windows.Forms.Label label17;
        private ContactPointLookUp contactPointLookUp_Preferred;
        private Button button_Audit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeliveryAddress;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_General;
        private System.Windows.Forms.TabPage tabPage_PayStandard;
        private DataGridViewBase dataGridViewBase_PayStandard;
        private RateEdit rateEdit1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage_PayDetail;
        private DataGridViewBase dataGridViewBase_PayDetail;
        private PayGroupLookUp payGroupLookUp1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private StaffLookup staffLookup1;
        private System.Windows.Forms.Label label22;
        private ContactPointLookUp contactPointLookUp1;
        private System.Windows.Forms.Label label23;
        private RateEdit rateEdit2;
        private System.Windows.Forms.TabPage tabPage_PayHoliday;
        private DecimalEdit decimalEdit_PayHolidayGrossTaxableLastYear;
        private System.Windows.Forms.Label label26;
        private DecimalEdit decimalEdit_PaySickDaysPerYear;
        private DecimalEdit decimalEdit_PayHolidayDaysPerYear;
        private System.Windows.Forms.Label label24;
        private DecimalEdit decimalEdit_PayHolidayUnitsWorkedLastYear;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DecimalEdit decimalEdit_PayHolidayUnitsWorkedThisYear;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private DecimalEdit decimalEdit_PayHolidayGrossTaxableThisYear;
        private DecimalEdit decimalEdit_PayHolidayDaysOutstanding;
        private DecimalEdit decimalEdit_PayHolidayDaysTakenInAdvance;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private DecimalEdit decimalEdit_PaySickDaysOutstanding;
        private DecimalEdit decimalEdit_PaySickDaysTakenThisYear;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label30;
        private BaseCombo baseCombo_Salary;
        private BaseCombo baseCombo_Permanent;
        private BaseCombo baseCombo_FullTime;
        private BaseCombo baseCombo_Gender;
        private MoneyEdit moneyEdit_PayHolidayAmountPaidInAdvance;
        private System.Windows.Forms.Label label38;
        private DateEdit dateEdit_PayTaxYearEndDate;
        private System.Windows.Forms.Label label41;
        private DateEdit dateEdit_PaySickAnniversaryDate;
        private DateEdit dateEdit_PayHolidayAnniversaryDate;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private MoneyEdit moneyEdit_PayEmployerSuper31MarLastYear;
        private MoneyEdit moneyEdit_PayGrossTaxable31MarLastYear;
        private MoneyEdit moneyEdit_PayEmployerSuper31MarThisYear;
        private MoneyEdit moneyEdit_PayGrossTaxable31MarThisYear;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label34;
        private NameEdit nameEdit4;
        private NameEdit nameEdit3;
        private NameEdit nameEdit2;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label52;
        private DecimalEdit decimalEdit3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label49;
        private DecimalEdit decimalEdit1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label50;
        private DecimalEdit decimalEdit2;
        private System.Windows.Forms.Label label53;
        private DecimalEdit decimalEdit4;
        private System.Windows.Forms.Label label51;
        private DateEdit dateEdit5;
        private System.Windows.Forms.Label label54;
        private DateEdit dateEdit6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label55;
        private Button button_MakeOneOffPay;
        private DateEdit dateEdit_OneOffPayPeriodEndDate;
        private System.Windows.Forms.Label label56;
        private DecimalEdit decimalEdit_DaysAccruedToToday;
        private Button button_PreviewPayDetails;
        private DateEdit dateEdit_OneOffPayPayDate;
        private System.Windows.Forms.Label label57;
        private DecimalEdit decimalEdit_PaySickDaysAvailable;
        private System.Windows.Forms.Label label58;
        private DecimalEdit decimalEdit_PayHolidayDaysAvailable;
        private System.Windows.Forms.Label label59;
        private MoneyEdit moneyEdit1;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TabPage tabPage_Communications;
        private DataGridViewBase dataGridViewBase_Communications;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private DateEdit dateEdit4;
        private System.Windows.Forms.Label label21;
        private MoneyEdit moneyEdit2;
        private System.Windows.Forms.Label label61;
    }
}
