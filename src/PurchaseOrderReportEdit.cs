/*
 * A Windows Forms dialog that collects ordering, summary, date-range and lookup filters for a
 * purchase order analysis report, then shows a preview of it. The constructor builds the controls,
 * fills the order combo from an enum with Status preselected and, outside design mode, checks the
 * user against the report security role read from the payable manager record. Accept copies each
 * control's value onto a new report object, calls Init and then ShowPreview, and puts any
 * exception message in the status strip. Cancel returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Veldazo.Config;
using Veldazo.Report;

namespace Veldazo
{
	public class PurchaseOrderReportEdit : BaseReportForm
	{
        private System.ComponentModel.IContainer components;
        private BaseCombo cmbReportOrder;
        private SwitchEdit swedtSummaryOnly;
        private DateRangeEdit edtDateRange_Ordered;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label3;
        private PayableAccountLookUp lkupPayableAccount;
        private System.Windows.Forms.Label label4;
        private StaffLookup lkupStaff;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private DateRangeEdit dateRangeEdit_Sent;
        private System.Windows.Forms.Label label6;
        private DateRangeEdit dateRangeEdit_LastReceived;
        private System.Windows.Forms.Label label7;
        private DateRangeEdit dateRangeEdit_Expected;

		public PurchaseOrderReportEdit()
		{
            InitializeComponent();
            // Must follow InitializeComponent so the combo exists; filling it from the enum is
            // what makes the cast of SelectedValue in HandleAccept valid.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(PurchaseOrderAnalysisReport.enumReportOrder),
                                                    PurchaseOrderAnalysisReport.enumReportOrder.Status);
            
            // Skips the service lookup and role check while the form is hosted in the designer.
            if (!DesignMode)
            {
                PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR managerDataRow = pService.GetPayableManagerDR();

                // Check the user has access to the screen 
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(managerDataRow.ReportSecurityRole);
            }
		}

		/// <summary>
		/// Returns false both after a successful preview and after an exception; the difference
		/// shows only in the status strip text.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				Cursor=Cursors.WaitCursor;

                PurchaseOrderAnalysisReport report = new PurchaseOrderAnalysisReport();
                report.ReportOrder = (PurchaseOrderAnalysisReport.enumReportOrder)cmbReportOrder.SelectedValue;
                report.SummaryOnly = swedtSummaryOnly.Checked;
                report.OrderStartDate = edtDateRange_Ordered.DateRange.ActualBeginDate;
                report.OrderEndDate = edtDateRange_Ordered.DateRange.ActualEndDate;
                report.SentStartDate = dateRangeEdit_Sent.DateRange.ActualBeginDate;
                report.SentEndDate = dateRangeEdit_Sent.DateRange.ActualEndDate;
                report.LastReceivedStartDate = dateRangeEdit_LastReceived.DateRange.ActualBeginDate;
                report.LastReceivedEndDate = dateRangeEdit_LastReceived.DateRange.ActualEndDate;
                report.ExpectedStartDate = dateRangeEdit_Expected.DateRange.ActualBeginDate;
                report.ExpectedEndDate = dateRangeEdit_Expected.DateRange.ActualEndDate;
                // The lookups start at 0 from InitializeComponent, so an untouched lookup passes 0
                // to the report.
                report.BranchOid = lkupBranch.IntValue;
                report.PayableAccountOid = lkupPayableAccount.IntValue;
                report.PurchaseOrderStaffOid = lkupStaff.IntValue;
                // Init runs after every filter property has been set and before ShowPreview.
                report.Init();
                report.ShowPreview();
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
			finally
			{
				// Restores the cursor on both the success and exception paths.
				Cursor=Cursors.Default;
			}
			return(false);
		}

		public override bool HandleCancel()
		{
			bool Result = false;
			try
			{
			    Result = true;
			}
			catch(Exception ex)
			{
				Result=false;
				StatusStripText = ex.Message;
			}

			return(Result);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form is disposed whether or not disposing is true.
			base.Dispose( disposing );
		}

        /// <summary>
        /// Each SetChildIndex call moves its control to index 0, so the last one called ends up
        /// frontmost in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbReportOrder = new BaseCombo();
            this.swedtSummaryOnly = new SwitchEdit();
            this.edtDateRange_Ordered = new DateRangeEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupBranch = new BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupPayableAccount = new PayableAccountLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.lkupStaff = new StaffLookup();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dateRangeEdit_Sent = new DateRangeEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.dateRangeEdit_LastReceived = new DateRangeEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.dateRangeEdit_Expected = new DateRangeEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(563, 324);
            this.button_Cancel.TabIndex = 105;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(457, 324);
            this.button_Accept.TabIndex = 104;
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(15, 25);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(157, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // swedtSummaryOnly
            // 
            this.swedtSummaryOnly.AutoSize = true;
            this.swedtSummaryOnly.Location = new System.Drawing.Point(15, 97);
            this.swedtSummaryOnly.Name = "swedtSummaryOnly";
            this.swedtSummaryOnly.Size = new System.Drawing.Size(99, 17);
            this.swedtSummaryOnly.TabIndex = 2;
            this.swedtSummaryOnly.Text = "Summary Only  ";
            this.swedtSummaryOnly.UseVisualStyleBackColor = true;
            // 
            // edtDateRange_Ordered
            // 
            this.edtDateRange_Ordered.Location = new System.Drawing.Point(15, 167);
            this.edtDateRange_Ordered.Name = "edtDateRange_Ordered";
            this.edtDateRange_Ordered.Size = new System.Drawing.Size(157, 60);
            this.edtDateRange_Ordered.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Order Date Range";
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(232, 29);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(412, 20);
            this.lkupBranch.TabIndex = 10;
            this.lkupBranch.Value = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(232, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(412, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupPayableAccount
            // 
            this.lkupPayableAccount.IntValue = 0;
            this.lkupPayableAccount.Location = new System.Drawing.Point(232, 69);
            this.lkupPayableAccount.Name = "lkupPayableAccount";
            this.lkupPayableAccount.ReadOnly = false;
            this.lkupPayableAccount.Size = new System.Drawing.Size(412, 20);
            this.lkupPayableAccount.TabIndex = 12;
            this.lkupPayableAccount.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(232, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(412, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "Payable Account (Supplier)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupStaff
            // 
            this.lkupStaff.IntValue = 0;
            this.lkupStaff.Location = new System.Drawing.Point(232, 115);
            this.lkupStaff.Name = "lkupStaff";
            this.lkupStaff.ReadOnly = false;
            this.lkupStaff.Size = new System.Drawing.Size(412, 20);
            this.lkupStaff.TabIndex = 22;
            this.lkupStaff.Value = 0;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(232, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(412, 20);
            this.label9.TabIndex = 21;
            this.label9.Text = "Purchase Order Staff";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(184, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 106;
            this.label5.Text = "Sent Date Range";
            // 
            // dateRangeEdit_Sent
            // 
            this.dateRangeEdit_Sent.Location = new System.Drawing.Point(187, 167);
            this.dateRangeEdit_Sent.Name = "dateRangeEdit_Sent";
            this.dateRangeEdit_Sent.Size = new System.Drawing.Size(157, 60);
            this.dateRangeEdit_Sent.TabIndex = 107;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 238);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 13);
            this.label6.TabIndex = 108;
            this.label6.Text = "Last Received Date Range";
            // 
            // dateRangeEdit_LastReceived
            // 
            this.dateRangeEdit_LastReceived.Location = new System.Drawing.Point(15, 254);
            this.dateRangeEdit_LastReceived.Name = "dateRangeEdit_LastReceived";
            this.dateRangeEdit_LastReceived.Size = new System.Drawing.Size(157, 60);
            this.dateRangeEdit_LastReceived.TabIndex = 109;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(184, 238);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 13);
            this.label7.TabIndex = 110;
            this.label7.Text = "Expected Date Range";
            // 
            // dateRangeEdit_Expected
            // 
            this.dateRangeEdit_Expected.Location = new System.Drawing.Point(187, 254);
            this.dateRangeEdit_Expected.Name = "dateRangeEdit_Expected";
            this.dateRangeEdit_Expected.Size = new System.Drawing.Size(157, 60);
            this.dateRangeEdit_Expected.TabIndex = 111;
            // 
            // PurchaseOrderReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 371);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateRangeEdit_Expected);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dateRangeEdit_LastReceived);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateRangeEdit_Sent);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lkupStaff);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupPayableAccount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtDateRange_Ordered);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.swedtSummaryOnly);
            this.Controls.Add(this.label1);
            this.Name = "PurchaseOrderReportEdit";
            this.Text = "Purchase Order Analysis Report Edit";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.swedtSummaryOnly, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.edtDateRange_Ordered, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupPayableAccount, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lkupStaff, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.dateRangeEdit_Sent, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.dateRangeEdit_LastReceived, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.dateRangeEdit_Expected, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
