using System;
using System.Configuration;
using System.Windows.Forms;

namespace Veldazo
{
	static class Program
	{
		/// <summary>
		/// Signs in as the user that App.config names and runs the main window; the first argument,
		/// where given, names a screen to open at start.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// An error that escapes a screen is shown and the program goes on, as .NET's own dialog lets it.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				MessageBox.Show(e.Exception.Message, "Veldazo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			ClientApplicationManager.Instance.Login(ConfigurationManager.AppSettings["StartUser"]);
			MainForm mainForm = new MainForm();
			if (args.Length > 0)
			{
				mainForm.Shown += delegate { mainForm.OpenScreen(args[0]); };
			}
			// Mono's message loop lets an error raised while a key is handled out of the loop, which
			// ends the program (.NET passes it to ThreadException): it is shown, and the loop goes on.
			while (true)
			{
				try
				{
					Application.Run(mainForm);
					return;
				}
				catch (Exception exception) when (!mainForm.IsDisposed)
				{
					Application.OnThreadException(exception);
				}
			}
		}
	}
}
