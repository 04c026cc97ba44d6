/*
 * Wraps one receivable account type row whose only column here is the watermark path and file
 * name, read and written as a string by that column name.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ReceivableAccountTypeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableAccountTypeDR));

		public ReceivableAccountTypeDR(DataRow row) : base(row)
		{
		}

		public string InvoiceWatermarkPathAndFilename { get { return this.GetString("InvoiceWatermarkPathAndFilename"); } set { this.SetValue("InvoiceWatermarkPathAndFilename", value); } }
	}
}
