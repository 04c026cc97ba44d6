/*
 * Wraps one attachment row holding its Communication as an int, a file path and a description;
 * CommunicationDR uses this column list to shape its empty attachment table.
 */
using System.Data;

namespace Veldazo
{
	public class CommunicationAttachmentDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CommunicationAttachmentDR));

		public CommunicationAttachmentDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Takes the table's first row; an empty table makes the indexer throw.
		/// </summary>
		public CommunicationAttachmentDR(DataTable table) : base(table.Rows[0])
		{
		}

		public int Communication { get { return this.GetInt("Communication"); } set { this.SetValue("Communication", value); } }
		public string PathAndFilename { get { return this.GetString("PathAndFilename"); } set { this.SetValue("PathAndFilename", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
	}
}
