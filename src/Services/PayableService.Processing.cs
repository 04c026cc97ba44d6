using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Veldazo
{
	public partial class PayableService
	{
		#region Receiving goods in and returning them

		/// <summary>
		/// Records what the purchase order's lines received and returned today (their ReceivedToday
		/// and ReturnedToday) in one transaction: a delivery note of the goods received, a goods
		/// returned note of the goods returned (negative quantities), the lines' supplied and not yet
		/// supplied quantities (a return to be replaced is awaited again, one that is not reduces the
		/// order), the branch's stock on hand, the stock's last received cost and date and the order's
		/// status. Returns the Oids of the delivery note and of the returned note (0 when none).
		/// </summary>
		public List<int> CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(DataSet purchaseOrderDataSet, int receivedByStaffOid, string supplierDeliveryNote,
			string internalNotes, string supplierGoodsReturnAuthority, string supplierGoodsReturnedNotes, string supplierGoodsReturnedMethodNotes,
			enumPurchaseOrderReturnsType returnsType, int branchOid, decimal exchangeRate)
		{
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(purchaseOrderDataSet);
			DataTable lineTable = purchaseOrderDataSet.Tables["PurchaseOrderLine"];
			bool received = false;
			bool returned = false;
			foreach (DataRow row in lineTable.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(row);
				received |= lineDR.ReceivedToday != 0;
				returned |= lineDR.ReturnedToday != 0;
			}
			if (!received && !returned)
			{
				throw new Exception("Received or Returned must be entered");
			}
			if (receivedByStaffOid == 0)
			{
				throw new Exception("The staff member receiving the goods must be entered");
			}
			if (received && string.IsNullOrEmpty(supplierDeliveryNote))
			{
				throw new Exception("The Supplier Delivery Note must be entered for goods received");
			}
			if (returned && string.IsNullOrEmpty(supplierGoodsReturnAuthority))
			{
				throw new Exception("The Supplier Goods Return Authority must be entered for goods returned");
			}
			if (returned && string.IsNullOrEmpty(supplierGoodsReturnedNotes))
			{
				throw new Exception("The Supplier Goods Return Notes must be entered for goods returned");
			}
			if (returned && string.IsNullOrEmpty(supplierGoodsReturnedMethodNotes))
			{
				throw new Exception("The Supplier Goods Return Method must be entered for goods returned");
			}
			int branch = branchOid != 0 ? branchOid : purchaseOrderDR.Branch;
			List<int> result = new List<int>();
			using (Work work = new Work(this))
			{
				int deliveryNoteOid = received ? this.InsertDeliveryNote(work, purchaseOrderDR, branch, receivedByStaffOid, supplierDeliveryNote, internalNotes,
					"", "", "", returnsType, false, exchangeRate) : 0;
				int returnNoteOid = returned ? this.InsertDeliveryNote(work, purchaseOrderDR, branch, receivedByStaffOid, "", internalNotes,
					supplierGoodsReturnAuthority, supplierGoodsReturnedNotes, supplierGoodsReturnedMethodNotes, returnsType, true, exchangeRate) : 0;
				foreach (DataRow row in lineTable.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(row);
					DataTable current = work.Table("SELECT Quantity, SuppliedQuantity FROM PurchaseOrderLine WHERE Oid = @p0", lineDR.Oid);
					if (current.Rows.Count == 0)
					{
						throw new Exception("The purchase order line for " + lineDR.StockFullDescription + " is not saved");
					}
					decimal quantity = HelperDecimal(current.Rows[0], "Quantity");
					decimal supplied = HelperDecimal(current.Rows[0], "SuppliedQuantity");
					if (lineDR.ReceivedToday != 0)
					{
						this.InsertDeliveryNoteLine(work, deliveryNoteOid, lineDR, lineDR.ReceivedToday, branch);
						supplied += lineDR.ReceivedToday;
					}
					if (lineDR.ReturnedToday != 0)
					{
						this.InsertDeliveryNoteLine(work, returnNoteOid, lineDR, -lineDR.ReturnedToday, branch);
						supplied -= lineDR.ReturnedToday;
						if (returnsType == enumPurchaseOrderReturnsType.FinalConsumption)
						{
							quantity -= lineDR.ReturnedToday;
						}
					}
					if (lineDR.ReceivedToday != 0 || lineDR.ReturnedToday != 0)
					{
						work.Execute("UPDATE PurchaseOrderLine SET Quantity = @p0, SuppliedQuantity = @p1, NotYetSuppliedQuantity = @p2 WHERE Oid = @p3",
							quantity, supplied, quantity - supplied, lineDR.Oid);
					}
				}
				if (received)
				{
					work.Execute("UPDATE PurchaseOrder SET LastSupplierDeliveryNote = @p0 WHERE Oid = @p1", supplierDeliveryNote, purchaseOrderDR.Oid);
				}
				SetPurchaseOrderStatus(work, purchaseOrderDR.Oid);
				work.Commit();
				result.Add(deliveryNoteOid);
				result.Add(returnNoteOid);
			}
			return result;
		}

		private int InsertDeliveryNote(Work work, PurchaseOrderDR purchaseOrderDR, int branch, int staff, string supplierDeliveryNote, string internalNotes,
			string authority, string returnedNotes, string returnedMethodNotes, enumPurchaseOrderReturnsType returnsType, bool isGoodsReturn, decimal exchangeRate)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			values["PurchaseOrder"] = purchaseOrderDR.Oid;
			values["Branch"] = branch == 0 ? (object)null : branch;
			values["ReceivedDateTime"] = DateTime.Now;
			values["ReceivedInByStaff"] = staff;
			values["SupplierDeliveryNote"] = supplierDeliveryNote;
			values["SupplierGoodsReturnAuthority"] = authority;
			values["SupplierGoodsReturnedNotes"] = returnedNotes;
			values["SupplierGoodsReturnedMethodNotes"] = returnedMethodNotes;
			values["PurchaseOrderReturnsType"] = (int)returnsType;
			values["IsGoodsReturn"] = isGoodsReturn;
			values["ExchangeRate"] = exchangeRate == 0 ? 1m : exchangeRate;
			values["InternalNotes"] = internalNotes;
			return work.Insert("DeliveryNote", values);
		}

		/// <summary>
		/// A delivery note line at the order line's price, and the stock it moves: the branch's
		/// quantity on hand, and for goods in the stock's last received cost (in local currency) and
		/// date.
		/// </summary>
		private void InsertDeliveryNoteLine(Work work, int deliveryNoteOid, PurchaseOrderLineDR lineDR, decimal quantity, int branch)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			values["DeliveryNote"] = deliveryNoteOid;
			values["PurchaseOrderLine"] = lineDR.Oid;
			values["Stock"] = lineDR.Stock;
			values["Quantity"] = quantity;
			values["Price"] = lineDR.Price;
			values["DiscountPercent"] = lineDR.DiscountPercent;
			work.Insert("DeliveryNoteLine", values);
			if (work.Execute("UPDATE StockBranch SET OnHand = COALESCE(OnHand, 0) + @p0 WHERE Stock = @p1 AND Branch = @p2", quantity, lineDR.Stock, branch) == 0 && branch != 0)
			{
				Dictionary<string, object> stockBranch = new Dictionary<string, object>();
				stockBranch["Stock"] = lineDR.Stock;
				stockBranch["Branch"] = branch;
				stockBranch["OnHand"] = quantity;
				work.Insert("StockBranch", stockBranch);
			}
			work.Execute("UPDATE Stock SET OnHand = COALESCE(OnHand, 0) + @p0 WHERE Oid = @p1", quantity, lineDR.Stock);
			if (quantity > 0)
			{
				decimal cost = Math.Round(lineDR.Price * (100 - lineDR.DiscountPercent) / 100, 4);
				work.Execute("UPDATE Stock SET LastReceivedInCostPrice = @p0, LastReceivedInDate = @p1 WHERE Oid = @p2", cost, DateTime.Today, lineDR.Stock);
			}
		}

		/// <summary>
		/// The order's status from its lines: invoiced when every line received is invoiced in full,
		/// partly invoiced when some is; else fully received, partly received, or as it was (open or
		/// sent) when nothing has come in.
		/// </summary>
		private static void SetPurchaseOrderStatus(Work work, int purchaseOrderOid)
		{
			DataTable lines = work.Table("SELECT Quantity, SuppliedQuantity, NotYetSuppliedQuantity, InvoicedQuantity FROM PurchaseOrderLine WHERE PurchaseOrder = @p0", purchaseOrderOid);
			DataTable order = work.Table("SELECT PurchaseOrderStatus, TransportDateTime FROM PurchaseOrder WHERE Oid = @p0", purchaseOrderOid);
			if (order.Rows.Count == 0)
			{
				return;
			}
			decimal supplied = 0, outstanding = 0, invoiced = 0, uninvoiced = 0;
			foreach (DataRow line in lines.Rows)
			{
				decimal lineSupplied = HelperDecimal(line, "SuppliedQuantity");
				decimal lineInvoiced = HelperDecimal(line, "InvoicedQuantity");
				supplied += Math.Abs(lineSupplied);
				outstanding += Math.Max(0, HelperDecimal(line, "NotYetSuppliedQuantity"));
				invoiced += Math.Abs(lineInvoiced);
				uninvoiced += Math.Abs(lineSupplied - lineInvoiced);
			}
			enumPurchaseOrderStatus status;
			if (invoiced > 0)
			{
				status = outstanding == 0 && uninvoiced == 0 ? enumPurchaseOrderStatus.Invoiced : enumPurchaseOrderStatus.PartiallyInvoiced;
			}
			else if (supplied > 0)
			{
				status = outstanding == 0 ? enumPurchaseOrderStatus.Completed : enumPurchaseOrderStatus.ReceivedandStocked;
			}
			else
			{
				status = order.Rows[0]["TransportDateTime"] == DBNull.Value ? enumPurchaseOrderStatus.Open : enumPurchaseOrderStatus.Sent;
			}
			if (HelperInt(order.Rows[0], "PurchaseOrderStatus") != (int)status)
			{
				work.Execute("UPDATE PurchaseOrder SET PurchaseOrderStatus = @p0 WHERE Oid = @p1", (int)status, purchaseOrderOid);
			}
		}

		/// <summary>
		/// Passes what came in on the delivery note to the sales order lines its order lines were
		/// bought for: each allocation's supplied quantity grows by what came in for it (up to what
		/// it requires, in the order the allocations were made), and what went back on the returned
		/// note is taken off again. Returns a message naming the sales orders that can now be
		/// delivered; no packing slips or invoices are made here, so both lists come back empty.
		/// </summary>
		public string DeliveryNoteCheckMakePackingSlipsAndInvoices(int deliveryNoteOid, int returnNoteOid, out List<int> packingSlipOids, out List<int> invoiceOids)
		{
			packingSlipOids = new List<int>();
			invoiceOids = new List<int>();
			List<string> salesOrders = new List<string>();
			using (Work work = new Work(this))
			{
				foreach (int noteOid in new int[] { deliveryNoteOid, returnNoteOid })
				{
					if (noteOid == 0)
					{
						continue;
					}
					DataTable noteLines = work.Table("SELECT PurchaseOrderLine, Quantity FROM DeliveryNoteLine WHERE DeliveryNote = @p0", noteOid);
					foreach (DataRow noteLine in noteLines.Rows)
					{
						decimal left = HelperDecimal(noteLine, "Quantity");
						DataTable allocations = work.Table(
							"SELECT PurchaseOrderLineAllocation.Oid, PurchaseOrderLineAllocation.SalesOrderLineQuantityRequired, PurchaseOrderLineAllocation.SalesOrderLineQuantitySupplied,"
							+ " SalesOrder.Code AS SalesOrderCode FROM PurchaseOrderLineAllocation"
							+ " LEFT JOIN SalesOrderLine ON SalesOrderLine.Oid = PurchaseOrderLineAllocation.SalesOrderLine LEFT JOIN SalesOrder ON SalesOrder.Oid = SalesOrderLine.SalesOrder"
							+ " WHERE PurchaseOrderLineAllocation.PurchaseOrderLine = @p0 AND PurchaseOrderLineAllocation.SalesOrderLine IS NOT NULL AND PurchaseOrderLineAllocation.SalesOrderLine <> 0"
							+ " ORDER BY PurchaseOrderLineAllocation.Oid", HelperInt(noteLine, "PurchaseOrderLine"));
						foreach (DataRow allocation in allocations.Rows)
						{
							if (left == 0)
							{
								break;
							}
							decimal required = HelperDecimal(allocation, "SalesOrderLineQuantityRequired");
							decimal supplied = HelperDecimal(allocation, "SalesOrderLineQuantitySupplied");
							decimal move = left > 0 ? Math.Min(left, Math.Max(0, required - supplied)) : -Math.Min(-left, supplied);
							if (move == 0)
							{
								continue;
							}
							work.Execute("UPDATE PurchaseOrderLineAllocation SET SalesOrderLineQuantitySupplied = @p0 WHERE Oid = @p1", supplied + move, HelperInt(allocation, "Oid"));
							left -= move;
							string code = Convert.ToString(allocation["SalesOrderCode"]);
							if (move > 0 && code.Length > 0 && !salesOrders.Contains(code))
							{
								salesOrders.Add(code);
							}
						}
					}
				}
				work.Commit();
			}
			return salesOrders.Count == 0 ? "" : "Goods have arrived for sales order(s) " + string.Join(", ", salesOrders.ToArray());
		}

		/// <summary>
		/// Adds the freight to the purchase order as a line of the stock manager's freight inwards
		/// item, and, for a sales order, the freight to recover from the customer as a line of its
		/// freight recovered item, in one transaction; returns the purchase order read again.
		/// </summary>
		public DataSet AddFreightToPurchaseOrderAndSalesOrder(int purchaseOrderOid, int salesOrderOid, decimal purchaseOrderFreight, decimal salesOrderFreight)
		{
			DataTable manager = this.GetDataTableFromSql("SELECT TOP 1 FreightInwardsChargeStock, FreightRecoveredStock FROM StockManager ORDER BY Oid");
			int freightInwards = manager.Rows.Count == 0 ? 0 : HelperInt(manager.Rows[0], "FreightInwardsChargeStock");
			int freightRecovered = manager.Rows.Count == 0 ? 0 : HelperInt(manager.Rows[0], "FreightRecoveredStock");
			if (freightInwards == 0)
			{
				throw new Exception("Stock Manager must contain a Freight Inwards Charge Stock item");
			}
			if (purchaseOrderFreight == 0)
			{
				throw new Exception("There is no freight amount to add to the purchase order");
			}
			using (Work work = new Work(this))
			{
				if (Convert.ToInt32(work.Scalar("SELECT COUNT(*) FROM PurchaseOrderLine WHERE PurchaseOrder = @p0 AND Stock = @p1", purchaseOrderOid, freightInwards)) > 0)
				{
					throw new Exception("There is already a freight amount on the purchase order");
				}
				object sortOrder = work.Scalar("SELECT MAX(SortOrder) FROM PurchaseOrderLine WHERE PurchaseOrder = @p0", purchaseOrderOid);
				Dictionary<string, object> line = new Dictionary<string, object>();
				line["PurchaseOrder"] = purchaseOrderOid;
				line["SortOrder"] = (sortOrder == null || sortOrder == DBNull.Value ? 0 : Convert.ToInt32(sortOrder)) + 10;
				line["Stock"] = freightInwards;
				line["SupplierNotes"] = "Freight";
				line["Quantity"] = 1m;
				line["Price"] = purchaseOrderFreight;
				line["DiscountPercent"] = 0m;
				line["SuppliedQuantity"] = 0m;
				line["NotYetSuppliedQuantity"] = 1m;
				line["InvoicedQuantity"] = 0m;
				work.Insert("PurchaseOrderLine", line);
				if (salesOrderOid != 0 && salesOrderFreight != 0)
				{
					if (freightRecovered == 0)
					{
						throw new Exception("Stock Manager must contain a Freight Recovered Stock item");
					}
					Dictionary<string, object> salesLine = new Dictionary<string, object>();
					salesLine["SalesOrder"] = salesOrderOid;
					salesLine["Stock"] = freightRecovered;
					salesLine["Quantity"] = 1m;
					salesLine["Price"] = salesOrderFreight;
					salesLine["DiscountPercent"] = 0m;
					work.Insert("SalesOrderLine", salesLine);
				}
				SetPurchaseOrderStatus(work, purchaseOrderOid);
				work.Commit();
			}
			return this.GetPurchaseOrderDataSet(purchaseOrderOid);
		}

		#endregion

		#region Month end and end of day

		/// <summary>
		/// Brings the supplier account's balances, aging and month totals up to date for the month
		/// that opens at the date given.
		/// </summary>
		public void PayableAccountSetAccountMonthEOMDetails(int payableAccountOid, DateTime openingDate)
		{
			this.Factory.GetAccountService().CalculateAndSaveAccountMonthTotals(payableAccountOid);
		}

		/// <summary>
		/// The payables' end of day: each purchase order not yet fully invoiced has its lines' not yet
		/// supplied quantities and its status worked out again from what was received and invoiced.
		/// </summary>
		public void RunEndOfDayPayable(ProgressDelegate progress)
		{
			if (progress != null)
			{
				progress("Payables: checking purchase order quantities and statuses");
			}
			DataTable orders = this.GetDataTableFromSql("SELECT Oid FROM PurchaseOrder WHERE PurchaseOrderStatus < @p0 ORDER BY Oid", (int)enumPurchaseOrderStatus.Invoiced);
			using (Work work = new Work(this))
			{
				work.Execute("UPDATE PurchaseOrderLine SET NotYetSuppliedQuantity = COALESCE(Quantity, 0) - COALESCE(SuppliedQuantity, 0)"
					+ " WHERE COALESCE(NotYetSuppliedQuantity, 0) <> COALESCE(Quantity, 0) - COALESCE(SuppliedQuantity, 0)");
				foreach (DataRow order in orders.Rows)
				{
					SetPurchaseOrderStatus(work, HelperInt(order, "Oid"));
				}
				work.Commit();
			}
			if (progress != null)
			{
				progress("Payables: " + orders.Rows.Count + " purchase orders checked");
			}
		}

		#endregion
	}
}
