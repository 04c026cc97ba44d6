/*
 * Collects filter and sort criteria for the receivable invoice analysis across month report and
 * hands them to a report object for preview. The constructor builds the controls, fills the two
 * order combos from report enums, and outside the designer checks the user's security role for
 * invoice analysis and restricts both branch lookups. HandleAccept copies every combo, the month
 * end date and each lookup's IntValue onto a new report, then calls Init and ShowPreview in that
 * order. Any exception is shown in the status strip instead of being thrown.
 */
using System;
using Veldazo;

namespace Veldazo
{
  /// <summary>
  /// Client implementation of Report.ReceivableInvoiceAnalysisAcrossMonthReport.
  /// </summary>
  public class ReceivableInvoiceAnalysisAcrossMonthReportEdit :  Veldazo.BaseReportForm
  {
    /// <summary>
    /// Holds designer-created components; Dispose releases it only when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TradingChainLookUp lkupTradingChain;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label18;
    private ChannelLookup lkupChannel;
    private System.Windows.Forms.Label label17;
    private IndustryLookUp lkupIndustry;
    private StockLookUp lkupStock;
    private StockGroupLookUp lkupStockGroup;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label15;
    private StockCategoryLookUp lkupStockCategory;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label13;
    private DiscountGroupLookUp lkupDiscountGroup;
    private System.Windows.Forms.Label label12;
    private ReceivableContractGroupLookUp lkupReceivableContractGroup;
    private PayableAccountLookUp lkupPreferredSupplier;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label9;
    private DepartmentLookUp lkupDepartment;
    private System.Windows.Forms.Label label8;
    private RegionLookup lkupRegion;
    private System.Windows.Forms.Label label7;
    private StaffLookup lkupEntityStaff;
    private System.Windows.Forms.Label label6;
    private ReceivableAccountLookUp lkupBillToReceivableAccount;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private ReceivableAccountLookUp lkupReceivableAccount;
    private BranchLookUp lkupBranch_InvoiceBranch;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private BaseCombo cmbReportOrder2;
    private BaseCombo cmbReportOrder;
    private DateMonthEndEdit edtMonthEndDate;
    private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label20;
    private BranchLookUp branchLookUp_AccountBranch;
    private System.Windows.Forms.Label label21;
    private StaffLookup staffLookup_Account;

    /// <summary>
    /// Dispose method.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Managed components are released only on an explicit dispose, while base.Dispose runs on
      // every path.
      if( disposing )
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Places account, branch, staff, region and department filters in a column at x=15 and
    /// supplier, grouping, stock and ledger filters at x=399, with every lookup starting at
    /// IntValue 0. Each SetChildIndex call with 0 moves its control to the front, so the last
    /// control in that list ends up frontmost.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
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
      this.lkupPreferredSupplier = new Veldazo.PayableAccountLookUp();
      this.label10 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.lkupDepartment = new Veldazo.DepartmentLookUp();
      this.label8 = new System.Windows.Forms.Label();
      this.lkupRegion = new Veldazo.RegionLookup();
      this.label7 = new System.Windows.Forms.Label();
      this.lkupEntityStaff = new Veldazo.StaffLookup();
      this.label6 = new System.Windows.Forms.Label();
      this.lkupBillToReceivableAccount = new Veldazo.ReceivableAccountLookUp();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.lkupReceivableAccount = new Veldazo.ReceivableAccountLookUp();
      this.lkupBranch_InvoiceBranch = new Veldazo.BranchLookUp();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.cmbReportOrder2 = new Veldazo.BaseCombo();
      this.cmbReportOrder = new Veldazo.BaseCombo();
      this.edtMonthEndDate = new Veldazo.DateMonthEndEdit();
      this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
      this.label11 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.branchLookUp_AccountBranch = new Veldazo.BranchLookUp();
      this.label21 = new System.Windows.Forms.Label();
      this.staffLookup_Account = new Veldazo.StaffLookup();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point(640, 513);
      this.button_Cancel.TabIndex = 103;
      // 
      // button_Accept
      // 
      this.button_Accept.Location = new System.Drawing.Point(534, 513);
      this.button_Accept.TabIndex = 101;
      // 
      // lkupTradingChain
      // 
      this.lkupTradingChain.IntValue = 0;
      this.lkupTradingChain.Location = new System.Drawing.Point(399, 376);
      this.lkupTradingChain.Name = "lkupTradingChain";
      this.lkupTradingChain.ReadOnly = false;
      this.lkupTradingChain.Size = new System.Drawing.Size(305, 20);
      this.lkupTradingChain.TabIndex = 39;
      this.lkupTradingChain.Value = ((object)(0));
      // 
      // label19
      // 
      this.label19.Location = new System.Drawing.Point(399, 356);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(305, 20);
      this.label19.TabIndex = 38;
      this.label19.Text = "Trading Chain";
      this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label18
      // 
      this.label18.Location = new System.Drawing.Point(399, 316);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(305, 20);
      this.label18.TabIndex = 36;
      this.label18.Text = "Channel";
      this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupChannel
      // 
      this.lkupChannel.IntValue = 0;
      this.lkupChannel.Location = new System.Drawing.Point(399, 336);
      this.lkupChannel.Name = "lkupChannel";
      this.lkupChannel.ReadOnly = false;
      this.lkupChannel.Size = new System.Drawing.Size(305, 20);
      this.lkupChannel.TabIndex = 37;
      this.lkupChannel.Value = ((object)(0));
      // 
      // label17
      // 
      this.label17.Location = new System.Drawing.Point(399, 276);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(305, 20);
      this.label17.TabIndex = 34;
      this.label17.Text = "Industry";
      this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupIndustry
      // 
      this.lkupIndustry.IntValue = 0;
      this.lkupIndustry.Location = new System.Drawing.Point(399, 296);
      this.lkupIndustry.Name = "lkupIndustry";
      this.lkupIndustry.ReadOnly = false;
      this.lkupIndustry.Size = new System.Drawing.Size(305, 20);
      this.lkupIndustry.TabIndex = 35;
      this.lkupIndustry.Value = ((object)(0));
      // 
      // lkupStock
      // 
      this.lkupStock.IntValue = 0;
      this.lkupStock.Location = new System.Drawing.Point(399, 256);
      this.lkupStock.Name = "lkupStock";
      this.lkupStock.ReadOnly = false;
      this.lkupStock.Size = new System.Drawing.Size(305, 20);
      this.lkupStock.TabIndex = 33;
      this.lkupStock.Value = ((object)(0));
      // 
      // lkupStockGroup
      // 
      this.lkupStockGroup.IntValue = 0;
      this.lkupStockGroup.Location = new System.Drawing.Point(399, 216);
      this.lkupStockGroup.Name = "lkupStockGroup";
      this.lkupStockGroup.ReadOnly = false;
      this.lkupStockGroup.Size = new System.Drawing.Size(305, 20);
      this.lkupStockGroup.TabIndex = 31;
      this.lkupStockGroup.Value = ((object)(0));
      // 
      // label16
      // 
      this.label16.Location = new System.Drawing.Point(399, 236);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(305, 20);
      this.label16.TabIndex = 32;
      this.label16.Text = "Stock";
      this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label15
      // 
      this.label15.Location = new System.Drawing.Point(399, 196);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(305, 20);
      this.label15.TabIndex = 30;
      this.label15.Text = "Stock Group";
      this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupStockCategory
      // 
      this.lkupStockCategory.IntValue = 0;
      this.lkupStockCategory.Location = new System.Drawing.Point(399, 176);
      this.lkupStockCategory.Name = "lkupStockCategory";
      this.lkupStockCategory.ReadOnly = false;
      this.lkupStockCategory.Size = new System.Drawing.Size(305, 20);
      this.lkupStockCategory.TabIndex = 29;
      this.lkupStockCategory.Value = ((object)(0));
      // 
      // label14
      // 
      this.label14.Location = new System.Drawing.Point(399, 156);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(305, 20);
      this.label14.TabIndex = 28;
      this.label14.Text = "Stock Category";
      this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label13
      // 
      this.label13.Location = new System.Drawing.Point(399, 116);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(305, 20);
      this.label13.TabIndex = 26;
      this.label13.Text = "Discount Group";
      this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupDiscountGroup
      // 
      this.lkupDiscountGroup.IntValue = 0;
      this.lkupDiscountGroup.Location = new System.Drawing.Point(399, 136);
      this.lkupDiscountGroup.Name = "lkupDiscountGroup";
      this.lkupDiscountGroup.ReadOnly = false;
      this.lkupDiscountGroup.Size = new System.Drawing.Size(305, 20);
      this.lkupDiscountGroup.TabIndex = 27;
      this.lkupDiscountGroup.Value = ((object)(0));
      // 
      // label12
      // 
      this.label12.Location = new System.Drawing.Point(399, 63);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(305, 20);
      this.label12.TabIndex = 24;
      this.label12.Text = "Receivable Contract Group";
      this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupReceivableContractGroup
      // 
      this.lkupReceivableContractGroup.IntValue = 0;
      this.lkupReceivableContractGroup.Location = new System.Drawing.Point(399, 83);
      this.lkupReceivableContractGroup.Name = "lkupReceivableContractGroup";
      this.lkupReceivableContractGroup.ReadOnly = false;
      this.lkupReceivableContractGroup.Size = new System.Drawing.Size(305, 20);
      this.lkupReceivableContractGroup.TabIndex = 25;
      this.lkupReceivableContractGroup.Value = ((object)(0));
      // 
      // lkupPreferredSupplier
      // 
      this.lkupPreferredSupplier.IntValue = 0;
      this.lkupPreferredSupplier.Location = new System.Drawing.Point(399, 29);
      this.lkupPreferredSupplier.Name = "lkupPreferredSupplier";
      this.lkupPreferredSupplier.ReadOnly = false;
      this.lkupPreferredSupplier.Size = new System.Drawing.Size(305, 20);
      this.lkupPreferredSupplier.TabIndex = 23;
      this.lkupPreferredSupplier.Value = ((object)(0));
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(399, 9);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(305, 20);
      this.label10.TabIndex = 22;
      this.label10.Text = "Preferred Supplier (Payable Account)";
      this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(15, 476);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(305, 20);
      this.label9.TabIndex = 20;
      this.label9.Text = "Department";
      this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupDepartment
      // 
      this.lkupDepartment.IntValue = 0;
      this.lkupDepartment.Location = new System.Drawing.Point(15, 496);
      this.lkupDepartment.Name = "lkupDepartment";
      this.lkupDepartment.ReadOnly = false;
      this.lkupDepartment.Size = new System.Drawing.Size(305, 20);
      this.lkupDepartment.TabIndex = 21;
      this.lkupDepartment.Value = ((object)(0));
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(15, 436);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(305, 20);
      this.label8.TabIndex = 18;
      this.label8.Text = "Region";
      this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupRegion
      // 
      this.lkupRegion.IntValue = 0;
      this.lkupRegion.Location = new System.Drawing.Point(15, 456);
      this.lkupRegion.Name = "lkupRegion";
      this.lkupRegion.ReadOnly = false;
      this.lkupRegion.Size = new System.Drawing.Size(305, 20);
      this.lkupRegion.TabIndex = 19;
      this.lkupRegion.Value = ((object)(0));
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(15, 333);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(305, 20);
      this.label7.TabIndex = 14;
      this.label7.Text = "Staff responsible for Entity";
      this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupEntityStaff
      // 
      this.lkupEntityStaff.IntValue = 0;
      this.lkupEntityStaff.Location = new System.Drawing.Point(15, 353);
      this.lkupEntityStaff.Name = "lkupEntityStaff";
      this.lkupEntityStaff.ReadOnly = false;
      this.lkupEntityStaff.Size = new System.Drawing.Size(305, 20);
      this.lkupEntityStaff.TabIndex = 15;
      this.lkupEntityStaff.Value = ((object)(0));
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(15, 275);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(305, 20);
      this.label6.TabIndex = 12;
      this.label6.Text = "Bill To Receivable Account";
      this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupBillToReceivableAccount
      // 
      this.lkupBillToReceivableAccount.IntValue = 0;
      this.lkupBillToReceivableAccount.Location = new System.Drawing.Point(15, 295);
      this.lkupBillToReceivableAccount.Name = "lkupBillToReceivableAccount";
      this.lkupBillToReceivableAccount.ReadOnly = false;
      this.lkupBillToReceivableAccount.Size = new System.Drawing.Size(305, 20);
      this.lkupBillToReceivableAccount.TabIndex = 13;
      this.lkupBillToReceivableAccount.Value = ((object)(0));
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(15, 235);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(305, 20);
      this.label5.TabIndex = 10;
      this.label5.Text = "Receivable Account";
      this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(15, 129);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(305, 20);
      this.label4.TabIndex = 6;
      this.label4.Text = "Invoice Branch";
      this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupReceivableAccount
      // 
      this.lkupReceivableAccount.IntValue = 0;
      this.lkupReceivableAccount.Location = new System.Drawing.Point(15, 255);
      this.lkupReceivableAccount.Name = "lkupReceivableAccount";
      this.lkupReceivableAccount.ReadOnly = false;
      this.lkupReceivableAccount.Size = new System.Drawing.Size(305, 20);
      this.lkupReceivableAccount.TabIndex = 11;
      this.lkupReceivableAccount.Value = ((object)(0));
      // 
      // lkupBranch_InvoiceBranch
      // 
      this.lkupBranch_InvoiceBranch.IntValue = 0;
      this.lkupBranch_InvoiceBranch.Location = new System.Drawing.Point(15, 149);
      this.lkupBranch_InvoiceBranch.Name = "lkupBranch_InvoiceBranch";
      this.lkupBranch_InvoiceBranch.ReadOnly = false;
      this.lkupBranch_InvoiceBranch.Size = new System.Drawing.Size(305, 20);
      this.lkupBranch_InvoiceBranch.TabIndex = 7;
      this.lkupBranch_InvoiceBranch.Value = ((object)(0));
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(15, 68);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(145, 20);
      this.label3.TabIndex = 4;
      this.label3.Text = "Month End Date";
      this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(172, 9);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(145, 20);
      this.label2.TabIndex = 2;
      this.label2.Text = "Report Order 2";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(12, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(145, 20);
      this.label1.TabIndex = 0;
      this.label1.Text = "Report Order";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // cmbReportOrder2
      // 
      this.cmbReportOrder2.DataSource = null;
      this.cmbReportOrder2.DisplayMember = "";
      this.cmbReportOrder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbReportOrder2.Location = new System.Drawing.Point(175, 29);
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
      this.cmbReportOrder.Location = new System.Drawing.Point(12, 29);
      this.cmbReportOrder.Name = "cmbReportOrder";
      this.cmbReportOrder.ReadOnly = false;
      this.cmbReportOrder.Size = new System.Drawing.Size(145, 21);
      this.cmbReportOrder.TabIndex = 1;
      this.cmbReportOrder.ValueMember = "";
      // 
      // edtMonthEndDate
      // 
      this.edtMonthEndDate.Location = new System.Drawing.Point(15, 88);
      this.edtMonthEndDate.Name = "edtMonthEndDate";
      this.edtMonthEndDate.Size = new System.Drawing.Size(145, 20);
      this.edtMonthEndDate.TabIndex = 5;
      // 
      // generalLedgerAccountLookUp1
      // 
      this.generalLedgerAccountLookUp1.IntValue = 0;
      this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(399, 427);
      this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
      this.generalLedgerAccountLookUp1.ReadOnly = false;
      this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(305, 20);
      this.generalLedgerAccountLookUp1.TabIndex = 41;
      this.generalLedgerAccountLookUp1.Value = ((object)(0));
      // 
      // label11
      // 
      this.label11.Location = new System.Drawing.Point(399, 407);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(305, 20);
      this.label11.TabIndex = 40;
      this.label11.Text = "General Ledger Account";
      this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label20
      // 
      this.label20.Location = new System.Drawing.Point(15, 169);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(305, 20);
      this.label20.TabIndex = 8;
      this.label20.Text = "Account Branch";
      this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // branchLookUp_AccountBranch
      // 
      this.branchLookUp_AccountBranch.IntValue = 0;
      this.branchLookUp_AccountBranch.Location = new System.Drawing.Point(15, 189);
      this.branchLookUp_AccountBranch.Name = "branchLookUp_AccountBranch";
      this.branchLookUp_AccountBranch.ReadOnly = false;
      this.branchLookUp_AccountBranch.Size = new System.Drawing.Size(305, 20);
      this.branchLookUp_AccountBranch.TabIndex = 9;
      this.branchLookUp_AccountBranch.Value = ((object)(0));
      // 
      // label21
      // 
      this.label21.Location = new System.Drawing.Point(15, 373);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(305, 20);
      this.label21.TabIndex = 16;
      this.label21.Text = "Staff responsible for Account";
      this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // staffLookup_Account
      // 
      this.staffLookup_Account.IntValue = 0;
      this.staffLookup_Account.Location = new System.Drawing.Point(15, 393);
      this.staffLookup_Account.Name = "staffLookup_Account";
      this.staffLookup_Account.ReadOnly = false;
      this.staffLookup_Account.Size = new System.Drawing.Size(305, 20);
      this.staffLookup_Account.TabIndex = 17;
      this.staffLookup_Account.Value = ((object)(0));
      // 
      // ReceivableInvoiceAnalysisAcrossMonthReportEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(752, 560);
      this.Controls.Add(this.staffLookup_Account);
      this.Controls.Add(this.label21);
      this.Controls.Add(this.label20);
      this.Controls.Add(this.branchLookUp_AccountBranch);
      this.Controls.Add(this.generalLedgerAccountLookUp1);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.edtMonthEndDate);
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
      this.Controls.Add(this.lkupPreferredSupplier);
      this.Controls.Add(this.label10);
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
      this.Controls.Add(this.lkupBranch_InvoiceBranch);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.cmbReportOrder2);
      this.Controls.Add(this.cmbReportOrder);
      this.Name = "ReceivableInvoiceAnalysisAcrossMonthReportEdit";
      this.Text = "Receivable Invoice Analysis Across Month Report";
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.cmbReportOrder, 0);
      this.Controls.SetChildIndex(this.cmbReportOrder2, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.label3, 0);
      this.Controls.SetChildIndex(this.lkupBranch_InvoiceBranch, 0);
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
      this.Controls.SetChildIndex(this.label10, 0);
      this.Controls.SetChildIndex(this.lkupPreferredSupplier, 0);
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
      this.Controls.SetChildIndex(this.edtMonthEndDate, 0);
      this.Controls.SetChildIndex(this.label11, 0);
      this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
      this.Controls.SetChildIndex(this.branchLookUp_AccountBranch, 0);
      this.Controls.SetChildIndex(this.label20, 0);
      this.Controls.SetChildIndex(this.label21, 0);
      this.Controls.SetChildIndex(this.staffLookup_Account, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Constructor, load Enums and permissions.
    /// </summary>
    public ReceivableInvoiceAnalysisAcrossMonthReportEdit()
    {
      // Must run first, because the combo and lookup fields stay null until InitializeComponent
      // creates them.
      InitializeComponent();
      // The combo's selected values belong to this enum, and HandleAccept casts SelectedValue back
      // to it, so both ends must name the same enum type.
      this.cmbReportOrder.InitialiseComboUsingEnum(typeof(Report.ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder), Report.ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder.ContractLineStockDepartment);
      this.cmbReportOrder2.InitialiseComboUsingEnum(typeof(Report.ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder2), Report.ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder2.Standard);

      // Skips the service calls and the role check when the form is opened in the designer.
      if (!this.DesignMode)
      {
        ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        ReceivableManagerDR receivableDR = receivableService.GetReceivableManagerDR();
        ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableDR.InvoiceAnalysisReportSecurityRole);

        // Both the invoice branch lookup and the account branch lookup get the same restriction.
        this.lkupBranch_InvoiceBranch.RestrictStaffReportingBranch = true;
        this.branchLookUp_AccountBranch.RestrictStaffReportingBranch = true;
      }
    }

    /// <summary>
    /// Generates the report
    /// </summary>
    /// <returns></returns>
    public override bool HandleAccept()
    {
      try
      {
        // Set before any work so the user sees progress during the report run; the finally block
        // restores the default cursor even after an exception.
        Cursor = System.Windows.Forms.Cursors.WaitCursor;

        Veldazo.Report.ReceivableInvoiceAnalysisAcrossMonthReport report = new Veldazo.Report.ReceivableInvoiceAnalysisAcrossMonthReport();
        // Unboxing a null SelectedValue into the enum would throw, and the catch below would then
        // report it.
        report.ReportOrder = (Report.ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder)this.cmbReportOrder.SelectedValue;
        report.ReportOrder2 = (Report.ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder2)this.cmbReportOrder2.SelectedValue;
        report.MonthEndDate = edtMonthEndDate.DateTimeValue;

        // Each filter is passed as the raw IntValue of its lookup, which is 0 unless the user
        // picks something.
        report.InvoiceBranchOid = this.lkupBranch_InvoiceBranch.IntValue;
        report.AccountBranchOid = this.branchLookUp_AccountBranch.IntValue;
        report.ReceivableAccountOid = this.lkupReceivableAccount.IntValue;
        report.BillToReceivableAccountOid = this.lkupBillToReceivableAccount.IntValue;
        report.EntityStaffOid = this.lkupEntityStaff.IntValue;
        report.AccountStaffOid = this.staffLookup_Account.IntValue;
        report.RegionOid = this.lkupRegion.IntValue;
        report.DepartmentOid = this.lkupDepartment.IntValue;
        report.PreferredPayableAccountOid = this.lkupPreferredSupplier.IntValue;
        report.ReceivableContractGroupOid = this.lkupReceivableContractGroup.IntValue;
        report.DiscountGroupOid = this.lkupDiscountGroup.IntValue;
        report.StockCategoryOid = this.lkupStockCategory.IntValue;
        report.StockGroupOid = this.lkupStockGroup.IntValue;
        report.StockOid = this.lkupStock.IntValue;
        report.IndustryOid = this.lkupIndustry.IntValue;
        report.ChannelOid = this.lkupChannel.IntValue;
        report.GeneralLedgerAccountOid = this.generalLedgerAccountLookUp1.IntValue;
        report.TradingChainOid = this.lkupTradingChain.IntValue;

        // Init runs before ShowPreview, so the preview works from the properties set above.
        report.Init();
        report.ShowPreview();
      }

      catch (Exception ex)
      {
        // Only the message reaches the user. The form stays open and the exception is not
        // rethrown.
        StatusStripText = ex.Message;
      }
      finally
      {
        Cursor = System.Windows.Forms.Cursors.Default;
      }

      // Returns false both after a successful preview and after a failure, unlike HandleCancel,
      // which returns true.
      return false;
    }

    /// <summary>
    /// Cancel Event
    /// </summary>
    /// <returns></returns>
    public override bool HandleCancel()
    {
      // Does no other work before returning true.
      return true;
    }
  }
}
