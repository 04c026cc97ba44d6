/*
 * Loads every line of one delivery note into the report's data source, with its purchase order,
 * supplier, supplier references and stock, and builds the report title from the first line. Init
 * must run before the report is shown, and it throws when the note has no lines.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A delivery note or goods returned note: its purchase order, supplier, references and lines.
	/// </summary>
	public class DeliveryNoteReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// The note's rows; the notes are shown under the title, an office copy so marked.
		/// </summary>
		public void Init(int deliveryNoteOid, bool officeCopy, string notes)
		{
			// Each COALESCE turns a missing entity or account description into an empty string, so
			// the combined supplier name is not lost when one of them is absent.
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable table = service.GetDataTableFromSql(
				"SELECT PurchaseOrder.Code AS PurchaseOrderCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
				+ " DeliveryNote.ReceivedDateTime, DeliveryNote.SupplierDeliveryNote, DeliveryNote.SupplierGoodsReturnAuthority,"
				+ " DeliveryNote.SupplierGoodsReturnedNotes, DeliveryNote.SupplierGoodsReturnedMethodNotes, Stock.Code AS StockCode,"
				+ " Stock.FullDescription AS StockFullDescription, PurchaseOrderLine.SupplierNotes, DeliveryNoteLine.Quantity"
				+ " FROM DeliveryNoteLine INNER JOIN DeliveryNote ON DeliveryNote.Oid = DeliveryNoteLine.DeliveryNote"
				+ " INNER JOIN PurchaseOrder ON PurchaseOrder.Oid = DeliveryNote.PurchaseOrder LEFT JOIN Account ON Account.Oid = PurchaseOrder.PayableAccount"
				+ " LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN Stock ON Stock.Oid = DeliveryNoteLine.Stock"
				+ " LEFT JOIN PurchaseOrderLine ON PurchaseOrderLine.Oid = DeliveryNoteLine.PurchaseOrderLine"
				+ " WHERE DeliveryNoteLine.DeliveryNote = @p0 ORDER BY DeliveryNoteLine.Oid", deliveryNoteOid);
			// Without rows there is no first line to read the order code or the quantity sign
			// from, so the note is refused.
			if (table.Rows.Count == 0)
			{
				throw new Exception("Delivery note " + deliveryNoteOid + " has no lines");
			}
			// The note counts as returned when its first line, the one with the lowest line Oid,
			// has a negative quantity: -3 gives "Goods Returned Note" and 3 gives "Delivery Note".
			bool returned = Convert.ToDecimal(table.Rows[0]["Quantity"]) < 0;
			this.DataSource = table;
			this.DisplayName = (returned ? "Goods Returned Note " : "Delivery Note ") + deliveryNoteOid + " for " + table.Rows[0]["PurchaseOrderCode"]
				+ (officeCopy ? " (Office Copy)" : "") + (string.IsNullOrEmpty(notes) ? "" : " - " + notes);
		}
	}
}
