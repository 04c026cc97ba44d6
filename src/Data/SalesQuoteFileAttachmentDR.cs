using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A file attached to a sales quote, by its path and file name.
	/// </summary>
	public class SalesQuoteFileAttachmentDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(SalesQuoteFileAttachmentDR));

		public SalesQuoteFileAttachmentDR(DataRow row) : base(row)
		{
		}

		public int SalesQuote { get { return this.GetInt("SalesQuote"); } set { this.SetValue("SalesQuote", value); } }
		public string PathAndFilename { get { return this.GetString("PathAndFilename"); } set { this.SetValue("PathAndFilename", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
	}
}
