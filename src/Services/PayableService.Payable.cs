using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>
		/// The kind of a supplier contract, stored in PayableContract.PayableContractType: a contract
		/// tied to a supplier's contract reference, or a standard buy contract.
		/// </summary>
		public enum enumPayableContractType
		{
			StockSupplier = 0,
			StandardBuy = 100
		}

		public DataSet GetPayableManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM PayableManager ORDER BY Oid");
			table.TableName = "PayableManager";
			dataSet.Tables.Add(table);
			return dataSet;
		}

		public PayableManagerDR GetPayableManagerDR()
		{
			DataTable table = this.GetPayableManagerDataSet().Tables[0];
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no PayableManager row");
			}
			return new PayableManagerDR(table.Rows[0]);
		}

		/// <summary>
		/// Saves the settings row; the flag asks for the set to be read again after the save.
		/// </summary>
		public DataSet SetPayableManagerDataSet(bool returnDataSet, DataSet dataSet)
		{
			this.SaveDataSet(dataSet, "PayableManager");
			return returnDataSet ? this.GetPayableManagerDataSet() : dataSet;
		}
	}
}
