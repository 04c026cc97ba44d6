using System;
using System.Diagnostics;
using System.IO;

namespace Veldazo
{
	public static class HelperProcess
	{
		/// <summary>
		/// Starts the program, or opens the document with the program the system has for it.
		/// </summary>
		public static void RunProcess(string pathAndFilename)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo(pathAndFilename);
			startInfo.UseShellExecute = true;
			Process.Start(startInfo);
		}

		/// <summary>
		/// Opens the file with the program the system has for it.
		/// </summary>
		public static void OpenFile(string pathAndFilename)
		{
			if (!File.Exists(pathAndFilename))
			{
				throw new Exception("File [" + pathAndFilename + "] not found");
			}
			RunProcess(pathAndFilename);
		}
	}
}
