namespace Veldazo
{
	/// <summary>
	/// Summary description for CamelMemoEdit.
	/// </summary>
	public class CamelMemoEdit : NameEdit
	{
		public CamelMemoEdit()
		{
			// Same word capitalising as NameEdit, over several lines.
			Multiline = true;
			AcceptsReturn = true;
		}

	}
}
