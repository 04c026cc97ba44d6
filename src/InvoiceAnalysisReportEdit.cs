/*
 * A Windows Forms dialog that collects filter and ordering choices for an invoice analysis report,
 * then builds and previews that report. The constructor fills the enum drop-downs with their
 * defaults and, outside the designer, checks the user's security role and limits both branch
 * lookups. HandleAccept copies the value of each input control onto a new InvoiceAnalysisReport,
 * calls Init and then ShowPreview. Any error goes to the status strip instead. HandleCancel and
 * the Load handler only return true and reposition the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;
using Veldazo;

namespace Veldazo
{
	public class InvoiceAnalysisReportEdit : Veldazo.BaseReportForm
	{
		/// <summary>
		/// Holds components created by the designer; Dispose releases it when the form is disposed
		/// with disposing true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label9;
		private Veldazo.DepartmentLookUp lkupDepartment;
		private System.Windows.Forms.Label label8;
		private Veldazo.RegionLookup lkupRegion;
		private System.Windows.Forms.Label label7;
		private Veldazo.StaffLookup lkupEntityStaff;
		private System.Windows.Forms.Label label6;
		private Veldazo.ReceivableAccountLookUp lkupBillToReceivableAccount;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private Veldazo.ReceivableAccountLookUp lkupReceivableAccount;
		private Veldazo.BranchLookUp lkupBranch;
		private System.Windows.Forms.Label label3;
		private Veldazo.DateRangeEdit edtInvoiceDateRange;
		private Veldazo.SwitchEdit swedtSummaryOnly;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Filled from enumReportOrder2 in the constructor, starting at None; HandleAccept casts
		/// its SelectedValue back to that same enum.
		/// </summary>
		private BaseCombo cmbReportOrder2;
		private Veldazo.BaseCombo cmbReportOrder;
		private TradingChainLookUp lkupTradingChain;
		private Label label19;
		private Label label18;
		private ChannelLookup lkupChannel;
		private Label label17;
		private IndustryLookUp lkupIndustry;
		private StockLookUp lkupStock;
		private StockGroupLookUp lkupStockGroup;
		private Label label16;
		private Label label15;
		private StockCategoryLookUp lkupStockCategory;
		private Label label14;
		private Label label13;
		private DiscountGroupLookUp lkupDiscountGroup;
		private Label label12;
		private ReceivableContractGroupLookUp lkupReceivableContractGroup;
		private StockLookUp lkupStartStockCode;
		private Label label10;
		private StockLookUp lkupEndStockCode;
		private Label label20;
		private PayableAccountLookUp lkupPreferredSupplier;
		private Label label21;
		private Label label11;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
		private Label label22;
		private StaffLookup staffLookup_InvoiceStaff;
		private SwitchEdit switchEdit_InvoiceOnly;
		private SwitchEdit switchEdit_CreditsOnly;
		private SwitchEdit switchEdit_SundryOnly;
		private Label label23;
		private DiscountGroupLookUp discountGroupLookUp_SecondaryDiscountGroup;
		private StockGroupLookUp stockGroupLookUp_SecondaryStockGroup;
		private Label label24;
		private SwitchEdit switchEdit_NFPlinked;
		private Label label25;
		private BaseCombo cmbPolicy;
		private Label label26;
		private BaseCombo baseCombo_KeyProductIndicator;
		private Label label27;
		private BaseCombo baseCombo_StockControl;
		/// <summary>
		/// InitializeComponent sets CharacterCasing to Upper, so the text reaches the report in
		/// upper case; label31 tells the user that % is the wildcard.
		/// </summary>
		private UpperCaseEdit upperCaseEdit_PricingReference;
		private Label label28;
		private Label label29;
		private BaseCombo baseCombo_LifeCycle;
		private Label label30;
		private BaseCombo baseCombo_PurchaseControl;
		private Label label31;
		private Label label32;
		private BranchLookUp branchLookUp_AccountBranch;
		private Label label33;
		private StockListLookup stockListLookup1;
		private Label label34;
		private EntityGroupLookup entityGroupLookup1;
		private SwitchEdit switchEdit_UseCurrentStockDescription;
		private SwitchEdit switchEdit_ExcludeSundry;
		private Label label35;
		private StaffLookup staffLookup_Account;

		public InvoiceAnalysisReportEdit()
		{
			// Must run first, because the combos and lookups used below are only created inside
			// InitializeComponent.
			InitializeComponent();

			// Each combo is filled from an enum and given a default value. HandleAccept later
			// casts SelectedValue to the same enum, so the enum type in each pair must match.
			this.cmbReportOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.InvoiceAnalysisReport.enumReportOrder),
				(int)Veldazo.Report.InvoiceAnalysisReport.enumReportOrder.Entity);

			this.cmbReportOrder2.InitialiseComboUsingEnum(typeof(Veldazo.Report.InvoiceAnalysisReport.enumReportOrder2),
				(int)Veldazo.Report.InvoiceAnalysisReport.enumReportOrder2.None);

			this.cmbPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicySelection),
				(int)enumStockPolicySelection.IncludeAll);

			this.baseCombo_KeyProductIndicator.InitialiseComboUsingEnum(typeof(enumStockKeyProductIndicatorSelection),
				(int)enumStockKeyProductIndicatorSelection.IncludeAll);

			this.baseCombo_StockControl.InitialiseComboUsingEnum(typeof(enumStockControlSelection),
				(int)enumStockControlSelection.IncludeAll);

			this.baseCombo_LifeCycle.InitialiseComboUsingEnum(typeof(enumStockLifeCycleSelection),
				(int)enumStockLifeCycleSelection.IncludeAll);

			this.baseCombo_PurchaseControl.InitialiseComboUsingEnum(typeof(enumStockPurchaseControlSelection),
				(int)enumStockPurchaseControlSelection.IncludeAll);

			// The designer also constructs the form; this guard keeps the service lookup and role
			// check from running there.
			if (!DesignMode)
			{
				//check access
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
				// The role to check comes from the receivable manager record, so this check runs
				// each time the form is constructed, before it is shown.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.InvoiceAnalysisReportSecurityRole);

				// Set on both the invoice branch and the account branch lookups.
				this.lkupBranch.RestrictStaffReportingBranch = true;
				this.branchLookUp_AccountBranch.RestrictStaffReportingBranch = true;
			}
		}
		
		/// <summary>
		/// Returns false on both success and failure, while HandleCancel returns true; the base
		/// form decides what those values mean.
		/// </summary>
		public override bool HandleAccept()
		{				
			try
			{
				// The finally block restores the default cursor even when building or previewing
				// the report throws.
				this.Cursor = Cursors.WaitCursor;										

				Veldazo.Report.InvoiceAnalysisReport rpt = 
					new Veldazo.Report.InvoiceAnalysisReport();

				// These casts depend on the constructor having bound each combo to the matching
				// enum.
				rpt.ReportOrder = (Veldazo.Report.InvoiceAnalysisReport.enumReportOrder)this.cmbReportOrder.SelectedValue;
				rpt.ReportOrder2 = (Veldazo.Report.InvoiceAnalysisReport.enumReportOrder2)this.cmbReportOrder2.SelectedValue;
				// Takes the resolved begin and end dates from the range control, not its raw
				// input.
				rpt.InvoiceDateStart = this.edtInvoiceDateRange.DateRange.ActualBeginDate;
				rpt.InvoiceDateEnd = this.edtInvoiceDateRange.DateRange.ActualEndDate;
				rpt.SummaryOnly = swedtSummaryOnly.Checked;

				// InitializeComponent starts every lookup at IntValue 0, so a lookup the user
				// leaves alone passes 0 to the report.
				rpt.InvoiceBranchOid = this.lkupBranch.IntValue;
				rpt.AccountBranchOid = this.branchLookUp_AccountBranch.IntValue;

				rpt.ReceivableAccountOid = this.lkupReceivableAccount.IntValue;
				rpt.BillToReceivableAccountOid = this.lkupBillToReceivableAccount.IntValue;
				rpt.EntityStaffOid = this.lkupEntityStaff.IntValue;
				rpt.AccountStaffOid = this.staffLookup_Account.IntValue;
				rpt.RegionOid = this.lkupRegion.IntValue;
				rpt.DepartmentOid = this.lkupDepartment.IntValue;

				rpt.PreferredPayableAccountOid = this.lkupPreferredSupplier.IntValue;
				
				rpt.ReceivableContractGroupOid = this.lkupReceivableContractGroup.IntValue;

				rpt.DiscountGroupOid = this.lkupDiscountGroup.IntValue;
				rpt.StockCategoryOid = this.lkupStockCategory.IntValue;
				rpt.StockGroupOid = this.lkupStockGroup.IntValue;
				rpt.StockOid = this.lkupStock.IntValue;
				// The start and end stock codes are passed as two separate oids, and nothing in
				// this form compares them.
				rpt.StartStockCodeOid = this.lkupStartStockCode.IntValue;
				rpt.EndStockCodeOid = this.lkupEndStockCode.IntValue;
				
				rpt.IndustryOid = this.lkupIndustry.IntValue;
				rpt.ChannelOid = this.lkupChannel.IntValue;
				rpt.TradingChainOid = this.lkupTradingChain.IntValue;
				rpt.GeneralLedgerAccountOid = this.generalLedgerAccountLookUp1.IntValue;
				rpt.InvoiceStaffOid = this.staffLookup_InvoiceStaff.IntValue;
				rpt.InvoiceOnly = this.switchEdit_InvoiceOnly.Checked;
				rpt.CreditOnly = this.switchEdit_CreditsOnly.Checked;
				rpt.SundryOnly = this.switchEdit_SundryOnly.Checked;
				rpt.SecondaryStockGroupOid = this.stockGroupLookUp_SecondaryStockGroup.IntValue;
				rpt.SecondaryDiscountGroupOid = this.discountGroupLookUp_SecondaryDiscountGroup.IntValue;
				rpt.IsLinkedToTALDAZA = this.switchEdit_NFPlinked.Checked;
				
				rpt.StockControlSelection  = (enumStockControlSelection)this.baseCombo_StockControl.SelectedValue;
				rpt.StockPolicySelection = (enumStockPolicySelection)this.cmbPolicy.SelectedValue;
				rpt.KeyProductIndicatorSelection = (enumStockKeyProductIndicatorSelection)this.baseCombo_KeyProductIndicator.SelectedValue;
				rpt.LifeCycleSelection = (enumStockLifeCycleSelection)this.baseCombo_LifeCycle.SelectedValue;
				rpt.PurchaseControlSelection = (enumStockPurchaseControlSelection)this.baseCombo_PurchaseControl.SelectedValue;
				// Passed exactly as typed, including any % wildcards; an empty box passes an empty
				// string.
				rpt.PricingReference = this.upperCaseEdit_PricingReference.Text;
				
				rpt.StockListOid = this.stockListLookup1.IntValue;
				rpt.EntityGroupOid = this.entityGroupLookup1.IntValue;
				rpt.UseCurrentStockDescription = this.switchEdit_UseCurrentStockDescription.Checked;
				rpt.ExcludeSundry = this.switchEdit_ExcludeSundry.Checked;

				// Init runs after every property is set and before the preview is shown.
				rpt.Init();								
	
				rpt.ShowPreview();					
			}
			catch (Exception e)
			{
				// The exception is not rethrown; only its message reaches the user, through the
				// status strip.
				StatusStripText = e.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			return false;
		}
		/// <summary>
		/// Accepts closing at any time and keeps no state to undo.
		/// </summary>
		public override bool HandleCancel()
		{			
			return true;
		}

		/// <summary>
		/// Disposes the designer container first, then lets the base form dispose itself.
		/// </summary>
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
			this.label9 = new System.Windows.Forms.Label();
			this.lkupDepartment = new DepartmentLookUp();
			this.label8 = new System.Windows.Forms.Label();
			this.lkupRegion = new RegionLookup();
			this.label7 = new System.Windows.Forms.Label();
			this.lkupEntityStaff = new StaffLookup();
			this.label6 = new System.Windows.Forms.Label();
			this.lkupBillToReceivableAccount = new ReceivableAccountLookUp();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lkupReceivableAccount = new ReceivableAccountLookUp();
			this.lkupBranch = new BranchLookUp();
			this.label3 = new System.Windows.Forms.Label();
			this.edtInvoiceDateRange = new DateRangeEdit();
			this.swedtSummaryOnly = new Veldazo.SwitchEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbReportOrder2 = new BaseCombo();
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
			this.label12 = new System.Windows.Forms.Label();
			this.lkupReceivableContractGroup = new Veldazo.ReceivableContractGroupLookUp();
			this.lkupStartStockCode = new StockLookUp();
			this.label10 = new System.Windows.Forms.Label();
			this.lkupEndStockCode = new StockLookUp();
			this.label20 = new System.Windows.Forms.Label();
			this.lkupPreferredSupplier = new Veldazo.PayableAccountLookUp();
			this.label21 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
			this.label22 = new System.Windows.Forms.Label();
			this.staffLookup_InvoiceStaff = new Veldazo.StaffLookup();
			this.switchEdit_InvoiceOnly = new Veldazo.SwitchEdit();
			this.switchEdit_CreditsOnly = new Veldazo.SwitchEdit();
			this.switchEdit_SundryOnly = new Veldazo.SwitchEdit();
			this.label23 = new System.Windows.Forms.Label();
			this.discountGroupLookUp_SecondaryDiscountGroup = new Veldazo.DiscountGroupLookUp();
			this.stockGroupLookUp_SecondaryStockGroup = new Veldazo.StockGroupLookUp();
			this.label24 = new System.Windows.Forms.Label();
			this.switchEdit_NFPlinked = new Veldazo.SwitchEdit();
			this.label25 = new System.Windows.Forms.Label();
			this.cmbPolicy = new BaseCombo();
			this.label26 = new System.Windows.Forms.Label();
			this.baseCombo_KeyProductIndicator = new BaseCombo();
			this.label27 = new System.Windows.Forms.Label();
			this.baseCombo_StockControl = new BaseCombo();
			this.upperCaseEdit_PricingReference = new Veldazo.UpperCaseEdit();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.baseCombo_LifeCycle = new BaseCombo();
			this.label30 = new System.Windows.Forms.Label();
			this.baseCombo_PurchaseControl = new BaseCombo();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.branchLookUp_AccountBranch = new Veldazo.BranchLookUp();
			this.label33 = new System.Windows.Forms.Label();
			this.stockListLookup1 = new Veldazo.StockListLookup();
			this.label34 = new System.Windows.Forms.Label();
			this.entityGroupLookup1 = new EntityGroupLookup();
			this.switchEdit_UseCurrentStockDescription = new Veldazo.SwitchEdit();
			this.switchEdit_ExcludeSundry = new Veldazo.SwitchEdit();
			this.label35 = new System.Windows.Forms.Label();
			this.staffLookup_Account = new StaffLookup();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(650, 552);
			this.button_Cancel.TabIndex = 102;
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(523, 552);
			this.button_Accept.TabIndex = 101;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 437);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(301, 20);
			this.label9.TabIndex = 21;
			this.label9.Text = "Department";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupDepartment
			// 
			this.lkupDepartment.IntValue = 0;
			this.lkupDepartment.Location = new System.Drawing.Point(12, 457);
			this.lkupDepartment.Name = "lkupDepartment";
			this.lkupDepartment.ReadOnly = false;
			this.lkupDepartment.Size = new System.Drawing.Size(301, 20);
			this.lkupDepartment.TabIndex = 22;
			this.lkupDepartment.Value = ((object)(0));
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 397);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(301, 20);
			this.label8.TabIndex = 19;
			this.label8.Text = "Region";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupRegion
			// 
			this.lkupRegion.IntValue = 0;
			this.lkupRegion.Location = new System.Drawing.Point(12, 417);
			this.lkupRegion.Name = "lkupRegion";
			this.lkupRegion.ReadOnly = false;
			this.lkupRegion.Size = new System.Drawing.Size(301, 20);
			this.lkupRegion.TabIndex = 20;
			this.lkupRegion.Value = ((object)(0));
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 317);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(301, 20);
			this.label7.TabIndex = 17;
			this.label7.Text = "Staff responsible for Entity";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupEntityStaff
			// 
			this.lkupEntityStaff.IntValue = 0;
			this.lkupEntityStaff.Location = new System.Drawing.Point(12, 337);
			this.lkupEntityStaff.Name = "lkupEntityStaff";
			this.lkupEntityStaff.ReadOnly = false;
			this.lkupEntityStaff.Size = new System.Drawing.Size(301, 20);
			this.lkupEntityStaff.TabIndex = 18;
			this.lkupEntityStaff.Value = ((object)(0));
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 237);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(301, 20);
			this.label6.TabIndex = 13;
			this.label6.Text = "Bill To Receivable Account";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupBillToReceivableAccount
			// 
			this.lkupBillToReceivableAccount.IntValue = 0;
			this.lkupBillToReceivableAccount.Location = new System.Drawing.Point(12, 257);
			this.lkupBillToReceivableAccount.Name = "lkupBillToReceivableAccount";
			this.lkupBillToReceivableAccount.ReadOnly = false;
			this.lkupBillToReceivableAccount.Size = new System.Drawing.Size(301, 20);
			this.lkupBillToReceivableAccount.TabIndex = 14;
			this.lkupBillToReceivableAccount.Value = ((object)(0));
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 197);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(301, 20);
			this.label5.TabIndex = 11;
			this.label5.Text = "Receivable Account";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 117);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(301, 20);
			this.label4.TabIndex = 7;
			this.label4.Text = "Invoice Branch";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupReceivableAccount
			// 
			this.lkupReceivableAccount.IntValue = 0;
			this.lkupReceivableAccount.Location = new System.Drawing.Point(12, 217);
			this.lkupReceivableAccount.Name = "lkupReceivableAccount";
			this.lkupReceivableAccount.ReadOnly = false;
			this.lkupReceivableAccount.Size = new System.Drawing.Size(301, 20);
			this.lkupReceivableAccount.TabIndex = 12;
			this.lkupReceivableAccount.Value = ((object)(0));
			// 
			// lkupBranch
			// 
			this.lkupBranch.IntValue = 0;
			this.lkupBranch.Location = new System.Drawing.Point(12, 137);
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size(301, 20);
			this.lkupBranch.TabIndex = 8;
			this.lkupBranch.Value = ((object)(0));
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 37);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(103, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Invoice Date Range";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// edtInvoiceDateRange
			// 
			this.edtInvoiceDateRange.Location = new System.Drawing.Point(12, 57);
			this.edtInvoiceDateRange.Name = "edtInvoiceDateRange";
			this.edtInvoiceDateRange.Size = new System.Drawing.Size(145, 60);
			this.edtInvoiceDateRange.TabIndex = 5;
			// 
			// swedtSummaryOnly
			// 
			this.swedtSummaryOnly.AutoSize = true;
			this.swedtSummaryOnly.Location = new System.Drawing.Point(211, 57);
			this.swedtSummaryOnly.Name = "swedtSummaryOnly";
			this.swedtSummaryOnly.Size = new System.Drawing.Size(102, 17);
			this.swedtSummaryOnly.TabIndex = 6;
			this.swedtSummaryOnly.Text = "Summary Only   ";
			this.swedtSummaryOnly.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(172, -4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Report Order 2";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, -4);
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
			this.cmbReportOrder2.Location = new System.Drawing.Point(172, 16);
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
			this.cmbReportOrder.Location = new System.Drawing.Point(12, 16);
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
			this.lkupTradingChain.TabIndex = 75;
			this.lkupTradingChain.Value = ((object)(0));
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(504, 504);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(73, 13);
			this.label19.TabIndex = 74;
			this.label19.Text = "Trading Chain";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(531, 482);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(46, 13);
			this.label18.TabIndex = 72;
			this.label18.Text = "Channel";
			// 
			// lkupChannel
			// 
			this.lkupChannel.IntValue = 0;
			this.lkupChannel.Location = new System.Drawing.Point(583, 476);
			this.lkupChannel.Name = "lkupChannel";
			this.lkupChannel.ReadOnly = false;
			this.lkupChannel.Size = new System.Drawing.Size(192, 20);
			this.lkupChannel.TabIndex = 73;
			this.lkupChannel.Value = ((object)(0));
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(533, 456);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(44, 13);
			this.label17.TabIndex = 70;
			this.label17.Text = "Industry";
			// 
			// lkupIndustry
			// 
			this.lkupIndustry.IntValue = 0;
			this.lkupIndustry.Location = new System.Drawing.Point(583, 451);
			this.lkupIndustry.Name = "lkupIndustry";
			this.lkupIndustry.ReadOnly = false;
			this.lkupIndustry.Size = new System.Drawing.Size(192, 20);
			this.lkupIndustry.TabIndex = 71;
			this.lkupIndustry.Value = ((object)(0));
			// 
			// lkupStock
			// 
			this.lkupStock.IntValue = 0;
			this.lkupStock.Location = new System.Drawing.Point(328, 263);
			this.lkupStock.Name = "lkupStock";
			this.lkupStock.ReadOnly = false;
			this.lkupStock.Size = new System.Drawing.Size(305, 20);
			this.lkupStock.TabIndex = 40;
			this.lkupStock.Value = ((object)(0));
			// 
			// lkupStockGroup
			// 
			this.lkupStockGroup.IntValue = 0;
			this.lkupStockGroup.Location = new System.Drawing.Point(328, 183);
			this.lkupStockGroup.Name = "lkupStockGroup";
			this.lkupStockGroup.ReadOnly = false;
			this.lkupStockGroup.Size = new System.Drawing.Size(305, 20);
			this.lkupStockGroup.TabIndex = 36;
			this.lkupStockGroup.Value = ((object)(0));
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(328, 243);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(305, 20);
			this.label16.TabIndex = 39;
			this.label16.Text = "Stock";
			this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(328, 163);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(305, 20);
			this.label15.TabIndex = 35;
			this.label15.Text = "Stock Group";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupStockCategory
			// 
			this.lkupStockCategory.IntValue = 0;
			this.lkupStockCategory.Location = new System.Drawing.Point(328, 143);
			this.lkupStockCategory.Name = "lkupStockCategory";
			this.lkupStockCategory.ReadOnly = false;
			this.lkupStockCategory.Size = new System.Drawing.Size(305, 20);
			this.lkupStockCategory.TabIndex = 34;
			this.lkupStockCategory.Value = ((object)(0));
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(328, 123);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(305, 20);
			this.label14.TabIndex = 33;
			this.label14.Text = "Stock Category";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(328, 83);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(305, 20);
			this.label13.TabIndex = 31;
			this.label13.Text = "Secondary Discount Group";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupDiscountGroup
			// 
			this.lkupDiscountGroup.IntValue = 0;
			this.lkupDiscountGroup.Location = new System.Drawing.Point(328, 63);
			this.lkupDiscountGroup.Name = "lkupDiscountGroup";
			this.lkupDiscountGroup.ReadOnly = false;
			this.lkupDiscountGroup.Size = new System.Drawing.Size(305, 20);
			this.lkupDiscountGroup.TabIndex = 30;
			this.lkupDiscountGroup.Value = ((object)(0));
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(328, 3);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(305, 20);
			this.label12.TabIndex = 27;
			this.label12.Text = "Receivable Contract Group";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupReceivableContractGroup
			// 
			this.lkupReceivableContractGroup.IntValue = 0;
			this.lkupReceivableContractGroup.Location = new System.Drawing.Point(328, 23);
			this.lkupReceivableContractGroup.Name = "lkupReceivableContractGroup";
			this.lkupReceivableContractGroup.ReadOnly = false;
			this.lkupReceivableContractGroup.Size = new System.Drawing.Size(305, 20);
			this.lkupReceivableContractGroup.TabIndex = 28;
			this.lkupReceivableContractGroup.Value = ((object)(0));
			// 
			// lkupStartStockCode
			// 
			this.lkupStartStockCode.IntValue = 0;
			this.lkupStartStockCode.Location = new System.Drawing.Point(328, 303);
			this.lkupStartStockCode.Name = "lkupStartStockCode";
			this.lkupStartStockCode.ReadOnly = false;
			this.lkupStartStockCode.Size = new System.Drawing.Size(305, 20);
			this.lkupStartStockCode.TabIndex = 42;
			this.lkupStartStockCode.Value = ((object)(0));
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(328, 283);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(305, 20);
			this.label10.TabIndex = 41;
			this.label10.Text = "Start Stock Code";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupEndStockCode
			// 
			this.lkupEndStockCode.IntValue = 0;
			this.lkupEndStockCode.Location = new System.Drawing.Point(328, 343);
			this.lkupEndStockCode.Name = "lkupEndStockCode";
			this.lkupEndStockCode.ReadOnly = false;
			this.lkupEndStockCode.Size = new System.Drawing.Size(305, 20);
			this.lkupEndStockCode.TabIndex = 44;
			this.lkupEndStockCode.Value = ((object)(0));
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(328, 323);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(305, 20);
			this.label20.TabIndex = 43;
			this.label20.Text = "End Stock Code";
			this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupPreferredSupplier
			// 
			this.lkupPreferredSupplier.IntValue = 0;
			this.lkupPreferredSupplier.Location = new System.Drawing.Point(12, 497);
			this.lkupPreferredSupplier.Name = "lkupPreferredSupplier";
			this.lkupPreferredSupplier.ReadOnly = false;
			this.lkupPreferredSupplier.Size = new System.Drawing.Size(301, 20);
			this.lkupPreferredSupplier.TabIndex = 24;
			this.lkupPreferredSupplier.Value = ((object)(0));
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(12, 477);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(301, 20);
			this.label21.TabIndex = 23;
			this.label21.Text = "Preferred Supplier (Payable Account)";
			this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(328, 403);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(305, 20);
			this.label11.TabIndex = 47;
			this.label11.Text = "General Ledger Account";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalLedgerAccountLookUp1
			// 
			this.generalLedgerAccountLookUp1.IntValue = 0;
			this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(328, 423);
			this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
			this.generalLedgerAccountLookUp1.ReadOnly = false;
			this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(305, 20);
			this.generalLedgerAccountLookUp1.TabIndex = 48;
			this.generalLedgerAccountLookUp1.Value = ((object)(0));
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(12, 277);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(301, 20);
			this.label22.TabIndex = 15;
			this.label22.Text = "Invoice Staff";
			this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// staffLookup_InvoiceStaff
			// 
			this.staffLookup_InvoiceStaff.IntValue = 0;
			this.staffLookup_InvoiceStaff.Location = new System.Drawing.Point(12, 297);
			this.staffLookup_InvoiceStaff.Name = "staffLookup_InvoiceStaff";
			this.staffLookup_InvoiceStaff.ReadOnly = false;
			this.staffLookup_InvoiceStaff.Size = new System.Drawing.Size(301, 20);
			this.staffLookup_InvoiceStaff.TabIndex = 16;
			this.staffLookup_InvoiceStaff.Value = ((object)(0));
			// 
			// switchEdit_InvoiceOnly
			// 
			this.switchEdit_InvoiceOnly.AutoSize = true;
			this.switchEdit_InvoiceOnly.Location = new System.Drawing.Point(676, 24);
			this.switchEdit_InvoiceOnly.Name = "switchEdit_InvoiceOnly";
			this.switchEdit_InvoiceOnly.Size = new System.Drawing.Size(99, 17);
			this.switchEdit_InvoiceOnly.TabIndex = 52;
			this.switchEdit_InvoiceOnly.Text = "Invoices Only   ";
			this.switchEdit_InvoiceOnly.UseVisualStyleBackColor = true;
			// 
			// switchEdit_CreditsOnly
			// 
			this.switchEdit_CreditsOnly.AutoSize = true;
			this.switchEdit_CreditsOnly.Location = new System.Drawing.Point(684, 44);
			this.switchEdit_CreditsOnly.Name = "switchEdit_CreditsOnly";
			this.switchEdit_CreditsOnly.Size = new System.Drawing.Size(91, 17);
			this.switchEdit_CreditsOnly.TabIndex = 53;
			this.switchEdit_CreditsOnly.Text = "Credits Only   ";
			this.switchEdit_CreditsOnly.UseVisualStyleBackColor = true;
			// 
			// switchEdit_SundryOnly
			// 
			this.switchEdit_SundryOnly.AutoSize = true;
			this.switchEdit_SundryOnly.Location = new System.Drawing.Point(683, 64);
			this.switchEdit_SundryOnly.Name = "switchEdit_SundryOnly";
			this.switchEdit_SundryOnly.Size = new System.Drawing.Size(92, 17);
			this.switchEdit_SundryOnly.TabIndex = 54;
			this.switchEdit_SundryOnly.Text = "Sundry Only   ";
			this.switchEdit_SundryOnly.UseVisualStyleBackColor = true;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(328, 43);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(305, 20);
			this.label23.TabIndex = 29;
			this.label23.Text = "Discount Group";
			this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// discountGroupLookUp_SecondaryDiscountGroup
			// 
			this.discountGroupLookUp_SecondaryDiscountGroup.IntValue = 0;
			this.discountGroupLookUp_SecondaryDiscountGroup.Location = new System.Drawing.Point(328, 103);
			this.discountGroupLookUp_SecondaryDiscountGroup.Name = "discountGroupLookUp_SecondaryDiscountGroup";
			this.discountGroupLookUp_SecondaryDiscountGroup.ReadOnly = false;
			this.discountGroupLookUp_SecondaryDiscountGroup.Size = new System.Drawing.Size(305, 20);
			this.discountGroupLookUp_SecondaryDiscountGroup.TabIndex = 32;
			this.discountGroupLookUp_SecondaryDiscountGroup.Value = ((object)(0));
			// 
			// stockGroupLookUp_SecondaryStockGroup
			// 
			this.stockGroupLookUp_SecondaryStockGroup.IntValue = 0;
			this.stockGroupLookUp_SecondaryStockGroup.Location = new System.Drawing.Point(328, 223);
			this.stockGroupLookUp_SecondaryStockGroup.Name = "stockGroupLookUp_SecondaryStockGroup";
			this.stockGroupLookUp_SecondaryStockGroup.ReadOnly = false;
			this.stockGroupLookUp_SecondaryStockGroup.Size = new System.Drawing.Size(305, 20);
			this.stockGroupLookUp_SecondaryStockGroup.TabIndex = 38;
			this.stockGroupLookUp_SecondaryStockGroup.Value = ((object)(0));
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(328, 203);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(305, 20);
			this.label24.TabIndex = 37;
			this.label24.Text = "Secondary Stock Group";
			this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_NFPlinked
			// 
			this.switchEdit_NFPlinked.AutoSize = true;
			this.switchEdit_NFPlinked.Location = new System.Drawing.Point(693, 84);
			this.switchEdit_NFPlinked.Name = "switchEdit_NFPlinked";
			this.switchEdit_NFPlinked.Size = new System.Drawing.Size(82, 17);
			this.switchEdit_NFPlinked.TabIndex = 55;
			this.switchEdit_NFPlinked.Text = "TALDAZA Linked";
			this.switchEdit_NFPlinked.UseVisualStyleBackColor = true;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(650, 205);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(125, 20);
			this.label25.TabIndex = 61;
			this.label25.Text = "Stock Policy";
			this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cmbPolicy
			// 
			this.cmbPolicy.DataSource = null;
			this.cmbPolicy.DisplayMember = "";
			this.cmbPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPolicy.Location = new System.Drawing.Point(650, 225);
			this.cmbPolicy.Name = "cmbPolicy";
			this.cmbPolicy.ReadOnly = false;
			this.cmbPolicy.Size = new System.Drawing.Size(125, 21);
			this.cmbPolicy.TabIndex = 62;
			this.cmbPolicy.ValueMember = "";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(650, 123);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(125, 20);
			this.label26.TabIndex = 57;
			this.label26.Text = "Key Product Indicator";
			this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_KeyProductIndicator
			// 
			this.baseCombo_KeyProductIndicator.DataSource = null;
			this.baseCombo_KeyProductIndicator.DisplayMember = "";
			this.baseCombo_KeyProductIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_KeyProductIndicator.Location = new System.Drawing.Point(650, 143);
			this.baseCombo_KeyProductIndicator.Name = "baseCombo_KeyProductIndicator";
			this.baseCombo_KeyProductIndicator.ReadOnly = false;
			this.baseCombo_KeyProductIndicator.Size = new System.Drawing.Size(125, 21);
			this.baseCombo_KeyProductIndicator.TabIndex = 58;
			this.baseCombo_KeyProductIndicator.ValueMember = "";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(650, 164);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(125, 20);
			this.label27.TabIndex = 59;
			this.label27.Text = "Stock Controlled";
			this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_StockControl
			// 
			this.baseCombo_StockControl.DataSource = null;
			this.baseCombo_StockControl.DisplayMember = "";
			this.baseCombo_StockControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_StockControl.Location = new System.Drawing.Point(650, 184);
			this.baseCombo_StockControl.Name = "baseCombo_StockControl";
			this.baseCombo_StockControl.ReadOnly = false;
			this.baseCombo_StockControl.Size = new System.Drawing.Size(125, 21);
			this.baseCombo_StockControl.TabIndex = 60;
			this.baseCombo_StockControl.ValueMember = "";
			// 
			// upperCaseEdit_PricingReference
			// 
			this.upperCaseEdit_PricingReference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_PricingReference.Location = new System.Drawing.Point(650, 348);
			this.upperCaseEdit_PricingReference.Name = "upperCaseEdit_PricingReference";
			this.upperCaseEdit_PricingReference.Size = new System.Drawing.Size(125, 20);
			this.upperCaseEdit_PricingReference.TabIndex = 68;
			// 
			// label28
			// 
			this.label28.BackColor = System.Drawing.SystemColors.Control;
			this.label28.Location = new System.Drawing.Point(650, 328);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(125, 20);
			this.label28.TabIndex = 67;
			this.label28.Text = "Pricing  Reference like";
			this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(650, 246);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(125, 20);
			this.label29.TabIndex = 63;
			this.label29.Text = "Life Cycle";
			this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_LifeCycle
			// 
			this.baseCombo_LifeCycle.DataSource = null;
			this.baseCombo_LifeCycle.DisplayMember = "";
			this.baseCombo_LifeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_LifeCycle.Location = new System.Drawing.Point(650, 266);
			this.baseCombo_LifeCycle.Name = "baseCombo_LifeCycle";
			this.baseCombo_LifeCycle.ReadOnly = false;
			this.baseCombo_LifeCycle.Size = new System.Drawing.Size(125, 21);
			this.baseCombo_LifeCycle.TabIndex = 64;
			this.baseCombo_LifeCycle.ValueMember = "";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(650, 287);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(125, 20);
			this.label30.TabIndex = 65;
			this.label30.Text = "Purchase Control";
			this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_PurchaseControl
			// 
			this.baseCombo_PurchaseControl.DataSource = null;
			this.baseCombo_PurchaseControl.DisplayMember = "";
			this.baseCombo_PurchaseControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_PurchaseControl.Location = new System.Drawing.Point(650, 307);
			this.baseCombo_PurchaseControl.Name = "baseCombo_PurchaseControl";
			this.baseCombo_PurchaseControl.ReadOnly = false;
			this.baseCombo_PurchaseControl.Size = new System.Drawing.Size(125, 21);
			this.baseCombo_PurchaseControl.TabIndex = 66;
			this.baseCombo_PurchaseControl.ValueMember = "";
			// 
			// label31
			// 
			this.label31.BackColor = System.Drawing.SystemColors.Info;
			this.label31.Location = new System.Drawing.Point(650, 368);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(125, 26);
			this.label31.TabIndex = 69;
			this.label31.Text = "Wildcard is %, e.g.\r\n%D1%";
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(12, 157);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(301, 20);
			this.label32.TabIndex = 9;
			this.label32.Text = "Account Branch";
			this.label32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// branchLookUp_AccountBranch
			// 
			this.branchLookUp_AccountBranch.IntValue = 0;
			this.branchLookUp_AccountBranch.Location = new System.Drawing.Point(12, 177);
			this.branchLookUp_AccountBranch.Name = "branchLookUp_AccountBranch";
			this.branchLookUp_AccountBranch.ReadOnly = false;
			this.branchLookUp_AccountBranch.Size = new System.Drawing.Size(301, 20);
			this.branchLookUp_AccountBranch.TabIndex = 10;
			this.branchLookUp_AccountBranch.Value = ((object)(0));
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(328, 363);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(305, 20);
			this.label33.TabIndex = 45;
			this.label33.Text = "Stock List";
			this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stockListLookup1
			// 
			this.stockListLookup1.IntValue = 0;
			this.stockListLookup1.Location = new System.Drawing.Point(328, 383);
			this.stockListLookup1.Name = "stockListLookup1";
			this.stockListLookup1.ReadOnly = false;
			this.stockListLookup1.Size = new System.Drawing.Size(305, 20);
			this.stockListLookup1.TabIndex = 46;
			this.stockListLookup1.Value = ((object)(0));
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(328, 443);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(178, 20);
			this.label34.TabIndex = 49;
			this.label34.Text = "Entity Group";
			this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// entityGroupLookup1
			// 
			this.entityGroupLookup1.IntValue = 0;
			this.entityGroupLookup1.Location = new System.Drawing.Point(328, 463);
			this.entityGroupLookup1.Name = "entityGroupLookup1";
			this.entityGroupLookup1.ReadOnly = false;
			this.entityGroupLookup1.Size = new System.Drawing.Size(197, 20);
			this.entityGroupLookup1.TabIndex = 50;
			this.entityGroupLookup1.Value = ((object)(0));
			// 
			// switchEdit_UseCurrentStockDescription
			// 
			this.switchEdit_UseCurrentStockDescription.AutoSize = true;
			this.switchEdit_UseCurrentStockDescription.Location = new System.Drawing.Point(328, 504);
			this.switchEdit_UseCurrentStockDescription.Name = "switchEdit_UseCurrentStockDescription";
			this.switchEdit_UseCurrentStockDescription.Size = new System.Drawing.Size(169, 17);
			this.switchEdit_UseCurrentStockDescription.TabIndex = 51;
			this.switchEdit_UseCurrentStockDescription.Text = "Use Current Stock Description";
			this.switchEdit_UseCurrentStockDescription.UseVisualStyleBackColor = true;
			// 
			// switchEdit_ExcludeSundry
			// 
			this.switchEdit_ExcludeSundry.AutoSize = true;
			this.switchEdit_ExcludeSundry.Location = new System.Drawing.Point(675, 103);
			this.switchEdit_ExcludeSundry.Name = "switchEdit_ExcludeSundry";
			this.switchEdit_ExcludeSundry.Size = new System.Drawing.Size(100, 17);
			this.switchEdit_ExcludeSundry.TabIndex = 56;
			this.switchEdit_ExcludeSundry.Text = "Exclude Sundry";
			this.switchEdit_ExcludeSundry.UseVisualStyleBackColor = true;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(12, 357);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(301, 20);
			this.label35.TabIndex = 103;
			this.label35.Text = "Staff responsible for Account";
			this.label35.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// staffLookup_Account
			// 
			this.staffLookup_Account.IntValue = 0;
			this.staffLookup_Account.Location = new System.Drawing.Point(12, 377);
			this.staffLookup_Account.Name = "staffLookup_Account";
			this.staffLookup_Account.ReadOnly = false;
			this.staffLookup_Account.Size = new System.Drawing.Size(301, 20);
			this.staffLookup_Account.TabIndex = 104;
			this.staffLookup_Account.Value = ((object)(0));
			// 
			// InvoiceAnalysisReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 586);
			this.Controls.Add(this.staffLookup_Account);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.switchEdit_ExcludeSundry);
			this.Controls.Add(this.switchEdit_UseCurrentStockDescription);
			this.Controls.Add(this.entityGroupLookup1);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.stockListLookup1);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.branchLookUp_AccountBranch);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.baseCombo_PurchaseControl);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.baseCombo_LifeCycle);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.upperCaseEdit_PricingReference);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.baseCombo_StockControl);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.baseCombo_KeyProductIndicator);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.cmbPolicy);
			this.Controls.Add(this.switchEdit_NFPlinked);
			this.Controls.Add(this.stockGroupLookUp_SecondaryStockGroup);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.discountGroupLookUp_SecondaryDiscountGroup);
			this.Controls.Add(this.switchEdit_SundryOnly);
			this.Controls.Add(this.switchEdit_CreditsOnly);
			this.Controls.Add(this.switchEdit_InvoiceOnly);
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
			this.Controls.Add(this.label12);
			this.Controls.Add(this.lkupReceivableContractGroup);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.lkupDepartment);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lkupRegion);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lkupEntityStaff);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lkupBillToReceivableAccount);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lkupReceivableAccount);
			this.Controls.Add(this.lkupBranch);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.edtInvoiceDateRange);
			this.Controls.Add(this.swedtSummaryOnly);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbReportOrder2);
			this.Controls.Add(this.cmbReportOrder);
			this.Name = "InvoiceAnalysisReportEdit";
			this.Text = "Invoice Analysis Report";
			this.Load += new System.EventHandler(this.InvoiceAnalysisReportEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.cmbReportOrder, 0);
			this.Controls.SetChildIndex(this.cmbReportOrder2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.swedtSummaryOnly, 0);
			this.Controls.SetChildIndex(this.edtInvoiceDateRange, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.lkupBranch, 0);
			this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.lkupBillToReceivableAccount, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.lkupEntityStaff, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.lkupRegion, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.lkupDepartment, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.lkupReceivableContractGroup, 0);
			this.Controls.SetChildIndex(this.label12, 0);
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
			this.Controls.SetChildIndex(this.switchEdit_InvoiceOnly, 0);
			this.Controls.SetChildIndex(this.switchEdit_CreditsOnly, 0);
			this.Controls.SetChildIndex(this.switchEdit_SundryOnly, 0);
			this.Controls.SetChildIndex(this.discountGroupLookUp_SecondaryDiscountGroup, 0);
			this.Controls.SetChildIndex(this.label23, 0);
			this.Controls.SetChildIndex(this.label24, 0);
			this.Controls.SetChildIndex(this.stockGroupLookUp_SecondaryStockGroup, 0);
			this.Controls.SetChildIndex(this.switchEdit_NFPlinked, 0);
			this.Controls.SetChildIndex(this.cmbPolicy, 0);
			this.Controls.SetChildIndex(this.label25, 0);
			this.Controls.SetChildIndex(this.baseCombo_KeyProductIndicator, 0);
			this.Controls.SetChildIndex(this.label26, 0);
			this.Controls.SetChildIndex(this.baseCombo_StockControl, 0);
			this.Controls.SetChildIndex(this.label27, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_PricingReference, 0);
			this.Controls.SetChildIndex(this.label28, 0);
			this.Controls.SetChildIndex(this.baseCombo_LifeCycle, 0);
			this.Controls.SetChildIndex(this.label29, 0);
			this.Controls.SetChildIndex(this.baseCombo_PurchaseControl, 0);
			this.Controls.SetChildIndex(this.label30, 0);
			this.Controls.SetChildIndex(this.label31, 0);
			this.Controls.SetChildIndex(this.branchLookUp_AccountBranch, 0);
			this.Controls.SetChildIndex(this.label32, 0);
			this.Controls.SetChildIndex(this.label33, 0);
			this.Controls.SetChildIndex(this.stockListLookup1, 0);
			this.Controls.SetChildIndex(this.label34, 0);
			this.Controls.SetChildIndex(this.entityGroupLookup1, 0);
			this.Controls.SetChildIndex(this.switchEdit_UseCurrentStockDescription, 0);
			this.Controls.SetChildIndex(this.switchEdit_ExcludeSundry, 0);
			this.Controls.SetChildIndex(this.label35, 0);
			this.Controls.SetChildIndex(this.staffLookup_Account, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// InitializeComponent places Accept at (523, 552) and Cancel at (650, 552); on load, the
		/// base form's MoveCancelAndAcceptButton is called to reposition them.
		/// </summary>
		private void InvoiceAnalysisReportEdit_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
		}
	
	}
}
