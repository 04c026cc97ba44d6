using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// name Edit box that automatically capitalsises leading letters of words 
	/// </summary>
	public class NameEdit : GeneralTextEdit, ILLUIControl
	{
		public NameEdit()
		{
		}
		public override string HelpString
		{
			get
			{
				return base.HelpString + " Auto upper and lower casing for names.";
			}
		}


		#region ILLUIControl Members

		/// <summary>
		/// Reports an error if ErrorText is not an empty string
		/// </summary>
		public bool HasError
		{
			get
			{
				if ( ErrorText.Length > 0)
				{
					return true;
				}
				return false;
			}
		}
		#endregion



		/// <summary>
		/// captures keys during Key Press event
		/// Some keys are blocked for all or some attributes
		/// e.g. no minus sign for positive only quantities (attribute) or positive & negative quantities(attribute)
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress (e);
			try
			{
				if ( ReadOnly == false)
				{
					string  initialText = Text;
					int cursorPosition = this.SelectionStart;
					// Only the first letter of the text, or a letter right after a space, is
					// raised to upper case.
					if ( cursorPosition == 0 || Text[cursorPosition-1] == ' ' )
					{
						char character = e.KeyChar;
						char characterUpper = char.ToUpper( character);
						// With Caps Lock on, or when the key is already upper case or not a
						// letter, the keystroke goes through unchanged.
						if ( System.Console.CapsLock == false && character != characterUpper)
						{
							// Replaces any selection with the upper-case letter and moves the
							// caret past it.
							string  finalText = initialText.Substring( 0, cursorPosition)    // text before insertion cursorPosition
								+ characterUpper                                                    // converted text
								+ initialText.Substring( this.SelectionStart + this.SelectionLength);       // test after any selection
							Text = finalText;
							this.SelectionStart = cursorPosition + 1;
							e.Handled = true;
						}
					}
				}
			}
			catch (Exception )
			{
			}
		}

		#region ILLUIControl properties

		bool ILLUIControl.TabStop
		{
			get
			{
				return this.TabStop;
			}
			set
			{
				this.TabStop = value;
			}
		}
		#endregion

	}
}
