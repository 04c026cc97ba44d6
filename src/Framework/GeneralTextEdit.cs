using System;
using System.ComponentModel;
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
						this.TabStop = true;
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

		/// <summary>
		/// Text set by code (not typed: the box has no focus) is written to the field it is bound
		/// to, as .NET's ending of the edit pulls it; Mono's binding writes only when the box
		/// validates. Text the binding itself shows equals its field and is left alone.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (this.Focused)
			{
				return;
			}
			foreach (Binding binding in this.DataBindings)
			{
				if (binding.PropertyName == "Text" && binding.IsBinding && binding.BindingManagerBase.Position >= 0)
				{
					object current = binding.BindingManagerBase.Current;
					PropertyDescriptor field = TypeDescriptor.GetProperties(current).Find(binding.BindingMemberInfo.BindingField, true);
					if (field != null && Convert.ToString(field.GetValue(current)) != this.Text)
					{
						binding.WriteValue();
					}
				}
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
