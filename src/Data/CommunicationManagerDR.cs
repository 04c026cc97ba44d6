/*
 * Wraps one DataRow of the CommunicationManager table and exposes its columns as typed properties.
 * Each getter reads the row and each setter writes it through the base class helpers, naming the
 * column as a string literal. The static column list is built once for the type from the class
 * itself. The DataSet constructor passes the table name to the base class, which locates the row.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The communication settings row: the types given to memos, outgoing and incoming communications, and where files go.
	/// </summary>
	public class CommunicationManagerDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CommunicationManagerDR));

		public CommunicationManagerDR(DataRow row) : base(row)
		{
		}

		public CommunicationManagerDR(DataSet dataSet) : base(dataSet, "CommunicationManager")
		{
		}

		/// <summary>
		/// The getter and setter each repeat the column name, so renaming a column means changing
		/// both strings on every line like this one.
		/// </summary>
		public int MemoType { get { return this.GetInt("MemoType"); } set { this.SetValue("MemoType", value); } }
		public int OutboundCommunicationType { get { return this.GetInt("OutboundCommunicationType"); } set { this.SetValue("OutboundCommunicationType", value); } }
		public int IncomingEmailCommunicationType { get { return this.GetInt("IncomingEmailCommunicationType"); } set { this.SetValue("IncomingEmailCommunicationType", value); } }
		public string TempDirectoryPath { get { return this.GetString("TempDirectoryPath"); } set { this.SetValue("TempDirectoryPath", value); } }
		public int DocumentImportSecurityRole { get { return this.GetInt("DocumentImportSecurityRole"); } set { this.SetValue("DocumentImportSecurityRole", value); } }
		public string DefaultFromEmailAddress { get { return this.GetString("DefaultFromEmailAddress"); } set { this.SetValue("DefaultFromEmailAddress", value); } }
		public string DefaultFromEmailDescription { get { return this.GetString("DefaultFromEmailDescription"); } set { this.SetValue("DefaultFromEmailDescription", value); } }
	}
}
