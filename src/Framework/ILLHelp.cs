namespace Veldazo
{
	/// <summary>
	/// A control that can tell the user what it holds and how to enter it.
	/// </summary>
	public interface ILLHelp
	{
		/// <summary>
		/// The control's name in a form a person reads.
		/// </summary>
		string HelpName { get; }

		/// <summary>
		/// What may be entered or is shown.
		/// </summary>
		string HelpString { get; }
	}
}
