/*
 * A dialog that gathers ordering, date-range, summary and lookup filters for an invoiced packing
 * slip analysis report, copies them into a new InvoicedPackingSlipAnalysisReport and opens its
 * preview. The constructor builds the controls, fills both order combos from the report's enums
 * and, at run time only, checks the user's security role and restricts the branch lookup.
 * HandleAccept reads every control into the report, calls Init and then ShowPreview, and puts any
 * exception message in the status strip instead of letting it escape.
 */
using DevExpress.XtraReports.UI;
using Veldazo.Report;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static Veldazo.Report.InvoicedPackingSlipAnalysisReport;

namespace Veldazo
{
    public class InvoicedPackingSlipAnalysisReportEdit: BaseReportForm
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BaseCombo cmbReportOrder;
        private BaseCombo cmbReportOrder2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private SwitchEdit swedtSummaryOnly;
        private DateRangeEdit edtInvoiceDateRange;
        private System.Windows.Forms.Label label3;
        private BranchLookUp lkupBranch;
        private ReceivableAccountLookUp lkupReceivableAccount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private ReceivableAccountLookUp lkupBillToReceivableAccount;
        private StaffLookup lkupEntityStaff;
        private System.Windows.Forms.Label label7;
        private RegionLookup lkupRegion;
        private System.Windows.Forms.Label label8;
        private DepartmentLookUp lkupDepartment;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private PayableAccountLookUp lkupPreferredSupplier;
        private StaffLookup lkupPackingSlipStaff;
        private System.Windows.Forms.Label label11;
        private ReceivableContractGroupLookUp lkupReceivableContractGroup;
        private System.Windows.Forms.Label label12;
        private DiscountGroupLookUp lkupDiscountGroup;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private StockCategoryLookUp lkupStockCategory;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private StockGroupLookUp lkupStockGroup;
        private StockLookUp lkupStock;
        private IndustryLookUp lkupIndustry;
        private System.Windows.Forms.Label label17;
        private ChannelLookup lkupChannel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private TradingChainLookUp lkupTradingChain;
        private System.Windows.Forms.Label label20;
        private DateRangeEdit edtShipmentDateRange;
        private System.Windows.Forms.Label label21;
        private StockListLookup stockListLookup1;
        private System.Windows.Forms.Label label22;
        private StaffLookup staffLookup_Account;

        public InvoicedPackingSlipAnalysisReportEdit()
        {
            InitializeComponent();

            // The combos are filled from the same enum types that HandleAccept casts SelectedValue
            // back to, so changing one enum type without the other breaks those casts; the
            // defaults are EntityName and Status.
            this.cmbReportOrder.InitialiseComboUsingEnum(typeof(InvoicedPackingSlipAnalysisReport.enumReportOrder), (int)enumReportOrder.EntityName);
            this.cmbReportOrder2.InitialiseComboUsingEnum(typeof(InvoicedPackingSlipAnalysisReport.enumReportOrder2), (int)enumReportOrder2.Status);


            // Skipped while the designer hosts the form, so the service factory and the role check
            // run only in the running application.
            if (!DesignMode)
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();

                // The role checked comes from the receivable manager data, not from this form.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.InvoiceAnalysisReportSecurityRole);

                // Set after InitializeComponent, which creates lkupBranch.
                lkupBranch.RestrictStaffReportingBranch = true;   
            }

        }

        /// <summary>
        /// Builds a new report on each accept, so settings from an earlier preview never carry
        /// over.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                InvoicedPackingSlipAnalysisReport report = new InvoicedPackingSlipAnalysisReport();

                // SelectedValue is unboxed to the enum; if it were null the unboxing throws and
                // the catch below shows the message.
                report.ReportOrder = (enumReportOrder)cmbReportOrder.SelectedValue;
                report.ReportOrder2 = (enumReportOrder2)cmbReportOrder2.SelectedValue;


                // Both date editors are read through ActualBeginDate and ActualEndDate for the
                // report's start and end values.
                report.InvoiceDateStart = this.edtInvoiceDateRange.DateRange.ActualBeginDate;
                report.InvoiceDateEnd = this.edtInvoiceDateRange.DateRange.ActualEndDate;
                report.ShipmentDateStart = this.edtShipmentDateRange.DateRange.ActualBeginDate;
                report.ShipmentDateEnd = this.edtShipmentDateRange.DateRange.ActualEndDate;

                report.SummaryOnly = swedtSummaryOnly.Checked;


                // The designer starts every lookup at IntValue 0, so a lookup the user never
                // touched passes 0 to the report.
                report.BranchOid = this.lkupBranch.IntValue;
                report.ReceivableAccountOid = this.lkupReceivableAccount.IntValue;
                report.BillToReceivableAccountOid = this.lkupBillToReceivableAccount.IntValue;
                report.EntityStaffOid = this.lkupEntityStaff.IntValue;
                report.AccountStaffOid = this.staffLookup_Account.IntValue;
                report.RegionOid = this.lkupRegion.IntValue;
                report.DepartmentOid = this.lkupDepartment.IntValue;
                report.PreferredPayableAccountOid = this.lkupPreferredSupplier.IntValue;
                report.PackingSlipStaffOid = this.lkupPackingSlipStaff.IntValue;
                report.ReceivableContractGroupOid = this.lkupReceivableContractGroup.IntValue;
                report.DiscountGroupOid = this.lkupDiscountGroup.IntValue;
                report.StockCategoryOid = this.lkupStockCategory.IntValue;
                report.StockGroupOid = this.lkupStockGroup.IntValue;
                report.StockOid = this.lkupStock.IntValue;
                report.IndustryOid = this.lkupIndustry.IntValue;
                report.ChannelOid = this.lkupChannel.IntValue;
                report.TradingChainOid = this.lkupTradingChain.IntValue;
                report.StockListOid = this.stockListLookup1.IntValue;
                // Init runs only after every property above is set and before ShowPreview.
                report.Init();

                report.ShowPreview();
            }
            catch (Exception ex)
            {
                // The error goes to the status strip and is not rethrown.
                StatusStripText = ex.Message;
            }
            finally
            {
                // Runs on success and failure alike, so the wait cursor is always cleared.
                this.Cursor = Cursors.Default;
            }
            // False on every path, including after a successful preview.
            return false;
        }

        public override bool HandleCancel()
        {
            // Cancel always returns true.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(true).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Places the controls in two columns at x 15 and x 400 with layout suspended until the
        /// end; each SetChildIndex(…, 0) moves a control to the front, so the last one called ends
        /// up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.cmbReportOrder2 = new Veldazo.BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.swedtSummaryOnly = new Veldazo.SwitchEdit();
            this.edtInvoiceDateRange = new Veldazo.DateRangeEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.lkupReceivableAccount = new Veldazo.ReceivableAccountLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lkupBillToReceivableAccount = new Veldazo.ReceivableAccountLookUp();
            this.lkupEntityStaff = new Veldazo.StaffLookup();
            this.label7 = new System.Windows.Forms.Label();
            this.lkupRegion = new Veldazo.RegionLookup();
            this.label8 = new System.Windows.Forms.Label();
            this.lkupDepartment = new Veldazo.DepartmentLookUp();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lkupPreferredSupplier = new Veldazo.PayableAccountLookUp();
            this.lkupPackingSlipStaff = new Veldazo.StaffLookup();
            this.label11 = new System.Windows.Forms.Label();
            this.lkupReceivableContractGroup = new Veldazo.ReceivableContractGroupLookUp();
            this.label12 = new System.Windows.Forms.Label();
            this.lkupDiscountGroup = new Veldazo.DiscountGroupLookUp();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lkupStockCategory = new Veldazo.StockCategoryLookUp();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lkupStockGroup = new Veldazo.StockGroupLookUp();
            this.lkupStock = new Veldazo.StockLookUp();
            this.lkupIndustry = new Veldazo.IndustryLookUp();
            this.label17 = new System.Windows.Forms.Label();
            this.lkupChannel = new Veldazo.ChannelLookup();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lkupTradingChain = new Veldazo.TradingChainLookUp();
            this.label20 = new System.Windows.Forms.Label();
            this.edtShipmentDateRange = new Veldazo.DateRangeEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.stockListLookup1 = new Veldazo.StockListLookup();
            this.label22 = new System.Windows.Forms.Label();
            this.staffLookup_Account = new Veldazo.StaffLookup();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(623, 452);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(517, 452);
            this.button_Accept.TabIndex = 101;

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
            // cmbReportOrder2
            // 
            this.cmbReportOrder2.DataSource = null;
            this.cmbReportOrder2.DisplayMember = "";
            this.cmbReportOrder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder2.Location = new System.Drawing.Point(172, 25);
            this.cmbReportOrder2.Name = "cmbReportOrder2";
            this.cmbReportOrder2.ReadOnly = false;
            this.cmbReportOrder2.Size = new System.Drawing.Size(145, 21);
            this.cmbReportOrder2.TabIndex = 3;
            this.cmbReportOrder2.ValueMember = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(172, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Report Order 2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // swedtSummaryOnly
            // 
            this.swedtSummaryOnly.AutoSize = true;
            this.swedtSummaryOnly.Location = new System.Drawing.Point(215, 52);
            this.swedtSummaryOnly.Name = "swedtSummaryOnly";
            this.swedtSummaryOnly.Size = new System.Drawing.Size(102, 17);
            this.swedtSummaryOnly.TabIndex = 4;
            this.swedtSummaryOnly.Text = "Summary Only   ";
            this.swedtSummaryOnly.UseVisualStyleBackColor = true;
            // 
            // edtInvoiceDateRange
            // 
            this.edtInvoiceDateRange.Location = new System.Drawing.Point(15, 96);
            this.edtInvoiceDateRange.Name = "edtInvoiceDateRange";
            this.edtInvoiceDateRange.Size = new System.Drawing.Size(145, 60);
            this.edtInvoiceDateRange.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(145, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Invoice Date Range";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(15, 185);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(305, 20);
            this.lkupBranch.TabIndex = 10;
            this.lkupBranch.Value = 0;
            // 
            // lkupReceivableAccount
            // 
            this.lkupReceivableAccount.IntValue = 0;
            this.lkupReceivableAccount.Location = new System.Drawing.Point(15, 225);
            this.lkupReceivableAccount.Name = "lkupReceivableAccount";
            this.lkupReceivableAccount.ReadOnly = false;
            this.lkupReceivableAccount.Size = new System.Drawing.Size(305, 20);
            this.lkupReceivableAccount.TabIndex = 12;
            this.lkupReceivableAccount.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(305, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "Branch";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(305, 20);
            this.label5.TabIndex = 11;
            this.label5.Text = "Receivable Account";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(15, 245);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(305, 20);
            this.label6.TabIndex = 13;
            this.label6.Text = "Bill To Receivable Account";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupBillToReceivableAccount
            // 
            this.lkupBillToReceivableAccount.IntValue = 0;
            this.lkupBillToReceivableAccount.Location = new System.Drawing.Point(15, 265);
            this.lkupBillToReceivableAccount.Name = "lkupBillToReceivableAccount";
            this.lkupBillToReceivableAccount.ReadOnly = false;
            this.lkupBillToReceivableAccount.Size = new System.Drawing.Size(305, 20);
            this.lkupBillToReceivableAccount.TabIndex = 14;
            this.lkupBillToReceivableAccount.Value = 0;
            // 
            // lkupEntityStaff
            // 
            this.lkupEntityStaff.IntValue = 0;
            this.lkupEntityStaff.Location = new System.Drawing.Point(15, 305);
            this.lkupEntityStaff.Name = "lkupEntityStaff";
            this.lkupEntityStaff.ReadOnly = false;
            this.lkupEntityStaff.Size = new System.Drawing.Size(305, 20);
            this.lkupEntityStaff.TabIndex = 16;
            this.lkupEntityStaff.Value = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 285);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(305, 20);
            this.label7.TabIndex = 15;
            this.label7.Text = "Staff responsible for Entity";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupRegion
            // 
            this.lkupRegion.IntValue = 0;
            this.lkupRegion.Location = new System.Drawing.Point(15, 385);
            this.lkupRegion.Name = "lkupRegion";
            this.lkupRegion.ReadOnly = false;
            this.lkupRegion.Size = new System.Drawing.Size(305, 20);
            this.lkupRegion.TabIndex = 20;
            this.lkupRegion.Value = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(15, 365);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(305, 20);
            this.label8.TabIndex = 19;
            this.label8.Text = "Region";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupDepartment
            // 
            this.lkupDepartment.IntValue = 0;
            this.lkupDepartment.Location = new System.Drawing.Point(15, 425);
            this.lkupDepartment.Name = "lkupDepartment";
            this.lkupDepartment.ReadOnly = false;
            this.lkupDepartment.Size = new System.Drawing.Size(305, 20);
            this.lkupDepartment.TabIndex = 22;
            this.lkupDepartment.Value = 0;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(15, 405);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(305, 20);
            this.label9.TabIndex = 21;
            this.label9.Text = "Department";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(400, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(305, 20);
            this.label10.TabIndex = 23;
            this.label10.Text = "Preferred Supplier (Payable Account)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupPreferredSupplier
            // 
            this.lkupPreferredSupplier.IntValue = 0;
            this.lkupPreferredSupplier.Location = new System.Drawing.Point(400, 26);
            this.lkupPreferredSupplier.Name = "lkupPreferredSupplier";
            this.lkupPreferredSupplier.ReadOnly = false;
            this.lkupPreferredSupplier.Size = new System.Drawing.Size(305, 20);
            this.lkupPreferredSupplier.TabIndex = 24;
            this.lkupPreferredSupplier.Value = 0;
            // 
            // lkupPackingSlipStaff
            // 
            this.lkupPackingSlipStaff.IntValue = 0;
            this.lkupPackingSlipStaff.Location = new System.Drawing.Point(400, 66);
            this.lkupPackingSlipStaff.Name = "lkupPackingSlipStaff";
            this.lkupPackingSlipStaff.ReadOnly = false;
            this.lkupPackingSlipStaff.Size = new System.Drawing.Size(305, 20);
            this.lkupPackingSlipStaff.TabIndex = 26;
            this.lkupPackingSlipStaff.Value = 0;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(400, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(305, 20);
            this.label11.TabIndex = 25;
            this.label11.Text = "Packing Slip Staff";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupReceivableContractGroup
            // 
            this.lkupReceivableContractGroup.IntValue = 0;
            this.lkupReceivableContractGroup.Location = new System.Drawing.Point(400, 106);
            this.lkupReceivableContractGroup.Name = "lkupReceivableContractGroup";
            this.lkupReceivableContractGroup.ReadOnly = false;
            this.lkupReceivableContractGroup.Size = new System.Drawing.Size(305, 20);
            this.lkupReceivableContractGroup.TabIndex = 28;
            this.lkupReceivableContractGroup.Value = 0;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(400, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(305, 20);
            this.label12.TabIndex = 27;
            this.label12.Text = "Receivable Contract Group";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupDiscountGroup
            // 
            this.lkupDiscountGroup.IntValue = 0;
            this.lkupDiscountGroup.Location = new System.Drawing.Point(400, 146);
            this.lkupDiscountGroup.Name = "lkupDiscountGroup";
            this.lkupDiscountGroup.ReadOnly = false;
            this.lkupDiscountGroup.Size = new System.Drawing.Size(305, 20);
            this.lkupDiscountGroup.TabIndex = 30;
            this.lkupDiscountGroup.Value = 0;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(400, 126);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(305, 20);
            this.label13.TabIndex = 29;
            this.label13.Text = "Discount Group";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(400, 166);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(305, 20);
            this.label14.TabIndex = 31;
            this.label14.Text = "Stock Category";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupStockCategory
            // 
            this.lkupStockCategory.IntValue = 0;
            this.lkupStockCategory.Location = new System.Drawing.Point(400, 186);
            this.lkupStockCategory.Name = "lkupStockCategory";
            this.lkupStockCategory.ReadOnly = false;
            this.lkupStockCategory.Size = new System.Drawing.Size(305, 20);
            this.lkupStockCategory.TabIndex = 32;
            this.lkupStockCategory.Value = 0;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(400, 206);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(305, 20);
            this.label15.TabIndex = 33;
            this.label15.Text = "Stock Group";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(400, 286);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(305, 20);
            this.label16.TabIndex = 37;
            this.label16.Text = "Stock";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupStockGroup
            // 
            this.lkupStockGroup.IntValue = 0;
            this.lkupStockGroup.Location = new System.Drawing.Point(400, 226);
            this.lkupStockGroup.Name = "lkupStockGroup";
            this.lkupStockGroup.ReadOnly = false;
            this.lkupStockGroup.Size = new System.Drawing.Size(305, 20);
            this.lkupStockGroup.TabIndex = 34;
            this.lkupStockGroup.Value = 0;
            // 
            // lkupStock
            // 
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(400, 306);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(305, 20);
            this.lkupStock.TabIndex = 38;
            this.lkupStock.Value = 0;
            // 
            // lkupIndustry
            // 
            this.lkupIndustry.IntValue = 0;
            this.lkupIndustry.Location = new System.Drawing.Point(400, 346);
            this.lkupIndustry.Name = "lkupIndustry";
            this.lkupIndustry.ReadOnly = false;
            this.lkupIndustry.Size = new System.Drawing.Size(305, 20);
            this.lkupIndustry.TabIndex = 40;
            this.lkupIndustry.Value = 0;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(400, 326);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(305, 20);
            this.label17.TabIndex = 39;
            this.label17.Text = "Industry";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupChannel
            // 
            this.lkupChannel.IntValue = 0;
            this.lkupChannel.Location = new System.Drawing.Point(400, 386);
            this.lkupChannel.Name = "lkupChannel";
            this.lkupChannel.ReadOnly = false;
            this.lkupChannel.Size = new System.Drawing.Size(305, 20);
            this.lkupChannel.TabIndex = 42;
            this.lkupChannel.Value = 0;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(400, 366);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(305, 20);
            this.label18.TabIndex = 41;
            this.label18.Text = "Channel";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(400, 406);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(305, 20);
            this.label19.TabIndex = 43;
            this.label19.Text = "Trading Chain";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupTradingChain
            // 
            this.lkupTradingChain.IntValue = 0;
            this.lkupTradingChain.Location = new System.Drawing.Point(400, 426);
            this.lkupTradingChain.Name = "lkupTradingChain";
            this.lkupTradingChain.ReadOnly = false;
            this.lkupTradingChain.Size = new System.Drawing.Size(305, 20);
            this.lkupTradingChain.TabIndex = 44;
            this.lkupTradingChain.Value = 0;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(172, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(145, 20);
            this.label20.TabIndex = 7;
            this.label20.Text = "Shipment Date Range";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtShipmentDateRange
            // 
            this.edtShipmentDateRange.Location = new System.Drawing.Point(172, 96);
            this.edtShipmentDateRange.Name = "edtShipmentDateRange";
            this.edtShipmentDateRange.Size = new System.Drawing.Size(145, 60);
            this.edtShipmentDateRange.TabIndex = 8;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(400, 246);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(305, 20);
            this.label21.TabIndex = 35;
            this.label21.Text = "Stock List";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockListLookup1
            // 
            this.stockListLookup1.IntValue = 0;
            this.stockListLookup1.Location = new System.Drawing.Point(400, 266);
            this.stockListLookup1.Name = "stockListLookup1";
            this.stockListLookup1.ReadOnly = false;
            this.stockListLookup1.Size = new System.Drawing.Size(305, 20);
            this.stockListLookup1.TabIndex = 36;
            this.stockListLookup1.Value = 0;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(15, 325);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(305, 20);
            this.label22.TabIndex = 17;
            this.label22.Text = "Staff responsible for Account";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup_Account
            // 
            this.staffLookup_Account.IntValue = 0;
            this.staffLookup_Account.Location = new System.Drawing.Point(15, 345);
            this.staffLookup_Account.Name = "staffLookup_Account";
            this.staffLookup_Account.ReadOnly = false;
            this.staffLookup_Account.Size = new System.Drawing.Size(305, 20);
            this.staffLookup_Account.TabIndex = 18;
            this.staffLookup_Account.Value = 0;

            // 
            // InvoicedPackingSlipAnalysisReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 499);
            this.Controls.Add(this.staffLookup_Account);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.stockListLookup1);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.edtShipmentDateRange);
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
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lkupPackingSlipStaff);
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
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edtInvoiceDateRange);
            this.Controls.Add(this.swedtSummaryOnly);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbReportOrder2);
            this.Controls.Add(this.cmbReportOrder);
            this.Name = "InvoicedPackingSlipAnalysisReportEdit";
            this.Text = "Invoiced Packing Slip Analysis Report";

            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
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
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.lkupPreferredSupplier, 0);
            this.Controls.SetChildIndex(this.lkupPackingSlipStaff, 0);
            this.Controls.SetChildIndex(this.label11, 0);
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
            this.Controls.SetChildIndex(this.edtShipmentDateRange, 0);
            this.Controls.SetChildIndex(this.label20, 0);
            this.Controls.SetChildIndex(this.label21, 0);
            this.Controls.SetChildIndex(this.stockListLookup1, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.staffLookup_Account, 0);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
