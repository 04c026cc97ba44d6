/*
 * Collects filter and layout choices for the payable invoice contract variance report and runs it.
 * The constructor builds the controls, fills the order combo from the report's enum and, outside
 * the designer, checks the user against the payable manager's report security role. On accept,
 * HandleAccept copies the input controls' values into a new report object, initialises it and
 * opens a preview, reporting any exception in the status strip. Each accept builds a fresh report
 * object, so nothing carries over from one run to the next.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;
using Veldazo.Report;

#endregion

namespace Veldazo
{
	/// <summary>
	/// Parameter form for the <see cref="PayableInvoiceContractVarianceReport"/> class.
	/// </summary>
	public class PayableInvoiceContractVarianceReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components = null;

		private Veldazo.BaseCombo cmbReportOrder;
		private Veldazo.SwitchEdit swedtSummaryOnly;
		private Veldazo.DateRangeEdit edtDateRange;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private BranchLookUp lkupBranch;
		private System.Windows.Forms.Label label3;
		private PayableAccountLookUp lkupPayableAccount;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private DiscountGroupLookUp lkupDiscountGroup;
		private StockCategoryLookUp lkupStockCategory;
		private StockGroupLookUp lkupStockGroup;
		private StockLookUp lkupStock;
		private StaffLookup lkupStaff_PurchaseOrder;
		private System.Windows.Forms.Label label9;
		private Veldazo.SwitchEdit switchEdit_NoPayableContract;
		private Veldazo.SwitchEdit switchEdit_NotQualifying;
		private Veldazo.DecimalEdit decimalEdit_MinVarianceAmount;
		private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private StaffLookup staffLookup_PayableInvoice;
        private System.Windows.Forms.Label label12;
        private CurrencyLookUp currencyLookUp1;
        private SwitchEdit switchEdit_Qualifies;
        private SwitchEdit switchEdit_NegotiatedOnly;
        private SwitchEdit switchEdit_ShowAll;
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, when disposing is true;
			// base.Dispose runs in both cases.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support 
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.swedtSummaryOnly = new Veldazo.SwitchEdit();
            this.edtDateRange = new Veldazo.DateRangeEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupPayableAccount = new Veldazo.PayableAccountLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lkupDiscountGroup = new Veldazo.DiscountGroupLookUp();
            this.lkupStockCategory = new Veldazo.StockCategoryLookUp();
            this.lkupStockGroup = new Veldazo.StockGroupLookUp();
            this.lkupStock = new Veldazo.StockLookUp();
            this.lkupStaff_PurchaseOrder = new Veldazo.StaffLookup();
            this.label9 = new System.Windows.Forms.Label();
            this.switchEdit_NoPayableContract = new Veldazo.SwitchEdit();
            this.switchEdit_NotQualifying = new Veldazo.SwitchEdit();
            this.decimalEdit_MinVarianceAmount = new Veldazo.DecimalEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.staffLookup_PayableInvoice = new Veldazo.StaffLookup();
            this.label12 = new System.Windows.Forms.Label();
            this.currencyLookUp1 = new Veldazo.CurrencyLookUp();
            this.switchEdit_Qualifies = new Veldazo.SwitchEdit();
            this.switchEdit_NegotiatedOnly = new Veldazo.SwitchEdit();
            this.switchEdit_ShowAll = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(437, 416);
            this.button_Cancel.TabIndex = 12;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(331, 416);
            this.button_Accept.TabIndex = 11;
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
            this.swedtSummaryOnly.Location = new System.Drawing.Point(109, 345);
            this.swedtSummaryOnly.Name = "swedtSummaryOnly";
            this.swedtSummaryOnly.Size = new System.Drawing.Size(99, 17);
            this.swedtSummaryOnly.TabIndex = 10;
            this.swedtSummaryOnly.Text = "Summary Only  ";
            this.swedtSummaryOnly.UseVisualStyleBackColor = true;
            // 
            // edtDateRange
            // 
            this.edtDateRange.Location = new System.Drawing.Point(15, 140);
            this.edtDateRange.Name = "edtDateRange";
            this.edtDateRange.Size = new System.Drawing.Size(157, 60);
            this.edtDateRange.TabIndex = 3;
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
            this.label2.Location = new System.Drawing.Point(12, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Date Range";
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(233, 64);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(276, 20);
            this.lkupBranch.TabIndex = 14;
            this.lkupBranch.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Branch";
            // 
            // lkupPayableAccount
            // 
            this.lkupPayableAccount.IntValue = 0;
            this.lkupPayableAccount.Location = new System.Drawing.Point(233, 103);
            this.lkupPayableAccount.Name = "lkupPayableAccount";
            this.lkupPayableAccount.ReadOnly = false;
            this.lkupPayableAccount.Size = new System.Drawing.Size(276, 20);
            this.lkupPayableAccount.TabIndex = 16;
            this.lkupPayableAccount.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(230, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Payable Account (Supplier)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(230, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Discount Group";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(230, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Stock Category";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(230, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Stock Group";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(230, 244);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Stock";
            // 
            // lkupDiscountGroup
            // 
            this.lkupDiscountGroup.IntValue = 0;
            this.lkupDiscountGroup.Location = new System.Drawing.Point(233, 142);
            this.lkupDiscountGroup.Name = "lkupDiscountGroup";
            this.lkupDiscountGroup.ReadOnly = false;
            this.lkupDiscountGroup.Size = new System.Drawing.Size(276, 20);
            this.lkupDiscountGroup.TabIndex = 18;
            this.lkupDiscountGroup.Value = 0;
            // 
            // lkupStockCategory
            // 
            this.lkupStockCategory.IntValue = 0;
            this.lkupStockCategory.Location = new System.Drawing.Point(233, 181);
            this.lkupStockCategory.Name = "lkupStockCategory";
            this.lkupStockCategory.ReadOnly = false;
            this.lkupStockCategory.Size = new System.Drawing.Size(276, 20);
            this.lkupStockCategory.TabIndex = 20;
            this.lkupStockCategory.Value = 0;
            // 
            // lkupStockGroup
            // 
            this.lkupStockGroup.IntValue = 0;
            this.lkupStockGroup.Location = new System.Drawing.Point(233, 220);
            this.lkupStockGroup.Name = "lkupStockGroup";
            this.lkupStockGroup.ReadOnly = false;
            this.lkupStockGroup.Size = new System.Drawing.Size(276, 20);
            this.lkupStockGroup.TabIndex = 22;
            this.lkupStockGroup.Value = 0;
            // 
            // lkupStock
            // 
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(233, 259);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(276, 20);
            this.lkupStock.TabIndex = 24;
            this.lkupStock.Value = 0;
            // 
            // lkupStaff_PurchaseOrder
            // 
            this.lkupStaff_PurchaseOrder.IntValue = 0;
            this.lkupStaff_PurchaseOrder.Location = new System.Drawing.Point(233, 298);
            this.lkupStaff_PurchaseOrder.Name = "lkupStaff_PurchaseOrder";
            this.lkupStaff_PurchaseOrder.ReadOnly = false;
            this.lkupStaff_PurchaseOrder.Size = new System.Drawing.Size(276, 20);
            this.lkupStaff_PurchaseOrder.TabIndex = 26;
            this.lkupStaff_PurchaseOrder.Value = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(230, 282);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "Purchase Order Staff";
            // 
            // switchEdit_NoPayableContract
            // 
            this.switchEdit_NoPayableContract.AutoSize = true;
            this.switchEdit_NoPayableContract.Location = new System.Drawing.Point(78, 217);
            this.switchEdit_NoPayableContract.Name = "switchEdit_NoPayableContract";
            this.switchEdit_NoPayableContract.Size = new System.Drawing.Size(130, 17);
            this.switchEdit_NoPayableContract.TabIndex = 4;
            this.switchEdit_NoPayableContract.Text = "No Payable Contract  ";
            this.switchEdit_NoPayableContract.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NotQualifying
            // 
            this.switchEdit_NotQualifying.AutoSize = true;
            this.switchEdit_NotQualifying.Location = new System.Drawing.Point(12, 240);
            this.switchEdit_NotQualifying.Name = "switchEdit_NotQualifying";
            this.switchEdit_NotQualifying.Size = new System.Drawing.Size(196, 17);
            this.switchEdit_NotQualifying.TabIndex = 5;
            this.switchEdit_NotQualifying.Text = "Below Min Qty or Branch Restriction";
            this.switchEdit_NotQualifying.UseVisualStyleBackColor = true;
            // 
            // decimalEdit_MinVarianceAmount
            // 
            this.decimalEdit_MinVarianceAmount.Location = new System.Drawing.Point(15, 300);
            this.decimalEdit_MinVarianceAmount.Name = "decimalEdit_MinVarianceAmount";
            this.decimalEdit_MinVarianceAmount.Size = new System.Drawing.Size(113, 20);
            this.decimalEdit_MinVarianceAmount.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 284);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(192, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "Minimum Variance Amount (can be -ve)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(230, 326);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "Invoice Staff";
            // 
            // staffLookup_PayableInvoice
            // 
            this.staffLookup_PayableInvoice.IntValue = 0;
            this.staffLookup_PayableInvoice.Location = new System.Drawing.Point(233, 342);
            this.staffLookup_PayableInvoice.Name = "staffLookup_PayableInvoice";
            this.staffLookup_PayableInvoice.ReadOnly = false;
            this.staffLookup_PayableInvoice.Size = new System.Drawing.Size(276, 20);
            this.staffLookup_PayableInvoice.TabIndex = 28;
            this.staffLookup_PayableInvoice.Value = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(230, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Currency";
            // 
            // currencyLookUp1
            // 
            this.currencyLookUp1.IntValue = 0;
            this.currencyLookUp1.Location = new System.Drawing.Point(233, 26);
            this.currencyLookUp1.Name = "currencyLookUp1";
            this.currencyLookUp1.ReadOnly = false;
            this.currencyLookUp1.Size = new System.Drawing.Size(276, 20);
            this.currencyLookUp1.TabIndex = 12;
            this.currencyLookUp1.Value = 0;
            // 
            // switchEdit_Qualifies
            // 
            this.switchEdit_Qualifies.AutoSize = true;
            this.switchEdit_Qualifies.Location = new System.Drawing.Point(3, 259);
            this.switchEdit_Qualifies.Name = "switchEdit_Qualifies";
            this.switchEdit_Qualifies.Size = new System.Drawing.Size(205, 17);
            this.switchEdit_Qualifies.TabIndex = 6;
            this.switchEdit_Qualifies.Text = "Meets Min Qty and Branch Restriction";
            this.switchEdit_Qualifies.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NegotiatedOnly
            // 
            this.switchEdit_NegotiatedOnly.AutoSize = true;
            this.switchEdit_NegotiatedOnly.Location = new System.Drawing.Point(290, 377);
            this.switchEdit_NegotiatedOnly.Name = "switchEdit_NegotiatedOnly";
            this.switchEdit_NegotiatedOnly.Size = new System.Drawing.Size(219, 17);
            this.switchEdit_NegotiatedOnly.TabIndex = 29;
            this.switchEdit_NegotiatedOnly.Text = "Stock Items With Negotiated Price Only  ";
            this.switchEdit_NegotiatedOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ShowAll
            // 
            this.switchEdit_ShowAll.AutoSize = true;
            this.switchEdit_ShowAll.Location = new System.Drawing.Point(140, 301);
            this.switchEdit_ShowAll.Name = "switchEdit_ShowAll";
            this.switchEdit_ShowAll.Size = new System.Drawing.Size(68, 17);
            this.switchEdit_ShowAll.TabIndex = 9;
            this.switchEdit_ShowAll.Text = "Show 0  ";
            this.switchEdit_ShowAll.UseVisualStyleBackColor = true;
            // 
            // PayableInvoiceContractVarianceReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 463);
            this.Controls.Add(this.switchEdit_ShowAll);
            this.Controls.Add(this.switchEdit_NegotiatedOnly);
            this.Controls.Add(this.switchEdit_Qualifies);
            this.Controls.Add(this.currencyLookUp1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.staffLookup_PayableInvoice);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.decimalEdit_MinVarianceAmount);
            this.Controls.Add(this.switchEdit_NotQualifying);
            this.Controls.Add(this.switchEdit_NoPayableContract);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lkupStaff_PurchaseOrder);
            this.Controls.Add(this.lkupStock);
            this.Controls.Add(this.lkupStockGroup);
            this.Controls.Add(this.lkupStockCategory);
            this.Controls.Add(this.lkupDiscountGroup);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupPayableAccount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtDateRange);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.swedtSummaryOnly);
            this.Controls.Add(this.label1);
            this.Name = "PayableInvoiceContractVarianceReportEdit";
            this.Text = "Payable Invoice Contract Variance Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.swedtSummaryOnly, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.edtDateRange, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupPayableAccount, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.lkupDiscountGroup, 0);
            this.Controls.SetChildIndex(this.lkupStockCategory, 0);
            this.Controls.SetChildIndex(this.lkupStockGroup, 0);
            this.Controls.SetChildIndex(this.lkupStock, 0);
            this.Controls.SetChildIndex(this.lkupStaff_PurchaseOrder, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.switchEdit_NoPayableContract, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotQualifying, 0);
            this.Controls.SetChildIndex(this.decimalEdit_MinVarianceAmount, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.staffLookup_PayableInvoice, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.currencyLookUp1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Qualifies, 0);
            this.Controls.SetChildIndex(this.switchEdit_NegotiatedOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_ShowAll, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #region Construction and Finalisation

        public PayableInvoiceContractVarianceReportEdit()
        {
            // The controls must exist before the combo can be filled, so InitializeComponent runs
            // first.
            InitializeComponent();
            cmbReportOrder.InitialiseComboUsingEnum(typeof(PayableInvoiceContractVarianceReport.enumReportOrder),
                PayableInvoiceAnalysisReport.enumReportOrder.StockCostingDetail);
            // DesignMode is checked so the designer can open the form without reaching application
            // services.
            if (this.DesignMode == false)
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
                // The check uses the report security role held by the payable manager record.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ReportSecurityRole);
            }
        }
        #endregion
        public override bool HandleAccept()
        {
            try
            {
                // The finally block resets the cursor, so it is restored even when building or
                // previewing the report throws.
                Cursor = Cursors.WaitCursor;
                PayableInvoiceContractVarianceReport myReport = new PayableInvoiceContractVarianceReport();
                // If no item is selected, casting a null SelectedValue throws; the catch below
                // then shows the message in the status strip.
                myReport.ReportOrder = (PayableInvoiceContractVarianceReport.enumReportOrder)cmbReportOrder.SelectedValue;
                myReport.SummaryOnly = swedtSummaryOnly.Checked;
                myReport.StartDate = edtDateRange.DateRange.ActualBeginDate;
                myReport.EndDate = edtDateRange.DateRange.ActualEndDate;
                myReport.NoPayableContract = this.switchEdit_NoPayableContract.Checked;
                myReport.NotQualifying = this.switchEdit_NotQualifying.Checked;
                myReport.Qualifying = this.switchEdit_Qualifies.Checked;
                // The minimum variance can be negative, as the label beside the field states, and
                // it is passed on without range checks.
                myReport.MinimumVarianceAmount = this.decimalEdit_MinVarianceAmount.DecimalValue;
                // Each lookup passes its IntValue, and the designer starts every lookup at 0.
                myReport.CurrencyOid = currencyLookUp1.IntValue;
                myReport.BranchOid = this.lkupBranch.IntValue; 
                myReport.PayableAccountOid = this.lkupPayableAccount.IntValue;
                myReport.DiscountGroupOid = this.lkupDiscountGroup.IntValue;
                myReport.StockCategoryOid = this.lkupStockCategory.IntValue;
                myReport.StockGroupOid = this.lkupStockGroup.IntValue;
                myReport.StockOid = this.lkupStock.IntValue;
                myReport.PurchaseOrderStaffOid = this.lkupStaff_PurchaseOrder.IntValue;
                myReport.InvoiceStaffOid = this.staffLookup_PayableInvoice.IntValue;
                myReport.NegotiatedOnly = this.switchEdit_NegotiatedOnly.Checked;
                myReport.ShowAll = this.switchEdit_ShowAll.Checked;
                // Init is called only after every filter is assigned, and ShowPreview then
                // displays the result.
                myReport.Init();              
                myReport.ShowPreview();
            }
            catch (Exception ex)
            {
                // Failures are shown in the status strip instead of being rethrown.
                this.StatusStripText = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Returns false whether the report ran or failed.
            return false;
        }
        public override bool HandleCancel()
        {
            bool result = false;
            try
            {
                // Cancelling yields true here; the catch path would set false and show the message
                // instead.
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                this.StatusStripText = ex.Message;
            }
            return result;
        }

    }
}
