/*
 * Drives supplier invoice entry through its screens. A delivery note received against a purchase
 * order is matched on the invoice and a second line is keyed in. The test then checks the posted
 * lines and the supplier's transaction, and that the delivery note now points back to the invoice.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	public partial class PayableTests
	{
		[Fact]
		public void InvoiceEntryPostsALineMatchingADeliveryNoteAndALineKeyedInAndTheNoteShowsTheInvoice()
		{
			int supplier = NewSupplier("PIESUP");
			// Gives the supplier the account type coded SUPPLIER.
			Common.GetDataTableFromSql("UPDATE Account SET AccountType = (SELECT Oid FROM AccountType WHERE Code = 'SUPPLIER') WHERE Oid = @p0", supplier);
			int stock = NewStock("PIESTK", 5m);
			DataSet order = NewPurchaseOrder(supplier, stock, 4, 5m);
			// Receiving all 4 ordered units creates the delivery note; item [0] of the returned
			// list is its Oid.
			new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]).ReceivedToday = 4;
			int note = Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "DN-PIE", "", "", "", "", enumPurchaseOrderReturnsType.Initial, 0, 1m)[0];
			TransactionType(enumAccountTransactionAnalysis.Credit);

			PayableInvoiceBrowse browse = Show(new PayableInvoiceBrowse());
			browse.HandleAdd();
			PayableInvoiceEdit edit = ScreenDriver.Opened<PayableInvoiceEdit>();
			AdminTests.Enter(edit, "PayableAccount", supplier);
			// OnLeave is protected, so it is invoked through reflection, letting the edit react to
			// the supplier just as it does when focus leaves the look-up.
			typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<PayableAccountLookUp>(edit, "payableAccountLookUp1"), new object[] { EventArgs.Empty });
			Enter(edit, "upperCaseEdit_SupplierInvoiceNo", "PIE-1");
			AdminTests.Highlight(edit, "Oid", note, "dataGridViewBase_DeliveryNotes");
			// Matching the highlighted delivery note brings its received line onto the invoice.
			Find<System.Windows.Forms.Button>(edit, "button_MatchDeliveryNote").PerformClick();
			Find<System.Windows.Forms.Button>(edit, "button_AddLine").PerformClick();
			PayableInvoiceLineEdit line = ScreenDriver.Opened<PayableInvoiceLineEdit>();
			AdminTests.Enter(line, "Stock", stock);
			// The Bought and Sold buttons must each open a window whose title names the stock
			// code.
			Find<System.Windows.Forms.Button>(line, "button_Bought").PerformClick();
			Assert.Contains("PIESTK", ScreenDriver.Opened<StockLastBoughtForm>().Text);
			Find<System.Windows.Forms.Button>(line, "button_Sold").PerformClick();
			Assert.Contains("PIESTK", ScreenDriver.Opened<StockLastSoldForm>().Text);
			AdminTests.Enter(line, "GeneralLedgerAccount", 1);
			AdminTests.Enter(line, "Quantity", 1m);
			AdminTests.Enter(line, "Price", 10m);
			Accept(line);
			// The matched line is 4 × 5.00 = 20.00 and the keyed line is 1 × 10.00 = 10.00, which
			// makes 30.00 before the 4.50 the screen adds on top to reach 34.50.
			Assert.Equal(34.50m, Find<MoneyEdit>(edit, "moneyEdit_Total").DecimalValue);
			Accept(edit);

			int invoice = Convert.ToInt32(Common.GetStringFromSql("SELECT PayableInvoice FROM DeliveryNote WHERE Oid = @p0", note));
			Assert.Equal("2", Common.GetStringFromSql("SELECT COUNT(*) FROM PayableInvoiceLine WHERE PayableInvoice = @p0", invoice));
			// The supplier's transaction holds the total as a negative amount.
			Assert.Equal(-34.50m, Convert.ToDecimal(Common.GetStringFromSql("SELECT Amount FROM AccountTransaction WHERE Account = @p0", supplier)));
			Assert.Equal("PIE-1", AdminTests.Rows(browse).Rows[0]["SupplierInvoiceNo"]);
			PayableDeliveryNoteEdit noteEdit = new PayableDeliveryNoteEdit();
			noteEdit.DataRowPassed = Payables.GetPurchaseOrderDataSet(new PurchaseOrderDR(order).Oid).Tables["DeliveryNote"].Rows[0];
			Show(noteEdit);
			// The delivery note's status text ends with the invoice Oid in brackets, and its
			// button for viewing the invoice is enabled.
			Assert.EndsWith("(" + invoice + ")", noteEdit.StatusStripText);
			Assert.True(((System.Windows.Forms.Control)AdminTests.Field<Button>(noteEdit, "button_ViewPayableInvoice")).Enabled);
		}
	}
}
