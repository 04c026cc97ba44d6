using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Shows a piece of HTML (a record's summary) in a window of its own: in a web browser, or as
	/// plain text under Mono, whose web browser control has no engine to show it.
	/// </summary>
	public class BaseDisplayHtmlForm : BaseForm
	{
		private Control display;

		public BaseDisplayHtmlForm()
		{
			this.button_Accept.Visible = false;
			this.button_Cancel.Text = "Close (Esc)";
			this.Name = "BaseDisplayHtmlForm";
		}

		public void Initialise(string html)
		{
			if (Type.GetType("Mono.Runtime") == null)
			{
				WebBrowser webBrowser = new WebBrowser();
				webBrowser.DocumentText = html;
				this.display = webBrowser;
			}
			else
			{
				TextBox textBox = new TextBox();
				textBox.Multiline = true;
				textBox.ReadOnly = true;
				textBox.ScrollBars = ScrollBars.Both;
				textBox.Text = HtmlToText(html);
				this.display = textBox;
			}
			this.display.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.display.Location = new System.Drawing.Point(0, 0);
			this.display.Size = new System.Drawing.Size(this.ClientSize.Width, this.button_Cancel.Top - 3);
			this.Controls.Add(this.display);
		}

		/// <summary>
		/// The text of the body: line breaks for the tags that end a line, no other tags, and the
		/// entities decoded.
		/// </summary>
		private static string HtmlToText(string html)
		{
			string text = Regex.Replace(html ?? "", @"<\s*(head|script|style)\b.*?<\s*/\s*\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			text = Regex.Replace(text, @"\r?\n", " ");
			text = Regex.Replace(text, @"<\s*(br|/p|/tr|/div|/h\d|/li)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<\s*/t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<[^>]*>", "");
			return WebUtility.HtmlDecode(text).Trim();
		}
	}
}
