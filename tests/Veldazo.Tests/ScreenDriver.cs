using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: Veldazo.Tests.DisposeOpenForms]

namespace Veldazo.Tests
{
	/// <summary>
	/// Disposes the windows a test leaves open (a main window apart), so that later tests don't keep
	/// painting them.
	/// </summary>
	public class DisposeOpenFormsAttribute : BeforeAfterTestAttribute
	{
		public override void After(MethodInfo methodUnderTest)
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => !(form is MainForm)).ToArray())
			{
				form.Dispose();
			}
		}
	}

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

		/// <summary>
		/// Presses a key as the keyboard sends it to the control that has the focus.
		/// </summary>
		public static void Press(Control control, Keys key)
		{
			Message press = Message.Create(control.Handle, 0x100, (System.IntPtr)key, System.IntPtr.Zero);
			control.PreProcessControlMessage(ref press);
		}

		public static void Accept(BaseForm form)
		{
			form.button_Accept.PerformClick();
			Application.DoEvents();
		}
	}
}
