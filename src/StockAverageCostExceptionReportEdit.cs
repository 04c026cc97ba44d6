/*
 * Collects the options for the stock average cost exception report and opens a preview of it. The
 * constructor fills the report order and comparison combos from the report's enums with defaults.
 * Outside design mode it checks the user against the average cost exception role read from the
 * stock manager record, and limits branch choices to the staff reporting branches. On accept it
 * requires at least one nonzero percentage, copies every input onto a new report, initialises the
 * report and previews it. The form stays open afterwards so the user can run it again with other
 * settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infrastructure;
using InfrastructureUI;

using Veldazo.Report.Common;
using Veldazo.Report;

using DevExpress.XtraReports;

namespace Veldazo
{
	/// <summary>
	/// edit Stock Average Cost Exception Report
	/// </summary>
    public class StockAverageCostExceptionReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        private BaseCombo cmbReportOrder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BranchLookUp lkupBranch;
        private BaseCombo cmbCompareAgainst;
        private System.Windows.Forms.Label label3;
        private PercentEdit edtDrop;
        private PercentEdit edtIncrease;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.cmbCompareAgainst = new Veldazo.BaseCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.edtDrop = new Veldazo.PercentEdit();
            this.edtIncrease = new Veldazo.PercentEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(380, 226);
            this.button_Cancel.TabIndex = 7;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(274, 226);
            this.button_Accept.TabIndex = 6;
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(45, 45);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.Size = new System.Drawing.Size(251, 21);
            this.cmbReportOrder.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Report Order";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 105;
            this.label2.Text = "Branch";
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(45, 85);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(311, 20);
            this.lkupBranch.TabIndex = 2;
            this.lkupBranch.Value = 0;
            // 
            // cmbCompareAgainst
            // 
            this.cmbCompareAgainst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompareAgainst.Location = new System.Drawing.Point(45, 124);
            this.cmbCompareAgainst.Name = "cmbCompareAgainst";
            this.cmbCompareAgainst.Size = new System.Drawing.Size(251, 21);
            this.cmbCompareAgainst.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(228, 13);
            this.label3.TabIndex = 108;
            this.label3.Text = "Compare Current Branch Average Cost Against";
            // 
            // edtDrop
            // 
            this.edtDrop.Location = new System.Drawing.Point(45, 181);
            this.edtDrop.Name = "edtDrop";
            this.edtDrop.Size = new System.Drawing.Size(119, 20);
            this.edtDrop.TabIndex = 4;
            // 
            // edtIncrease
            // 
            this.edtIncrease.Location = new System.Drawing.Point(237, 181);
            this.edtIncrease.Name = "edtIncrease";
            this.edtIncrease.Size = new System.Drawing.Size(119, 20);
            this.edtIncrease.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 111;
            this.label4.Text = "% Drop";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(234, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 112;
            this.label5.Text = "% Increase";
            // 
            // StockAverageCostExceptionReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 273);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edtIncrease);
            this.Controls.Add(this.edtDrop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbCompareAgainst);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.label1);
            this.Name = "StockAverageCostExceptionReportEdit";
            this.Text = "Stock Average Cost Exception Report";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.cmbCompareAgainst, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.edtDrop, 0);
            this.Controls.SetChildIndex(this.edtIncrease, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public StockAverageCostExceptionReportEdit() : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

           
            // HandleAccept casts SelectedValue straight back to these enum types, so both combos
            // must be filled from these enums and always hold a selection.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(StockAverageCostExceptionReport.enumReportOrder), StockAverageCostExceptionReport.enumReportOrder.StockCodeBrandDescription);
            cmbCompareAgainst.InitialiseComboUsingEnum(typeof(StockAverageCostExceptionReport.enumCompareAgainst), StockAverageCostExceptionReport.enumCompareAgainst.AnyOtherBranch);

            // Service calls are skipped when the form is hosted in the designer.
            if (!DesignMode)
            {

                //security
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.AverageCostExceptionReportSecurityRole);
                
                lkupBranch.RestrictStaffReportingBranch = true;

            }

        }

        public override bool HandleAccept()
        {
            try
            {
                // The run is rejected only when both thresholds are zero, so a drop of 10 with an
                // increase of 0 is accepted.
                if (edtDrop.DecimalValue == 0 && edtIncrease.DecimalValue == 0) {
                    edtDrop.Focus();
                    // Focus moves to the drop field before the throw, and the catch below shows
                    // the message in the status strip.
                    throw new System.Exception("Must enter either/both a % Drop or Increase");
                }

                Cursor = Cursors.WaitCursor;
                StockAverageCostExceptionReport report = new StockAverageCostExceptionReport();
                report.ReportOrder = (StockAverageCostExceptionReport.enumReportOrder)cmbReportOrder.SelectedValue;
                report.BranchOid = lkupBranch.IntValue;
                report.CompareAgainst = (StockAverageCostExceptionReport.enumCompareAgainst)cmbCompareAgainst.SelectedValue;
                report.PctDrop = edtDrop.DecimalValue;
                report.PctIncrease = edtIncrease.DecimalValue;
                // Init runs only after every property is set, and before the preview is shown.
                report.Init();

                report.ShowPreview();

            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                // The finally block restores the cursor even when validation throws before the
                // wait cursor is set.
                Cursor = Cursors.Default;
            }
            // Returning false keeps the dialog open after a preview or an error.
            return false;
        }


        public override bool HandleCancel()
        {
            return true;
        }
    }
}
