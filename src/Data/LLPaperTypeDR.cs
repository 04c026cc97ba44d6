/*
 * Wraps a DataRow so its Description column reads and writes as a string property through the base
 * row helpers.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class LLPaperTypeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(LLPaperTypeDR));

		public LLPaperTypeDR(DataRow row) : base(row)
		{
		}

		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
	}
}
