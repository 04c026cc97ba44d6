/*
 * Builds the form's eight tab pages, binds the edit controls to EntityDR properties through
 * entityDRBindingSource, and wires up the grid and button handlers.
 */
namespace Veldazo
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using DevExpress.XtraReports.UI;

	/// <summary>
	/// EntityEdit allows for editing of EntityDR and EntityDRs.
	/// </summary>
    public partial class EntityEdit : BaseEditForm
    {
        /// <summary>
        /// Layout stays suspended until every control is added, so positions are worked out once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityEdit));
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
            this.button_Audit = new System.Windows.Forms.Button();
            this.tabControl_Entity = new System.Windows.Forms.TabControl();
            this.tabPage_Summary = new System.Windows.Forms.TabPage();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tabPage_GeneralDetails = new System.Windows.Forms.TabPage();
            this.dateEdit_TradingAgreementSigned = new Veldazo.DateEdit();
            this.entityDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label44 = new System.Windows.Forms.Label();
            this.button_EditPrimaryContractPerson = new System.Windows.Forms.Button();
            this.button_ValidateIRDNumber = new System.Windows.Forms.Button();
            this.switchEdit_NationalEntity = new Veldazo.SwitchEdit();
            this.dateEdit_NextMarketingLetterDate = new Veldazo.DateEdit();
            this.letterMasterLookup_NextMarketlingLetter = new Veldazo.LetterMasterLookup();
            this.dateEditReadOnly_LastMarketingLetterDate = new Veldazo.DateEditReadOnly();
            this.letterMasterLookup_LastMarketingLetter = new Veldazo.LetterMasterLookup();
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.nameEdit_TaxDepartmentNo = new Veldazo.NameEdit();
            this.dateTimeReadOnly_EnteredDateTime = new Veldazo.DateTimeReadOnly();
            this.nameEdit_ExternalIdentityNo = new Veldazo.NameEdit();
            this.baseCombo_CreditRating = new Veldazo.BaseCombo();
            this.countryLookup_Country = new Veldazo.CountryLookup();
            this.staffLookup_Staff = new Veldazo.StaffLookup();
            this.branchLookUp_Branch = new Veldazo.BranchLookUp();
            this.withholdingTaxLookup_WithholdingTax = new Veldazo.WithholdingTaxLookup();
            this.occupationLookup_Occupation = new Veldazo.OccupationLookup();
            this.organisationLookup_Organisation = new Veldazo.OrganisationLookup();
            this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.nameEdit_TradingName = new Veldazo.NameEdit();
            this.upperCaseEdit_SecondaryCode = new Veldazo.UpperCaseEdit();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.nameEdit_CompanyOrganisationNo = new Veldazo.NameEdit();
            this.nameEdit_CompanyOrganisationName = new Veldazo.NameEdit();
            this.baseCombo_Type = new Veldazo.BaseCombo();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblTaxDepartmentNo = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblExternalIdentityNo = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblInceptionDate = new System.Windows.Forms.Label();
            this.lblOccupation = new System.Windows.Forms.Label();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblStaff = new System.Windows.Forms.Label();
            this.lblInternalNotes = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblTradingName = new System.Windows.Forms.Label();
            this.lblCompanyOrganisationNo = new System.Windows.Forms.Label();
            this.labelOrganisation = new System.Windows.Forms.Label();
            this.tabPage_ContactDetails = new System.Windows.Forms.TabPage();
            this.groupBox_ContactPoints = new System.Windows.Forms.GroupBox();
            this.generalTextEdit2 = new Veldazo.GeneralTextEdit();
            this.label45 = new System.Windows.Forms.Label();
            this.button_Postal_Clear = new System.Windows.Forms.Button();
            this.button_Actual_Clear = new System.Windows.Forms.Button();
            this.button_Preferred_Clear = new System.Windows.Forms.Button();
            this.button_Email_Clear = new System.Windows.Forms.Button();
            this.button_Fax_Clear = new System.Windows.Forms.Button();
            this.button_Mobile_Clear = new System.Windows.Forms.Button();
            this.button_Work_Clear = new System.Windows.Forms.Button();
            this.button_Home_Clear = new System.Windows.Forms.Button();
            this.button_Preferred = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Preferred = new Veldazo.ContactPointLookUp();
            this.button_Email = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Email = new Veldazo.ContactPointLookUp();
            this.button_Fax = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Fax = new Veldazo.ContactPointLookUp();
            this.button_Mobile = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Mobile = new Veldazo.ContactPointLookUp();
            this.button_Work = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Work = new Veldazo.ContactPointLookUp();
            this.button_Home = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Home = new Veldazo.ContactPointLookUp();
            this.button_Postal = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Postal = new Veldazo.ContactPointLookUp();
            this.button_Actual = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.contactPointLookUp_Actual = new Veldazo.ContactPointLookUp();
            this.dataGridViewBase_ContactPoints = new Veldazo.DataGridViewBase();
            this.Column8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_AddNewPerson = new System.Windows.Forms.GroupBox();
            this.generalTextEdit_QuickHomeEmail = new Veldazo.GeneralTextEdit();
            this.baseCombo_QuickAddressStatus = new Veldazo.BaseCombo();
            this.label27 = new System.Windows.Forms.Label();
            this.baseCombo_QuickMaritalStatus = new Veldazo.BaseCombo();
            this.label25 = new System.Windows.Forms.Label();
            this.countryLookup_QuickCountry = new Veldazo.CountryLookup();
            this.label24 = new System.Windows.Forms.Label();
            this.dateEdit_QuickBirthDate = new Veldazo.DateEdit();
            this.baseCombo_QuickGender = new Veldazo.BaseCombo();
            this.nameEdit_QuickMobilePhone = new Veldazo.NameEdit();
            this.nameEdit_QuickWorkFax = new Veldazo.NameEdit();
            this.nameEdit_QuickHomePhone = new Veldazo.NameEdit();
            this.nameEdit_QuickWorkPhone = new Veldazo.NameEdit();
            this.nameEdit_QuickPosition = new Veldazo.NameEdit();
            this.nameEdit_QuickSalutation = new Veldazo.NameEdit();
            this.nameEdit_QuickFamilyName = new Veldazo.NameEdit();
            this.nameEdit_QuickMiddleNames = new Veldazo.NameEdit();
            this.nameEdit_QuickGivenName = new Veldazo.NameEdit();
            this.nameEdit_QuickTitle = new Veldazo.NameEdit();
            this.button_AddIndividual = new System.Windows.Forms.Button();
            this.button_AddTrustee = new System.Windows.Forms.Button();
            this.button_AddDirector = new System.Windows.Forms.Button();
            this.button_AddAlias = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button_SetPrimaryContact = new System.Windows.Forms.Button();
            this.button_EditSelectedPerson = new System.Windows.Forms.Button();
            this.dataGridViewBase_EntityXPerson = new Veldazo.DataGridViewBase();
            this.colPersonType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPerson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrimaryContact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage_Communications = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_CreateLetter = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.letterMasterLookup_LetterMaster = new Veldazo.LetterMasterLookup();
            this.communicationTypeLookup_CommunicationType = new Veldazo.CommunicationTypeLookup();
            this.nameEdit_CommunicationKeyword = new Veldazo.NameEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_CommunicationSearch = new System.Windows.Forms.Button();
            this.dataGridViewBase_Communication = new Veldazo.DataGridViewBase();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnteredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeleteDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage_EntityGroups = new System.Windows.Forms.TabPage();
            this.groupBox_ManageEntityGroup = new System.Windows.Forms.GroupBox();
            this.button_RemoveSelectedEntityGroup = new System.Windows.Forms.Button();
            this.button_AddEntityGroupToEntity = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.entityGroupLookup_EntityGroup = new Veldazo.EntityGroupLookup();
            this.dataGridViewBase_EntityGroup = new Veldazo.DataGridViewBase();
            this.colEntityGroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEntityGroupDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEntityGroupActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage_BankAccounts = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_UpdatePayableBankAccounts = new System.Windows.Forms.Button();
            this.generalTextEdit_DirectCreditDetails = new Veldazo.GeneralTextEdit();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.groupBox_BankAccount = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button_AddBankAccount = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.nameEdit_SuffixNo = new Veldazo.NameEdit();
            this.nameEdit_BankName = new Veldazo.NameEdit();
            this.nameEdit_AccountNo = new Veldazo.NameEdit();
            this.nameEdit_BranchName = new Veldazo.NameEdit();
            this.label28 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.nameEdit_BranchNo = new Veldazo.NameEdit();
            this.nameEdit_AccountName = new Veldazo.NameEdit();
            this.label30 = new System.Windows.Forms.Label();
            this.currencyLookUp1 = new Veldazo.CurrencyLookUp();
            this.nameEdit_BankNo = new Veldazo.NameEdit();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.dataGridViewBase_BankAccount = new Veldazo.DataGridViewBase();
            this.colBankName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBranchName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBranch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_Accounts = new System.Windows.Forms.TabPage();
            this.dataGridViewBase_EntityAccount = new Veldazo.DataGridViewBase();
            this.colAccountCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountInternalNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountLastSettlorTransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountLastSettlorTransactionAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountOpenedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountClosedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_PPSR = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_RegisterFinanceStatmenet = new System.Windows.Forms.Button();
            this.button_CreateFinanceStatement = new System.Windows.Forms.Button();
            this.dataGridViewBase_PPSRDebtor = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactPointDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl_Entity.SuspendLayout();
            this.tabPage_Summary.SuspendLayout();
            this.tabPage_GeneralDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.entityDRBindingSource)).BeginInit();
            this.tabPage_ContactDetails.SuspendLayout();
            this.groupBox_ContactPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ContactPoints)).BeginInit();
            this.groupBox_AddNewPerson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_EntityXPerson)).BeginInit();
            this.tabPage_Communications.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Communication)).BeginInit();
            this.tabPage_EntityGroups.SuspendLayout();
            this.groupBox_ManageEntityGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_EntityGroup)).BeginInit();
            this.tabPage_BankAccounts.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_BankAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_BankAccount)).BeginInit();
            this.tabPage_Accounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_EntityAccount)).BeginInit();
            this.tabPage_PPSR.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PPSRDebtor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactPointDRBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(680, 548);
            // 
            // button_Accept
            // 
            this.button_Accept.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(580, 548);
            // 
            // button_Audit
            // 
            this.button_Audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Audit.BackColor = System.Drawing.Color.White;
            this.button_Audit.Location = new System.Drawing.Point(474, 548);
            this.button_Audit.Name = "button_Audit";
            this.button_Audit.Size = new System.Drawing.Size(100, 22);
            this.button_Audit.TabIndex = 121;
            this.button_Audit.Text = "Audit";
            this.button_Audit.UseVisualStyleBackColor = true;
            this.button_Audit.Click += new System.EventHandler(this.button_Audit_Click);
            // 
            // tabControl_Entity
            // 
            this.tabControl_Entity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Entity.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl_Entity.Controls.Add(this.tabPage_Summary);
            this.tabControl_Entity.Controls.Add(this.tabPage_GeneralDetails);
            this.tabControl_Entity.Controls.Add(this.tabPage_ContactDetails);
            this.tabControl_Entity.Controls.Add(this.tabPage_Communications);
            this.tabControl_Entity.Controls.Add(this.tabPage_EntityGroups);
            this.tabControl_Entity.Controls.Add(this.tabPage_BankAccounts);
            this.tabControl_Entity.Controls.Add(this.tabPage_Accounts);
            this.tabControl_Entity.Controls.Add(this.tabPage_PPSR);
            this.tabControl_Entity.Location = new System.Drawing.Point(0, 1);
            this.tabControl_Entity.Name = "tabControl_Entity";
            this.tabControl_Entity.SelectedIndex = 0;
            this.tabControl_Entity.Size = new System.Drawing.Size(792, 541);
            this.tabControl_Entity.TabIndex = 0;
            // 
            // tabPage_Summary
            // 
            this.tabPage_Summary.Controls.Add(this.webBrowser1);
            this.tabPage_Summary.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Summary.Name = "tabPage_Summary";
            this.tabPage_Summary.Size = new System.Drawing.Size(784, 512);
            this.tabPage_Summary.TabIndex = 8;
            this.tabPage_Summary.Text = "Summary";
            this.tabPage_Summary.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(784, 512);
            this.webBrowser1.TabIndex = 0;
            // 
            // tabPage_GeneralDetails
            // 
            this.tabPage_GeneralDetails.Controls.Add(this.dateEdit_TradingAgreementSigned);
            this.tabPage_GeneralDetails.Controls.Add(this.label44);
            this.tabPage_GeneralDetails.Controls.Add(this.button_EditPrimaryContractPerson);
            this.tabPage_GeneralDetails.Controls.Add(this.button_ValidateIRDNumber);
            this.tabPage_GeneralDetails.Controls.Add(this.switchEdit_NationalEntity);
            this.tabPage_GeneralDetails.Controls.Add(this.dateEdit_NextMarketingLetterDate);
            this.tabPage_GeneralDetails.Controls.Add(this.letterMasterLookup_NextMarketlingLetter);
            this.tabPage_GeneralDetails.Controls.Add(this.dateEditReadOnly_LastMarketingLetterDate);
            this.tabPage_GeneralDetails.Controls.Add(this.letterMasterLookup_LastMarketingLetter);
            this.tabPage_GeneralDetails.Controls.Add(this.generalTextEdit1);
            this.tabPage_GeneralDetails.Controls.Add(this.nameEdit_TaxDepartmentNo);
            this.tabPage_GeneralDetails.Controls.Add(this.dateTimeReadOnly_EnteredDateTime);
            this.tabPage_GeneralDetails.Controls.Add(this.nameEdit_ExternalIdentityNo);
            this.tabPage_GeneralDetails.Controls.Add(this.baseCombo_CreditRating);
            this.tabPage_GeneralDetails.Controls.Add(this.countryLookup_Country);
            this.tabPage_GeneralDetails.Controls.Add(this.staffLookup_Staff);
            this.tabPage_GeneralDetails.Controls.Add(this.branchLookUp_Branch);
            this.tabPage_GeneralDetails.Controls.Add(this.withholdingTaxLookup_WithholdingTax);
            this.tabPage_GeneralDetails.Controls.Add(this.occupationLookup_Occupation);
            this.tabPage_GeneralDetails.Controls.Add(this.organisationLookup_Organisation);
            this.tabPage_GeneralDetails.Controls.Add(this.memoEdit_InternalNotes);
            this.tabPage_GeneralDetails.Controls.Add(this.switchEdit_Active);
            this.tabPage_GeneralDetails.Controls.Add(this.nameEdit_TradingName);
            this.tabPage_GeneralDetails.Controls.Add(this.upperCaseEdit_SecondaryCode);
            this.tabPage_GeneralDetails.Controls.Add(this.upperCaseEdit_Code);
            this.tabPage_GeneralDetails.Controls.Add(this.nameEdit_CompanyOrganisationNo);
            this.tabPage_GeneralDetails.Controls.Add(this.nameEdit_CompanyOrganisationName);
            this.tabPage_GeneralDetails.Controls.Add(this.baseCombo_Type);
            this.tabPage_GeneralDetails.Controls.Add(this.label10);
            this.tabPage_GeneralDetails.Controls.Add(this.label9);
            this.tabPage_GeneralDetails.Controls.Add(this.label8);
            this.tabPage_GeneralDetails.Controls.Add(this.label6);
            this.tabPage_GeneralDetails.Controls.Add(this.label4);
            this.tabPage_GeneralDetails.Controls.Add(this.label26);
            this.tabPage_GeneralDetails.Controls.Add(this.label16);
            this.tabPage_GeneralDetails.Controls.Add(this.lblCode);
            this.tabPage_GeneralDetails.Controls.Add(this.lblTaxDepartmentNo);
            this.tabPage_GeneralDetails.Controls.Add(this.lblPassword);
            this.tabPage_GeneralDetails.Controls.Add(this.lblExternalIdentityNo);
            this.tabPage_GeneralDetails.Controls.Add(this.lblCountry);
            this.tabPage_GeneralDetails.Controls.Add(this.lblInceptionDate);
            this.tabPage_GeneralDetails.Controls.Add(this.lblOccupation);
            this.tabPage_GeneralDetails.Controls.Add(this.lblBranch);
            this.tabPage_GeneralDetails.Controls.Add(this.lblStaff);
            this.tabPage_GeneralDetails.Controls.Add(this.lblInternalNotes);
            this.tabPage_GeneralDetails.Controls.Add(this.lblDescription);
            this.tabPage_GeneralDetails.Controls.Add(this.lblTradingName);
            this.tabPage_GeneralDetails.Controls.Add(this.lblCompanyOrganisationNo);
            this.tabPage_GeneralDetails.Controls.Add(this.labelOrganisation);
            this.tabPage_GeneralDetails.Location = new System.Drawing.Point(4, 25);
            this.tabPage_GeneralDetails.Name = "tabPage_GeneralDetails";
            this.tabPage_GeneralDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_GeneralDetails.Size = new System.Drawing.Size(784, 512);
            this.tabPage_GeneralDetails.TabIndex = 1;
            this.tabPage_GeneralDetails.Text = "General Details";
            this.tabPage_GeneralDetails.UseVisualStyleBackColor = true;
            // 
            // dateEdit_TradingAgreementSigned
            // 
            this.dateEdit_TradingAgreementSigned.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "DateTradingAgreementSigned", true));
            this.dateEdit_TradingAgreementSigned.Location = new System.Drawing.Point(269, 426);
            this.dateEdit_TradingAgreementSigned.Name = "dateEdit_TradingAgreementSigned";
            this.dateEdit_TradingAgreementSigned.Size = new System.Drawing.Size(148, 20);
            this.dateEdit_TradingAgreementSigned.TabIndex = 35;
            // 
            // entityDRBindingSource
            // 
            this.entityDRBindingSource.DataSource = typeof(Veldazo.EntityDR);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(269, 406);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(148, 20);
            this.label44.TabIndex = 35;
            this.label44.Text = "Trading Agreement Signed";
            this.label44.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_EditPrimaryContractPerson
            // 
            this.button_EditPrimaryContractPerson.BackColor = System.Drawing.Color.White;
            this.button_EditPrimaryContractPerson.Location = new System.Drawing.Point(175, 82);
            this.button_EditPrimaryContractPerson.Name = "button_EditPrimaryContractPerson";
            this.button_EditPrimaryContractPerson.Size = new System.Drawing.Size(256, 23);
            this.button_EditPrimaryContractPerson.TabIndex = 9;
            this.button_EditPrimaryContractPerson.Text = "Edit Primary Contact Person";
            this.button_EditPrimaryContractPerson.UseVisualStyleBackColor = true;
            this.button_EditPrimaryContractPerson.Click += new System.EventHandler(this.button_EditPrimaryContractPerson_Click);
            // 
            // button_ValidateIRDNumber
            // 
            this.button_ValidateIRDNumber.BackColor = System.Drawing.Color.White;
            this.button_ValidateIRDNumber.Location = new System.Drawing.Point(269, 327);
            this.button_ValidateIRDNumber.Name = "button_ValidateIRDNumber";
            this.button_ValidateIRDNumber.Size = new System.Drawing.Size(155, 23);
            this.button_ValidateIRDNumber.TabIndex = 34;
            this.button_ValidateIRDNumber.TabStop = false;
            this.button_ValidateIRDNumber.Text = "Validate IRD No.";
            this.button_ValidateIRDNumber.UseVisualStyleBackColor = true;
            this.button_ValidateIRDNumber.Click += new System.EventHandler(this.button_ValidateIRDNumber_Click);
            // 
            // switchEdit_NationalEntity
            // 
            this.switchEdit_NationalEntity.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.entityDRBindingSource, "NationalEntity", true));
            this.switchEdit_NationalEntity.Location = new System.Drawing.Point(445, 386);
            this.switchEdit_NationalEntity.Name = "switchEdit_NationalEntity";
            this.switchEdit_NationalEntity.Size = new System.Drawing.Size(234, 20);
            this.switchEdit_NationalEntity.TabIndex = 44;
            this.switchEdit_NationalEntity.Text = "National Entity (Not Branch Specific)";
            this.switchEdit_NationalEntity.UseVisualStyleBackColor = true;
            // 
            // dateEdit_NextMarketingLetterDate
            // 
            this.dateEdit_NextMarketingLetterDate.BackColor = System.Drawing.Color.White;
            this.dateEdit_NextMarketingLetterDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "NextMarketingLetterDate", true));
            this.dateEdit_NextMarketingLetterDate.Location = new System.Drawing.Point(445, 346);
            this.dateEdit_NextMarketingLetterDate.Name = "dateEdit_NextMarketingLetterDate";
            this.dateEdit_NextMarketingLetterDate.Size = new System.Drawing.Size(148, 20);
            this.dateEdit_NextMarketingLetterDate.TabIndex = 43;
            // 
            // letterMasterLookup_NextMarketlingLetter
            // 
            this.letterMasterLookup_NextMarketlingLetter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "NextMarketingLetter", true));
            this.letterMasterLookup_NextMarketlingLetter.IntValue = 0;
            this.letterMasterLookup_NextMarketlingLetter.Location = new System.Drawing.Point(445, 306);
            this.letterMasterLookup_NextMarketlingLetter.Name = "letterMasterLookup_NextMarketlingLetter";
            this.letterMasterLookup_NextMarketlingLetter.ReadOnly = false;
            this.letterMasterLookup_NextMarketlingLetter.Size = new System.Drawing.Size(276, 20);
            this.letterMasterLookup_NextMarketlingLetter.TabIndex = 41;
            this.letterMasterLookup_NextMarketlingLetter.Value = 0;
            // 
            // dateEditReadOnly_LastMarketingLetterDate
            // 
            this.dateEditReadOnly_LastMarketingLetterDate.BackColor = System.Drawing.Color.White;
            this.dateEditReadOnly_LastMarketingLetterDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "LastMarketingLetterDate", true));
            this.dateEditReadOnly_LastMarketingLetterDate.Location = new System.Drawing.Point(445, 268);
            this.dateEditReadOnly_LastMarketingLetterDate.Name = "dateEditReadOnly_LastMarketingLetterDate";
            this.dateEditReadOnly_LastMarketingLetterDate.ReadOnly = true;
            this.dateEditReadOnly_LastMarketingLetterDate.Size = new System.Drawing.Size(148, 20);
            this.dateEditReadOnly_LastMarketingLetterDate.TabIndex = 39;
            this.dateEditReadOnly_LastMarketingLetterDate.TabStop = false;
            // 
            // letterMasterLookup_LastMarketingLetter
            // 
            this.letterMasterLookup_LastMarketingLetter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "LastMarketingLetter", true));
            this.letterMasterLookup_LastMarketingLetter.IntValue = 0;
            this.letterMasterLookup_LastMarketingLetter.Location = new System.Drawing.Point(445, 226);
            this.letterMasterLookup_LastMarketingLetter.Name = "letterMasterLookup_LastMarketingLetter";
            this.letterMasterLookup_LastMarketingLetter.ReadOnly = true;
            this.letterMasterLookup_LastMarketingLetter.Size = new System.Drawing.Size(276, 20);
            this.letterMasterLookup_LastMarketingLetter.TabIndex = 37;
            this.letterMasterLookup_LastMarketingLetter.Value = 0;
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.BackColor = System.Drawing.Color.White;
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "Password", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(269, 386);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(155, 20);
            this.generalTextEdit1.TabIndex = 34;
            // 
            // nameEdit_TaxDepartmentNo
            // 
            this.nameEdit_TaxDepartmentNo.BackColor = System.Drawing.Color.White;
            this.nameEdit_TaxDepartmentNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "TaxDepartmentNo", true));
            this.nameEdit_TaxDepartmentNo.Location = new System.Drawing.Point(269, 306);
            this.nameEdit_TaxDepartmentNo.Name = "nameEdit_TaxDepartmentNo";
            this.nameEdit_TaxDepartmentNo.Size = new System.Drawing.Size(155, 20);
            this.nameEdit_TaxDepartmentNo.TabIndex = 33;
            // 
            // dateTimeReadOnly_EnteredDateTime
            // 
            this.dateTimeReadOnly_EnteredDateTime.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly_EnteredDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "EnteredDateTime", true));
            this.dateTimeReadOnly_EnteredDateTime.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly_EnteredDateTime.Location = new System.Drawing.Point(269, 268);
            this.dateTimeReadOnly_EnteredDateTime.Name = "dateTimeReadOnly_EnteredDateTime";
            this.dateTimeReadOnly_EnteredDateTime.ReadOnly = true;
            this.dateTimeReadOnly_EnteredDateTime.Size = new System.Drawing.Size(155, 20);
            this.dateTimeReadOnly_EnteredDateTime.TabIndex = 31;
            // 
            // nameEdit_ExternalIdentityNo
            // 
            this.nameEdit_ExternalIdentityNo.BackColor = System.Drawing.Color.White;
            this.nameEdit_ExternalIdentityNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "ExternalIdentityNo", true));
            this.nameEdit_ExternalIdentityNo.Location = new System.Drawing.Point(269, 226);
            this.nameEdit_ExternalIdentityNo.Name = "nameEdit_ExternalIdentityNo";
            this.nameEdit_ExternalIdentityNo.Size = new System.Drawing.Size(155, 20);
            this.nameEdit_ExternalIdentityNo.TabIndex = 29;
            // 
            // baseCombo_CreditRating
            // 
            this.baseCombo_CreditRating.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.entityDRBindingSource, "CreditRating", true));
            this.baseCombo_CreditRating.DataSource = null;
            this.baseCombo_CreditRating.DisplayMember = "";
            this.baseCombo_CreditRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_CreditRating.Enabled = false;
            this.baseCombo_CreditRating.Location = new System.Drawing.Point(11, 429);
            this.baseCombo_CreditRating.Name = "baseCombo_CreditRating";
            this.baseCombo_CreditRating.ReadOnly = false;
            this.baseCombo_CreditRating.Size = new System.Drawing.Size(193, 21);
            this.baseCombo_CreditRating.TabIndex = 27;
            this.baseCombo_CreditRating.ValueMember = "";
            // 
            // countryLookup_Country
            // 
            this.countryLookup_Country.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "Country", true));
            this.countryLookup_Country.IntValue = 0;
            this.countryLookup_Country.Location = new System.Drawing.Point(11, 386);
            this.countryLookup_Country.Name = "countryLookup_Country";
            this.countryLookup_Country.ReadOnly = false;
            this.countryLookup_Country.Size = new System.Drawing.Size(234, 20);
            this.countryLookup_Country.TabIndex = 25;
            this.countryLookup_Country.Value = 0;
            // 
            // staffLookup_Staff
            // 
            this.staffLookup_Staff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "Staff", true));
            this.staffLookup_Staff.IntValue = 0;
            this.staffLookup_Staff.Location = new System.Drawing.Point(11, 346);
            this.staffLookup_Staff.Name = "staffLookup_Staff";
            this.staffLookup_Staff.ReadOnly = false;
            this.staffLookup_Staff.Size = new System.Drawing.Size(234, 20);
            this.staffLookup_Staff.TabIndex = 23;
            this.staffLookup_Staff.Value = 0;
            // 
            // branchLookUp_Branch
            // 
            this.branchLookUp_Branch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "Branch", true));
            this.branchLookUp_Branch.IntValue = 0;
            this.branchLookUp_Branch.Location = new System.Drawing.Point(11, 306);
            this.branchLookUp_Branch.Name = "branchLookUp_Branch";
            this.branchLookUp_Branch.ReadOnly = false;
            this.branchLookUp_Branch.Size = new System.Drawing.Size(234, 20);
            this.branchLookUp_Branch.TabIndex = 21;
            this.branchLookUp_Branch.Value = 0;
            // 
            // withholdingTaxLookup_WithholdingTax
            // 
            this.withholdingTaxLookup_WithholdingTax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "WithholdingTax", true));
            this.withholdingTaxLookup_WithholdingTax.IntValue = 0;
            this.withholdingTaxLookup_WithholdingTax.Location = new System.Drawing.Point(11, 266);
            this.withholdingTaxLookup_WithholdingTax.Name = "withholdingTaxLookup_WithholdingTax";
            this.withholdingTaxLookup_WithholdingTax.ReadOnly = false;
            this.withholdingTaxLookup_WithholdingTax.Size = new System.Drawing.Size(234, 20);
            this.withholdingTaxLookup_WithholdingTax.TabIndex = 19;
            this.withholdingTaxLookup_WithholdingTax.Value = 0;
            // 
            // occupationLookup_Occupation
            // 
            this.occupationLookup_Occupation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "Occupation", true));
            this.occupationLookup_Occupation.IntValue = 0;
            this.occupationLookup_Occupation.Location = new System.Drawing.Point(11, 226);
            this.occupationLookup_Occupation.Name = "occupationLookup_Occupation";
            this.occupationLookup_Occupation.ReadOnly = false;
            this.occupationLookup_Occupation.Size = new System.Drawing.Size(234, 20);
            this.occupationLookup_Occupation.TabIndex = 17;
            this.occupationLookup_Occupation.Value = 0;
            // 
            // organisationLookup_Organisation
            // 
            this.organisationLookup_Organisation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "Organisation", true));
            this.organisationLookup_Organisation.IntValue = 0;
            this.organisationLookup_Organisation.Location = new System.Drawing.Point(448, 60);
            this.organisationLookup_Organisation.Name = "organisationLookup_Organisation";
            this.organisationLookup_Organisation.ReadOnly = false;
            this.organisationLookup_Organisation.Size = new System.Drawing.Size(273, 20);
            this.organisationLookup_Organisation.TabIndex = 12;
            this.organisationLookup_Organisation.Value = 0;
            // 
            // memoEdit_InternalNotes
            // 
            this.memoEdit_InternalNotes.AcceptsReturn = true;
            this.memoEdit_InternalNotes.BackColor = System.Drawing.Color.White;
            this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "InternalNotes", true));
            this.memoEdit_InternalNotes.Location = new System.Drawing.Point(11, 133);
            this.memoEdit_InternalNotes.Multiline = true;
            this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
            this.memoEdit_InternalNotes.Size = new System.Drawing.Size(710, 70);
            this.memoEdit_InternalNotes.TabIndex = 15;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.entityDRBindingSource, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(617, 22);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 13;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // nameEdit_TradingName
            // 
            this.nameEdit_TradingName.BackColor = System.Drawing.Color.White;
            this.nameEdit_TradingName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "TradingName", true));
            this.nameEdit_TradingName.Location = new System.Drawing.Point(175, 61);
            this.nameEdit_TradingName.Name = "nameEdit_TradingName";
            this.nameEdit_TradingName.Size = new System.Drawing.Size(256, 20);
            this.nameEdit_TradingName.TabIndex = 8;
            // 
            // upperCaseEdit_SecondaryCode
            // 
            this.upperCaseEdit_SecondaryCode.BackColor = System.Drawing.Color.White;
            this.upperCaseEdit_SecondaryCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SecondaryCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "SecondaryCode", true));
            this.upperCaseEdit_SecondaryCode.Location = new System.Drawing.Point(11, 82);
            this.upperCaseEdit_SecondaryCode.Name = "upperCaseEdit_SecondaryCode";
            this.upperCaseEdit_SecondaryCode.Size = new System.Drawing.Size(141, 20);
            this.upperCaseEdit_SecondaryCode.TabIndex = 4;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "Code", true));
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(11, 61);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(141, 20);
            this.upperCaseEdit_Code.TabIndex = 3;
            // 
            // nameEdit_CompanyOrganisationNo
            // 
            this.nameEdit_CompanyOrganisationNo.BackColor = System.Drawing.Color.White;
            this.nameEdit_CompanyOrganisationNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "CompanyOrganisationNo", true));
            this.nameEdit_CompanyOrganisationNo.Location = new System.Drawing.Point(448, 22);
            this.nameEdit_CompanyOrganisationNo.Name = "nameEdit_CompanyOrganisationNo";
            this.nameEdit_CompanyOrganisationNo.Size = new System.Drawing.Size(130, 20);
            this.nameEdit_CompanyOrganisationNo.TabIndex = 10;
            // 
            // nameEdit_CompanyOrganisationName
            // 
            this.nameEdit_CompanyOrganisationName.BackColor = System.Drawing.Color.White;
            this.nameEdit_CompanyOrganisationName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "CompanyOrganisationName", true));
            this.nameEdit_CompanyOrganisationName.Location = new System.Drawing.Point(175, 22);
            this.nameEdit_CompanyOrganisationName.Name = "nameEdit_CompanyOrganisationName";
            this.nameEdit_CompanyOrganisationName.Size = new System.Drawing.Size(256, 20);
            this.nameEdit_CompanyOrganisationName.TabIndex = 6;
            // 
            // baseCombo_Type
            // 
            this.baseCombo_Type.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.entityDRBindingSource, "Type", true));
            this.baseCombo_Type.DataSource = null;
            this.baseCombo_Type.DisplayMember = "";
            this.baseCombo_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Type.Location = new System.Drawing.Point(11, 22);
            this.baseCombo_Type.Name = "baseCombo_Type";
            this.baseCombo_Type.ReadOnly = false;
            this.baseCombo_Type.Size = new System.Drawing.Size(141, 21);
            this.baseCombo_Type.TabIndex = 1;
            this.baseCombo_Type.ValueMember = "";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(11, 406);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(237, 20);
            this.label10.TabIndex = 26;
            this.label10.Text = "Credit Rating";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(445, 326);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(148, 20);
            this.label9.TabIndex = 42;
            this.label9.Text = "Next Marketing Letter Date";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(445, 286);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(276, 20);
            this.label8.TabIndex = 40;
            this.label8.Text = "Next Marketing Letter";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(445, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 20);
            this.label6.TabIndex = 38;
            this.label6.Text = "Last Marketing Letter Date";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(445, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(276, 20);
            this.label4.TabIndex = 36;
            this.label4.Text = "Last Marketing Letter";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(11, 246);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(234, 20);
            this.label26.TabIndex = 18;
            this.label26.Text = "Withholding Tax";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(11, 3);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(141, 19);
            this.label16.TabIndex = 0;
            this.label16.Text = "Type";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(11, 43);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(141, 18);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Code(s)";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTaxDepartmentNo
            // 
            this.lblTaxDepartmentNo.Location = new System.Drawing.Point(269, 286);
            this.lblTaxDepartmentNo.Name = "lblTaxDepartmentNo";
            this.lblTaxDepartmentNo.Size = new System.Drawing.Size(155, 20);
            this.lblTaxDepartmentNo.TabIndex = 32;
            this.lblTaxDepartmentNo.Text = "Tax Department No";
            this.lblTaxDepartmentNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(269, 366);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(155, 20);
            this.lblPassword.TabIndex = 34;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblExternalIdentityNo
            // 
            this.lblExternalIdentityNo.Location = new System.Drawing.Point(269, 206);
            this.lblExternalIdentityNo.Name = "lblExternalIdentityNo";
            this.lblExternalIdentityNo.Size = new System.Drawing.Size(155, 20);
            this.lblExternalIdentityNo.TabIndex = 28;
            this.lblExternalIdentityNo.Text = "External Identity No.";
            this.lblExternalIdentityNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(11, 366);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(234, 20);
            this.lblCountry.TabIndex = 24;
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblInceptionDate
            // 
            this.lblInceptionDate.Location = new System.Drawing.Point(269, 246);
            this.lblInceptionDate.Name = "lblInceptionDate";
            this.lblInceptionDate.Size = new System.Drawing.Size(155, 20);
            this.lblInceptionDate.TabIndex = 30;
            this.lblInceptionDate.Text = "Entered Date Time";
            this.lblInceptionDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblOccupation
            // 
            this.lblOccupation.Location = new System.Drawing.Point(11, 206);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(234, 20);
            this.lblOccupation.TabIndex = 16;
            this.lblOccupation.Text = "Occupation";
            this.lblOccupation.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblBranch
            // 
            this.lblBranch.Location = new System.Drawing.Point(11, 286);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(234, 20);
            this.lblBranch.TabIndex = 20;
            this.lblBranch.Text = "Branch";
            this.lblBranch.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblStaff
            // 
            this.lblStaff.Location = new System.Drawing.Point(11, 326);
            this.lblStaff.Name = "lblStaff";
            this.lblStaff.Size = new System.Drawing.Size(234, 20);
            this.lblStaff.TabIndex = 22;
            this.lblStaff.Text = "Staff responsible for Entity";
            this.lblStaff.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblInternalNotes
            // 
            this.lblInternalNotes.Location = new System.Drawing.Point(11, 109);
            this.lblInternalNotes.Name = "lblInternalNotes";
            this.lblInternalNotes.Size = new System.Drawing.Size(669, 19);
            this.lblInternalNotes.TabIndex = 14;
            this.lblInternalNotes.Text = "Internal Notes";
            this.lblInternalNotes.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(170, 3);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(254, 19);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "Coy/Organisation Name";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTradingName
            // 
            this.lblTradingName.Location = new System.Drawing.Point(170, 41);
            this.lblTradingName.Name = "lblTradingName";
            this.lblTradingName.Size = new System.Drawing.Size(254, 18);
            this.lblTradingName.TabIndex = 7;
            this.lblTradingName.Text = "Trading Name";
            this.lblTradingName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCompanyOrganisationNo
            // 
            this.lblCompanyOrganisationNo.Location = new System.Drawing.Point(445, 3);
            this.lblCompanyOrganisationNo.Name = "lblCompanyOrganisationNo";
            this.lblCompanyOrganisationNo.Size = new System.Drawing.Size(121, 19);
            this.lblCompanyOrganisationNo.TabIndex = 9;
            this.lblCompanyOrganisationNo.Text = "Coy/Organisation No";
            this.lblCompanyOrganisationNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelOrganisation
            // 
            this.labelOrganisation.Location = new System.Drawing.Point(445, 41);
            this.labelOrganisation.Name = "labelOrganisation";
            this.labelOrganisation.Size = new System.Drawing.Size(276, 18);
            this.labelOrganisation.TabIndex = 11;
            this.labelOrganisation.Text = "Organisation";
            this.labelOrganisation.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_ContactDetails
            // 
            this.tabPage_ContactDetails.Controls.Add(this.groupBox_ContactPoints);
            this.tabPage_ContactDetails.Controls.Add(this.groupBox_AddNewPerson);
            this.tabPage_ContactDetails.Controls.Add(this.button_SetPrimaryContact);
            this.tabPage_ContactDetails.Controls.Add(this.button_EditSelectedPerson);
            this.tabPage_ContactDetails.Controls.Add(this.dataGridViewBase_EntityXPerson);
            this.tabPage_ContactDetails.Location = new System.Drawing.Point(4, 25);
            this.tabPage_ContactDetails.Name = "tabPage_ContactDetails";
            this.tabPage_ContactDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ContactDetails.Size = new System.Drawing.Size(784, 512);
            this.tabPage_ContactDetails.TabIndex = 2;
            this.tabPage_ContactDetails.Text = "Contact Details";
            this.tabPage_ContactDetails.UseVisualStyleBackColor = true;
            // 
            // groupBox_ContactPoints
            // 
            this.groupBox_ContactPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_ContactPoints.Controls.Add(this.generalTextEdit2);
            this.groupBox_ContactPoints.Controls.Add(this.label45);
            this.groupBox_ContactPoints.Controls.Add(this.button_Postal_Clear);
            this.groupBox_ContactPoints.Controls.Add(this.button_Actual_Clear);
            this.groupBox_ContactPoints.Controls.Add(this.button_Preferred_Clear);
            this.groupBox_ContactPoints.Controls.Add(this.button_Email_Clear);
            this.groupBox_ContactPoints.Controls.Add(this.button_Fax_Clear);
            this.groupBox_ContactPoints.Controls.Add(this.button_Mobile_Clear);
            this.groupBox_ContactPoints.Controls.Add(this.button_Work_Clear);
            this.groupBox_ContactPoints.Controls.Add(this.button_Home_Clear);
            this.groupBox_ContactPoints.Controls.Add(this.button_Preferred);
            this.groupBox_ContactPoints.Controls.Add(this.label5);
            this.groupBox_ContactPoints.Controls.Add(this.contactPointLookUp_Preferred);
            this.groupBox_ContactPoints.Controls.Add(this.button_Email);
            this.groupBox_ContactPoints.Controls.Add(this.label37);
            this.groupBox_ContactPoints.Controls.Add(this.contactPointLookUp_Email);
            this.groupBox_ContactPoints.Controls.Add(this.button_Fax);
            this.groupBox_ContactPoints.Controls.Add(this.label38);
            this.groupBox_ContactPoints.Controls.Add(this.contactPointLookUp_Fax);
            this.groupBox_ContactPoints.Controls.Add(this.button_Mobile);
            this.groupBox_ContactPoints.Controls.Add(this.label39);
            this.groupBox_ContactPoints.Controls.Add(this.contactPointLookUp_Mobile);
            this.groupBox_ContactPoints.Controls.Add(this.button_Work);
            this.groupBox_ContactPoints.Controls.Add(this.label40);
            this.groupBox_ContactPoints.Controls.Add(this.contactPointLookUp_Work);
            this.groupBox_ContactPoints.Controls.Add(this.button_Home);
            this.groupBox_ContactPoints.Controls.Add(this.label41);
            this.groupBox_ContactPoints.Controls.Add(this.contactPointLookUp_Home);
            this.groupBox_ContactPoints.Controls.Add(this.button_Postal);
            this.groupBox_ContactPoints.Controls.Add(this.label42);
            this.groupBox_ContactPoints.Controls.Add(this.contactPointLookUp_Postal);
            this.groupBox_ContactPoints.Controls.Add(this.button_Actual);
            this.groupBox_ContactPoints.Controls.Add(this.label43);
            this.groupBox_ContactPoints.Controls.Add(this.contactPointLookUp_Actual);
            this.groupBox_ContactPoints.Controls.Add(this.dataGridViewBase_ContactPoints);
            this.groupBox_ContactPoints.Location = new System.Drawing.Point(281, 2);
            this.groupBox_ContactPoints.Name = "groupBox_ContactPoints";
            this.groupBox_ContactPoints.Size = new System.Drawing.Size(500, 306);
            this.groupBox_ContactPoints.TabIndex = 1;
            this.groupBox_ContactPoints.TabStop = false;
            this.groupBox_ContactPoints.Text = "Entity Contact Details";
            // 
            // generalTextEdit2
            // 
            this.generalTextEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.generalTextEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.entityDRBindingSource, "WebAddress", true));
            this.generalTextEdit2.Location = new System.Drawing.Point(243, 271);
            this.generalTextEdit2.Name = "generalTextEdit2";
            this.generalTextEdit2.Size = new System.Drawing.Size(254, 20);
            this.generalTextEdit2.TabIndex = 34;
            // 
            // label45
            // 
            this.label45.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label45.Location = new System.Drawing.Point(243, 251);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(254, 19);
            this.label45.TabIndex = 33;
            this.label45.Text = "Web Address";
            this.label45.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_Postal_Clear
            // 
            this.button_Postal_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Postal_Clear.Location = new System.Drawing.Point(185, 271);
            this.button_Postal_Clear.Name = "button_Postal_Clear";
            this.button_Postal_Clear.Size = new System.Drawing.Size(32, 20);
            this.button_Postal_Clear.TabIndex = 8;
            this.button_Postal_Clear.Text = "Clr";
            this.button_Postal_Clear.UseVisualStyleBackColor = true;
            this.button_Postal_Clear.Click += new System.EventHandler(this.button_Postal_Clear_Click);
            // 
            // button_Actual_Clear
            // 
            this.button_Actual_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Actual_Clear.Location = new System.Drawing.Point(185, 228);
            this.button_Actual_Clear.Name = "button_Actual_Clear";
            this.button_Actual_Clear.Size = new System.Drawing.Size(32, 20);
            this.button_Actual_Clear.TabIndex = 4;
            this.button_Actual_Clear.Text = "Clr";
            this.button_Actual_Clear.UseVisualStyleBackColor = true;
            this.button_Actual_Clear.Click += new System.EventHandler(this.button_Actual_Clear_Click);
            // 
            // button_Preferred_Clear
            // 
            this.button_Preferred_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Preferred_Clear.Location = new System.Drawing.Point(465, 228);
            this.button_Preferred_Clear.Name = "button_Preferred_Clear";
            this.button_Preferred_Clear.Size = new System.Drawing.Size(32, 20);
            this.button_Preferred_Clear.TabIndex = 32;
            this.button_Preferred_Clear.Text = "Clr";
            this.button_Preferred_Clear.UseVisualStyleBackColor = true;
            this.button_Preferred_Clear.Click += new System.EventHandler(this.button_Preferred_Clear_Click);
            // 
            // button_Email_Clear
            // 
            this.button_Email_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Email_Clear.Location = new System.Drawing.Point(465, 188);
            this.button_Email_Clear.Name = "button_Email_Clear";
            this.button_Email_Clear.Size = new System.Drawing.Size(32, 20);
            this.button_Email_Clear.TabIndex = 28;
            this.button_Email_Clear.Text = "Clr";
            this.button_Email_Clear.UseVisualStyleBackColor = true;
            this.button_Email_Clear.Click += new System.EventHandler(this.button_Email_Clear_Click);
            // 
            // button_Fax_Clear
            // 
            this.button_Fax_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Fax_Clear.Location = new System.Drawing.Point(465, 148);
            this.button_Fax_Clear.Name = "button_Fax_Clear";
            this.button_Fax_Clear.Size = new System.Drawing.Size(32, 20);
            this.button_Fax_Clear.TabIndex = 24;
            this.button_Fax_Clear.Text = "Clr";
            this.button_Fax_Clear.UseVisualStyleBackColor = true;
            this.button_Fax_Clear.Click += new System.EventHandler(this.button_Fax_Clear_Click);
            // 
            // button_Mobile_Clear
            // 
            this.button_Mobile_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Mobile_Clear.Location = new System.Drawing.Point(465, 108);
            this.button_Mobile_Clear.Name = "button_Mobile_Clear";
            this.button_Mobile_Clear.Size = new System.Drawing.Size(32, 20);
            this.button_Mobile_Clear.TabIndex = 20;
            this.button_Mobile_Clear.Text = "Clr";
            this.button_Mobile_Clear.UseVisualStyleBackColor = true;
            this.button_Mobile_Clear.Click += new System.EventHandler(this.button_Mobile_Clear_Click);
            // 
            // button_Work_Clear
            // 
            this.button_Work_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Work_Clear.Location = new System.Drawing.Point(465, 68);
            this.button_Work_Clear.Name = "button_Work_Clear";
            this.button_Work_Clear.Size = new System.Drawing.Size(32, 20);
            this.button_Work_Clear.TabIndex = 16;
            this.button_Work_Clear.Text = "Clr";
            this.button_Work_Clear.UseVisualStyleBackColor = true;
            this.button_Work_Clear.Click += new System.EventHandler(this.button_Work_Clear_Click);
            // 
            // button_Home_Clear
            // 
            this.button_Home_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Home_Clear.Location = new System.Drawing.Point(465, 28);
            this.button_Home_Clear.Name = "button_Home_Clear";
            this.button_Home_Clear.Size = new System.Drawing.Size(32, 20);
            this.button_Home_Clear.TabIndex = 12;
            this.button_Home_Clear.Text = "Clr";
            this.button_Home_Clear.UseVisualStyleBackColor = true;
            this.button_Home_Clear.Click += new System.EventHandler(this.button_Home_Clear_Click);
            // 
            // button_Preferred
            // 
            this.button_Preferred.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Preferred.Location = new System.Drawing.Point(430, 228);
            this.button_Preferred.Name = "button_Preferred";
            this.button_Preferred.Size = new System.Drawing.Size(32, 20);
            this.button_Preferred.TabIndex = 31;
            this.button_Preferred.Text = "Set";
            this.button_Preferred.UseVisualStyleBackColor = true;
            this.button_Preferred.Click += new System.EventHandler(this.button_Preferred_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(308, 208);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 20);
            this.label5.TabIndex = 29;
            this.label5.Text = "Preferred Delivery";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Preferred
            // 
            this.contactPointLookUp_Preferred.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.contactPointLookUp_Preferred.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "PreferredTransportContactPoint", true));
            this.contactPointLookUp_Preferred.IntValue = 0;
            this.contactPointLookUp_Preferred.Location = new System.Drawing.Point(308, 228);
            this.contactPointLookUp_Preferred.Name = "contactPointLookUp_Preferred";
            this.contactPointLookUp_Preferred.ReadOnly = true;
            this.contactPointLookUp_Preferred.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Preferred.TabIndex = 30;
            this.contactPointLookUp_Preferred.Value = 0;
            // 
            // button_Email
            // 
            this.button_Email.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Email.Location = new System.Drawing.Point(430, 188);
            this.button_Email.Name = "button_Email";
            this.button_Email.Size = new System.Drawing.Size(32, 20);
            this.button_Email.TabIndex = 27;
            this.button_Email.Text = "Set";
            this.button_Email.UseVisualStyleBackColor = true;
            this.button_Email.Click += new System.EventHandler(this.button_Email_Click);
            // 
            // label37
            // 
            this.label37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label37.Location = new System.Drawing.Point(308, 168);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(119, 20);
            this.label37.TabIndex = 25;
            this.label37.Text = "Email";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Email
            // 
            this.contactPointLookUp_Email.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.contactPointLookUp_Email.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "EmailContactPoint", true));
            this.contactPointLookUp_Email.IntValue = 0;
            this.contactPointLookUp_Email.Location = new System.Drawing.Point(308, 188);
            this.contactPointLookUp_Email.Name = "contactPointLookUp_Email";
            this.contactPointLookUp_Email.ReadOnly = true;
            this.contactPointLookUp_Email.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Email.TabIndex = 26;
            this.contactPointLookUp_Email.Value = 0;
            // 
            // button_Fax
            // 
            this.button_Fax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Fax.Location = new System.Drawing.Point(430, 148);
            this.button_Fax.Name = "button_Fax";
            this.button_Fax.Size = new System.Drawing.Size(32, 20);
            this.button_Fax.TabIndex = 23;
            this.button_Fax.Text = "Set";
            this.button_Fax.UseVisualStyleBackColor = true;
            this.button_Fax.Click += new System.EventHandler(this.button_Fax_Click);
            // 
            // label38
            // 
            this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label38.Location = new System.Drawing.Point(308, 128);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(119, 20);
            this.label38.TabIndex = 21;
            this.label38.Text = "Fax";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Fax
            // 
            this.contactPointLookUp_Fax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.contactPointLookUp_Fax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "FaxContactPoint", true));
            this.contactPointLookUp_Fax.IntValue = 0;
            this.contactPointLookUp_Fax.Location = new System.Drawing.Point(308, 148);
            this.contactPointLookUp_Fax.Name = "contactPointLookUp_Fax";
            this.contactPointLookUp_Fax.ReadOnly = true;
            this.contactPointLookUp_Fax.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Fax.TabIndex = 22;
            this.contactPointLookUp_Fax.Value = 0;
            // 
            // button_Mobile
            // 
            this.button_Mobile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Mobile.Location = new System.Drawing.Point(430, 108);
            this.button_Mobile.Name = "button_Mobile";
            this.button_Mobile.Size = new System.Drawing.Size(32, 20);
            this.button_Mobile.TabIndex = 19;
            this.button_Mobile.Text = "Set";
            this.button_Mobile.UseVisualStyleBackColor = true;
            this.button_Mobile.Click += new System.EventHandler(this.button_Mobile_Click);
            // 
            // label39
            // 
            this.label39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label39.Location = new System.Drawing.Point(308, 88);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(119, 20);
            this.label39.TabIndex = 17;
            this.label39.Text = "Mobile Phone";
            this.label39.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Mobile
            // 
            this.contactPointLookUp_Mobile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.contactPointLookUp_Mobile.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "MobilePhoneContactPoint", true));
            this.contactPointLookUp_Mobile.IntValue = 0;
            this.contactPointLookUp_Mobile.Location = new System.Drawing.Point(308, 108);
            this.contactPointLookUp_Mobile.Name = "contactPointLookUp_Mobile";
            this.contactPointLookUp_Mobile.ReadOnly = true;
            this.contactPointLookUp_Mobile.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Mobile.TabIndex = 18;
            this.contactPointLookUp_Mobile.Value = 0;
            // 
            // button_Work
            // 
            this.button_Work.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Work.Location = new System.Drawing.Point(430, 68);
            this.button_Work.Name = "button_Work";
            this.button_Work.Size = new System.Drawing.Size(32, 20);
            this.button_Work.TabIndex = 15;
            this.button_Work.Text = "Set";
            this.button_Work.UseVisualStyleBackColor = true;
            this.button_Work.Click += new System.EventHandler(this.button_Work_Click);
            // 
            // label40
            // 
            this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label40.Location = new System.Drawing.Point(308, 48);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(119, 20);
            this.label40.TabIndex = 13;
            this.label40.Text = "Work Phone";
            this.label40.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Work
            // 
            this.contactPointLookUp_Work.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.contactPointLookUp_Work.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "WorkPhoneContactPoint", true));
            this.contactPointLookUp_Work.IntValue = 0;
            this.contactPointLookUp_Work.Location = new System.Drawing.Point(308, 68);
            this.contactPointLookUp_Work.Name = "contactPointLookUp_Work";
            this.contactPointLookUp_Work.ReadOnly = true;
            this.contactPointLookUp_Work.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Work.TabIndex = 14;
            this.contactPointLookUp_Work.Value = 0;
            // 
            // button_Home
            // 
            this.button_Home.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Home.Location = new System.Drawing.Point(430, 28);
            this.button_Home.Name = "button_Home";
            this.button_Home.Size = new System.Drawing.Size(32, 20);
            this.button_Home.TabIndex = 11;
            this.button_Home.Text = "Set";
            this.button_Home.UseVisualStyleBackColor = true;
            this.button_Home.Click += new System.EventHandler(this.button_Home_Click);
            // 
            // label41
            // 
            this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label41.Location = new System.Drawing.Point(308, 8);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(119, 20);
            this.label41.TabIndex = 9;
            this.label41.Text = "Home Phone";
            this.label41.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Home
            // 
            this.contactPointLookUp_Home.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.contactPointLookUp_Home.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "HomePhoneContactPoint", true));
            this.contactPointLookUp_Home.IntValue = 0;
            this.contactPointLookUp_Home.Location = new System.Drawing.Point(308, 28);
            this.contactPointLookUp_Home.Name = "contactPointLookUp_Home";
            this.contactPointLookUp_Home.ReadOnly = true;
            this.contactPointLookUp_Home.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Home.TabIndex = 10;
            this.contactPointLookUp_Home.Value = 0;
            // 
            // button_Postal
            // 
            this.button_Postal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Postal.Location = new System.Drawing.Point(149, 271);
            this.button_Postal.Name = "button_Postal";
            this.button_Postal.Size = new System.Drawing.Size(32, 20);
            this.button_Postal.TabIndex = 7;
            this.button_Postal.Text = "Set";
            this.button_Postal.UseVisualStyleBackColor = true;
            this.button_Postal.Click += new System.EventHandler(this.button_Postal_Click);
            // 
            // label42
            // 
            this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label42.Location = new System.Drawing.Point(26, 251);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(119, 20);
            this.label42.TabIndex = 5;
            this.label42.Text = "Postal Address";
            this.label42.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Postal
            // 
            this.contactPointLookUp_Postal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contactPointLookUp_Postal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "PostalAddressContactPoint", true));
            this.contactPointLookUp_Postal.IntValue = 0;
            this.contactPointLookUp_Postal.Location = new System.Drawing.Point(26, 271);
            this.contactPointLookUp_Postal.Name = "contactPointLookUp_Postal";
            this.contactPointLookUp_Postal.ReadOnly = true;
            this.contactPointLookUp_Postal.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Postal.TabIndex = 6;
            this.contactPointLookUp_Postal.Value = 0;
            // 
            // button_Actual
            // 
            this.button_Actual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Actual.Location = new System.Drawing.Point(149, 228);
            this.button_Actual.Name = "button_Actual";
            this.button_Actual.Size = new System.Drawing.Size(32, 20);
            this.button_Actual.TabIndex = 3;
            this.button_Actual.Text = "Set";
            this.button_Actual.UseVisualStyleBackColor = true;
            this.button_Actual.Click += new System.EventHandler(this.button_Actual_Click);
            // 
            // label43
            // 
            this.label43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label43.Location = new System.Drawing.Point(26, 208);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(119, 20);
            this.label43.TabIndex = 1;
            this.label43.Text = "Actual Address";
            this.label43.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_Actual
            // 
            this.contactPointLookUp_Actual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contactPointLookUp_Actual.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.entityDRBindingSource, "ActualAddressContactPoint", true));
            this.contactPointLookUp_Actual.IntValue = 0;
            this.contactPointLookUp_Actual.Location = new System.Drawing.Point(26, 228);
            this.contactPointLookUp_Actual.Name = "contactPointLookUp_Actual";
            this.contactPointLookUp_Actual.ReadOnly = true;
            this.contactPointLookUp_Actual.Size = new System.Drawing.Size(119, 20);
            this.contactPointLookUp_Actual.TabIndex = 2;
            this.contactPointLookUp_Actual.Value = 0;
            // 
            // dataGridViewBase_ContactPoints
            // 
            this.dataGridViewBase_ContactPoints.AllowUserToAddRows = false;
            this.dataGridViewBase_ContactPoints.AllowUserToDeleteRows = false;
            this.dataGridViewBase_ContactPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_ContactPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_ContactPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.colType,
            this.colDescription,
            this.colAddress});
            this.dataGridViewBase_ContactPoints.Location = new System.Drawing.Point(5, 16);
            this.dataGridViewBase_ContactPoints.Name = "dataGridViewBase_ContactPoints";
            this.dataGridViewBase_ContactPoints.Size = new System.Drawing.Size(293, 192);
            this.dataGridViewBase_ContactPoints.TabIndex = 0;
            this.dataGridViewBase_ContactPoints.DoubleClick += new System.EventHandler(this.HandleEditEventContactPoints);
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Active";
            this.Column8.FillWeight = 50F;
            this.Column8.HeaderText = "Active";
            this.Column8.Name = "Column8";
            // 
            // colType
            // 
            this.colType.DataPropertyName = "TypeDescription";
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.FillWeight = 200F;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "SingleLineAddress";
            this.colAddress.FillWeight = 200F;
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            // 
            // groupBox_AddNewPerson
            // 
            this.groupBox_AddNewPerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_AddNewPerson.Controls.Add(this.generalTextEdit_QuickHomeEmail);
            this.groupBox_AddNewPerson.Controls.Add(this.baseCombo_QuickAddressStatus);
            this.groupBox_AddNewPerson.Controls.Add(this.label27);
            this.groupBox_AddNewPerson.Controls.Add(this.baseCombo_QuickMaritalStatus);
            this.groupBox_AddNewPerson.Controls.Add(this.label25);
            this.groupBox_AddNewPerson.Controls.Add(this.countryLookup_QuickCountry);
            this.groupBox_AddNewPerson.Controls.Add(this.label24);
            this.groupBox_AddNewPerson.Controls.Add(this.dateEdit_QuickBirthDate);
            this.groupBox_AddNewPerson.Controls.Add(this.baseCombo_QuickGender);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickMobilePhone);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickWorkFax);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickHomePhone);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickWorkPhone);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickPosition);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickSalutation);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickFamilyName);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickMiddleNames);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickGivenName);
            this.groupBox_AddNewPerson.Controls.Add(this.nameEdit_QuickTitle);
            this.groupBox_AddNewPerson.Controls.Add(this.button_AddIndividual);
            this.groupBox_AddNewPerson.Controls.Add(this.button_AddTrustee);
            this.groupBox_AddNewPerson.Controls.Add(this.button_AddDirector);
            this.groupBox_AddNewPerson.Controls.Add(this.button_AddAlias);
            this.groupBox_AddNewPerson.Controls.Add(this.label23);
            this.groupBox_AddNewPerson.Controls.Add(this.label22);
            this.groupBox_AddNewPerson.Controls.Add(this.label21);
            this.groupBox_AddNewPerson.Controls.Add(this.label20);
            this.groupBox_AddNewPerson.Controls.Add(this.label19);
            this.groupBox_AddNewPerson.Controls.Add(this.label18);
            this.groupBox_AddNewPerson.Controls.Add(this.label17);
            this.groupBox_AddNewPerson.Controls.Add(this.label15);
            this.groupBox_AddNewPerson.Controls.Add(this.label14);
            this.groupBox_AddNewPerson.Controls.Add(this.label13);
            this.groupBox_AddNewPerson.Controls.Add(this.label12);
            this.groupBox_AddNewPerson.Controls.Add(this.label11);
            this.groupBox_AddNewPerson.Controls.Add(this.label7);
            this.groupBox_AddNewPerson.Location = new System.Drawing.Point(3, 309);
            this.groupBox_AddNewPerson.Name = "groupBox_AddNewPerson";
            this.groupBox_AddNewPerson.Size = new System.Drawing.Size(778, 195);
            this.groupBox_AddNewPerson.TabIndex = 4;
            this.groupBox_AddNewPerson.TabStop = false;
            this.groupBox_AddNewPerson.Text = "Add New Person";
            // 
            // generalTextEdit_QuickHomeEmail
            // 
            this.generalTextEdit_QuickHomeEmail.Location = new System.Drawing.Point(322, 116);
            this.generalTextEdit_QuickHomeEmail.Name = "generalTextEdit_QuickHomeEmail";
            this.generalTextEdit_QuickHomeEmail.Size = new System.Drawing.Size(138, 20);
            this.generalTextEdit_QuickHomeEmail.TabIndex = 21;
            // 
            // baseCombo_QuickAddressStatus
            // 
            this.baseCombo_QuickAddressStatus.DataSource = null;
            this.baseCombo_QuickAddressStatus.DisplayMember = "";
            this.baseCombo_QuickAddressStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_QuickAddressStatus.Location = new System.Drawing.Point(475, 115);
            this.baseCombo_QuickAddressStatus.Name = "baseCombo_QuickAddressStatus";
            this.baseCombo_QuickAddressStatus.ReadOnly = false;
            this.baseCombo_QuickAddressStatus.Size = new System.Drawing.Size(138, 21);
            this.baseCombo_QuickAddressStatus.TabIndex = 29;
            this.baseCombo_QuickAddressStatus.ValueMember = "";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(475, 96);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(138, 19);
            this.label27.TabIndex = 28;
            this.label27.Text = "Address Status";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_QuickMaritalStatus
            // 
            this.baseCombo_QuickMaritalStatus.DataSource = null;
            this.baseCombo_QuickMaritalStatus.DisplayMember = "";
            this.baseCombo_QuickMaritalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_QuickMaritalStatus.Location = new System.Drawing.Point(475, 75);
            this.baseCombo_QuickMaritalStatus.Name = "baseCombo_QuickMaritalStatus";
            this.baseCombo_QuickMaritalStatus.ReadOnly = false;
            this.baseCombo_QuickMaritalStatus.Size = new System.Drawing.Size(138, 21);
            this.baseCombo_QuickMaritalStatus.TabIndex = 27;
            this.baseCombo_QuickMaritalStatus.ValueMember = "";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(475, 56);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(138, 19);
            this.label25.TabIndex = 26;
            this.label25.Text = "Marital Status";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // countryLookup_QuickCountry
            // 
            this.countryLookup_QuickCountry.IntValue = 0;
            this.countryLookup_QuickCountry.Location = new System.Drawing.Point(475, 156);
            this.countryLookup_QuickCountry.Name = "countryLookup_QuickCountry";
            this.countryLookup_QuickCountry.ReadOnly = false;
            this.countryLookup_QuickCountry.Size = new System.Drawing.Size(138, 20);
            this.countryLookup_QuickCountry.TabIndex = 31;
            this.countryLookup_QuickCountry.Value = 0;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(475, 136);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(138, 20);
            this.label24.TabIndex = 30;
            this.label24.Text = "Country";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_QuickBirthDate
            // 
            this.dateEdit_QuickBirthDate.BackColor = System.Drawing.Color.White;
            this.dateEdit_QuickBirthDate.Location = new System.Drawing.Point(322, 156);
            this.dateEdit_QuickBirthDate.Name = "dateEdit_QuickBirthDate";
            this.dateEdit_QuickBirthDate.Size = new System.Drawing.Size(138, 20);
            this.dateEdit_QuickBirthDate.TabIndex = 23;
            // 
            // baseCombo_QuickGender
            // 
            this.baseCombo_QuickGender.DataSource = null;
            this.baseCombo_QuickGender.DisplayMember = "";
            this.baseCombo_QuickGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_QuickGender.Location = new System.Drawing.Point(475, 35);
            this.baseCombo_QuickGender.Name = "baseCombo_QuickGender";
            this.baseCombo_QuickGender.ReadOnly = false;
            this.baseCombo_QuickGender.Size = new System.Drawing.Size(138, 21);
            this.baseCombo_QuickGender.TabIndex = 25;
            this.baseCombo_QuickGender.ValueMember = "";
            // 
            // nameEdit_QuickMobilePhone
            // 
            this.nameEdit_QuickMobilePhone.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickMobilePhone.Location = new System.Drawing.Point(322, 36);
            this.nameEdit_QuickMobilePhone.Name = "nameEdit_QuickMobilePhone";
            this.nameEdit_QuickMobilePhone.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickMobilePhone.TabIndex = 17;
            // 
            // nameEdit_QuickWorkFax
            // 
            this.nameEdit_QuickWorkFax.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickWorkFax.Location = new System.Drawing.Point(322, 76);
            this.nameEdit_QuickWorkFax.Name = "nameEdit_QuickWorkFax";
            this.nameEdit_QuickWorkFax.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickWorkFax.TabIndex = 19;
            // 
            // nameEdit_QuickHomePhone
            // 
            this.nameEdit_QuickHomePhone.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickHomePhone.Location = new System.Drawing.Point(155, 156);
            this.nameEdit_QuickHomePhone.Name = "nameEdit_QuickHomePhone";
            this.nameEdit_QuickHomePhone.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickHomePhone.TabIndex = 15;
            // 
            // nameEdit_QuickWorkPhone
            // 
            this.nameEdit_QuickWorkPhone.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickWorkPhone.Location = new System.Drawing.Point(155, 116);
            this.nameEdit_QuickWorkPhone.Name = "nameEdit_QuickWorkPhone";
            this.nameEdit_QuickWorkPhone.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickWorkPhone.TabIndex = 13;
            // 
            // nameEdit_QuickPosition
            // 
            this.nameEdit_QuickPosition.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickPosition.Location = new System.Drawing.Point(155, 76);
            this.nameEdit_QuickPosition.Name = "nameEdit_QuickPosition";
            this.nameEdit_QuickPosition.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickPosition.TabIndex = 11;
            // 
            // nameEdit_QuickSalutation
            // 
            this.nameEdit_QuickSalutation.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickSalutation.Location = new System.Drawing.Point(155, 36);
            this.nameEdit_QuickSalutation.Name = "nameEdit_QuickSalutation";
            this.nameEdit_QuickSalutation.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickSalutation.TabIndex = 9;
            // 
            // nameEdit_QuickFamilyName
            // 
            this.nameEdit_QuickFamilyName.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickFamilyName.Location = new System.Drawing.Point(3, 156);
            this.nameEdit_QuickFamilyName.Name = "nameEdit_QuickFamilyName";
            this.nameEdit_QuickFamilyName.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickFamilyName.TabIndex = 7;
            // 
            // nameEdit_QuickMiddleNames
            // 
            this.nameEdit_QuickMiddleNames.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickMiddleNames.Location = new System.Drawing.Point(3, 116);
            this.nameEdit_QuickMiddleNames.Name = "nameEdit_QuickMiddleNames";
            this.nameEdit_QuickMiddleNames.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickMiddleNames.TabIndex = 5;
            // 
            // nameEdit_QuickGivenName
            // 
            this.nameEdit_QuickGivenName.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickGivenName.Location = new System.Drawing.Point(3, 76);
            this.nameEdit_QuickGivenName.Name = "nameEdit_QuickGivenName";
            this.nameEdit_QuickGivenName.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickGivenName.TabIndex = 3;
            // 
            // nameEdit_QuickTitle
            // 
            this.nameEdit_QuickTitle.BackColor = System.Drawing.Color.White;
            this.nameEdit_QuickTitle.Location = new System.Drawing.Point(3, 36);
            this.nameEdit_QuickTitle.Name = "nameEdit_QuickTitle";
            this.nameEdit_QuickTitle.Size = new System.Drawing.Size(138, 20);
            this.nameEdit_QuickTitle.TabIndex = 1;
            // 
            // button_AddIndividual
            // 
            this.button_AddIndividual.BackColor = System.Drawing.Color.White;
            this.button_AddIndividual.Location = new System.Drawing.Point(642, 94);
            this.button_AddIndividual.Name = "button_AddIndividual";
            this.button_AddIndividual.Size = new System.Drawing.Size(121, 20);
            this.button_AddIndividual.TabIndex = 35;
            this.button_AddIndividual.Text = "Add Individual";
            this.button_AddIndividual.UseVisualStyleBackColor = true;
            this.button_AddIndividual.Click += new System.EventHandler(this.button_AddIndividual_Click);
            // 
            // button_AddTrustee
            // 
            this.button_AddTrustee.BackColor = System.Drawing.Color.White;
            this.button_AddTrustee.Location = new System.Drawing.Point(642, 70);
            this.button_AddTrustee.Name = "button_AddTrustee";
            this.button_AddTrustee.Size = new System.Drawing.Size(121, 20);
            this.button_AddTrustee.TabIndex = 34;
            this.button_AddTrustee.Text = "Add Trustee";
            this.button_AddTrustee.UseVisualStyleBackColor = true;
            this.button_AddTrustee.Click += new System.EventHandler(this.button_AddTrustee_Click);
            // 
            // button_AddDirector
            // 
            this.button_AddDirector.BackColor = System.Drawing.Color.White;
            this.button_AddDirector.Location = new System.Drawing.Point(642, 48);
            this.button_AddDirector.Name = "button_AddDirector";
            this.button_AddDirector.Size = new System.Drawing.Size(121, 20);
            this.button_AddDirector.TabIndex = 33;
            this.button_AddDirector.Text = "Add Director";
            this.button_AddDirector.UseVisualStyleBackColor = true;
            this.button_AddDirector.Click += new System.EventHandler(this.button_AddDirector_Click);
            // 
            // button_AddAlias
            // 
            this.button_AddAlias.BackColor = System.Drawing.Color.White;
            this.button_AddAlias.Location = new System.Drawing.Point(642, 26);
            this.button_AddAlias.Name = "button_AddAlias";
            this.button_AddAlias.Size = new System.Drawing.Size(121, 20);
            this.button_AddAlias.TabIndex = 32;
            this.button_AddAlias.Text = "Add Alias";
            this.button_AddAlias.UseVisualStyleBackColor = true;
            this.button_AddAlias.Click += new System.EventHandler(this.button_AddAlias_Click);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(475, 16);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(138, 19);
            this.label23.TabIndex = 24;
            this.label23.Text = "Gender";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(322, 16);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(138, 20);
            this.label22.TabIndex = 16;
            this.label22.Text = "Mobile Phone";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(322, 56);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(138, 20);
            this.label21.TabIndex = 18;
            this.label21.Text = "Work Fax";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(322, 96);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(138, 20);
            this.label20.TabIndex = 20;
            this.label20.Text = "Email";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(155, 136);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(138, 20);
            this.label19.TabIndex = 14;
            this.label19.Text = "Home Phone";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(155, 96);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(138, 20);
            this.label18.TabIndex = 12;
            this.label18.Text = "Work Phone";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(322, 136);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(138, 20);
            this.label17.TabIndex = 22;
            this.label17.Text = "Birth Date";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(155, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(138, 20);
            this.label15.TabIndex = 10;
            this.label15.Text = "Position";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(155, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(138, 20);
            this.label14.TabIndex = 8;
            this.label14.Text = "Salutation";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 136);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(138, 20);
            this.label13.TabIndex = 6;
            this.label13.Text = "Family Name";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(138, 20);
            this.label12.TabIndex = 4;
            this.label12.Text = "Middle Names";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(3, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(138, 20);
            this.label11.TabIndex = 2;
            this.label11.Text = "Given Name";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "Title";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_SetPrimaryContact
            // 
            this.button_SetPrimaryContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_SetPrimaryContact.BackColor = System.Drawing.Color.White;
            this.button_SetPrimaryContact.Location = new System.Drawing.Point(155, 273);
            this.button_SetPrimaryContact.Name = "button_SetPrimaryContact";
            this.button_SetPrimaryContact.Size = new System.Drawing.Size(120, 23);
            this.button_SetPrimaryContact.TabIndex = 3;
            this.button_SetPrimaryContact.Text = "Set Primary Contact";
            this.button_SetPrimaryContact.UseVisualStyleBackColor = true;
            this.button_SetPrimaryContact.Click += new System.EventHandler(this.button_SetPrimaryContact_Click);
            // 
            // button_EditSelectedPerson
            // 
            this.button_EditSelectedPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditSelectedPerson.BackColor = System.Drawing.Color.White;
            this.button_EditSelectedPerson.Location = new System.Drawing.Point(3, 273);
            this.button_EditSelectedPerson.Name = "button_EditSelectedPerson";
            this.button_EditSelectedPerson.Size = new System.Drawing.Size(141, 23);
            this.button_EditSelectedPerson.TabIndex = 2;
            this.button_EditSelectedPerson.Text = "Edit Selected Contact";
            this.button_EditSelectedPerson.UseVisualStyleBackColor = true;
            this.button_EditSelectedPerson.Click += new System.EventHandler(this.button_EditSelectedPerson_Click);
            // 
            // dataGridViewBase_EntityXPerson
            // 
            this.dataGridViewBase_EntityXPerson.AllowUserToAddRows = false;
            this.dataGridViewBase_EntityXPerson.AllowUserToDeleteRows = false;
            this.dataGridViewBase_EntityXPerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_EntityXPerson.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_EntityXPerson.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPersonType,
            this.colPerson,
            this.colPrimaryContact});
            this.dataGridViewBase_EntityXPerson.Location = new System.Drawing.Point(2, 0);
            this.dataGridViewBase_EntityXPerson.Name = "dataGridViewBase_EntityXPerson";
            this.dataGridViewBase_EntityXPerson.ReadOnly = true;
            this.dataGridViewBase_EntityXPerson.RowHeadersVisible = false;
            this.dataGridViewBase_EntityXPerson.Size = new System.Drawing.Size(273, 267);
            this.dataGridViewBase_EntityXPerson.TabIndex = 0;
            this.dataGridViewBase_EntityXPerson.DoubleClick += new System.EventHandler(this.HandleEditEventEntityXPerson);
            // 
            // colPersonType
            // 
            this.colPersonType.DataPropertyName = "TypeString";
            this.colPersonType.FillWeight = 30F;
            this.colPersonType.HeaderText = "Type";
            this.colPersonType.Name = "colPersonType";
            this.colPersonType.ReadOnly = true;
            // 
            // colPerson
            // 
            this.colPerson.DataPropertyName = "Name";
            this.colPerson.HeaderText = "Person";
            this.colPerson.Name = "colPerson";
            this.colPerson.ReadOnly = true;
            // 
            // colPrimaryContact
            // 
            this.colPrimaryContact.DataPropertyName = "PrimaryContact";
            this.colPrimaryContact.FillWeight = 15F;
            this.colPrimaryContact.HeaderText = "Primary Contact";
            this.colPrimaryContact.Name = "colPrimaryContact";
            this.colPrimaryContact.ReadOnly = true;
            // 
            // tabPage_Communications
            // 
            this.tabPage_Communications.Controls.Add(this.groupBox1);
            this.tabPage_Communications.Controls.Add(this.communicationTypeLookup_CommunicationType);
            this.tabPage_Communications.Controls.Add(this.nameEdit_CommunicationKeyword);
            this.tabPage_Communications.Controls.Add(this.label2);
            this.tabPage_Communications.Controls.Add(this.label1);
            this.tabPage_Communications.Controls.Add(this.button_CommunicationSearch);
            this.tabPage_Communications.Controls.Add(this.dataGridViewBase_Communication);
            this.tabPage_Communications.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Communications.Name = "tabPage_Communications";
            this.tabPage_Communications.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Communications.Size = new System.Drawing.Size(784, 512);
            this.tabPage_Communications.TabIndex = 3;
            this.tabPage_Communications.Text = "Communications";
            this.tabPage_Communications.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.button_CreateLetter);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.letterMasterLookup_LetterMaster);
            this.groupBox1.Location = new System.Drawing.Point(576, 431);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(207, 78);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // button_CreateLetter
            // 
            this.button_CreateLetter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_CreateLetter.BackColor = System.Drawing.Color.White;
            this.button_CreateLetter.Location = new System.Drawing.Point(7, 46);
            this.button_CreateLetter.Name = "button_CreateLetter";
            this.button_CreateLetter.Size = new System.Drawing.Size(190, 23);
            this.button_CreateLetter.TabIndex = 2;
            this.button_CreateLetter.Text = "Create Letter";
            this.button_CreateLetter.UseVisualStyleBackColor = true;
            this.button_CreateLetter.Click += new System.EventHandler(this.button_CreateLetter_Click);
            // 
            // label36
            // 
            this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label36.Location = new System.Drawing.Point(7, 6);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(190, 20);
            this.label36.TabIndex = 0;
            this.label36.Text = "Letter Master";
            this.label36.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // letterMasterLookup_LetterMaster
            // 
            this.letterMasterLookup_LetterMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.letterMasterLookup_LetterMaster.IntValue = 0;
            this.letterMasterLookup_LetterMaster.Location = new System.Drawing.Point(7, 26);
            this.letterMasterLookup_LetterMaster.Name = "letterMasterLookup_LetterMaster";
            this.letterMasterLookup_LetterMaster.ReadOnly = false;
            this.letterMasterLookup_LetterMaster.Size = new System.Drawing.Size(190, 20);
            this.letterMasterLookup_LetterMaster.TabIndex = 1;
            this.letterMasterLookup_LetterMaster.Value = 0;
            // 
            // communicationTypeLookup_CommunicationType
            // 
            this.communicationTypeLookup_CommunicationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.communicationTypeLookup_CommunicationType.IntValue = 0;
            this.communicationTypeLookup_CommunicationType.Location = new System.Drawing.Point(239, 477);
            this.communicationTypeLookup_CommunicationType.Name = "communicationTypeLookup_CommunicationType";
            this.communicationTypeLookup_CommunicationType.ReadOnly = false;
            this.communicationTypeLookup_CommunicationType.Size = new System.Drawing.Size(212, 20);
            this.communicationTypeLookup_CommunicationType.TabIndex = 4;
            this.communicationTypeLookup_CommunicationType.Value = 0;
            // 
            // nameEdit_CommunicationKeyword
            // 
            this.nameEdit_CommunicationKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nameEdit_CommunicationKeyword.BackColor = System.Drawing.Color.White;
            this.nameEdit_CommunicationKeyword.Location = new System.Drawing.Point(12, 477);
            this.nameEdit_CommunicationKeyword.Name = "nameEdit_CommunicationKeyword";
            this.nameEdit_CommunicationKeyword.Size = new System.Drawing.Size(212, 20);
            this.nameEdit_CommunicationKeyword.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(239, 457);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(212, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Communication Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 457);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(212, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Keyword";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_CommunicationSearch
            // 
            this.button_CommunicationSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CommunicationSearch.BackColor = System.Drawing.Color.White;
            this.button_CommunicationSearch.Location = new System.Drawing.Point(459, 477);
            this.button_CommunicationSearch.Name = "button_CommunicationSearch";
            this.button_CommunicationSearch.Size = new System.Drawing.Size(111, 23);
            this.button_CommunicationSearch.TabIndex = 5;
            this.button_CommunicationSearch.Text = "Search";
            this.button_CommunicationSearch.UseVisualStyleBackColor = true;
            this.button_CommunicationSearch.Click += new System.EventHandler(this.button_CommunicationSearch_Click);
            // 
            // dataGridViewBase_Communication
            // 
            this.dataGridViewBase_Communication.AllowUserToAddRows = false;
            this.dataGridViewBase_Communication.AllowUserToDeleteRows = false;
            this.dataGridViewBase_Communication.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_Communication.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Communication.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn1,
            this.colStaff,
            this.colEnteredDateTime,
            this.colDeleteDate,
            this.colActive});
            this.dataGridViewBase_Communication.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase_Communication.Name = "dataGridViewBase_Communication";
            this.dataGridViewBase_Communication.Size = new System.Drawing.Size(784, 430);
            this.dataGridViewBase_Communication.TabIndex = 0;
            this.dataGridViewBase_Communication.DoubleClick += new System.EventHandler(this.HandleEditEventCommunication);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "TypeDescription";
            this.dataGridViewTextBoxColumn3.FillWeight = 50F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Type";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn1.FillWeight = 200F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // colStaff
            // 
            this.colStaff.DataPropertyName = "StaffDescription";
            this.colStaff.FillWeight = 50F;
            this.colStaff.HeaderText = "Entered by Staff";
            this.colStaff.Name = "colStaff";
            this.colStaff.ReadOnly = true;
            // 
            // colEnteredDateTime
            // 
            this.colEnteredDateTime.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle1.Format = "dd-MMM-yy HH:mm:ss";
            this.colEnteredDateTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.colEnteredDateTime.FillWeight = 70F;
            this.colEnteredDateTime.HeaderText = "Entered Datetime";
            this.colEnteredDateTime.Name = "colEnteredDateTime";
            this.colEnteredDateTime.ReadOnly = true;
            // 
            // colDeleteDate
            // 
            this.colDeleteDate.DataPropertyName = "DeleteDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy HH:mm:ss";
            this.colDeleteDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDeleteDate.FillWeight = 40F;
            this.colDeleteDate.HeaderText = "Delete Date";
            this.colDeleteDate.Name = "colDeleteDate";
            this.colDeleteDate.ReadOnly = true;
            // 
            // colActive
            // 
            this.colActive.DataPropertyName = "Active";
            this.colActive.FillWeight = 25F;
            this.colActive.HeaderText = "Active";
            this.colActive.Name = "colActive";
            this.colActive.ReadOnly = true;
            this.colActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tabPage_EntityGroups
            // 
            this.tabPage_EntityGroups.Controls.Add(this.groupBox_ManageEntityGroup);
            this.tabPage_EntityGroups.Controls.Add(this.dataGridViewBase_EntityGroup);
            this.tabPage_EntityGroups.Location = new System.Drawing.Point(4, 25);
            this.tabPage_EntityGroups.Name = "tabPage_EntityGroups";
            this.tabPage_EntityGroups.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_EntityGroups.Size = new System.Drawing.Size(784, 512);
            this.tabPage_EntityGroups.TabIndex = 5;
            this.tabPage_EntityGroups.Text = "Entity Groups";
            this.tabPage_EntityGroups.UseVisualStyleBackColor = true;
            // 
            // groupBox_ManageEntityGroup
            // 
            this.groupBox_ManageEntityGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ManageEntityGroup.Controls.Add(this.button_RemoveSelectedEntityGroup);
            this.groupBox_ManageEntityGroup.Controls.Add(this.button_AddEntityGroupToEntity);
            this.groupBox_ManageEntityGroup.Controls.Add(this.label3);
            this.groupBox_ManageEntityGroup.Controls.Add(this.entityGroupLookup_EntityGroup);
            this.groupBox_ManageEntityGroup.Location = new System.Drawing.Point(499, 20);
            this.groupBox_ManageEntityGroup.Name = "groupBox_ManageEntityGroup";
            this.groupBox_ManageEntityGroup.Size = new System.Drawing.Size(277, 131);
            this.groupBox_ManageEntityGroup.TabIndex = 1;
            this.groupBox_ManageEntityGroup.TabStop = false;
            this.groupBox_ManageEntityGroup.Text = "Manage Entity Groups";
            // 
            // button_RemoveSelectedEntityGroup
            // 
            this.button_RemoveSelectedEntityGroup.BackColor = System.Drawing.Color.White;
            this.button_RemoveSelectedEntityGroup.Location = new System.Drawing.Point(6, 96);
            this.button_RemoveSelectedEntityGroup.Name = "button_RemoveSelectedEntityGroup";
            this.button_RemoveSelectedEntityGroup.Size = new System.Drawing.Size(265, 23);
            this.button_RemoveSelectedEntityGroup.TabIndex = 3;
            this.button_RemoveSelectedEntityGroup.Text = "Remove Selected Entity Group";
            this.button_RemoveSelectedEntityGroup.UseVisualStyleBackColor = true;
            this.button_RemoveSelectedEntityGroup.Click += new System.EventHandler(this.button_RemoveSelectedEntityGroup_Click);
            // 
            // button_AddEntityGroupToEntity
            // 
            this.button_AddEntityGroupToEntity.BackColor = System.Drawing.Color.White;
            this.button_AddEntityGroupToEntity.Location = new System.Drawing.Point(6, 67);
            this.button_AddEntityGroupToEntity.Name = "button_AddEntityGroupToEntity";
            this.button_AddEntityGroupToEntity.Size = new System.Drawing.Size(265, 23);
            this.button_AddEntityGroupToEntity.TabIndex = 2;
            this.button_AddEntityGroupToEntity.Text = "Add Entity Group To Entity";
            this.button_AddEntityGroupToEntity.UseVisualStyleBackColor = true;
            this.button_AddEntityGroupToEntity.Click += new System.EventHandler(this.button_AddEntityGroupToEntity_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Entity Group";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityGroupLookup_EntityGroup
            // 
            this.entityGroupLookup_EntityGroup.IntValue = 0;
            this.entityGroupLookup_EntityGroup.Location = new System.Drawing.Point(6, 41);
            this.entityGroupLookup_EntityGroup.Name = "entityGroupLookup_EntityGroup";
            this.entityGroupLookup_EntityGroup.ReadOnly = false;
            this.entityGroupLookup_EntityGroup.Size = new System.Drawing.Size(265, 20);
            this.entityGroupLookup_EntityGroup.TabIndex = 0;
            this.entityGroupLookup_EntityGroup.Value = 0;
            // 
            // dataGridViewBase_EntityGroup
            // 
            this.dataGridViewBase_EntityGroup.AllowUserToAddRows = false;
            this.dataGridViewBase_EntityGroup.AllowUserToDeleteRows = false;
            this.dataGridViewBase_EntityGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_EntityGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_EntityGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEntityGroupCode,
            this.colEntityGroupDescription,
            this.colEntityGroupActive});
            this.dataGridViewBase_EntityGroup.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewBase_EntityGroup.Name = "dataGridViewBase_EntityGroup";
            this.dataGridViewBase_EntityGroup.ReadOnly = true;
            this.dataGridViewBase_EntityGroup.Size = new System.Drawing.Size(490, 513);
            this.dataGridViewBase_EntityGroup.TabIndex = 0;
            // 
            // colEntityGroupCode
            // 
            this.colEntityGroupCode.DataPropertyName = "EntityGroupCode";
            this.colEntityGroupCode.FillWeight = 50F;
            this.colEntityGroupCode.HeaderText = "Code";
            this.colEntityGroupCode.Name = "colEntityGroupCode";
            this.colEntityGroupCode.ReadOnly = true;
            // 
            // colEntityGroupDescription
            // 
            this.colEntityGroupDescription.DataPropertyName = "EntityGroupDescription";
            this.colEntityGroupDescription.FillWeight = 200F;
            this.colEntityGroupDescription.HeaderText = "Description";
            this.colEntityGroupDescription.Name = "colEntityGroupDescription";
            this.colEntityGroupDescription.ReadOnly = true;
            // 
            // colEntityGroupActive
            // 
            this.colEntityGroupActive.DataPropertyName = "EntityGroupActive";
            this.colEntityGroupActive.FillWeight = 30F;
            this.colEntityGroupActive.HeaderText = "Active";
            this.colEntityGroupActive.Name = "colEntityGroupActive";
            this.colEntityGroupActive.ReadOnly = true;
            this.colEntityGroupActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEntityGroupActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tabPage_BankAccounts
            // 
            this.tabPage_BankAccounts.Controls.Add(this.groupBox2);
            this.tabPage_BankAccounts.Controls.Add(this.groupBox_BankAccount);
            this.tabPage_BankAccounts.Controls.Add(this.dataGridViewBase_BankAccount);
            this.tabPage_BankAccounts.Location = new System.Drawing.Point(4, 25);
            this.tabPage_BankAccounts.Name = "tabPage_BankAccounts";
            this.tabPage_BankAccounts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_BankAccounts.Size = new System.Drawing.Size(784, 512);
            this.tabPage_BankAccounts.TabIndex = 6;
            this.tabPage_BankAccounts.Text = "Bank Accounts";
            this.tabPage_BankAccounts.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.button_UpdatePayableBankAccounts);
            this.groupBox2.Controls.Add(this.generalTextEdit_DirectCreditDetails);
            this.groupBox2.Controls.Add(this.label47);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Location = new System.Drawing.Point(508, 256);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(270, 250);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Set Payable Account Bank Account";
            // 
            // button_UpdatePayableBankAccounts
            // 
            this.button_UpdatePayableBankAccounts.BackColor = System.Drawing.Color.White;
            this.button_UpdatePayableBankAccounts.Location = new System.Drawing.Point(7, 150);
            this.button_UpdatePayableBankAccounts.Name = "button_UpdatePayableBankAccounts";
            this.button_UpdatePayableBankAccounts.Size = new System.Drawing.Size(249, 23);
            this.button_UpdatePayableBankAccounts.TabIndex = 3;
            this.button_UpdatePayableBankAccounts.Text = "Update Payable Accounts";
            this.button_UpdatePayableBankAccounts.UseVisualStyleBackColor = true;
            this.button_UpdatePayableBankAccounts.Click += new System.EventHandler(this.button_UpdatePayableBankAccounts_Click);
            // 
            // generalTextEdit_DirectCreditDetails
            // 
            this.generalTextEdit_DirectCreditDetails.Location = new System.Drawing.Point(7, 120);
            this.generalTextEdit_DirectCreditDetails.Name = "generalTextEdit_DirectCreditDetails";
            this.generalTextEdit_DirectCreditDetails.Size = new System.Drawing.Size(249, 20);
            this.generalTextEdit_DirectCreditDetails.TabIndex = 2;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(7, 101);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(249, 19);
            this.label47.TabIndex = 1;
            this.label47.Text = "Direct Credit (Particulars/Code/Reference)";
            this.label47.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.SystemColors.Info;
            this.label46.Location = new System.Drawing.Point(7, 20);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(249, 74);
            this.label46.TabIndex = 0;
            this.label46.Text = resources.GetString("label46.Text");
            // 
            // groupBox_BankAccount
            // 
            this.groupBox_BankAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_BankAccount.Controls.Add(this.button1);
            this.groupBox_BankAccount.Controls.Add(this.button_AddBankAccount);
            this.groupBox_BankAccount.Controls.Add(this.label35);
            this.groupBox_BankAccount.Controls.Add(this.nameEdit_SuffixNo);
            this.groupBox_BankAccount.Controls.Add(this.nameEdit_BankName);
            this.groupBox_BankAccount.Controls.Add(this.nameEdit_AccountNo);
            this.groupBox_BankAccount.Controls.Add(this.nameEdit_BranchName);
            this.groupBox_BankAccount.Controls.Add(this.label28);
            this.groupBox_BankAccount.Controls.Add(this.label34);
            this.groupBox_BankAccount.Controls.Add(this.label29);
            this.groupBox_BankAccount.Controls.Add(this.label33);
            this.groupBox_BankAccount.Controls.Add(this.nameEdit_BranchNo);
            this.groupBox_BankAccount.Controls.Add(this.nameEdit_AccountName);
            this.groupBox_BankAccount.Controls.Add(this.label30);
            this.groupBox_BankAccount.Controls.Add(this.currencyLookUp1);
            this.groupBox_BankAccount.Controls.Add(this.nameEdit_BankNo);
            this.groupBox_BankAccount.Controls.Add(this.label32);
            this.groupBox_BankAccount.Controls.Add(this.label31);
            this.groupBox_BankAccount.Location = new System.Drawing.Point(6, 256);
            this.groupBox_BankAccount.Name = "groupBox_BankAccount";
            this.groupBox_BankAccount.Size = new System.Drawing.Size(496, 250);
            this.groupBox_BankAccount.TabIndex = 1;
            this.groupBox_BankAccount.TabStop = false;
            this.groupBox_BankAccount.Text = "Bank Account Entry";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(352, 207);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(124, 23);
            this.button1.TabIndex = 35;
            this.button1.Text = "Clear Details";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_AddBankAccount
            // 
            this.button_AddBankAccount.BackColor = System.Drawing.Color.White;
            this.button_AddBankAccount.Location = new System.Drawing.Point(352, 178);
            this.button_AddBankAccount.Name = "button_AddBankAccount";
            this.button_AddBankAccount.Size = new System.Drawing.Size(124, 23);
            this.button_AddBankAccount.TabIndex = 34;
            this.button_AddBankAccount.Text = "Add Bank Account";
            this.button_AddBankAccount.UseVisualStyleBackColor = true;
            this.button_AddBankAccount.Click += new System.EventHandler(this.button_AddBankAccount_Click);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(6, 16);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(314, 19);
            this.label35.TabIndex = 17;
            this.label35.Text = "Bank Name";
            this.label35.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_SuffixNo
            // 
            this.nameEdit_SuffixNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nameEdit_SuffixNo.Location = new System.Drawing.Point(352, 152);
            this.nameEdit_SuffixNo.Name = "nameEdit_SuffixNo";
            this.nameEdit_SuffixNo.Size = new System.Drawing.Size(124, 20);
            this.nameEdit_SuffixNo.TabIndex = 33;
            // 
            // nameEdit_BankName
            // 
            this.nameEdit_BankName.BackColor = System.Drawing.Color.White;
            this.nameEdit_BankName.Location = new System.Drawing.Point(6, 35);
            this.nameEdit_BankName.Name = "nameEdit_BankName";
            this.nameEdit_BankName.Size = new System.Drawing.Size(314, 20);
            this.nameEdit_BankName.TabIndex = 18;
            // 
            // nameEdit_AccountNo
            // 
            this.nameEdit_AccountNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nameEdit_AccountNo.Location = new System.Drawing.Point(352, 113);
            this.nameEdit_AccountNo.Name = "nameEdit_AccountNo";
            this.nameEdit_AccountNo.Size = new System.Drawing.Size(124, 20);
            this.nameEdit_AccountNo.TabIndex = 31;
            // 
            // nameEdit_BranchName
            // 
            this.nameEdit_BranchName.BackColor = System.Drawing.Color.White;
            this.nameEdit_BranchName.Location = new System.Drawing.Point(6, 74);
            this.nameEdit_BranchName.Name = "nameEdit_BranchName";
            this.nameEdit_BranchName.Size = new System.Drawing.Size(314, 20);
            this.nameEdit_BranchName.TabIndex = 20;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(352, 133);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(124, 19);
            this.label28.TabIndex = 32;
            this.label28.Text = "Suffix No";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(6, 55);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(314, 19);
            this.label34.TabIndex = 19;
            this.label34.Text = "Branch Name";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(352, 94);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(124, 19);
            this.label29.TabIndex = 30;
            this.label29.Text = "Account No";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(6, 94);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(314, 19);
            this.label33.TabIndex = 21;
            this.label33.Text = "Account Name";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_BranchNo
            // 
            this.nameEdit_BranchNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nameEdit_BranchNo.Location = new System.Drawing.Point(352, 74);
            this.nameEdit_BranchNo.Name = "nameEdit_BranchNo";
            this.nameEdit_BranchNo.Size = new System.Drawing.Size(124, 20);
            this.nameEdit_BranchNo.TabIndex = 29;
            // 
            // nameEdit_AccountName
            // 
            this.nameEdit_AccountName.BackColor = System.Drawing.Color.White;
            this.nameEdit_AccountName.Location = new System.Drawing.Point(6, 113);
            this.nameEdit_AccountName.Name = "nameEdit_AccountName";
            this.nameEdit_AccountName.Size = new System.Drawing.Size(314, 20);
            this.nameEdit_AccountName.TabIndex = 22;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(352, 55);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(124, 19);
            this.label30.TabIndex = 28;
            this.label30.Text = "Branch No";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // currencyLookUp1
            // 
            this.currencyLookUp1.IntValue = 0;
            this.currencyLookUp1.Location = new System.Drawing.Point(6, 152);
            this.currencyLookUp1.Name = "currencyLookUp1";
            this.currencyLookUp1.ReadOnly = false;
            this.currencyLookUp1.Size = new System.Drawing.Size(314, 20);
            this.currencyLookUp1.TabIndex = 24;
            this.currencyLookUp1.Value = 0;
            // 
            // nameEdit_BankNo
            // 
            this.nameEdit_BankNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nameEdit_BankNo.Location = new System.Drawing.Point(352, 35);
            this.nameEdit_BankNo.Name = "nameEdit_BankNo";
            this.nameEdit_BankNo.Size = new System.Drawing.Size(124, 20);
            this.nameEdit_BankNo.TabIndex = 27;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(6, 133);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(314, 19);
            this.label32.TabIndex = 23;
            this.label32.Text = "Currency";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(352, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(124, 19);
            this.label31.TabIndex = 26;
            this.label31.Text = "Bank No";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_BankAccount
            // 
            this.dataGridViewBase_BankAccount.AllowUserToAddRows = false;
            this.dataGridViewBase_BankAccount.AllowUserToDeleteRows = false;
            this.dataGridViewBase_BankAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_BankAccount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_BankAccount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBankName,
            this.colBranchName,
            this.colAccountName,
            this.colBank,
            this.colBranch,
            this.colAccountNo,
            this.colSuffix,
            this.colCurrency});
            this.dataGridViewBase_BankAccount.Location = new System.Drawing.Point(0, 3);
            this.dataGridViewBase_BankAccount.Name = "dataGridViewBase_BankAccount";
            this.dataGridViewBase_BankAccount.Size = new System.Drawing.Size(784, 247);
            this.dataGridViewBase_BankAccount.TabIndex = 0;
            // 
            // colBankName
            // 
            this.colBankName.DataPropertyName = "BankName";
            this.colBankName.HeaderText = "Bank Name";
            this.colBankName.Name = "colBankName";
            this.colBankName.ReadOnly = true;
            // 
            // colBranchName
            // 
            this.colBranchName.DataPropertyName = "BranchName";
            this.colBranchName.HeaderText = "Branch name";
            this.colBranchName.Name = "colBranchName";
            this.colBranchName.ReadOnly = true;
            // 
            // colAccountName
            // 
            this.colAccountName.DataPropertyName = "AccountName";
            this.colAccountName.HeaderText = "Account Name";
            this.colAccountName.Name = "colAccountName";
            this.colAccountName.ReadOnly = true;
            // 
            // colBank
            // 
            this.colBank.DataPropertyName = "BankNo";
            dataGridViewCellStyle3.Format = "dd-MMM-yy HH:mm:ss";
            this.colBank.DefaultCellStyle = dataGridViewCellStyle3;
            this.colBank.FillWeight = 25F;
            this.colBank.HeaderText = "Bank";
            this.colBank.Name = "colBank";
            this.colBank.ReadOnly = true;
            // 
            // colBranch
            // 
            this.colBranch.DataPropertyName = "BranchNo";
            dataGridViewCellStyle4.Format = "dd-MMM-yy HH:mm:ss";
            this.colBranch.DefaultCellStyle = dataGridViewCellStyle4;
            this.colBranch.FillWeight = 40F;
            this.colBranch.HeaderText = "Branch";
            this.colBranch.Name = "colBranch";
            this.colBranch.ReadOnly = true;
            // 
            // colAccountNo
            // 
            this.colAccountNo.DataPropertyName = "AccountNo";
            this.colAccountNo.FillWeight = 60F;
            this.colAccountNo.HeaderText = "Account No";
            this.colAccountNo.Name = "colAccountNo";
            this.colAccountNo.ReadOnly = true;
            // 
            // colSuffix
            // 
            this.colSuffix.DataPropertyName = "SuffixNo";
            this.colSuffix.FillWeight = 25F;
            this.colSuffix.HeaderText = "Suffix";
            this.colSuffix.Name = "colSuffix";
            this.colSuffix.ReadOnly = true;
            // 
            // colCurrency
            // 
            this.colCurrency.DataPropertyName = "CurrencyCode";
            this.colCurrency.FillWeight = 30F;
            this.colCurrency.HeaderText = "Currency";
            this.colCurrency.Name = "colCurrency";
            this.colCurrency.ReadOnly = true;
            // 
            // tabPage_Accounts
            // 
            this.tabPage_Accounts.Controls.Add(this.dataGridViewBase_EntityAccount);
            this.tabPage_Accounts.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Accounts.Name = "tabPage_Accounts";
            this.tabPage_Accounts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Accounts.Size = new System.Drawing.Size(784, 512);
            this.tabPage_Accounts.TabIndex = 7;
            this.tabPage_Accounts.Text = "Accounts";
            this.tabPage_Accounts.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBase_EntityAccount
            // 
            this.dataGridViewBase_EntityAccount.AllowUserToAddRows = false;
            this.dataGridViewBase_EntityAccount.AllowUserToDeleteRows = false;
            this.dataGridViewBase_EntityAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_EntityAccount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_EntityAccount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAccountCode,
            this.colAccountDescription,
            this.colAccountBalance,
            this.colAccountInternalNotes,
            this.colAccountLastSettlorTransactionDate,
            this.colAccountLastSettlorTransactionAmount,
            this.colAccountOpenedDate,
            this.colAccountClosedDate});
            this.dataGridViewBase_EntityAccount.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase_EntityAccount.Name = "dataGridViewBase_EntityAccount";
            this.dataGridViewBase_EntityAccount.ReadOnly = true;
            this.dataGridViewBase_EntityAccount.Size = new System.Drawing.Size(781, 512);
            this.dataGridViewBase_EntityAccount.TabIndex = 0;
            this.dataGridViewBase_EntityAccount.DoubleClick += new System.EventHandler(this.HandleEditEventEntityAccount);
            // 
            // colAccountCode
            // 
            this.colAccountCode.DataPropertyName = "AccountCode";
            this.colAccountCode.FillWeight = 50F;
            this.colAccountCode.HeaderText = "Code";
            this.colAccountCode.Name = "colAccountCode";
            this.colAccountCode.ReadOnly = true;
            // 
            // colAccountDescription
            // 
            this.colAccountDescription.DataPropertyName = "AccountDescription";
            this.colAccountDescription.FillWeight = 150F;
            this.colAccountDescription.HeaderText = "Description";
            this.colAccountDescription.Name = "colAccountDescription";
            this.colAccountDescription.ReadOnly = true;
            // 
            // colAccountBalance
            // 
            this.colAccountBalance.DataPropertyName = "AccountBalance";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.colAccountBalance.DefaultCellStyle = dataGridViewCellStyle5;
            this.colAccountBalance.FillWeight = 40F;
            this.colAccountBalance.HeaderText = "Balance";
            this.colAccountBalance.Name = "colAccountBalance";
            this.colAccountBalance.ReadOnly = true;
            // 
            // colAccountInternalNotes
            // 
            this.colAccountInternalNotes.DataPropertyName = "AccountInternalNotes";
            this.colAccountInternalNotes.HeaderText = "Internal Notes";
            this.colAccountInternalNotes.Name = "colAccountInternalNotes";
            this.colAccountInternalNotes.ReadOnly = true;
            // 
            // colAccountLastSettlorTransactionDate
            // 
            this.colAccountLastSettlorTransactionDate.DataPropertyName = "AccountLastSettlorTransactionDate";
            dataGridViewCellStyle6.Format = "dd-MMM-yy";
            this.colAccountLastSettlorTransactionDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.colAccountLastSettlorTransactionDate.FillWeight = 40F;
            this.colAccountLastSettlorTransactionDate.HeaderText = "Last Reciept Date";
            this.colAccountLastSettlorTransactionDate.Name = "colAccountLastSettlorTransactionDate";
            this.colAccountLastSettlorTransactionDate.ReadOnly = true;
            // 
            // colAccountLastSettlorTransactionAmount
            // 
            this.colAccountLastSettlorTransactionAmount.DataPropertyName = "AccountLastSettlorTransactionAmount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.colAccountLastSettlorTransactionAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.colAccountLastSettlorTransactionAmount.FillWeight = 40F;
            this.colAccountLastSettlorTransactionAmount.HeaderText = "Last Receipt Amount";
            this.colAccountLastSettlorTransactionAmount.Name = "colAccountLastSettlorTransactionAmount";
            this.colAccountLastSettlorTransactionAmount.ReadOnly = true;
            // 
            // colAccountOpenedDate
            // 
            this.colAccountOpenedDate.DataPropertyName = "AccountOpenedDate";
            dataGridViewCellStyle8.Format = "dd-MMM-yy";
            this.colAccountOpenedDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.colAccountOpenedDate.FillWeight = 40F;
            this.colAccountOpenedDate.HeaderText = "Opened Date";
            this.colAccountOpenedDate.Name = "colAccountOpenedDate";
            this.colAccountOpenedDate.ReadOnly = true;
            // 
            // colAccountClosedDate
            // 
            this.colAccountClosedDate.DataPropertyName = "AccountClosedDate";
            dataGridViewCellStyle9.Format = "dd-MMM-yy";
            this.colAccountClosedDate.DefaultCellStyle = dataGridViewCellStyle9;
            this.colAccountClosedDate.FillWeight = 40F;
            this.colAccountClosedDate.HeaderText = "Closed Date";
            this.colAccountClosedDate.Name = "colAccountClosedDate";
            this.colAccountClosedDate.ReadOnly = true;
            // 
            // tabPage_PPSR
            // 
            this.tabPage_PPSR.Controls.Add(this.groupBox3);
            this.tabPage_PPSR.Controls.Add(this.dataGridViewBase_PPSRDebtor);
            this.tabPage_PPSR.Location = new System.Drawing.Point(4, 25);
            this.tabPage_PPSR.Name = "tabPage_PPSR";
            this.tabPage_PPSR.Size = new System.Drawing.Size(784, 512);
            this.tabPage_PPSR.TabIndex = 9;
            this.tabPage_PPSR.Text = "PPSR";
            this.tabPage_PPSR.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.button_RegisterFinanceStatmenet);
            this.groupBox3.Controls.Add(this.button_CreateFinanceStatement);
            this.groupBox3.Location = new System.Drawing.Point(0, 213);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(784, 299);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Manage PPSR Finance Statement";
            // 
            // button_RegisterFinanceStatmenet
            // 
            this.button_RegisterFinanceStatmenet.Location = new System.Drawing.Point(8, 83);
            this.button_RegisterFinanceStatmenet.Name = "button_RegisterFinanceStatmenet";
            this.button_RegisterFinanceStatmenet.Size = new System.Drawing.Size(204, 23);
            this.button_RegisterFinanceStatmenet.TabIndex = 1;
            this.button_RegisterFinanceStatmenet.Text = "Register Highlighted Finance Statement";
            this.button_RegisterFinanceStatmenet.UseVisualStyleBackColor = true;
            this.button_RegisterFinanceStatmenet.Click += new System.EventHandler(this.button_RegisterFinanceStatmenet_Click);
            // 
            // button_CreateFinanceStatement
            // 
            this.button_CreateFinanceStatement.Location = new System.Drawing.Point(8, 44);
            this.button_CreateFinanceStatement.Name = "button_CreateFinanceStatement";
            this.button_CreateFinanceStatement.Size = new System.Drawing.Size(204, 23);
            this.button_CreateFinanceStatement.TabIndex = 0;
            this.button_CreateFinanceStatement.Text = "Create Finance Statement";
            this.button_CreateFinanceStatement.UseVisualStyleBackColor = true;
            this.button_CreateFinanceStatement.Click += new System.EventHandler(this.button_CreateFinanceStatement_Click);
            // 
            // dataGridViewBase_PPSRDebtor
            // 
            this.dataGridViewBase_PPSRDebtor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_PPSRDebtor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_PPSRDebtor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column6,
            this.Column7,
            this.Column5});
            this.dataGridViewBase_PPSRDebtor.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase_PPSRDebtor.Name = "dataGridViewBase_PPSRDebtor";
            this.dataGridViewBase_PPSRDebtor.Size = new System.Drawing.Size(784, 207);
            this.dataGridViewBase_PPSRDebtor.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ActionRequiredString";
            this.Column1.FillWeight = 75F;
            this.Column1.HeaderText = "Action Required";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "StartDate";
            dataGridViewCellStyle10.Format = "dd-MMM-yy";
            this.Column2.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column2.HeaderText = "Start Date";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ExpiryDate";
            dataGridViewCellStyle11.Format = "dd-MMM-yy";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column3.HeaderText = "Expiry Date";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "FinanceStatementId";
            this.Column4.FillWeight = 150F;
            this.Column4.HeaderText = "Finance Statement ID";
            this.Column4.Name = "Column4";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "FinanceStatementPin";
            this.Column6.HeaderText = "Finance Statement Pin";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "DebtorPin";
            this.Column7.HeaderText = "Debtor Pin";
            this.Column7.Name = "Column7";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "PPSRErrorMessage";
            this.Column5.FillWeight = 300F;
            this.Column5.HeaderText = "PPSR Error Message";
            this.Column5.Name = "Column5";
            // 
            // contactPointDRBindingSource
            // 
            this.contactPointDRBindingSource.DataSource = typeof(Veldazo.ContactPointDR);
            // 
            // EntityEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 595);
            this.Controls.Add(this.tabControl_Entity);
            this.Controls.Add(this.button_Audit);
            this.KeyPreview = false;
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "EntityEdit";
            this.Text = "Entity Edit";
            this.Load += new System.EventHandler(this.EntityEdit_Load);
            this.Controls.SetChildIndex(this.button_Audit, 0);
            this.Controls.SetChildIndex(this.tabControl_Entity, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.tabControl_Entity.ResumeLayout(false);
            this.tabPage_Summary.ResumeLayout(false);
            this.tabPage_GeneralDetails.ResumeLayout(false);
            this.tabPage_GeneralDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.entityDRBindingSource)).EndInit();
            this.tabPage_ContactDetails.ResumeLayout(false);
            this.groupBox_ContactPoints.ResumeLayout(false);
            this.groupBox_ContactPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ContactPoints)).EndInit();
            this.groupBox_AddNewPerson.ResumeLayout(false);
            this.groupBox_AddNewPerson.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_EntityXPerson)).EndInit();
            this.tabPage_Communications.ResumeLayout(false);
            this.tabPage_Communications.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Communication)).EndInit();
            this.tabPage_EntityGroups.ResumeLayout(false);
            this.groupBox_ManageEntityGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_EntityGroup)).EndInit();
            this.tabPage_BankAccounts.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_BankAccount.ResumeLayout(false);
            this.groupBox_BankAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_BankAccount)).EndInit();
            this.tabPage_Accounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_EntityAccount)).EndInit();
            this.tabPage_PPSR.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PPSRDebtor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactPointDRBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
