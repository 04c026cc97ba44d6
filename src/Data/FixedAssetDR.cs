/*
 * Maps a fixed asset's row to typed properties over a column list written out here, and builds the
 * data set an edit window starts from. ConstructDataSet lays out the FixedAsset table from
 * DBColumnDefinitions with one new row, then adds an empty FixedAssetTransaction table shaped by
 * FixedAssetTransactionDR's list, so the asset and its transactions travel in one set. BookValue
 * is worked out from two stored amounts on each read and is never stored.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A fixed asset: what and where it is, its cost, the depreciation provided so far and its expiry dates.
	/// </summary>
	public class FixedAssetDR : VeldazoDR
	{
		/// <summary>
		/// Column names and types for the FixedAsset table, listed by hand. ConstructDataSet builds
		/// its table from exactly this list, so a column that a property reads but that is missing
		/// here is absent from new data sets.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Code", typeof(string)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("FixedAssetType", typeof(int)),
			new DBColumnDefinition("Branch", typeof(int)),
			new DBColumnDefinition("Company", typeof(int)),
			new DBColumnDefinition("Department", typeof(int)),
			new DBColumnDefinition("FixedAssetStatus", typeof(int)),
			new DBColumnDefinition("SerialNumber", typeof(string)),
			new DBColumnDefinition("PurchaseDate", typeof(DateTime)),
			new DBColumnDefinition("PurchasePrice", typeof(decimal)),
			new DBColumnDefinition("DepreciationProvision", typeof(decimal)),
			new DBColumnDefinition("LastDepreciationDate", typeof(DateTime)),
			new DBColumnDefinition("SaleDate", typeof(DateTime)),
			new DBColumnDefinition("SalePrice", typeof(decimal)),
			new DBColumnDefinition("InsuranceExpiryDate", typeof(DateTime)),
			new DBColumnDefinition("RegistrationExpiryDate", typeof(DateTime)),
			new DBColumnDefinition("WarrantyExpiryDate", typeof(DateTime)),
			new DBColumnDefinition("WOFExpiryDate", typeof(DateTime)),
			new DBColumnDefinition("Notes", typeof(string)),
			new DBColumnDefinition("EnteredDateTime", typeof(DateTime))
		};

		public FixedAssetDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Wraps the FixedAsset table of a set, such as the one ConstructDataSet returns.
		/// </summary>
		public FixedAssetDR(DataSet dataSet) : base(dataSet, "FixedAsset")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int FixedAssetType { get { return this.GetInt("FixedAssetType"); } set { this.SetValue("FixedAssetType", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Company { get { return this.GetInt("Company"); } set { this.SetValue("Company", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		/// <summary>
		/// Stored as an int and cast both ways; the cast does not check the value, so a stored
		/// number with no enumFixedAssetStatus member comes back unchanged.
		/// </summary>
		public enumFixedAssetStatus FixedAssetStatus { get { return (enumFixedAssetStatus)this.GetInt("FixedAssetStatus"); } set { this.SetValue("FixedAssetStatus", (int)value); } }
		public string SerialNumber { get { return this.GetString("SerialNumber"); } set { this.SetValue("SerialNumber", value); } }
		public DateTime PurchaseDate { get { return this.GetDateTime("PurchaseDate"); } set { this.SetValue("PurchaseDate", value); } }
		public decimal PurchasePrice { get { return this.GetDecimal("PurchasePrice"); } set { this.SetValue("PurchasePrice", value); } }
		public decimal DepreciationProvision { get { return this.GetDecimal("DepreciationProvision"); } set { this.SetValue("DepreciationProvision", value); } }
		public DateTime LastDepreciationDate { get { return this.GetDateTime("LastDepreciationDate"); } set { this.SetValue("LastDepreciationDate", value); } }
		public DateTime SaleDate { get { return this.GetDateTime("SaleDate"); } set { this.SetValue("SaleDate", value); } }
		public decimal SalePrice { get { return this.GetDecimal("SalePrice"); } set { this.SetValue("SalePrice", value); } }
		public DateTime InsuranceExpiryDate { get { return this.GetDateTime("InsuranceExpiryDate"); } set { this.SetValue("InsuranceExpiryDate", value); } }
		public DateTime RegistrationExpiryDate { get { return this.GetDateTime("RegistrationExpiryDate"); } set { this.SetValue("RegistrationExpiryDate", value); } }
		public DateTime WarrantyExpiryDate { get { return this.GetDateTime("WarrantyExpiryDate"); } set { this.SetValue("WarrantyExpiryDate", value); } }
		public DateTime WOFExpiryDate { get { return this.GetDateTime("WOFExpiryDate"); } set { this.SetValue("WOFExpiryDate", value); } }
		public string Notes { get { return this.GetString("Notes"); } set { this.SetValue("Notes", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }

		/// <summary>
		/// These two read columns with the FixedAssetType prefix that are not in
		/// DBColumnDefinitions, so a table built by ConstructDataSet has no such columns; only rows
		/// whose table carries them have them.
		/// </summary>
		public enumDepreciationMethod FixedAssetTypeDepreciationMethod { get { return (enumDepreciationMethod)this.GetInt("FixedAssetTypeDepreciationMethod"); } set { this.SetValue("FixedAssetTypeDepreciationMethod", (int)value); } }
		public enumFixedAssetGroup FixedAssetTypeFixedAssetGroup { get { return (enumFixedAssetGroup)this.GetInt("FixedAssetTypeFixedAssetGroup"); } set { this.SetValue("FixedAssetTypeFixedAssetGroup", (int)value); } }

		/// <summary>
		/// A set holding one new FixedAsset row and an empty FixedAssetTransaction table, for an edit window to add.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("FixedAsset");
			AddColumnsToTable(table, DBColumnDefinitions);
			// Exactly one new row, so the set holds the single asset being added.
			table.Rows.Add(table.NewRow());
			dataSet.Tables.Add(table);
			DataTable fixedAssetTransactionTable = new DataTable("FixedAssetTransaction");
			// Shaped by FixedAssetTransactionDR's list and left empty, so any transaction rows are
			// added to it later.
			AddColumnsToTable(fixedAssetTransactionTable, FixedAssetTransactionDR.DBColumnDefinitions);
			dataSet.Tables.Add(fixedAssetTransactionTable);
			return dataSet;
		}

		/// <summary>
		/// Cost less the depreciation provided so far, worked out on each read: a PurchasePrice of
		/// 10000 with a DepreciationProvision of 3500 gives 6500. There is no setter, so change it
		/// through the two stored amounts.
		/// </summary>
		public decimal BookValue
		{
			get { return this.PurchasePrice - this.DepreciationProvision; }
		}
	}
}
