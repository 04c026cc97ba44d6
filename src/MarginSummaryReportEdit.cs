/*
 * Collects ordering and filter choices for the margin summary report, copies them onto a
 * MarginSummaryReport and opens its preview. The constructor builds the controls, fills both order
 * combos from the report's enums with preset defaults, and, outside design mode, checks the user's
 * security role through the stock service. HandleAccept reads each input control into the report,
 * then calls Init before ShowPreview, and shows any exception message on the status strip.
 * HandleAccept returns false whether or not the preview succeeds, while HandleCancel returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
    public class MarginSummaryReportEdit : BaseReportForm
    {
        /// <summary>
        /// Created in InitializeComponent and disposed by Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case so the base form still releases its own resources.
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
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.baseCombo_ReportOrder2 = new Veldazo.BaseCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.stockCategoryLookUp1 = new Veldazo.StockCategoryLookUp();
            this.stockGroupLookUp1 = new Veldazo.StockGroupLookUp();
            this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.switchEdit_IsLinkedToNationalPriceFile = new Veldazo.SwitchEdit();
            this.switchEdit_IsNotLinkedToNationalPriceFile = new Veldazo.SwitchEdit();
            this.switchEdit_IncludeStandardCost = new Veldazo.SwitchEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.stockListLookup1 = new Veldazo.StockListLookup();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(356, 357);
            this.button_Cancel.TabIndex = 18;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(250, 357);
            this.button_Accept.TabIndex = 17;
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(27, 25);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(121, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            // 
            // baseCombo_ReportOrder2
            // 
            this.baseCombo_ReportOrder2.DataSource = null;
            this.baseCombo_ReportOrder2.DisplayMember = "";
            this.baseCombo_ReportOrder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_ReportOrder2.Location = new System.Drawing.Point(192, 25);
            this.baseCombo_ReportOrder2.Name = "baseCombo_ReportOrder2";
            this.baseCombo_ReportOrder2.ReadOnly = false;
            this.baseCombo_ReportOrder2.Size = new System.Drawing.Size(121, 21);
            this.baseCombo_ReportOrder2.TabIndex = 3;
            this.baseCombo_ReportOrder2.ValueMember = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(199, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Report Order 2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Stock Category";
            // 
            // stockCategoryLookUp1
            // 
            this.stockCategoryLookUp1.IntValue = 0;
            this.stockCategoryLookUp1.Location = new System.Drawing.Point(27, 83);
            this.stockCategoryLookUp1.Name = "stockCategoryLookUp1";
            this.stockCategoryLookUp1.ReadOnly = false;
            this.stockCategoryLookUp1.Size = new System.Drawing.Size(289, 20);
            this.stockCategoryLookUp1.TabIndex = 5;
            this.stockCategoryLookUp1.Value = ((object)(0));
            // 
            // stockGroupLookUp1
            // 
            this.stockGroupLookUp1.IntValue = 0;
            this.stockGroupLookUp1.Location = new System.Drawing.Point(27, 132);
            this.stockGroupLookUp1.Name = "stockGroupLookUp1";
            this.stockGroupLookUp1.ReadOnly = false;
            this.stockGroupLookUp1.Size = new System.Drawing.Size(289, 20);
            this.stockGroupLookUp1.TabIndex = 7;
            this.stockGroupLookUp1.Value = ((object)(0));
            // 
            // discountGroupLookUp1
            // 
            this.discountGroupLookUp1.IntValue = 0;
            this.discountGroupLookUp1.Location = new System.Drawing.Point(27, 181);
            this.discountGroupLookUp1.Name = "discountGroupLookUp1";
            this.discountGroupLookUp1.ReadOnly = false;
            this.discountGroupLookUp1.Size = new System.Drawing.Size(289, 20);
            this.discountGroupLookUp1.TabIndex = 9;
            this.discountGroupLookUp1.Value = ((object)(0));
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(27, 279);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(286, 20);
            this.payableAccountLookUp1.TabIndex = 13;
            this.payableAccountLookUp1.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Stock Group";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Discount Group";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 258);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Preferred Supplier";
            // 
            // switchEdit_IsLinkedToNationalPriceFile
            // 
            this.switchEdit_IsLinkedToNationalPriceFile.AutoSize = true;
            this.switchEdit_IsLinkedToNationalPriceFile.Location = new System.Drawing.Point(27, 315);
            this.switchEdit_IsLinkedToNationalPriceFile.Name = "switchEdit_IsLinkedToNationalPriceFile";
            this.switchEdit_IsLinkedToNationalPriceFile.Size = new System.Drawing.Size(169, 17);
            this.switchEdit_IsLinkedToNationalPriceFile.TabIndex = 14;
            this.switchEdit_IsLinkedToNationalPriceFile.Text = "Is Linked to National Price File";
            this.switchEdit_IsLinkedToNationalPriceFile.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IsNotLinkedToNationalPriceFile
            // 
            this.switchEdit_IsNotLinkedToNationalPriceFile.AutoSize = true;
            this.switchEdit_IsNotLinkedToNationalPriceFile.Location = new System.Drawing.Point(205, 315);
            this.switchEdit_IsNotLinkedToNationalPriceFile.Name = "switchEdit_IsNotLinkedToNationalPriceFile";
            this.switchEdit_IsNotLinkedToNationalPriceFile.Size = new System.Drawing.Size(189, 17);
            this.switchEdit_IsNotLinkedToNationalPriceFile.TabIndex = 15;
            this.switchEdit_IsNotLinkedToNationalPriceFile.Text = "Is Not Linked to National Price File";
            this.switchEdit_IsNotLinkedToNationalPriceFile.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IncludeStandardCost
            // 
            this.switchEdit_IncludeStandardCost.AutoSize = true;
            this.switchEdit_IncludeStandardCost.Location = new System.Drawing.Point(65, 338);
            this.switchEdit_IncludeStandardCost.Name = "switchEdit_IncludeStandardCost";
            this.switchEdit_IncludeStandardCost.Size = new System.Drawing.Size(131, 17);
            this.switchEdit_IncludeStandardCost.TabIndex = 16;
            this.switchEdit_IncludeStandardCost.Text = "Include Standard Cost";
            this.switchEdit_IncludeStandardCost.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 209);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Stock List";
            // 
            // stockListLookup1
            // 
            this.stockListLookup1.IntValue = 0;
            this.stockListLookup1.Location = new System.Drawing.Point(27, 230);
            this.stockListLookup1.Name = "stockListLookup1";
            this.stockListLookup1.ReadOnly = false;
            this.stockListLookup1.Size = new System.Drawing.Size(286, 20);
            this.stockListLookup1.TabIndex = 11;
            this.stockListLookup1.Value = ((object)(0));
            // 
            // MarginSummaryReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 404);
            this.Controls.Add(this.stockListLookup1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.switchEdit_IncludeStandardCost);
            this.Controls.Add(this.switchEdit_IsNotLinkedToNationalPriceFile);
            this.Controls.Add(this.switchEdit_IsLinkedToNationalPriceFile);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.discountGroupLookUp1);
            this.Controls.Add(this.stockGroupLookUp1);
            this.Controls.Add(this.stockCategoryLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.baseCombo_ReportOrder2);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.label1);
            this.Name = "MarginSummaryReportEdit";
            this.Text = "Margin Summary Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.baseCombo_ReportOrder2, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.stockCategoryLookUp1, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.discountGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.switchEdit_IsLinkedToNationalPriceFile, 0);
            this.Controls.SetChildIndex(this.switchEdit_IsNotLinkedToNationalPriceFile, 0);
            this.Controls.SetChildIndex(this.switchEdit_IncludeStandardCost, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.stockListLookup1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion

        /// <summary>
        /// These controls stay null until InitializeComponent creates them, and each lookup starts
        /// with IntValue 0.
        /// </summary>
        BaseCombo cmbReportOrder;
        System.Windows.Forms.Label label1;
        BaseCombo baseCombo_ReportOrder2;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.Label label2;
        StockCategoryLookUp stockCategoryLookUp1;
        StockGroupLookUp stockGroupLookUp1;
        DiscountGroupLookUp discountGroupLookUp1;
        PayableAccountLookUp payableAccountLookUp1;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label5;
        /// <summary>
        /// The linked and not-linked switches are two separate flags passed unchanged to the
        /// report, so both can be checked, or neither.
        /// </summary>
        SwitchEdit switchEdit_IsLinkedToNationalPriceFile;
        SwitchEdit switchEdit_IsNotLinkedToNationalPriceFile;
        SwitchEdit switchEdit_IncludeStandardCost;
        System.Windows.Forms.Label label7;
        StockListLookup stockListLookup1;

        public MarginSummaryReportEdit()
        {
            // Must run first, because the combos filled on the next lines do not exist before this
            // call.
            InitializeComponent();
            cmbReportOrder.InitialiseComboUsingEnum(typeof(MarginSummaryReport.enumReportOrder), MarginSummaryReport.enumReportOrder.SelectedReportOrder);
            baseCombo_ReportOrder2.InitialiseComboUsingEnum(typeof(MarginSummaryReport.enumReportOrder2), MarginSummaryReport.enumReportOrder2.None);

            // Skips the service calls when the form is hosted by the designer.
            if (!this.DesignMode)
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR m = stockService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(m.StockMarginSummaryReportSecurityRole);
            }
        }

        #region SaveChanges Methods

        public override bool HandleAccept()
        {
            try
            {
                // The finally block restores the default cursor even if building or previewing the
                // report throws.
                this.Cursor = Cursors.WaitCursor;
                MarginSummaryReport marginSummaryReport = new MarginSummaryReport();
                marginSummaryReport.ReportOrder = (MarginSummaryReport.enumReportOrder)this.cmbReportOrder.SelectedValue;
                marginSummaryReport.ReportOrder2 = (MarginSummaryReport.enumReportOrder2)this.baseCombo_ReportOrder2.SelectedValue;
                // Each lookup passes its IntValue unchanged, so an untouched lookup sends 0.
                marginSummaryReport.PreferredPayableAccountOid = payableAccountLookUp1.IntValue;
                marginSummaryReport.IsLinkedToGarleRixFile = switchEdit_IsLinkedToNationalPriceFile.Checked;
                marginSummaryReport.IsNotLinkedToGarleRixFile = switchEdit_IsNotLinkedToNationalPriceFile.Checked;
                marginSummaryReport.IncludePowerbaseCost = switchEdit_IncludeStandardCost.Checked;
                marginSummaryReport.StockCategoryOid = stockCategoryLookUp1.IntValue;
                marginSummaryReport.StockGroupOid = stockGroupLookUp1.IntValue;
                marginSummaryReport.DiscountGroupOid = discountGroupLookUp1.IntValue;
                marginSummaryReport.StockListOid = stockListLookup1.IntValue;

                // Init is called before ShowPreview, so the preview is built with the values set
                // above.
                marginSummaryReport.Init();
                marginSummaryReport.ShowPreview();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, and the method still returns false.
                StatusStripText = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            bool ret = false;

            try
            {
                // Cancel always reports success.
                ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                StatusStripText = ex.Message;
            }

            return ret;
        }

        #endregion
    }
}
