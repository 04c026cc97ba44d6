using System.Data;

namespace Veldazo
{
	public class CurrencyDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CurrencyDR));

		public CurrencyDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// The first row of the set's Currency table, or of its first table where a query named none.
		/// </summary>
		public CurrencyDR(DataSet dataSet) : base(dataSet.Tables.Contains("Currency") ? dataSet.Tables["Currency"].Rows[0] : dataSet.Tables[0].Rows[0])
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
	}
}
