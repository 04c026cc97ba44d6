namespace Veldazo
{
	/// <summary>
	/// An input control of the program's own.
	/// </summary>
	public interface ILLUIControl
	{
		bool TabStop { get; set; }
	}
}
