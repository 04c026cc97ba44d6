namespace Veldazo
{
	/// <summary>
	/// The window that edits a record: Accept saves it (HandleAccept) and Cancel leaves it.
	/// </summary>
	public class BaseEditForm : BaseForm
	{
	}
}
