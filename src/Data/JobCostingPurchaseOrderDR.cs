using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A purchase order bought for a job costing, and whether its lines have been taken into the job.
	/// </summary>
	public class JobCostingPurchaseOrderDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(JobCostingPurchaseOrderDR));

		public JobCostingPurchaseOrderDR(DataRow row) : base(row)
		{
		}

		public JobCostingPurchaseOrderDR(DataSet dataSet) : base(dataSet, "JobCostingPurchaseOrder")
		{
		}

		public int JobCosting { get { return this.GetInt("JobCosting"); } set { this.SetValue("JobCosting", value); } }
		public int PurchaseOrder { get { return this.GetInt("PurchaseOrder"); } set { this.SetValue("PurchaseOrder", value); } }
		public bool Imported { get { return this.GetBool("Imported"); } set { this.SetValue("Imported", value); } }
		//Not in the database: the order's number, supplier and progress
		public string PurchaseOrderNo { get { return this.GetString("PurchaseOrderNo"); } set { this.SetValue("PurchaseOrderNo", value); } }
		public string Supplier { get { return this.GetString("Supplier"); } set { this.SetValue("Supplier", value); } }
		public bool Invoiced { get { return this.GetBool("Invoiced"); } set { this.SetValue("Invoiced", value); } }
		public enumPurchaseOrderStatus PurchaseOrderStatus { get { return (enumPurchaseOrderStatus)this.GetInt("PurchaseOrderStatus"); } set { this.SetValue("PurchaseOrderStatus", (int)value); } }

		/// <summary>
		/// The columns the table holds beyond the database's.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			VeldazoDR.AddColumnsToTable(table, DBColumnDefinitions);
		}

		/// <summary>
		/// Throws unless a purchase order is given.
		/// </summary>
		public void CheckValidAndSetLastError()
		{
			if (this.PurchaseOrder == 0)
			{
				throw new Exception("Purchase Order must be entered");
			}
		}

		/// <summary>
		/// Links the purchase order whose row (PurchaseOrder.* and Supplier) is the first of the set's
		/// first table, showing its number, supplier and whether it is invoiced.
		/// </summary>
		public void SetPurchaseOrder(DataSet purchaseOrderDataSet)
		{
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(purchaseOrderDataSet.Tables[0].Rows[0]);
			this.PurchaseOrder = purchaseOrderDR.Oid;
			this.PurchaseOrderNo = string.IsNullOrEmpty(purchaseOrderDR.PurchaseOrderNo) ? purchaseOrderDR.Code : purchaseOrderDR.PurchaseOrderNo;
			DataRow row = purchaseOrderDataSet.Tables[0].Rows[0];
			this.Supplier = row.Table.Columns.Contains("Supplier") ? Convert.ToString(row["Supplier"]) : "";
			this.PurchaseOrderStatus = purchaseOrderDR.PurchaseOrderStatus;
			this.Invoiced = purchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.Invoiced;
		}
	}
}
