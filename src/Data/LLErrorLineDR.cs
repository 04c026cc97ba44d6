/*
 * Wraps one row of the LLErrorLine table. LLErrorDR.AddErrorLine sets the row's Message before
 * adding the row to the table.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One message of an error list.
	/// </summary>
	public class LLErrorLineDR : VeldazoDR
	{
		/// <summary>
		/// LLErrorDR.ConstructDataSet builds the LLErrorLine table's columns from these
		/// definitions.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(LLErrorLineDR));

		public LLErrorLineDR(DataRow row) : base(row)
		{
		}

		public string Message { get { return this.GetString("Message"); } set { this.SetValue("Message", value); } }
	}
}
