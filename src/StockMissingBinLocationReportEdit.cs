/*
 * Builds and previews the stock missing bin location report from a chosen report order, a
 * detail-only switch and a branch. The constructor fills the order combo from the report's order
 * enum. At run time it also checks the user against the stock manager's report security role and
 * restricts the branch lookup to reporting branches. HandleAccept copies the three choices into
 * the report, calls Init, then ShowPreview. Failures appear as status strip text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
    public class StockMissingBinLocationReportEdit : BaseReportForm
    {
        private IContainer components;
        private Label label1;
        private BaseCombo cmbReportOrder;
        private SwitchEdit swedtDetailOnly;
        private BranchLookUp lkupBranch;
        private Label label2;

        public StockMissingBinLocationReportEdit()
        {
            InitializeComponent();
            // Fills the order combo from the report's enum and preselects StockGroup.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(StockMissingBinLocationReport.enumReportOrder), StockMissingBinLocationReport.enumReportOrder.StockGroup);

            if (!DesignMode)
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                // The role to check is read from the stock manager record before the form is
                // shown.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.ReportSecurityRole);
                lkupBranch.RestrictStaffReportingBranch = true;
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                StockMissingBinLocationReport report = new StockMissingBinLocationReport();
                // The lookup starts at 0, and that value is passed through to the report
                // unchanged.
                report.BranchOid = lkupBranch.IntValue;
                // This cast depends on the combo having been filled from enumReportOrder in the
                // constructor.
                report.ReportOrder = (StockMissingBinLocationReport.enumReportOrder) cmbReportOrder.SelectedValue;
                report.DetailOnly = swedtDetailOnly.Checked;
                // The properties must be set before Init, and Init must run before ShowPreview.
                report.Init();
                report.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Returns false after both a successful preview and a failure.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            label1 = new Label();
            cmbReportOrder = new BaseCombo();
            swedtDetailOnly = new SwitchEdit();
            lkupBranch = new BranchLookUp();
            label2 = new Label();
            SuspendLayout();
            // 
            // button_Cancel
            // 
            button_Cancel.Location = new Point(380, 203);
            // 
            // button_Accept
            // 
            button_Accept.Location = new Point(274, 203);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(48, 39);
            label1.Name = "label1";
            label1.Size = new Size(68, 13);
            label1.TabIndex = 103;
            label1.Text = "Report Order";
            // 
            // cmbReportOrder
            // 
            cmbReportOrder.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbReportOrder.Location = new Point(51, 55);
            cmbReportOrder.Name = "cmbReportOrder";
            cmbReportOrder.Size = new Size(175, 21);
            cmbReportOrder.TabIndex = 104;
            // 
            // swedtDetailOnly
            // 
            swedtDetailOnly.AutoSize = true;
            swedtDetailOnly.Location = new Point(269, 57);
            swedtDetailOnly.Name = "swedtDetailOnly";
            swedtDetailOnly.Size = new Size(105, 17);
            swedtDetailOnly.TabIndex = 105;
            swedtDetailOnly.Text = "Detail Lines Only";
            swedtDetailOnly.UseVisualStyleBackColor = true;
            // 
            // lkupBranch
            // 
            lkupBranch.IntValue = 0;
            lkupBranch.Location = new Point(51, 118);
            lkupBranch.Name = "lkupBranch";
            lkupBranch.ReadOnly = false;
            lkupBranch.Size = new Size(323, 20);
            lkupBranch.TabIndex = 106;
            lkupBranch.Value = ((object) (0));
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(48, 102);
            label2.Name = "label2";
            label2.Size = new Size(41, 13);
            label2.TabIndex = 107;
            label2.Text = "Branch";
            // 
            // StockMissingBinLocationReportEdit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(492, 250);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(cmbReportOrder);
            Controls.Add(swedtDetailOnly);
            Controls.Add(lkupBranch);
            Name = "StockMissingBinLocationReportEdit";
            Text = "Stock Missing Bin Location Report";
            Controls.SetChildIndex(lkupBranch, 0);
            Controls.SetChildIndex(swedtDetailOnly, 0);
            Controls.SetChildIndex(cmbReportOrder, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(button_Accept, 0);
            Controls.SetChildIndex(button_Cancel, 0);
            Controls.SetChildIndex(label2, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
