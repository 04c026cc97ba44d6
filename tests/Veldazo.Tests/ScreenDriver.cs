using System.Linq;
using System.Windows.Forms;

namespace Veldazo.Tests
{
	/// <summary>
	/// Does to a window what a user does: types into a control and leaves it, presses a button, finds
	/// the window a screen opened.
	/// </summary>
	public static class ScreenDriver
	{
		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		public static void Enter(Control parent, string name, string text)
		{
			Control control = Find<Control>(parent, name);
			control.Text = text;
			foreach (Binding binding in control.DataBindings)
			{
				binding.WriteValue();
			}
		}

		public static T Opened<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Last();
		}

		public static void Accept(BaseForm form)
		{
			form.button_Accept.PerformClick();
			Application.DoEvents();
		}
	}
}
