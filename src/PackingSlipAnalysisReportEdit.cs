/*
 * Collects filter and sort options for a packing slip analysis report, builds a
 * PackingSlipAnalysisReport from them and previews it. The constructor fills the two enum combos
 * first. Outside design mode it then checks the user's security role and limits the branch lookup.
 * HandleAccept copies the input controls' values onto a new report object, then calls Init and
 * then ShowPreview. It shows any exception in the status strip and returns false, while
 * HandleCancel returns true.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Veldazo.Report;

namespace Veldazo
{
    /// <summary>
    /// Options form for the Packing Slip Analysis report.
    /// </summary>
    public class PackingSlipAnalysisReportEdit : BaseReportForm
    {
        /// <summary>
        /// InitializeComponent must run first, because each later step in this constructor uses
        /// controls that it creates.
        /// </summary>
        public PackingSlipAnalysisReportEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The casts in HandleAccept rely on these combos being filled from these exact enum
            // types, with INVOICE_DATE and ALL as the starting selections.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(PackingSlipAnalysisReport.enumReportOrder)
                , PackingSlipAnalysisReport.enumReportOrder.INVOICE_DATE);

            cmbMarginStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderMarginStatusSelection),
                enumSalesOrderMarginStatusSelection.ALL);

            // Only this block touches application services, so the combo setup above runs whether
            // or not DesignMode is set.
            if (!DesignMode)
            {
                // check security role
                ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR rdr = rs.GetReceivableManagerDR();

                // The required role is read from the receivable manager record returned by the
                // service, not fixed in this form.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(rdr.PackingSlipAnalysisReportSecurityRole);

                // This is set after the role check, so it applies only once the check call has
                // returned without throwing.
                lkupBranch.RestrictStaffReportingBranch = true;
            }

        }

        /// <summary>
        /// Builds and previews the report from the current control values, and returns false in
        /// both the success and the failure path.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                // The finally block restores the default cursor even when building or previewing
                // the report throws.
                Cursor = Cursors.WaitCursor;

                Veldazo.Report.PackingSlipAnalysisReport r = new Veldazo.Report.PackingSlipAnalysisReport();

                r.ReportOrder = (Veldazo.Report.PackingSlipAnalysisReport.enumReportOrder)cmbReportOrder.SelectedValue;
                // Each lookup passes its IntValue straight through; the designer starts all of
                // these at 0.
                r.BranchOid = lkupBranch.IntValue;
                r.StockCategoryOid = lkupStockCategory.IntValue;
                r.StockGroupOid = lkupStockGroup.IntValue;
                r.StockOid = lkupStock.IntValue;
                r.DiscountGroupOid = lkupDiscountGroup.IntValue;
                r.ReceivableAccountOid = lkupReceivableAccount.IntValue;
                r.StaffOid = lkupStaff_PackingSLip.IntValue;

                r.MarginStatusSelection = (enumSalesOrderMarginStatusSelection)cmbMarginStatus.SelectedValue;
                r.MarginBelow = edtMarginBelow.DecimalValue;

                // The range control supplies the resolved begin and end dates, not raw text.
                r.PackingSlipStartDate = edtPackingSlipRange.DateRange.ActualBeginDate;
                r.PackingSlipEndDate = edtPackingSlipRange.DateRange.ActualEndDate;

                r.Invoiced = swedtInvoicedOnly.Checked;
                r.IgnoreCredits = swedtIgnoreCredits.Checked;
                r.SummaryOnly = swedtSummaryOnly.Checked;
                r.NotNormallyStocked = switchEdit_NonStockOnly.Checked;
                r.Returns = switchEdit_ReturnsOnly.Checked;
                r.IsMiscStock = switchEdit_MiscStockOnly.Checked;
                r.IsMiscStock = switchEdit_MiscStockOnly.Checked;
                r.DeliveredIn = switchEdit_DeliveredIn.Checked;
                r.NotDeliveredIn = switchEdit_NotDeliveredIn.Checked;
                r.NotInvoiced =  switchEdit_NotInvoiced.Checked;
                r.ReferencePriceVariancePercent = rateEdit_ReferencePriceVariance.DecimalValue;
                r.NotInvoicedAsAtDate = dateEdit_NotInvoicedAsAt.DateTimeValue;
                r.InvoicedAsAtDate = dateEdit_InvoicedAsAt.DateTimeValue;
                r.IgnoreFreight = switchEdit_IgnoreFreight.Checked;
                r.NotStockControlled = switchEdit_NotStockControlled.Checked;
                r.StockControlled = switchEdit_StockControlled.Checked;
                r.StockListOid = stockListLookup1.IntValue;

                // Init runs only after all options have been assigned and before ShowPreview, so
                // it sees the full set of choices.
                r.Init();

                r.ShowPreview();   
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so the user sees only its message in the status
                // strip.
                StatusStripText = e.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // The same false value is returned whether the preview opened or an exception was
            // caught.
            return false;
        }

        /// <summary>
        /// Returns true unconditionally, the opposite of HandleAccept's result.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit dispose, while base.Dispose runs in
            // both cases.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lkupStockCategory = new Veldazo.StockCategoryLookUp();
            this.lkupStockGroup = new Veldazo.StockGroupLookUp();
            this.lkupStock = new Veldazo.StockLookUp();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lkupDiscountGroup = new Veldazo.DiscountGroupLookUp();
            this.lkupReceivableAccount = new Veldazo.ReceivableAccountLookUp();
            this.lkupStaff_PackingSLip = new Veldazo.StaffLookup();
            this.cmbMarginStatus = new Veldazo.BaseCombo();
            this.label9 = new System.Windows.Forms.Label();
            this.edtMarginBelow = new Veldazo.DecimalEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.edtPackingSlipRange = new Veldazo.DateRangeEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.swedtInvoicedOnly = new Veldazo.SwitchEdit();
            this.swedtIgnoreCredits = new Veldazo.SwitchEdit();
            this.swedtSummaryOnly = new Veldazo.SwitchEdit();
            this.switchEdit_ReturnsOnly = new Veldazo.SwitchEdit();
            this.switchEdit_NonStockOnly = new Veldazo.SwitchEdit();
            this.switchEdit_MiscStockOnly = new Veldazo.SwitchEdit();
            this.switchEdit_NotDeliveredIn = new Veldazo.SwitchEdit();
            this.switchEdit_DeliveredIn = new Veldazo.SwitchEdit();
            this.switchEdit_NotInvoiced = new Veldazo.SwitchEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.rateEdit_ReferencePriceVariance = new Veldazo.RateEdit();
            this.dateEdit_NotInvoicedAsAt = new Veldazo.DateEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dateEdit_InvoicedAsAt = new Veldazo.DateEdit();
            this.switchEdit_NotStockControlled = new Veldazo.SwitchEdit();
            this.switchEdit_StockControlled = new Veldazo.SwitchEdit();
            this.switchEdit_IgnoreFreight = new Veldazo.SwitchEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.stockListLookup1 = new Veldazo.StockListLookup();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(580, 466);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(474, 466);
            this.button_Accept.TabIndex = 101;
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(12, 21);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(165, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 157);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(278, 20);
            this.lkupBranch.TabIndex = 5;
            this.lkupBranch.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Branch";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 297);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(278, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "Stock";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 217);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(278, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Stock Group";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(278, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "Stock Category";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupStockCategory
            // 
            this.lkupStockCategory.IntValue = 0;
            this.lkupStockCategory.Location = new System.Drawing.Point(12, 197);
            this.lkupStockCategory.Name = "lkupStockCategory";
            this.lkupStockCategory.ReadOnly = false;
            this.lkupStockCategory.Size = new System.Drawing.Size(278, 20);
            this.lkupStockCategory.TabIndex = 7;
            this.lkupStockCategory.Value = 0;
            // 
            // lkupStockGroup
            // 
            this.lkupStockGroup.IntValue = 0;
            this.lkupStockGroup.Location = new System.Drawing.Point(12, 237);
            this.lkupStockGroup.Name = "lkupStockGroup";
            this.lkupStockGroup.ReadOnly = false;
            this.lkupStockGroup.Size = new System.Drawing.Size(278, 20);
            this.lkupStockGroup.TabIndex = 9;
            this.lkupStockGroup.Value = 0;
            // 
            // lkupStock
            // 
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(12, 317);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(278, 20);
            this.lkupStock.TabIndex = 13;
            this.lkupStock.Value = 0;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 337);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(278, 20);
            this.label6.TabIndex = 14;
            this.label6.Text = "Discount Group";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 377);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(278, 20);
            this.label7.TabIndex = 16;
            this.label7.Text = "Receivable Account";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 417);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(278, 20);
            this.label8.TabIndex = 18;
            this.label8.Text = "Staff responsible for Packing Slip";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupDiscountGroup
            // 
            this.lkupDiscountGroup.IntValue = 0;
            this.lkupDiscountGroup.Location = new System.Drawing.Point(12, 357);
            this.lkupDiscountGroup.Name = "lkupDiscountGroup";
            this.lkupDiscountGroup.ReadOnly = false;
            this.lkupDiscountGroup.Size = new System.Drawing.Size(278, 20);
            this.lkupDiscountGroup.TabIndex = 15;
            this.lkupDiscountGroup.Value = 0;
            // 
            // lkupReceivableAccount
            // 
            this.lkupReceivableAccount.IntValue = 0;
            this.lkupReceivableAccount.Location = new System.Drawing.Point(12, 397);
            this.lkupReceivableAccount.Name = "lkupReceivableAccount";
            this.lkupReceivableAccount.ReadOnly = false;
            this.lkupReceivableAccount.Size = new System.Drawing.Size(278, 20);
            this.lkupReceivableAccount.TabIndex = 17;
            this.lkupReceivableAccount.Value = 0;
            // 
            // lkupStaff_PackingSLip
            // 
            this.lkupStaff_PackingSLip.IntValue = 0;
            this.lkupStaff_PackingSLip.Location = new System.Drawing.Point(12, 437);
            this.lkupStaff_PackingSLip.Name = "lkupStaff_PackingSLip";
            this.lkupStaff_PackingSLip.ReadOnly = false;
            this.lkupStaff_PackingSLip.Size = new System.Drawing.Size(278, 20);
            this.lkupStaff_PackingSLip.TabIndex = 19;
            this.lkupStaff_PackingSLip.Value = 0;
            // 
            // cmbMarginStatus
            // 
            this.cmbMarginStatus.DataSource = null;
            this.cmbMarginStatus.DisplayMember = "";
            this.cmbMarginStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarginStatus.Location = new System.Drawing.Point(373, 75);
            this.cmbMarginStatus.Name = "cmbMarginStatus";
            this.cmbMarginStatus.ReadOnly = false;
            this.cmbMarginStatus.Size = new System.Drawing.Size(206, 21);
            this.cmbMarginStatus.TabIndex = 24;
            this.cmbMarginStatus.ValueMember = "";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(373, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(206, 20);
            this.label9.TabIndex = 23;
            this.label9.Text = "Margin Status";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtMarginBelow
            // 
            this.edtMarginBelow.Location = new System.Drawing.Point(373, 116);
            this.edtMarginBelow.Name = "edtMarginBelow";
            this.edtMarginBelow.Size = new System.Drawing.Size(206, 20);
            this.edtMarginBelow.TabIndex = 26;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(373, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(206, 20);
            this.label10.TabIndex = 25;
            this.label10.Text = "S/O Line Margin Below";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtPackingSlipRange
            // 
            this.edtPackingSlipRange.Location = new System.Drawing.Point(12, 62);
            this.edtPackingSlipRange.Name = "edtPackingSlipRange";
            this.edtPackingSlipRange.Size = new System.Drawing.Size(165, 60);
            this.edtPackingSlipRange.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(165, 20);
            this.label11.TabIndex = 2;
            this.label11.Text = "Packing Slip Date Range";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // swedtInvoicedOnly
            // 
            this.swedtInvoicedOnly.AutoSize = true;
            this.swedtInvoicedOnly.Location = new System.Drawing.Point(489, 241);
            this.swedtInvoicedOnly.Name = "swedtInvoicedOnly";
            this.swedtInvoicedOnly.Size = new System.Drawing.Size(91, 17);
            this.swedtInvoicedOnly.TabIndex = 30;
            this.swedtInvoicedOnly.Text = "Invoiced Only";
            this.swedtInvoicedOnly.UseVisualStyleBackColor = true;
            // 
            // swedtIgnoreCredits
            // 
            this.swedtIgnoreCredits.AutoSize = true;
            this.swedtIgnoreCredits.Location = new System.Drawing.Point(489, 260);
            this.swedtIgnoreCredits.Name = "swedtIgnoreCredits";
            this.swedtIgnoreCredits.Size = new System.Drawing.Size(91, 17);
            this.swedtIgnoreCredits.TabIndex = 31;
            this.swedtIgnoreCredits.Text = "Ignore Credits";
            this.swedtIgnoreCredits.UseVisualStyleBackColor = true;
            // 
            // swedtSummaryOnly
            // 
            this.swedtSummaryOnly.Location = new System.Drawing.Point(373, 12);
            this.swedtSummaryOnly.Name = "swedtSummaryOnly";
            this.swedtSummaryOnly.Size = new System.Drawing.Size(201, 20);
            this.swedtSummaryOnly.TabIndex = 22;
            this.swedtSummaryOnly.Text = "Summary Only";
            this.swedtSummaryOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ReturnsOnly
            // 
            this.switchEdit_ReturnsOnly.AutoSize = true;
            this.switchEdit_ReturnsOnly.Location = new System.Drawing.Point(493, 279);
            this.switchEdit_ReturnsOnly.Name = "switchEdit_ReturnsOnly";
            this.switchEdit_ReturnsOnly.Size = new System.Drawing.Size(87, 17);
            this.switchEdit_ReturnsOnly.TabIndex = 32;
            this.switchEdit_ReturnsOnly.Text = "Returns Only";
            this.switchEdit_ReturnsOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NonStockOnly
            // 
            this.switchEdit_NonStockOnly.AutoSize = true;
            this.switchEdit_NonStockOnly.Location = new System.Drawing.Point(347, 340);
            this.switchEdit_NonStockOnly.Name = "switchEdit_NonStockOnly";
            this.switchEdit_NonStockOnly.Size = new System.Drawing.Size(129, 17);
            this.switchEdit_NonStockOnly.TabIndex = 37;
            this.switchEdit_NonStockOnly.Text = "Not Normally Stocked";
            this.switchEdit_NonStockOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_MiscStockOnly
            // 
            this.switchEdit_MiscStockOnly.AutoSize = true;
            this.switchEdit_MiscStockOnly.Location = new System.Drawing.Point(476, 363);
            this.switchEdit_MiscStockOnly.Name = "switchEdit_MiscStockOnly";
            this.switchEdit_MiscStockOnly.Size = new System.Drawing.Size(103, 17);
            this.switchEdit_MiscStockOnly.TabIndex = 38;
            this.switchEdit_MiscStockOnly.Text = "Misc Stock Only";
            this.switchEdit_MiscStockOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NotDeliveredIn
            // 
            this.switchEdit_NotDeliveredIn.AutoSize = true;
            this.switchEdit_NotDeliveredIn.Location = new System.Drawing.Point(373, 317);
            this.switchEdit_NotDeliveredIn.Name = "switchEdit_NotDeliveredIn";
            this.switchEdit_NotDeliveredIn.Size = new System.Drawing.Size(103, 17);
            this.switchEdit_NotDeliveredIn.TabIndex = 35;
            this.switchEdit_NotDeliveredIn.Text = "Not Delivered In";
            this.switchEdit_NotDeliveredIn.UseVisualStyleBackColor = true;
            // 
            // switchEdit_DeliveredIn
            // 
            this.switchEdit_DeliveredIn.AutoSize = true;
            this.switchEdit_DeliveredIn.Location = new System.Drawing.Point(497, 317);
            this.switchEdit_DeliveredIn.Name = "switchEdit_DeliveredIn";
            this.switchEdit_DeliveredIn.Size = new System.Drawing.Size(83, 17);
            this.switchEdit_DeliveredIn.TabIndex = 36;
            this.switchEdit_DeliveredIn.Text = "Delivered In";
            this.switchEdit_DeliveredIn.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NotInvoiced
            // 
            this.switchEdit_NotInvoiced.AutoSize = true;
            this.switchEdit_NotInvoiced.Location = new System.Drawing.Point(389, 241);
            this.switchEdit_NotInvoiced.Name = "switchEdit_NotInvoiced";
            this.switchEdit_NotInvoiced.Size = new System.Drawing.Size(87, 17);
            this.switchEdit_NotInvoiced.TabIndex = 29;
            this.switchEdit_NotInvoiced.Text = "Not Invoiced";
            this.switchEdit_NotInvoiced.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(373, 188);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(206, 20);
            this.label12.TabIndex = 27;
            this.label12.Text = "Reference Price Variance % Greater Than";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // rateEdit_ReferencePriceVariance
            // 
            this.rateEdit_ReferencePriceVariance.Location = new System.Drawing.Point(376, 212);
            this.rateEdit_ReferencePriceVariance.Name = "rateEdit_ReferencePriceVariance";
            this.rateEdit_ReferencePriceVariance.Size = new System.Drawing.Size(100, 20);
            this.rateEdit_ReferencePriceVariance.TabIndex = 28;
            // 
            // dateEdit_NotInvoicedAsAt
            // 
            this.dateEdit_NotInvoicedAsAt.Location = new System.Drawing.Point(337, 420);
            this.dateEdit_NotInvoicedAsAt.Name = "dateEdit_NotInvoicedAsAt";
            this.dateEdit_NotInvoicedAsAt.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_NotInvoicedAsAt.TabIndex = 41;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(334, 397);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(127, 20);
            this.label13.TabIndex = 40;
            this.label13.Text = "Not Invoiced As At";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(473, 397);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(127, 20);
            this.label14.TabIndex = 42;
            this.label14.Text = "Invoiced As At";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_InvoicedAsAt
            // 
            this.dateEdit_InvoicedAsAt.Location = new System.Drawing.Point(476, 420);
            this.dateEdit_InvoicedAsAt.Name = "dateEdit_InvoicedAsAt";
            this.dateEdit_InvoicedAsAt.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_InvoicedAsAt.TabIndex = 43;
            // 
            // switchEdit_NotStockControlled
            // 
            this.switchEdit_NotStockControlled.AutoSize = true;
            this.switchEdit_NotStockControlled.Location = new System.Drawing.Point(352, 298);
            this.switchEdit_NotStockControlled.Name = "switchEdit_NotStockControlled";
            this.switchEdit_NotStockControlled.Size = new System.Drawing.Size(124, 17);
            this.switchEdit_NotStockControlled.TabIndex = 33;
            this.switchEdit_NotStockControlled.Text = "Not Stock Controlled";
            this.switchEdit_NotStockControlled.UseVisualStyleBackColor = true;
            // 
            // switchEdit_StockControlled
            // 
            this.switchEdit_StockControlled.AutoSize = true;
            this.switchEdit_StockControlled.Location = new System.Drawing.Point(476, 298);
            this.switchEdit_StockControlled.Name = "switchEdit_StockControlled";
            this.switchEdit_StockControlled.Size = new System.Drawing.Size(104, 17);
            this.switchEdit_StockControlled.TabIndex = 34;
            this.switchEdit_StockControlled.Text = "Stock Controlled";
            this.switchEdit_StockControlled.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IgnoreFreight
            // 
            this.switchEdit_IgnoreFreight.AutoSize = true;
            this.switchEdit_IgnoreFreight.Location = new System.Drawing.Point(488, 380);
            this.switchEdit_IgnoreFreight.Name = "switchEdit_IgnoreFreight";
            this.switchEdit_IgnoreFreight.Size = new System.Drawing.Size(91, 17);
            this.switchEdit_IgnoreFreight.TabIndex = 39;
            this.switchEdit_IgnoreFreight.Text = "Ignore Freight";
            this.switchEdit_IgnoreFreight.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 257);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(278, 20);
            this.label15.TabIndex = 10;
            this.label15.Text = "Stock List";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockListLookup1
            // 
            this.stockListLookup1.IntValue = 0;
            this.stockListLookup1.Location = new System.Drawing.Point(12, 277);
            this.stockListLookup1.Name = "stockListLookup1";
            this.stockListLookup1.ReadOnly = false;
            this.stockListLookup1.Size = new System.Drawing.Size(278, 20);
            this.stockListLookup1.TabIndex = 11;
            this.stockListLookup1.Value = 0;
            // 
            // PackingSlipAnalysisReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 513);
            this.Controls.Add(this.stockListLookup1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.switchEdit_IgnoreFreight);
            this.Controls.Add(this.switchEdit_StockControlled);
            this.Controls.Add(this.switchEdit_NotStockControlled);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dateEdit_InvoicedAsAt);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dateEdit_NotInvoicedAsAt);
            this.Controls.Add(this.rateEdit_ReferencePriceVariance);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.switchEdit_NotInvoiced);
            this.Controls.Add(this.switchEdit_DeliveredIn);
            this.Controls.Add(this.switchEdit_NotDeliveredIn);
            this.Controls.Add(this.switchEdit_MiscStockOnly);
            this.Controls.Add(this.switchEdit_NonStockOnly);
            this.Controls.Add(this.switchEdit_ReturnsOnly);
            this.Controls.Add(this.swedtSummaryOnly);
            this.Controls.Add(this.swedtIgnoreCredits);
            this.Controls.Add(this.swedtInvoicedOnly);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.edtPackingSlipRange);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.edtMarginBelow);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbMarginStatus);
            this.Controls.Add(this.lkupStaff_PackingSLip);
            this.Controls.Add(this.lkupReceivableAccount);
            this.Controls.Add(this.lkupDiscountGroup);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lkupStock);
            this.Controls.Add(this.lkupStockGroup);
            this.Controls.Add(this.lkupStockCategory);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupBranch);
            this.Name = "PackingSlipAnalysisReportEdit";
            this.Text = "Packing Slip Analysis Report";
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.lkupStockCategory, 0);
            this.Controls.SetChildIndex(this.lkupStockGroup, 0);
            this.Controls.SetChildIndex(this.lkupStock, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.lkupDiscountGroup, 0);
            this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
            this.Controls.SetChildIndex(this.lkupStaff_PackingSLip, 0);
            this.Controls.SetChildIndex(this.cmbMarginStatus, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.edtMarginBelow, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.edtPackingSlipRange, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.swedtInvoicedOnly, 0);
            this.Controls.SetChildIndex(this.swedtIgnoreCredits, 0);
            this.Controls.SetChildIndex(this.swedtSummaryOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_ReturnsOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_NonStockOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_MiscStockOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotDeliveredIn, 0);
            this.Controls.SetChildIndex(this.switchEdit_DeliveredIn, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotInvoiced, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.rateEdit_ReferencePriceVariance, 0);
            this.Controls.SetChildIndex(this.dateEdit_NotInvoicedAsAt, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.dateEdit_InvoicedAsAt, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotStockControlled, 0);
            this.Controls.SetChildIndex(this.switchEdit_StockControlled, 0);
            this.Controls.SetChildIndex(this.switchEdit_IgnoreFreight, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.stockListLookup1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        #region Data Members
        /// <summary>
        /// Stays null until InitializeComponent creates the container, which is why Dispose checks
        /// it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BaseCombo cmbReportOrder;
        private System.Windows.Forms.Label label1;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private StockCategoryLookUp lkupStockCategory;
        private StockGroupLookUp lkupStockGroup;
        private StockLookUp lkupStock;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private DiscountGroupLookUp lkupDiscountGroup;
        private ReceivableAccountLookUp lkupReceivableAccount;
        private StaffLookup lkupStaff_PackingSLip;
        private BaseCombo cmbMarginStatus;
        private System.Windows.Forms.Label label9;
        private DecimalEdit edtMarginBelow;
        private System.Windows.Forms.Label label10;
        private DateRangeEdit edtPackingSlipRange;
        private System.Windows.Forms.Label label11;
        private SwitchEdit swedtInvoicedOnly;
        private SwitchEdit swedtIgnoreCredits;
        private SwitchEdit swedtSummaryOnly;
        private SwitchEdit switchEdit_ReturnsOnly;
        private SwitchEdit switchEdit_NonStockOnly;
        private SwitchEdit switchEdit_MiscStockOnly;
        private SwitchEdit switchEdit_NotDeliveredIn;
        private SwitchEdit switchEdit_DeliveredIn;
        private SwitchEdit switchEdit_NotInvoiced;
        private System.Windows.Forms.Label label12;
        private RateEdit rateEdit_ReferencePriceVariance;
        private DateEdit dateEdit_NotInvoicedAsAt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private DateEdit dateEdit_InvoicedAsAt;
        private SwitchEdit switchEdit_NotStockControlled;
        private SwitchEdit switchEdit_StockControlled;
        private SwitchEdit switchEdit_IgnoreFreight;
        private System.Windows.Forms.Label label15;
        private StockListLookup stockListLookup1;
        #endregion
    }
}
