/*
 * Reviews a line to order from a supplier without data binding: Load copies the values from
 * PurchaseOrderLineDR into the controls, and Accept checks them and writes them straight into that
 * line's row. SalesOrderDR, SalesOrderLineDR and PurchaseOrderLineDR must all be set before the
 * form loads. Choosing a different supplier fetches that account to refresh the supplier
 * description and the tax. Ordering more than the sales line still has outstanding is allowed but
 * leaves a note. Cancel changes nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Reviews a line to order from a supplier for a sales order line: the supplier, quantity, price,
	/// discount, contract and notes; Accept writes them to the line to order and marks it reviewed.
	/// </summary>
	public class SalesOrderPurchaseLineEdit : BaseEditForm
	{
		/// <summary>
		/// Read only for its code in the caption.
		/// </summary>
		public SalesOrderDR SalesOrderDR;
		/// <summary>
		/// Read only at Accept, to work out how much of the sales line is still outstanding.
		/// </summary>
		public SalesOrderLineDR SalesOrderLineDR;
		/// <summary>
		/// Its row is changed in place by Accept and is the object passed to AcceptHandler.
		/// </summary>
		public PurchaseOrderLineDR PurchaseOrderLineDR;

		private GeneralTextEdit generalTextEdit_Stock;
		private PayableAccountLookUp payableAccountLookUp_Supplier;
		private QuantityEdit quantityEdit_Quantity;
		private PriceEdit priceEdit_Price;
		private PercentEdit percentEdit_DiscountPercent;
		private UpperCaseEdit upperCaseEdit_SupplierContractRef;
		private NameEdit nameEdit_SupplierNotes;

		public SalesOrderPurchaseLineEdit()
		{
			this.InitializeComponent();
		}

		private void SalesOrderPurchaseLineEdit_Load(object sender, EventArgs e)
		{
			PurchaseOrderLineDR line = this.PurchaseOrderLineDR;
			this.Text += " - " + this.SalesOrderDR.Code + " " + line.StockCode;
			this.generalTextEdit_Stock.Text = (line.StockCode + " " + line.StockFullDescription).Trim();
			// The supplier lives in the row's ProposedSupplierAccountOid column, not in a typed
			// property.
			this.payableAccountLookUp_Supplier.IntValue = HelperObject.ObjectToInt(line.Row["ProposedSupplierAccountOid"]);
			this.quantityEdit_Quantity.DecimalValue = line.Quantity;
			this.priceEdit_Price.DecimalValue = line.Price;
			this.percentEdit_DiscountPercent.DecimalValue = line.DiscountPercent;
			this.upperCaseEdit_SupplierContractRef.Text = line.SupplierContractRef;
			this.nameEdit_SupplierNotes.Text = line.SupplierNotes;
		}

		public override bool HandleAccept()
		{
			try
			{
				// A value of zero means no supplier has been chosen.
				int supplier = this.payableAccountLookUp_Supplier.IntValue;
				if (supplier == 0)
				{
					this.payableAccountLookUp_Supplier.Focus();
					throw new Exception("Supplier must be entered");
				}
				decimal quantity = this.quantityEdit_Quantity.DecimalValue;
				// For example, 10 ordered, 4 supplied and 1 delivered today leaves 5 outstanding;
				// ordering 6 is still accepted but gets a note.
				decimal outstanding = this.SalesOrderLineDR.Quantity - this.SalesOrderLineDR.SuppliedQuantity - this.SalesOrderLineDR.DeliveredToday;
				// Zero and negative amounts are refused here, unlike the order line form, which
				// accepts negative quantities.
				if (quantity <= 0)
				{
					this.quantityEdit_Quantity.Focus();
					throw new Exception("Quantity to order must be more than nil");
				}
				PurchaseOrderLineDR line = this.PurchaseOrderLineDR;
				// The account and entity services are called only when the supplier differs from
				// the one the row holds; the description joins the entity and account descriptions
				// and is trimmed, so a blank entity leaves just the account description.
				if (supplier != HelperObject.ObjectToInt(line.Row["ProposedSupplierAccountOid"]))
				{
					DataSet accountDataSet = ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountDataSet(supplier);
					AccountDR account = new AccountDR(accountDataSet);
					string entity = ClientApplicationManager.Instance.Factory.GetCommonService().GetStringFromSql("SELECT Description FROM Entity WHERE Oid = @p0", account.MainEntity);
					line.Row["ProposedSupplierAccountOid"] = supplier;
					line.Row["ProposedSupplierAccountDescription"] = (entity + " " + account.Description).Trim();
					// Tax is replaced only when the account data carries a V7Tax row; otherwise
					// the line keeps its earlier tax.
					if (accountDataSet.Tables.Contains("V7Tax") && accountDataSet.Tables["V7Tax"].Rows.Count > 0)
					{
						line.SetTax(new TaxDR(accountDataSet.Tables["V7Tax"].Rows[0]));
					}
				}
				// The supplier and quantity checks above throw before anything is written, so a
				// rejected entry leaves the row as it was.
				line.Quantity = quantity;
				line.Price = this.priceEdit_Price.DecimalValue;
				line.DiscountPercent = this.percentEdit_DiscountPercent.DecimalValue;
				line.SupplierContractRef = this.upperCaseEdit_SupplierContractRef.Text;
				line.SupplierNotes = this.nameEdit_SupplierNotes.Text;
				// Marked as reviewed on every accept, whether or not anything changed.
				line.Row["Reviewed"] = true;
				if (quantity > outstanding)
				{
					// Added after the notes are taken from the text box, so the warning joins what
					// the user typed; the outstanding figure is shown to two places, e.g. 5.00.
					line.SupplierNotes = HelperString.AddWithComma(line.SupplierNotes, "more than the " + outstanding.ToString("n2") + " outstanding");
				}
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(line.Row);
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
			// Nothing was written to the row, so there is nothing to undo and no handler is
			// called.
			return true;
		}

		/// <summary>
		/// Uses the same layout as the order line form, but every control is 20 pixels tall and
		/// none is data-bound.
		/// </summary>
		private T Place<T>(T control, string name, string caption, int x, int y, int width) where T : Control
		{
			Label label = new Label();
			label.Text = caption;
			label.Location = new System.Drawing.Point(x, y);
			label.Size = new System.Drawing.Size(width, 18);
			label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.Controls.Add(label);
			control.Name = name;
			control.Location = new System.Drawing.Point(x, y + 18);
			control.Size = new System.Drawing.Size(width, 20);
			this.Controls.Add(control);
			return control;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.generalTextEdit_Stock = this.Place(new GeneralTextEdit(), "generalTextEdit_Stock", "Stock", 12, 8, 460);
			this.generalTextEdit_Stock.ReadOnly = true;
			this.generalTextEdit_Stock.TabStop = false;
			this.payableAccountLookUp_Supplier = this.Place(new PayableAccountLookUp(), "payableAccountLookUp_Supplier", "Supplier", 12, 48, 460);
			this.quantityEdit_Quantity = this.Place(new QuantityEdit(), "quantityEdit_Quantity", "Quantity", 12, 88, 90);
			this.priceEdit_Price = this.Place(new PriceEdit(), "priceEdit_Price", "Price", 108, 88, 90);
			this.percentEdit_DiscountPercent = this.Place(new PercentEdit(), "percentEdit_DiscountPercent", "Discount %", 204, 88, 80);
			this.upperCaseEdit_SupplierContractRef = this.Place(new UpperCaseEdit(), "upperCaseEdit_SupplierContractRef", "Contract", 290, 88, 182);
			this.nameEdit_SupplierNotes = this.Place(new NameEdit(), "nameEdit_SupplierNotes", "Supplier Notes", 12, 128, 460);
			this.button_Cancel.Location = new System.Drawing.Point(372, 176);
			this.button_Accept.Location = new System.Drawing.Point(266, 176);
			this.ClientSize = new System.Drawing.Size(484, 210);
			this.Name = "SalesOrderPurchaseLineEdit";
			this.Text = "Line To Order";
			this.Load += new EventHandler(this.SalesOrderPurchaseLineEdit_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
