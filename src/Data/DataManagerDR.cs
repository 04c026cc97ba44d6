using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The database's settings row under the name some screens give it; it holds the same row as
	/// DatabaseManagerDR, which it is made from.
	/// </summary>
	public class DataManagerDR : VeldazoDR
	{
		public DataManagerDR(DataRow row) : base(row)
		{
		}

		public static implicit operator DataManagerDR(DatabaseManagerDR databaseManagerDR)
		{
			return databaseManagerDR == null ? null : new DataManagerDR(databaseManagerDR.Row);
		}
	}
}
