/*
 * A Windows Forms dialog that gathers filters and a sort order for a stock management report, then
 * opens the report's preview. The constructor builds the controls, fills the three enum combos
 * with their defaults and, outside the designer, checks that the user holds the security role
 * named by the stock manager record and limits the branch lookup to staff reporting branches.
 * HandleAccept copies each control's value onto a new report object, calls Init, then ShowPreview,
 * and puts any error on the status strip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldazoV7DataDefinition;

namespace Veldazo
{
    public class StockManagementReportEdit : BaseReportForm
    {
        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private IContainer components;

        private BranchLookUp lkupBranch;
        private Label label1;
        private StockCategoryLookUp lkupStockCategory;
        private StockGroupLookUp lkupStockGroup;
        private Label label2;
        private Label label3;
        private PayableAccountLookUp lkupPayableAccount;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Start and stop bin lookups feed StartBinLocationOid and EndBinLocationOid.
        /// </summary>
        private BinLocationLookUp lkupStartBinLocation;
        private BinLocationLookUp lkupStopBinLocation;
        private Label label6;
        private SwitchEdit swedtOrderOnly;
        private QuantityEdit edtOverstocked;
        private Label label7;
        private Label label8;
        private MoneyEdit edtValueOver;
        private SwitchEdit switchEdit_StockAtAllBranches;
        private BaseCombo cmbOrder;
        private Label label9;
        private DiscountGroupLookUp lkupDiscountGroup;
        private StockLookUp lkupStock;
        private Label label10;
        private Label label11;
        private DateEdit dateEdit_LastSoldBefore;
        private Label label12;
        private Label label13;
        private BaseCombo baseCombo_StockLifeCycle;
        private Label label14;
        private QuantityEdit quantityEdit_UnderStockedMonths;
        private Label label15;
        private Label label16;
        private BaseCombo baseCombo_StockPolicy;
        private Label label17;
        private SwitchEdit switchEdit_HasBinLocation;
        /// <summary>
        /// Feeds StockListOid on the report.
        /// </summary>
        private StockListLookup stockListLookup1;
        private Label label18;
        private SwitchEdit switchEdit_BelowStockBranchMaxQuantity;
        private SwitchEdit switchEdit_AboveStockBranchMaxQuantity;
        private SwitchEdit switchEdit_BelowReorderLevel;

        public StockManagementReportEdit()
        {
            InitializeComponent();

            // HandleAccept casts each combo's SelectedValue straight back to the enum given here,
            // so each combo must be filled with the same enum type it is later cast to.
            cmbOrder.InitialiseComboUsingEnum(typeof(Report.StockManagementReport.enumReportOrder), Report.StockManagementReport.enumReportOrder.Default);

            baseCombo_StockLifeCycle.InitialiseComboUsingEnum(typeof(enumStockLifeCycleSelection), enumStockLifeCycleSelection.None);
            baseCombo_StockPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicySelection), enumStockPolicySelection.None);

            // The service lookup, role check and branch restriction run only at runtime, not when
            // the form is opened in the designer.
            if (!DesignMode)
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.StockManagementReportSecurityRole);

                lkupBranch.RestrictStaffReportingBranch = true;
            }
        }

        /// <summary>
        /// Returns false both when the preview opens and when an exception is caught.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                // The finally block restores the default cursor even when a cast, Init or
                // ShowPreview throws.
                Cursor = Cursors.WaitCursor;

                Report.StockManagementReport StockManagementReport = new Report.StockManagementReport();

                StockManagementReport.ReportOrder = (Report.StockManagementReport.enumReportOrder)cmbOrder.SelectedValue;
                // Each lookup's IntValue is passed unchanged; the designer starts every lookup at
                // 0.
                StockManagementReport.BranchOid = lkupBranch.IntValue;
                StockManagementReport.StockCategoryOid = lkupStockCategory.IntValue;
                StockManagementReport.StockGroupOid = lkupStockGroup.IntValue;

                StockManagementReport.StockOid = lkupStock.IntValue;
                StockManagementReport.DiscountGroupOid = lkupDiscountGroup.IntValue;
                StockManagementReport.PayableAccountOid = lkupPayableAccount.IntValue;
                StockManagementReport.StartBinLocationOid = lkupStartBinLocation.IntValue;
                StockManagementReport.EndBinLocationOid = lkupStopBinLocation.IntValue;
                StockManagementReport.OnOrderOnly = swedtOrderOnly.Checked;
                // The form's own note defines months of cover as (On Hand + On Order) divided by
                // average monthly sales over the past 6 months. For example, 30 on hand plus 10 on
                // order, with 60 sold in 6 months (10 a month), gives 4 months of cover.
                // Overstocked and understocked months sit on either side of an OR label.
                StockManagementReport.OverStockMonths = edtOverstocked.DecimalValue;
                StockManagementReport.OverStockValue = edtValueOver.DecimalValue;
                StockManagementReport.StockAtAllBranches = switchEdit_StockAtAllBranches.Checked;
                StockManagementReport.LastSoldDate = dateEdit_LastSoldBefore.DateTimeValue;
                StockManagementReport.StockLifeCycleSelection = (enumStockLifeCycleSelection)baseCombo_StockLifeCycle.SelectedValue;
                StockManagementReport.UnderStockMonths = quantityEdit_UnderStockedMonths.DecimalValue;
                StockManagementReport.StockPolicySelection = (enumStockPolicySelection)baseCombo_StockPolicy.SelectedValue;
                StockManagementReport.StockHasBinLocation = switchEdit_HasBinLocation.Checked;
                StockManagementReport.StockListOid = stockListLookup1.IntValue;
                StockManagementReport.AboveStockBranchMaxQuantity = switchEdit_AboveStockBranchMaxQuantity.Checked;
                StockManagementReport.BelowStockBranchMaxQuantity = switchEdit_BelowStockBranchMaxQuantity.Checked;
                StockManagementReport.BelowReorderLevel = switchEdit_BelowReorderLevel.Checked;

                // All filters are assigned before Init, and Init runs before ShowPreview.
                StockManagementReport.Init();
                StockManagementReport.ShowPreview();
            }
            catch (Exception ex)
            {
                // Only the exception's message is kept; it is shown in the status strip.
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
        /// Disposes the designer container before the base form.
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
        /// Accept and Cancel come from the base form and are only repositioned here. Each
        /// SetChildIndex(..., 0) call moves a control to the front in turn, so the last one set
        /// ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupStockCategory = new Veldazo.StockCategoryLookUp();
            this.lkupStockGroup = new Veldazo.StockGroupLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupPayableAccount = new Veldazo.PayableAccountLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lkupStartBinLocation = new Veldazo.BinLocationLookUp();
            this.lkupStopBinLocation = new Veldazo.BinLocationLookUp();
            this.label6 = new System.Windows.Forms.Label();
            this.swedtOrderOnly = new Veldazo.SwitchEdit();
            this.edtOverstocked = new Veldazo.QuantityEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.edtValueOver = new Veldazo.MoneyEdit();
            this.switchEdit_StockAtAllBranches = new Veldazo.SwitchEdit();
            this.cmbOrder = new Veldazo.BaseCombo();
            this.label9 = new System.Windows.Forms.Label();
            this.lkupDiscountGroup = new Veldazo.DiscountGroupLookUp();
            this.lkupStock = new Veldazo.StockLookUp();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dateEdit_LastSoldBefore = new Veldazo.DateEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.baseCombo_StockLifeCycle = new Veldazo.BaseCombo();
            this.label14 = new System.Windows.Forms.Label();
            this.quantityEdit_UnderStockedMonths = new Veldazo.QuantityEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.baseCombo_StockPolicy = new Veldazo.BaseCombo();
            this.label17 = new System.Windows.Forms.Label();
            this.switchEdit_HasBinLocation = new Veldazo.SwitchEdit();
            this.stockListLookup1 = new Veldazo.StockListLookup();
            this.label18 = new System.Windows.Forms.Label();
            this.switchEdit_BelowStockBranchMaxQuantity = new Veldazo.SwitchEdit();
            this.switchEdit_AboveStockBranchMaxQuantity = new Veldazo.SwitchEdit();
            this.switchEdit_BelowReorderLevel = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(578, 432);
            this.button_Cancel.TabIndex = 38;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(478, 432);
            this.button_Accept.TabIndex = 37;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(9, 77);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(282, 20);
            this.lkupBranch.TabIndex = 3;
            this.lkupBranch.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Branch";
            // 
            // lkupStockCategory
            // 
            this.lkupStockCategory.IntValue = 0;
            this.lkupStockCategory.Location = new System.Drawing.Point(9, 118);
            this.lkupStockCategory.Name = "lkupStockCategory";
            this.lkupStockCategory.ReadOnly = false;
            this.lkupStockCategory.Size = new System.Drawing.Size(282, 20);
            this.lkupStockCategory.TabIndex = 5;
            this.lkupStockCategory.Value = 0;
            // 
            // lkupStockGroup
            // 
            this.lkupStockGroup.IntValue = 0;
            this.lkupStockGroup.Location = new System.Drawing.Point(9, 159);
            this.lkupStockGroup.Name = "lkupStockGroup";
            this.lkupStockGroup.ReadOnly = false;
            this.lkupStockGroup.Size = new System.Drawing.Size(282, 20);
            this.lkupStockGroup.TabIndex = 7;
            this.lkupStockGroup.Value = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Stock Category";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Stock Group";
            // 
            // lkupPayableAccount
            // 
            this.lkupPayableAccount.IntValue = 0;
            this.lkupPayableAccount.Location = new System.Drawing.Point(9, 323);
            this.lkupPayableAccount.Name = "lkupPayableAccount";
            this.lkupPayableAccount.ReadOnly = false;
            this.lkupPayableAccount.Size = new System.Drawing.Size(282, 20);
            this.lkupPayableAccount.TabIndex = 15;
            this.lkupPayableAccount.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 306);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Preferred Supplier";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 347);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Start Bin Location";
            // 
            // lkupStartBinLocation
            // 
            this.lkupStartBinLocation.IntValue = 0;
            this.lkupStartBinLocation.Location = new System.Drawing.Point(9, 364);
            this.lkupStartBinLocation.Name = "lkupStartBinLocation";
            this.lkupStartBinLocation.ReadOnly = false;
            this.lkupStartBinLocation.Size = new System.Drawing.Size(282, 20);
            this.lkupStartBinLocation.TabIndex = 17;
            this.lkupStartBinLocation.Value = 0;
            // 
            // lkupStopBinLocation
            // 
            this.lkupStopBinLocation.IntValue = 0;
            this.lkupStopBinLocation.Location = new System.Drawing.Point(9, 405);
            this.lkupStopBinLocation.Name = "lkupStopBinLocation";
            this.lkupStopBinLocation.ReadOnly = false;
            this.lkupStopBinLocation.Size = new System.Drawing.Size(282, 20);
            this.lkupStopBinLocation.TabIndex = 19;
            this.lkupStopBinLocation.Value = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 388);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Stop Bin Location";
            // 
            // swedtOrderOnly
            // 
            this.swedtOrderOnly.AutoSize = true;
            this.swedtOrderOnly.Location = new System.Drawing.Point(531, 12);
            this.swedtOrderOnly.Name = "swedtOrderOnly";
            this.swedtOrderOnly.Size = new System.Drawing.Size(147, 17);
            this.swedtOrderOnly.TabIndex = 20;
            this.swedtOrderOnly.Text = "On Order Only                  ";
            this.swedtOrderOnly.UseVisualStyleBackColor = true;
            // 
            // edtOverstocked
            // 
            this.edtOverstocked.Location = new System.Drawing.Point(355, 94);
            this.edtOverstocked.Name = "edtOverstocked";
            this.edtOverstocked.Size = new System.Drawing.Size(144, 20);
            this.edtOverstocked.TabIndex = 23;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(355, 79);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Overstocked Months";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(355, 122);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(135, 13);
            this.label8.TabIndex = 27;
            this.label8.Text = "On Shelf Stock Value Over";
            // 
            // edtValueOver
            // 
            this.edtValueOver.Location = new System.Drawing.Point(355, 138);
            this.edtValueOver.Name = "edtValueOver";
            this.edtValueOver.Size = new System.Drawing.Size(144, 20);
            this.edtValueOver.TabIndex = 28;
            // 
            // switchEdit_StockAtAllBranches
            // 
            this.switchEdit_StockAtAllBranches.Location = new System.Drawing.Point(355, 183);
            this.switchEdit_StockAtAllBranches.Name = "switchEdit_StockAtAllBranches";
            this.switchEdit_StockAtAllBranches.Size = new System.Drawing.Size(129, 20);
            this.switchEdit_StockAtAllBranches.TabIndex = 29;
            this.switchEdit_StockAtAllBranches.Text = "Stock At All Branches";
            this.switchEdit_StockAtAllBranches.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchEdit_StockAtAllBranches.UseVisualStyleBackColor = true;
            // 
            // cmbOrder
            // 
            this.cmbOrder.DataSource = null;
            this.cmbOrder.DisplayMember = "";
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrder.Location = new System.Drawing.Point(12, 24);
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.ReadOnly = false;
            this.cmbOrder.Size = new System.Drawing.Size(160, 21);
            this.cmbOrder.TabIndex = 1;
            this.cmbOrder.ValueMember = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Report Order";
            // 
            // lkupDiscountGroup
            // 
            this.lkupDiscountGroup.IntValue = 0;
            this.lkupDiscountGroup.Location = new System.Drawing.Point(9, 200);
            this.lkupDiscountGroup.Name = "lkupDiscountGroup";
            this.lkupDiscountGroup.ReadOnly = false;
            this.lkupDiscountGroup.Size = new System.Drawing.Size(282, 20);
            this.lkupDiscountGroup.TabIndex = 9;
            this.lkupDiscountGroup.Value = 0;
            // 
            // lkupStock
            // 
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(9, 282);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(282, 20);
            this.lkupStock.TabIndex = 13;
            this.lkupStock.Value = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 265);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Stock ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 183);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Discount Group ";
            // 
            // dateEdit_LastSoldBefore
            // 
            this.dateEdit_LastSoldBefore.Location = new System.Drawing.Point(355, 230);
            this.dateEdit_LastSoldBefore.Name = "dateEdit_LastSoldBefore";
            this.dateEdit_LastSoldBefore.Size = new System.Drawing.Size(106, 20);
            this.dateEdit_LastSoldBefore.TabIndex = 31;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(355, 210);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 20);
            this.label12.TabIndex = 30;
            this.label12.Text = "Last Sold Before";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(355, 250);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(256, 20);
            this.label13.TabIndex = 32;
            this.label13.Text = "Stock Life Cycle (Use only if necessary, can be slow)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_StockLifeCycle
            // 
            this.baseCombo_StockLifeCycle.DataSource = null;
            this.baseCombo_StockLifeCycle.DisplayMember = "";
            this.baseCombo_StockLifeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_StockLifeCycle.Location = new System.Drawing.Point(355, 270);
            this.baseCombo_StockLifeCycle.Name = "baseCombo_StockLifeCycle";
            this.baseCombo_StockLifeCycle.ReadOnly = false;
            this.baseCombo_StockLifeCycle.Size = new System.Drawing.Size(262, 21);
            this.baseCombo_StockLifeCycle.TabIndex = 33;
            this.baseCombo_StockLifeCycle.ValueMember = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(534, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 13);
            this.label14.TabIndex = 25;
            this.label14.Text = "Understocked Months";
            // 
            // quantityEdit_UnderStockedMonths
            // 
            this.quantityEdit_UnderStockedMonths.Location = new System.Drawing.Point(534, 94);
            this.quantityEdit_UnderStockedMonths.Name = "quantityEdit_UnderStockedMonths";
            this.quantityEdit_UnderStockedMonths.Size = new System.Drawing.Size(144, 20);
            this.quantityEdit_UnderStockedMonths.TabIndex = 26;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.SystemColors.Info;
            this.label15.Location = new System.Drawing.Point(505, 97);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(23, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "OR";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.SystemColors.Info;
            this.label16.Location = new System.Drawing.Point(355, 52);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(319, 26);
            this.label16.TabIndex = 21;
            this.label16.Text = "Sales over the past 6 months are used to find the Months of Cover\r\nusing On Hand" +
    "+On Order divided by Average Monthly Sales.";
            // 
            // baseCombo_StockPolicy
            // 
            this.baseCombo_StockPolicy.DataSource = null;
            this.baseCombo_StockPolicy.DisplayMember = "";
            this.baseCombo_StockPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_StockPolicy.Location = new System.Drawing.Point(355, 321);
            this.baseCombo_StockPolicy.Name = "baseCombo_StockPolicy";
            this.baseCombo_StockPolicy.ReadOnly = false;
            this.baseCombo_StockPolicy.Size = new System.Drawing.Size(139, 21);
            this.baseCombo_StockPolicy.TabIndex = 35;
            this.baseCombo_StockPolicy.ValueMember = "";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(355, 301);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(139, 20);
            this.label17.TabIndex = 34;
            this.label17.Text = "Stock Policy";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_HasBinLocation
            // 
            this.switchEdit_HasBinLocation.Location = new System.Drawing.Point(477, 348);
            this.switchEdit_HasBinLocation.Name = "switchEdit_HasBinLocation";
            this.switchEdit_HasBinLocation.Size = new System.Drawing.Size(140, 20);
            this.switchEdit_HasBinLocation.TabIndex = 36;
            this.switchEdit_HasBinLocation.Text = "Stock Has Bin Location";
            this.switchEdit_HasBinLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchEdit_HasBinLocation.UseVisualStyleBackColor = true;
            // 
            // stockListLookup1
            // 
            this.stockListLookup1.IntValue = 0;
            this.stockListLookup1.Location = new System.Drawing.Point(9, 241);
            this.stockListLookup1.Name = "stockListLookup1";
            this.stockListLookup1.ReadOnly = false;
            this.stockListLookup1.Size = new System.Drawing.Size(282, 20);
            this.stockListLookup1.TabIndex = 11;
            this.stockListLookup1.Value = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 224);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 13);
            this.label18.TabIndex = 10;
            this.label18.Text = "Stock List";
            // 
            // switchEdit_BelowStockBranchMaxQuantity
            // 
            this.switchEdit_BelowStockBranchMaxQuantity.Location = new System.Drawing.Point(359, 385);
            this.switchEdit_BelowStockBranchMaxQuantity.Name = "switchEdit_BelowStockBranchMaxQuantity";
            this.switchEdit_BelowStockBranchMaxQuantity.Size = new System.Drawing.Size(258, 20);
            this.switchEdit_BelowStockBranchMaxQuantity.TabIndex = 38;
            this.switchEdit_BelowStockBranchMaxQuantity.Text = "Below Stock Branch Max Quantity";
            this.switchEdit_BelowStockBranchMaxQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchEdit_BelowStockBranchMaxQuantity.UseVisualStyleBackColor = true;
            // 
            // switchEdit_AboveStockBranchMaxQuantity
            // 
            this.switchEdit_AboveStockBranchMaxQuantity.Location = new System.Drawing.Point(358, 405);
            this.switchEdit_AboveStockBranchMaxQuantity.Name = "switchEdit_AboveStockBranchMaxQuantity";
            this.switchEdit_AboveStockBranchMaxQuantity.Size = new System.Drawing.Size(258, 20);
            this.switchEdit_AboveStockBranchMaxQuantity.TabIndex = 39;
            this.switchEdit_AboveStockBranchMaxQuantity.Text = "Above Stock Branch Max Quantity";
            this.switchEdit_AboveStockBranchMaxQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchEdit_AboveStockBranchMaxQuantity.UseVisualStyleBackColor = true;
            // 
            // switchEdit_BelowReorderLevel
            // 
            this.switchEdit_BelowReorderLevel.AutoSize = true;
            this.switchEdit_BelowReorderLevel.Location = new System.Drawing.Point(467, 368);
            this.switchEdit_BelowReorderLevel.Name = "switchEdit_BelowReorderLevel";
            this.switchEdit_BelowReorderLevel.Size = new System.Drawing.Size(150, 17);
            this.switchEdit_BelowReorderLevel.TabIndex = 37;
            this.switchEdit_BelowReorderLevel.Text = "At or Below Reorder Level";
            this.switchEdit_BelowReorderLevel.UseVisualStyleBackColor = true;
            // 
            // StockManagementReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 479);
            this.Controls.Add(this.switchEdit_BelowReorderLevel);
            this.Controls.Add(this.switchEdit_AboveStockBranchMaxQuantity);
            this.Controls.Add(this.switchEdit_BelowStockBranchMaxQuantity);
            this.Controls.Add(this.stockListLookup1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.switchEdit_HasBinLocation);
            this.Controls.Add(this.baseCombo_StockPolicy);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.quantityEdit_UnderStockedMonths);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.baseCombo_StockLifeCycle);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.dateEdit_LastSoldBefore);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lkupStock);
            this.Controls.Add(this.lkupDiscountGroup);
            this.Controls.Add(this.cmbOrder);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.switchEdit_StockAtAllBranches);
            this.Controls.Add(this.edtValueOver);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.edtOverstocked);
            this.Controls.Add(this.swedtOrderOnly);
            this.Controls.Add(this.lkupStopBinLocation);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lkupStartBinLocation);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupPayableAccount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.lkupStockCategory);
            this.Controls.Add(this.lkupStockGroup);
            this.Name = "StockManagementReportEdit";
            this.Text = "Stock Management Report";
            this.Controls.SetChildIndex(this.lkupStockGroup, 0);
            this.Controls.SetChildIndex(this.lkupStockCategory, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupPayableAccount, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.lkupStartBinLocation, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lkupStopBinLocation, 0);
            this.Controls.SetChildIndex(this.swedtOrderOnly, 0);
            this.Controls.SetChildIndex(this.edtOverstocked, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.edtValueOver, 0);
            this.Controls.SetChildIndex(this.switchEdit_StockAtAllBranches, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.cmbOrder, 0);
            this.Controls.SetChildIndex(this.lkupDiscountGroup, 0);
            this.Controls.SetChildIndex(this.lkupStock, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.dateEdit_LastSoldBefore, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.baseCombo_StockLifeCycle, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.quantityEdit_UnderStockedMonths, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.baseCombo_StockPolicy, 0);
            this.Controls.SetChildIndex(this.switchEdit_HasBinLocation, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.stockListLookup1, 0);
            this.Controls.SetChildIndex(this.switchEdit_BelowStockBranchMaxQuantity, 0);
            this.Controls.SetChildIndex(this.switchEdit_AboveStockBranchMaxQuantity, 0);
            this.Controls.SetChildIndex(this.switchEdit_BelowReorderLevel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


    }
}
