namespace Veldazo
{
    partial class ReceivableAccountEdit
    {

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableAccountEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bindingSource_ReceivableAccount = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource_Account = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Summary = new System.Windows.Forms.TabPage();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tabPage_General = new System.Windows.Forms.TabPage();
            this.upperCaseEdit5 = new UpperCaseEdit();
            this.label79 = new System.Windows.Forms.Label();
            this.staffLookup1 = new StaffLookup();
            this.label78 = new System.Windows.Forms.Label();
            this.upperCaseEdit2 = new UpperCaseEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.switchEdit2 = new SwitchEdit();
            this.percentEdit2 = new PercentEdit();
            this.label51 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.baseCombo_CreditRating = new BaseCombo();
            this.receivableAccountTypeLookUp1 = new ReceivableAccountTypeLookUp();
            this.dateEdit4 = new DateEdit();
            this.moneyEdit4 = new MoneyEdit();
            this.moneyEdit3 = new MoneyEdit();
            this.dateEdit3 = new DateEdit();
            this.dateEdit2 = new DateEdit();
            this.dateEdit1 = new DateEdit();
            this.percentEdit1 = new PercentEdit();
            this.moneyEdit2 = new MoneyEdit();
            this.moneyEdit1 = new MoneyEdit();
            this.contactPointLookUp_OverrideAccountActualAddress = new ContactPointLookUp();
            this.baseCombo1 = new BaseCombo();
            this.regionLookup1 = new RegionLookup();
            this.currencyLookUp1 = new CurrencyLookUp();
            this.departmentLookUp1 = new DepartmentLookUp();
            this.branchLookUp1 = new BranchLookUp();
            this.companyLookUp1 = new CompanyLookUp();
            this.accountInterestProfileLookUp1 = new AccountInterestProfileLookUp();
            this.memoEdit1 = new MemoEdit();
            this.receivableAccountLookUp1 = new ReceivableAccountLookUp();
            this.entityLookup1 = new EntityLookup();
            this.nameEdit1 = new NameEdit();
            this.upperCaseEdit1 = new UpperCaseEdit();
            this.switchEdit_Adjust = new SwitchEdit();
            this.switchEdit_Active = new SwitchEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage_Options = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.switchEdit_SendPSonReceiveGoodsIn = new SwitchEdit();
            this.switchEdit_SendPSonSalesOrderSave = new SwitchEdit();
            this.contactPointLookUp_EmailPackingSlip = new ContactPointLookUp();
            this.contactPointLookUp_PickListContactPoint = new ContactPointLookUp();
            this.label77 = new System.Windows.Forms.Label();
            this.switchEdit6 = new SwitchEdit();
            this.switchEdit5 = new SwitchEdit();
            this.switchEdit_CreateOneEmailPerInvoice = new SwitchEdit();
            this.switchEdit_SalesOrderOrderedByRequired = new SwitchEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.baseCombo_StockFileExportSelection = new BaseCombo();
            this.pathFilenameEdit_StockExport = new PathFilenameEdit();
            this.button_ExportStockFile = new Button();
            this.button_EditDeliveryAddresses = new Button();
            this.switchEditDoNotExportCreditWorks = new SwitchEdit();
            this.switchEdit1 = new SwitchEdit();
            this.industryLookUp1 = new IndustryLookUp();
            this.tradingChainLookUp1 = new TradingChainLookUp();
            this.channelLookup1 = new ChannelLookup();
            this.contactPointLookUp_InvoiceContactPoint = new ContactPointLookUp();
            this.baseCombo_InvoiceDeliverTime = new BaseCombo();
            this.baseCombo_InvoiceCreateTime = new BaseCombo();
            this.baseCombo_StockCodeFormat = new BaseCombo();
            this.baseCombo_PaymentTerms = new BaseCombo();
            this.dataGridViewBase_DeliveryAddress = new DataGridViewBase();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pathFilenameEdit2 = new PathFilenameEdit();
            this.pathFilenameEdit1 = new PathFilenameEdit();
            this.baseCombo_PackingSlipFormat = new BaseCombo();
            this.baseCombo_PackingSlipTime = new BaseCombo();
            this.switchEdit_SuppressBranchDetailsOnPackingSlip = new SwitchEdit();
            this.switchEdit_AutoAllocateTransactions = new SwitchEdit();
            this.switchEdit_SalesOrderTakenByRequired = new SwitchEdit();
            this.switchEdit_SalesOrderNoReq = new SwitchEdit();
            this.switchEdit_CashSaleAccount = new SwitchEdit();
            this.switchEdit_NoMarginCheck = new SwitchEdit();
            this.label_TradingChain = new System.Windows.Forms.Label();
            this.label_Industry = new System.Windows.Forms.Label();
            this.label_Channel = new System.Windows.Forms.Label();
            this.label_DeliveryAddress = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage_TradeDesktop = new System.Windows.Forms.TabPage();
            this.switchEdit_PriceFileUseSecondaryStockGroup = new SwitchEdit();
            this.groupBox_XERO = new System.Windows.Forms.GroupBox();
            this.generalTextEdit1 = new GeneralTextEdit();
            this.label74 = new System.Windows.Forms.Label();
            this.groupBox_MYOB = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.generalTextEdit_MyobIncomeGL = new GeneralTextEdit();
            this.generalTextEdit_MYOBMiscStockCode = new GeneralTextEdit();
            this.label53 = new System.Windows.Forms.Label();
            this.generalTextEdit_MYOBGSTCode = new GeneralTextEdit();
            this.generalTextEdit_MYOBExpenseGL = new GeneralTextEdit();
            this.label55 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.generalTextEdit_MYOBCardID = new GeneralTextEdit();
            this.label45 = new System.Windows.Forms.Label();
            this.baseCombo_ExportFileFormat = new BaseCombo();
            this.switchEdit_ExportBoughtStockOnly = new SwitchEdit();
            this.nameEdit_TradeCompanyName = new NameEdit();
            this.label58 = new System.Windows.Forms.Label();
            this.taxLookUp1 = new TaxLookUp();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage_ReceivableContract = new System.Windows.Forms.TabPage();
            this.dateEdit_ExpiryDate = new DateEdit();
            this.dateEdit_EffectiveDate = new DateEdit();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.upperCaseEdit_ColumnCodeContains = new UpperCaseEdit();
            this.label28 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.comboBox_ColumnName = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button_UpdateSelectedContracts = new Button();
            this.label76 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.dateEdit_NewContractEffective = new DateEdit();
            this.label75 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.upperCaseEdit_NewContractRef = new UpperCaseEdit();
            this.upperCaseEdit_NewContractSupplierContractRef = new UpperCaseEdit();
            this.dateEdit_NewContractExpiry = new DateEdit();
            this.percentEdit_NewContractMarginClaim = new PercentEdit();
            this.label29 = new System.Windows.Forms.Label();
            this.percentEdit_NewContractCostPlus = new PercentEdit();
            this.buttonDeleteSelectedContracts = new Button();
            this.button_LoadContracts = new Button();
            this.button_ExportContract = new Button();
            this.receivableContractGroupLookUp8 = new ReceivableContractGroupLookUp();
            this.label50 = new System.Windows.Forms.Label();
            this.receivableContractGroupLookUp7 = new ReceivableContractGroupLookUp();
            this.label49 = new System.Windows.Forms.Label();
            this.receivableContractGroupLookUp6 = new ReceivableContractGroupLookUp();
            this.label48 = new System.Windows.Forms.Label();
            this.receivableContractGroupLookUp5 = new ReceivableContractGroupLookUp();
            this.label47 = new System.Windows.Forms.Label();
            this.button_PrintContractDetails = new Button();
            this.dataGridViewBase_ReceivableContracts = new DataGridViewBase();
            this.ContractRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierContractRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinimumQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Effective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpiryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pathFilenameEdit_NewContractCsvFilename = new PathFilenameEdit();
            this.button_LoadContractsOldPowerbaseFormat = new Button();
            this.receivableContractGroupLookUp4 = new ReceivableContractGroupLookUp();
            this.receivableContractGroupLookUp3 = new ReceivableContractGroupLookUp();
            this.receivableContractGroupLookUp2 = new ReceivableContractGroupLookUp();
            this.receivableContractGroupLookUp1 = new ReceivableContractGroupLookUp();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.tabPage_Transacitons = new System.Windows.Forms.TabPage();
            this.accountTransactionUserControl1 = new AccountTransactionUserControl();
            this.tabPage_Allocation = new System.Windows.Forms.TabPage();
            this.accountTransactionAllocateUserControl1 = new AccountTransactionAllocateUserControl();
            this.tabPage_AccountStatement = new System.Windows.Forms.TabPage();
            this.accountStatementUserControl1 = new AccountStatementUserControl();
            this.tabPage_Points = new System.Windows.Forms.TabPage();
            this.accountPointsUserControl1 = new AccountPointsUserControl();
            this.tabPage_AccountMonth = new System.Windows.Forms.TabPage();
            this.accountMonthUserControl1 = new AccountMonthUserControl();
            this.tabPage_Communication = new System.Windows.Forms.TabPage();
            this.accountCommunicationUserControl1 = new AccountCommunicationUserControl();
            this.tabPage_DirectDebit = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.upperCaseEdit4 = new UpperCaseEdit();
            this.label72 = new System.Windows.Forms.Label();
            this.switchEdit4 = new SwitchEdit();
            this.label71 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.switchEdit3 = new SwitchEdit();
            this.label70 = new System.Windows.Forms.Label();
            this.percentEdit3 = new PercentEdit();
            this.label73 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label68 = new System.Windows.Forms.Label();
            this.dateEdit5 = new DateEdit();
            this.label64 = new System.Windows.Forms.Label();
            this.contactPointLookUp_DirectDebits = new ContactPointLookUp();
            this.label66 = new System.Windows.Forms.Label();
            this.baseCombo_DirectDebitFrequency = new BaseCombo();
            this.label63 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.dateEdit6 = new DateEdit();
            this.label61 = new System.Windows.Forms.Label();
            this.moneyEdit6 = new MoneyEdit();
            this.moneyEdit5 = new MoneyEdit();
            this.label62 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.button_ViewNotifiedDirectDebits = new Button();
            this.upperCaseEdit3 = new UpperCaseEdit();
            this.bankAccountLookUp1 = new BankAccountLookUp();
            this.switchEdit_DirectDebitSuspended = new SwitchEdit();
            this.label67 = new System.Windows.Forms.Label();
            this.button_Audit = new Button();
            this.button_CreateInvoices = new Button();
            this.button_TransportInvoices = new Button();
            this.bindingSource_ReceivableContract = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_ReceivableAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Account)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage_Summary.SuspendLayout();
            this.tabPage_General.SuspendLayout();
            this.tabPage_Options.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_DeliveryAddress)).BeginInit();
            this.tabPage_TradeDesktop.SuspendLayout();
            this.groupBox_XERO.SuspendLayout();
            this.groupBox_MYOB.SuspendLayout();
            this.tabPage_ReceivableContract.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ReceivableContracts)).BeginInit();
            this.tabPage_Transacitons.SuspendLayout();
            this.tabPage_Allocation.SuspendLayout();
            this.tabPage_AccountStatement.SuspendLayout();
            this.tabPage_Points.SuspendLayout();
            this.tabPage_AccountMonth.SuspendLayout();
            this.tabPage_Communication.SuspendLayout();
            this.tabPage_DirectDebit.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_ReceivableContract)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(701, 531);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(601, 531);
            // 
            // bindingSource_ReceivableAccount
            // 
            this.bindingSource_ReceivableAccount.DataSource = typeof(Veldazo.ReceivableAccountDR);
            // 
            // bindingSource_Account
            // 
            this.bindingSource_Account.DataSource = typeof(Veldazo.AccountDR);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_Summary);
            this.tabControl1.Controls.Add(this.tabPage_General);
            this.tabControl1.Controls.Add(this.tabPage_Options);
            this.tabControl1.Controls.Add(this.tabPage_TradeDesktop);
            this.tabControl1.Controls.Add(this.tabPage_ReceivableContract);
            this.tabControl1.Controls.Add(this.tabPage_Transacitons);
            this.tabControl1.Controls.Add(this.tabPage_Allocation);
            this.tabControl1.Controls.Add(this.tabPage_AccountStatement);
            this.tabControl1.Controls.Add(this.tabPage_Points);
            this.tabControl1.Controls.Add(this.tabPage_AccountMonth);
            this.tabControl1.Controls.Add(this.tabPage_Communication);
            this.tabControl1.Controls.Add(this.tabPage_DirectDebit);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(803, 528);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_Summary
            // 
            this.tabPage_Summary.Controls.Add(this.webBrowser1);
            this.tabPage_Summary.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Summary.Name = "tabPage_Summary";
            this.tabPage_Summary.Size = new System.Drawing.Size(795, 502);
            this.tabPage_Summary.TabIndex = 10;
            this.tabPage_Summary.Text = "Summary";
            this.tabPage_Summary.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(795, 502);
            this.webBrowser1.TabIndex = 0;
            // 
            // tabPage_General
            // 
            this.tabPage_General.Controls.Add(this.upperCaseEdit5);
            this.tabPage_General.Controls.Add(this.label79);
            this.tabPage_General.Controls.Add(this.staffLookup1);
            this.tabPage_General.Controls.Add(this.label78);
            this.tabPage_General.Controls.Add(this.upperCaseEdit2);
            this.tabPage_General.Controls.Add(this.label37);
            this.tabPage_General.Controls.Add(this.switchEdit2);
            this.tabPage_General.Controls.Add(this.percentEdit2);
            this.tabPage_General.Controls.Add(this.label51);
            this.tabPage_General.Controls.Add(this.label16);
            this.tabPage_General.Controls.Add(this.baseCombo_CreditRating);
            this.tabPage_General.Controls.Add(this.receivableAccountTypeLookUp1);
            this.tabPage_General.Controls.Add(this.dateEdit4);
            this.tabPage_General.Controls.Add(this.moneyEdit4);
            this.tabPage_General.Controls.Add(this.moneyEdit3);
            this.tabPage_General.Controls.Add(this.dateEdit3);
            this.tabPage_General.Controls.Add(this.dateEdit2);
            this.tabPage_General.Controls.Add(this.dateEdit1);
            this.tabPage_General.Controls.Add(this.percentEdit1);
            this.tabPage_General.Controls.Add(this.moneyEdit2);
            this.tabPage_General.Controls.Add(this.moneyEdit1);
            this.tabPage_General.Controls.Add(this.contactPointLookUp_OverrideAccountActualAddress);
            this.tabPage_General.Controls.Add(this.baseCombo1);
            this.tabPage_General.Controls.Add(this.regionLookup1);
            this.tabPage_General.Controls.Add(this.currencyLookUp1);
            this.tabPage_General.Controls.Add(this.departmentLookUp1);
            this.tabPage_General.Controls.Add(this.branchLookUp1);
            this.tabPage_General.Controls.Add(this.companyLookUp1);
            this.tabPage_General.Controls.Add(this.accountInterestProfileLookUp1);
            this.tabPage_General.Controls.Add(this.memoEdit1);
            this.tabPage_General.Controls.Add(this.receivableAccountLookUp1);
            this.tabPage_General.Controls.Add(this.entityLookup1);
            this.tabPage_General.Controls.Add(this.nameEdit1);
            this.tabPage_General.Controls.Add(this.upperCaseEdit1);
            this.tabPage_General.Controls.Add(this.switchEdit_Adjust);
            this.tabPage_General.Controls.Add(this.switchEdit_Active);
            this.tabPage_General.Controls.Add(this.label19);
            this.tabPage_General.Controls.Add(this.label17);
            this.tabPage_General.Controls.Add(this.label41);
            this.tabPage_General.Controls.Add(this.label40);
            this.tabPage_General.Controls.Add(this.label39);
            this.tabPage_General.Controls.Add(this.label38);
            this.tabPage_General.Controls.Add(this.label7);
            this.tabPage_General.Controls.Add(this.label6);
            this.tabPage_General.Controls.Add(this.label5);
            this.tabPage_General.Controls.Add(this.label8);
            this.tabPage_General.Controls.Add(this.label2);
            this.tabPage_General.Controls.Add(this.label9);
            this.tabPage_General.Controls.Add(this.label3);
            this.tabPage_General.Controls.Add(this.label4);
            this.tabPage_General.Controls.Add(this.label32);
            this.tabPage_General.Controls.Add(this.label20);
            this.tabPage_General.Controls.Add(this.label1);
            this.tabPage_General.Controls.Add(this.label33);
            this.tabPage_General.Controls.Add(this.label11);
            this.tabPage_General.Controls.Add(this.label12);
            this.tabPage_General.Controls.Add(this.label13);
            this.tabPage_General.Controls.Add(this.label34);
            this.tabPage_General.Controls.Add(this.label14);
            this.tabPage_General.Location = new System.Drawing.Point(4, 22);
            this.tabPage_General.Name = "tabPage_General";
            this.tabPage_General.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_General.Size = new System.Drawing.Size(795, 502);
            this.tabPage_General.TabIndex = 0;
            this.tabPage_General.Text = "General";
            this.tabPage_General.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit5
            // 
            this.upperCaseEdit5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "ExternalRewardsMemberId", true));
            this.upperCaseEdit5.Location = new System.Drawing.Point(281, 344);
            this.upperCaseEdit5.Name = "upperCaseEdit5";
            this.upperCaseEdit5.Size = new System.Drawing.Size(121, 20);
            this.upperCaseEdit5.TabIndex = 61;
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(281, 323);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(142, 20);
            this.label79.TabIndex = 60;
            this.label79.Text = "External Reward Member ID";
            this.label79.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "AccountStaff", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(9, 463);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(252, 20);
            this.staffLookup1.TabIndex = 23;
            this.staffLookup1.Value = 0;
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(9, 443);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(252, 20);
            this.label78.TabIndex = 22;
            this.label78.Text = "Staff responsible for Account";
            this.label78.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit2
            // 
            this.upperCaseEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "ClientAccountNo", true));
            this.upperCaseEdit2.Location = new System.Drawing.Point(281, 383);
            this.upperCaseEdit2.Name = "upperCaseEdit2";
            this.upperCaseEdit2.Size = new System.Drawing.Size(121, 20);
            this.upperCaseEdit2.TabIndex = 29;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(281, 362);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(142, 20);
            this.label37.TabIndex = 28;
            this.label37.Text = "Client\'s Account Number";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit2
            // 
            this.switchEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Account, "AccountStopped", true));
            this.switchEdit2.Location = new System.Drawing.Point(609, 38);
            this.switchEdit2.Name = "switchEdit2";
            this.switchEdit2.Size = new System.Drawing.Size(163, 17);
            this.switchEdit2.TabIndex = 38;
            this.switchEdit2.Text = "Account STOPPED";
            this.switchEdit2.UseVisualStyleBackColor = false;
            // 
            // percentEdit2
            // 
            this.percentEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "DefaultDiscountPercent", true));
            this.percentEdit2.Location = new System.Drawing.Point(609, 223);
            this.percentEdit2.Name = "percentEdit2";
            this.percentEdit2.Size = new System.Drawing.Size(114, 20);
            this.percentEdit2.TabIndex = 47;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(609, 203);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(163, 20);
            this.label51.TabIndex = 46;
            this.label51.Text = "Default Discount(No Contract)";
            this.label51.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(609, 104);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(163, 20);
            this.label16.TabIndex = 41;
            this.label16.Text = "Credit Rating";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_CreditRating
            // 
            this.baseCombo_CreditRating.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Account, "CreditRating", true));
            this.baseCombo_CreditRating.DataSource = null;
            this.baseCombo_CreditRating.DisplayMember = "";
            this.baseCombo_CreditRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_CreditRating.Location = new System.Drawing.Point(609, 124);
            this.baseCombo_CreditRating.Name = "baseCombo_CreditRating";
            this.baseCombo_CreditRating.ReadOnly = false;
            this.baseCombo_CreditRating.Size = new System.Drawing.Size(163, 21);
            this.baseCombo_CreditRating.TabIndex = 42;
            this.baseCombo_CreditRating.ValueMember = "";
            // 
            // receivableAccountTypeLookUp1
            // 
            this.receivableAccountTypeLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "AccountType", true));
            this.receivableAccountTypeLookUp1.IntValue = 0;
            this.receivableAccountTypeLookUp1.Location = new System.Drawing.Point(9, 183);
            this.receivableAccountTypeLookUp1.Name = "receivableAccountTypeLookUp1";
            this.receivableAccountTypeLookUp1.ReadOnly = false;
            this.receivableAccountTypeLookUp1.Size = new System.Drawing.Size(252, 20);
            this.receivableAccountTypeLookUp1.TabIndex = 9;
            this.receivableAccountTypeLookUp1.Value = 0;
            // 
            // dateEdit4
            // 
            this.dateEdit4.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "LastPrimaryInitiatorTransactionDate", true));
            this.dateEdit4.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit4.Location = new System.Drawing.Point(609, 425);
            this.dateEdit4.Name = "dateEdit4";
            this.dateEdit4.ReadOnly = true;
            this.dateEdit4.Size = new System.Drawing.Size(114, 20);
            this.dateEdit4.TabIndex = 57;
            this.dateEdit4.TabStop = false;
            // 
            // moneyEdit4
            // 
            this.moneyEdit4.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "LastPrimaryInitiatorTransactionAmount", true));
            this.moneyEdit4.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit4.Location = new System.Drawing.Point(609, 464);
            this.moneyEdit4.Name = "moneyEdit4";
            this.moneyEdit4.ReadOnly = true;
            this.moneyEdit4.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit4.TabIndex = 59;
            this.moneyEdit4.TabStop = false;
            // 
            // moneyEdit3
            // 
            this.moneyEdit3.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "LastSettlorTransactionAmount", true));
            this.moneyEdit3.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit3.Location = new System.Drawing.Point(609, 383);
            this.moneyEdit3.Name = "moneyEdit3";
            this.moneyEdit3.ReadOnly = true;
            this.moneyEdit3.Size = new System.Drawing.Size(114, 20);
            this.moneyEdit3.TabIndex = 55;
            this.moneyEdit3.TabStop = false;
            // 
            // dateEdit3
            // 
            this.dateEdit3.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "LastSettlorTransactionDate", true));
            this.dateEdit3.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit3.Location = new System.Drawing.Point(609, 343);
            this.dateEdit3.Name = "dateEdit3";
            this.dateEdit3.ReadOnly = true;
            this.dateEdit3.Size = new System.Drawing.Size(114, 20);
            this.dateEdit3.TabIndex = 53;
            this.dateEdit3.TabStop = false;
            // 
            // dateEdit2
            // 
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "ClosedDate", true));
            this.dateEdit2.Location = new System.Drawing.Point(609, 303);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Size = new System.Drawing.Size(114, 20);
            this.dateEdit2.TabIndex = 51;
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "OpenedDate", true));
            this.dateEdit1.Location = new System.Drawing.Point(609, 263);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(114, 20);
            this.dateEdit1.TabIndex = 49;
            // 
            // percentEdit1
            // 
            this.percentEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "PricePercentToAdd", true));
            this.percentEdit1.Location = new System.Drawing.Point(609, 165);
            this.percentEdit1.Name = "percentEdit1";
            this.percentEdit1.Size = new System.Drawing.Size(114, 20);
            this.percentEdit1.TabIndex = 44;
            // 
            // moneyEdit2
            // 
            this.moneyEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "CreditLimit", true));
            this.moneyEdit2.Location = new System.Drawing.Point(609, 84);
            this.moneyEdit2.Name = "moneyEdit2";
            this.moneyEdit2.Size = new System.Drawing.Size(163, 20);
            this.moneyEdit2.TabIndex = 40;
            // 
            // moneyEdit1
            // 
            this.moneyEdit1.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Balance", true));
            this.moneyEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit1.Location = new System.Drawing.Point(407, 26);
            this.moneyEdit1.Name = "moneyEdit1";
            this.moneyEdit1.ReadOnly = true;
            this.moneyEdit1.Size = new System.Drawing.Size(163, 20);
            this.moneyEdit1.TabIndex = 36;
            this.moneyEdit1.TabStop = false;
            // 
            // contactPointLookUp_OverrideAccountActualAddress
            // 
            this.contactPointLookUp_OverrideAccountActualAddress.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "OverrideAccountActualAddressContactPoint", true));
            this.contactPointLookUp_OverrideAccountActualAddress.IntValue = 0;
            this.contactPointLookUp_OverrideAccountActualAddress.Location = new System.Drawing.Point(281, 263);
            this.contactPointLookUp_OverrideAccountActualAddress.Name = "contactPointLookUp_OverrideAccountActualAddress";
            this.contactPointLookUp_OverrideAccountActualAddress.ReadOnly = false;
            this.contactPointLookUp_OverrideAccountActualAddress.Size = new System.Drawing.Size(290, 20);
            this.contactPointLookUp_OverrideAccountActualAddress.TabIndex = 27;
            this.contactPointLookUp_OverrideAccountActualAddress.Value = 0;
            // 
            // baseCombo1
            // 
            this.baseCombo1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Account, "Source", true));
            this.baseCombo1.DataSource = null;
            this.baseCombo1.DisplayMember = "";
            this.baseCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo1.Location = new System.Drawing.Point(281, 462);
            this.baseCombo1.Name = "baseCombo1";
            this.baseCombo1.ReadOnly = false;
            this.baseCombo1.Size = new System.Drawing.Size(252, 21);
            this.baseCombo1.TabIndex = 30;
            this.baseCombo1.ValueMember = "";
            // 
            // regionLookup1
            // 
            this.regionLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Region", true));
            this.regionLookup1.IntValue = 0;
            this.regionLookup1.Location = new System.Drawing.Point(9, 423);
            this.regionLookup1.Name = "regionLookup1";
            this.regionLookup1.ReadOnly = false;
            this.regionLookup1.Size = new System.Drawing.Size(252, 20);
            this.regionLookup1.TabIndex = 21;
            this.regionLookup1.Value = 0;
            // 
            // currencyLookUp1
            // 
            this.currencyLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Currency", true));
            this.currencyLookUp1.IntValue = 0;
            this.currencyLookUp1.Location = new System.Drawing.Point(9, 383);
            this.currencyLookUp1.Name = "currencyLookUp1";
            this.currencyLookUp1.ReadOnly = true;
            this.currencyLookUp1.Size = new System.Drawing.Size(252, 20);
            this.currencyLookUp1.TabIndex = 19;
            this.currencyLookUp1.Value = 0;
            // 
            // departmentLookUp1
            // 
            this.departmentLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Department", true));
            this.departmentLookUp1.IntValue = 0;
            this.departmentLookUp1.Location = new System.Drawing.Point(9, 343);
            this.departmentLookUp1.Name = "departmentLookUp1";
            this.departmentLookUp1.ReadOnly = false;
            this.departmentLookUp1.Size = new System.Drawing.Size(252, 20);
            this.departmentLookUp1.TabIndex = 17;
            this.departmentLookUp1.Value = 0;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Branch", true));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(9, 303);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(252, 20);
            this.branchLookUp1.TabIndex = 15;
            this.branchLookUp1.Value = 0;
            // 
            // companyLookUp1
            // 
            this.companyLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Company", true));
            this.companyLookUp1.IntValue = 0;
            this.companyLookUp1.Location = new System.Drawing.Point(9, 263);
            this.companyLookUp1.Name = "companyLookUp1";
            this.companyLookUp1.ReadOnly = false;
            this.companyLookUp1.Size = new System.Drawing.Size(252, 20);
            this.companyLookUp1.TabIndex = 13;
            this.companyLookUp1.Value = 0;
            // 
            // accountInterestProfileLookUp1
            // 
            this.accountInterestProfileLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "AccountInterestProfile", true));
            this.accountInterestProfileLookUp1.IntValue = 0;
            this.accountInterestProfileLookUp1.Location = new System.Drawing.Point(9, 223);
            this.accountInterestProfileLookUp1.Name = "accountInterestProfileLookUp1";
            this.accountInterestProfileLookUp1.ReadOnly = false;
            this.accountInterestProfileLookUp1.Size = new System.Drawing.Size(252, 20);
            this.accountInterestProfileLookUp1.TabIndex = 11;
            this.accountInterestProfileLookUp1.Value = 0;
            // 
            // memoEdit1
            // 
            this.memoEdit1.AcceptsReturn = true;
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "InternalNotes", true));
            this.memoEdit1.Location = new System.Drawing.Point(281, 143);
            this.memoEdit1.Multiline = true;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(290, 69);
            this.memoEdit1.TabIndex = 25;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "BillToReceivableAccount", true));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(9, 143);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(252, 20);
            this.receivableAccountLookUp1.TabIndex = 7;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // entityLookup1
            // 
            this.entityLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "MainEntity", true));
            this.entityLookup1.IntValue = 0;
            this.entityLookup1.Location = new System.Drawing.Point(9, 103);
            this.entityLookup1.Name = "entityLookup1";
            this.entityLookup1.ReadOnly = false;
            this.entityLookup1.Size = new System.Drawing.Size(561, 20);
            this.entityLookup1.TabIndex = 5;
            this.entityLookup1.Value = 0;
            // 
            // nameEdit1
            // 
            this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "Description", true));
            this.nameEdit1.Location = new System.Drawing.Point(9, 63);
            this.nameEdit1.Name = "nameEdit1";
            this.nameEdit1.Size = new System.Drawing.Size(561, 20);
            this.nameEdit1.TabIndex = 3;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.BackColor = System.Drawing.Color.White;
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(9, 23);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // switchEdit_Adjust
            // 
            this.switchEdit_Adjust.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "AdjustDiscountIfPossible", true));
            this.switchEdit_Adjust.Location = new System.Drawing.Point(609, 185);
            this.switchEdit_Adjust.Name = "switchEdit_Adjust";
            this.switchEdit_Adjust.Size = new System.Drawing.Size(163, 20);
            this.switchEdit_Adjust.TabIndex = 45;
            this.switchEdit_Adjust.Text = "Adjust Discount if Possible";
            this.switchEdit_Adjust.UseVisualStyleBackColor = true;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Account, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(609, 8);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(163, 17);
            this.switchEdit_Active.TabIndex = 37;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = false;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(281, 243);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(290, 20);
            this.label19.TabIndex = 26;
            this.label19.Text = "Override Account Actual Address Contact Point";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(9, 203);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(252, 20);
            this.label17.TabIndex = 10;
            this.label17.Text = "Interest Profile";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(609, 443);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(114, 20);
            this.label41.TabIndex = 58;
            this.label41.Text = "Last Sale Amount";
            this.label41.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(609, 363);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(114, 20);
            this.label40.TabIndex = 54;
            this.label40.Text = "Last Receipt Amount";
            this.label40.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(609, 323);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(114, 20);
            this.label39.TabIndex = 52;
            this.label39.Text = "Last Receipt Date";
            this.label39.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(609, 403);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(114, 20);
            this.label38.TabIndex = 56;
            this.label38.Text = "Last Sales Date";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(9, 323);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(252, 20);
            this.label7.TabIndex = 16;
            this.label7.Text = "Department";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(9, 283);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(252, 20);
            this.label6.TabIndex = 14;
            this.label6.Text = "Branch";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(9, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(252, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Company";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(9, 363);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(252, 20);
            this.label8.TabIndex = 18;
            this.label8.Text = "Currency";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Code";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(9, 403);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(252, 20);
            this.label9.TabIndex = 20;
            this.label9.Text = "Region";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(252, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Receivable Account Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(9, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(561, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "Entity";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(281, 442);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(252, 20);
            this.label32.TabIndex = 22;
            this.label32.Text = "Source (Initial Contact From)";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(9, 123);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(252, 20);
            this.label20.TabIndex = 6;
            this.label20.Text = "Bill To Receivable Account";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(561, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Additional Account Description";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(281, 125);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(290, 20);
            this.label33.TabIndex = 24;
            this.label33.Text = "Internal Notes";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(407, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(163, 20);
            this.label11.TabIndex = 35;
            this.label11.Text = "Balance";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(609, 243);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 20);
            this.label12.TabIndex = 48;
            this.label12.Text = "Date Opened";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(609, 283);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 20);
            this.label13.TabIndex = 50;
            this.label13.Text = "Date Closed";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(609, 64);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(163, 20);
            this.label34.TabIndex = 39;
            this.label34.Text = "Credit Limit";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(609, 145);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(163, 20);
            this.label14.TabIndex = 43;
            this.label14.Text = "Price Percent To Add";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_Options
            // 
            this.tabPage_Options.Controls.Add(this.groupBox4);
            this.tabPage_Options.Controls.Add(this.contactPointLookUp_PickListContactPoint);
            this.tabPage_Options.Controls.Add(this.label77);
            this.tabPage_Options.Controls.Add(this.switchEdit6);
            this.tabPage_Options.Controls.Add(this.switchEdit5);
            this.tabPage_Options.Controls.Add(this.switchEdit_CreateOneEmailPerInvoice);
            this.tabPage_Options.Controls.Add(this.switchEdit_SalesOrderOrderedByRequired);
            this.tabPage_Options.Controls.Add(this.groupBox1);
            this.tabPage_Options.Controls.Add(this.button_EditDeliveryAddresses);
            this.tabPage_Options.Controls.Add(this.switchEditDoNotExportCreditWorks);
            this.tabPage_Options.Controls.Add(this.switchEdit1);
            this.tabPage_Options.Controls.Add(this.industryLookUp1);
            this.tabPage_Options.Controls.Add(this.tradingChainLookUp1);
            this.tabPage_Options.Controls.Add(this.channelLookup1);
            this.tabPage_Options.Controls.Add(this.contactPointLookUp_InvoiceContactPoint);
            this.tabPage_Options.Controls.Add(this.baseCombo_InvoiceDeliverTime);
            this.tabPage_Options.Controls.Add(this.baseCombo_InvoiceCreateTime);
            this.tabPage_Options.Controls.Add(this.baseCombo_StockCodeFormat);
            this.tabPage_Options.Controls.Add(this.baseCombo_PaymentTerms);
            this.tabPage_Options.Controls.Add(this.dataGridViewBase_DeliveryAddress);
            this.tabPage_Options.Controls.Add(this.pathFilenameEdit2);
            this.tabPage_Options.Controls.Add(this.pathFilenameEdit1);
            this.tabPage_Options.Controls.Add(this.baseCombo_PackingSlipFormat);
            this.tabPage_Options.Controls.Add(this.baseCombo_PackingSlipTime);
            this.tabPage_Options.Controls.Add(this.switchEdit_SuppressBranchDetailsOnPackingSlip);
            this.tabPage_Options.Controls.Add(this.switchEdit_AutoAllocateTransactions);
            this.tabPage_Options.Controls.Add(this.switchEdit_SalesOrderTakenByRequired);
            this.tabPage_Options.Controls.Add(this.switchEdit_SalesOrderNoReq);
            this.tabPage_Options.Controls.Add(this.switchEdit_CashSaleAccount);
            this.tabPage_Options.Controls.Add(this.switchEdit_NoMarginCheck);
            this.tabPage_Options.Controls.Add(this.label_TradingChain);
            this.tabPage_Options.Controls.Add(this.label_Industry);
            this.tabPage_Options.Controls.Add(this.label_Channel);
            this.tabPage_Options.Controls.Add(this.label_DeliveryAddress);
            this.tabPage_Options.Controls.Add(this.label42);
            this.tabPage_Options.Controls.Add(this.label15);
            this.tabPage_Options.Controls.Add(this.label24);
            this.tabPage_Options.Controls.Add(this.label27);
            this.tabPage_Options.Controls.Add(this.label21);
            this.tabPage_Options.Controls.Add(this.label22);
            this.tabPage_Options.Controls.Add(this.label23);
            this.tabPage_Options.Controls.Add(this.label31);
            this.tabPage_Options.Controls.Add(this.label10);
            this.tabPage_Options.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Options.Name = "tabPage_Options";
            this.tabPage_Options.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Options.Size = new System.Drawing.Size(795, 502);
            this.tabPage_Options.TabIndex = 1;
            this.tabPage_Options.Text = "Options";
            this.tabPage_Options.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.switchEdit_SendPSonReceiveGoodsIn);
            this.groupBox4.Controls.Add(this.switchEdit_SendPSonSalesOrderSave);
            this.groupBox4.Controls.Add(this.contactPointLookUp_EmailPackingSlip);
            this.groupBox4.Location = new System.Drawing.Point(394, 294);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(380, 53);
            this.groupBox4.TabIndex = 61;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Email Contact Point  and send options for Packing Slip Creation ";
            // 
            // switchEdit_SendPSonReceiveGoodsIn
            // 
            this.switchEdit_SendPSonReceiveGoodsIn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "PackingSlipCreationSendOnReceiveGoodsIn", true));
            this.switchEdit_SendPSonReceiveGoodsIn.Location = new System.Drawing.Point(262, 33);
            this.switchEdit_SendPSonReceiveGoodsIn.Name = "switchEdit_SendPSonReceiveGoodsIn";
            this.switchEdit_SendPSonReceiveGoodsIn.Size = new System.Drawing.Size(112, 15);
            this.switchEdit_SendPSonReceiveGoodsIn.TabIndex = 63;
            this.switchEdit_SendPSonReceiveGoodsIn.Text = "Receive Goods In";
            this.switchEdit_SendPSonReceiveGoodsIn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.switchEdit_SendPSonReceiveGoodsIn.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SendPSonSalesOrderSave
            // 
            this.switchEdit_SendPSonSalesOrderSave.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "PackingSlipCreationSendOnSalesOrderSave", true));
            this.switchEdit_SendPSonSalesOrderSave.Location = new System.Drawing.Point(262, 12);
            this.switchEdit_SendPSonSalesOrderSave.Name = "switchEdit_SendPSonSalesOrderSave";
            this.switchEdit_SendPSonSalesOrderSave.Size = new System.Drawing.Size(112, 20);
            this.switchEdit_SendPSonSalesOrderSave.TabIndex = 62;
            this.switchEdit_SendPSonSalesOrderSave.Text = "Sales Order";
            this.switchEdit_SendPSonSalesOrderSave.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.switchEdit_SendPSonSalesOrderSave.UseVisualStyleBackColor = true;
            // 
            // contactPointLookUp_EmailPackingSlip
            // 
            this.contactPointLookUp_EmailPackingSlip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "PackingSlipCreationEmailContactPoint", true));
            this.contactPointLookUp_EmailPackingSlip.IntValue = 0;
            this.contactPointLookUp_EmailPackingSlip.Location = new System.Drawing.Point(9, 20);
            this.contactPointLookUp_EmailPackingSlip.Name = "contactPointLookUp_EmailPackingSlip";
            this.contactPointLookUp_EmailPackingSlip.ReadOnly = false;
            this.contactPointLookUp_EmailPackingSlip.Size = new System.Drawing.Size(247, 20);
            this.contactPointLookUp_EmailPackingSlip.TabIndex = 61;
            this.contactPointLookUp_EmailPackingSlip.Value = 0;
            // 
            // contactPointLookUp_PickListContactPoint
            // 
            this.contactPointLookUp_PickListContactPoint.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "PickListContactPoint", true));
            this.contactPointLookUp_PickListContactPoint.IntValue = 0;
            this.contactPointLookUp_PickListContactPoint.Location = new System.Drawing.Point(527, 270);
            this.contactPointLookUp_PickListContactPoint.Name = "contactPointLookUp_PickListContactPoint";
            this.contactPointLookUp_PickListContactPoint.ReadOnly = false;
            this.contactPointLookUp_PickListContactPoint.Size = new System.Drawing.Size(247, 20);
            this.contactPointLookUp_PickListContactPoint.TabIndex = 60;
            this.contactPointLookUp_PickListContactPoint.Value = 0;
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(527, 250);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(247, 20);
            this.label77.TabIndex = 59;
            this.label77.Text = "Pick List Contact Point for Sales Order button";
            this.label77.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit6
            // 
            this.switchEdit6.Checked = true;
            this.switchEdit6.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "AttachCSVtoEmailedInvoice", true));
            this.switchEdit6.Location = new System.Drawing.Point(524, 233);
            this.switchEdit6.Name = "switchEdit6";
            this.switchEdit6.Size = new System.Drawing.Size(247, 20);
            this.switchEdit6.TabIndex = 58;
            this.switchEdit6.Text = "Attach CSV to Emailed Invoice";
            this.switchEdit6.UseVisualStyleBackColor = true;
            // 
            // switchEdit5
            // 
            this.switchEdit5.Checked = true;
            this.switchEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "AttachPDFtoEmailedInvoice", true));
            this.switchEdit5.Location = new System.Drawing.Point(524, 207);
            this.switchEdit5.Name = "switchEdit5";
            this.switchEdit5.Size = new System.Drawing.Size(247, 20);
            this.switchEdit5.TabIndex = 57;
            this.switchEdit5.Text = "Attach PDF to Emailed Invoice";
            this.switchEdit5.UseVisualStyleBackColor = true;
            // 
            // switchEdit_CreateOneEmailPerInvoice
            // 
            this.switchEdit_CreateOneEmailPerInvoice.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "CreateOneEmailPerInvoice", true));
            this.switchEdit_CreateOneEmailPerInvoice.Location = new System.Drawing.Point(524, 181);
            this.switchEdit_CreateOneEmailPerInvoice.Name = "switchEdit_CreateOneEmailPerInvoice";
            this.switchEdit_CreateOneEmailPerInvoice.Size = new System.Drawing.Size(247, 20);
            this.switchEdit_CreateOneEmailPerInvoice.TabIndex = 56;
            this.switchEdit_CreateOneEmailPerInvoice.Text = "Create One Email Per Invoice";
            this.switchEdit_CreateOneEmailPerInvoice.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SalesOrderOrderedByRequired
            // 
            this.switchEdit_SalesOrderOrderedByRequired.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "SalesOrderOrderedByRequired", true));
            this.switchEdit_SalesOrderOrderedByRequired.Location = new System.Drawing.Point(6, 94);
            this.switchEdit_SalesOrderOrderedByRequired.Name = "switchEdit_SalesOrderOrderedByRequired";
            this.switchEdit_SalesOrderOrderedByRequired.Size = new System.Drawing.Size(247, 20);
            this.switchEdit_SalesOrderOrderedByRequired.TabIndex = 4;
            this.switchEdit_SalesOrderOrderedByRequired.Text = "Sales Order Ordered By Required";
            this.switchEdit_SalesOrderOrderedByRequired.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label59);
            this.groupBox1.Controls.Add(this.label52);
            this.groupBox1.Controls.Add(this.baseCombo_StockFileExportSelection);
            this.groupBox1.Controls.Add(this.pathFilenameEdit_StockExport);
            this.groupBox1.Controls.Add(this.button_ExportStockFile);
            this.groupBox1.Location = new System.Drawing.Point(394, 348);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(382, 139);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Quick Stock File Export Details";
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(6, 19);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(368, 20);
            this.label59.TabIndex = 54;
            this.label59.Text = "Customer Export Stock File Selection Criteria ";
            this.label59.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(6, 60);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(368, 20);
            this.label52.TabIndex = 47;
            this.label52.Text = "Customer Export Stock File Path and Filename";
            this.label52.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_StockFileExportSelection
            // 
            this.baseCombo_StockFileExportSelection.DataSource = null;
            this.baseCombo_StockFileExportSelection.DisplayMember = "";
            this.baseCombo_StockFileExportSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_StockFileExportSelection.Location = new System.Drawing.Point(6, 39);
            this.baseCombo_StockFileExportSelection.Name = "baseCombo_StockFileExportSelection";
            this.baseCombo_StockFileExportSelection.ReadOnly = false;
            this.baseCombo_StockFileExportSelection.Size = new System.Drawing.Size(368, 21);
            this.baseCombo_StockFileExportSelection.TabIndex = 45;
            this.baseCombo_StockFileExportSelection.ValueMember = "";
            // 
            // pathFilenameEdit_StockExport
            // 
            this.pathFilenameEdit_StockExport.CheckFileExists = false;
            this.pathFilenameEdit_StockExport.FileFilter = "";
            this.pathFilenameEdit_StockExport.InitialDirectory = "";
            this.pathFilenameEdit_StockExport.Location = new System.Drawing.Point(6, 80);
            this.pathFilenameEdit_StockExport.Name = "pathFilenameEdit_StockExport";
            this.pathFilenameEdit_StockExport.ReadOnly = false;
            this.pathFilenameEdit_StockExport.Size = new System.Drawing.Size(368, 20);
            this.pathFilenameEdit_StockExport.TabIndex = 48;
            this.pathFilenameEdit_StockExport.Value = "";
            // 
            // button_ExportStockFile
            // 
            this.button_ExportStockFile.Location = new System.Drawing.Point(6, 108);
            this.button_ExportStockFile.Name = "button_ExportStockFile";
            this.button_ExportStockFile.Size = new System.Drawing.Size(368, 23);
            this.button_ExportStockFile.TabIndex = 49;
            this.button_ExportStockFile.Text = "Create Customer Export Stock File";
            this.button_ExportStockFile.UseVisualStyleBackColor = true;
            this.button_ExportStockFile.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_EditDeliveryAddresses
            // 
            this.button_EditDeliveryAddresses.Location = new System.Drawing.Point(11, 464);
            this.button_EditDeliveryAddresses.Name = "button_EditDeliveryAddresses";
            this.button_EditDeliveryAddresses.Size = new System.Drawing.Size(365, 23);
            this.button_EditDeliveryAddresses.TabIndex = 52;
            this.button_EditDeliveryAddresses.TabStop = false;
            this.button_EditDeliveryAddresses.Text = "Add / Change / Delete Receivable Address Details";
            this.button_EditDeliveryAddresses.UseVisualStyleBackColor = true;
            this.button_EditDeliveryAddresses.Click += new System.EventHandler(this.button_EditDeliveryAddresses_Click);
            // 
            // switchEditDoNotExportCreditWorks
            // 
            this.switchEditDoNotExportCreditWorks.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "DoNotExportToCreditWorks", true));
            this.switchEditDoNotExportCreditWorks.Location = new System.Drawing.Point(524, 155);
            this.switchEditDoNotExportCreditWorks.Name = "switchEditDoNotExportCreditWorks";
            this.switchEditDoNotExportCreditWorks.Size = new System.Drawing.Size(247, 20);
            this.switchEditDoNotExportCreditWorks.TabIndex = 33;
            this.switchEditDoNotExportCreditWorks.Text = "Do Not Export to Creditworks";
            this.switchEditDoNotExportCreditWorks.UseVisualStyleBackColor = true;
            // 
            // switchEdit1
            // 
            this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "HasUniqueClientOrderNo", true));
            this.switchEdit1.Location = new System.Drawing.Point(6, 134);
            this.switchEdit1.Name = "switchEdit1";
            this.switchEdit1.Size = new System.Drawing.Size(247, 20);
            this.switchEdit1.TabIndex = 6;
            this.switchEdit1.Text = "Has Unique Client Order No";
            this.switchEdit1.UseVisualStyleBackColor = true;
            // 
            // industryLookUp1
            // 
            this.industryLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Industry", true));
            this.industryLookUp1.IntValue = 0;
            this.industryLookUp1.Location = new System.Drawing.Point(524, 73);
            this.industryLookUp1.Name = "industryLookUp1";
            this.industryLookUp1.ReadOnly = false;
            this.industryLookUp1.Size = new System.Drawing.Size(247, 20);
            this.industryLookUp1.TabIndex = 29;
            this.industryLookUp1.Value = 0;
            // 
            // tradingChainLookUp1
            // 
            this.tradingChainLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "TradingChain", true));
            this.tradingChainLookUp1.IntValue = 0;
            this.tradingChainLookUp1.Location = new System.Drawing.Point(524, 114);
            this.tradingChainLookUp1.Name = "tradingChainLookUp1";
            this.tradingChainLookUp1.ReadOnly = false;
            this.tradingChainLookUp1.Size = new System.Drawing.Size(247, 20);
            this.tradingChainLookUp1.TabIndex = 31;
            this.tradingChainLookUp1.Value = 0;
            // 
            // channelLookup1
            // 
            this.channelLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Channel", true));
            this.channelLookup1.IntValue = 0;
            this.channelLookup1.Location = new System.Drawing.Point(524, 32);
            this.channelLookup1.Name = "channelLookup1";
            this.channelLookup1.ReadOnly = false;
            this.channelLookup1.Size = new System.Drawing.Size(247, 20);
            this.channelLookup1.TabIndex = 27;
            this.channelLookup1.Value = 0;
            // 
            // contactPointLookUp_InvoiceContactPoint
            // 
            this.contactPointLookUp_InvoiceContactPoint.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "InvoiceContactPoint", true));
            this.contactPointLookUp_InvoiceContactPoint.IntValue = 0;
            this.contactPointLookUp_InvoiceContactPoint.Location = new System.Drawing.Point(271, 195);
            this.contactPointLookUp_InvoiceContactPoint.Name = "contactPointLookUp_InvoiceContactPoint";
            this.contactPointLookUp_InvoiceContactPoint.ReadOnly = false;
            this.contactPointLookUp_InvoiceContactPoint.Size = new System.Drawing.Size(247, 20);
            this.contactPointLookUp_InvoiceContactPoint.TabIndex = 22;
            this.contactPointLookUp_InvoiceContactPoint.Value = 0;
            // 
            // baseCombo_InvoiceDeliverTime
            // 
            this.baseCombo_InvoiceDeliverTime.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_ReceivableAccount, "InvoiceDeliverTime", true));
            this.baseCombo_InvoiceDeliverTime.DataSource = null;
            this.baseCombo_InvoiceDeliverTime.DisplayMember = "";
            this.baseCombo_InvoiceDeliverTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_InvoiceDeliverTime.Location = new System.Drawing.Point(271, 154);
            this.baseCombo_InvoiceDeliverTime.Name = "baseCombo_InvoiceDeliverTime";
            this.baseCombo_InvoiceDeliverTime.ReadOnly = false;
            this.baseCombo_InvoiceDeliverTime.Size = new System.Drawing.Size(247, 21);
            this.baseCombo_InvoiceDeliverTime.TabIndex = 20;
            this.baseCombo_InvoiceDeliverTime.ValueMember = "";
            // 
            // baseCombo_InvoiceCreateTime
            // 
            this.baseCombo_InvoiceCreateTime.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_ReceivableAccount, "InvoiceCreateTime", true));
            this.baseCombo_InvoiceCreateTime.DataSource = null;
            this.baseCombo_InvoiceCreateTime.DisplayMember = "";
            this.baseCombo_InvoiceCreateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_InvoiceCreateTime.Location = new System.Drawing.Point(271, 113);
            this.baseCombo_InvoiceCreateTime.Name = "baseCombo_InvoiceCreateTime";
            this.baseCombo_InvoiceCreateTime.ReadOnly = false;
            this.baseCombo_InvoiceCreateTime.Size = new System.Drawing.Size(247, 21);
            this.baseCombo_InvoiceCreateTime.TabIndex = 18;
            this.baseCombo_InvoiceCreateTime.ValueMember = "";
            // 
            // baseCombo_StockCodeFormat
            // 
            this.baseCombo_StockCodeFormat.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_ReceivableAccount, "StockCodeFormat", true));
            this.baseCombo_StockCodeFormat.DataSource = null;
            this.baseCombo_StockCodeFormat.DisplayMember = "";
            this.baseCombo_StockCodeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_StockCodeFormat.Location = new System.Drawing.Point(271, 72);
            this.baseCombo_StockCodeFormat.Name = "baseCombo_StockCodeFormat";
            this.baseCombo_StockCodeFormat.ReadOnly = false;
            this.baseCombo_StockCodeFormat.Size = new System.Drawing.Size(247, 21);
            this.baseCombo_StockCodeFormat.TabIndex = 16;
            this.baseCombo_StockCodeFormat.ValueMember = "";
            // 
            // baseCombo_PaymentTerms
            // 
            this.baseCombo_PaymentTerms.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_ReceivableAccount, "PaymentTerms", true));
            this.baseCombo_PaymentTerms.DataSource = null;
            this.baseCombo_PaymentTerms.DisplayMember = "";
            this.baseCombo_PaymentTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PaymentTerms.Location = new System.Drawing.Point(271, 31);
            this.baseCombo_PaymentTerms.Name = "baseCombo_PaymentTerms";
            this.baseCombo_PaymentTerms.ReadOnly = false;
            this.baseCombo_PaymentTerms.Size = new System.Drawing.Size(247, 21);
            this.baseCombo_PaymentTerms.TabIndex = 14;
            this.baseCombo_PaymentTerms.ValueMember = "";
            // 
            // dataGridViewBase_DeliveryAddress
            // 
            this.dataGridViewBase_DeliveryAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_DeliveryAddress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colAddress,
            this.colActive});
            this.dataGridViewBase_DeliveryAddress.Location = new System.Drawing.Point(11, 331);
            this.dataGridViewBase_DeliveryAddress.Name = "dataGridViewBase_DeliveryAddress";
            this.dataGridViewBase_DeliveryAddress.Size = new System.Drawing.Size(365, 128);
            this.dataGridViewBase_DeliveryAddress.TabIndex = 51;
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "Code";
            this.colCode.FillWeight = 50F;
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Width = 50;
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "Address";
            this.colAddress.FillWeight = 150F;
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.Width = 150;
            // 
            // colActive
            // 
            this.colActive.DataPropertyName = "Active";
            this.colActive.FillWeight = 30F;
            this.colActive.HeaderText = "Active";
            this.colActive.Name = "colActive";
            this.colActive.ReadOnly = true;
            this.colActive.Width = 30;
            // 
            // pathFilenameEdit2
            // 
            this.pathFilenameEdit2.CheckFileExists = true;
            this.pathFilenameEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "OverrideInvoiceWatermarkPathAndFilename", true));
            this.pathFilenameEdit2.FileFilter = "";
            this.pathFilenameEdit2.InitialDirectory = "";
            this.pathFilenameEdit2.Location = new System.Drawing.Point(271, 234);
            this.pathFilenameEdit2.Name = "pathFilenameEdit2";
            this.pathFilenameEdit2.ReadOnly = false;
            this.pathFilenameEdit2.Size = new System.Drawing.Size(247, 20);
            this.pathFilenameEdit2.TabIndex = 24;
            this.pathFilenameEdit2.Value = "";
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "OverridePackingSlipWatermarkPathAndFilename", true));
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.InitialDirectory = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(6, 274);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(247, 20);
            this.pathFilenameEdit1.TabIndex = 12;
            this.pathFilenameEdit1.Value = "";
            // 
            // baseCombo_PackingSlipFormat
            // 
            this.baseCombo_PackingSlipFormat.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_ReceivableAccount, "PackingSlipFormat", true));
            this.baseCombo_PackingSlipFormat.DataSource = null;
            this.baseCombo_PackingSlipFormat.DisplayMember = "";
            this.baseCombo_PackingSlipFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PackingSlipFormat.Location = new System.Drawing.Point(6, 233);
            this.baseCombo_PackingSlipFormat.Name = "baseCombo_PackingSlipFormat";
            this.baseCombo_PackingSlipFormat.ReadOnly = false;
            this.baseCombo_PackingSlipFormat.Size = new System.Drawing.Size(247, 21);
            this.baseCombo_PackingSlipFormat.TabIndex = 10;
            this.baseCombo_PackingSlipFormat.ValueMember = "";
            // 
            // baseCombo_PackingSlipTime
            // 
            this.baseCombo_PackingSlipTime.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_ReceivableAccount, "PackingSlipTime", true));
            this.baseCombo_PackingSlipTime.DataSource = null;
            this.baseCombo_PackingSlipTime.DisplayMember = "";
            this.baseCombo_PackingSlipTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PackingSlipTime.Location = new System.Drawing.Point(6, 192);
            this.baseCombo_PackingSlipTime.Name = "baseCombo_PackingSlipTime";
            this.baseCombo_PackingSlipTime.ReadOnly = false;
            this.baseCombo_PackingSlipTime.Size = new System.Drawing.Size(247, 21);
            this.baseCombo_PackingSlipTime.TabIndex = 8;
            this.baseCombo_PackingSlipTime.ValueMember = "";
            // 
            // switchEdit_SuppressBranchDetailsOnPackingSlip
            // 
            this.switchEdit_SuppressBranchDetailsOnPackingSlip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "SuppressBranchDetailsOnPackingSlip", true));
            this.switchEdit_SuppressBranchDetailsOnPackingSlip.Location = new System.Drawing.Point(524, 134);
            this.switchEdit_SuppressBranchDetailsOnPackingSlip.Name = "switchEdit_SuppressBranchDetailsOnPackingSlip";
            this.switchEdit_SuppressBranchDetailsOnPackingSlip.Size = new System.Drawing.Size(247, 20);
            this.switchEdit_SuppressBranchDetailsOnPackingSlip.TabIndex = 32;
            this.switchEdit_SuppressBranchDetailsOnPackingSlip.Text = "Suppress Branch Details On Packing Slip";
            this.switchEdit_SuppressBranchDetailsOnPackingSlip.UseVisualStyleBackColor = true;
            // 
            // switchEdit_AutoAllocateTransactions
            // 
            this.switchEdit_AutoAllocateTransactions.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Account, "AutoAllocateTransactions", true));
            this.switchEdit_AutoAllocateTransactions.Location = new System.Drawing.Point(6, 114);
            this.switchEdit_AutoAllocateTransactions.Name = "switchEdit_AutoAllocateTransactions";
            this.switchEdit_AutoAllocateTransactions.Size = new System.Drawing.Size(247, 20);
            this.switchEdit_AutoAllocateTransactions.TabIndex = 5;
            this.switchEdit_AutoAllocateTransactions.Text = "Auto Allocate Transactions";
            this.switchEdit_AutoAllocateTransactions.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SalesOrderTakenByRequired
            // 
            this.switchEdit_SalesOrderTakenByRequired.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "SalesOrderTakenByRequired", true));
            this.switchEdit_SalesOrderTakenByRequired.Location = new System.Drawing.Point(6, 74);
            this.switchEdit_SalesOrderTakenByRequired.Name = "switchEdit_SalesOrderTakenByRequired";
            this.switchEdit_SalesOrderTakenByRequired.Size = new System.Drawing.Size(247, 20);
            this.switchEdit_SalesOrderTakenByRequired.TabIndex = 3;
            this.switchEdit_SalesOrderTakenByRequired.Text = "Sales Order Taken By Required";
            this.switchEdit_SalesOrderTakenByRequired.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SalesOrderNoReq
            // 
            this.switchEdit_SalesOrderNoReq.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "SalesOrderReferenceRequired", true));
            this.switchEdit_SalesOrderNoReq.Location = new System.Drawing.Point(6, 54);
            this.switchEdit_SalesOrderNoReq.Name = "switchEdit_SalesOrderNoReq";
            this.switchEdit_SalesOrderNoReq.Size = new System.Drawing.Size(247, 20);
            this.switchEdit_SalesOrderNoReq.TabIndex = 2;
            this.switchEdit_SalesOrderNoReq.Text = "Sales Order No Required";
            this.switchEdit_SalesOrderNoReq.UseVisualStyleBackColor = true;
            // 
            // switchEdit_CashSaleAccount
            // 
            this.switchEdit_CashSaleAccount.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "CashSaleAccount", true));
            this.switchEdit_CashSaleAccount.Location = new System.Drawing.Point(6, 34);
            this.switchEdit_CashSaleAccount.Name = "switchEdit_CashSaleAccount";
            this.switchEdit_CashSaleAccount.Size = new System.Drawing.Size(247, 20);
            this.switchEdit_CashSaleAccount.TabIndex = 1;
            this.switchEdit_CashSaleAccount.Text = "Cash Sale Account";
            this.switchEdit_CashSaleAccount.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NoMarginCheck
            // 
            this.switchEdit_NoMarginCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "NoMarginCheck", true));
            this.switchEdit_NoMarginCheck.Location = new System.Drawing.Point(6, 14);
            this.switchEdit_NoMarginCheck.Name = "switchEdit_NoMarginCheck";
            this.switchEdit_NoMarginCheck.Size = new System.Drawing.Size(247, 20);
            this.switchEdit_NoMarginCheck.TabIndex = 0;
            this.switchEdit_NoMarginCheck.Text = "No Margin Check";
            this.switchEdit_NoMarginCheck.UseVisualStyleBackColor = false;
            // 
            // label_TradingChain
            // 
            this.label_TradingChain.Location = new System.Drawing.Point(524, 93);
            this.label_TradingChain.Name = "label_TradingChain";
            this.label_TradingChain.Size = new System.Drawing.Size(247, 20);
            this.label_TradingChain.TabIndex = 30;
            this.label_TradingChain.Text = "Trading Chain";
            this.label_TradingChain.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Industry
            // 
            this.label_Industry.Location = new System.Drawing.Point(524, 52);
            this.label_Industry.Name = "label_Industry";
            this.label_Industry.Size = new System.Drawing.Size(247, 20);
            this.label_Industry.TabIndex = 28;
            this.label_Industry.Text = "Industry";
            this.label_Industry.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Channel
            // 
            this.label_Channel.Location = new System.Drawing.Point(524, 11);
            this.label_Channel.Name = "label_Channel";
            this.label_Channel.Size = new System.Drawing.Size(247, 20);
            this.label_Channel.TabIndex = 26;
            this.label_Channel.Text = "Channel";
            this.label_Channel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_DeliveryAddress
            // 
            this.label_DeliveryAddress.Location = new System.Drawing.Point(11, 307);
            this.label_DeliveryAddress.Name = "label_DeliveryAddress";
            this.label_DeliveryAddress.Size = new System.Drawing.Size(365, 22);
            this.label_DeliveryAddress.TabIndex = 50;
            this.label_DeliveryAddress.Text = "Delivery Addresses (Usually Edit within Sales Order)";
            this.label_DeliveryAddress.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(271, 11);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(247, 20);
            this.label42.TabIndex = 13;
            this.label42.Text = "Invoice Payment terms";
            this.label42.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(271, 175);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(247, 20);
            this.label15.TabIndex = 21;
            this.label15.Text = "Invoice Delivery Contact Point";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(271, 52);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(247, 20);
            this.label24.TabIndex = 15;
            this.label24.Text = "Stock Code Format";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(6, 213);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(247, 20);
            this.label27.TabIndex = 9;
            this.label27.Text = "Packing Slip Format";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(271, 93);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(247, 20);
            this.label21.TabIndex = 17;
            this.label21.Text = "Invoice Create Time";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(271, 134);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(247, 20);
            this.label22.TabIndex = 19;
            this.label22.Text = "Invoice Deliver/Print Time";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 169);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(247, 20);
            this.label23.TabIndex = 7;
            this.label23.Text = "Packing Slip Time";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 254);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(247, 20);
            this.label31.TabIndex = 11;
            this.label31.Text = "Override Packing Slip Watermark";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(271, 215);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(247, 19);
            this.label10.TabIndex = 23;
            this.label10.Text = "Override Invoice Watermark";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_TradeDesktop
            // 
            this.tabPage_TradeDesktop.Controls.Add(this.switchEdit_PriceFileUseSecondaryStockGroup);
            this.tabPage_TradeDesktop.Controls.Add(this.groupBox_XERO);
            this.tabPage_TradeDesktop.Controls.Add(this.groupBox_MYOB);
            this.tabPage_TradeDesktop.Controls.Add(this.label45);
            this.tabPage_TradeDesktop.Controls.Add(this.baseCombo_ExportFileFormat);
            this.tabPage_TradeDesktop.Controls.Add(this.switchEdit_ExportBoughtStockOnly);
            this.tabPage_TradeDesktop.Controls.Add(this.nameEdit_TradeCompanyName);
            this.tabPage_TradeDesktop.Controls.Add(this.label58);
            this.tabPage_TradeDesktop.Controls.Add(this.taxLookUp1);
            this.tabPage_TradeDesktop.Controls.Add(this.label18);
            this.tabPage_TradeDesktop.Location = new System.Drawing.Point(4, 22);
            this.tabPage_TradeDesktop.Name = "tabPage_TradeDesktop";
            this.tabPage_TradeDesktop.Size = new System.Drawing.Size(795, 502);
            this.tabPage_TradeDesktop.TabIndex = 12;
            this.tabPage_TradeDesktop.Text = "TD options";
            this.tabPage_TradeDesktop.UseVisualStyleBackColor = true;
            // 
            // switchEdit_PriceFileUseSecondaryStockGroup
            // 
            this.switchEdit_PriceFileUseSecondaryStockGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.switchEdit_PriceFileUseSecondaryStockGroup.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "PriceFileUseSecondaryStockGroup", true));
            this.switchEdit_PriceFileUseSecondaryStockGroup.Location = new System.Drawing.Point(11, 149);
            this.switchEdit_PriceFileUseSecondaryStockGroup.Name = "switchEdit_PriceFileUseSecondaryStockGroup";
            this.switchEdit_PriceFileUseSecondaryStockGroup.Size = new System.Drawing.Size(295, 20);
            this.switchEdit_PriceFileUseSecondaryStockGroup.TabIndex = 5;
            this.switchEdit_PriceFileUseSecondaryStockGroup.Text = "Trade Deskrop Price File Use Secondary Stock Group";
            this.switchEdit_PriceFileUseSecondaryStockGroup.UseVisualStyleBackColor = false;
            // 
            // groupBox_XERO
            // 
            this.groupBox_XERO.Controls.Add(this.generalTextEdit1);
            this.groupBox_XERO.Controls.Add(this.label74);
            this.groupBox_XERO.Location = new System.Drawing.Point(346, 241);
            this.groupBox_XERO.Name = "groupBox_XERO";
            this.groupBox_XERO.Size = new System.Drawing.Size(290, 148);
            this.groupBox_XERO.TabIndex = 9;
            this.groupBox_XERO.TabStop = false;
            this.groupBox_XERO.Text = "XERO";
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_ReceivableAccount, "XeroExpenseGLCode", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(6, 36);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(126, 20);
            this.generalTextEdit1.TabIndex = 51;
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(6, 16);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(126, 20);
            this.label74.TabIndex = 48;
            this.label74.Text = "XERO Expense GL Code";
            this.label74.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox_MYOB
            // 
            this.groupBox_MYOB.Controls.Add(this.label54);
            this.groupBox_MYOB.Controls.Add(this.label56);
            this.groupBox_MYOB.Controls.Add(this.generalTextEdit_MyobIncomeGL);
            this.groupBox_MYOB.Controls.Add(this.generalTextEdit_MYOBMiscStockCode);
            this.groupBox_MYOB.Controls.Add(this.label53);
            this.groupBox_MYOB.Controls.Add(this.generalTextEdit_MYOBGSTCode);
            this.groupBox_MYOB.Controls.Add(this.generalTextEdit_MYOBExpenseGL);
            this.groupBox_MYOB.Controls.Add(this.label55);
            this.groupBox_MYOB.Controls.Add(this.label57);
            this.groupBox_MYOB.Controls.Add(this.generalTextEdit_MYOBCardID);
            this.groupBox_MYOB.Location = new System.Drawing.Point(346, 74);
            this.groupBox_MYOB.Name = "groupBox_MYOB";
            this.groupBox_MYOB.Size = new System.Drawing.Size(290, 148);
            this.groupBox_MYOB.TabIndex = 8;
            this.groupBox_MYOB.TabStop = false;
            this.groupBox_MYOB.Text = "MYOB";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(148, 15);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(130, 20);
            this.label54.TabIndex = 49;
            this.label54.Text = "MYOB Expense GL Code";
            this.label54.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(148, 55);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(130, 20);
            this.label56.TabIndex = 53;
            this.label56.Text = "MYOB Misc Stock Code";
            this.label56.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit_MyobIncomeGL
            // 
            this.generalTextEdit_MyobIncomeGL.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_ReceivableAccount, "MyobIncomeGLCode", true));
            this.generalTextEdit_MyobIncomeGL.Location = new System.Drawing.Point(6, 35);
            this.generalTextEdit_MyobIncomeGL.Name = "generalTextEdit_MyobIncomeGL";
            this.generalTextEdit_MyobIncomeGL.Size = new System.Drawing.Size(126, 20);
            this.generalTextEdit_MyobIncomeGL.TabIndex = 48;
            // 
            // generalTextEdit_MYOBMiscStockCode
            // 
            this.generalTextEdit_MYOBMiscStockCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_ReceivableAccount, "MyobMiscStockCode", true));
            this.generalTextEdit_MYOBMiscStockCode.Location = new System.Drawing.Point(148, 75);
            this.generalTextEdit_MYOBMiscStockCode.Name = "generalTextEdit_MYOBMiscStockCode";
            this.generalTextEdit_MYOBMiscStockCode.Size = new System.Drawing.Size(130, 20);
            this.generalTextEdit_MYOBMiscStockCode.TabIndex = 54;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(6, 15);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(126, 20);
            this.label53.TabIndex = 47;
            this.label53.Text = "MYOB Income GL Code";
            this.label53.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit_MYOBGSTCode
            // 
            this.generalTextEdit_MYOBGSTCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_ReceivableAccount, "MyobGSTCode", true));
            this.generalTextEdit_MYOBGSTCode.Location = new System.Drawing.Point(6, 75);
            this.generalTextEdit_MYOBGSTCode.Name = "generalTextEdit_MYOBGSTCode";
            this.generalTextEdit_MYOBGSTCode.Size = new System.Drawing.Size(126, 20);
            this.generalTextEdit_MYOBGSTCode.TabIndex = 52;
            // 
            // generalTextEdit_MYOBExpenseGL
            // 
            this.generalTextEdit_MYOBExpenseGL.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_ReceivableAccount, "MyobExpenseGLCode", true));
            this.generalTextEdit_MYOBExpenseGL.Location = new System.Drawing.Point(148, 35);
            this.generalTextEdit_MYOBExpenseGL.Name = "generalTextEdit_MYOBExpenseGL";
            this.generalTextEdit_MYOBExpenseGL.Size = new System.Drawing.Size(130, 20);
            this.generalTextEdit_MYOBExpenseGL.TabIndex = 50;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(6, 55);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(126, 20);
            this.label55.TabIndex = 51;
            this.label55.Text = "MYOB GST Code";
            this.label55.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(6, 95);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(126, 20);
            this.label57.TabIndex = 55;
            this.label57.Text = "MYOB CardID";
            this.label57.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit_MYOBCardID
            // 
            this.generalTextEdit_MYOBCardID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_ReceivableAccount, "MyobCardID", true));
            this.generalTextEdit_MYOBCardID.Location = new System.Drawing.Point(6, 115);
            this.generalTextEdit_MYOBCardID.Name = "generalTextEdit_MYOBCardID";
            this.generalTextEdit_MYOBCardID.Size = new System.Drawing.Size(126, 20);
            this.generalTextEdit_MYOBCardID.TabIndex = 56;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(346, 15);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(290, 20);
            this.label45.TabIndex = 6;
            this.label45.Text = "Trade Desktop Export File Format (Stock and Invoice)";
            this.label45.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_ExportFileFormat
            // 
            this.baseCombo_ExportFileFormat.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_ReceivableAccount, "ExportFileFormat", true));
            this.baseCombo_ExportFileFormat.DataSource = null;
            this.baseCombo_ExportFileFormat.DisplayMember = "";
            this.baseCombo_ExportFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_ExportFileFormat.Location = new System.Drawing.Point(346, 35);
            this.baseCombo_ExportFileFormat.Name = "baseCombo_ExportFileFormat";
            this.baseCombo_ExportFileFormat.ReadOnly = false;
            this.baseCombo_ExportFileFormat.Size = new System.Drawing.Size(290, 21);
            this.baseCombo_ExportFileFormat.TabIndex = 7;
            this.baseCombo_ExportFileFormat.ValueMember = "";
            // 
            // switchEdit_ExportBoughtStockOnly
            // 
            this.switchEdit_ExportBoughtStockOnly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.switchEdit_ExportBoughtStockOnly.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_ReceivableAccount, "ExportBoughtStockOnly", true));
            this.switchEdit_ExportBoughtStockOnly.Location = new System.Drawing.Point(53, 114);
            this.switchEdit_ExportBoughtStockOnly.Name = "switchEdit_ExportBoughtStockOnly";
            this.switchEdit_ExportBoughtStockOnly.Size = new System.Drawing.Size(253, 20);
            this.switchEdit_ExportBoughtStockOnly.TabIndex = 4;
            this.switchEdit_ExportBoughtStockOnly.Text = "Trade Desktop Download Bought Stock Only";
            this.switchEdit_ExportBoughtStockOnly.UseVisualStyleBackColor = false;
            // 
            // nameEdit_TradeCompanyName
            // 
            this.nameEdit_TradeCompanyName.BackColor = System.Drawing.Color.White;
            this.nameEdit_TradeCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_ReceivableAccount, "TradeCompanyName", true));
            this.nameEdit_TradeCompanyName.Location = new System.Drawing.Point(8, 35);
            this.nameEdit_TradeCompanyName.Name = "nameEdit_TradeCompanyName";
            this.nameEdit_TradeCompanyName.Size = new System.Drawing.Size(298, 20);
            this.nameEdit_TradeCompanyName.TabIndex = 1;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(8, 15);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(290, 20);
            this.label58.TabIndex = 0;
            this.label58.Text = "Trade Desktop Company Name";
            this.label58.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // taxLookUp1
            // 
            this.taxLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "TradeTax", true));
            this.taxLookUp1.IntValue = 0;
            this.taxLookUp1.Location = new System.Drawing.Point(8, 75);
            this.taxLookUp1.Name = "taxLookUp1";
            this.taxLookUp1.ReadOnly = false;
            this.taxLookUp1.Size = new System.Drawing.Size(298, 20);
            this.taxLookUp1.TabIndex = 3;
            this.taxLookUp1.Value = 0;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 55);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(290, 20);
            this.label18.TabIndex = 2;
            this.label18.Text = "Trade Desktop Tax ";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_ReceivableContract
            // 
            this.tabPage_ReceivableContract.Controls.Add(this.dateEdit_ExpiryDate);
            this.tabPage_ReceivableContract.Controls.Add(this.dateEdit_EffectiveDate);
            this.tabPage_ReceivableContract.Controls.Add(this.label81);
            this.tabPage_ReceivableContract.Controls.Add(this.label82);
            this.tabPage_ReceivableContract.Controls.Add(this.upperCaseEdit_ColumnCodeContains);
            this.tabPage_ReceivableContract.Controls.Add(this.label28);
            this.tabPage_ReceivableContract.Controls.Add(this.label80);
            this.tabPage_ReceivableContract.Controls.Add(this.comboBox_ColumnName);
            this.tabPage_ReceivableContract.Controls.Add(this.groupBox5);
            this.tabPage_ReceivableContract.Controls.Add(this.button_LoadContracts);
            this.tabPage_ReceivableContract.Controls.Add(this.button_ExportContract);
            this.tabPage_ReceivableContract.Controls.Add(this.receivableContractGroupLookUp8);
            this.tabPage_ReceivableContract.Controls.Add(this.label50);
            this.tabPage_ReceivableContract.Controls.Add(this.receivableContractGroupLookUp7);
            this.tabPage_ReceivableContract.Controls.Add(this.label49);
            this.tabPage_ReceivableContract.Controls.Add(this.receivableContractGroupLookUp6);
            this.tabPage_ReceivableContract.Controls.Add(this.label48);
            this.tabPage_ReceivableContract.Controls.Add(this.receivableContractGroupLookUp5);
            this.tabPage_ReceivableContract.Controls.Add(this.label47);
            this.tabPage_ReceivableContract.Controls.Add(this.button_PrintContractDetails);
            this.tabPage_ReceivableContract.Controls.Add(this.dataGridViewBase_ReceivableContracts);
            this.tabPage_ReceivableContract.Controls.Add(this.pathFilenameEdit_NewContractCsvFilename);
            this.tabPage_ReceivableContract.Controls.Add(this.button_LoadContractsOldPowerbaseFormat);
            this.tabPage_ReceivableContract.Controls.Add(this.receivableContractGroupLookUp4);
            this.tabPage_ReceivableContract.Controls.Add(this.receivableContractGroupLookUp3);
            this.tabPage_ReceivableContract.Controls.Add(this.receivableContractGroupLookUp2);
            this.tabPage_ReceivableContract.Controls.Add(this.receivableContractGroupLookUp1);
            this.tabPage_ReceivableContract.Controls.Add(this.label26);
            this.tabPage_ReceivableContract.Controls.Add(this.label25);
            this.tabPage_ReceivableContract.Controls.Add(this.label36);
            this.tabPage_ReceivableContract.Controls.Add(this.label35);
            this.tabPage_ReceivableContract.Controls.Add(this.label46);
            this.tabPage_ReceivableContract.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ReceivableContract.Name = "tabPage_ReceivableContract";
            this.tabPage_ReceivableContract.Size = new System.Drawing.Size(795, 502);
            this.tabPage_ReceivableContract.TabIndex = 7;
            this.tabPage_ReceivableContract.Text = "Pricing Agreements";
            this.tabPage_ReceivableContract.UseVisualStyleBackColor = true;
            // 
            // dateEdit_ExpiryDate
            // 
            this.dateEdit_ExpiryDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_ExpiryDate.Location = new System.Drawing.Point(434, 376);
            this.dateEdit_ExpiryDate.Name = "dateEdit_ExpiryDate";
            this.dateEdit_ExpiryDate.Size = new System.Drawing.Size(74, 20);
            this.dateEdit_ExpiryDate.TabIndex = 45;
            this.dateEdit_ExpiryDate.Leave += new System.EventHandler(this.dateEdit_ExpiryDate_Leave);
            // 
            // dateEdit_EffectiveDate
            // 
            this.dateEdit_EffectiveDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_EffectiveDate.Location = new System.Drawing.Point(354, 376);
            this.dateEdit_EffectiveDate.Name = "dateEdit_EffectiveDate";
            this.dateEdit_EffectiveDate.Size = new System.Drawing.Size(74, 20);
            this.dateEdit_EffectiveDate.TabIndex = 44;
            this.dateEdit_EffectiveDate.Leave += new System.EventHandler(this.dateEdit_EffectiveDate_Leave);
            // 
            // label81
            // 
            this.label81.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label81.Location = new System.Drawing.Point(434, 361);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(73, 14);
            this.label81.TabIndex = 43;
            this.label81.Text = "Expiry Date";
            this.label81.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label82
            // 
            this.label82.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label82.Location = new System.Drawing.Point(352, 361);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(76, 14);
            this.label82.TabIndex = 42;
            this.label82.Text = "Effective Date";
            this.label82.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_ColumnCodeContains
            // 
            this.upperCaseEdit_ColumnCodeContains.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_ColumnCodeContains.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_ColumnCodeContains.Location = new System.Drawing.Point(202, 376);
            this.upperCaseEdit_ColumnCodeContains.Name = "upperCaseEdit_ColumnCodeContains";
            this.upperCaseEdit_ColumnCodeContains.Size = new System.Drawing.Size(146, 20);
            this.upperCaseEdit_ColumnCodeContains.TabIndex = 41;
            this.upperCaseEdit_ColumnCodeContains.TextChanged += new System.EventHandler(this.upperCaseEdit_ColumnCodeContains_TextChanged);
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label28.Location = new System.Drawing.Point(199, 361);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(113, 14);
            this.label28.TabIndex = 40;
            this.label28.Text = "Column Contains";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label80
            // 
            this.label80.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label80.Location = new System.Drawing.Point(5, 361);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(96, 14);
            this.label80.TabIndex = 39;
            this.label80.Text = "Column Name";
            this.label80.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboBox_ColumnName
            // 
            this.comboBox_ColumnName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_ColumnName.FormattingEnabled = true;
            this.comboBox_ColumnName.Location = new System.Drawing.Point(4, 375);
            this.comboBox_ColumnName.Name = "comboBox_ColumnName";
            this.comboBox_ColumnName.Size = new System.Drawing.Size(189, 21);
            this.comboBox_ColumnName.TabIndex = 38;
            this.comboBox_ColumnName.SelectedIndexChanged += new System.EventHandler(this.comboBox_ColumnName_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox5.Controls.Add(this.button_UpdateSelectedContracts);
            this.groupBox5.Controls.Add(this.label76);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.dateEdit_NewContractEffective);
            this.groupBox5.Controls.Add(this.label75);
            this.groupBox5.Controls.Add(this.label43);
            this.groupBox5.Controls.Add(this.label44);
            this.groupBox5.Controls.Add(this.upperCaseEdit_NewContractRef);
            this.groupBox5.Controls.Add(this.upperCaseEdit_NewContractSupplierContractRef);
            this.groupBox5.Controls.Add(this.dateEdit_NewContractExpiry);
            this.groupBox5.Controls.Add(this.percentEdit_NewContractMarginClaim);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.percentEdit_NewContractCostPlus);
            this.groupBox5.Controls.Add(this.buttonDeleteSelectedContracts);
            this.groupBox5.Location = new System.Drawing.Point(4, 398);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(506, 91);
            this.groupBox5.TabIndex = 37;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Update Data Grid";
            // 
            // button_UpdateSelectedContracts
            // 
            this.button_UpdateSelectedContracts.Location = new System.Drawing.Point(240, 49);
            this.button_UpdateSelectedContracts.Name = "button_UpdateSelectedContracts";
            this.button_UpdateSelectedContracts.Size = new System.Drawing.Size(111, 37);
            this.button_UpdateSelectedContracts.TabIndex = 30;
            this.button_UpdateSelectedContracts.Text = "UPDATE selected contract lines";
            this.button_UpdateSelectedContracts.UseVisualStyleBackColor = true;
            this.button_UpdateSelectedContracts.Click += new System.EventHandler(this.button_UpdateSelectedContracts_Click);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(356, 12);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(111, 12);
            this.label76.TabIndex = 28;
            this.label76.Text = "Supplier Contract Ref.";
            this.label76.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(6, 13);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(111, 12);
            this.label30.TabIndex = 18;
            this.label30.Text = "Contract Ref";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_NewContractEffective
            // 
            this.dateEdit_NewContractEffective.Location = new System.Drawing.Point(126, 25);
            this.dateEdit_NewContractEffective.Name = "dateEdit_NewContractEffective";
            this.dateEdit_NewContractEffective.Size = new System.Drawing.Size(111, 20);
            this.dateEdit_NewContractEffective.TabIndex = 23;
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(126, 12);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(111, 12);
            this.label75.TabIndex = 22;
            this.label75.Text = "Effective Date";
            this.label75.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(6, 49);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(111, 12);
            this.label43.TabIndex = 20;
            this.label43.Text = "Min Margin Claim %";
            this.label43.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(123, 48);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(111, 12);
            this.label44.TabIndex = 24;
            this.label44.Text = "Cost Plus %";
            this.label44.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_NewContractRef
            // 
            this.upperCaseEdit_NewContractRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_NewContractRef.Location = new System.Drawing.Point(6, 25);
            this.upperCaseEdit_NewContractRef.Name = "upperCaseEdit_NewContractRef";
            this.upperCaseEdit_NewContractRef.Size = new System.Drawing.Size(111, 20);
            this.upperCaseEdit_NewContractRef.TabIndex = 19;
            // 
            // upperCaseEdit_NewContractSupplierContractRef
            // 
            this.upperCaseEdit_NewContractSupplierContractRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_NewContractSupplierContractRef.Location = new System.Drawing.Point(359, 25);
            this.upperCaseEdit_NewContractSupplierContractRef.Name = "upperCaseEdit_NewContractSupplierContractRef";
            this.upperCaseEdit_NewContractSupplierContractRef.Size = new System.Drawing.Size(111, 20);
            this.upperCaseEdit_NewContractSupplierContractRef.TabIndex = 29;
            // 
            // dateEdit_NewContractExpiry
            // 
            this.dateEdit_NewContractExpiry.Location = new System.Drawing.Point(239, 25);
            this.dateEdit_NewContractExpiry.Name = "dateEdit_NewContractExpiry";
            this.dateEdit_NewContractExpiry.Size = new System.Drawing.Size(111, 20);
            this.dateEdit_NewContractExpiry.TabIndex = 27;
            // 
            // percentEdit_NewContractMarginClaim
            // 
            this.percentEdit_NewContractMarginClaim.Location = new System.Drawing.Point(6, 61);
            this.percentEdit_NewContractMarginClaim.Name = "percentEdit_NewContractMarginClaim";
            this.percentEdit_NewContractMarginClaim.Size = new System.Drawing.Size(111, 20);
            this.percentEdit_NewContractMarginClaim.TabIndex = 21;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(239, 12);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(64, 12);
            this.label29.TabIndex = 26;
            this.label29.Text = "Expiry Date";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // percentEdit_NewContractCostPlus
            // 
            this.percentEdit_NewContractCostPlus.Location = new System.Drawing.Point(123, 62);
            this.percentEdit_NewContractCostPlus.Name = "percentEdit_NewContractCostPlus";
            this.percentEdit_NewContractCostPlus.Size = new System.Drawing.Size(111, 20);
            this.percentEdit_NewContractCostPlus.TabIndex = 25;
            // 
            // buttonDeleteSelectedContracts
            // 
            this.buttonDeleteSelectedContracts.Location = new System.Drawing.Point(359, 49);
            this.buttonDeleteSelectedContracts.Name = "buttonDeleteSelectedContracts";
            this.buttonDeleteSelectedContracts.Size = new System.Drawing.Size(111, 37);
            this.buttonDeleteSelectedContracts.TabIndex = 31;
            this.buttonDeleteSelectedContracts.Text = "DELETE selected contract lines";
            this.buttonDeleteSelectedContracts.UseVisualStyleBackColor = true;
            this.buttonDeleteSelectedContracts.Click += new System.EventHandler(this.button_DeleteSelectedContracts_Click);
            // 
            // button_LoadContracts
            // 
            this.button_LoadContracts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_LoadContracts.Location = new System.Drawing.Point(514, 413);
            this.button_LoadContracts.Name = "button_LoadContracts";
            this.button_LoadContracts.Size = new System.Drawing.Size(278, 23);
            this.button_LoadContracts.TabIndex = 34;
            this.button_LoadContracts.Text = "Load Contracts from csv file (Delete first)";
            this.button_LoadContracts.UseVisualStyleBackColor = true;
            this.button_LoadContracts.Click += new System.EventHandler(this.button_LoadContracts_Click);
            // 
            // button_ExportContract
            // 
            this.button_ExportContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ExportContract.Location = new System.Drawing.Point(514, 441);
            this.button_ExportContract.Name = "button_ExportContract";
            this.button_ExportContract.Size = new System.Drawing.Size(278, 23);
            this.button_ExportContract.TabIndex = 35;
            this.button_ExportContract.Text = "Export Contracts to csv file";
            this.button_ExportContract.UseVisualStyleBackColor = true;
            this.button_ExportContract.Click += new System.EventHandler(this.button_ExportContract_Click);
            // 
            // receivableContractGroupLookUp8
            // 
            this.receivableContractGroupLookUp8.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "EighthReceivableContractGroup", true));
            this.receivableContractGroupLookUp8.IntValue = 0;
            this.receivableContractGroupLookUp8.Location = new System.Drawing.Point(529, 65);
            this.receivableContractGroupLookUp8.Name = "receivableContractGroupLookUp8";
            this.receivableContractGroupLookUp8.ReadOnly = false;
            this.receivableContractGroupLookUp8.Size = new System.Drawing.Size(252, 20);
            this.receivableContractGroupLookUp8.TabIndex = 15;
            this.receivableContractGroupLookUp8.Value = 0;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(529, 45);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(252, 20);
            this.label50.TabIndex = 14;
            this.label50.Text = "Eighth Contract Group";
            this.label50.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableContractGroupLookUp7
            // 
            this.receivableContractGroupLookUp7.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "SeventhReceivableContractGroup", true));
            this.receivableContractGroupLookUp7.IntValue = 0;
            this.receivableContractGroupLookUp7.Location = new System.Drawing.Point(529, 25);
            this.receivableContractGroupLookUp7.Name = "receivableContractGroupLookUp7";
            this.receivableContractGroupLookUp7.ReadOnly = false;
            this.receivableContractGroupLookUp7.Size = new System.Drawing.Size(252, 20);
            this.receivableContractGroupLookUp7.TabIndex = 13;
            this.receivableContractGroupLookUp7.Value = 0;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(529, 5);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(252, 20);
            this.label49.TabIndex = 12;
            this.label49.Text = "Seventh Contract Group";
            this.label49.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableContractGroupLookUp6
            // 
            this.receivableContractGroupLookUp6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "SixthReceivableContractGroup", true));
            this.receivableContractGroupLookUp6.IntValue = 0;
            this.receivableContractGroupLookUp6.Location = new System.Drawing.Point(268, 105);
            this.receivableContractGroupLookUp6.Name = "receivableContractGroupLookUp6";
            this.receivableContractGroupLookUp6.ReadOnly = false;
            this.receivableContractGroupLookUp6.Size = new System.Drawing.Size(252, 20);
            this.receivableContractGroupLookUp6.TabIndex = 11;
            this.receivableContractGroupLookUp6.Value = 0;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(268, 85);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(252, 20);
            this.label48.TabIndex = 10;
            this.label48.Text = "Sixth Contract Group";
            this.label48.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableContractGroupLookUp5
            // 
            this.receivableContractGroupLookUp5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "FifthReceivableContractGroup", true));
            this.receivableContractGroupLookUp5.IntValue = 0;
            this.receivableContractGroupLookUp5.Location = new System.Drawing.Point(268, 65);
            this.receivableContractGroupLookUp5.Name = "receivableContractGroupLookUp5";
            this.receivableContractGroupLookUp5.ReadOnly = false;
            this.receivableContractGroupLookUp5.Size = new System.Drawing.Size(252, 20);
            this.receivableContractGroupLookUp5.TabIndex = 9;
            this.receivableContractGroupLookUp5.Value = 0;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(268, 45);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(252, 20);
            this.label47.TabIndex = 8;
            this.label47.Text = "Fifth Contract Group";
            this.label47.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_PrintContractDetails
            // 
            this.button_PrintContractDetails.Location = new System.Drawing.Point(532, 102);
            this.button_PrintContractDetails.Name = "button_PrintContractDetails";
            this.button_PrintContractDetails.Size = new System.Drawing.Size(193, 23);
            this.button_PrintContractDetails.TabIndex = 16;
            this.button_PrintContractDetails.Text = "Print Contract Details";
            this.button_PrintContractDetails.UseVisualStyleBackColor = true;
            this.button_PrintContractDetails.Click += new System.EventHandler(this.button_PrintContractDetails_Click);
            // 
            // dataGridViewBase_ReceivableContracts
            // 
            this.dataGridViewBase_ReceivableContracts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_ReceivableContracts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_ReceivableContracts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ContractRef,
            this.SupplierContractRef,
            this.DiscountGroup,
            this.StockCategory,
            this.StockGroup,
            this.Stock,
            this.Price,
            this.DiscountPercent,
            this.MinimumQuantity,
            this.Effective,
            this.ExpiryDate,
            this.Column9});
            this.dataGridViewBase_ReceivableContracts.Location = new System.Drawing.Point(8, 131);
            this.dataGridViewBase_ReceivableContracts.Name = "dataGridViewBase_ReceivableContracts";
            this.dataGridViewBase_ReceivableContracts.Size = new System.Drawing.Size(784, 227);
            this.dataGridViewBase_ReceivableContracts.TabIndex = 17;
            this.dataGridViewBase_ReceivableContracts.DoubleClick += new System.EventHandler(this.HandleReceivableContractEditEvent);
            this.dataGridViewBase_ReceivableContracts.VisibleChanged += new System.EventHandler(this.dataGridViewBase_ReceivableContracts_VisibleChanged);
            // 
            // ContractRef
            // 
            this.ContractRef.DataPropertyName = "ContractRef";
            this.ContractRef.HeaderText = "Contract Ref";
            this.ContractRef.Name = "ContractRef";
            // 
            // SupplierContractRef
            // 
            this.SupplierContractRef.DataPropertyName = "SupplierContractRef";
            this.SupplierContractRef.HeaderText = "Supplier Contract Ref";
            this.SupplierContractRef.Name = "SupplierContractRef";
            // 
            // DiscountGroup
            // 
            this.DiscountGroup.DataPropertyName = "DiscountGroupString";
            this.DiscountGroup.FillWeight = 200F;
            this.DiscountGroup.HeaderText = "Discount Group";
            this.DiscountGroup.Name = "DiscountGroup";
            // 
            // StockCategory
            // 
            this.StockCategory.DataPropertyName = "StockCategoryString";
            this.StockCategory.FillWeight = 200F;
            this.StockCategory.HeaderText = "Stock Category";
            this.StockCategory.Name = "StockCategory";
            // 
            // StockGroup
            // 
            this.StockGroup.DataPropertyName = "StockGroupString";
            this.StockGroup.FillWeight = 200F;
            this.StockGroup.HeaderText = "Stock Group";
            this.StockGroup.Name = "StockGroup";
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "StockString";
            this.Stock.FillWeight = 200F;
            this.Stock.HeaderText = "Stock";
            this.Stock.Name = "Stock";
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N3";
            this.Price.DefaultCellStyle = dataGridViewCellStyle4;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            // 
            // DiscountPercent
            // 
            this.DiscountPercent.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.DiscountPercent.DefaultCellStyle = dataGridViewCellStyle8;
            this.DiscountPercent.HeaderText = "Discount";
            this.DiscountPercent.Name = "DiscountPercent";
            // 
            // MinimumQuantity
            // 
            this.MinimumQuantity.DataPropertyName = "MinimumInvoiceQuantity";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n1";
            this.MinimumQuantity.DefaultCellStyle = dataGridViewCellStyle6;
            this.MinimumQuantity.HeaderText = "Min Qty";
            this.MinimumQuantity.Name = "MinimumQuantity";
            // 
            // Effective
            // 
            this.Effective.DataPropertyName = "EffectiveDate";
            this.Effective.HeaderText = "Effective";
            this.Effective.Name = "Effective";
            // 
            // ExpiryDate
            // 
            this.ExpiryDate.DataPropertyName = "ExpiryDate";
            dataGridViewCellStyle7.Format = "dd-MMM-yy";
            dataGridViewCellStyle7.NullValue = null;
            this.ExpiryDate.DefaultCellStyle = dataGridViewCellStyle7;
            this.ExpiryDate.HeaderText = "Expiry";
            this.ExpiryDate.Name = "ExpiryDate";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "StockPowerbaseCode";
            this.Column9.HeaderText = "Powerbase Code";
            this.Column9.Name = "Column9";
            // 
            // pathFilenameEdit_NewContractCsvFilename
            // 
            this.pathFilenameEdit_NewContractCsvFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pathFilenameEdit_NewContractCsvFilename.CheckFileExists = true;
            this.pathFilenameEdit_NewContractCsvFilename.FileFilter = "";
            this.pathFilenameEdit_NewContractCsvFilename.InitialDirectory = "";
            this.pathFilenameEdit_NewContractCsvFilename.Location = new System.Drawing.Point(514, 389);
            this.pathFilenameEdit_NewContractCsvFilename.Name = "pathFilenameEdit_NewContractCsvFilename";
            this.pathFilenameEdit_NewContractCsvFilename.ReadOnly = false;
            this.pathFilenameEdit_NewContractCsvFilename.Size = new System.Drawing.Size(278, 20);
            this.pathFilenameEdit_NewContractCsvFilename.TabIndex = 33;
            this.pathFilenameEdit_NewContractCsvFilename.Value = "";
            // 
            // button_LoadContractsOldPowerbaseFormat
            // 
            this.button_LoadContractsOldPowerbaseFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_LoadContractsOldPowerbaseFormat.Location = new System.Drawing.Point(514, 468);
            this.button_LoadContractsOldPowerbaseFormat.Name = "button_LoadContractsOldPowerbaseFormat";
            this.button_LoadContractsOldPowerbaseFormat.Size = new System.Drawing.Size(278, 23);
            this.button_LoadContractsOldPowerbaseFormat.TabIndex = 36;
            this.button_LoadContractsOldPowerbaseFormat.Text = "Load  Contracts from Old Format csv file (Delete first)";
            this.button_LoadContractsOldPowerbaseFormat.UseVisualStyleBackColor = true;
            this.button_LoadContractsOldPowerbaseFormat.Click += new System.EventHandler(this.button3_Click);
            // 
            // receivableContractGroupLookUp4
            // 
            this.receivableContractGroupLookUp4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "SecondaryReceivableContractGroup", true));
            this.receivableContractGroupLookUp4.IntValue = 0;
            this.receivableContractGroupLookUp4.Location = new System.Drawing.Point(8, 65);
            this.receivableContractGroupLookUp4.Name = "receivableContractGroupLookUp4";
            this.receivableContractGroupLookUp4.ReadOnly = false;
            this.receivableContractGroupLookUp4.Size = new System.Drawing.Size(252, 20);
            this.receivableContractGroupLookUp4.TabIndex = 3;
            this.receivableContractGroupLookUp4.Value = 0;
            // 
            // receivableContractGroupLookUp3
            // 
            this.receivableContractGroupLookUp3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "FourthReceivableContractGroup", true));
            this.receivableContractGroupLookUp3.IntValue = 0;
            this.receivableContractGroupLookUp3.Location = new System.Drawing.Point(268, 25);
            this.receivableContractGroupLookUp3.Name = "receivableContractGroupLookUp3";
            this.receivableContractGroupLookUp3.ReadOnly = false;
            this.receivableContractGroupLookUp3.Size = new System.Drawing.Size(252, 20);
            this.receivableContractGroupLookUp3.TabIndex = 7;
            this.receivableContractGroupLookUp3.Value = 0;
            // 
            // receivableContractGroupLookUp2
            // 
            this.receivableContractGroupLookUp2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "ThirdReceivableContractGroup", true));
            this.receivableContractGroupLookUp2.IntValue = 0;
            this.receivableContractGroupLookUp2.Location = new System.Drawing.Point(8, 105);
            this.receivableContractGroupLookUp2.Name = "receivableContractGroupLookUp2";
            this.receivableContractGroupLookUp2.ReadOnly = false;
            this.receivableContractGroupLookUp2.Size = new System.Drawing.Size(252, 20);
            this.receivableContractGroupLookUp2.TabIndex = 5;
            this.receivableContractGroupLookUp2.Value = 0;
            // 
            // receivableContractGroupLookUp1
            // 
            this.receivableContractGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_ReceivableAccount, "ReceivableContractGroup", true));
            this.receivableContractGroupLookUp1.IntValue = 0;
            this.receivableContractGroupLookUp1.Location = new System.Drawing.Point(8, 25);
            this.receivableContractGroupLookUp1.Name = "receivableContractGroupLookUp1";
            this.receivableContractGroupLookUp1.ReadOnly = false;
            this.receivableContractGroupLookUp1.Size = new System.Drawing.Size(252, 20);
            this.receivableContractGroupLookUp1.TabIndex = 1;
            this.receivableContractGroupLookUp1.Value = 0;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(268, 5);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(252, 20);
            this.label26.TabIndex = 6;
            this.label26.Text = "Fourth Contract Group";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 85);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(252, 20);
            this.label25.TabIndex = 4;
            this.label25.Text = "Third Contract Group";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 45);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(252, 20);
            this.label36.TabIndex = 2;
            this.label36.Text = "Secondary Contract Group";
            this.label36.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label35
            // 
            this.label35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label35.Location = new System.Drawing.Point(515, 366);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(278, 20);
            this.label35.TabIndex = 32;
            this.label35.Text = "Spreadsheet Path and Filename (.csv)";
            this.label35.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(8, 5);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(252, 20);
            this.label46.TabIndex = 0;
            this.label46.Text = "Contract Group";
            this.label46.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_Transacitons
            // 
            this.tabPage_Transacitons.Controls.Add(this.accountTransactionUserControl1);
            this.tabPage_Transacitons.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Transacitons.Name = "tabPage_Transacitons";
            this.tabPage_Transacitons.Size = new System.Drawing.Size(795, 502);
            this.tabPage_Transacitons.TabIndex = 3;
            this.tabPage_Transacitons.Text = "Transactions";
            this.tabPage_Transacitons.UseVisualStyleBackColor = true;
            // 
            // accountTransactionUserControl1
            // 
            this.accountTransactionUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountTransactionUserControl1.Location = new System.Drawing.Point(0, 0);
            this.accountTransactionUserControl1.Name = "accountTransactionUserControl1";
            this.accountTransactionUserControl1.Size = new System.Drawing.Size(795, 502);
            this.accountTransactionUserControl1.TabIndex = 0;
            // 
            // tabPage_Allocation
            // 
            this.tabPage_Allocation.Controls.Add(this.accountTransactionAllocateUserControl1);
            this.tabPage_Allocation.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Allocation.Name = "tabPage_Allocation";
            this.tabPage_Allocation.Size = new System.Drawing.Size(795, 502);
            this.tabPage_Allocation.TabIndex = 2;
            this.tabPage_Allocation.Text = "Cash Allocation";
            this.tabPage_Allocation.UseVisualStyleBackColor = true;
            // 
            // accountTransactionAllocateUserControl1
            // 
            this.accountTransactionAllocateUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountTransactionAllocateUserControl1.Location = new System.Drawing.Point(0, 0);
            this.accountTransactionAllocateUserControl1.Name = "accountTransactionAllocateUserControl1";
            this.accountTransactionAllocateUserControl1.Size = new System.Drawing.Size(795, 502);
            this.accountTransactionAllocateUserControl1.TabIndex = 0;
            // 
            // tabPage_AccountStatement
            // 
            this.tabPage_AccountStatement.Controls.Add(this.accountStatementUserControl1);
            this.tabPage_AccountStatement.Location = new System.Drawing.Point(4, 22);
            this.tabPage_AccountStatement.Name = "tabPage_AccountStatement";
            this.tabPage_AccountStatement.Size = new System.Drawing.Size(795, 502);
            this.tabPage_AccountStatement.TabIndex = 4;
            this.tabPage_AccountStatement.Text = "Statements";
            this.tabPage_AccountStatement.UseVisualStyleBackColor = true;
            // 
            // accountStatementUserControl1
            // 
            this.accountStatementUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountStatementUserControl1.Location = new System.Drawing.Point(0, 0);
            this.accountStatementUserControl1.Name = "accountStatementUserControl1";
            this.accountStatementUserControl1.Size = new System.Drawing.Size(795, 502);
            this.accountStatementUserControl1.TabIndex = 0;
            // 
            // tabPage_Points
            // 
            this.tabPage_Points.Controls.Add(this.accountPointsUserControl1);
            this.tabPage_Points.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Points.Name = "tabPage_Points";
            this.tabPage_Points.Size = new System.Drawing.Size(795, 502);
            this.tabPage_Points.TabIndex = 5;
            this.tabPage_Points.Text = "Points";
            this.tabPage_Points.UseVisualStyleBackColor = true;
            // 
            // accountPointsUserControl1
            // 
            this.accountPointsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountPointsUserControl1.Location = new System.Drawing.Point(0, 0);
            this.accountPointsUserControl1.Name = "accountPointsUserControl1";
            this.accountPointsUserControl1.Size = new System.Drawing.Size(795, 502);
            this.accountPointsUserControl1.TabIndex = 0;
            // 
            // tabPage_AccountMonth
            // 
            this.tabPage_AccountMonth.Controls.Add(this.accountMonthUserControl1);
            this.tabPage_AccountMonth.Location = new System.Drawing.Point(4, 22);
            this.tabPage_AccountMonth.Name = "tabPage_AccountMonth";
            this.tabPage_AccountMonth.Size = new System.Drawing.Size(795, 502);
            this.tabPage_AccountMonth.TabIndex = 6;
            this.tabPage_AccountMonth.Text = "Sales History";
            this.tabPage_AccountMonth.UseVisualStyleBackColor = true;
            // 
            // accountMonthUserControl1
            // 
            this.accountMonthUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountMonthUserControl1.Location = new System.Drawing.Point(0, 0);
            this.accountMonthUserControl1.Name = "accountMonthUserControl1";
            this.accountMonthUserControl1.Size = new System.Drawing.Size(795, 502);
            this.accountMonthUserControl1.TabIndex = 0;
            // 
            // tabPage_Communication
            // 
            this.tabPage_Communication.Controls.Add(this.accountCommunicationUserControl1);
            this.tabPage_Communication.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Communication.Name = "tabPage_Communication";
            this.tabPage_Communication.Size = new System.Drawing.Size(795, 502);
            this.tabPage_Communication.TabIndex = 8;
            this.tabPage_Communication.Text = "Communications";
            this.tabPage_Communication.UseVisualStyleBackColor = true;
            // 
            // accountCommunicationUserControl1
            // 
            this.accountCommunicationUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountCommunicationUserControl1.Location = new System.Drawing.Point(0, 0);
            this.accountCommunicationUserControl1.Name = "accountCommunicationUserControl1";
            this.accountCommunicationUserControl1.Size = new System.Drawing.Size(795, 502);
            this.accountCommunicationUserControl1.TabIndex = 0;
            // 
            // tabPage_DirectDebit
            // 
            this.tabPage_DirectDebit.Controls.Add(this.groupBox3);
            this.tabPage_DirectDebit.Controls.Add(this.groupBox2);
            this.tabPage_DirectDebit.Location = new System.Drawing.Point(4, 22);
            this.tabPage_DirectDebit.Name = "tabPage_DirectDebit";
            this.tabPage_DirectDebit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_DirectDebit.Size = new System.Drawing.Size(795, 502);
            this.tabPage_DirectDebit.TabIndex = 11;
            this.tabPage_DirectDebit.Text = "DDebit / CCard";
            this.tabPage_DirectDebit.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.upperCaseEdit4);
            this.groupBox3.Controls.Add(this.label72);
            this.groupBox3.Controls.Add(this.switchEdit4);
            this.groupBox3.Controls.Add(this.label71);
            this.groupBox3.Location = new System.Drawing.Point(3, 387);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(775, 103);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Credit Card Payment details";
            // 
            // upperCaseEdit4
            // 
            this.upperCaseEdit4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "CreditCardNumber", true));
            this.upperCaseEdit4.Location = new System.Drawing.Point(420, 30);
            this.upperCaseEdit4.Name = "upperCaseEdit4";
            this.upperCaseEdit4.Size = new System.Drawing.Size(310, 20);
            this.upperCaseEdit4.TabIndex = 25;
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(420, 11);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(310, 19);
            this.label72.TabIndex = 24;
            this.label72.Text = "Credit card number";
            this.label72.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit4
            // 
            this.switchEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Account, "CreditCardStatementBalance", true));
            this.switchEdit4.Location = new System.Drawing.Point(420, 50);
            this.switchEdit4.Name = "switchEdit4";
            this.switchEdit4.Size = new System.Drawing.Size(310, 20);
            this.switchEdit4.TabIndex = 23;
            this.switchEdit4.Text = "Credit Card Statement Balance";
            this.switchEdit4.UseVisualStyleBackColor = true;
            // 
            // label71
            // 
            this.label71.BackColor = System.Drawing.SystemColors.Info;
            this.label71.Location = new System.Drawing.Point(6, 16);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(314, 74);
            this.label71.TabIndex = 22;
            this.label71.Text = resources.GetString("label71.Text");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tabControl2);
            this.groupBox2.Controls.Add(this.label69);
            this.groupBox2.Controls.Add(this.label65);
            this.groupBox2.Controls.Add(this.button_ViewNotifiedDirectDebits);
            this.groupBox2.Controls.Add(this.upperCaseEdit3);
            this.groupBox2.Controls.Add(this.bankAccountLookUp1);
            this.groupBox2.Controls.Add(this.switchEdit_DirectDebitSuspended);
            this.groupBox2.Controls.Add(this.label67);
            this.groupBox2.Location = new System.Drawing.Point(5, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(773, 376);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Direct Debit Payment Details";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(297, 50);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(470, 311);
            this.tabControl2.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.switchEdit3);
            this.tabPage1.Controls.Add(this.label70);
            this.tabPage1.Controls.Add(this.percentEdit3);
            this.tabPage1.Controls.Add(this.label73);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(462, 285);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Debit Statement Balance";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // switchEdit3
            // 
            this.switchEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Account, "DirectDebitStatementBalance", true));
            this.switchEdit3.Location = new System.Drawing.Point(6, 14);
            this.switchEdit3.Name = "switchEdit3";
            this.switchEdit3.Size = new System.Drawing.Size(310, 20);
            this.switchEdit3.TabIndex = 0;
            this.switchEdit3.Text = "Direct Debit Statement Balance";
            this.switchEdit3.UseVisualStyleBackColor = false;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.BackColor = System.Drawing.SystemColors.Info;
            this.label70.Location = new System.Drawing.Point(6, 91);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(386, 130);
            this.label70.TabIndex = 3;
            this.label70.Text = resources.GetString("label70.Text");
            // 
            // percentEdit3
            // 
            this.percentEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "DirectDebitStatementBalanceDiscount", true));
            this.percentEdit3.Location = new System.Drawing.Point(6, 58);
            this.percentEdit3.Name = "percentEdit3";
            this.percentEdit3.Size = new System.Drawing.Size(100, 20);
            this.percentEdit3.TabIndex = 2;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(6, 39);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(310, 19);
            this.label73.TabIndex = 1;
            this.label73.Text = "Direct Debit Statement Discount Percent";
            this.label73.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label68);
            this.tabPage2.Controls.Add(this.dateEdit5);
            this.tabPage2.Controls.Add(this.label64);
            this.tabPage2.Controls.Add(this.contactPointLookUp_DirectDebits);
            this.tabPage2.Controls.Add(this.label66);
            this.tabPage2.Controls.Add(this.baseCombo_DirectDebitFrequency);
            this.tabPage2.Controls.Add(this.label63);
            this.tabPage2.Controls.Add(this.label60);
            this.tabPage2.Controls.Add(this.dateEdit6);
            this.tabPage2.Controls.Add(this.label61);
            this.tabPage2.Controls.Add(this.moneyEdit6);
            this.tabPage2.Controls.Add(this.moneyEdit5);
            this.tabPage2.Controls.Add(this.label62);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(462, 285);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Recurring Direct Debits";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            this.label68.BackColor = System.Drawing.SystemColors.Info;
            this.label68.Location = new System.Drawing.Point(6, 139);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(405, 143);
            this.label68.TabIndex = 12;
            this.label68.Text = resources.GetString("label68.Text");
            // 
            // dateEdit5
            // 
            this.dateEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "DirectDebitStandardNextDate", true));
            this.dateEdit5.Location = new System.Drawing.Point(12, 69);
            this.dateEdit5.Name = "dateEdit5";
            this.dateEdit5.Size = new System.Drawing.Size(112, 20);
            this.dateEdit5.TabIndex = 5;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(147, 46);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(112, 20);
            this.label64.TabIndex = 6;
            this.label64.Text = " Next Date ";
            this.label64.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contactPointLookUp_DirectDebits
            // 
            this.contactPointLookUp_DirectDebits.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "DirectDebitContactPoint", true));
            this.contactPointLookUp_DirectDebits.IntValue = 0;
            this.contactPointLookUp_DirectDebits.Location = new System.Drawing.Point(169, 22);
            this.contactPointLookUp_DirectDebits.Name = "contactPointLookUp_DirectDebits";
            this.contactPointLookUp_DirectDebits.ReadOnly = false;
            this.contactPointLookUp_DirectDebits.Size = new System.Drawing.Size(258, 20);
            this.contactPointLookUp_DirectDebits.TabIndex = 3;
            this.contactPointLookUp_DirectDebits.Value = 0;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(169, 3);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(258, 19);
            this.label66.TabIndex = 2;
            this.label66.Text = "Direct Debit Contact Point (for notifications)";
            this.label66.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_DirectDebitFrequency
            // 
            this.baseCombo_DirectDebitFrequency.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_Account, "DirectDebitFrequency", true));
            this.baseCombo_DirectDebitFrequency.DataSource = null;
            this.baseCombo_DirectDebitFrequency.DisplayMember = "";
            this.baseCombo_DirectDebitFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_DirectDebitFrequency.Location = new System.Drawing.Point(12, 22);
            this.baseCombo_DirectDebitFrequency.Name = "baseCombo_DirectDebitFrequency";
            this.baseCombo_DirectDebitFrequency.ReadOnly = false;
            this.baseCombo_DirectDebitFrequency.Size = new System.Drawing.Size(141, 21);
            this.baseCombo_DirectDebitFrequency.TabIndex = 1;
            this.baseCombo_DirectDebitFrequency.ValueMember = "";
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(9, 46);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(112, 20);
            this.label63.TabIndex = 4;
            this.label63.Text = "Standard Next Date ";
            this.label63.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(9, -1);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(144, 20);
            this.label60.TabIndex = 0;
            this.label60.Text = "Frequency";
            this.label60.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit6
            // 
            this.dateEdit6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "DirectDebitNextDate", true));
            this.dateEdit6.Location = new System.Drawing.Point(150, 69);
            this.dateEdit6.Name = "dateEdit6";
            this.dateEdit6.Size = new System.Drawing.Size(112, 20);
            this.dateEdit6.TabIndex = 7;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(9, 92);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(112, 20);
            this.label61.TabIndex = 8;
            this.label61.Text = "Standard Amount";
            this.label61.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit6
            // 
            this.moneyEdit6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "DirectDebitNextAmount", true));
            this.moneyEdit6.Location = new System.Drawing.Point(150, 116);
            this.moneyEdit6.Name = "moneyEdit6";
            this.moneyEdit6.Size = new System.Drawing.Size(112, 20);
            this.moneyEdit6.TabIndex = 11;
            // 
            // moneyEdit5
            // 
            this.moneyEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "DirectDebitStandardAmount", true));
            this.moneyEdit5.Location = new System.Drawing.Point(12, 115);
            this.moneyEdit5.Name = "moneyEdit5";
            this.moneyEdit5.Size = new System.Drawing.Size(112, 20);
            this.moneyEdit5.TabIndex = 9;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(150, 92);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(112, 20);
            this.label62.TabIndex = 10;
            this.label62.Text = "Next Amount";
            this.label62.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label69
            // 
            this.label69.BackColor = System.Drawing.SystemColors.Info;
            this.label69.Location = new System.Drawing.Point(6, 16);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(761, 21);
            this.label69.TabIndex = 0;
            this.label69.Text = "Direct Debit details can be set up for an Account either as the Statement Amount or" +
                " as a recurring frequency fixed Amount.\r\n ";
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(3, 50);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(310, 20);
            this.label65.TabIndex = 1;
            this.label65.Text = "Direct Debit Bank Account (compulsory)";
            this.label65.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_ViewNotifiedDirectDebits
            // 
            this.button_ViewNotifiedDirectDebits.Location = new System.Drawing.Point(6, 334);
            this.button_ViewNotifiedDirectDebits.Name = "button_ViewNotifiedDirectDebits";
            this.button_ViewNotifiedDirectDebits.Size = new System.Drawing.Size(285, 23);
            this.button_ViewNotifiedDirectDebits.TabIndex = 7;
            this.button_ViewNotifiedDirectDebits.Text = "View Notified Direct Debits for this Account";
            this.button_ViewNotifiedDirectDebits.UseVisualStyleBackColor = true;
            this.button_ViewNotifiedDirectDebits.Click += new System.EventHandler(this.button_ViewNotifiedDirectDebits_Click);
            // 
            // upperCaseEdit3
            // 
            this.upperCaseEdit3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "DirectDebitBankReference", true));
            this.upperCaseEdit3.Location = new System.Drawing.Point(3, 109);
            this.upperCaseEdit3.Name = "upperCaseEdit3";
            this.upperCaseEdit3.Size = new System.Drawing.Size(288, 20);
            this.upperCaseEdit3.TabIndex = 4;
            // 
            // bankAccountLookUp1
            // 
            this.bankAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "DirectDebitBankAccount", true));
            this.bankAccountLookUp1.IntValue = 0;
            this.bankAccountLookUp1.Location = new System.Drawing.Point(3, 70);
            this.bankAccountLookUp1.Name = "bankAccountLookUp1";
            this.bankAccountLookUp1.ReadOnly = false;
            this.bankAccountLookUp1.Size = new System.Drawing.Size(288, 20);
            this.bankAccountLookUp1.TabIndex = 2;
            this.bankAccountLookUp1.Value = 0;
            // 
            // switchEdit_DirectDebitSuspended
            // 
            this.switchEdit_DirectDebitSuspended.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Account, "DirectDebitSuspend", true));
            this.switchEdit_DirectDebitSuspended.Location = new System.Drawing.Point(6, 141);
            this.switchEdit_DirectDebitSuspended.Name = "switchEdit_DirectDebitSuspended";
            this.switchEdit_DirectDebitSuspended.Size = new System.Drawing.Size(133, 20);
            this.switchEdit_DirectDebitSuspended.TabIndex = 5;
            this.switchEdit_DirectDebitSuspended.Text = "Suspend Direct Debits";
            this.switchEdit_DirectDebitSuspended.UseVisualStyleBackColor = false;
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(3, 90);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(310, 19);
            this.label67.TabIndex = 3;
            this.label67.Text = "Direct Debit (Particulars/Code/Reference)";
            this.label67.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_Audit
            // 
            this.button_Audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Audit.BackColor = System.Drawing.Color.White;
            this.button_Audit.Location = new System.Drawing.Point(495, 531);
            this.button_Audit.Name = "button_Audit";
            this.button_Audit.Size = new System.Drawing.Size(100, 22);
            this.button_Audit.TabIndex = 113;
            this.button_Audit.Text = "Audit";
            this.button_Audit.UseVisualStyleBackColor = true;
            this.button_Audit.Click += new System.EventHandler(this.button_Audit_Click);
            // 
            // button_CreateInvoices
            // 
            this.button_CreateInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CreateInvoices.Location = new System.Drawing.Point(4, 531);
            this.button_CreateInvoices.Name = "button_CreateInvoices";
            this.button_CreateInvoices.Size = new System.Drawing.Size(131, 23);
            this.button_CreateInvoices.TabIndex = 110;
            this.button_CreateInvoices.Text = "Create Invoices";
            this.button_CreateInvoices.UseVisualStyleBackColor = true;
            this.button_CreateInvoices.Click += new System.EventHandler(this.button_CreateInvoices_Click);
            // 
            // button_TransportInvoices
            // 
            this.button_TransportInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_TransportInvoices.Location = new System.Drawing.Point(139, 531);
            this.button_TransportInvoices.Name = "button_TransportInvoices";
            this.button_TransportInvoices.Size = new System.Drawing.Size(131, 23);
            this.button_TransportInvoices.TabIndex = 111;
            this.button_TransportInvoices.Text = "Print or Send Invoices";
            this.button_TransportInvoices.UseVisualStyleBackColor = true;
            this.button_TransportInvoices.Click += new System.EventHandler(this.button_TransportInvoices_Click);
            // 
            // ReceivableAccountEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 578);
            this.Controls.Add(this.button_TransportInvoices);
            this.Controls.Add(this.button_CreateInvoices);
            this.Controls.Add(this.button_Audit);
            this.Controls.Add(this.tabControl1);
            this.MaximiseHeight = true;
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "ReceivableAccountEdit";
            this.Text = "Receivable Account";
            this.Load += new System.EventHandler(this.ReceivableAccountEdit_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Audit, 0);
            this.Controls.SetChildIndex(this.button_CreateInvoices, 0);
            this.Controls.SetChildIndex(this.button_TransportInvoices, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_ReceivableAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Account)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Summary.ResumeLayout(false);
            this.tabPage_General.ResumeLayout(false);
            this.tabPage_General.PerformLayout();
            this.tabPage_Options.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_DeliveryAddress)).EndInit();
            this.tabPage_TradeDesktop.ResumeLayout(false);
            this.tabPage_TradeDesktop.PerformLayout();
            this.groupBox_XERO.ResumeLayout(false);
            this.groupBox_XERO.PerformLayout();
            this.groupBox_MYOB.ResumeLayout(false);
            this.groupBox_MYOB.PerformLayout();
            this.tabPage_ReceivableContract.ResumeLayout(false);
            this.tabPage_ReceivableContract.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ReceivableContracts)).EndInit();
            this.tabPage_Transacitons.ResumeLayout(false);
            this.tabPage_Allocation.ResumeLayout(false);
            this.tabPage_AccountStatement.ResumeLayout(false);
            this.tabPage_Points.ResumeLayout(false);
            this.tabPage_AccountMonth.ResumeLayout(false);
            this.tabPage_Communication.ResumeLayout(false);
            this.tabPage_DirectDebit.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_ReceivableContract)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
