/*
 * Gathers a report order, a journal instigator filter, a journal date range and a tax code, and
 * previews the general ledger journal tax variance report for them. The constructor fills both
 * combos from their enums and, outside design mode, runs the general ledger report security-role
 * check. HandleAccept requires a tax code, copies each selection onto the report's properties, and
 * then calls Init and ShowPreview in that order. Any exception becomes status-strip text, and the
 * wait cursor is restored on every path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Veldazo.Data;

namespace Veldazo
{
    public class GeneralLedgerJournalTaxVarianceReportEdit : BaseReportForm
    {
        private DateRangeEdit dateRangeEdit1;
        private TaxLookUp taxLookUp1;
        private Label label2;
        private Label label3;
        private Label label1;
        private BaseCombo cmbReportOrder;
        private Label label5;
        private BaseCombo cmbInstigator;
        private Label label10;
        private CommonService cService;

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region constructors

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (GeneralLedgerJournalTaxVarianceReportEdit));
            this.dateRangeEdit1 = new Veldazo.DateRangeEdit();
            this.taxLookUp1 = new Veldazo.TaxLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbInstigator = new Veldazo.BaseCombo();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = null;
            this.button_Cancel.Location = new System.Drawing.Point(492, 225);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = null;
            this.button_Accept.Location = new System.Drawing.Point(386, 225);
            this.button_Accept.TabIndex = 101;
            // 
            // dateRangeEdit1
            // 
            this.dateRangeEdit1.Location = new System.Drawing.Point(35, 117);
            this.dateRangeEdit1.Name = "dateRangeEdit1";
            this.dateRangeEdit1.Size = new System.Drawing.Size(140, 60);
            this.dateRangeEdit1.TabIndex = 5;
            // 
            // taxLookUp1
            // 
            this.taxLookUp1.IntValue = 0;
            this.taxLookUp1.Location = new System.Drawing.Point(36, 198);
            this.taxLookUp1.Name = "taxLookUp1";
            this.taxLookUp1.ReadOnly = false;
            this.taxLookUp1.Size = new System.Drawing.Size(190, 20);
            this.taxLookUp1.TabIndex = 9;
            this.taxLookUp1.Value = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Journal Date";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Tax Code";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(35, 28);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(145, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Instigator";
            // 
            // cmbInstigator
            // 
            this.cmbInstigator.DataSource = null;
            this.cmbInstigator.DisplayMember = "";
            this.cmbInstigator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstigator.Location = new System.Drawing.Point(33, 73);
            this.cmbInstigator.Name = "cmbInstigator";
            this.cmbInstigator.ReadOnly = false;
            this.cmbInstigator.Size = new System.Drawing.Size(142, 21);
            this.cmbInstigator.TabIndex = 3;
            this.cmbInstigator.ValueMember = "";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.Info;
            this.label10.Location = new System.Drawing.Point(196, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(381, 139);
            this.label10.TabIndex = 118;
            this.label10.Text = resources.GetString("label10.Text");
            // 
            // GeneralLedgerJournalTaxVarianceReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 274);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbInstigator);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.taxLookUp1);
            this.Controls.Add(this.dateRangeEdit1);
            this.Name = "GeneralLedgerJournalTaxVarianceReportEdit";
            this.Text = "General Ledger Journal Tax Variance Report Edit";
            this.Load += new System.EventHandler(this.GeneralLedgerTaxReportEdit_Load);
            this.Controls.SetChildIndex(this.dateRangeEdit1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.taxLookUp1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbInstigator, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public GeneralLedgerJournalTaxVarianceReportEdit()
        {
            InitializeComponent();
            // Report order starts at None and instigator at All.
            this.cmbReportOrder.InitialiseComboUsingEnum(
                typeof (GeneralLedgerJournalTaxVarianceReport.enumReportOrder),
                GeneralLedgerJournalTaxVarianceReport.enumReportOrder.None);
            this.cmbInstigator.InitialiseComboUsingEnum(typeof(enumGeneralLedgerJournalInstigatorSelector), enumGeneralLedgerJournalInstigatorSelector.All);

            if (!this.DesignMode)
            {
                GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                GeneralLedgerManagerDR glmgrDR = service.GetGeneralLedgerManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(glmgrDR.ReportSecurityRole);
            }
        }

        private void GeneralLedgerTaxReportEdit_Load(object sender, EventArgs e)
        {
            this.cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        }


        #endregion

        #region method overides

        public override bool HandleAccept()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                GeneralLedgerJournalTaxVarianceReport rpt = new GeneralLedgerJournalTaxVarianceReport();
                // An IntValue of 0 means no tax code was picked; the report object created above
                // is simply discarded when this throws.
                if (this.taxLookUp1.IntValue == 0)
                {
                    throw new Exception("Tax Code must be entered");
                }
                rpt.ReportOrder = (GeneralLedgerJournalTaxVarianceReport.enumReportOrder) cmbReportOrder.SelectedValue;
                rpt.TaxOid = this.taxLookUp1.IntValue;
                rpt.Instigator = (enumGeneralLedgerJournalInstigatorSelector)cmbInstigator.SelectedValue;
                // Begin and end dates are taken from the range control's ActualBeginDate and
                // ActualEndDate rather than being entered separately.
                rpt.JournalBeginDate = dateRangeEdit1.DateRange.ActualBeginDate;
                rpt.JournalEndDate = dateRangeEdit1.DateRange.ActualEndDate;
                rpt.Init();
                rpt.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message ;
            }
            finally
            {
                // Runs even after the tax-code check throws, so the cursor never stays as the wait
                // cursor.
                Cursor = Cursors.Default;
            }
            // Returns false on success as well as on failure.
            return false;
        }

        #endregion
    }
}
