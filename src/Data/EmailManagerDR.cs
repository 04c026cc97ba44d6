using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The e-mail settings row: the address and name that the program's own mail goes out under.
	/// </summary>
	public class EmailManagerDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(EmailManagerDR));

		public EmailManagerDR(DataRow row) : base(row)
		{
		}

		public EmailManagerDR(DataSet dataSet) : base(dataSet, "EmailManager")
		{
		}

		public string DefaultEmailAddress { get { return this.GetString("DefaultEmailAddress"); } set { this.SetValue("DefaultEmailAddress", value); } }
		public string DefaultEmailSenderName { get { return this.GetString("DefaultEmailSenderName"); } set { this.SetValue("DefaultEmailSenderName", value); } }
	}
}
