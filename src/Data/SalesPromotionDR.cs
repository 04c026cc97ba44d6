/*
 * Wraps one sales promotion row with typed access to its code, description and active flag; it has
 * no data set builder or calculation of its own.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class SalesPromotionDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(SalesPromotionDR));

		public SalesPromotionDR(DataRow row) : base(row)
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
	}
}
