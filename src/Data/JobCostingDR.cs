using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A job done for a customer: its items (JobCostingLine), the purchase orders bought for it (JobCostingPurchaseOrder) and the invoice that bills it.
	/// </summary>
	public class JobCostingDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(JobCostingDR));

		public JobCostingDR(DataRow row) : base(row)
		{
		}

		public JobCostingDR(DataSet dataSet) : base(dataSet, "JobCosting")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public enumJobCostingStatus Status { get { return (enumJobCostingStatus)this.GetInt("Status"); } set { this.SetValue("Status", (int)value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		public int ReceivableInvoice { get { return this.GetInt("ReceivableInvoice"); } set { this.SetValue("ReceivableInvoice", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }

		/// <summary>
		/// A set for a new job: one new JobCosting row and empty JobCostingLine and
		/// JobCostingPurchaseOrder tables, named and shaped as the service's.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("JobCosting");
			VeldazoDR.AddColumnsToTable(table, DBColumnDefinitions);
			table.Rows.Add(table.NewRow());
			dataSet.Tables.Add(table);
			DataTable lineTable = new DataTable("JobCostingLine");
			JobCostingLineDR.AddNonDBColumnsToTable(lineTable);
			dataSet.Tables.Add(lineTable);
			DataTable purchaseOrderTable = new DataTable("JobCostingPurchaseOrder");
			JobCostingPurchaseOrderDR.AddNonDBColumnsToTable(purchaseOrderTable);
			dataSet.Tables.Add(purchaseOrderTable);
			return dataSet;
		}
	}
}
