using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One change in a record's audit trail: when, by which user, and what changed.
	/// </summary>
	public class AuditLogDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AuditLogDR));

		public AuditLogDR(DataRow row) : base(row)
		{
		}

		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }
		public DateTime LogDateTime { get { return this.GetDateTime("LogDateTime"); } set { this.SetValue("LogDateTime", value); } }
		public int User { get { return this.GetInt("User"); } set { this.SetValue("User", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
	}
}
