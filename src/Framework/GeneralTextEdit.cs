using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The text box the program's text edits build on: the whole text is selected on entering it,
	/// the input colours come from ClientApplicationManager, and a derived edit reports what is
	/// wrong with its text through errorText.
	/// </summary>
	public class GeneralTextEdit : TextBox, ILLHelp
	{
		/// <summary>
		/// Set by a derived edit when its text is not acceptable; cleared each time the edit is
		/// left, before the derived OnLeave checks again.
		/// </summary>
		protected string errorText = "";

		/// <summary>
		/// Cleared on entering, so that the first mouse-up after focus selects the whole text; a
		/// derived edit sets it to keep the caret where the user clicked.
		/// </summary>
		protected bool firstMouseUpReceived;

		public GeneralTextEdit()
		{
		}

		public string ErrorText
		{
			get
			{
				return this.errorText;
			}
		}

		public string HelpName
		{
			get
			{
				return HelperString.MakePresentationName(this.Name);
			}
		}

		public virtual string HelpString
		{
			get
			{
				return "Text.";
			}
		}

		/// <summary>
		/// Colours change only once the control sits on a BaseForm, as for the other edits.
		/// </summary>
		public new bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
				BaseForm baseForm = this.FindForm() as BaseForm;
				if (baseForm != null)
				{
					ClientApplicationManager theClientApplicationManager = ClientApplicationManager.Instance;
					if (value)
					{
						this.ForeColor = theClientApplicationManager.ReadOnlyForeColour;
						this.BackColor = theClientApplicationManager.ReadOnlyBackColour;
						this.TabStop = false;
					}
					else
					{
						this.ForeColor = theClientApplicationManager.InputForeColour;
						this.BackColor = theClientApplicationManager.InputBackColour;
					}
				}
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			this.SelectAll();
			this.firstMouseUpReceived = false;
			if (!this.ReadOnly)
			{
				this.BackColor = ClientApplicationManager.Instance.FocusBackColour;
			}
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			if (!this.firstMouseUpReceived)
			{
				this.SelectAll();
				this.firstMouseUpReceived = true;
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			ClientApplicationManager theClientApplicationManager = ClientApplicationManager.Instance;
			this.BackColor = this.ReadOnly ? theClientApplicationManager.ReadOnlyBackColour : theClientApplicationManager.InputBackColour;
			this.errorText = "";
			base.OnLeave(e);
		}
	}
}
