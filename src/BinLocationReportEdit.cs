/*
 * Collects an active switch and a start/end bin location range, then on accept builds a
 * BinLocationReport from them and opens its preview. The constructor first checks that the user
 * holds the stock manager's report security role. Any error goes to the status strip, and
 * HandleAccept always returns false, while HandleCancel always returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
    public class BinLocationReportEdit : BaseReportForm
    {
        private IContainer components = null;
        private SwitchEdit switchEdit1;
        private BinLocationLookUp lkupEndBinLocation;
        private BinLocationLookUp lkupStartBinLocation;
        private Label label1;
        private Label label3;
        private Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.switchEdit1 = new Veldazo.SwitchEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupEndBinLocation = new Veldazo.BinLocationLookUp();
            this.lkupStartBinLocation = new Veldazo.BinLocationLookUp();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(386, 161);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(286, 161);
            // 
            // switchEdit1
            // 
            this.switchEdit1.AutoSize = true;
            this.switchEdit1.Location = new System.Drawing.Point(15, 25);
            this.switchEdit1.Name = "switchEdit1";
            this.switchEdit1.Size = new System.Drawing.Size(56, 17);
            this.switchEdit1.TabIndex = 103;
            this.switchEdit1.Text = "Active";
            this.switchEdit1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(417, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "This report is a simple listing equivalent to the Stock-> View/Edit Bin Locations" +
                " Window";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 112;
            this.label3.Text = "End Bin Location";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 111;
            this.label2.Text = "Start Bin Location";
            // 
            // lkupEndBinLocation
            // 
            this.lkupEndBinLocation.IntValue = ((int)(0));
            this.lkupEndBinLocation.Location = new System.Drawing.Point(24, 100);
            this.lkupEndBinLocation.Name = "lkupEndBinLocation";
            this.lkupEndBinLocation.ReadOnly = false;
            this.lkupEndBinLocation.Size = new System.Drawing.Size(310, 20);
            this.lkupEndBinLocation.TabIndex = 110;
            this.lkupEndBinLocation.Value = 0;
            // 
            // lkupStartBinLocation
            // 
            this.lkupStartBinLocation.IntValue = ((int)(0));
            this.lkupStartBinLocation.Location = new System.Drawing.Point(24, 61);
            this.lkupStartBinLocation.Name = "lkupStartBinLocation";
            this.lkupStartBinLocation.ReadOnly = false;
            this.lkupStartBinLocation.Size = new System.Drawing.Size(310, 20);
            this.lkupStartBinLocation.TabIndex = 109;
            this.lkupStartBinLocation.Value = 0;
            // 
            // BinLocationReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 208);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupEndBinLocation);
            this.Controls.Add(this.lkupStartBinLocation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.switchEdit1);
            this.Name = "BinLocationReportEdit";
            this.Text = "Bin Location Report Edit";
            this.Controls.SetChildIndex(this.switchEdit1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.lkupStartBinLocation, 0);
            this.Controls.SetChildIndex(this.lkupEndBinLocation, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public BinLocationReportEdit()
        {
            InitializeComponent();

            // The service lookup and role check run only at run time, so the form can still be
            // opened in the designer.
            if (!DesignMode)
            {
                StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR dr = sService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.ReportSecurityRole);
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                // The wait cursor is put back to Default in the finally block, so a failed report
                // build still restores it.
                Cursor = Cursors.WaitCursor;

                BinLocationReport report = new BinLocationReport();
                report.Active = switchEdit1.Checked;
                // Both lookups start at IntValue 0 from the designer, and that value is passed
                // through unchanged if the user picks nothing.
                report.StartBinLocationOid = lkupStartBinLocation.IntValue;
                report.EndBinLocationOid = lkupEndBinLocation.IntValue;
                // All three properties are assigned before Init and ShowPreview, so the report is
                // initialised with the chosen range.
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

            // Every path ends here with false, including after a successful preview, unlike
            // HandleCancel, which returns true.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }
    }
}
