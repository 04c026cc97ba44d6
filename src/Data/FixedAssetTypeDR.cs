/*
 * Gives a fixed asset type's row typed properties over a column list written out here, and can
 * wrap either a row or the FixedAssetType table of a data set.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class FixedAssetTypeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Code", typeof(string)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("DepreciationMethod", typeof(int)),
			new DBColumnDefinition("DepreciationRate", typeof(decimal)),
			new DBColumnDefinition("FixedAssetGroup", typeof(int)),
			new DBColumnDefinition("Active", typeof(bool))
		};

		public FixedAssetTypeDR(DataRow row) : base(row)
		{
		}

		public FixedAssetTypeDR(DataSet dataSet) : base(dataSet, "FixedAssetType")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		/// <summary>
		/// DepreciationMethod and FixedAssetGroup are stored as ints and cast to the same enums
		/// that FixedAssetDR exposes through its FixedAssetType-prefixed properties; the casts do
		/// not check the value.
		/// </summary>
		public enumDepreciationMethod DepreciationMethod { get { return (enumDepreciationMethod)this.GetInt("DepreciationMethod"); } set { this.SetValue("DepreciationMethod", (int)value); } }
		/// <summary>
		/// A plain decimal; nothing here limits its range or applies it.
		/// </summary>
		public decimal DepreciationRate { get { return this.GetDecimal("DepreciationRate"); } set { this.SetValue("DepreciationRate", value); } }
		public enumFixedAssetGroup FixedAssetGroup { get { return (enumFixedAssetGroup)this.GetInt("FixedAssetGroup"); } set { this.SetValue("FixedAssetGroup", (int)value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
	}
}
