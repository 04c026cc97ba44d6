/*
 * Gives typed access to one row of a GarleRix table: each property reads or writes the column of
 * its own name through the base class's GetX and SetValue helpers, so a value set here goes
 * straight into the wrapped DataRow. An instance can be built on a given row, on a data set, or on
 * the first row of a table. The four code and name properties near the end have no setter, so
 * their values come only from whatever filled the row. DescriptionForCLientDocuments combines two
 * stored columns rather than reading one.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// An item of the national buying group's price file.
	/// </summary>
	public class GarleRixDR : VeldazoDR
	{
		/// <summary>
		/// Static and readonly, so one array is shared by every instance of this class.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GarleRixDR));

		/// <summary>
		/// Wraps the row given, so every read and write goes to that row and to the table that
		/// holds it.
		/// </summary>
		public GarleRixDR(DataRow row) : base(row)
		{
		}

		public GarleRixDR(DataSet dataSet) : base(dataSet, "GarleRix")
		{
		}

		/// <summary>
		/// Takes the first row only: any further rows are ignored, and an empty table makes Rows[0]
		/// throw IndexOutOfRangeException.
		/// </summary>
		public GarleRixDR(DataTable table) : base(table.Rows[0])
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string FullDescription { get { return this.GetString("FullDescription"); } set { this.SetValue("FullDescription", value); } }
		public string Brand { get { return this.GetString("Brand"); } set { this.SetValue("Brand", value); } }
		public string ManufactureMarking { get { return this.GetString("ManufactureMarking"); } set { this.SetValue("ManufactureMarking", value); } }
		public string UnitDescription { get { return this.GetString("UnitDescription"); } set { this.SetValue("UnitDescription", value); } }
		public string Barcode { get { return this.GetString("Barcode"); } set { this.SetValue("Barcode", value); } }
		public string StandardisedCode { get { return this.GetString("StandardisedCode"); } set { this.SetValue("StandardisedCode", value); } }
		public string ReplacementAlternateCode { get { return this.GetString("ReplacementAlternateCode"); } set { this.SetValue("ReplacementAlternateCode", value); } }
		public string ReplacementDescription { get { return this.GetString("ReplacementDescription"); } set { this.SetValue("ReplacementDescription", value); } }
		public string PointOfSaleNotes { get { return this.GetString("PointOfSaleNotes"); } set { this.SetValue("PointOfSaleNotes", value); } }
		public string SupplierDeclarationOfConformityURL { get { return this.GetString("SupplierDeclarationOfConformityURL"); } set { this.SetValue("SupplierDeclarationOfConformityURL", value); } }
		public int NationalSupplier { get { return this.GetInt("NationalSupplier"); } set { this.SetValue("NationalSupplier", value); } }
		public int GarleRixGroup { get { return this.GetInt("GarleRixGroup"); } set { this.SetValue("GarleRixGroup", value); } }
		public int GarleRixDiscountGroup { get { return this.GetInt("GarleRixDiscountGroup"); } set { this.SetValue("GarleRixDiscountGroup", value); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); } }
		public decimal BuyPrice { get { return this.GetDecimal("BuyPrice"); } set { this.SetValue("BuyPrice", value); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); } }
		public bool IsBuyPriceOnly { get { return this.GetBool("IsBuyPriceOnly"); } set { this.SetValue("IsBuyPriceOnly", value); } }
		public DateTime ObsoleteDate { get { return this.GetDateTime("ObsoleteDate"); } set { this.SetValue("ObsoleteDate", value); } }
		public DateTime LastSignificantChangeDateTime { get { return this.GetDateTime("LastSignificantChangeDateTime"); } set { this.SetValue("LastSignificantChangeDateTime", value); } }
		/// <summary>
		/// These getters only read their own columns, so changing NationalSupplier, GarleRixGroup
		/// or GarleRixDiscountGroup above does not change the matching name or code here until the
		/// row is filled again.
		/// </summary>
		public string NationalSupplierName { get { return this.GetString("NationalSupplierName"); } }
		public string GarleRixGroupCode { get { return this.GetString("GarleRixGroupCode"); } }
		public string GarleRixCategoryCode { get { return this.GetString("GarleRixCategoryCode"); } }
		public string GarleRixDiscountGroupCode { get { return this.GetString("GarleRixDiscountGroupCode"); } }
		/// <summary>
		/// The description to print for clients: the replacement description where there is one.
		/// </summary>
		public string DescriptionForCLientDocuments
		{
			// Both null and empty fall back to Description: with ReplacementDescription null and
			// Description "Hinge", the result is "Hinge"; with ReplacementDescription "Hinge B",
			// the result is "Hinge B" whatever Description holds.
			get { return string.IsNullOrEmpty(this.ReplacementDescription) ? this.Description : this.ReplacementDescription; }
		}
	}
}
