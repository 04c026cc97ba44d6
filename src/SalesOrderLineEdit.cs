/*
 * Edits one order line on a separate one-row table: Load builds that table from DataRowPassed and
 * binds every edit control to it, so the caller's row is untouched while the user types. Accept
 * checks quantity, price and discount, works out the not-yet-supplied quantity and the margin on
 * the bound row, writes it back into DataRowPassed and passes that row to AcceptHandler. Cancel
 * drops any pending binding edit and passes the unchanged row to CancelHandler. DataRowPassed must
 * be set before the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits one sales order line on a copy of the row passed (the stock shown, its notes, order
	/// number, quantities, price, discount and margin cost); Accept copies the copy back.
	/// </summary>
	public class SalesOrderLineEdit : BaseEditForm
	{
		public DataSet DataSet;
		/// <summary>
		/// Read on Load and written only by a successful Accept; it must not be null when the form
		/// loads.
		/// </summary>
		public DataRow DataRowPassed;

		private BindingSource bindingSource1;
		private GeneralTextEdit generalTextEdit_Stock;
		private NameEdit nameEdit_ClientNotes;
		private MemoEdit memoEdit_InternalNotes;
		private UpperCaseEdit upperCaseEdit_OverrideClientOrderNo;
		private QuantityEdit quantityEdit_Quantity;
		private QuantityEdit quantityEdit_DeliveredToday;
		private PriceEdit priceEdit_Price;
		private PercentEdit percentEdit_DiscountPercent;
		private PriceEdit priceEdit_CostPriceMarginReport;

		public SalesOrderLineEdit()
		{
			this.InitializeComponent();
		}

		private void SalesOrderLineEdit_Load(object sender, EventArgs e)
		{
			// HandleAccept later reads Rows[0] of the table set here, while the stock text and
			// caption below are read from DataRowPassed itself.
			this.bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(this.DataRowPassed);
			SalesOrderLineDR line = new SalesOrderLineDR(this.DataRowPassed);
			this.generalTextEdit_Stock.Text = (line.StockCode + " " + line.StockFullDescription).Trim();
			// An Oid of zero or less marks a line not yet saved, so the caption ends " - NEW"
			// instead of the stock code.
			this.Text += line.Oid <= 0 ? " - NEW" : " - " + line.StockCode;
			// Once any of the line is invoiced, price, discount and margin cost are locked, but
			// quantities and notes stay editable.
			if (line.SomeInvoiced)
			{
				this.priceEdit_Price.ReadOnly = true;
				this.percentEdit_DiscountPercent.ReadOnly = true;
				this.priceEdit_CostPriceMarginReport.ReadOnly = true;
				this.StatusStripText = "Some Invoiced - Cannot Change Price or Discount";
			}
		}

		public override bool HandleAccept()
		{
			// EndEdit pushes the value still in the focused control into the bound row; without it
			// the last field typed could be missed by the checks.
			this.bindingSource1.EndEdit();
			try
			{
				DataRow copy = ((DataTable)this.bindingSource1.DataSource).Rows[0];
				SalesOrderLineDR line = new SalesOrderLineDR(copy);
				// Negative quantities are allowed down to -100000, so -5 passes, but 100000.5
				// fails.
				if (line.Quantity < -100000 || line.Quantity > 100000)
				{
					throw new Exception("Invalid Quantity " + line.Quantity.ToString("n1"));
				}
				if (line.Price < 0)
				{
					throw new Exception("Price must not be negative");
				}
				if (line.DiscountPercent < 0 || line.DiscountPercent > 100)
				{
					throw new Exception("Discount percent must be between 0 and 100");
				}
				// For example, 10 ordered, 3 supplied and 2 delivered today leaves 5 not yet
				// supplied; it is set on the bound row so it travels back with the copy.
				line.NotYetSuppliedQuantity = line.Quantity - line.SuppliedQuantity - line.DeliveredToday;
				line.SetMargin();
				VeldazoDR.CopyFromOneRowToAnotherRow(copy, this.DataRowPassed);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(this.DataRowPassed);
				}
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.CancelEdit();
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataRowPassed);
			}
			return true;
		}

		/// <summary>
		/// Puts an 18-pixel caption label at (x, y) and the control just under it, 40 pixels tall
		/// for a MemoEdit and 20 otherwise; a null column leaves the control unbound, as for the
		/// stock text.
		/// </summary>
		private T Place<T>(T control, string name, string caption, int x, int y, int width, string property, string column) where T : Control
		{
			Label label = new Label();
			label.Text = caption;
			label.Location = new System.Drawing.Point(x, y);
			label.Size = new System.Drawing.Size(width, 18);
			label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.Controls.Add(label);
			control.Name = name;
			control.Location = new System.Drawing.Point(x, y + 18);
			control.Size = new System.Drawing.Size(width, control is MemoEdit ? 40 : 20);
			if (column != null)
			{
				control.DataBindings.Add(new Binding(property, this.bindingSource1, column, true));
			}
			this.Controls.Add(control);
			return control;
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.SuspendLayout();
			this.generalTextEdit_Stock = this.Place(new GeneralTextEdit(), "generalTextEdit_Stock", "Stock", 12, 8, 460, null, null);
			this.generalTextEdit_Stock.ReadOnly = true;
			this.generalTextEdit_Stock.TabStop = false;
			this.nameEdit_ClientNotes = this.Place(new NameEdit(), "nameEdit_ClientNotes", "Client Notes (printed)", 12, 48, 340, "Text", "ClientNotes");
			this.upperCaseEdit_OverrideClientOrderNo = this.Place(new UpperCaseEdit(), "upperCaseEdit_OverrideClientOrderNo", "Line Order No", 358, 48, 114, "Text", "OverrideClientOrderNo");
			this.quantityEdit_Quantity = this.Place(new QuantityEdit(), "quantityEdit_Quantity", "Ordered", 12, 88, 80, "Value", "Quantity");
			this.quantityEdit_DeliveredToday = this.Place(new QuantityEdit(), "quantityEdit_DeliveredToday", "Delivered Today", 98, 88, 90, "Value", "DeliveredToday");
			this.priceEdit_Price = this.Place(new PriceEdit(), "priceEdit_Price", "Price", 194, 88, 90, "Value", "Price");
			this.percentEdit_DiscountPercent = this.Place(new PercentEdit(), "percentEdit_DiscountPercent", "Discount %", 290, 88, 80, "Value", "DiscountPercent");
			this.priceEdit_CostPriceMarginReport = this.Place(new PriceEdit(), "priceEdit_CostPriceMarginReport", "Margin Cost", 376, 88, 96, "Value", "CostPriceMarginReport");
			this.memoEdit_InternalNotes = this.Place(new MemoEdit(), "memoEdit_InternalNotes", "Internal Notes", 12, 128, 460, "Text", "InternalNotes");
			this.button_Cancel.Location = new System.Drawing.Point(372, 196);
			this.button_Accept.Location = new System.Drawing.Point(266, 196);
			this.ClientSize = new System.Drawing.Size(484, 230);
			this.Name = "SalesOrderLineEdit";
			this.Text = "Sales Order Line";
			this.Load += new EventHandler(this.SalesOrderLineEdit_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
