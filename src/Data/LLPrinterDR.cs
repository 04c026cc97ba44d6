/*
 * Wraps a DataRow so its PrinterName column reads and writes as a string property through the base
 * row helpers.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class LLPrinterDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(LLPrinterDR));

		public LLPrinterDR(DataRow row) : base(row)
		{
		}

		public string PrinterName { get { return this.GetString("PrinterName"); } set { this.SetValue("PrinterName", value); } }
	}
}
