/*
 * Wraps one vehicle search row: the communication it belongs to, the plate and VIN searched, when
 * the search ran and the text of its result.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A search of the PPSR register for a vehicle, kept with the communication that records it.
	/// </summary>
	public class PPSRVehicleSearchDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PPSRVehicleSearchDR));

		public PPSRVehicleSearchDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Communication holds the int of the communication record this search is kept with.
		/// </summary>
		public int Communication { get { return this.GetInt("Communication"); } set { this.SetValue("Communication", value); } }
		public string RegistrationPlate { get { return this.GetString("RegistrationPlate"); } set { this.SetValue("RegistrationPlate", value); } }
		public string VIN { get { return this.GetString("VIN"); } set { this.SetValue("VIN", value); } }
		public DateTime SearchDateTime { get { return this.GetDateTime("SearchDateTime"); } set { this.SetValue("SearchDateTime", value); } }
		/// <summary>
		/// ResultText keeps the whole result as one string, with no parsing here.
		/// </summary>
		public string ResultText { get { return this.GetString("ResultText"); } set { this.SetValue("ResultText", value); } }
	}
}
