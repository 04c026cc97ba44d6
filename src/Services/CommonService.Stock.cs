using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The bin locations, which every branch's stock shares.
	/// </summary>
	public partial class CommonService
	{
		public DataSet GetBinLocationDataSet(int oid)
		{
			return this.GetRecordDataSet("BinLocation", oid);
		}

		/// <summary>
		/// The bin location with that code (the table is empty when there is none).
		/// </summary>
		public DataSet GetBinLocationDataSet(string code)
		{
			return this.GetRecordDataSet("BinLocation", "Code", code);
		}

		/// <summary>
		/// Saves bin locations; a code is needed and may not repeat another bin location's.
		/// </summary>
		public DataSet SetBinLocationDataSet(DataSet dataSet)
		{
			foreach (DataRow row in dataSet.Tables["BinLocation"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				BinLocationDR dr = new BinLocationDR(row);
				if (string.IsNullOrEmpty(dr.Code))
				{
					throw new System.Exception("Code must be entered");
				}
				if (this.GetStringFromSql("SELECT COUNT(*) FROM BinLocation WHERE Code = @p0 AND Oid <> @p1", dr.Code, dr.Oid) != "0")
				{
					throw new System.Exception("Bin location " + dr.Code + " already exists");
				}
				if (row["Active"] == System.DBNull.Value)
				{
					row["Active"] = true;
				}
			}
			return this.SaveDataSet(dataSet, "BinLocation");
		}

		/// <summary>
		/// Deletes a bin location no stock is allocated to.
		/// </summary>
		public void DeleteBinLocation(int oid)
		{
			if (this.GetStringFromSql("SELECT COUNT(*) FROM StockBranchBinLocation WHERE BinLocation = @p0", oid) != "0")
			{
				throw new System.Exception("Bin location holds stock: move its stock before deleting it");
			}
			this.DeleteRecord("BinLocation", oid);
		}
	}
}
