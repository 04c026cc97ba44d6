/*
 * Gives typed access to one CommunicationType row (code, description, active flag and storage
 * path), reading and writing straight through the wrapped row.
 */
using System.Data;

namespace Veldazo
{
	public class CommunicationTypeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CommunicationTypeDR));

		public CommunicationTypeDR(DataRow row) : base(row)
		{
		}

		public CommunicationTypeDR(DataSet dataSet) : base(dataSet, "CommunicationType")
		{
		}

		/// <summary>
		/// Nothing is cached in the wrapper; every get calls the base helper with the column name,
		/// and every set hands the value back to it.
		/// </summary>
		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public string StoragePath { get { return this.GetString("StoragePath"); } set { this.SetValue("StoragePath", value); } }
	}
}
