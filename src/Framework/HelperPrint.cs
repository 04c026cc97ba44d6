using System;
using System.Configuration;
using System.IO;

namespace Veldazo
{
	public static class HelperPrint
	{
		/// <summary>
		/// Prints the text, a line a line, on the named printer: the printer's stand-in writes it to a
		/// new file, named after the printer, in the folder that the appSetting PrintFolder names.
		/// </summary>
		public static void PrintLabel(string printerName, string text)
		{
			string folder = ConfigurationManager.AppSettings["PrintFolder"];
			if (string.IsNullOrEmpty(folder))
			{
				throw new Exception("The appSetting PrintFolder is not set");
			}
			Directory.CreateDirectory(folder);
			string name = "Label " + string.Concat(printerName.Split(Path.GetInvalidFileNameChars())) + " " + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
			string path = Path.Combine(folder, name + ".txt");
			for (int n = 2; File.Exists(path); n++)
			{
				path = Path.Combine(folder, name + "-" + n + ".txt");
			}
			File.WriteAllText(path, text);
		}
	}
}
