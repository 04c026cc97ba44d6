/*
 * A report form that collects filters for the payable rebate validation report. The filters are an
 * invoice date range, a payable account, branch, discount group, stock group and stock, five
 * rebate-type switches and a summary-only switch. HandleAccept passes them, in a fixed order, to
 * the report's Init method and then previews the report. Any error is shown in the status strip.
 */
using System;
using System.Windows.Forms;
using Veldazo.Report;
using Veldazo;

namespace Veldazo
{
    public class PayableRebateValidationReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label13;
        private DateRangeEdit DateRangeEdit;
        private System.Windows.Forms.Label label1;
        private PayableAccountLookUp payableAccountLookUp1;
        private BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label2;
        private DiscountGroupLookUp discountGroupLookUp1;
        private System.Windows.Forms.Label label3;
        private StockGroupLookUp stockGroupLookUp1;
        private System.Windows.Forms.Label label4;
        private StockLookUp stockLookUp1;
        private System.Windows.Forms.Label label5;
        private SwitchEdit switchEdit_PrimaryRebate;
        private SwitchEdit switchEdit_UnqualifiedRebate;
        private SwitchEdit switchEdit_QualifiedRebate;
        private SwitchEdit switchEdit_MarketingRebate;
        private SwitchEdit switchEdit_PointsRebate;
        private SwitchEdit switchEdit_SummaryOnly;




        //--constructor

        public PayableRebateValidationReportEdit()
        {
            InitializeComponent();
        }

        public override bool HandleAccept()
        {
            try
            {
                // The report uses the range's ActualBeginDate and ActualEndDate, not the raw
                // values typed in.
                DateRange dateRange = DateRangeEdit.DateRange;

                PayableRebateValidationReport report = new PayableRebateValidationReport();

                // The arguments are positional, so their order must match Init's parameters
                // exactly. Swapping two of the bool switches would compile but filter on the wrong
                // rebate type. An empty lookup passes its default of 0.
                report.Init(
                    dateRange.ActualBeginDate,
                    dateRange.ActualEndDate,
                    payableAccountLookUp1.IntValue,
                    branchLookUp1.IntValue,
                    discountGroupLookUp1.IntValue,
                    stockGroupLookUp1.IntValue,
                    stockLookUp1.IntValue,
                    switchEdit_PrimaryRebate.Checked,
                    switchEdit_UnqualifiedRebate.Checked,
                    switchEdit_QualifiedRebate.Checked,
                    switchEdit_MarketingRebate.Checked,
                    switchEdit_PointsRebate.Checked,
                    switchEdit_SummaryOnly.Checked);

                report.ShowPreview();
            }
            catch (Exception exception)
            {
                // A failure while building or previewing the report is shown in the status strip
                // and not thrown.
                StatusStripText = exception.Message;
            }

            // Returns false on both success and failure, while HandleCancel returns true.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit dispose, not when called
            // from finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label13 = new System.Windows.Forms.Label();
            this.DateRangeEdit = new Veldazo.DateRangeEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.stockGroupLookUp1 = new Veldazo.StockGroupLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.stockLookUp1 = new Veldazo.StockLookUp();
            this.label5 = new System.Windows.Forms.Label();
            this.switchEdit_PrimaryRebate = new Veldazo.SwitchEdit();
            this.switchEdit_UnqualifiedRebate = new Veldazo.SwitchEdit();
            this.switchEdit_QualifiedRebate = new Veldazo.SwitchEdit();
            this.switchEdit_MarketingRebate = new Veldazo.SwitchEdit();
            this.switchEdit_PointsRebate = new Veldazo.SwitchEdit();
            this.switchEdit_SummaryOnly = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(551, 352);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(451, 352);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 49);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(171, 20);
            this.label13.TabIndex = 2;
            this.label13.Text = "Invoice Date Range";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // DateRangeEdit
            // 
            this.DateRangeEdit.Location = new System.Drawing.Point(12, 69);
            this.DateRangeEdit.Name = "DateRangeEdit";
            this.DateRangeEdit.Size = new System.Drawing.Size(171, 60);
            this.DateRangeEdit.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(420, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Payable Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(12, 29);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(420, 20);
            this.payableAccountLookUp1.TabIndex = 1;
            this.payableAccountLookUp1.Value = ((object)(0));
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(12, 159);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(270, 20);
            this.branchLookUp1.TabIndex = 103;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(270, 20);
            this.label2.TabIndex = 104;
            this.label2.Text = "Invoice Branch";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // discountGroupLookUp1
            // 
            this.discountGroupLookUp1.IntValue = 0;
            this.discountGroupLookUp1.Location = new System.Drawing.Point(12, 210);
            this.discountGroupLookUp1.Name = "discountGroupLookUp1";
            this.discountGroupLookUp1.ReadOnly = false;
            this.discountGroupLookUp1.Size = new System.Drawing.Size(270, 20);
            this.discountGroupLookUp1.TabIndex = 105;
            this.discountGroupLookUp1.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(193, 20);
            this.label3.TabIndex = 106;
            this.label3.Text = "Discount Group";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockGroupLookUp1
            // 
            this.stockGroupLookUp1.IntValue = 0;
            this.stockGroupLookUp1.Location = new System.Drawing.Point(12, 261);
            this.stockGroupLookUp1.Name = "stockGroupLookUp1";
            this.stockGroupLookUp1.ReadOnly = false;
            this.stockGroupLookUp1.Size = new System.Drawing.Size(270, 20);
            this.stockGroupLookUp1.TabIndex = 107;
            this.stockGroupLookUp1.Value = ((object)(0));
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 238);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(193, 20);
            this.label4.TabIndex = 108;
            this.label4.Text = "Stock  Group";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Location = new System.Drawing.Point(12, 308);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new System.Drawing.Size(420, 20);
            this.stockLookUp1.TabIndex = 109;
            this.stockLookUp1.Value = ((object)(0));
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(9, 284);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(193, 20);
            this.label5.TabIndex = 110;
            this.label5.Text = "Stock  ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_PrimaryRebate
            // 
            this.switchEdit_PrimaryRebate.AutoSize = true;
            this.switchEdit_PrimaryRebate.Location = new System.Drawing.Point(497, 64);
            this.switchEdit_PrimaryRebate.Name = "switchEdit_PrimaryRebate";
            this.switchEdit_PrimaryRebate.Size = new System.Drawing.Size(98, 17);
            this.switchEdit_PrimaryRebate.TabIndex = 111;
            this.switchEdit_PrimaryRebate.Text = "Primary Rebate";
            this.switchEdit_PrimaryRebate.UseVisualStyleBackColor = true;
            // 
            // switchEdit_UnqualifiedRebate
            // 
            this.switchEdit_UnqualifiedRebate.AutoSize = true;
            this.switchEdit_UnqualifiedRebate.Location = new System.Drawing.Point(478, 98);
            this.switchEdit_UnqualifiedRebate.Name = "switchEdit_UnqualifiedRebate";
            this.switchEdit_UnqualifiedRebate.Size = new System.Drawing.Size(117, 17);
            this.switchEdit_UnqualifiedRebate.TabIndex = 112;
            this.switchEdit_UnqualifiedRebate.Text = "Unqualified Rebate";
            this.switchEdit_UnqualifiedRebate.UseVisualStyleBackColor = true;
            // 
            // switchEdit_QualifiedRebate
            // 
            this.switchEdit_QualifiedRebate.AutoSize = true;
            this.switchEdit_QualifiedRebate.Location = new System.Drawing.Point(490, 132);
            this.switchEdit_QualifiedRebate.Name = "switchEdit_QualifiedRebate";
            this.switchEdit_QualifiedRebate.Size = new System.Drawing.Size(105, 17);
            this.switchEdit_QualifiedRebate.TabIndex = 113;
            this.switchEdit_QualifiedRebate.Text = "Qualified Rebate";
            this.switchEdit_QualifiedRebate.UseVisualStyleBackColor = true;
            // 
            // switchEdit_MarketingRebate
            // 
            this.switchEdit_MarketingRebate.AutoSize = true;
            this.switchEdit_MarketingRebate.Location = new System.Drawing.Point(484, 166);
            this.switchEdit_MarketingRebate.Name = "switchEdit_MarketingRebate";
            this.switchEdit_MarketingRebate.Size = new System.Drawing.Size(111, 17);
            this.switchEdit_MarketingRebate.TabIndex = 114;
            this.switchEdit_MarketingRebate.Text = "Marketing Rebate";
            this.switchEdit_MarketingRebate.UseVisualStyleBackColor = true;
            // 
            // switchEdit_PointsRebate
            // 
            this.switchEdit_PointsRebate.AutoSize = true;
            this.switchEdit_PointsRebate.Location = new System.Drawing.Point(502, 200);
            this.switchEdit_PointsRebate.Name = "switchEdit_PointsRebate";
            this.switchEdit_PointsRebate.Size = new System.Drawing.Size(93, 17);
            this.switchEdit_PointsRebate.TabIndex = 115;
            this.switchEdit_PointsRebate.Text = "Points Rebate";
            this.switchEdit_PointsRebate.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SummaryOnly
            // 
            this.switchEdit_SummaryOnly.AutoSize = true;
            this.switchEdit_SummaryOnly.Location = new System.Drawing.Point(502, 308);
            this.switchEdit_SummaryOnly.Name = "switchEdit_SummaryOnly";
            this.switchEdit_SummaryOnly.Size = new System.Drawing.Size(93, 17);
            this.switchEdit_SummaryOnly.TabIndex = 116;
            this.switchEdit_SummaryOnly.Text = "Summary Only";
            this.switchEdit_SummaryOnly.UseVisualStyleBackColor = true;
            // 
            // PayableRebateValidationReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 399);
            this.Controls.Add(this.switchEdit_SummaryOnly);
            this.Controls.Add(this.switchEdit_PointsRebate);
            this.Controls.Add(this.switchEdit_MarketingRebate);
            this.Controls.Add(this.switchEdit_QualifiedRebate);
            this.Controls.Add(this.switchEdit_UnqualifiedRebate);
            this.Controls.Add(this.switchEdit_PrimaryRebate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.stockLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.stockGroupLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.discountGroupLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.DateRangeEdit);
            this.Name = "PayableRebateValidationReportEdit";
            this.Text = "Payable Rebate Validation Report";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.DateRangeEdit, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.discountGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.stockLookUp1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.switchEdit_PrimaryRebate, 0);
            this.Controls.SetChildIndex(this.switchEdit_UnqualifiedRebate, 0);
            this.Controls.SetChildIndex(this.switchEdit_QualifiedRebate, 0);
            this.Controls.SetChildIndex(this.switchEdit_MarketingRebate, 0);
            this.Controls.SetChildIndex(this.switchEdit_PointsRebate, 0);
            this.Controls.SetChildIndex(this.switchEdit_SummaryOnly, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
