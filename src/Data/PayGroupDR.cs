using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A pay group: the staff paid together, how often, and the period end and pay date of their next pay.
	/// </summary>
	public class PayGroupDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayGroupDR));

		public PayGroupDR(DataRow row) : base(row)
		{
		}

		public PayGroupDR(DataSet dataSet) : base(dataSet, "PayGroup")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public enumFrequency Frequency { get { return (enumFrequency)this.GetInt("Frequency"); } set { this.SetValue("Frequency", (int)value); } }
		public DateTime NextPeriodEndDate { get { return this.GetDateTime("NextPeriodEndDate"); } set { this.SetValue("NextPeriodEndDate", value); } }
		public DateTime NextPayDate { get { return this.GetDateTime("NextPayDate"); } set { this.SetValue("NextPayDate", value); } }
	}
}
