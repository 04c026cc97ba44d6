/*
 * A text box for a whole number that keeps an int in step with its text. Every text change
 * re-parses the int, setting Value or IntValue rewrites the text, and leaving the box shows the
 * parsed number again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A whole number: digits and a minus sign only, right aligned.
	/// </summary>
	public class IntegerEdit : GeneralTextEdit
	{
		/// <summary>
		/// The parsed number, refreshed from the text by OnTextChanged.
		/// </summary>
		private int intValue;

		public IntegerEdit()
		{
			this.TextAlign = HorizontalAlignment.Right;
			this.Text = "0";
		}

		public override string HelpString
		{
			get
			{
				return "A whole number. Digits 0..9 and minus (-) permitted.";
			}
		}

		[Bindable(true)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get
			{
				return this.intValue;
			}
			set
			{
				// Any object is converted through HelperObject.ObjectToInt. Rewriting Text then
				// fires OnTextChanged, which parses the text back into intValue.
				this.intValue = HelperObject.ObjectToInt(value);
				this.Text = this.intValue.ToString();
			}
		}

		[Bindable(false)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int IntValue
		{
			get
			{
				return this.intValue;
			}
			set
			{
				this.Value = value;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			this.intValue = HelperObject.ObjectToInt(this.Text);
			base.OnTextChanged(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// Only digits, minus and control keys such as backspace get through. Minus is accepted
			// in any position, so the text is left to ObjectToInt to read.
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '-' && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// The text is shown again as the number it was read as.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			// Whatever was typed or pasted is replaced by the number ObjectToInt made of it.
			this.Value = this.intValue;
			base.OnLeave(e);
		}
	}
}
