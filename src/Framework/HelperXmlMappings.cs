using System;
using System.IO;
using System.Xml;

namespace Veldazo
{
	/// <summary>
	/// The outside services each database talks to, read from XmlMappings.xml beside the program:
	/// &lt;XmlMappings&gt;&lt;EndPointMapping Database="…" Name="…" Url="…" Token="…"/&gt;&lt;/XmlMappings&gt;.
	/// </summary>
	public static class HelperXmlMappings
	{
		public class EndPointMapping
		{
			public string Url;
			public string Token;
		}

		/// <summary>
		/// The end point of that name for the database, or null when none is mapped.
		/// </summary>
		public static EndPointMapping GetEndPointMapping(string databaseName, string endPointName)
		{
			string pathAndFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlMappings.xml");
			if (!File.Exists(pathAndFilename))
			{
				return null;
			}
			XmlDocument document = new XmlDocument();
			document.Load(pathAndFilename);
			foreach (XmlElement element in document.GetElementsByTagName("EndPointMapping"))
			{
				if (string.Equals(element.GetAttribute("Database"), databaseName, StringComparison.OrdinalIgnoreCase)
					&& string.Equals(element.GetAttribute("Name"), endPointName, StringComparison.OrdinalIgnoreCase))
				{
					EndPointMapping endPointMapping = new EndPointMapping();
					endPointMapping.Url = element.GetAttribute("Url");
					endPointMapping.Token = element.GetAttribute("Token");
					return endPointMapping;
				}
			}
			return null;
		}
	}
}
