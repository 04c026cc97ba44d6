/*
 * Collects options for the receivable company month summary report and previews it. The options
 * are a report order taken from the report's enum, which defaults to Ascending, a report date and
 * a branch. The constructor checks the user's security role for this report and sets
 * RestrictStaffReportingBranch on the branch lookup. HandleAccept passes the chosen values and the
 * staff reporting branch table to the report's Init, then calls ShowPreview. Any exception is
 * shown as status strip text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
    public class ReceivableCompanyMonthSummaryReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        private DateEdit edtReportDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BaseCombo cmbReportOrder;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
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
            this.edtReportDate = new Veldazo.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(353, 182);
            this.button_Cancel.TabIndex = 3;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(247, 182);
            this.button_Accept.TabIndex = 2;
            // 
            // edtReportDate
            // 
            this.edtReportDate.Location = new System.Drawing.Point(40, 69);
            this.edtReportDate.Name = "edtReportDate";
            this.edtReportDate.Size = new System.Drawing.Size(157, 20);
            this.edtReportDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(40, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Report Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(40, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(157, 20);
            this.label2.TabIndex = 134;
            this.label2.Text = "Report Order";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(40, 28);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(157, 21);
            this.cmbReportOrder.TabIndex = 133;
            this.cmbReportOrder.ValueMember = "";
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(40, 116);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(341, 20);
            this.lkupBranch.TabIndex = 135;
            this.lkupBranch.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 136;
            this.label3.Text = "Branch";
            // 
            // ReceivableCompanyMonthSummaryReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 229);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtReportDate);
            this.Name = "ReceivableCompanyMonthSummaryReportEdit";
            this.Text = "Receivable Company Month Summary Report";
            this.Controls.SetChildIndex(this.edtReportDate, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public ReceivableCompanyMonthSummaryReportEdit()
		{
			InitializeComponent();
            // The combo is filled before the DesignMode check, so it is populated whether or not
            // the form is in design mode.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(ReceivableCompanyMonthSummaryReport.enumReportOrder), ReceivableCompanyMonthSummaryReport.enumReportOrder.Ascending);

			if (DesignMode == false)
			{
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivable = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivable.ReceivableCompanyMonthSummaryReportSecurityRole);
                lkupBranch.RestrictStaffReportingBranch = true;
			}
		}


        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                ReceivableCompanyMonthSummaryReport rptCompanyMonthSummaryReport = new ReceivableCompanyMonthSummaryReport();

                // SelectedValue is cast straight to the enum, which depends on the combo having
                // been filled from that enum in the constructor.
                ReceivableCompanyMonthSummaryReport.enumReportOrder reportOrder = (ReceivableCompanyMonthSummaryReport.enumReportOrder)cmbReportOrder.SelectedValue;
                rptCompanyMonthSummaryReport.Init(edtReportDate.DateTimeValue, reportOrder, lkupBranch.IntValue, ClientApplicationManager.Instance.StaffReportingBranchDT);
                rptCompanyMonthSummaryReport.ShowPreview();
            }
            catch (Exception e)
            {
                // An error is reported only through the status strip, and the finally block
                // restores the cursor on both paths.
                StatusStripText = e.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Returns false whether the preview was shown or an error occurred.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }
    }
}
