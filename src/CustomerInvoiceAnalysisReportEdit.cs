/*
 * A Windows Forms dialog that gathers ordering and filter choices for a customer invoice analysis
 * report and opens a preview of it. The constructor fills the two order combos from the report's
 * enums. Outside design mode it then passes the report's security role to the client application
 * manager and restricts the branch lookup to staff reporting branches. On accept, HandleAccept
 * copies each input control's value onto a new report object, calls Init and then ShowPreview, and
 * reports any failure in the status strip. The designer method builds and positions the controls.
 */
namespace Veldazo {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    public class CustomerInvoiceAnalysisReportEdit : BaseReportForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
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
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label3;
        private DateRangeEdit edtInvoiceDateRange;
        private SwitchEdit swedtSummaryOnly;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private BaseCombo cmbReportOrder2;
        private BaseCombo cmbReportOrder;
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
        /// <summary>
        /// Start and end stock lookups use the same lookup type as lkupStock but feed
        /// StartStockCodeOid and EndStockCodeOid, a range that is passed separately from the
        /// single-stock filter.
        /// </summary>
        private StockLookUp lkupStartStockCode;
        private System.Windows.Forms.Label label10;
        private StockLookUp lkupEndStockCode;
        private System.Windows.Forms.Label label20;
        private PayableAccountLookUp lkupPreferredSupplier;
        private System.Windows.Forms.Label label21;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Both sundry switches are passed to the report independently; this form does not stop
        /// both from being checked together.
        /// </summary>
        private SwitchEdit switchEdit_SundryOnly;
        private SwitchEdit switchEdit_ExcludeSundry;
        private System.Windows.Forms.Label label22;
        private StaffLookup staffLookup_Account;

        /// <summary>
        /// The combos can only be filled after InitializeComponent has created them, and each
        /// starts with its None member selected.
        /// </summary>
        public CustomerInvoiceAnalysisReportEdit() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // - fill report order combo
            cmbReportOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.CustomerInvoiceAnalysisReport.enumReportOrder), Veldazo.Report.CustomerInvoiceAnalysisReport.enumReportOrder.None);

            // - fill report order2 combo
            cmbReportOrder2.InitialiseComboUsingEnum(typeof(Veldazo.Report.CustomerInvoiceAnalysisReport.enumReportOrder2), Veldazo.Report.CustomerInvoiceAnalysisReport.enumReportOrder2.None);

            // When DesignMode is true, the service lookup and role check are skipped along with
            // the branch restriction.
            if (!DesignMode) {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.InvoiceAnalysisReportSecurityRole);
                // The branch restriction is applied at run time only; the designer leaves
                // RestrictStaffReportingBranch unset.
                lkupBranch.RestrictStaffReportingBranch = true;
            }
        }

        public override bool HandleAccept() {
            try {
                // The wait cursor is restored in the finally block, so it is reset even when
                // building or previewing the report throws.
                Cursor = Cursors.WaitCursor; 

                Veldazo.Report.CustomerInvoiceAnalysisReport CustomerInvoiceAnalysisReport = new Veldazo.Report.CustomerInvoiceAnalysisReport();

                // - set parameters
                CustomerInvoiceAnalysisReport.ReportOrder = (Veldazo.Report.CustomerInvoiceAnalysisReport.enumReportOrder)cmbReportOrder.SelectedValue;
                CustomerInvoiceAnalysisReport.ReportOrder2 = (Veldazo.Report.CustomerInvoiceAnalysisReport.enumReportOrder2)cmbReportOrder2.SelectedValue;
                // ActualBeginDate and ActualEndDate are read from the range editor's DateRange
                // rather than from any raw input.
                CustomerInvoiceAnalysisReport.InvoiceDateStart = edtInvoiceDateRange.DateRange.ActualBeginDate;
                CustomerInvoiceAnalysisReport.InvoiceDateEnd = edtInvoiceDateRange.DateRange.ActualEndDate;
                CustomerInvoiceAnalysisReport.SummaryOnly = swedtSummaryOnly.Checked;
                // Every lookup is initialised to IntValue 0 by the designer, so a lookup the user
                // never touches passes 0 to the report.
                CustomerInvoiceAnalysisReport.BranchOid = lkupBranch.IntValue;
                CustomerInvoiceAnalysisReport.ReceivableAccountOid = lkupReceivableAccount.IntValue;
                CustomerInvoiceAnalysisReport.BillToReceivableAccountOid = lkupBillToReceivableAccount.IntValue;
                CustomerInvoiceAnalysisReport.EntityStaffOid = lkupEntityStaff.IntValue;
                CustomerInvoiceAnalysisReport.AccountStaffOid = staffLookup_Account.IntValue;
                CustomerInvoiceAnalysisReport.RegionOid = lkupRegion.IntValue;
                CustomerInvoiceAnalysisReport.DepartmentOid = lkupDepartment.IntValue;
                CustomerInvoiceAnalysisReport.PreferredPayableAccountOid = lkupPreferredSupplier.IntValue;
                CustomerInvoiceAnalysisReport.ReceivableContractGroupOid = lkupReceivableContractGroup.IntValue;
                CustomerInvoiceAnalysisReport.DiscountGroupOid = lkupDiscountGroup.IntValue;
                CustomerInvoiceAnalysisReport.StockCategoryOid = lkupStockCategory.IntValue;
                CustomerInvoiceAnalysisReport.StockGroupOid = lkupStockGroup.IntValue;
                CustomerInvoiceAnalysisReport.StockOid = lkupStock.IntValue;
                CustomerInvoiceAnalysisReport.StartStockCodeOid = lkupStartStockCode.IntValue;
                CustomerInvoiceAnalysisReport.EndStockCodeOid = lkupEndStockCode.IntValue;
                CustomerInvoiceAnalysisReport.IndustryOid = lkupIndustry.IntValue;
                CustomerInvoiceAnalysisReport.ChannelOid = lkupChannel.IntValue;
                CustomerInvoiceAnalysisReport.TradingChainOid = lkupTradingChain.IntValue;
                CustomerInvoiceAnalysisReport.GeneralLedgerAccountOid = generalLedgerAccountLookUp1.IntValue;
                CustomerInvoiceAnalysisReport.SundryOnly = switchEdit_SundryOnly.Checked;
                CustomerInvoiceAnalysisReport.ExcludeSundry = switchEdit_ExcludeSundry.Checked;
                // Init runs after every parameter is assigned and before ShowPreview, so the
                // preview is built from the final values.
                CustomerInvoiceAnalysisReport.Init();
                CustomerInvoiceAnalysisReport.ShowPreview();
            } catch (Exception Exc) {
                // Any exception, whether from a cast, Init or ShowPreview, is caught here. Only
                // its message is shown in the status strip, and no preview appears.
                StatusStripText = Exc.Message;
            } finally {
                Cursor = Cursors.Default;
            }
            // Returns false both after a successful preview and after a caught failure.
            return false;
        }

        /// <summary>
        /// Cancel always returns true, with no check of the form's state.
        /// </summary>
        public override bool HandleCancel() {
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Designer components are disposed only on an explicit dispose (disposing true), and
            // only if the container was created.
            if (disposing) {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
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
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.edtInvoiceDateRange = new Veldazo.DateRangeEdit();
            this.swedtSummaryOnly = new Veldazo.SwitchEdit();
            this.label2 = new System.Windows.Forms.Label();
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
            this.label12 = new System.Windows.Forms.Label();
            this.lkupReceivableContractGroup = new Veldazo.ReceivableContractGroupLookUp();
            this.lkupStartStockCode = new Veldazo.StockLookUp();
            this.label10 = new System.Windows.Forms.Label();
            this.lkupEndStockCode = new Veldazo.StockLookUp();
            this.label20 = new System.Windows.Forms.Label();
            this.lkupPreferredSupplier = new Veldazo.PayableAccountLookUp();
            this.label21 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label11 = new System.Windows.Forms.Label();
            this.switchEdit_SundryOnly = new Veldazo.SwitchEdit();
            this.switchEdit_ExcludeSundry = new Veldazo.SwitchEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.staffLookup_Account = new Veldazo.StaffLookup();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(647, 552);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(541, 552);
            this.button_Accept.TabIndex = 101;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 422);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(305, 20);
            this.label9.TabIndex = 19;
            this.label9.Text = "Department";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupDepartment
            // 
            this.lkupDepartment.IntValue = 0;
            this.lkupDepartment.Location = new System.Drawing.Point(12, 442);
            this.lkupDepartment.Name = "lkupDepartment";
            this.lkupDepartment.ReadOnly = false;
            this.lkupDepartment.Size = new System.Drawing.Size(305, 20);
            this.lkupDepartment.TabIndex = 20;
            this.lkupDepartment.Value = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 382);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(305, 20);
            this.label8.TabIndex = 17;
            this.label8.Text = "Region";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupRegion
            // 
            this.lkupRegion.IntValue = 0;
            this.lkupRegion.Location = new System.Drawing.Point(12, 402);
            this.lkupRegion.Name = "lkupRegion";
            this.lkupRegion.ReadOnly = false;
            this.lkupRegion.Size = new System.Drawing.Size(305, 20);
            this.lkupRegion.TabIndex = 18;
            this.lkupRegion.Value = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 302);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(305, 20);
            this.label7.TabIndex = 13;
            this.label7.Text = "Staff responsible for Entity";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupEntityStaff
            // 
            this.lkupEntityStaff.IntValue = 0;
            this.lkupEntityStaff.Location = new System.Drawing.Point(12, 322);
            this.lkupEntityStaff.Name = "lkupEntityStaff";
            this.lkupEntityStaff.ReadOnly = false;
            this.lkupEntityStaff.Size = new System.Drawing.Size(305, 20);
            this.lkupEntityStaff.TabIndex = 14;
            this.lkupEntityStaff.Value = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 243);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Bill To Receivable Account";
            // 
            // lkupBillToReceivableAccount
            // 
            this.lkupBillToReceivableAccount.IntValue = 0;
            this.lkupBillToReceivableAccount.Location = new System.Drawing.Point(15, 259);
            this.lkupBillToReceivableAccount.Name = "lkupBillToReceivableAccount";
            this.lkupBillToReceivableAccount.ReadOnly = false;
            this.lkupBillToReceivableAccount.Size = new System.Drawing.Size(305, 20);
            this.lkupBillToReceivableAccount.TabIndex = 12;
            this.lkupBillToReceivableAccount.Value = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 204);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Receivable Account";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Invoice Branch";
            // 
            // lkupReceivableAccount
            // 
            this.lkupReceivableAccount.IntValue = 0;
            this.lkupReceivableAccount.Location = new System.Drawing.Point(15, 220);
            this.lkupReceivableAccount.Name = "lkupReceivableAccount";
            this.lkupReceivableAccount.ReadOnly = false;
            this.lkupReceivableAccount.Size = new System.Drawing.Size(305, 20);
            this.lkupReceivableAccount.TabIndex = 10;
            this.lkupReceivableAccount.Value = 0;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(15, 181);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(305, 20);
            this.lkupBranch.TabIndex = 8;
            this.lkupBranch.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Invoice Date Range";
            // 
            // edtInvoiceDateRange
            // 
            this.edtInvoiceDateRange.Location = new System.Drawing.Point(15, 84);
            this.edtInvoiceDateRange.Name = "edtInvoiceDateRange";
            this.edtInvoiceDateRange.Size = new System.Drawing.Size(145, 60);
            this.edtInvoiceDateRange.TabIndex = 5;
            // 
            // swedtSummaryOnly
            // 
            this.swedtSummaryOnly.AutoSize = true;
            this.swedtSummaryOnly.Location = new System.Drawing.Point(218, 84);
            this.swedtSummaryOnly.Name = "swedtSummaryOnly";
            this.swedtSummaryOnly.Size = new System.Drawing.Size(102, 17);
            this.swedtSummaryOnly.TabIndex = 6;
            this.swedtSummaryOnly.Text = "Summary Only   ";
            this.swedtSummaryOnly.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Report Order 2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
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
            this.lkupTradingChain.Location = new System.Drawing.Point(403, 427);
            this.lkupTradingChain.Name = "lkupTradingChain";
            this.lkupTradingChain.ReadOnly = false;
            this.lkupTradingChain.Size = new System.Drawing.Size(305, 20);
            this.lkupTradingChain.TabIndex = 42;
            this.lkupTradingChain.Value = 0;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(400, 410);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(73, 13);
            this.label19.TabIndex = 41;
            this.label19.Text = "Trading Chain";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(400, 371);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 13);
            this.label18.TabIndex = 39;
            this.label18.Text = "Channel";
            // 
            // lkupChannel
            // 
            this.lkupChannel.IntValue = 0;
            this.lkupChannel.Location = new System.Drawing.Point(403, 387);
            this.lkupChannel.Name = "lkupChannel";
            this.lkupChannel.ReadOnly = false;
            this.lkupChannel.Size = new System.Drawing.Size(305, 20);
            this.lkupChannel.TabIndex = 40;
            this.lkupChannel.Value = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(400, 333);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 13);
            this.label17.TabIndex = 37;
            this.label17.Text = "Industry";
            // 
            // lkupIndustry
            // 
            this.lkupIndustry.IntValue = 0;
            this.lkupIndustry.Location = new System.Drawing.Point(403, 348);
            this.lkupIndustry.Name = "lkupIndustry";
            this.lkupIndustry.ReadOnly = false;
            this.lkupIndustry.Size = new System.Drawing.Size(305, 20);
            this.lkupIndustry.TabIndex = 38;
            this.lkupIndustry.Value = 0;
            // 
            // lkupStock
            // 
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(403, 215);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(305, 20);
            this.lkupStock.TabIndex = 32;
            this.lkupStock.Value = 0;
            // 
            // lkupStockGroup
            // 
            this.lkupStockGroup.IntValue = 0;
            this.lkupStockGroup.Location = new System.Drawing.Point(403, 175);
            this.lkupStockGroup.Name = "lkupStockGroup";
            this.lkupStockGroup.ReadOnly = false;
            this.lkupStockGroup.Size = new System.Drawing.Size(305, 20);
            this.lkupStockGroup.TabIndex = 30;
            this.lkupStockGroup.Value = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(400, 198);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 31;
            this.label16.Text = "Stock";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(400, 158);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 29;
            this.label15.Text = "Stock Group";
            // 
            // lkupStockCategory
            // 
            this.lkupStockCategory.IntValue = 0;
            this.lkupStockCategory.Location = new System.Drawing.Point(403, 135);
            this.lkupStockCategory.Name = "lkupStockCategory";
            this.lkupStockCategory.ReadOnly = false;
            this.lkupStockCategory.Size = new System.Drawing.Size(305, 20);
            this.lkupStockCategory.TabIndex = 28;
            this.lkupStockCategory.Value = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(400, 118);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Stock Category";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(400, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "Discount Group";
            // 
            // lkupDiscountGroup
            // 
            this.lkupDiscountGroup.IntValue = 0;
            this.lkupDiscountGroup.Location = new System.Drawing.Point(403, 78);
            this.lkupDiscountGroup.Name = "lkupDiscountGroup";
            this.lkupDiscountGroup.ReadOnly = false;
            this.lkupDiscountGroup.Size = new System.Drawing.Size(305, 20);
            this.lkupDiscountGroup.TabIndex = 26;
            this.lkupDiscountGroup.Value = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(400, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(136, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Receivable Contract Group";
            // 
            // lkupReceivableContractGroup
            // 
            this.lkupReceivableContractGroup.IntValue = 0;
            this.lkupReceivableContractGroup.Location = new System.Drawing.Point(403, 25);
            this.lkupReceivableContractGroup.Name = "lkupReceivableContractGroup";
            this.lkupReceivableContractGroup.ReadOnly = false;
            this.lkupReceivableContractGroup.Size = new System.Drawing.Size(305, 20);
            this.lkupReceivableContractGroup.TabIndex = 24;
            this.lkupReceivableContractGroup.Value = 0;
            // 
            // lkupStartStockCode
            // 
            this.lkupStartStockCode.IntValue = 0;
            this.lkupStartStockCode.Location = new System.Drawing.Point(403, 255);
            this.lkupStartStockCode.Name = "lkupStartStockCode";
            this.lkupStartStockCode.ReadOnly = false;
            this.lkupStartStockCode.Size = new System.Drawing.Size(305, 20);
            this.lkupStartStockCode.TabIndex = 34;
            this.lkupStartStockCode.Value = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(400, 238);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 13);
            this.label10.TabIndex = 33;
            this.label10.Text = "Start Stock Code";
            // 
            // lkupEndStockCode
            // 
            this.lkupEndStockCode.IntValue = 0;
            this.lkupEndStockCode.Location = new System.Drawing.Point(403, 295);
            this.lkupEndStockCode.Name = "lkupEndStockCode";
            this.lkupEndStockCode.ReadOnly = false;
            this.lkupEndStockCode.Size = new System.Drawing.Size(305, 20);
            this.lkupEndStockCode.TabIndex = 36;
            this.lkupEndStockCode.Value = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(400, 278);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 13);
            this.label20.TabIndex = 35;
            this.label20.Text = "End Stock Code";
            // 
            // lkupPreferredSupplier
            // 
            this.lkupPreferredSupplier.IntValue = 0;
            this.lkupPreferredSupplier.Location = new System.Drawing.Point(15, 508);
            this.lkupPreferredSupplier.Name = "lkupPreferredSupplier";
            this.lkupPreferredSupplier.ReadOnly = false;
            this.lkupPreferredSupplier.Size = new System.Drawing.Size(305, 20);
            this.lkupPreferredSupplier.TabIndex = 22;
            this.lkupPreferredSupplier.Value = 0;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 492);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(181, 13);
            this.label21.TabIndex = 21;
            this.label21.Text = "Preferred Supplier (Payable Account)";
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(403, 481);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(305, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 44;
            this.generalLedgerAccountLookUp1.Value = 0;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(403, 458);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(305, 20);
            this.label11.TabIndex = 43;
            this.label11.Text = "General Ledger Account";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_SundryOnly
            // 
            this.switchEdit_SundryOnly.AutoSize = true;
            this.switchEdit_SundryOnly.Location = new System.Drawing.Point(495, 512);
            this.switchEdit_SundryOnly.Name = "switchEdit_SundryOnly";
            this.switchEdit_SundryOnly.Size = new System.Drawing.Size(92, 17);
            this.switchEdit_SundryOnly.TabIndex = 45;
            this.switchEdit_SundryOnly.Text = "Sundry Only   ";
            this.switchEdit_SundryOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ExcludeSundry
            // 
            this.switchEdit_ExcludeSundry.AutoSize = true;
            this.switchEdit_ExcludeSundry.Location = new System.Drawing.Point(608, 513);
            this.switchEdit_ExcludeSundry.Name = "switchEdit_ExcludeSundry";
            this.switchEdit_ExcludeSundry.Size = new System.Drawing.Size(100, 17);
            this.switchEdit_ExcludeSundry.TabIndex = 46;
            this.switchEdit_ExcludeSundry.Text = "Exclude Sundry";
            this.switchEdit_ExcludeSundry.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(12, 342);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(305, 20);
            this.label22.TabIndex = 15;
            this.label22.Text = "Staff responsible for Account";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup_Account
            // 
            this.staffLookup_Account.IntValue = 0;
            this.staffLookup_Account.Location = new System.Drawing.Point(12, 362);
            this.staffLookup_Account.Name = "staffLookup_Account";
            this.staffLookup_Account.ReadOnly = false;
            this.staffLookup_Account.Size = new System.Drawing.Size(305, 20);
            this.staffLookup_Account.TabIndex = 16;
            this.staffLookup_Account.Value = 0;
            // 
            // CustomerInvoiceAnalysisReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 599);
            this.Controls.Add(this.staffLookup_Account);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.switchEdit_SundryOnly);
            this.Controls.Add(this.switchEdit_ExcludeSundry);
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
            this.Name = "CustomerInvoiceAnalysisReportEdit";
            this.Text = "Customer Invoice Analysis Report";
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
            this.Controls.SetChildIndex(this.switchEdit_ExcludeSundry, 0);
            this.Controls.SetChildIndex(this.switchEdit_SundryOnly, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.staffLookup_Account, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
