using System.Drawing;

namespace Veldazo
{
	/// <summary>
	/// The pictures of the buttons and the program's icon: blank placeholders.
	/// </summary>
	public static class Image
	{
		public static readonly Bitmap Accept = new Bitmap(16, 16);
		public static readonly Bitmap Add = new Bitmap(16, 16);
		public static readonly Bitmap Clear = new Bitmap(16, 16);
		public static readonly Bitmap Edit = new Bitmap(16, 16);
		public static readonly Bitmap Look = new Bitmap(16, 16);
		public static readonly Icon IconVeldazo = Icon.FromHandle(new Bitmap(16, 16).GetHicon());
	}
}
