/*
 * Wraps one contract group row, holding a code, a description and an active flag, each read and
 * written by its column name through the base class.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ReceivableContractGroupDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableContractGroupDR));

		public ReceivableContractGroupDR(DataRow row) : base(row)
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
	}
}
