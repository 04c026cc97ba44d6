namespace Veldazo
{
	/// <summary>
	/// The window that asks for a report's options: Accept runs the derived HandleAccept, which
	/// builds the report, and the window stays open for the next one when it returns false.
	/// </summary>
	public class BaseReportForm : BaseForm
	{
	}
}
