/*
 * A parameter form for the monthly graph of won, lost and pending sales quotes. The constructor
 * builds the controls and fills the quote type and probability combos from enums. Outside design
 * mode it also checks the user against the security role held on the receivable manager record. On
 * accept it copies each chosen filter into a new report, initialises it and shows a preview.
 */
using System;
using System.Windows.Forms;
using Veldazo.Report;
using DevExpress.XtraReports;

namespace Veldazo
{
    /// <summary>
    /// Summary description for SalesQuoteWonLostPendingMonthlyGraphReportEdit.
    /// </summary>
    public class SalesQuoteWonLostPendingMonthlyGraphReportEdit : BaseReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        private StaffLookup lkupStaff;
        private System.Windows.Forms.Label label2;
        private BaseCombo cmbQuoteType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Provides the actual begin and end dates passed to the report.
        /// </summary>
        private DateRangeEdit edtDateRange;
        private BaseCombo baseCombo_Probability;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private ReceivableAccountLookUp receivableAccountLookUp1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupStaff = new Veldazo.StaffLookup();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbQuoteType = new Veldazo.BaseCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.edtDateRange = new Veldazo.DateRangeEdit();
            this.baseCombo_Probability = new Veldazo.BaseCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(399, 237);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(293, 237);
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 29);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(256, 20);
            this.lkupBranch.TabIndex = 1;
            this.lkupBranch.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Branch";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupStaff
            // 
            this.lkupStaff.IntValue = 0;
            this.lkupStaff.Location = new System.Drawing.Point(12, 69);
            this.lkupStaff.Name = "lkupStaff";
            this.lkupStaff.ReadOnly = false;
            this.lkupStaff.Size = new System.Drawing.Size(256, 20);
            this.lkupStaff.TabIndex = 3;
            this.lkupStaff.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Staff";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbQuoteType
            // 
            this.cmbQuoteType.DataSource = null;
            this.cmbQuoteType.DisplayMember = "";
            this.cmbQuoteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuoteType.Location = new System.Drawing.Point(12, 109);
            this.cmbQuoteType.Name = "cmbQuoteType";
            this.cmbQuoteType.ReadOnly = false;
            this.cmbQuoteType.Size = new System.Drawing.Size(188, 21);
            this.cmbQuoteType.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(188, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Quote Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(296, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Date Range";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtDateRange
            // 
            this.edtDateRange.Location = new System.Drawing.Point(296, 29);
            this.edtDateRange.Name = "edtDateRange";
            this.edtDateRange.Size = new System.Drawing.Size(196, 60);
            this.edtDateRange.TabIndex = 9;
            this.edtDateRange.XMLValue = "1/01/0001 12:00:00 a.m.\t1/01/0001 12:00:00 a.m.\t0";
            // 
            // baseCombo_Probability
            // 
            this.baseCombo_Probability.DataSource = null;
            this.baseCombo_Probability.DisplayMember = "";
            this.baseCombo_Probability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Probability.Location = new System.Drawing.Point(12, 150);
            this.baseCombo_Probability.Name = "baseCombo_Probability";
            this.baseCombo_Probability.ReadOnly = false;
            this.baseCombo_Probability.Size = new System.Drawing.Size(188, 21);
            this.baseCombo_Probability.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 130);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(188, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Probability";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 20);
            this.label7.TabIndex = 103;
            this.label7.Text = "Receivable Account";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(12, 197);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(284, 20);
            this.receivableAccountLookUp1.TabIndex = 104;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // SalesQuoteWonLostPendingMonthlyGraphReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 284);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.baseCombo_Probability);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.edtDateRange);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbQuoteType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupStaff);
            this.Name = "SalesQuoteWonLostPendingMonthlyGraphReportEdit";
            this.Text = "Sales Quote Won Lost Pending Monthly Graph";
            this.Controls.SetChildIndex(this.lkupStaff, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cmbQuoteType, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.edtDateRange, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.baseCombo_Probability, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public SalesQuoteWonLostPendingMonthlyGraphReportEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // populate the combo box
            cmbQuoteType.InitialiseComboUsingEnum(typeof(enumSalesQuoteTypeSelection), enumSalesQuoteTypeSelection.UNDETERMINED);
            // Both combos start on the UNDETERMINED member of their enum.
            baseCombo_Probability.InitialiseComboUsingEnum(typeof(enumSalesQuoteProbabilitySelection), enumSalesQuoteProbabilitySelection.UNDETERMINED);

            // check the user holds the sales quote report security role
            if (!DesignMode)
            {
                ReceivableService rcvService = (ReceivableService)ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR rcvDR = rcvService.GetReceivableManagerDR();
                // The required role name is read from the receivable manager record rather than
                // fixed in this form.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(rcvDR.SalesQuoteReportSecurityRole);
                lkupBranch.RestrictStaffReportingBranch = true;
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                // The wait cursor covers building and previewing the report. The finally block
                // restores it even when Init or the preview throws.
                Cursor = Cursors.WaitCursor;
                SalesQuoteWonLostPendingMonthlyGraphReport report = new SalesQuoteWonLostPendingMonthlyGraphReport();
                // The designer sets every lookup's IntValue to 0, so a lookup the user leaves
                // untouched passes 0 to the report.
                report.BranchOid = this.lkupBranch.IntValue;
                report.StaffOid = this.lkupStaff.IntValue;
				report.ReceivableAccountOid = this.receivableAccountLookUp1.IntValue;
                // Each cast needs a selected enum value. A combo with no selection throws here,
                // and the message goes to the status strip.
                report.Type = (enumSalesQuoteTypeSelection)cmbQuoteType.SelectedValue;
                report.Probability = (enumSalesQuoteProbabilitySelection)baseCombo_Probability.SelectedValue;
                report.DateRangeStart = edtDateRange.DateRange.ActualBeginDate;
                report.DateRangeEnd = edtDateRange.DateRange.ActualEndDate;
                // Init runs only after every filter property is set, so it sees the full
                // selection.
                report.Init();
                report.ShowPreview();

            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Returns false whether the report succeeded or failed, unlike HandleCancel, which
            // returns true.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }

    }
}
