using System.Drawing;
using System.Drawing.Printing;

namespace Veldazo
{
	public static class HelperPrint
	{
		/// <summary>
		/// Prints the text, a line a line, at the top left of a page of the named printer.
		/// </summary>
		public static void PrintLabel(string printerName, string text)
		{
			using (PrintDocument document = new PrintDocument())
			using (Font font = new Font("Microsoft Sans Serif", 10f))
			{
				document.PrinterSettings.PrinterName = printerName;
				document.DocumentName = "Label";
				document.PrintPage += delegate(object sender, PrintPageEventArgs e)
				{
					e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
				};
				document.Print();
			}
		}
	}
}
