/*
 * Loads, saves and deletes purchase orders as ADO.NET data sets, and reads delivery notes. A new
 * or loaded set has the same shape: a one-row PurchaseOrder table with an extra
 * TotalExcludingTaxAmount column. AddPurchaseOrderChildTables then adds the lines, allocations,
 * delivery notes and a SecurityCrud row. SetPurchaseOrderDataSet writes that shape back in one
 * Work transaction in this order: the order first so its Oid is known, then the lines, then
 * allocations re-pointed at new line Oids, then delivery notes. It then reads the order again.
 * DeletePurchaseOrder removes child rows before their parents.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>
		/// Callers append their own WHERE and ORDER BY. The LEFT JOINs keep a line whose stock or
		/// tax row is missing, with those joined columns null.
		/// </summary>
		private const string PurchaseOrderLineSelect =
			"SELECT PurchaseOrderLine.*, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription,"
			+ " Stock.ManufactureMarking AS StockManufactureMarking, Stock.StockControl AS StockStockControl,"
			+ " V7Tax.TaxRate1, V7Tax.TaxDecimalPlace1, V7Tax.TaxRate2, V7Tax.TaxDecimalPlace2, V7Tax.Tax2IncludesTax1,"
			+ " V7Tax.TaxRate3, V7Tax.TaxDecimalPlace3, V7Tax.Tax3IncludesTax1, V7Tax.Tax3IncludesTax2"
			+ " FROM PurchaseOrderLine LEFT JOIN Stock ON Stock.Oid = PurchaseOrderLine.Stock LEFT JOIN V7Tax ON V7Tax.Oid = PurchaseOrderLine.Tax";

		/// <summary>
		/// A new purchase order: one PurchaseOrder row (open, ordered today by the signed-in staff
		/// member for the staff's branch; its code is given on saving) and empty PurchaseOrderLine,
		/// PurchaseOrderLineAllocation and DeliveryNote tables, with the user's SecurityCrud row.
		/// </summary>
		public DataSet GetNewPurchaseOrderDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.AddEmptyTable(dataSet, "PurchaseOrder");
			// This column is not in the database, so Work.Save, which writes only schema columns,
			// never stores it. It must exist before AddPurchaseOrderChildTables fills it from the
			// lines.
			VeldazoDR.AddColumnToTable(table, "TotalExcludingTaxAmount", typeof(decimal));
			DataRow row = AddNewRow(table);
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(row);
			// An empty code marks the order as not yet numbered. SetPurchaseOrderDataSet replaces
			// an empty code with the new Oid.
			purchaseOrderDR.Code = "";
			purchaseOrderDR.OrderDate = DateTime.Today;
			purchaseOrderDR.PurchaseOrderStatus = enumPurchaseOrderStatus.Open;
			purchaseOrderDR.PurchaseOrderDeliveryType = enumPurchaseOrderDeliveryType.Normal;
			purchaseOrderDR.Staff = ClientApplicationManager.Instance.StaffOid;
			purchaseOrderDR.Branch = ClientApplicationManager.Instance.StaffBranchOid;
			// Reuses the saved-order loader with Oid 0, so the child tables get the same columns
			// as for a saved order.
			this.AddPurchaseOrderChildTables(dataSet, 0);
			// The order row is left Added, so Work.Save inserts it rather than skipping it as
			// Unchanged.
			return dataSet;
		}

		/// <summary>
		/// The purchase order with its lines (and their stock and tax rates and amounts), the lines'
		/// allocations to sales orders, its delivery notes and the user's SecurityCrud row.
		/// </summary>
		public DataSet GetPurchaseOrderDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("PurchaseOrder", oid);
			if (dataSet.Tables["PurchaseOrder"].Rows.Count == 0)
			{
				throw new Exception("Purchase order " + oid + " not found");
			}
			VeldazoDR.AddColumnToTable(dataSet.Tables["PurchaseOrder"], "TotalExcludingTaxAmount", typeof(decimal));
			this.AddPurchaseOrderChildTables(dataSet, oid);
			// Accepting here makes the extra column and line values set while loading count as
			// unedited. Work.Save skips Unchanged rows, so an untouched order writes nothing.
			dataSet.AcceptChanges();
			return dataSet;
		}

		private void AddPurchaseOrderChildTables(DataSet dataSet, int oid)
		{
			// Lines follow SortOrder, and Oid breaks ties so the order is stable.
			DataTable lineTable = this.GetDataTableFromSql(PurchaseOrderLineSelect + " WHERE PurchaseOrderLine.PurchaseOrder = @p0 ORDER BY PurchaseOrderLine.SortOrder, PurchaseOrderLine.Oid", oid);
			lineTable.TableName = "PurchaseOrderLine";
			PurchaseOrderLineDR.AddNonDBColumnsToTable(lineTable);
			foreach (DataRow lineRow in lineTable.Rows)
			{
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(lineRow);
				// Trim drops the spaces left by empty parts. For example, code "A1" with empty
				// description and notes gives "A1".
				lineRow["StockCodeDescriptionAndSupplierNotes"] = (lineDR.StockCode + " " + lineDR.StockFullDescription + " " + lineDR.SupplierNotes).Trim();
				// Assigning Quantity to itself makes the PurchaseOrderLineDR setter run on each
				// loaded line, as it would on an edit.
				lineDR.Quantity = lineDR.Quantity;
			}
			dataSet.Tables.Add(lineTable);
			// Must follow the line load, because the order's total is taken from the line table.
			// The order is Rows[0], so the set must hold that row.
			new PurchaseOrderDR(dataSet.Tables["PurchaseOrder"].Rows[0]).SetTotalExcludingTaxAmount(lineTable);

			// The INNER JOIN limits allocations to this order's lines. An allocation may name a
			// sales order line, a sales order or a receivable account, each with its own LEFT
			// JOIN; SalesOrder is joined twice under two aliases. COALESCE keeps the description
			// from becoming null when the entity or account is missing.
			DataTable allocationTable = this.GetDataTableFromSql(
				"SELECT PurchaseOrderLineAllocation.*, LineOrder.Code AS SalesOrderCode, ReceivableOrder.Code AS ReceivableAccountSalesOrderCode,"
				+ " COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS ReceivableAccountDescription"
				+ " FROM PurchaseOrderLineAllocation INNER JOIN PurchaseOrderLine ON PurchaseOrderLine.Oid = PurchaseOrderLineAllocation.PurchaseOrderLine"
				+ " LEFT JOIN SalesOrderLine ON SalesOrderLine.Oid = PurchaseOrderLineAllocation.SalesOrderLine"
				+ " LEFT JOIN SalesOrder LineOrder ON LineOrder.Oid = SalesOrderLine.SalesOrder"
				+ " LEFT JOIN SalesOrder ReceivableOrder ON ReceivableOrder.Oid = PurchaseOrderLineAllocation.ReceivableSalesOrder"
				+ " LEFT JOIN Account ON Account.Oid = PurchaseOrderLineAllocation.ReceivableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity"
				+ " WHERE PurchaseOrderLine.PurchaseOrder = @p0 ORDER BY PurchaseOrderLineAllocation.Oid", oid);
			allocationTable.TableName = "PurchaseOrderLineAllocation";
			VeldazoDR.AddColumnsToTable(allocationTable, PurchaseOrderLineAllocationDR.DBColumnDefinitions);
			dataSet.Tables.Add(allocationTable);

			// Delivery notes are listed in the order the goods were received.
			DataTable deliveryNoteTable = this.GetDataTableFromSql(
				"SELECT DeliveryNote.*, PurchaseOrder.Code AS PurchaseOrderCode FROM DeliveryNote INNER JOIN PurchaseOrder ON PurchaseOrder.Oid = DeliveryNote.PurchaseOrder"
				+ " WHERE DeliveryNote.PurchaseOrder = @p0 ORDER BY DeliveryNote.ReceivedDateTime", oid);
			deliveryNoteTable.TableName = "DeliveryNote";
			VeldazoDR.AddColumnsToTable(deliveryNoteTable, DeliveryNoteDR.DBColumnDefinitions);
			dataSet.Tables.Add(deliveryNoteTable);

			// Replaces any SecurityCrud table already in the set with one for the purchase order
			// role.
			this.AddSecurityCrudTable(dataSet, this.GetPayableManagerDR().ManagePurchaseOrderSecurityRole, "purchase orders");
		}

		/// <summary>
		/// Saves a purchase order in one transaction: the order (a new one takes its Oid as code and
		/// number), its lines (what is not yet supplied worked out again), their allocations (an
		/// allocation of a new line follows the line's new Oid; those of a deleted line go) and changes
		/// to its delivery notes. Returns the order read again.
		/// </summary>
		public DataSet SetPurchaseOrderDataSet(DataSet dataSet)
		{
			DataRow orderRow = dataSet.Tables["PurchaseOrder"].Rows[0];
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(orderRow);
			// Checked before the transaction opens, so a missing supplier or branch writes
			// nothing.
			if (purchaseOrderDR.PayableAccount == 0)
			{
				throw new Exception("The supplier (payable account) must be entered");
			}
			if (purchaseOrderDR.Branch == 0)
			{
				throw new Exception("The branch must be entered");
			}
			DataTable lineTable = dataSet.Tables["PurchaseOrderLine"];
			DataTable allocationTable = dataSet.Tables["PurchaseOrderLineAllocation"];
			using (Work work = new Work(this))
			{
				// The order is saved first because Work.Save writes a new order's Oid back into
				// the row. The code and each line's PurchaseOrder need that Oid.
				work.Save(dataSet.Tables["PurchaseOrder"], false, null);
				int oid = purchaseOrderDR.Oid;
				// Only an order with no code takes its Oid as code. For example, Oid 1042 gives
				// code "1042", and PurchaseOrderNo "1042" too if none was entered. The extra
				// UPDATE is needed because the Oid exists only after the insert.
				if (string.IsNullOrEmpty(purchaseOrderDR.Code))
				{
					purchaseOrderDR.Code = oid.ToString();
					if (string.IsNullOrEmpty(purchaseOrderDR.PurchaseOrderNo))
					{
						purchaseOrderDR.PurchaseOrderNo = purchaseOrderDR.Code;
					}
					work.Execute("UPDATE PurchaseOrder SET Code = @p0, PurchaseOrderNo = @p1 WHERE Oid = @p2", purchaseOrderDR.Code, purchaseOrderDR.PurchaseOrderNo, oid);
				}
				// Work.Save fills this with each inserted line's old Oid mapped to its new one.
				Dictionary<int, int> lineOids = new Dictionary<int, int>();
				if (lineTable != null)
				{
					foreach (DataRow lineRow in lineTable.Rows)
					{
						if (lineRow.RowState == DataRowState.Deleted)
						{
							// A deleted row's values can only be read through its Original
							// version.
							object lineOid = lineRow["Oid", DataRowVersion.Original];
							// A line with goods received cannot be deleted. Throwing inside the
							// using disposes the Work without Commit, so nothing written so far is
							// kept.
							if (lineOid != DBNull.Value && HelperDecimalOriginal(lineRow, "SuppliedQuantity") != 0)
							{
								throw new Exception("A line that has been received in cannot be deleted");
							}
							if (lineOid != DBNull.Value)
							{
								// The line's allocations go here; Work.Save below deletes the line
								// itself.
								work.Execute("DELETE FROM PurchaseOrderLineAllocation WHERE PurchaseOrderLine = @p0", lineOid);
							}
							continue;
						}
						PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(lineRow);
						if (lineDR.Stock == 0)
						{
							throw new Exception("Each purchase order line must have a stock item");
						}
						// Comparing first leaves an untouched line Unchanged, so Work.Save skips
						// it.
						if (lineDR.PurchaseOrder != oid)
						{
							lineDR.PurchaseOrder = oid;
						}
						// Not yet supplied is ordered minus supplied; for example, 10 ordered and
						// 4 supplied gives 6.
						if (lineDR.NotYetSuppliedQuantity != lineDR.Quantity - lineDR.SuppliedQuantity)
						{
							lineDR.NotYetSuppliedQuantity = lineDR.Quantity - lineDR.SuppliedQuantity;
						}
					}
					// Deletes deleted lines, inserts new ones (recording their Oids in lineOids)
					// and updates changed ones.
					work.Save(lineTable, false, lineOids);
				}
				if (allocationTable != null)
				{
					// Must follow the line save, so allocations holding a new line's old Oid are
					// switched to its real Oid before being written.
					MapOids(allocationTable, "PurchaseOrderLine", lineOids);
					work.Save(allocationTable, false, null);
				}
				if (dataSet.Tables.Contains("DeliveryNote"))
				{
					work.Save(dataSet.Tables["DeliveryNote"], false, null);
				}
				work.Commit();
				dataSet.AcceptChanges();
				// Reading the order again returns the stored values with fresh joined codes and
				// totals.
				return this.GetPurchaseOrderDataSet(oid);
			}
		}

		/// <summary>
		/// Returns the value the row had before editing, with DBNull read as 0. It serves deleted
		/// rows, whose current values cannot be read.
		/// </summary>
		private static decimal HelperDecimalOriginal(DataRow row, string column)
		{
			object value = row[column, DataRowVersion.Original];
			return value == DBNull.Value ? 0m : Convert.ToDecimal(value);
		}

		/// <summary>
		/// Deletes a purchase order none of whose delivery notes is invoiced, with its lines, their
		/// allocations, its delivery notes and its links to job costings, in one transaction. Returns
		/// false, deleting nothing, when a delivery note is invoiced.
		/// </summary>
		public bool DeletePurchaseOrder(int oid)
		{
			// An invoiced delivery note blocks the delete. This check runs before the transaction
			// opens.
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM DeliveryNote WHERE PurchaseOrder = @p0 AND PayableInvoice IS NOT NULL AND PayableInvoice <> 0", oid)) > 0)
			{
				return false;
			}
			using (Work work = new Work(this))
			{
				// Rows are deleted children first: delivery note lines, delivery notes,
				// allocations, lines, job costing links, then the order.
				work.Execute("DELETE FROM DeliveryNoteLine WHERE DeliveryNote IN (SELECT Oid FROM DeliveryNote WHERE PurchaseOrder = @p0)", oid);
				work.Execute("DELETE FROM DeliveryNote WHERE PurchaseOrder = @p0", oid);
				work.Execute("DELETE FROM PurchaseOrderLineAllocation WHERE PurchaseOrderLine IN (SELECT Oid FROM PurchaseOrderLine WHERE PurchaseOrder = @p0)", oid);
				work.Execute("DELETE FROM PurchaseOrderLine WHERE PurchaseOrder = @p0", oid);
				work.Execute("DELETE FROM JobCostingPurchaseOrder WHERE PurchaseOrder = @p0", oid);
				work.Execute("DELETE FROM PurchaseOrder WHERE Oid = @p0", oid);
				work.Commit();
			}
			return true;
		}

		/// <summary>
		/// The delivery note (with its purchase order's code) and its lines, with their stock and the
		/// purchase order line's supplier notes.
		/// </summary>
		public DataSet GetDeliveryNoteDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			// The LEFT JOIN keeps a delivery note with no purchase order, leaving
			// PurchaseOrderCode null.
			DataTable table = this.GetDataTableFromSql(
				"SELECT DeliveryNote.*, PurchaseOrder.Code AS PurchaseOrderCode FROM DeliveryNote LEFT JOIN PurchaseOrder ON PurchaseOrder.Oid = DeliveryNote.PurchaseOrder WHERE DeliveryNote.Oid = @p0", oid);
			table.TableName = "DeliveryNote";
			dataSet.Tables.Add(table);
			// The PurchaseOrderLine join supplies the supplier notes of the order line each
			// delivery line refers to.
			DataTable lineTable = this.GetDataTableFromSql(
				"SELECT DeliveryNoteLine.*, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription, PurchaseOrderLine.SupplierNotes AS PurchaseOrderLineSupplierNotes"
				+ " FROM DeliveryNoteLine LEFT JOIN Stock ON Stock.Oid = DeliveryNoteLine.Stock LEFT JOIN PurchaseOrderLine ON PurchaseOrderLine.Oid = DeliveryNoteLine.PurchaseOrderLine"
				+ " WHERE DeliveryNoteLine.DeliveryNote = @p0 ORDER BY DeliveryNoteLine.Oid", oid);
			lineTable.TableName = "DeliveryNoteLine";
			dataSet.Tables.Add(lineTable);
			return dataSet;
		}
	}
}
