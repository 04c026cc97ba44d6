/*
 * Wraps a sales order header and builds and maintains the DataSet holding an order with its lines
 * and packing slips. ConstructDataSet makes a set with SalesOrder, SalesOrderLine and PackingSlip
 * tables and one new header row. SetAllStatusDetails then walks the line rows to set the delivery,
 * invoice, order and margin statuses. On the way it calls SetMargin, which totals the lines and
 * may ask the database for the freight stock through GetFreightStock. The table names SalesOrder
 * and SalesOrderLine are the contract between these methods, and SetMargin must run before the
 * margin status is judged.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A customer's sales order: the account, branch and references, what has been delivered and invoiced of it, its margin approval and its locks.
	/// </summary>
	public class SalesOrderDR : VeldazoDR
	{
		/// <summary>
		/// Built once from this type; ConstructDataSet uses it to give the SalesOrder table its
		/// database columns.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(SalesOrderDR));

		public SalesOrderDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Finds the header through the table name SalesOrder, the same name ConstructDataSet gives
		/// the table, so the two must stay alike.
		/// </summary>
		public SalesOrderDR(DataSet dataSet) : base(dataSet, "SalesOrder")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		public int OverrideBillToReceivableAccount { get { return this.GetInt("OverrideBillToReceivableAccount"); } set { this.SetValue("OverrideBillToReceivableAccount", value); } }
		public string OverrideBillToName { get { return this.GetString("OverrideBillToName"); } set { this.SetValue("OverrideBillToName", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int DeliveryAddress { get { return this.GetInt("DeliveryAddress"); } set { this.SetValue("DeliveryAddress", value); } }
		public string OverrideDeliveryAddress { get { return this.GetString("OverrideDeliveryAddress"); } set { this.SetValue("OverrideDeliveryAddress", value); } }
		public int ContactPoint { get { return this.GetInt("ContactPoint"); } set { this.SetValue("ContactPoint", value); } }
		public int InvoiceContactPoint { get { return this.GetInt("InvoiceContactPoint"); } set { this.SetValue("InvoiceContactPoint", value); } }
		public string ClientOrderNo { get { return this.GetString("ClientOrderNo"); } set { this.SetValue("ClientOrderNo", value); } }
		public string ClientOrderReference { get { return this.GetString("ClientOrderReference"); } set { this.SetValue("ClientOrderReference", value); } }
		public string ClientNotes { get { return this.GetString("ClientNotes"); } set { this.SetValue("ClientNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public string PackingSlipNotes { get { return this.GetString("PackingSlipNotes"); } set { this.SetValue("PackingSlipNotes", value); } }
		public string TakenBy { get { return this.GetString("TakenBy"); } set { this.SetValue("TakenBy", value); } }
		public string OrderedBy { get { return this.GetString("OrderedBy"); } set { this.SetValue("OrderedBy", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public int ThisPackingSlipStaff { get { return this.GetInt("ThisPackingSlipStaff"); } set { this.SetValue("ThisPackingSlipStaff", value); } }
		/// <summary>
		/// The status properties from here on are enums stored as ints and cast back without
		/// checking, so an unknown number reads as an unnamed enum value.
		/// </summary>
		public enumSalesOrderType SalesOrderType { get { return (enumSalesOrderType)this.GetInt("SalesOrderType"); } set { this.SetValue("SalesOrderType", (int)value); } }
		public enumSalesOrderStatus Status { get { return (enumSalesOrderStatus)this.GetInt("Status"); } set { this.SetValue("Status", (int)value); } }
		public enumSalesOrderInvoiceStatus InvoiceStatus { get { return (enumSalesOrderInvoiceStatus)this.GetInt("InvoiceStatus"); } set { this.SetValue("InvoiceStatus", (int)value); } }
		public enumSalesOrderPackingSlipStatus PackingSlipStatus { get { return (enumSalesOrderPackingSlipStatus)this.GetInt("PackingSlipStatus"); } set { this.SetValue("PackingSlipStatus", (int)value); } }
		public enumSalesOrderMarginStatus MarginStatus { get { return (enumSalesOrderMarginStatus)this.GetInt("MarginStatus"); } set { this.SetValue("MarginStatus", (int)value); } }
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)this.GetInt("InvoiceCreateTime"); } set { this.SetValue("InvoiceCreateTime", (int)value); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)this.GetInt("PackingSlipFormat"); } set { this.SetValue("PackingSlipFormat", (int)value); } }
		public enumReceivablePointsCalculationMethod PointsCalculationMethod { get { return (enumReceivablePointsCalculationMethod)this.GetInt("PointsCalculationMethod"); } set { this.SetValue("PointsCalculationMethod", (int)value); } }
		public decimal OverridePointsValue { get { return this.GetDecimal("OverridePointsValue"); } set { this.SetValue("OverridePointsValue", value); } }
		public enumSalesOrderBackOrderPackingSlipWatermarkText SalesOrderBackOrderPackingSlipWatermarkText { get { return (enumSalesOrderBackOrderPackingSlipWatermarkText)this.GetInt("SalesOrderBackOrderPackingSlipWatermarkText"); } set { this.SetValue("SalesOrderBackOrderPackingSlipWatermarkText", (int)value); } }
		public bool HoldDeliveryUntilComplete { get { return this.GetBool("HoldDeliveryUntilComplete"); } set { this.SetValue("HoldDeliveryUntilComplete", value); } }
		/// <summary>
		/// SetMargin writes Margin as a percentage rounded to two places. SetAllStatusDetails
		/// treats a non-zero MarginApprovedBy as approval.
		/// </summary>
		public decimal Margin { get { return this.GetDecimal("Margin"); } set { this.SetValue("Margin", value); } }
		public int MarginApprovedBy { get { return this.GetInt("MarginApprovedBy"); } set { this.SetValue("MarginApprovedBy", value); } }
		public int LastMarginApprovedBy { get { return this.GetInt("LastMarginApprovedBy"); } set { this.SetValue("LastMarginApprovedBy", value); } }
		public DateTime LastMarginApprovedDateTime { get { return this.GetDateTime("LastMarginApprovedDateTime"); } set { this.SetValue("LastMarginApprovedDateTime", value); } }
		public int LockedByStaff { get { return this.GetInt("LockedByStaff"); } set { this.SetValue("LockedByStaff", value); } }
		public DateTime LockedDateTime { get { return this.GetDateTime("LockedDateTime"); } set { this.SetValue("LockedDateTime", value); } }
		public int EditLockByUser { get { return this.GetInt("EditLockByUser"); } set { this.SetValue("EditLockByUser", value); } }
		public DateTime EditLockDateTime { get { return this.GetDateTime("EditLockDateTime"); } set { this.SetValue("EditLockDateTime", value); } }
		public DateTime RequiredDate { get { return this.GetDateTime("RequiredDate"); } set { this.SetValue("RequiredDate", value); } }
		public DateTime RequiredInvoiceDate { get { return this.GetDateTime("RequiredInvoiceDate"); } set { this.SetValue("RequiredInvoiceDate", value); } }
		public DateTime FirstDeliveredDate { get { return this.GetDateTime("FirstDeliveredDate"); } set { this.SetValue("FirstDeliveredDate", value); } }
		public DateTime LastDeliveredDate { get { return this.GetDateTime("LastDeliveredDate"); } set { this.SetValue("LastDeliveredDate", value); } }
		public DateTime FirstInvoicedDate { get { return this.GetDateTime("FirstInvoicedDate"); } set { this.SetValue("FirstInvoicedDate", value); } }
		public DateTime LastInvoicedDate { get { return this.GetDateTime("LastInvoicedDate"); } set { this.SetValue("LastInvoicedDate", value); } }
		public string LastCashSalePaymentDetails { get { return this.GetString("LastCashSalePaymentDetails"); } set { this.SetValue("LastCashSalePaymentDetails", value); } }
		public int SalesQuote { get { return this.GetInt("SalesQuote"); } set { this.SetValue("SalesQuote", value); } }

		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "ReceivableAccountDescription", typeof(string));
			AddColumnToTable(table, "BranchCode", typeof(string));
		}

		/// <summary>
		/// A set holding a new sales order (one row, open, entered now by the signed-in staff member)
		/// and its empty line and packing slip tables.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			// The methods below find these tables by name, not by position, so the names given
			// here must not change on their own.
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("SalesOrder");
			AddColumnsToTable(table, DBColumnDefinitions);
			AddNonDBColumnsToTable(table);
			dataSet.Tables.Add(table);
			DataTable lineTable = new DataTable("SalesOrderLine");
			AddColumnsToTable(lineTable, SalesOrderLineDR.DBColumnDefinitions);
			SalesOrderLineDR.AddNonDBColumnsToTable(lineTable);
			dataSet.Tables.Add(lineTable);
			DataTable packingSlipTable = new DataTable("PackingSlip");
			AddColumnsToTable(packingSlipTable, PackingSlipDR.DBColumnDefinitions);
			PackingSlipDR.AddNonDBColumnsToTable(packingSlipTable);
			dataSet.Tables.Add(packingSlipTable);
			// NewRow only shapes the row to the table's columns. The row is not in the table until
			// Rows.Add below, so the starting values are filled in first.
			SalesOrderDR dr = new SalesOrderDR(table.NewRow());
			dr.Oid = -1;
			dr.EnteredDateTime = DateTime.Now;
			dr.Status = enumSalesOrderStatus.Open;
			dr.InvoiceStatus = enumSalesOrderInvoiceStatus.Open;
			dr.PackingSlipStatus = enumSalesOrderPackingSlipStatus.Required;
			dr.MarginStatus = enumSalesOrderMarginStatus.None;
			dr.SalesOrderType = enumSalesOrderType.Sale;
			table.Rows.Add(dr.Row);
			return dataSet;
		}

		/// <summary>
		/// Works out the order's margin (percent of the discounted sales value) from the lines'
		/// amounts and margin costs; lines of the freight stock are left out when freight is ignored.
		/// </summary>
		public static void SetMargin(DataSet dataSet, bool freightIgnoreInMarginApproval)
		{
			// The freight stock is looked up only when freight is to be ignored. Otherwise it
			// stays 0, and because the check below needs a non-zero stock, no line is skipped and
			// no database call is made.
			int freightStock = freightIgnoreInMarginApproval ? GetFreightStock() : 0;
			decimal sales = 0;
			decimal cost = 0;
			foreach (DataRow row in dataSet.Tables["SalesOrderLine"].Rows)
			{
				// Deleted rows are skipped because reading their current values throws
				// DeletedRowInaccessibleException.
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				SalesOrderLineDR line = new SalesOrderLineDR(row);
				// Freight lines are skipped before LineAmounts.Calculate, so they are neither
				// recalculated nor counted in sales or cost.
				if (freightStock != 0 && line.Stock == freightStock)
				{
					continue;
				}
				// LineAmounts.Calculate runs on the row before its ExcludingTaxAmount is read, so
				// the total uses whatever amount it leaves there.
				LineAmounts.Calculate(row);
				sales += line.ExcludingTaxAmount;
				// Each line's cost is rounded to two places, away from zero, before it is added.
				// For example, a quantity of 3 at a margin cost of 33.335 gives 100.005, which
				// becomes 100.01.
				cost += Math.Round(line.Quantity * line.CostPriceMarginReport, 2, MidpointRounding.AwayFromZero);
			}
			// A zero sales total gives a margin of 0 instead of dividing by zero. For example,
			// sales of 200.00 and cost of 100.01 give 99.99 × 100 / 200 = 49.995, which rounds
			// away from zero to 50.00.
			new SalesOrderDR(dataSet).Margin = sales == 0 ? 0 : Math.Round((sales - cost) * 100 / sales, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Sets the order's statuses from its lines before it is saved: delivery (none, part or all
		/// supplied, counting what is delivered today), invoicing (no, some or all lines invoiced),
		/// the order status that follows from them, and whether the margin needs approving (below the
		/// low margin threshold, unless the account is not margin checked or it was approved).
		/// </summary>
		public static void SetAllStatusDetails(DataSet dataSet, ReceivableManagerDR receivableManagerDR, ReceivableAccountDR receivableAccountDR, ReceivableAccountTypeDR receivableAccountTypeDR)
		{
			SalesOrderDR order = new SalesOrderDR(dataSet);
			decimal ordered = 0;
			decimal supplied = 0;
			int lines = 0;
			int invoicedLines = 0;
			foreach (DataRow row in dataSet.Tables["SalesOrderLine"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				SalesOrderLineDR line = new SalesOrderLineDR(row);
				// Lines with a zero quantity are left out of every count, so they never make an
				// order partly supplied or partly invoiced.
				if (line.Quantity == 0)
				{
					continue;
				}
				lines++;
				// Absolute values make negative quantities count by size. Lines of 5 and -2 with 5
				// supplied give ordered 7 and supplied 5, so the order is PartiallySupplied.
				ordered += Math.Abs(line.Quantity);
				supplied += Math.Abs(line.SuppliedQuantity + line.DeliveredToday);
				if (line.SomeInvoiced)
				{
					invoicedLines++;
				}
			}
			if (supplied == 0)
			{
				order.PackingSlipStatus = enumSalesOrderPackingSlipStatus.Required;
			}
			else
			{
				// Supplying more than was ordered still gives ALLSUPPLIED, because the test is
				// greater than or equal.
				order.PackingSlipStatus = supplied >= ordered ? enumSalesOrderPackingSlipStatus.ALLSUPPLIED : enumSalesOrderPackingSlipStatus.PartiallySupplied;
			}
			if (invoicedLines == 0)
			{
				order.InvoiceStatus = enumSalesOrderInvoiceStatus.Open;
			}
			else
			{
				// A line counts once SomeInvoiced is true for it. With 3 counted lines and 2 such,
				// the status is PartiallyInvoiced; with 3 of 3, it is FullyInvoiced.
				order.InvoiceStatus = invoicedLines >= lines ? enumSalesOrderInvoiceStatus.FullyInvoiced : enumSalesOrderInvoiceStatus.PartiallyInvoiced;
			}
			// An OnAppro order keeps its status whatever has been supplied. Otherwise the status
			// only moves to Completed or PartiallyCompleted here, and when nothing is supplied it
			// is left as it was.
			if (order.Status != enumSalesOrderStatus.OnAppro)
			{
				if (order.PackingSlipStatus == enumSalesOrderPackingSlipStatus.ALLSUPPLIED && lines > 0)
				{
					order.Status = enumSalesOrderStatus.Completed;
				}
				else if (order.PackingSlipStatus == enumSalesOrderPackingSlipStatus.PartiallySupplied)
				{
					order.Status = enumSalesOrderStatus.PartiallyCompleted;
				}
			}
			// SetMargin must run before order.Margin is read below; without a manager record,
			// freight lines are counted.
			SetMargin(dataSet, receivableManagerDR != null && receivableManagerDR.FreightIgnoreInMarginApproval);
			// Without a manager record the threshold is 0, which turns margin approval off.
			decimal threshold = receivableManagerDR == null ? 0 : receivableManagerDR.LowMarginPopupThreshold;
			// No approval is needed when the account has NoMarginCheck, the threshold is 0, there
			// are no counted lines, or the margin meets the threshold. For example, with a
			// threshold of 15, a margin of 15.00 passes, while 12.50 falls through to the approval
			// tests.
			if ((receivableAccountDR != null && receivableAccountDR.NoMarginCheck) || threshold == 0 || lines == 0 || order.Margin >= threshold)
			{
				// Even when no approval is needed, an order with an approver keeps the status
				// Approved instead of going back to None.
				order.MarginStatus = order.MarginApprovedBy != 0 ? enumSalesOrderMarginStatus.Approved : enumSalesOrderMarginStatus.None;
			}
			else if (order.MarginApprovedBy != 0)
			{
				order.MarginStatus = enumSalesOrderMarginStatus.Approved;
			}
			else
			{
				order.MarginStatus = enumSalesOrderMarginStatus.NotApproved;
			}
		}

		/// <summary>
		/// Reads the FreightRecoveredStock column of the first StockManager row through the common
		/// service. An empty result or a database null gives 0, which SetMargin treats as no
		/// freight stock.
		/// </summary>
		private static int GetFreightStock()
		{
			DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql("SELECT TOP 1 FreightRecoveredStock FROM StockManager");
			return table.Rows.Count == 0 || table.Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt32(table.Rows[0][0]);
		}
	}
}
