using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// An e-mail received and stored as a communication.
	/// </summary>
	public class IncomingEmailDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(IncomingEmailDR));

		public IncomingEmailDR(DataRow row) : base(row)
		{
		}

		public int Communication { get { return this.GetInt("Communication"); } set { this.SetValue("Communication", value); } }
		public string FromAddressString { get { return this.GetString("FromAddressString"); } set { this.SetValue("FromAddressString", value); } }
		public string ToAddressString { get { return this.GetString("ToAddressString"); } set { this.SetValue("ToAddressString", value); } }
		public string CcAddressString { get { return this.GetString("CcAddressString"); } set { this.SetValue("CcAddressString", value); } }
		public string ReplyAddressString { get { return this.GetString("ReplyAddressString"); } set { this.SetValue("ReplyAddressString", value); } }
		public DateTime ReceivedDateTime { get { return this.GetDateTime("ReceivedDateTime"); } set { this.SetValue("ReceivedDateTime", value); } }
		public bool Actioned { get { return this.GetBool("Actioned"); } set { this.SetValue("Actioned", value); } }

		/// <summary>
		/// The address a reply goes to: the e-mail's reply-to address where it has one, else its
		/// sender.
		/// </summary>
		public string GetBestReplyAddress(DataSet dataSet)
		{
			return string.IsNullOrEmpty(this.ReplyAddressString) ? this.FromAddressString : this.ReplyAddressString;
		}
	}
}
