using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The audit trail of one record: when it was first entered and last changed; its AuditLog rows hold the changes.
	/// </summary>
	public class AuditDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AuditDR));

		public AuditDR(DataRow row) : base(row)
		{
		}

		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public DateTime LastModifiedDateTime { get { return this.GetDateTime("LastModifiedDateTime"); } set { this.SetValue("LastModifiedDateTime", value); } }
	}
}
