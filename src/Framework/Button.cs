namespace Veldazo
{
	/// <summary>
	/// The program's button. A read-only button can't be pressed until Enabled is set again (a screen
	/// enables the buttons it keeps after BaseForm.SetFormReadOnly, which makes every button of the
	/// window read only apart from its Cancel button and NeverReadOnlyButton).
	/// </summary>
	public class Button : System.Windows.Forms.Button
	{
		private bool readOnly;
		private bool enabled = true;

		public bool ReadOnly
		{
			get
			{
				return this.readOnly;
			}
			set
			{
				this.readOnly = value;
				base.Enabled = this.enabled && !value;
			}
		}

		public new bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
				this.readOnly = this.readOnly && !value;
				base.Enabled = value && !this.readOnly;
			}
		}
	}
}
