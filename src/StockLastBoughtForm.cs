/*
 * Shows one stock item's recent purchase history in two grids, with payable invoice lines in the
 * top panel and purchase order lines in the bottom one. The constructor checks the user's security
 * roles, builds the controls, and then, for a non-zero stock id, loads the stock row, appends its
 * code and description to the title and runs two SQL queries. Each result table is bound to a grid
 * whose columns pick fields by DataPropertyName. Accept and Cancel both just return true, and the
 * accept button is hidden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json;
using Veldazo.HumanResource.Payroll.Utilities;
using Veldazo.HumanResource.Payroll.Calculation;
using Veldazo.Communication.Direct;

using Veldazo.Communication.Interface;
using Veldazo.Core;
using Veldazo.Communication;

namespace Veldazo {
	#region Controler

	public class StockLastBoughtForm : BaseEditForm {

		/// <summary>
		/// Used only by the invoice query; the purchase order query asks the factory for its own
		/// service.
		/// </summary>
		private CommonService cService;
		/// <summary>
		/// Filled through the out parameter of the role check and used as the exception message.
		/// </summary>
		private String securityError = "";

		private System.ComponentModel.IContainer components = null;
		private DataGridViewBase dataGridViewBase2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Label label1;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSupplier;
		private System.Windows.Forms.DataGridViewTextBoxColumn colBrn;
		private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseOrderNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDiscountPercent;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNettPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseOrderDetails;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column8;

		/// <summary>
		/// CheckSecurity runs before InitializeComponent, so a user without the roles gets an
		/// exception before any control is built.
		/// </summary>
		public StockLastBoughtForm(int stockOid) {
			cService = (CommonService)ClientApplicationManager.Instance.Factory.GetCommonService();
			this.CheckSecurity();
			this.InitializeComponent();
			this.dataGridViewBase1.SetDefaultsForADataGridView();
			this.dataGridViewBase2.SetDefaultsForADataGridView();

			// A zero id leaves both grids empty and the default title unchanged.
			if (stockOid == 0) {
				return;
			}

			StockService stockService = (StockService)ClientApplicationManager.Instance.Factory.GetStockService();
			DataSet dataSet = stockService.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
			StockDR stock = new StockDR(dataSet.Tables["Stock"].Rows[0]);

			this.Text += " (" + stock.Code + ": " + stock.FullDescription + ")";

			this.GetLastBoughtFromPayableInvoice(stock);

			this.GetLastBoughtFromPurchaseOrder(stock);
		}
		
		/// <summary>
		/// Fetches up to 100 invoice lines for the stock, newest invoice date first. Inner joins
		/// drop any line whose account, entity or branch does not match. Nett price is price less
		/// discount percent, e.g. price 50 with discount 10 gives 50*(100-10)/100 = 45.
		/// </summary>
		private void GetLastBoughtFromPayableInvoice(StockDR stock) {
			if (stock == null) {
				return;
			}
			
			// With CONCAT_NULL_YIELDS_NULL off, a null entity or account description does not turn
			// the whole Supplier text null.
			string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT TOP 100 ";

			sql += "Entity.Description +' '+ Account.Description as Supplier, ";
			sql += "\t(PayableInvoiceLine.Price*(100-PayableInvoiceLine.DiscountPercent)/100) As [NettPrice], ";
			sql += "\tPayableInvoice.InvoiceDate as [Date], ";
			sql += "\tBranch.Code as [BranchCode], ";
			sql += "\tPayableInvoice.PurchaseOrderDetails , ";
			// The grid's Quantity, Price, DiscountPercent and CalulatedLocalCurrencyUnitCost
			// columns are bound by name to fields this wildcard is expected to return.
			sql += "    PayableInvoiceLine.* ";
			sql += "  FROM  PayableInvoiceLine  ";
			sql += "  Inner JOIN PayableInvoice on PayableInvoice.Oid = PayableInvoiceLine.PayableInvoice ";
			sql += "  Inner JOIN Account on Account.OID = PayableInvoice.PayableAccount ";
			sql += "  Inner JOIN Entity on Entity.OID = Account.MainEntity ";
			sql += "  Inner JOIN Branch on Branch.OID = PayableInvoice.Branch ";
			sql += "  WHERE PayableInvoiceLine.OID is not null ";
			sql += "  AND PayableInvoiceLine.Stock = " + stock.Oid;

			sql += "  ORDER BY PayableInvoice.InvoiceDate DESC ";


			DataTable table = cService.GetDataTableFromSql(sql);
			this.dataGridViewBase1.DataSource = table;
		}

		/// <summary>
		/// A view role of 0 means no restriction, so every user passes. Otherwise the view and
		/// maintenance roles are both passed to the check, and a failure throws with the message it
		/// returned.
		/// </summary>
		private void CheckSecurity() {
			StockService stockService = (StockService)ClientApplicationManager.Instance.Factory.GetStockService();
			DataSet dataSet = stockService.GetStockManagerDataSet();
			StockManagerDR stockManager = new StockManagerDR(dataSet.Tables["StockManager"].Rows[0]);

			if (stockManager.ViewSecurityRole == 0)
				return;

			this.securityError = "";

			List<int> roles = new List<int>();
			roles.Add(stockManager.ViewSecurityRole);
			roles.Add(stockManager.MaintenanceSecurityRole);
			if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(roles, out securityError)) {
				throw new Exception(this.securityError);
			}
		}

		/// <summary>
		/// Skipped for misc stock. Takes up to 10 lines, newest order date first, and does not
		/// filter on quantity, so negative-quantity lines appear. Left joins keep lines with no
		/// branch, account or entity, and those lines show empty Supplier or Brn cells.
		/// </summary>
		private void GetLastBoughtFromPurchaseOrder(StockDR stock) {
			if (stock == null) {
				return;
			}
			if (stock.IsMiscStock) {
				return;
			}

			string sql = string.Format(
				"SELECT TOP 10\r\n" +
				"\t\t\t\tE.Code As Supplier,\r\n" +
				"\t\t\t\tB.Code As Brn,\r\n" +
				"\t\t\t\tPO.PurchaseOrderNo,\t\r\n" +
				"\t\t\t\tPO.OrderDate As [Date],\t\t\t\t\r\n" +
				"\t\t\t\tPOL.Quantity,\r\n" +
				"\t\t\t\tPOL.Price,\r\n" +
				"\t\t\t\tPOL.DiscountPercent As [DiscountPercent],\r\n" +
				"\t\t\t\t(POL.Price*(100-POL.DiscountPercent)/100) As [NettPrice]\r\n" +
				"\t\t\t\tFROM dbo.PurchaseOrderLine POL\r\n" +
				"\t\t\t\tINNER JOIN dbo.PurchaseOrder PO ON POL.PurchaseOrder = PO.OID\r\n" +
				"\t\t\t\tLEFT JOIN dbo.Branch B On PO.Branch = B.OID\r\n" +
				"\t\t\t\tLEFT JOIN dbo.Account A On PO.PayableAccount = A.OID\r\n" +
				"\t\t\t\tLEFT JOIN dbo.Entity E On A.MainEntity = E.OID\t\t\t\t\t\r\n" +
				"\t\t\t\tWHERE POL.Stock = {0} \r\n" +
				"\t\t\t\t--AND POL.Quantity > 0 --XYZ 16Oct08 show returns too, for consistency with Last Sold\r\n" +
				"\t\t\t\tAND POL.OID is not null\r\n" +
				"\t\t\t\tORDER BY PO.OrderDate DESC", stock.Oid);


			DataSet dataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(sql);
			// A null result leaves the grid empty instead of failing.
			if (dataSet == null) {
				return;
			}
			this.dataGridViewBase2.DataSource = dataSet.Tables[0];
		}

		/// <summary>
		/// The form edits nothing, so there is nothing to validate or save.
		/// </summary>
		public override bool HandleAccept() {
			return true;
		}

		public override bool HandleCancel() {
			return true;
		}

		private void StockLastBoughtForm_Load(object sender, EventArgs e) {
			this.MoveCancelAndAcceptButton();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each grid column's DataPropertyName must match an alias in its query, for example
		/// BranchCode for invoices and Brn for orders. Renaming one side leaves that column blank.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockLastBoughtForm));
			System.Windows.Forms.DataGridViewCellStyle invoiceDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle invoiceQuantityStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle invoicePriceStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle invoiceDiscountStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle invoiceNettStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle invoiceCostStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle orderDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle orderQuantityStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle orderPriceStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle orderDiscountStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle orderNettStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridViewBase2 = new DataGridViewBase();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PurchaseOrderDetails = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSupplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBrn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PurchaseOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNettPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase2)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(680, 539);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(580, 539);
			this.button_Accept.Text = "Invisible (F10)";
			this.button_Accept.Visible = false;
			// 
			// dataGridViewBase2
			// 
			this.dataGridViewBase2.AllowUserToAddRows = false;
			this.dataGridViewBase2.AllowUserToDeleteRows = false;
			this.dataGridViewBase2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colSupplier,
				this.colBrn,
				this.PurchaseOrderNo,
				this.colDate,
				this.colQuantity,
				this.colPrice,
				this.colDiscountPercent,
				this.colNettPrice});
			this.dataGridViewBase2.Location = new System.Drawing.Point(3, 23);
			this.dataGridViewBase2.Name = "dataGridViewBase2";
			this.dataGridViewBase2.ReadOnly = true;
			this.dataGridViewBase2.Size = new System.Drawing.Size(786, 141);
			this.dataGridViewBase2.TabIndex = 103;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.Black;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel1.Controls.Add(this.dataGridViewBase1);
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add(this.label1);
			this.splitContainer1.Panel2.Controls.Add(this.dataGridViewBase2);
			this.splitContainer1.Size = new System.Drawing.Size(792, 549);
			this.splitContainer1.SplitterDistance = 351;
			this.splitContainer1.TabIndex = 104;
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1,
				this.Column2,
				this.Column3,
				this.PurchaseOrderDetails,
				this.Column4,
				this.Column5,
				this.Column6,
				this.Column7,
				this.Column8});
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 22);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(792, 326);
			this.dataGridViewBase1.TabIndex = 106;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(789, 20);
			this.label2.TabIndex = 105;
			this.label2.Text = "Payable Invoice Lines";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(789, 20);
			this.label1.TabIndex = 104;
			this.label1.Text = "Purchase Order Lines (Most recent details may not have been invoiced yet)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "Supplier";
			this.Column1.FillWeight = 200F;
			this.Column1.HeaderText = "Supplier";
			this.Column1.Name = "Column1";
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "BranchCode";
			this.Column2.FillWeight = 50F;
			this.Column2.HeaderText = "Brn";
			this.Column2.Name = "Column2";
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "Date";
			invoiceDateStyle.Format = "dd-MMM-yy";
			this.Column3.DefaultCellStyle = invoiceDateStyle;
			this.Column3.HeaderText = "Invoice Date";
			this.Column3.Name = "Column3";
			// 
			// PurchaseOrderDetails
			// 
			this.PurchaseOrderDetails.DataPropertyName = "PurchaseOrderDetails";
			this.PurchaseOrderDetails.FillWeight = 200F;
			this.PurchaseOrderDetails.HeaderText = "Purchase Order";
			this.PurchaseOrderDetails.Name = "PurchaseOrderDetails";
			this.PurchaseOrderDetails.ReadOnly = true;
			this.PurchaseOrderDetails.Width = 150;
			// 
			// Column4
			// 
			this.Column4.DataPropertyName = "Quantity";
			invoiceQuantityStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			invoiceQuantityStyle.Format = "n1";
			this.Column4.DefaultCellStyle = invoiceQuantityStyle;
			this.Column4.HeaderText = "Quantity";
			this.Column4.Name = "Column4";
			// 
			// Column5
			// 
			this.Column5.DataPropertyName = "Price";
			invoicePriceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			invoicePriceStyle.Format = "n3";
			this.Column5.DefaultCellStyle = invoicePriceStyle;
			this.Column5.HeaderText = "Price";
			this.Column5.Name = "Column5";
			// 
			// Column6
			// 
			this.Column6.DataPropertyName = "DiscountPercent";
			invoiceDiscountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			invoiceDiscountStyle.Format = "n2";
			this.Column6.DefaultCellStyle = invoiceDiscountStyle;
			this.Column6.HeaderText = "Disc%";
			this.Column6.Name = "Column6";
			// 
			// Column7
			// 
			this.Column7.DataPropertyName = "NettPrice";
			invoiceNettStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			invoiceNettStyle.Format = "n2";
			this.Column7.DefaultCellStyle = invoiceNettStyle;
			this.Column7.HeaderText = "Nett";
			this.Column7.Name = "Column7";
			// 
			// Column8
			// 
			this.Column8.DataPropertyName = "CalulatedLocalCurrencyUnitCost";
			invoiceCostStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			invoiceCostStyle.Format = "n3";
			this.Column8.DefaultCellStyle = invoiceCostStyle;
			this.Column8.HeaderText = "LCU Cost Price";
			this.Column8.Name = "Column8";
			// 
			// colSupplier
			// 
			this.colSupplier.DataPropertyName = "Supplier";
			this.colSupplier.FillWeight = 20F;
			this.colSupplier.HeaderText = "Supplier";
			this.colSupplier.Name = "colSupplier";
			this.colSupplier.ReadOnly = true;
			// 
			// colBrn
			// 
			this.colBrn.DataPropertyName = "Brn";
			this.colBrn.FillWeight = 10F;
			this.colBrn.HeaderText = "Brn";
			this.colBrn.Name = "colBrn";
			this.colBrn.ReadOnly = true;
			// 
			// PurchaseOrderNo
			// 
			this.PurchaseOrderNo.DataPropertyName = "PurchaseOrderNo";
			this.PurchaseOrderNo.FillWeight = 20F;
			this.PurchaseOrderNo.HeaderText = "Purchase Order";
			this.PurchaseOrderNo.Name = "PurchaseOrderNo";
			this.PurchaseOrderNo.ReadOnly = true;
			// 
			// colDate
			// 
			this.colDate.DataPropertyName = "Date";
			orderDateStyle.Format = "dd-MMM-yy";
			this.colDate.DefaultCellStyle = orderDateStyle;
			this.colDate.FillWeight = 20F;
			this.colDate.HeaderText = "P/O Date";
			this.colDate.Name = "colDate";
			this.colDate.ReadOnly = true;
			// 
			// colQuantity
			// 
			this.colQuantity.DataPropertyName = "Quantity";
			orderQuantityStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			orderQuantityStyle.Format = "N1";
			this.colQuantity.DefaultCellStyle = orderQuantityStyle;
			this.colQuantity.FillWeight = 20F;
			this.colQuantity.HeaderText = "Quantity";
			this.colQuantity.Name = "colQuantity";
			this.colQuantity.ReadOnly = true;
			// 
			// colPrice
			// 
			this.colPrice.DataPropertyName = "Price";
			orderPriceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			orderPriceStyle.Format = "N3";
			this.colPrice.DefaultCellStyle = orderPriceStyle;
			this.colPrice.FillWeight = 20F;
			this.colPrice.HeaderText = "Price";
			this.colPrice.Name = "colPrice";
			this.colPrice.ReadOnly = true;
			// 
			// colDiscountPercent
			// 
			this.colDiscountPercent.DataPropertyName = "DiscountPercent";
			orderDiscountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			orderDiscountStyle.Format = "N2";
			this.colDiscountPercent.DefaultCellStyle = orderDiscountStyle;
			this.colDiscountPercent.FillWeight = 10F;
			this.colDiscountPercent.HeaderText = "Disc%";
			this.colDiscountPercent.Name = "colDiscountPercent";
			this.colDiscountPercent.ReadOnly = true;
			// 
			// colNettPrice
			// 
			this.colNettPrice.DataPropertyName = "NettPrice";
			orderNettStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			orderNettStyle.Format = "N3";
			this.colNettPrice.DefaultCellStyle = orderNettStyle;
			this.colNettPrice.FillWeight = 20F;
			this.colNettPrice.HeaderText = "Nett";
			this.colNettPrice.Name = "colNettPrice";
			this.colNettPrice.ReadOnly = true;
			// 
			// StockLastBoughtForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.splitContainer1);
			this.Name = "StockLastBoughtForm";
			this.Text = "Stock Last Bought Form";
			this.Load += new System.EventHandler(this.StockLastBoughtForm_Load);
			this.Controls.SetChildIndex(this.splitContainer1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase2)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	#endregion
}
