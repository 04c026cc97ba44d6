/*
 * Holds references to the controls, binding sources and data objects of a form derived from
 * BaseEditForm, and releases the form's component container when the form is disposed. The fields
 * mix framework types, such as tab pages, labels, buttons, group boxes and grid columns, with
 * custom editors, lookups and user controls. None has an initializer, so each field stays null
 * until something assigns it. Three fields are public and can be reached from outside the class;
 * the rest are private. Dispose is the one method here: it disposes the container first and then
 * passes control to the base form's Dispose.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DataDefinition.Receivables;
using DevExpress.XtraReports.UI;
using Veldazo;
using DataDefinition;
using DataDefinition.CommercialPortal;
using DataDefinition.Estimating;
using DataDefinition.Management;
using DataDefinition.Reports;
using DataDefinition.Staff;
using DataDefinition.Stock;
using DataDefinition.Supplier;

namespace Veldazo
{
    public partial class ReceivableAccountEdit : BaseEditForm
    {
        /// <summary>
        /// Holds components that are disposed together with the form. It is null until it is
        /// assigned, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A BindingSource sits between a data source and the controls bound to it, keeping their
        /// current item and position in step. Each binding source is a separate field, so each one
        /// tracks its own position.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource_ReceivableAccount;
        private System.Windows.Forms.BindingSource bindingSource_Account;
        /// <summary>
        /// Ordinary TabPage fields. A page is shown only once it has been added to a TabControl's
        /// TabPages collection, and pages are selected through that TabControl.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_General;
        private System.Windows.Forms.TabPage tabPage_Options;
        private System.Windows.Forms.TabPage tabPage_Allocation;
        private System.Windows.Forms.TabPage tabPage_Transacitons;
        private System.Windows.Forms.TabPage tabPage_AccountStatement;
        private System.Windows.Forms.TabPage tabPage_Points;
        private System.Windows.Forms.TabPage tabPage_AccountMonth;
        private System.Windows.Forms.TabPage tabPage_ReceivableContract;
        /// <summary>
        /// Short type names such as these are looked up in the Veldazo namespace first and then
        /// through the using directives. A name that two imported namespaces both define, and
        /// Veldazo does not, would fail to compile.
        /// </summary>
        private RegionLookup regionLookup1;
        private CurrencyLookUp currencyLookUp1;
        private DepartmentLookUp departmentLookUp1;
        private BranchLookUp branchLookUp1;
        private CompanyLookUp companyLookUp1;
        private AccountInterestProfileLookUp accountInterestProfileLookUp1;
        private MemoEdit memoEdit1;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private EntityLookup entityLookup1;
        private NameEdit nameEdit1;
        private UpperCaseEdit upperCaseEdit1;
        private SwitchEdit switchEdit_Adjust;
        private SwitchEdit switchEdit_Active;
        /// <summary>
        /// The System.Windows.Forms qualification names the framework Label directly, so it does
        /// not depend on the using directives at the top.
        /// </summary>
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Date, money and percent editors, numbered rather than named. Their formats, ranges and
        /// bindings come from their own classes and setup, not from these declarations.
        /// </summary>
        private DateEdit dateEdit4;
        private MoneyEdit moneyEdit4;
        private MoneyEdit moneyEdit3;
        private DateEdit dateEdit3;
        private DateEdit dateEdit2;
        private DateEdit dateEdit1;
        private PercentEdit percentEdit1;
        private MoneyEdit moneyEdit2;
        private MoneyEdit moneyEdit1;
        /// <summary>
        /// Contact point lookups share one type, but each purpose has its own field, so each can be
        /// bound, read and cleared on its own.
        /// </summary>
        private ContactPointLookUp contactPointLookUp_OverrideAccountActualAddress;
        private BaseCombo baseCombo1;
        private ReceivableAccountTypeLookUp receivableAccountTypeLookUp1;
        private SwitchEdit switchEdit_SuppressBranchDetailsOnPackingSlip;
        private SwitchEdit switchEdit_AutoAllocateTransactions;
        private SwitchEdit switchEdit_SalesOrderTakenByRequired;
        private SwitchEdit switchEdit_SalesOrderNoReq;
        private SwitchEdit switchEdit_CashSaleAccount;
        private SwitchEdit switchEdit_NoMarginCheck;
        private System.Windows.Forms.Label label_TradingChain;
        private System.Windows.Forms.Label label_Industry;
        private System.Windows.Forms.Label label_Channel;
        private System.Windows.Forms.Label label_DeliveryAddress;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label10;
        private TradingChainLookUp tradingChainLookUp1;
        private ChannelLookup channelLookup1;
        private ContactPointLookUp contactPointLookUp_InvoiceContactPoint;
        private BaseCombo baseCombo_InvoiceDeliverTime;
        private BaseCombo baseCombo_InvoiceCreateTime;
        private BaseCombo baseCombo_StockCodeFormat;
        private BaseCombo baseCombo_PaymentTerms;
        /// <summary>
        /// Each DataGridViewBase grid has its own field, so the rows, columns and selection of one
        /// grid never affect the other.
        /// </summary>
        private DataGridViewBase dataGridViewBase_DeliveryAddress;
        private PathFilenameEdit pathFilenameEdit2;
        private PathFilenameEdit pathFilenameEdit1;
        private BaseCombo baseCombo_PackingSlipFormat;
        private BaseCombo baseCombo_PackingSlipTime;
        private IndustryLookUp industryLookUp1;
        /// <summary>
        /// Embedded user controls. Each is a whole control in its own right and carries its own
        /// child controls, which are disposed with it.
        /// </summary>
        private AccountTransactionAllocateUserControl accountTransactionAllocateUserControl1;
        private AccountTransactionUserControl accountTransactionUserControl1;
        private AccountMonthUserControl accountMonthUserControl1;
        private AccountCommunicationUserControl accountCommunicationUserControl1;
        private Button button_Audit;
        /// <summary>
        /// The global:: prefix starts the lookup at the root namespace. A namespace or type named
        /// System inside Veldazo therefore cannot change what this name resolves to.
        /// </summary>
        private global::System.Windows.Forms.Label label44;
        private global::System.Windows.Forms.Label label43;
        private global::System.Windows.Forms.Label label29;
        private global::System.Windows.Forms.Label label30;
        private global::System.Windows.Forms.Label label26;
        private global::System.Windows.Forms.Label label25;
        private global::System.Windows.Forms.Label label36;
        private global::System.Windows.Forms.Label label35;
        private global::System.Windows.Forms.Label label46;
        /// <summary>
        /// There are eight ReceivableContractGroupLookUp fields, numbered 1 to 8 and declared in
        /// two blocks of four. A change that touches contract groups has to cover all eight.
        /// </summary>
        private ReceivableContractGroupLookUp receivableContractGroupLookUp4;
        private ReceivableContractGroupLookUp receivableContractGroupLookUp3;
        private ReceivableContractGroupLookUp receivableContractGroupLookUp2;
        private ReceivableContractGroupLookUp receivableContractGroupLookUp1;
        private PathFilenameEdit pathFilenameEdit_NewContractCsvFilename;
        private Button button_LoadContractsOldPowerbaseFormat;
        private Button buttonDeleteSelectedContracts;
        private Button button_UpdateSelectedContracts;
        private PercentEdit percentEdit_NewContractCostPlus;
        private PercentEdit percentEdit_NewContractMarginClaim;
        private DateEdit dateEdit_NewContractExpiry;
        private UpperCaseEdit upperCaseEdit_NewContractSupplierContractRef;
        private UpperCaseEdit upperCaseEdit_NewContractRef;
        private DataGridViewBase dataGridViewBase_ReceivableContracts;
        private AccountStatementUserControl accountStatementUserControl1;
        private Button button_CreateInvoices;
        private Button button_TransportInvoices;
        /// <summary>
        /// A DataGridViewTextBoxColumn shows each cell value as text and edits it in a text box.
        /// The header text and the bound property come from each column's setup, not from its field
        /// name.
        /// </summary>
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colActive;
        private Button button_PrintContractDetails;
        private SwitchEdit switchEdit1;
        private Label label16;
        private BaseCombo baseCombo_CreditRating;
        private ReceivableContractGroupLookUp receivableContractGroupLookUp8;
        private global::System.Windows.Forms.Label label50;
        private ReceivableContractGroupLookUp receivableContractGroupLookUp7;
        private global::System.Windows.Forms.Label label49;
        private ReceivableContractGroupLookUp receivableContractGroupLookUp6;
        private global::System.Windows.Forms.Label label48;
        private ReceivableContractGroupLookUp receivableContractGroupLookUp5;
        private global::System.Windows.Forms.Label label47;
        private global::System.Windows.Forms.TabPage tabPage_Summary;
        /// <summary>
        /// WebBrowser wraps a native browser control and holds unmanaged resources, so it has to be
        /// disposed with the form rather than simply dropped.
        /// </summary>
        private global::System.Windows.Forms.WebBrowser webBrowser1;
        private PercentEdit percentEdit2;
        private global::System.Windows.Forms.Label label51;
        private SwitchEdit switchEdit2;
        private SwitchEdit switchEditDoNotExportCreditWorks;
        private Button button_ExportStockFile;
        private PathFilenameEdit pathFilenameEdit_StockExport;
        private global::System.Windows.Forms.Label label52;
        private Button button_ExportContract;
        private Button button_EditDeliveryAddresses;
        private Button button_LoadContracts;
        private UpperCaseEdit upperCaseEdit2;
        private Label label37;
        private Label label59;
        private BaseCombo baseCombo_StockFileExportSelection;
        private GroupBox groupBox1;
        /// <summary>
        /// Public, unlike most fields here, so code outside the class can read the selected tab and
        /// add, remove or select pages.
        /// </summary>
        public TabControl tabControl1;
        /// <summary>
        /// Also public, so outside code can refer to this page, for example to select it in
        /// tabControl1.
        /// </summary>
        public TabPage tabPage_Communication;
        private TabPage tabPage_DirectDebit;
        private Label label60;
        private Label label65;
        private SwitchEdit switchEdit_DirectDebitSuspended;
        private Label label64;
        private Label label63;
        private Label label62;
        private Label label61;
        private UpperCaseEdit upperCaseEdit3;
        private BankAccountLookUp bankAccountLookUp1;
        private MoneyEdit moneyEdit6;
        private MoneyEdit moneyEdit5;
        private DateEdit dateEdit6;
        private DateEdit dateEdit5;
        private BaseCombo baseCombo_DirectDebitFrequency;
        private SwitchEdit switchEdit3;
        private global::System.Windows.Forms.Label label67;
        private global::System.Windows.Forms.Button button_ViewNotifiedDirectDebits;
        private ContactPointLookUp contactPointLookUp_DirectDebits;
        private Label label66;
        private Label label68;
        private GroupBox groupBox2;
        private Label label70;
        private Label label69;
        private GroupBox groupBox3;
        private UpperCaseEdit upperCaseEdit4;
        private Label label72;
        private SwitchEdit switchEdit4;
        private Label label71;
        private PercentEdit percentEdit3;
        private Label label73;
        private TabControl tabControl2;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage_TradeDesktop;
        private GroupBox groupBox_XERO;
        private GeneralTextEdit generalTextEdit1;
        private Label label74;
        private GroupBox groupBox_MYOB;
        private Label label54;
        private Label label56;
        private GeneralTextEdit generalTextEdit_MyobIncomeGL;
        private GeneralTextEdit generalTextEdit_MYOBMiscStockCode;
        private Label label53;
        private GeneralTextEdit generalTextEdit_MYOBGSTCode;
        private GeneralTextEdit generalTextEdit_MYOBExpenseGL;
        private Label label55;
        private Label label57;
        private GeneralTextEdit generalTextEdit_MYOBCardID;
        private Label label45;
        private BaseCombo baseCombo_ExportFileFormat;
        private SwitchEdit switchEdit_ExportBoughtStockOnly;
        private NameEdit nameEdit_TradeCompanyName;
        private Label label58;
        private TaxLookUp taxLookUp1;
        private Label label18;
        private Label label76;
        private DateEdit dateEdit_NewContractEffective;
        private Label label75;
        /// <summary>
        /// Names such as ContractRef, Price and Column9 are only member names. Renaming one of
        /// these fields does not change what its column displays.
        /// </summary>
        private DataGridViewTextBoxColumn ContractRef;
        private DataGridViewTextBoxColumn SupplierContractRef;
        private DataGridViewTextBoxColumn DiscountGroup;
        private DataGridViewTextBoxColumn StockCategory;
        private DataGridViewTextBoxColumn StockGroup;
        private DataGridViewTextBoxColumn Stock;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn DiscountPercent;
        private DataGridViewTextBoxColumn MinimumQuantity;
        private DataGridViewTextBoxColumn Effective;
        private DataGridViewTextBoxColumn ExpiryDate;
        private DataGridViewTextBoxColumn Column9;
        private SwitchEdit switchEdit_SalesOrderOrderedByRequired;
        private SwitchEdit switchEdit_CreateOneEmailPerInvoice;
        private AccountPointsUserControl accountPointsUserControl1;
        private SwitchEdit switchEdit6;
        private SwitchEdit switchEdit5;
        private ContactPointLookUp contactPointLookUp_PickListContactPoint;
        private global::System.Windows.Forms.Label label77;
        private SwitchEdit switchEdit_PriceFileUseSecondaryStockGroup;
        private ContactPointLookUp contactPointLookUp_EmailPackingSlip;
        private GroupBox groupBox4;
        private SwitchEdit switchEdit_SendPSonReceiveGoodsIn;
        private SwitchEdit switchEdit_SendPSonSalesOrderSave;
        private StaffLookup staffLookup1;
        private Label label78;
        private UpperCaseEdit upperCaseEdit5;
        private Label label79;
        private GroupBox groupBox5;
        private UpperCaseEdit upperCaseEdit_ColumnCodeContains;
        private Label label28;
        private Label label80;
        /// <summary>
        /// The fully qualified name picks the framework ComboBox, whatever ComboBox types the other
        /// namespaces might supply.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_ColumnName;
        private DateEdit dateEdit_ExpiryDate;
        private DateEdit dateEdit_EffectiveDate;
        private Label label81;
        private Label label82;
        /// <summary>
        /// Declared with the short BindingSource name, which the System.Windows.Forms using
        /// directive resolves unless Veldazo defines a BindingSource of its own.
        /// </summary>
        private BindingSource bindingSource_ReceivableContract;
        /// <summary>
        /// A public field rather than a property. Any code holding the form can read it or replace
        /// it with another instance, so nothing here can assume it keeps the same one.
        /// </summary>
        public System.Data.DataSet DataSet;
        /// <summary>
        /// The field has the same name as its type. C# resolves the bare name to this field in
        /// expressions and to the type where a type is expected, so both uses compile.
        /// </summary>
        private ReceivableManagerDR ReceivableManagerDR;
        private DataTable contractColumnList;

        /// <summary>
        /// disposing is true when the call comes through Dispose() and false when it comes from the
        /// finalizer. On the finalizer path, other managed objects may already have been finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the disposing path and only if the container was
            // ever created. On the finalizer path they are left alone, because their state cannot
            // be relied on.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component added to it, so anything
                // registered there is released in this one call.
                components.Dispose();
            }
            // Runs on both paths and runs last, so the base form releases its own resources after
            // the container. Without this call, the base resources would be left to the finalizer.
            base.Dispose(disposing);
        }
    }
}
