namespace Veldazo
{
	/// <summary>
	/// A text edit whose characters are hidden.
	/// </summary>
	public class PasswordEdit : GeneralTextEdit
	{
		public PasswordEdit()
		{
			this.PasswordChar = '*';
		}

		public override string HelpString
		{
			get
			{
				return "A password; the characters are not shown.";
			}
		}
	}
}
