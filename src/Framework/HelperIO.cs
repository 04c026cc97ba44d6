using System;
using System.Data;
using System.IO;

namespace Veldazo
{
	public static class HelperIO
	{
		/// <summary>
		/// Writes the text to the file, replacing it when overwrite is set and adding to its end
		/// otherwise.
		/// </summary>
		public static void WriteToTextFile(string pathAndFilename, string text, bool overwrite)
		{
			if (overwrite)
			{
				File.WriteAllText(pathAndFilename, text);
			}
			else
			{
				File.AppendAllText(pathAndFilename, text);
			}
		}

		/// <summary>
		/// Writes the table as comma separated text, as HelperExport.SaveTableToCSV does.
		/// </summary>
		public static void WriteTableToCSVTextFile(string pathAndFilename, DataTable table, bool overwrite)
		{
			WriteToTextFile(pathAndFilename, HelperExport.TableToCSV(table), overwrite);
		}

		public static void WriteBytesToFile(string pathAndFilename, byte[] bytes)
		{
			File.WriteAllBytes(pathAndFilename, bytes);
		}

		/// <summary>
		/// Adds the time, the user and the exception to the end of the error log; a database that
		/// names no error log keeps none.
		/// </summary>
		public static void LogException(string logPathAndFilename, string user, Exception exception)
		{
			if (string.IsNullOrEmpty(logPathAndFilename))
			{
				return;
			}
			File.AppendAllText(logPathAndFilename, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + user + "\t" + exception + "\r\n");
		}
	}
}
