/*
 * Parameter form that gathers report filters from lookups, combos and a date range and hands them
 * to SalesQuoteWonLostPendingReport for preview. The constructor fills the three combos from
 * selection enums and, outside design mode, checks the user against the sales quote report
 * security role held by the receivable manager. Accepting builds and previews the report, reports
 * any error in the status strip and always returns false; cancelling simply returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing.Printing;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Layout;
using Microsoft.Win32;
using DevExpress.XtraEditors.Repository;
using Veldazo.Report;
using DevExpress.XtraPrinting;
using System.Data.Common;
using System.Drawing.Drawing2D;
using DevExpress.XtraRichEdit.Layout;

namespace Veldazo
{
    public class SalesQuoteWonLostPendingReportEdit : BaseReportForm
    {
        private IContainer components;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        private StaffLookup lkupStaff;
        private System.Windows.Forms.Label label2;
        private BaseCombo cmbQuoteType;
        private System.Windows.Forms.Label label3;
        private DateRangeEdit edtDateRange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private BaseCombo cmbStatus;
        private BaseCombo baseCombo_Probability;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private ReceivableAccountLookUp receivableAccountLookUp1;

        #region Component Designer generated code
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupStaff = new Veldazo.StaffLookup();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbQuoteType = new Veldazo.BaseCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.edtDateRange = new Veldazo.DateRangeEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbStatus = new Veldazo.BaseCombo();
            this.baseCombo_Probability = new Veldazo.BaseCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(453, 264);
            this.button_Cancel.TabIndex = 15;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(347, 264);
            this.button_Accept.TabIndex = 14;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 29);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(293, 20);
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
            this.lkupStaff.Size = new System.Drawing.Size(293, 20);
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
            this.cmbQuoteType.Size = new System.Drawing.Size(196, 21);
            this.cmbQuoteType.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(196, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Quote Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtDateRange
            // 
            this.edtDateRange.Location = new System.Drawing.Point(333, 29);
            this.edtDateRange.Name = "edtDateRange";
            this.edtDateRange.Size = new System.Drawing.Size(196, 60);
            this.edtDateRange.TabIndex = 13;
            this.edtDateRange.XMLValue = "1/01/0001 12:00:00 a.m.\t1/01/0001 12:00:00 a.m.\t0";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(333, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "Date Range";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(196, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DataSource = null;
            this.cmbStatus.DisplayMember = "";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Location = new System.Drawing.Point(12, 191);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.ReadOnly = false;
            this.cmbStatus.Size = new System.Drawing.Size(196, 21);
            this.cmbStatus.TabIndex = 9;
            // 
            // baseCombo_Probability
            // 
            this.baseCombo_Probability.DataSource = null;
            this.baseCombo_Probability.DisplayMember = "";
            this.baseCombo_Probability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Probability.Location = new System.Drawing.Point(12, 150);
            this.baseCombo_Probability.Name = "baseCombo_Probability";
            this.baseCombo_Probability.ReadOnly = false;
            this.baseCombo_Probability.Size = new System.Drawing.Size(196, 21);
            this.baseCombo_Probability.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 130);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(196, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Probability";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 217);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "Receivable Account";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(12, 240);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(284, 20);
            this.receivableAccountLookUp1.TabIndex = 11;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // SalesQuoteWonLostPendingReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 311);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.baseCombo_Probability);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edtDateRange);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbQuoteType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupStaff);
            this.Name = "SalesQuoteWonLostPendingReportEdit";
            this.Text = "Sales Quote Won Lost Pending Report";
            this.Controls.SetChildIndex(this.lkupStaff, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cmbQuoteType, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.edtDateRange, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cmbStatus, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.baseCombo_Probability, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public SalesQuoteWonLostPendingReportEdit()
		{
			InitializeComponent();
            // Each combo is filled from its own selection enum with _All preselected, so
            // HandleAccept can cast SelectedValue straight back to that enum type.
            cmbQuoteType.InitialiseComboUsingEnum(typeof(enumSalesQuoteTypeSelection), enumSalesQuoteTypeSelection._All);
            cmbStatus.InitialiseComboUsingEnum(typeof(enumSalesQuoteStatusSelection), enumSalesQuoteStatusSelection._All);
            baseCombo_Probability.InitialiseComboUsingEnum(typeof(enumSalesQuoteProbabilitySelection), enumSalesQuoteProbabilitySelection._All);
            
            // Skips the service calls and the role check when the designer hosts the form.
            if (DesignMode)
                return;

            ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR receivableManagerDR = rService.GetReceivableManagerDR();
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.SalesQuoteReportSecurityRole);
            // Sets RestrictStaffReportingBranch on the branch lookup only at run time, after the
            // role check.
            lkupBranch.RestrictStaffReportingBranch = true;
        }

        public override bool HandleAccept()
		{
			try
			{
                Cursor = Cursors.WaitCursor;
                SalesQuoteWonLostPendingReport wonLostReport = new SalesQuoteWonLostPendingReport();
                // The filters are read as they stand at this moment; an empty lookup passes an
                // IntValue of 0.
                wonLostReport.BranchOid = lkupBranch.IntValue;
                wonLostReport.StaffOid = lkupStaff.IntValue;
                wonLostReport.DateRangeStart = edtDateRange.DateRange.ActualBeginDate;
                wonLostReport.DateRangeEnd = edtDateRange.DateRange.ActualEndDate;
                // If a combo has no selection, the cast throws and the catch below shows the
                // message instead of opening the preview.
                wonLostReport.Status = (enumSalesQuoteStatusSelection)cmbStatus.SelectedValue;
                wonLostReport.Type = (enumSalesQuoteTypeSelection)cmbQuoteType.SelectedValue;
                wonLostReport.Probability = (enumSalesQuoteProbabilitySelection)baseCombo_Probability.SelectedValue;
                wonLostReport.ReceivableAccountOid = receivableAccountLookUp1.IntValue;
                wonLostReport.Init();
                wonLostReport.ShowPreview();
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
            finally
            {
                // Restores the cursor whether the preview opened or an error was caught.
                Cursor = Cursors.Default;
            }
            return false;
        }

        public override bool HandleCancel()
        {
           // Calls no handler and returns true unconditionally.
           return true;
        }
    }
}
