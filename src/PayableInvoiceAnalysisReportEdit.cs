/*
 * A filter form for a payable invoice analysis report. InitializeComponent builds and positions
 * the lookups, combos, switches, date range and text box. The constructor fills the combos from
 * enums and, outside design mode, checks the user's report security role and limits both branch
 * lookups. HandleAccept copies every control's value onto a new PayableInvoiceAnalysisReport,
 * calls Init, then ShowPreview, and puts any exception message in the status strip. On load, the
 * cancel and accept buttons are repositioned by an inherited helper.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Veldazo.Report;

#endregion
namespace Veldazo
{
	/// <summary>
	/// button_Accept, button_Cancel, StatusStripText and MoveCancelAndAcceptButton are used here
	/// but not declared in this class, so they come from the inherited form.
	/// </summary>
	public class PayableInvoiceAnalysisReportEdit : BaseReportForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label label9;
		private Veldazo.DepartmentLookUp lkupDepartment;
		private System.Windows.Forms.Label label8;
		private Veldazo.RegionLookup lkupRegion;
		private System.Windows.Forms.Label label7;
		private Veldazo.StaffLookup lkupPurchaseOrderStaff;
		private System.Windows.Forms.Label label6;
		private Veldazo.PayableAccountLookUp lkupBillToPayableAccount;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private Veldazo.PayableAccountLookUp lkupPayableAccount;
		private Veldazo.BranchLookUp lkupBranch;
		private System.Windows.Forms.Label label3;
		private Veldazo.DateRangeEdit edtInvoiceDateRange;
		private Veldazo.SwitchEdit swedtSummaryOnly;
		private System.Windows.Forms.Label label1;
		private Veldazo.BaseCombo cmbReportOrder2;
		private Veldazo.BaseCombo cmbReportOrder;
		private Veldazo.TradingChainLookUp lkupTradingChain;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private Veldazo.ChannelLookup lkupChannel;
		private System.Windows.Forms.Label label17;
		private Veldazo.IndustryLookUp lkupIndustry;
		private Veldazo.StockLookUp lkupStock;
		private Veldazo.StockGroupLookUp lkupStockGroup;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private Veldazo.StockCategoryLookUp lkupStockCategory;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private Veldazo.DiscountGroupLookUp lkupDiscountGroup;
		/// <summary>
		/// Start and end stock lookups are sent to the report as two separate oids,
		/// StartStockCodeOid and EndStockCodeOid; this form does not check their order against each
		/// other.
		/// </summary>
		private Veldazo.StockLookUp lkupStartStockCode;
		private System.Windows.Forms.Label label10;
		private Veldazo.StockLookUp lkupEndStockCode;
		private System.Windows.Forms.Label label20;
		private PayableAccountLookUp lkupPreferredSupplier;
		private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label11;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private Label label22;
        private StaffLookup staffLookup_InvoiceStaff;
        private SwitchEdit switchEdit_InvoiceLinesOnly;
        private SwitchEdit switchEdit_CreditLinesOnly;
        private SwitchEdit switchEdit_SundryOnly;
        private Label label23;
        private DiscountGroupLookUp discountGroupLookUp_SecondaryDiscountGroup;
        private StockGroupLookUp stockGroupLookUp_SecondaryStockGroup;
        private Label label24;
        private SwitchEdit switchEdit_NPFlinked;
        private Label label25;
        private BaseCombo cmbPolicy;
        private Label label26;
        private BaseCombo baseCombo_KeyProductIndicator;
        private Label label27;
        private BaseCombo baseCombo_StockControl;
        private Label label29;
        private BaseCombo baseCombo_LifeCycle;
        private Label label30;
        private BaseCombo baseCombo_PurchaseControl;
        private Label label32;
        private BranchLookUp branchLookUp_AccountBranch;
        private Label label33;
        private StockListLookup stockListLookup1;
        private Label label34;
        private EntityGroupLookup entityGroupLookup1;
        private Label label2;
        private SwitchEdit switchEdit_MiscStockOnly;
        private SwitchEdit switchEdit_IgnoreCreditRequests;
        private Label label12;
        /// <summary>
        /// Its text is passed to SupplierContractRef unchanged. CharacterCasing.Upper forces upper
        /// case, and label28 tells users that a leading % turns the prefix match into a contains
        /// match.
        /// </summary>
        private UpperCaseEdit upperCaseEdit_SupplierContractRef;
        private SwitchEdit switchEdit_IgnoreSundry;
        private Label label28;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true; the base Dispose runs
			// in both cases.
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label9 = new System.Windows.Forms.Label();
            this.lkupDepartment = new Veldazo.DepartmentLookUp();
            this.label8 = new System.Windows.Forms.Label();
            this.lkupRegion = new Veldazo.RegionLookup();
            this.label7 = new System.Windows.Forms.Label();
            this.lkupPurchaseOrderStaff = new Veldazo.StaffLookup();
            this.label6 = new System.Windows.Forms.Label();
            this.lkupBillToPayableAccount = new Veldazo.PayableAccountLookUp();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lkupPayableAccount = new Veldazo.PayableAccountLookUp();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.edtInvoiceDateRange = new Veldazo.DateRangeEdit();
            this.swedtSummaryOnly = new Veldazo.SwitchEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbReportOrder2 = new Veldazo.BaseCombo();
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.lkupTradingChain = new Veldazo.TradingChainLookUp();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lkupChannel = new Veldazo.ChannelLookup();
            this.label17 = new System.Windows.Forms.Label();
            this.lkupIndustry = new Veldazo.IndustryLookUp();
            this.lkupStock = new Veldazo.StockLookUp();
            this.lkupStockGroup = new Veldazo.StockGroupLookUp();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lkupStockCategory = new Veldazo.StockCategoryLookUp();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lkupDiscountGroup = new Veldazo.DiscountGroupLookUp();
            this.lkupStartStockCode = new Veldazo.StockLookUp();
            this.label10 = new System.Windows.Forms.Label();
            this.lkupEndStockCode = new Veldazo.StockLookUp();
            this.label20 = new System.Windows.Forms.Label();
            this.lkupPreferredSupplier = new Veldazo.PayableAccountLookUp();
            this.label21 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label22 = new System.Windows.Forms.Label();
            this.staffLookup_InvoiceStaff = new Veldazo.StaffLookup();
            this.switchEdit_InvoiceLinesOnly = new Veldazo.SwitchEdit();
            this.switchEdit_CreditLinesOnly = new Veldazo.SwitchEdit();
            this.switchEdit_SundryOnly = new Veldazo.SwitchEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.discountGroupLookUp_SecondaryDiscountGroup = new Veldazo.DiscountGroupLookUp();
            this.stockGroupLookUp_SecondaryStockGroup = new Veldazo.StockGroupLookUp();
            this.label24 = new System.Windows.Forms.Label();
            this.switchEdit_NPFlinked = new Veldazo.SwitchEdit();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbPolicy = new Veldazo.BaseCombo();
            this.label26 = new System.Windows.Forms.Label();
            this.baseCombo_KeyProductIndicator = new Veldazo.BaseCombo();
            this.label27 = new System.Windows.Forms.Label();
            this.baseCombo_StockControl = new Veldazo.BaseCombo();
            this.label29 = new System.Windows.Forms.Label();
            this.baseCombo_LifeCycle = new Veldazo.BaseCombo();
            this.label30 = new System.Windows.Forms.Label();
            this.baseCombo_PurchaseControl = new Veldazo.BaseCombo();
            this.label32 = new System.Windows.Forms.Label();
            this.branchLookUp_AccountBranch = new Veldazo.BranchLookUp();
            this.label33 = new System.Windows.Forms.Label();
            this.stockListLookup1 = new Veldazo.StockListLookup();
            this.label34 = new System.Windows.Forms.Label();
            this.entityGroupLookup1 = new Veldazo.EntityGroupLookup();
            this.label2 = new System.Windows.Forms.Label();
            this.switchEdit_MiscStockOnly = new Veldazo.SwitchEdit();
            this.switchEdit_IgnoreCreditRequests = new Veldazo.SwitchEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.upperCaseEdit_SupplierContractRef = new Veldazo.UpperCaseEdit();
            this.switchEdit_IgnoreSundry = new Veldazo.SwitchEdit();
            this.label28 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(650, 539);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(523, 539);
            this.button_Accept.TabIndex = 101;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 425);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Department";
            // 
            // lkupDepartment
            // 
            this.lkupDepartment.IntValue = 0;
            this.lkupDepartment.Location = new System.Drawing.Point(12, 443);
            this.lkupDepartment.Name = "lkupDepartment";
            this.lkupDepartment.ReadOnly = false;
            this.lkupDepartment.Size = new System.Drawing.Size(301, 20);
            this.lkupDepartment.TabIndex = 22;
            this.lkupDepartment.Value = ((object)(0));
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 382);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Region";
            // 
            // lkupRegion
            // 
            this.lkupRegion.IntValue = 0;
            this.lkupRegion.Location = new System.Drawing.Point(12, 400);
            this.lkupRegion.Name = "lkupRegion";
            this.lkupRegion.ReadOnly = false;
            this.lkupRegion.Size = new System.Drawing.Size(301, 20);
            this.lkupRegion.TabIndex = 20;
            this.lkupRegion.Value = ((object)(0));
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 339);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Purchase Order Staff";
            // 
            // lkupPurchaseOrderStaff
            // 
            this.lkupPurchaseOrderStaff.IntValue = 0;
            this.lkupPurchaseOrderStaff.Location = new System.Drawing.Point(12, 357);
            this.lkupPurchaseOrderStaff.Name = "lkupPurchaseOrderStaff";
            this.lkupPurchaseOrderStaff.ReadOnly = false;
            this.lkupPurchaseOrderStaff.Size = new System.Drawing.Size(301, 20);
            this.lkupPurchaseOrderStaff.TabIndex = 18;
            this.lkupPurchaseOrderStaff.Value = ((object)(0));
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 253);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Bill To Payable Account";
            // 
            // lkupBillToPayableAccount
            // 
            this.lkupBillToPayableAccount.IntValue = 0;
            this.lkupBillToPayableAccount.Location = new System.Drawing.Point(12, 271);
            this.lkupBillToPayableAccount.Name = "lkupBillToPayableAccount";
            this.lkupBillToPayableAccount.ReadOnly = false;
            this.lkupBillToPayableAccount.Size = new System.Drawing.Size(301, 20);
            this.lkupBillToPayableAccount.TabIndex = 14;
            this.lkupBillToPayableAccount.Value = ((object)(0));
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 210);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Payable Account";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Invoice Branch";
            // 
            // lkupPayableAccount
            // 
            this.lkupPayableAccount.IntValue = 0;
            this.lkupPayableAccount.Location = new System.Drawing.Point(12, 228);
            this.lkupPayableAccount.Name = "lkupPayableAccount";
            this.lkupPayableAccount.ReadOnly = false;
            this.lkupPayableAccount.Size = new System.Drawing.Size(301, 20);
            this.lkupPayableAccount.TabIndex = 12;
            this.lkupPayableAccount.Value = ((object)(0));
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 142);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(301, 20);
            this.lkupBranch.TabIndex = 8;
            this.lkupBranch.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Invoice Date Range";
            // 
            // edtInvoiceDateRange
            // 
            this.edtInvoiceDateRange.Location = new System.Drawing.Point(15, 64);
            this.edtInvoiceDateRange.Name = "edtInvoiceDateRange";
            this.edtInvoiceDateRange.Size = new System.Drawing.Size(145, 60);
            this.edtInvoiceDateRange.TabIndex = 5;
            // 
            // swedtSummaryOnly
            // 
            this.swedtSummaryOnly.AutoSize = true;
            this.swedtSummaryOnly.Location = new System.Drawing.Point(218, 67);
            this.swedtSummaryOnly.Name = "swedtSummaryOnly";
            this.swedtSummaryOnly.Size = new System.Drawing.Size(102, 17);
            this.swedtSummaryOnly.TabIndex = 6;
            this.swedtSummaryOnly.Text = "Summary Only   ";
            this.swedtSummaryOnly.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbReportOrder2
            // 
            this.cmbReportOrder2.DataSource = null;
            this.cmbReportOrder2.DisplayMember = "";
            this.cmbReportOrder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder2.Location = new System.Drawing.Point(175, 25);
            this.cmbReportOrder2.Name = "cmbReportOrder2";
            this.cmbReportOrder2.ReadOnly = false;
            this.cmbReportOrder2.Size = new System.Drawing.Size(145, 21);
            this.cmbReportOrder2.TabIndex = 3;
            this.cmbReportOrder2.ValueMember = "";
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(15, 25);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(145, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // lkupTradingChain
            // 
            this.lkupTradingChain.IntValue = 0;
            this.lkupTradingChain.Location = new System.Drawing.Point(583, 501);
            this.lkupTradingChain.Name = "lkupTradingChain";
            this.lkupTradingChain.ReadOnly = false;
            this.lkupTradingChain.Size = new System.Drawing.Size(192, 20);
            this.lkupTradingChain.TabIndex = 73;
            this.lkupTradingChain.Value = ((object)(0));
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(504, 504);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(73, 13);
            this.label19.TabIndex = 72;
            this.label19.Text = "Trading Chain";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(531, 482);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 13);
            this.label18.TabIndex = 70;
            this.label18.Text = "Channel";
            // 
            // lkupChannel
            // 
            this.lkupChannel.IntValue = 0;
            this.lkupChannel.Location = new System.Drawing.Point(583, 476);
            this.lkupChannel.Name = "lkupChannel";
            this.lkupChannel.ReadOnly = false;
            this.lkupChannel.Size = new System.Drawing.Size(192, 20);
            this.lkupChannel.TabIndex = 71;
            this.lkupChannel.Value = ((object)(0));
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(533, 456);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 13);
            this.label17.TabIndex = 68;
            this.label17.Text = "Industry";
            // 
            // lkupIndustry
            // 
            this.lkupIndustry.IntValue = 0;
            this.lkupIndustry.Location = new System.Drawing.Point(583, 451);
            this.lkupIndustry.Name = "lkupIndustry";
            this.lkupIndustry.ReadOnly = false;
            this.lkupIndustry.Size = new System.Drawing.Size(192, 20);
            this.lkupIndustry.TabIndex = 69;
            this.lkupIndustry.Value = ((object)(0));
            // 
            // lkupStock
            // 
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(331, 226);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(305, 20);
            this.lkupStock.TabIndex = 38;
            this.lkupStock.Value = ((object)(0));
            // 
            // lkupStockGroup
            // 
            this.lkupStockGroup.IntValue = 0;
            this.lkupStockGroup.Location = new System.Drawing.Point(331, 146);
            this.lkupStockGroup.Name = "lkupStockGroup";
            this.lkupStockGroup.ReadOnly = false;
            this.lkupStockGroup.Size = new System.Drawing.Size(305, 20);
            this.lkupStockGroup.TabIndex = 34;
            this.lkupStockGroup.Value = ((object)(0));
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(331, 206);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(305, 20);
            this.label16.TabIndex = 37;
            this.label16.Text = "Stock";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(331, 126);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 20);
            this.label15.TabIndex = 33;
            this.label15.Text = "Stock Group";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupStockCategory
            // 
            this.lkupStockCategory.IntValue = 0;
            this.lkupStockCategory.Location = new System.Drawing.Point(331, 106);
            this.lkupStockCategory.Name = "lkupStockCategory";
            this.lkupStockCategory.ReadOnly = false;
            this.lkupStockCategory.Size = new System.Drawing.Size(305, 20);
            this.lkupStockCategory.TabIndex = 32;
            this.lkupStockCategory.Value = ((object)(0));
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(331, 86);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 20);
            this.label14.TabIndex = 31;
            this.label14.Text = "Stock Category";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(331, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(135, 20);
            this.label13.TabIndex = 29;
            this.label13.Text = "Secondary Discount Group";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupDiscountGroup
            // 
            this.lkupDiscountGroup.IntValue = 0;
            this.lkupDiscountGroup.Location = new System.Drawing.Point(331, 26);
            this.lkupDiscountGroup.Name = "lkupDiscountGroup";
            this.lkupDiscountGroup.ReadOnly = false;
            this.lkupDiscountGroup.Size = new System.Drawing.Size(305, 20);
            this.lkupDiscountGroup.TabIndex = 28;
            this.lkupDiscountGroup.Value = ((object)(0));
            // 
            // lkupStartStockCode
            // 
            this.lkupStartStockCode.IntValue = 0;
            this.lkupStartStockCode.Location = new System.Drawing.Point(331, 266);
            this.lkupStartStockCode.Name = "lkupStartStockCode";
            this.lkupStartStockCode.ReadOnly = false;
            this.lkupStartStockCode.Size = new System.Drawing.Size(305, 20);
            this.lkupStartStockCode.TabIndex = 40;
            this.lkupStartStockCode.Value = ((object)(0));
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(331, 246);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(305, 20);
            this.label10.TabIndex = 39;
            this.label10.Text = "Start Stock Code";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupEndStockCode
            // 
            this.lkupEndStockCode.IntValue = 0;
            this.lkupEndStockCode.Location = new System.Drawing.Point(331, 306);
            this.lkupEndStockCode.Name = "lkupEndStockCode";
            this.lkupEndStockCode.ReadOnly = false;
            this.lkupEndStockCode.Size = new System.Drawing.Size(305, 20);
            this.lkupEndStockCode.TabIndex = 42;
            this.lkupEndStockCode.Value = ((object)(0));
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(331, 286);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 20);
            this.label20.TabIndex = 41;
            this.label20.Text = "End Stock Code";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupPreferredSupplier
            // 
            this.lkupPreferredSupplier.IntValue = 0;
            this.lkupPreferredSupplier.Location = new System.Drawing.Point(12, 486);
            this.lkupPreferredSupplier.Name = "lkupPreferredSupplier";
            this.lkupPreferredSupplier.ReadOnly = false;
            this.lkupPreferredSupplier.Size = new System.Drawing.Size(301, 20);
            this.lkupPreferredSupplier.TabIndex = 24;
            this.lkupPreferredSupplier.Value = ((object)(0));
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 468);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(181, 13);
            this.label21.TabIndex = 23;
            this.label21.Text = "Preferred Supplier (Payable Account)";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(331, 366);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(305, 20);
            this.label11.TabIndex = 45;
            this.label11.Text = "General Ledger Account";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(331, 386);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(305, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 46;
            this.generalLedgerAccountLookUp1.Value = ((object)(0));
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 296);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(67, 13);
            this.label22.TabIndex = 15;
            this.label22.Text = "Invoice Staff";
            // 
            // staffLookup_InvoiceStaff
            // 
            this.staffLookup_InvoiceStaff.IntValue = 0;
            this.staffLookup_InvoiceStaff.Location = new System.Drawing.Point(12, 314);
            this.staffLookup_InvoiceStaff.Name = "staffLookup_InvoiceStaff";
            this.staffLookup_InvoiceStaff.ReadOnly = false;
            this.staffLookup_InvoiceStaff.Size = new System.Drawing.Size(301, 20);
            this.staffLookup_InvoiceStaff.TabIndex = 16;
            this.staffLookup_InvoiceStaff.Value = ((object)(0));
            // 
            // switchEdit_InvoiceLinesOnly
            // 
            this.switchEdit_InvoiceLinesOnly.AutoSize = true;
            this.switchEdit_InvoiceLinesOnly.Location = new System.Drawing.Point(654, 25);
            this.switchEdit_InvoiceLinesOnly.Name = "switchEdit_InvoiceLinesOnly";
            this.switchEdit_InvoiceLinesOnly.Size = new System.Drawing.Size(122, 17);
            this.switchEdit_InvoiceLinesOnly.TabIndex = 51;
            this.switchEdit_InvoiceLinesOnly.Text = "Invoice Lines Only   ";
            this.switchEdit_InvoiceLinesOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_CreditLinesOnly
            // 
            this.switchEdit_CreditLinesOnly.AutoSize = true;
            this.switchEdit_CreditLinesOnly.Location = new System.Drawing.Point(657, 46);
            this.switchEdit_CreditLinesOnly.Name = "switchEdit_CreditLinesOnly";
            this.switchEdit_CreditLinesOnly.Size = new System.Drawing.Size(119, 17);
            this.switchEdit_CreditLinesOnly.TabIndex = 52;
            this.switchEdit_CreditLinesOnly.Text = "Credits Lines Only   ";
            this.switchEdit_CreditLinesOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SundryOnly
            // 
            this.switchEdit_SundryOnly.AutoSize = true;
            this.switchEdit_SundryOnly.Location = new System.Drawing.Point(684, 99);
            this.switchEdit_SundryOnly.Name = "switchEdit_SundryOnly";
            this.switchEdit_SundryOnly.Size = new System.Drawing.Size(92, 17);
            this.switchEdit_SundryOnly.TabIndex = 54;
            this.switchEdit_SundryOnly.Text = "Sundry Only   ";
            this.switchEdit_SundryOnly.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(331, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(81, 20);
            this.label23.TabIndex = 27;
            this.label23.Text = "Discount Group";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // discountGroupLookUp_SecondaryDiscountGroup
            // 
            this.discountGroupLookUp_SecondaryDiscountGroup.IntValue = 0;
            this.discountGroupLookUp_SecondaryDiscountGroup.Location = new System.Drawing.Point(331, 66);
            this.discountGroupLookUp_SecondaryDiscountGroup.Name = "discountGroupLookUp_SecondaryDiscountGroup";
            this.discountGroupLookUp_SecondaryDiscountGroup.ReadOnly = false;
            this.discountGroupLookUp_SecondaryDiscountGroup.Size = new System.Drawing.Size(305, 20);
            this.discountGroupLookUp_SecondaryDiscountGroup.TabIndex = 30;
            this.discountGroupLookUp_SecondaryDiscountGroup.Value = ((object)(0));
            // 
            // stockGroupLookUp_SecondaryStockGroup
            // 
            this.stockGroupLookUp_SecondaryStockGroup.IntValue = 0;
            this.stockGroupLookUp_SecondaryStockGroup.Location = new System.Drawing.Point(331, 186);
            this.stockGroupLookUp_SecondaryStockGroup.Name = "stockGroupLookUp_SecondaryStockGroup";
            this.stockGroupLookUp_SecondaryStockGroup.ReadOnly = false;
            this.stockGroupLookUp_SecondaryStockGroup.Size = new System.Drawing.Size(305, 20);
            this.stockGroupLookUp_SecondaryStockGroup.TabIndex = 36;
            this.stockGroupLookUp_SecondaryStockGroup.Value = ((object)(0));
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(331, 166);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(305, 20);
            this.label24.TabIndex = 35;
            this.label24.Text = "Secondary Stock Group";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_NPFlinked
            // 
            this.switchEdit_NPFlinked.AutoSize = true;
            this.switchEdit_NPFlinked.Location = new System.Drawing.Point(694, 190);
            this.switchEdit_NPFlinked.Name = "switchEdit_NPFlinked";
            this.switchEdit_NPFlinked.Size = new System.Drawing.Size(82, 17);
            this.switchEdit_NPFlinked.TabIndex = 57;
            this.switchEdit_NPFlinked.Text = "TALDAZA Linked";
            this.switchEdit_NPFlinked.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(650, 321);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(125, 20);
            this.label25.TabIndex = 62;
            this.label25.Text = "Stock Policy";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbPolicy
            // 
            this.cmbPolicy.DataSource = null;
            this.cmbPolicy.DisplayMember = "";
            this.cmbPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPolicy.Location = new System.Drawing.Point(650, 343);
            this.cmbPolicy.Name = "cmbPolicy";
            this.cmbPolicy.ReadOnly = false;
            this.cmbPolicy.Size = new System.Drawing.Size(125, 21);
            this.cmbPolicy.TabIndex = 63;
            this.cmbPolicy.ValueMember = "";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(650, 240);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(125, 20);
            this.label26.TabIndex = 58;
            this.label26.Text = "Key Product Indicator";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_KeyProductIndicator
            // 
            this.baseCombo_KeyProductIndicator.DataSource = null;
            this.baseCombo_KeyProductIndicator.DisplayMember = "";
            this.baseCombo_KeyProductIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_KeyProductIndicator.Location = new System.Drawing.Point(650, 262);
            this.baseCombo_KeyProductIndicator.Name = "baseCombo_KeyProductIndicator";
            this.baseCombo_KeyProductIndicator.ReadOnly = false;
            this.baseCombo_KeyProductIndicator.Size = new System.Drawing.Size(125, 21);
            this.baseCombo_KeyProductIndicator.TabIndex = 59;
            this.baseCombo_KeyProductIndicator.ValueMember = "";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(650, 281);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(125, 20);
            this.label27.TabIndex = 60;
            this.label27.Text = "Stock Controlled";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_StockControl
            // 
            this.baseCombo_StockControl.DataSource = null;
            this.baseCombo_StockControl.DisplayMember = "";
            this.baseCombo_StockControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_StockControl.Location = new System.Drawing.Point(650, 302);
            this.baseCombo_StockControl.Name = "baseCombo_StockControl";
            this.baseCombo_StockControl.ReadOnly = false;
            this.baseCombo_StockControl.Size = new System.Drawing.Size(125, 21);
            this.baseCombo_StockControl.TabIndex = 61;
            this.baseCombo_StockControl.ValueMember = "";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(650, 361);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(125, 20);
            this.label29.TabIndex = 64;
            this.label29.Text = "Life Cycle";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_LifeCycle
            // 
            this.baseCombo_LifeCycle.DataSource = null;
            this.baseCombo_LifeCycle.DisplayMember = "";
            this.baseCombo_LifeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_LifeCycle.Location = new System.Drawing.Point(650, 382);
            this.baseCombo_LifeCycle.Name = "baseCombo_LifeCycle";
            this.baseCombo_LifeCycle.ReadOnly = false;
            this.baseCombo_LifeCycle.Size = new System.Drawing.Size(125, 21);
            this.baseCombo_LifeCycle.TabIndex = 65;
            this.baseCombo_LifeCycle.ValueMember = "";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(650, 402);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(125, 20);
            this.label30.TabIndex = 66;
            this.label30.Text = "Purchase Control";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_PurchaseControl
            // 
            this.baseCombo_PurchaseControl.DataSource = null;
            this.baseCombo_PurchaseControl.DisplayMember = "";
            this.baseCombo_PurchaseControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PurchaseControl.Location = new System.Drawing.Point(650, 422);
            this.baseCombo_PurchaseControl.Name = "baseCombo_PurchaseControl";
            this.baseCombo_PurchaseControl.ReadOnly = false;
            this.baseCombo_PurchaseControl.Size = new System.Drawing.Size(125, 21);
            this.baseCombo_PurchaseControl.TabIndex = 67;
            this.baseCombo_PurchaseControl.ValueMember = "";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 169);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(84, 13);
            this.label32.TabIndex = 9;
            this.label32.Text = "Account Branch";
            // 
            // branchLookUp_AccountBranch
            // 
            this.branchLookUp_AccountBranch.IntValue = 0;
            this.branchLookUp_AccountBranch.Location = new System.Drawing.Point(12, 187);
            this.branchLookUp_AccountBranch.Name = "branchLookUp_AccountBranch";
            this.branchLookUp_AccountBranch.ReadOnly = false;
            this.branchLookUp_AccountBranch.Size = new System.Drawing.Size(301, 20);
            this.branchLookUp_AccountBranch.TabIndex = 10;
            this.branchLookUp_AccountBranch.Value = ((object)(0));
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(331, 326);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(305, 20);
            this.label33.TabIndex = 43;
            this.label33.Text = "Stock List";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockListLookup1
            // 
            this.stockListLookup1.IntValue = 0;
            this.stockListLookup1.Location = new System.Drawing.Point(331, 346);
            this.stockListLookup1.Name = "stockListLookup1";
            this.stockListLookup1.ReadOnly = false;
            this.stockListLookup1.Size = new System.Drawing.Size(305, 20);
            this.stockListLookup1.TabIndex = 44;
            this.stockListLookup1.Value = ((object)(0));
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(331, 406);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(178, 20);
            this.label34.TabIndex = 47;
            this.label34.Text = "Entity Group";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityGroupLookup1
            // 
            this.entityGroupLookup1.IntValue = 0;
            this.entityGroupLookup1.Location = new System.Drawing.Point(331, 426);
            this.entityGroupLookup1.Name = "entityGroupLookup1";
            this.entityGroupLookup1.ReadOnly = false;
            this.entityGroupLookup1.Size = new System.Drawing.Size(197, 20);
            this.entityGroupLookup1.TabIndex = 48;
            this.entityGroupLookup1.Value = ((object)(0));
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(172, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Report Order 2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_MiscStockOnly
            // 
            this.switchEdit_MiscStockOnly.AutoSize = true;
            this.switchEdit_MiscStockOnly.Location = new System.Drawing.Point(670, 163);
            this.switchEdit_MiscStockOnly.Name = "switchEdit_MiscStockOnly";
            this.switchEdit_MiscStockOnly.Size = new System.Drawing.Size(106, 17);
            this.switchEdit_MiscStockOnly.TabIndex = 56;
            this.switchEdit_MiscStockOnly.Text = "Misc Stock Only ";
            this.switchEdit_MiscStockOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IgnoreCreditRequests
            // 
            this.switchEdit_IgnoreCreditRequests.AutoSize = true;
            this.switchEdit_IgnoreCreditRequests.Location = new System.Drawing.Point(642, 68);
            this.switchEdit_IgnoreCreditRequests.Name = "switchEdit_IgnoreCreditRequests";
            this.switchEdit_IgnoreCreditRequests.Size = new System.Drawing.Size(134, 17);
            this.switchEdit_IgnoreCreditRequests.TabIndex = 53;
            this.switchEdit_IgnoreCreditRequests.Text = "Ignore Credit Requests";
            this.switchEdit_IgnoreCreditRequests.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(331, 446);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(197, 20);
            this.label12.TabIndex = 49;
            this.label12.Text = "Supplier Contract Ref. Begins With *";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_SupplierContractRef
            // 
            this.upperCaseEdit_SupplierContractRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierContractRef.Location = new System.Drawing.Point(331, 470);
            this.upperCaseEdit_SupplierContractRef.Name = "upperCaseEdit_SupplierContractRef";
            this.upperCaseEdit_SupplierContractRef.Size = new System.Drawing.Size(194, 20);
            this.upperCaseEdit_SupplierContractRef.TabIndex = 50;
            // 
            // switchEdit_IgnoreSundry
            // 
            this.switchEdit_IgnoreSundry.AutoSize = true;
            this.switchEdit_IgnoreSundry.Location = new System.Drawing.Point(675, 120);
            this.switchEdit_IgnoreSundry.Name = "switchEdit_IgnoreSundry";
            this.switchEdit_IgnoreSundry.Size = new System.Drawing.Size(101, 17);
            this.switchEdit_IgnoreSundry.TabIndex = 55;
            this.switchEdit_IgnoreSundry.Text = "Ignore Sundry   ";
            this.switchEdit_IgnoreSundry.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label28.Location = new System.Drawing.Point(331, 493);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(158, 28);
            this.label28.TabIndex = 105;
            this.label28.Text = "*Start search string with % changes search to Contains";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayableInvoiceAnalysisReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.switchEdit_IgnoreSundry);
            this.Controls.Add(this.upperCaseEdit_SupplierContractRef);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.switchEdit_IgnoreCreditRequests);
            this.Controls.Add(this.switchEdit_MiscStockOnly);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.entityGroupLookup1);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.stockListLookup1);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.branchLookUp_AccountBranch);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.baseCombo_PurchaseControl);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.baseCombo_LifeCycle);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.baseCombo_StockControl);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.baseCombo_KeyProductIndicator);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.cmbPolicy);
            this.Controls.Add(this.switchEdit_NPFlinked);
            this.Controls.Add(this.stockGroupLookUp_SecondaryStockGroup);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.discountGroupLookUp_SecondaryDiscountGroup);
            this.Controls.Add(this.switchEdit_SundryOnly);
            this.Controls.Add(this.switchEdit_CreditLinesOnly);
            this.Controls.Add(this.switchEdit_InvoiceLinesOnly);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.staffLookup_InvoiceStaff);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lkupPreferredSupplier);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.lkupEndStockCode);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.lkupStartStockCode);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lkupTradingChain);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lkupChannel);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lkupIndustry);
            this.Controls.Add(this.lkupStock);
            this.Controls.Add(this.lkupStockGroup);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lkupStockCategory);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lkupDiscountGroup);
            this.Controls.Add(this.lkupDepartment);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lkupRegion);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lkupPurchaseOrderStaff);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lkupBillToPayableAccount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupPayableAccount);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edtInvoiceDateRange);
            this.Controls.Add(this.swedtSummaryOnly);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbReportOrder2);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.label9);
            this.Name = "PayableInvoiceAnalysisReportEdit";
            this.Text = "Payable Invoice Analysis Report";
            this.Load += new System.EventHandler(this.PayableInvoiceAnalysisReportEdit_Load);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.swedtSummaryOnly, 0);
            this.Controls.SetChildIndex(this.edtInvoiceDateRange, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.lkupPayableAccount, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.lkupBillToPayableAccount, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lkupPurchaseOrderStaff, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lkupRegion, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.lkupDepartment, 0);
            this.Controls.SetChildIndex(this.lkupDiscountGroup, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.lkupStockCategory, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.lkupStockGroup, 0);
            this.Controls.SetChildIndex(this.lkupStock, 0);
            this.Controls.SetChildIndex(this.lkupIndustry, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.lkupChannel, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.lkupTradingChain, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.lkupStartStockCode, 0);
            this.Controls.SetChildIndex(this.label20, 0);
            this.Controls.SetChildIndex(this.lkupEndStockCode, 0);
            this.Controls.SetChildIndex(this.label21, 0);
            this.Controls.SetChildIndex(this.lkupPreferredSupplier, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.staffLookup_InvoiceStaff, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.switchEdit_InvoiceLinesOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_CreditLinesOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_SundryOnly, 0);
            this.Controls.SetChildIndex(this.discountGroupLookUp_SecondaryDiscountGroup, 0);
            this.Controls.SetChildIndex(this.label23, 0);
            this.Controls.SetChildIndex(this.label24, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp_SecondaryStockGroup, 0);
            this.Controls.SetChildIndex(this.switchEdit_NPFlinked, 0);
            this.Controls.SetChildIndex(this.cmbPolicy, 0);
            this.Controls.SetChildIndex(this.label25, 0);
            this.Controls.SetChildIndex(this.baseCombo_KeyProductIndicator, 0);
            this.Controls.SetChildIndex(this.label26, 0);
            this.Controls.SetChildIndex(this.baseCombo_StockControl, 0);
            this.Controls.SetChildIndex(this.label27, 0);
            this.Controls.SetChildIndex(this.baseCombo_LifeCycle, 0);
            this.Controls.SetChildIndex(this.label29, 0);
            this.Controls.SetChildIndex(this.baseCombo_PurchaseControl, 0);
            this.Controls.SetChildIndex(this.label30, 0);
            this.Controls.SetChildIndex(this.branchLookUp_AccountBranch, 0);
            this.Controls.SetChildIndex(this.label32, 0);
            this.Controls.SetChildIndex(this.label33, 0);
            this.Controls.SetChildIndex(this.stockListLookup1, 0);
            this.Controls.SetChildIndex(this.label34, 0);
            this.Controls.SetChildIndex(this.entityGroupLookup1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.switchEdit_MiscStockOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_IgnoreCreditRequests, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SupplierContractRef, 0);
            this.Controls.SetChildIndex(this.switchEdit_IgnoreSundry, 0);
            this.Controls.SetChildIndex(this.label28, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        #region Constructors, Destructors
        /// <summary>
        /// InitializeComponent must run first, because the combos filled below are created there
        /// and are null until then.
        /// </summary>
        public PayableInvoiceAnalysisReportEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Report order
            cmbReportOrder.InitialiseComboUsingEnum(typeof(PayableInvoiceAnalysisReport.enumReportOrder),PayableInvoiceAnalysisReport.enumReportOrder.StockCostingDetail);
			// ReportOrder 2
			cmbReportOrder2.InitialiseComboUsingEnum(typeof(PayableInvoiceAnalysisReport.enumReportOrder2),PayableInvoiceAnalysisReport.enumReportOrder2.StockCode);

            // Each stock attribute combo starts on NoneSelected, and the report receives whichever
            // value is selected when the form is accepted.
            cmbPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicySelection), enumStockPolicySelection.NoneSelected);
            baseCombo_KeyProductIndicator.InitialiseComboUsingEnum(typeof(enumStockKeyProductIndicatorSelection), enumStockKeyProductIndicatorSelection.NoneSelected);
            baseCombo_StockControl.InitialiseComboUsingEnum(typeof(enumStockControlSelection), enumStockControlSelection.NoneSelected);
            baseCombo_LifeCycle.InitialiseComboUsingEnum(typeof(enumStockLifeCycleSelection), enumStockLifeCycleSelection.NoneSelected);
            baseCombo_PurchaseControl.InitialiseComboUsingEnum(typeof(enumStockPurchaseControlSelection), enumStockPurchaseControlSelection.NoneSelected);


            // Service lookups and the role check are skipped when DesignMode is true.
            if (!this.DesignMode)
			{
				PayableService service = ClientApplicationManager.Instance.Factory.GetPayableService();
				PayableManagerDR managerDR = service.GetPayableManagerDR();

				// The role to check comes from the payable manager data returned by the payable
				// service; what happens when the user lacks it is decided by
				// ClientApplicationManager.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(managerDR.ReportSecurityRole);
                // Both the invoice branch and the account branch lookups get the staff reporting
                // branch restriction.
                lkupBranch.RestrictStaffReportingBranch = true;
                branchLookUp_AccountBranch.RestrictStaffReportingBranch = true;
            }
		}

		#endregion

		#region Methods, Protected
		/// <summary>
		/// HandleAccept returns false on both success and failure, while HandleCancel returns true.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				// The wait cursor is reset in the finally block, so it is restored even when
				// building or previewing the report throws.
				Cursor = Cursors.WaitCursor;

				PayableInvoiceAnalysisReport report = new PayableInvoiceAnalysisReport();
				// The direct casts depend on the constructor having filled each combo from the
				// matching enum. A combo with no selected value would make the cast throw, and the
				// catch block below would report it.
				report.ReportOrder = (PayableInvoiceAnalysisReport.enumReportOrder)cmbReportOrder.SelectedValue;
				report.ReportOrder2 = (PayableInvoiceAnalysisReport.enumReportOrder2)cmbReportOrder2.SelectedValue;	
				// ActualBeginDate and ActualEndDate are used as the range bounds resolved by
				// DateRangeEdit.
				report.InvoiceDateStart = edtInvoiceDateRange.DateRange.ActualBeginDate;
				report.InvoiceDateEnd = edtInvoiceDateRange.DateRange.ActualEndDate;
				report.SummaryOnly = swedtSummaryOnly.Checked;
				// Lookups start at IntValue 0 in InitializeComponent, so a lookup the user never
				// sets sends 0 as its oid.
				report.InvoiceBranchOid = lkupBranch.IntValue;
                report.AccountBranchOid = branchLookUp_AccountBranch.IntValue;
                report.PayableAccountOid = lkupPayableAccount.IntValue;
				report.PurchaseOrderStaffOid = lkupPurchaseOrderStaff.IntValue;
				report.RegionOid = lkupRegion.IntValue;
				report.DepartmentOid = lkupDepartment.IntValue;
				report.PreferredPayableAccountOid = lkupPreferredSupplier.IntValue;
				report.DiscountGroupOid = lkupDiscountGroup.IntValue;
				report.StockCategoryOid = lkupStockCategory.IntValue;
                report.StockGroupOid = lkupStockGroup.IntValue;
                report.StockOid = lkupStock.IntValue;
                report.StartStockCodeOid = lkupStartStockCode.IntValue;
                report.EndStockCodeOid = lkupEndStockCode.IntValue;
                report.IndustryOid = lkupIndustry.IntValue;
                report.ChannelOid = lkupChannel.IntValue;
                report.TradingChainOid = lkupTradingChain.IntValue;
                report.GeneralLedgerAccountOid = generalLedgerAccountLookUp1.IntValue;
                report.InvoiceStaffOid = staffLookup_InvoiceStaff.IntValue;
                report.InvoiceLinesOnly = switchEdit_InvoiceLinesOnly.Checked;
                // The "Credits Lines Only" switch feeds IsCreditLine, and the "Invoice Lines Only"
                // switch feeds InvoiceLinesOnly, so both can be checked together.
                report.IsCreditLine = switchEdit_CreditLinesOnly.Checked;
                report.SundryOnly = switchEdit_SundryOnly.Checked;
                report.SecondaryStockGroupOid = stockGroupLookUp_SecondaryStockGroup.IntValue;
                report.SecondaryDiscountGroupOid = discountGroupLookUp_SecondaryDiscountGroup.IntValue;
                report.IsLinkedToTALDAZA=switchEdit_NPFlinked.Checked;
                report.StockControlSelection = (enumStockControlSelection)baseCombo_StockControl.SelectedValue;
                report.StockPolicySelection = (enumStockPolicySelection)cmbPolicy.SelectedValue;
                report.KeyProductIndicatorSelection = (enumStockKeyProductIndicatorSelection)baseCombo_KeyProductIndicator.SelectedValue;
                report.LifeCycleSelection = (enumStockLifeCycleSelection)baseCombo_LifeCycle.SelectedValue;
                report.PurchaseControlSelection = (enumStockPurchaseControlSelection)baseCombo_PurchaseControl.SelectedValue;
                report.StockListOid = stockListLookup1.IntValue;
                report.EntityGroupOid = entityGroupLookup1.IntValue;
                report.IsMiscStock = switchEdit_MiscStockOnly.Checked;
                report.IgnoreCreditRequests = switchEdit_IgnoreCreditRequests.Checked;
                // Text is sent as typed, including an empty string when the box is left blank.
                report.SupplierContractRef = upperCaseEdit_SupplierContractRef.Text;

                report.IgnoreSundry = switchEdit_IgnoreSundry.Checked;

                // Init is called after every property is set and before ShowPreview.
                report.Init();
				report.ShowPreview();
			}
			catch (Exception ex)
			{
				// Only the exception message is shown; the report is not previewed and no
				// exception leaves this method.
				StatusStripText = ex.Message;
			}
			finally 
			{
				Cursor = Cursors.Default; 
			}
			
			return false;
		}

		public override bool HandleCancel()
		{
			return true;
		}

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, so the buttons move after the
        /// designer has placed them at their set locations.
        /// </summary>
        private void PayableInvoiceAnalysisReportEdit_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }
        #endregion
    }
}
