/*
 * Holds a decimal rounded to decimalPlaces. Every text change re-reads Text into decimalValue, and
 * leaving commits Decimal.Parse of the text through Value, which redisplays it with thousands
 * separators. Entering shows the edit format, selects all and arms a one-time select-all on the
 * next mouse-up. Key presses pass only digits, backspace, '.' and '-', and M, T and H insert
 * zeros. Subclasses set the places and formats in their constructors, directly or through
 * SetDecimalPlaces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for DecimalEdit.
	/// </summary>
	public class DecimalEdit : System.Windows.Forms.TextBox, ILLHelp
	{
		/// <summary>
		/// Cleared by OnEnter and set by the first mouse-up, so only the click that gives focus
		/// selects all and later clicks just place the caret.
		/// </summary>
		private bool firstMouseUpReceived;

		/// <summary>
		/// member variables
		/// </summary>
		private decimal decimalValue;

		/// <summary>
		/// The defaults give two places: 1234.5 shows as "1,234.50" and is edited as "1234.50".
		/// </summary>
		protected int decimalPlaces = 2;
		protected string formatEditString = "#.00";
		protected string formatDisplayString = "#,###.00";
		static Font font = new Font( "Microsoft Sans Serif", 8.25f);
		private string errorText = "";

		public DecimalEdit()
		{
			decimalValue = 0;
			Font = font;
			BorderStyle = System.Windows.Forms.BorderStyle.None;
			TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		}

		/// <summary>
		/// Appends one "0" per place to the current format strings rather than replacing them, so
		/// callers first set them to end at the decimal point: "#." with 3 places becomes "#.000".
		/// </summary>
		protected void SetDecimalPlaces( int  places)
		{
			decimalPlaces = places;
			while ( places > 0)
			{
				--places;
				formatDisplayString += "0";
				formatEditString += "0";
			}
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent)
		{
			// don't do anything to the normal method
			// it just causes confusion between whether a user wants to
			// reposition the caret or select all numbers.	
			base.OnMouseUp( mevent);
			if( firstMouseUpReceived == false)
			{
				this.SelectAll();
				firstMouseUpReceived = true;
			}
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			try 
			{
				// Decimal.Round rounds midpoints to even, so "12.345" at two places stores 12.34.
				// If the text cannot be converted, the value becomes 0 and the text is cleared.
				decimalValue = Decimal.Round(HelperObject.ObjectToDecimal(Text),  decimalPlaces);
			}
			catch
			{
				decimalValue = 0;
				Text = "";
			}
			base.OnTextChanged( e);
		}

		#region ILLDataBinding Members
		public string ErrorText
		{
			get
			{
				return errorText;
			}
		}

		[Bindable(true)]
		[Browsable (false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get
			{
				return decimalValue;
			}
			set
			{
				decimalValue = HelperObject.ObjectToDecimal( value);
				// The "#" digits drop a leading zero, so 0 shows as ".00" and 1234.5 shows as
				// "1,234.50".
				Text = decimalValue.ToString( formatDisplayString);
			}
		}

		#endregion


		#region public properties

		[Bindable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public decimal DecimalValue
		{
			get
			{
				return decimalValue;
			}
			set
			{
				// Goes through Value so the text is refreshed as well.
				Value = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			}
		}

		[Bindable(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}
		[Bindable(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new object Tag
		{
			get
			{
				return base.Tag;
			}
			set
			{
				base.Tag = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Drawing.Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = font;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.HorizontalAlignment TextAlign
		{
			get
			{
				return base.TextAlign;
			}
			set
			{
				base.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			}
		}

        public new bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                // As in DateEdit, colours and TabStop change only once the control is on a
                // BaseForm; otherwise only base.ReadOnly is set.
                base.ReadOnly = value;
				BaseForm  baseForm = this.FindForm() as BaseForm;
				if ( baseForm != null)
				{
					ClientApplicationManager theClientApplicationManager = ClientApplicationManager.Instance;
					if ( theClientApplicationManager != null)
					{
						if ( value == true)
						{
							this.ForeColor = theClientApplicationManager.ReadOnlyForeColour;
							this.BackColor = theClientApplicationManager.ReadOnlyBackColour;
							// Read-only fields drop out of the tab order, and clearing ReadOnly
							// puts TabStop back.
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
        }

		#endregion

		#region ILLHelp - Members
		public string HelpName
		{
			get
			{
				return HelperString.MakePresentationName( this.Name);
			}
		}

		public string HelpString
		{
			get
			{
				return "Digits 0..9 permitted. Full stop (.) minus (-) and (M)illion, (T)housand, (H)undred permitted.";
			}
		}

		#endregion

		#region "ILLUIControl - Members"

		public bool HasError
		{
			get
			{
				if ( errorText.Length > 0)
				{
					return true;
				}
				return false;
			}
		}
		#endregion


		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			base.OnKeyPress( e);
			try
			{
				char inputChar = e.KeyChar ;
				char upperInputChar = char.ToUpper( inputChar);
				string  insert = "";
				// M, T and H insert six, three or two zeros at the caret, so typing 5 then T gives
				// "5000".
				if ( upperInputChar == 'M')
				{
					// convert
					insert = "000000";		// 1,000,000
				}
				if ( upperInputChar == 'T')
				{
					insert = "000";			// 1,000
				}
				if ( upperInputChar == 'H')
				{
					insert = "00";			// 100
				}
				// Everything except digits, backspace (8), '.' and '-' is suppressed; the M, T and
				// H insertions set Handled anyway.
				if ( inputChar < 48 || inputChar > 57)
				{
					// not a digit check other characters
					if ( inputChar != 8 && inputChar != '.' && inputChar != '-')
					{
						e.Handled = true;
					}
				}
				if ( insert != "" )
				{
					string  initialText = Text;
					int selectionStart = this.SelectionStart;
					string finalText = initialText.Substring( 0, selectionStart)    // text before insertion point
						+ insert                                                    // inserted text
						+ initialText.Substring( this.SelectionStart + this.SelectionLength);       // test after any selection
					Text = finalText;
					this.SelectionStart = selectionStart + insert.Length;
					e.Handled = true;
				}
			}
			catch  
			{
				e.Handled = true;
			}
		}

		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter (e);
			// The edit format has no thousands separators, so 1234.5 shows as "1234.50".
			Text = decimalValue.ToString( formatEditString);
			this.SelectAll();
			// Arms the one-time select-all for the next mouse-up.
			firstMouseUpReceived = false;
			if ( this.ReadOnly == false)
			{
				this.BackColor = ClientApplicationManager.Instance.FocusBackColour;
			}
		}

		protected override void OnLeave(System.EventArgs e)
		{
			ClientApplicationManager theClientApplicationManager = ClientApplicationManager.Instance;
			if ( this.ReadOnly == true)
			{
				this.BackColor = theClientApplicationManager.ReadOnlyBackColour;
			}
			else
			{
				this.BackColor = theClientApplicationManager.InputBackColour;
			}
			if ( this.ReadOnly == true)
			{
				Value = decimalValue;
			}
			else
			{
				try 
				{
					// Decimal.Parse uses the current culture and allows thousands separators, so
					// "1,234.567" commits as 1234.57 in such a culture; text that cannot be parsed
					// commits 0.
					Value = Decimal.Round(Decimal.Parse(Text),  decimalPlaces);
				}
				catch
				{
					Value = 0;
				}
			}
			base.OnLeave(e);
		}


	}
}
