/*
 * Wraps one delivery address row of a receivable account, reading and writing each column by name
 * through the base class's typed getters and SetValue. It also adds one display-only column to a
 * table of these rows.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ReceivableAccountDeliveryAddressDR : VeldazoDR
	{
		/// <summary>
		/// Static readonly, so it is built once, when the class is first used, from this class's
		/// Type, and every instance shares it.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableAccountDeliveryAddressDR));

		public ReceivableAccountDeliveryAddressDR(DataRow row) : base(row)
		{
		}

		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Address { get { return this.GetString("Address"); } set { this.SetValue("Address", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		/// <summary>
		/// The display columns a screen shows beside the record's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "ReceivableAccountCode", typeof(string));
		}
	}
}
