using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The national buying group's price file, in its own database: its items, groups, categories,
	/// discount groups and suppliers.
	/// </summary>
	public partial class GarleRixService
	{
		/// <summary>
		/// The price file item with its supplier's name and its group and discount group codes.
		/// </summary>
		public DataSet GetGarleRixDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql(
				"SELECT GarleRix.*, NationalSupplier.Name AS NationalSupplierName, GarleRixGroup.Code AS GarleRixGroupCode,"
				+ " GarleRixDiscountGroup.Code AS GarleRixDiscountGroupCode FROM GarleRix"
				+ " LEFT JOIN NationalSupplier ON NationalSupplier.Oid = GarleRix.NationalSupplier"
				+ " LEFT JOIN GarleRixGroup ON GarleRixGroup.Oid = GarleRix.GarleRixGroup"
				+ " LEFT JOIN GarleRixDiscountGroup ON GarleRixDiscountGroup.Oid = GarleRix.GarleRixDiscountGroup WHERE GarleRix.Oid = @p0", oid);
			table.TableName = "GarleRix";
			dataSet.Tables.Add(table);
			return dataSet;
		}

		public DataSet SetGarleRixDataSet(DataSet dataSet)
		{
			return this.SaveDataSet(dataSet, "GarleRix");
		}
	}
}
