/*
 * Wraps a national supplier row, built from a single row, from the first row of a table, or from a
 * data set with the NationalSupplier table name, and exposes its code, name, stock code suffix and
 * active flag.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A supplier of the national buying group's price file and the suffix its codes carry.
	/// </summary>
	public class NationalSupplierDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(NationalSupplierDR));

		public NationalSupplierDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Only Rows[0] is used, so any further rows are ignored and an empty table throws
		/// IndexOutOfRangeException.
		/// </summary>
		public NationalSupplierDR(DataTable table) : base(table.Rows[0])
		{
		}

		public NationalSupplierDR(DataSet dataSet) : base(dataSet, "NationalSupplier")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Name { get { return this.GetString("Name"); } set { this.SetValue("Name", value); } }
		public string StockCodeSuffix { get { return this.GetString("StockCodeSuffix"); } set { this.SetValue("StockCodeSuffix", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
	}
}
