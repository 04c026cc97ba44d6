/*
 * Wraps one scheduled report row. Unlike the other records here, it spells out its column list by
 * hand instead of building it from the type.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A report sent by e-mail at the end of day to its recipients, each time its next date comes round.
	/// </summary>
	public class ReportListDR : VeldazoDR
	{
		/// <summary>
		/// Every column a property reads must also be listed here. ReportName and Frequency are
		/// listed as int because their enum properties store the underlying number.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("ReportName", typeof(int)),
			new DBColumnDefinition("Frequency", typeof(int)),
			new DBColumnDefinition("Branch", typeof(int)),
			new DBColumnDefinition("NextDate", typeof(DateTime)),
			new DBColumnDefinition("Audit", typeof(int))
		};

		public ReportListDR(DataRow row) : base(row)
		{
		}

		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		/// <summary>
		/// The cast back to enumReportName is unchecked, so an int with no matching member reads as
		/// an unnamed value.
		/// </summary>
		public enumReportName ReportName { get { return (enumReportName)this.GetInt("ReportName"); } set { this.SetValue("ReportName", (int)value); } }
		public enumFrequency Frequency { get { return (enumFrequency)this.GetInt("Frequency"); } set { this.SetValue("Frequency", (int)value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public DateTime NextDate { get { return this.GetDateTime("NextDate"); } set { this.SetValue("NextDate", value); } }
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }
	}
}
