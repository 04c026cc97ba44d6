/*
 * Collects the criteria for the delivery note analysis report and runs it. The constructor builds
 * the controls, fills the report order combo, and outside design mode checks the user's report
 * security role before filling the stock policy and purchase control combos. HandleAccept copies
 * each control's value into a new PayableDeliveryNoteAnalysis, initialises it and shows a preview.
 * Any error goes to the status strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
	public class PayableDeliveryNoteAnalysisEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components = null;
		private BaseCombo cmbReportOrder;
		private DateRangeEdit edtDateRange;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private BranchLookUp lkupBranch;
		private System.Windows.Forms.Label label3;
		private PayableAccountLookUp lkupPayableAccount;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private StockLookUp lkupStock;
		private StaffLookup lkupOrderedByStaff;
		private System.Windows.Forms.Label label9;
		private SwitchEdit switchEdit_CreatedPackingSlips;
		private SwitchEdit switchEdit_Freight;
		private SwitchEdit switchEdit_NonStock;
		private SwitchEdit switchEdit_Stock;
		private SwitchEdit switchEdit_GoodsInwards;
		private SwitchEdit switchEdit_Returns;
		private System.Windows.Forms.Label label11;
		private StaffLookup staffLookup_ReceivedByStaff;
		private SwitchEdit switchEdit_HasAtLeastSomeQuantityForStock;
		private BaseCombo baseCombo_StockPurchaseControl;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label10;
		private BaseCombo cmbPolicy;
		private System.Windows.Forms.Label label6;
		private SwitchEdit switchEdit_MiscStockOnly;
		private System.Windows.Forms.Label label7;
		private StockListLookup stockListLookup1;
		private System.Windows.Forms.Label label14;
		private DateEdit dateEdit_InvoicedAsAt;
		private System.Windows.Forms.Label label13;
		private DateEdit dateEdit_NotInvoicedAsAt;
		private SwitchEdit switchEdit_NotInvoiced;
		private SwitchEdit swedtInvoicedOnly;

		public PayableDeliveryNoteAnalysisEdit()
		{
			this.InitializeComponent();			
			// The report order combo is filled even in design mode and starts on SupplierCode. The
			// other two combos are only filled at runtime.
			this.cmbReportOrder.InitialiseComboUsingEnum(typeof(PayableDeliveryNoteAnalysis.enumReportOrder), PayableDeliveryNoteAnalysis.enumReportOrder.SupplierCode);
				
			if (!this.DesignMode)
			{
				PayableService svc					= ClientApplicationManager.Instance.Factory.GetPayableService();
				PayableManagerDR payableManagerDR	= svc.GetPayableManagerDR();
				// The role to check comes from the payable manager record fetched through the
				// service factory.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole( payableManagerDR.ReportSecurityRole );

				this.cmbPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicySelection), enumStockPolicySelection.Undefined);
				this.baseCombo_StockPurchaseControl.InitialiseComboUsingEnum(typeof(enumStockPurchaseControlSelection), enumStockPurchaseControlSelection.Undefined);
			}
		}
		/// <summary>
		/// Only the components container is released here, and only when disposing is true. The
		/// base class is called in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// SetChildIndex with 0 moves each control to the front in turn, so the last one set,
		/// label14, ends up on top of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableDeliveryNoteAnalysisEdit));
			this.cmbReportOrder = new BaseCombo();
			this.edtDateRange = new DateRangeEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lkupBranch = new BranchLookUp();
			this.label3 = new System.Windows.Forms.Label();
			this.lkupPayableAccount = new PayableAccountLookUp();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lkupStock = new StockLookUp();
			this.lkupOrderedByStaff = new StaffLookup();
			this.label9 = new System.Windows.Forms.Label();
			this.switchEdit_CreatedPackingSlips = new SwitchEdit();
			this.switchEdit_Freight = new SwitchEdit();
			this.switchEdit_NonStock = new SwitchEdit();
			this.switchEdit_Stock = new SwitchEdit();
			this.switchEdit_GoodsInwards = new SwitchEdit();
			this.switchEdit_Returns = new SwitchEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.staffLookup_ReceivedByStaff = new StaffLookup();
			this.switchEdit_HasAtLeastSomeQuantityForStock = new SwitchEdit();
			this.baseCombo_StockPurchaseControl = new BaseCombo();
			this.label5 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbPolicy = new BaseCombo();
			this.label6 = new System.Windows.Forms.Label();
			this.switchEdit_MiscStockOnly = new SwitchEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.stockListLookup1 = new StockListLookup();
			this.label14 = new System.Windows.Forms.Label();
			this.dateEdit_InvoicedAsAt = new DateEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.dateEdit_NotInvoicedAsAt = new DateEdit();
			this.switchEdit_NotInvoiced = new SwitchEdit();
			this.swedtInvoicedOnly = new SwitchEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(485, 464);
			this.button_Cancel.TabIndex = 30;
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(379, 464);
			this.button_Accept.TabIndex = 29;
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
			// edtDateRange
			// 
			this.edtDateRange.Location = new System.Drawing.Point(15, 64);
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
			this.label2.Location = new System.Drawing.Point(12, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Date Range";
			// 
			// lkupBranch
			// 
			this.lkupBranch.IntValue = 0;
			this.lkupBranch.Location = new System.Drawing.Point(232, 25);
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size(276, 20);
			this.lkupBranch.TabIndex = 18;
			this.lkupBranch.Value = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(229, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "Branch";
			// 
			// lkupPayableAccount
			// 
			this.lkupPayableAccount.IntValue = 0;
			this.lkupPayableAccount.Location = new System.Drawing.Point(232, 64);
			this.lkupPayableAccount.Name = "lkupPayableAccount";
			this.lkupPayableAccount.ReadOnly = false;
			this.lkupPayableAccount.Size = new System.Drawing.Size(276, 20);
			this.lkupPayableAccount.TabIndex = 20;
			this.lkupPayableAccount.Value = 0;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(229, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(135, 13);
			this.label4.TabIndex = 19;
			this.label4.Text = "Payable Account (Supplier)";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 347);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(35, 13);
			this.label8.TabIndex = 15;
			this.label8.Text = "Stock";
			// 
			// lkupStock
			// 
			this.lkupStock.IntValue = 0;
			this.lkupStock.Location = new System.Drawing.Point(12, 363);
			this.lkupStock.Name = "lkupStock";
			this.lkupStock.ReadOnly = false;
			this.lkupStock.Size = new System.Drawing.Size(376, 20);
			this.lkupStock.TabIndex = 16;
			this.lkupStock.Value = 0;
			// 
			// lkupOrderedByStaff
			// 
			this.lkupOrderedByStaff.IntValue = 0;
			this.lkupOrderedByStaff.Location = new System.Drawing.Point(232, 104);
			this.lkupOrderedByStaff.Name = "lkupOrderedByStaff";
			this.lkupOrderedByStaff.ReadOnly = false;
			this.lkupOrderedByStaff.Size = new System.Drawing.Size(276, 20);
			this.lkupOrderedByStaff.TabIndex = 22;
			this.lkupOrderedByStaff.Value = 0;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(229, 88);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(88, 13);
			this.label9.TabIndex = 21;
			this.label9.Text = "Ordered By  Staff";
			// 
			// switchEdit_CreatedPackingSlips
			// 
			this.switchEdit_CreatedPackingSlips.Location = new System.Drawing.Point(307, 206);
			this.switchEdit_CreatedPackingSlips.Name = "switchEdit_CreatedPackingSlips";
			this.switchEdit_CreatedPackingSlips.Size = new System.Drawing.Size(201, 20);
			this.switchEdit_CreatedPackingSlips.TabIndex = 26;
			this.switchEdit_CreatedPackingSlips.Text = "Delivery Note Created Packing Slips";
			this.switchEdit_CreatedPackingSlips.UseVisualStyleBackColor = true;
			// 
			// switchEdit_Freight
			// 
			this.switchEdit_Freight.Location = new System.Drawing.Point(107, 180);
			this.switchEdit_Freight.Name = "switchEdit_Freight";
			this.switchEdit_Freight.Size = new System.Drawing.Size(65, 20);
			this.switchEdit_Freight.TabIndex = 6;
			this.switchEdit_Freight.Text = "Freight";
			this.switchEdit_Freight.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NonStock
			// 
			this.switchEdit_NonStock.Location = new System.Drawing.Point(89, 196);
			this.switchEdit_NonStock.Name = "switchEdit_NonStock";
			this.switchEdit_NonStock.Size = new System.Drawing.Size(83, 20);
			this.switchEdit_NonStock.TabIndex = 7;
			this.switchEdit_NonStock.Text = "Non-Stock";
			this.switchEdit_NonStock.UseVisualStyleBackColor = true;
			// 
			// switchEdit_Stock
			// 
			this.switchEdit_Stock.Location = new System.Drawing.Point(107, 213);
			this.switchEdit_Stock.Name = "switchEdit_Stock";
			this.switchEdit_Stock.Size = new System.Drawing.Size(65, 20);
			this.switchEdit_Stock.TabIndex = 8;
			this.switchEdit_Stock.Text = "Stock";
			this.switchEdit_Stock.UseVisualStyleBackColor = true;
			// 
			// switchEdit_GoodsInwards
			// 
			this.switchEdit_GoodsInwards.Location = new System.Drawing.Point(70, 135);
			this.switchEdit_GoodsInwards.Name = "switchEdit_GoodsInwards";
			this.switchEdit_GoodsInwards.Size = new System.Drawing.Size(102, 20);
			this.switchEdit_GoodsInwards.TabIndex = 4;
			this.switchEdit_GoodsInwards.Text = "Goods Inwards";
			this.switchEdit_GoodsInwards.UseVisualStyleBackColor = true;
			// 
			// switchEdit_Returns
			// 
			this.switchEdit_Returns.Location = new System.Drawing.Point(63, 154);
			this.switchEdit_Returns.Name = "switchEdit_Returns";
			this.switchEdit_Returns.Size = new System.Drawing.Size(109, 20);
			this.switchEdit_Returns.TabIndex = 5;
			this.switchEdit_Returns.Text = "Goods Returned";
			this.switchEdit_Returns.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(229, 132);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(93, 13);
			this.label11.TabIndex = 23;
			this.label11.Text = "Received In  Staff";
			// 
			// staffLookup_ReceivedByStaff
			// 
			this.staffLookup_ReceivedByStaff.IntValue = 0;
			this.staffLookup_ReceivedByStaff.Location = new System.Drawing.Point(232, 148);
			this.staffLookup_ReceivedByStaff.Name = "staffLookup_ReceivedByStaff";
			this.staffLookup_ReceivedByStaff.ReadOnly = false;
			this.staffLookup_ReceivedByStaff.Size = new System.Drawing.Size(276, 20);
			this.staffLookup_ReceivedByStaff.TabIndex = 24;
			this.staffLookup_ReceivedByStaff.Value = 0;
			// 
			// switchEdit_HasAtLeastSomeQuantityForStock
			// 
			this.switchEdit_HasAtLeastSomeQuantityForStock.Location = new System.Drawing.Point(307, 180);
			this.switchEdit_HasAtLeastSomeQuantityForStock.Name = "switchEdit_HasAtLeastSomeQuantityForStock";
			this.switchEdit_HasAtLeastSomeQuantityForStock.Size = new System.Drawing.Size(201, 20);
			this.switchEdit_HasAtLeastSomeQuantityForStock.TabIndex = 25;
			this.switchEdit_HasAtLeastSomeQuantityForStock.Text = "Has at least some Quantity for Stock";
			this.switchEdit_HasAtLeastSomeQuantityForStock.UseVisualStyleBackColor = true;
			// 
			// baseCombo_StockPurchaseControl
			// 
			this.baseCombo_StockPurchaseControl.DataSource = null;
			this.baseCombo_StockPurchaseControl.DisplayMember = "";
			this.baseCombo_StockPurchaseControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_StockPurchaseControl.Location = new System.Drawing.Point(12, 288);
			this.baseCombo_StockPurchaseControl.Name = "baseCombo_StockPurchaseControl";
			this.baseCombo_StockPurchaseControl.ReadOnly = false;
			this.baseCombo_StockPurchaseControl.Size = new System.Drawing.Size(143, 21);
			this.baseCombo_StockPurchaseControl.TabIndex = 12;
			this.baseCombo_StockPurchaseControl.ValueMember = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 272);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(119, 13);
			this.label5.TabIndex = 11;
			this.label5.Text = "Stock Purchase Control";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(9, 233);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(66, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "Stock Policy";
			// 
			// cmbPolicy
			// 
			this.cmbPolicy.DataSource = null;
			this.cmbPolicy.DisplayMember = "";
			this.cmbPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPolicy.Location = new System.Drawing.Point(12, 248);
			this.cmbPolicy.Name = "cmbPolicy";
			this.cmbPolicy.ReadOnly = false;
			this.cmbPolicy.Size = new System.Drawing.Size(143, 21);
			this.cmbPolicy.TabIndex = 10;
			this.cmbPolicy.ValueMember = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.SystemColors.Info;
			this.label6.Location = new System.Drawing.Point(229, 236);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(351, 117);
			this.label6.TabIndex = 27;
			this.label6.Text = resources.GetString("label6.Text");
			// 
			// switchEdit_MiscStockOnly
			// 
			this.switchEdit_MiscStockOnly.Location = new System.Drawing.Point(440, 363);
			this.switchEdit_MiscStockOnly.Name = "switchEdit_MiscStockOnly";
			this.switchEdit_MiscStockOnly.Size = new System.Drawing.Size(138, 20);
			this.switchEdit_MiscStockOnly.TabIndex = 28;
			this.switchEdit_MiscStockOnly.Text = "Show Misc Stock Only";
			this.switchEdit_MiscStockOnly.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 312);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 13);
			this.label7.TabIndex = 13;
			this.label7.Text = "Stock List";
			// 
			// stockListLookup1
			// 
			this.stockListLookup1.IntValue = 0;
			this.stockListLookup1.Location = new System.Drawing.Point(12, 324);
			this.stockListLookup1.Name = "stockListLookup1";
			this.stockListLookup1.ReadOnly = false;
			this.stockListLookup1.Size = new System.Drawing.Size(211, 20);
			this.stockListLookup1.TabIndex = 14;
			this.stockListLookup1.Value = 0;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(475, 409);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(103, 20);
			this.label14.TabIndex = 32;
			this.label14.Text = "Invoiced As At";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateEdit_InvoicedAsAt
			// 
			this.dateEdit_InvoicedAsAt.Location = new System.Drawing.Point(478, 432);
			this.dateEdit_InvoicedAsAt.Name = "dateEdit_InvoicedAsAt";
			this.dateEdit_InvoicedAsAt.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_InvoicedAsAt.TabIndex = 34;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(372, 409);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(100, 20);
			this.label13.TabIndex = 31;
			this.label13.Text = "Not Invoiced As At";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateEdit_NotInvoicedAsAt
			// 
			this.dateEdit_NotInvoicedAsAt.Location = new System.Drawing.Point(372, 432);
			this.dateEdit_NotInvoicedAsAt.Name = "dateEdit_NotInvoicedAsAt";
			this.dateEdit_NotInvoicedAsAt.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_NotInvoicedAsAt.TabIndex = 33;
			// 
			// switchEdit_NotInvoiced
			// 
			this.switchEdit_NotInvoiced.AutoSize = true;
			this.switchEdit_NotInvoiced.Location = new System.Drawing.Point(392, 389);
			this.switchEdit_NotInvoiced.Name = "switchEdit_NotInvoiced";
			this.switchEdit_NotInvoiced.Size = new System.Drawing.Size(87, 17);
			this.switchEdit_NotInvoiced.TabIndex = 29;
			this.switchEdit_NotInvoiced.Text = "Not Invoiced";
			this.switchEdit_NotInvoiced.UseVisualStyleBackColor = true;
			// 
			// swedtInvoicedOnly
			// 
			this.swedtInvoicedOnly.AutoSize = true;
			this.swedtInvoicedOnly.Location = new System.Drawing.Point(489, 389);
			this.swedtInvoicedOnly.Name = "swedtInvoicedOnly";
			this.swedtInvoicedOnly.Size = new System.Drawing.Size(91, 17);
			this.swedtInvoicedOnly.TabIndex = 30;
			this.swedtInvoicedOnly.Text = "Invoiced Only";
			this.swedtInvoicedOnly.UseVisualStyleBackColor = true;
			// 
			// PayableDeliveryNoteAnalysisEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(597, 511);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.dateEdit_InvoicedAsAt);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.dateEdit_NotInvoicedAsAt);
			this.Controls.Add(this.switchEdit_NotInvoiced);
			this.Controls.Add(this.swedtInvoicedOnly);
			this.Controls.Add(this.stockListLookup1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.switchEdit_MiscStockOnly);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.baseCombo_StockPurchaseControl);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.cmbPolicy);
			this.Controls.Add(this.switchEdit_HasAtLeastSomeQuantityForStock);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.staffLookup_ReceivedByStaff);
			this.Controls.Add(this.switchEdit_Returns);
			this.Controls.Add(this.switchEdit_GoodsInwards);
			this.Controls.Add(this.switchEdit_Stock);
			this.Controls.Add(this.switchEdit_NonStock);
			this.Controls.Add(this.switchEdit_Freight);
			this.Controls.Add(this.switchEdit_CreatedPackingSlips);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.lkupOrderedByStaff);
			this.Controls.Add(this.lkupStock);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lkupPayableAccount);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lkupBranch);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edtDateRange);
			this.Controls.Add(this.cmbReportOrder);
			this.Controls.Add(this.label1);
			this.Name = "PayableDeliveryNoteAnalysisEdit";
			this.Text = "Delivery Note Analysis Report";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cmbReportOrder, 0);
			this.Controls.SetChildIndex(this.edtDateRange, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.lkupBranch, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.lkupPayableAccount, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.lkupStock, 0);
			this.Controls.SetChildIndex(this.lkupOrderedByStaff, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.switchEdit_CreatedPackingSlips, 0);
			this.Controls.SetChildIndex(this.switchEdit_Freight, 0);
			this.Controls.SetChildIndex(this.switchEdit_NonStock, 0);
			this.Controls.SetChildIndex(this.switchEdit_Stock, 0);
			this.Controls.SetChildIndex(this.switchEdit_GoodsInwards, 0);
			this.Controls.SetChildIndex(this.switchEdit_Returns, 0);
			this.Controls.SetChildIndex(this.staffLookup_ReceivedByStaff, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.switchEdit_HasAtLeastSomeQuantityForStock, 0);
			this.Controls.SetChildIndex(this.cmbPolicy, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.baseCombo_StockPurchaseControl, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.switchEdit_MiscStockOnly, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.stockListLookup1, 0);
			this.Controls.SetChildIndex(this.swedtInvoicedOnly, 0);
			this.Controls.SetChildIndex(this.switchEdit_NotInvoiced, 0);
			this.Controls.SetChildIndex(this.dateEdit_NotInvoicedAsAt, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.dateEdit_InvoicedAsAt, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				PayableDeliveryNoteAnalysis report	= new PayableDeliveryNoteAnalysis();
				// SelectedValue is cast straight to the enum the combo was filled with in the
				// constructor. An exception from here down is caught below and shown in the status
				// strip.
				report.ReportOrder					= (PayableDeliveryNoteAnalysis.enumReportOrder) this.cmbReportOrder.SelectedValue;
				report.StartDate					= this.edtDateRange.DateRange.ActualBeginDate;
				report.EndDate						= this.edtDateRange.DateRange.ActualEndDate;
				// The lookups pass their IntValue, which the layout starts at 0.
				report.BranchOid					= this.lkupBranch.IntValue;
				report.PayableAccountOid			= this.lkupPayableAccount.IntValue;
				report.OrderedByStaffOid			= this.lkupOrderedByStaff.IntValue;
                report.ReceivedInByStaffOid			= this.staffLookup_ReceivedByStaff.IntValue;
				report.StockOid						= this.lkupStock.IntValue;
				report.flow_Inwards					= this.switchEdit_GoodsInwards.Checked;
				report.flow_Returned				= this.switchEdit_Returns.Checked;
				report.freight						= this.switchEdit_Freight.Checked;
				report.nonStock						= this.switchEdit_NonStock.Checked;
				report.stock						= this.switchEdit_Stock.Checked;
				report.forStock						= this.switchEdit_HasAtLeastSomeQuantityForStock.Checked;
				report.packingSlipHasDeliveryNote	= this.switchEdit_CreatedPackingSlips.Checked;
				report.StockPolicySelection			= (enumStockPolicySelection) this.cmbPolicy.SelectedValue;
				report.StockPurchaseControlSelection= (enumStockPurchaseControlSelection) this.baseCombo_StockPurchaseControl.SelectedValue;
				report.MiscStockOnly				= this.switchEdit_MiscStockOnly.Checked;
				report.StockListOid					= this.stockListLookup1.IntValue;
				// The invoiced and not-invoiced switches and their as-at dates are passed
				// separately. How they combine is left to the report.
				report.Invoiced						= this.swedtInvoicedOnly.Checked;
				report.NotInvoiced					= this.switchEdit_NotInvoiced.Checked;
				report.InvoicedAsAtDate				= this.dateEdit_InvoicedAsAt.DateTimeValue;
				report.NotInvoicedAsAtDate			= this.dateEdit_NotInvoicedAsAt.DateTimeValue;
				// Init must run after all criteria are set and before ShowPreview.
				report.Init();
				report.ShowPreview();

			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			finally
			{
				// The cursor is restored whether the preview succeeded or failed.
				this.Cursor = Cursors.Default;
			}

			// Returns false on success as well as on failure.
			return false; 
		}
		/// <summary>
		/// The try always sets true, so cancel returns true.
		/// </summary>
		public override bool HandleCancel()
		{
			bool retValue = false;
			try
			{
				retValue = true;
			}
			catch(Exception ex)
			{
				retValue = false;
				this.StatusStripText = ex.Message;
			}
			return retValue; 
		}
	}
}
