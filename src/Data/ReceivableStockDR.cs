/*
 * Wraps one row linking a receivable account to a stock item with the client's own code for it. It
 * can be opened from a single DataRow, or from a DataSet through the ReceivableStock table name.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ReceivableStockDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableStockDR));

		public ReceivableStockDR(DataRow row) : base(row)
		{
		}

		public ReceivableStockDR(DataSet dataSet) : base(dataSet, "ReceivableStock")
		{
		}

		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public string ClientCode { get { return this.GetString("ClientCode"); } set { this.SetValue("ClientCode", value); } }
	}
}
