using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The root of the program's windows. It holds the Callback as the windows name it.
	/// </summary>
	public class GenericForm : Form
	{
		/// <summary>
		/// The handler a window is given to hand its result back, named through the window classes
		/// (GenericForm.Callback, BaseForm.Callback, or Callback inside a window): it takes the
		/// method and hands it on as the Veldazo.Callback that AcceptHandler and CancelHandler hold.
		/// </summary>
		public sealed class Callback
		{
			private readonly Veldazo.Callback handler;

			public Callback(Veldazo.Callback handler)
			{
				this.handler = handler;
			}

			public static implicit operator Veldazo.Callback(Callback callback)
			{
				return callback == null ? null : callback.handler;
			}
		}
	}
}
