/*
 * Holds a date in a text box, with DateTime.MinValue meaning "no date", which shows as empty text.
 * When the control is entered, the date is shown in the edit format and selected. When it is left,
 * the typed text goes through parseText and is stored via Value, which shows the date again in the
 * display format. While editable, T and Y fill in today or yesterday at once, and space or period
 * type a slash. The background switches between the ClientApplicationManager focus, input and
 * read-only colours on enter and leave, and the ReadOnly setter applies the same colours and
 * toggles TabStop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace Veldazo
{
	/// <summary>
	/// Summary description for DateEdit.
	/// </summary>
	public class DateEdit : System.Windows.Forms.TextBox , ILLHelp, ILLUIControl
	{
		
		#region member variables

		/// <summary>
		/// Also the base for the relative shortcuts (+n, -n, M+n, M-n), which fall back to today
		/// when this is MinValue.
		/// </summary>
		private DateTime dateValue;
		/// <summary>
		/// Used while focused and by the T/Y keys, and tried first by parseText, so text shown for
		/// editing parses back unchanged on leave.
		/// </summary>
		protected string formatEditString = "dd/MM/yy";	// default display/edit format
		protected string formatDisplayString = "dd-MMM-yyyy";
		/// <summary>
		/// One font shared by every instance; the Font setter ignores its argument and re-applies
		/// this one.
		/// </summary>
		static Font font = new Font( "Microsoft Sans Serif", 8.25f);
		private string errorText = "";

		#endregion

		#region public interface


		public DateEdit()
		{
			dateValue = DateTime.MinValue;
			// Font, BorderStyle and TextAlign go through the hidden setters below, which ignore
			// the value passed, so this gives the shared font, Fixed3D and Left.
			this.Font = font;
			BorderStyle = System.Windows.Forms.BorderStyle.None;
			TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		}
		#endregion

		#region protected method overrides
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			try
			{
				// F2 is marked handled only when the control is editable; every other key, and F2
				// when read-only, is left unhandled.
				if ( e.KeyCode == Keys.F2  && ReadOnly == false)
				{
					e.Handled = true;
				}
				else
				{
					e.Handled = false;
				}
			}
			catch (Exception )
			{
			}

		}

		#endregion

		#region ILLUIControl - Interface members
		/// <summary>
		/// returns any error description in a human readable format held by this control
		/// </summary>
		public string ErrorText
		{
			get
			{
				return errorText;
			}
		}
		#endregion
		
		#region public properties

		[Localizable(false)]
		[Bindable(true)]
		[Browsable (false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get
			{
				return dateValue;
			}
			set
			{
				// MinValue clears the text; any other date is shown in the display format, e.g. 5
				// March 2024 becomes "05-Mar-2024".
				dateValue = HelperObject.ObjectToDateTime( value);
				if (  dateValue == DateTime.MinValue)
				{
					Text = "";
				}
				else
				{
					Text = dateValue.ToString( formatDisplayString);
				}
			}
		}

		[Localizable(false)]
		[Bindable(false)]
		[Browsable (false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime DateTimeValue
		{
			get
			{
				return dateValue;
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
		public new HorizontalAlignment TextAlign
		{
			get
			{
				return base.TextAlign;
			}
			set
			{
				base.TextAlign = HorizontalAlignment.Left;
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
				// FindForm returns null until the control sits on a form, so colours and TabStop
				// change only once it is on a BaseForm and the manager exists; before that only
				// base.ReadOnly changes.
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

		#region ILLHelp - Interface members
		/// <summary>
		/// name of help for control - uses Name property and converts to a human readable form
		/// </summary>
		public string HelpName
		{
			get
			{
				return HelperString.MakePresentationName( this.Name);
			}
		}
		/// <summary>
		/// description of info to be entered or displayed
		/// </summary>
		public string HelpString
		{
			get
			{
				// Lists the shortcuts that parseText accepts.
				string text = "A valid date. Format " + formatEditString
					+ ". (Y)esterday, (T)oday, 01...31 day in current month, MB1...MB12 first of month, ME1...ME12 last day of month, MM1...MM12 last day of month, +1..+365 current date plus days, -1..-365 current date minus days, M+1...M+500 current date plus months, M-1...M-500 current date minus months."
					+ "  All invalid dates will default today's date.";
				return text;
			}
		}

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

		/// <summary>
		/// Returns MinValue for empty text or "01/01/0001". Returns today when anything throws,
		/// such as a non-numeric shortcut or an impossible day. Returns MinValue when a shortcut's
		/// number is out of range, because returnDate is still at its initial value.
		/// </summary>
		private DateTime parseText( string text)
		{
			DateTime returnDate = DateTime.MinValue;
			try
			{
				text = text.ToUpper();
				if ( text == null)
				{
					return  DateTime.MinValue;
				}
				if ( text == "01/01/0001" || text == "")   // how earlier badly formatted dates were stored
				{
					return  DateTime.MinValue;    // built in MinValue
				}
				// Int32.Parse accepts the sign, so with dateValue 10-Jan-2024 the text "+7" gives
				// 17-Jan-2024 and "-10" gives 31-Dec-2023; "+400" fails the range check and ends
				// as MinValue.
				if ( text.StartsWith( "+") == true || text.StartsWith( "-") == true)
				{
					int days = Int32.Parse( text);
					if ( days >= -365 && days <= 365)
					{
						returnDate = dateValue;
						if( returnDate == DateTime.MinValue)
						{
							returnDate = DateTime.Today;
						}
						returnDate = returnDate.AddDays( days);
						return returnDate;
					}
				}
				else if ( text.StartsWith( "MB"))
				{
					// A bare "MB" means the first of the current month.
					int month = DateTime.Today.Month;
					if ( text.Length > 2)
					{
						month = Int32.Parse( text.Substring( 2));
					}
					if ( month >= 1 && month <= 12)
					{
						returnDate = DateTime.Today;
						// Asking for December in January steps back a year. With today
						// 15-Jan-2024, "MB12" gives 15-Jan-2023, then AddMonths(11) gives
						// 15-Dec-2023, then AddDays(-14) gives 01-Dec-2023. Other months stay in
						// the current year.
						if ( month == 12 && returnDate.Month == 1)
						{
							returnDate = returnDate.AddYears( -1);
						}
						returnDate = returnDate.AddMonths( month - returnDate.Month);
						returnDate = returnDate.AddDays( 1 - returnDate.Day);
						return returnDate;
					}
				}
				else if ( text.StartsWith( "ME") || text.StartsWith( "MM"))
				{
					int month = DateTime.Today.Month;
					if ( text.Length > 2)
					{
						month = Int32.Parse( text.Substring( 2));
					}
					if ( month >= 1 && month <= 12)
					{
						returnDate = DateTime.Today;
						if ( month == 12 && returnDate.Month == 1)
						{
							returnDate = returnDate.AddYears( -1);
						}
						returnDate = returnDate.AddMonths( month - returnDate.Month);
						returnDate = returnDate.AddDays( 1 - returnDate.Day);
						// From the first of the month, one month forward and one day back gives
						// the last day: "ME2" in 2024 goes 01-Feb, 01-Mar, 29-Feb-2024.
						returnDate = returnDate.AddMonths( 1);
						returnDate = returnDate.AddDays( -1);
						return returnDate;
					}
				}
				else		// month+/-
				{
					// Text of exactly "M+" skips this block and ends in the short-text branch,
					// where parsing fails and today is used.
					if ( text.StartsWith( "M+")  || text.StartsWith( "M="))
					{
						if ( text.Length > 2)
						{
							int months = Int32.Parse( text.Substring( 2));
							if ( months >= 1 &&  months <= 500)
							{
								returnDate = dateValue;
								if( returnDate == DateTime.MinValue)
								{
									returnDate = DateTime.Today;
								}
								// AddMonths clamps to the month's last day, so 31-Jan-2024 with
								// "M+1" gives 29-Feb-2024.
								returnDate = returnDate.AddMonths( months);
								return returnDate;
							}
							return returnDate;
						}
					}
					// "M-3" from 15-May gives 15-Feb; a count outside 1..500 leaves returnDate at
					// MinValue.
					if ( text.StartsWith( "M-") && text.Length > 2)
					{
						int months = Int32.Parse( text.Substring( 2));
						if ( months >= 1 &&  months <= 500)
						{
							returnDate = dateValue;
							if( returnDate == DateTime.MinValue)
							{
								returnDate = DateTime.Today;
							}
							returnDate = returnDate.AddMonths( -months);
							return returnDate;
						}
					}
					else 
					{
						// One or two characters are read as a day of the current month: "5" gives
						// the 5th. A day the month lacks, such as "31" in April, makes the
						// DateTime constructor throw, and the catch gives today.
						if ( text.Length < 3)
						{
							returnDate = DateTime.Today;
							int day = 0;
							day = Int32.Parse( text);
							if ( returnDate.Day < 7 && returnDate.Day > 21 )  // if we are within a week of the s most new month, it uses last month
							{
								returnDate = returnDate.AddMonths( -1);
							}
							returnDate = new DateTime( returnDate.Year, returnDate.Month, day);
							return returnDate;
						}
						else		// direct date go for it
						{
							// All-digit text is read by length: "2512" as ddMM, "251224" as ddMMyy
							// and "25122024" as ddMMyyyy; any other length gives today.
							if ( HelperString.IsNumeric( text))
							{
								if( text.Length == 4)
								{
									returnDate = DateTime.ParseExact( text, "ddMM", DateTimeFormatInfo.CurrentInfo);
								}
								else if ( text.Length == 6)
								{
									returnDate = DateTime.ParseExact( text, "ddMMyy", DateTimeFormatInfo.CurrentInfo);
								}
								else	// presume ddMMyyyy
								{
									if ( text.Length == 8)
									{
										returnDate = DateTime.ParseExact( text, "ddMMyyyy", DateTimeFormatInfo.CurrentInfo);
									}
									else  // cant figure it out, so just set it to todays date.
										returnDate = DateTime.Today;
								}

							}
							else
							{
								// Other text, such as "25/12/24", is read day first in the edit format;
								// anything else goes to culture-dependent DateTime.Parse.
								try
								{
									returnDate = DateTime.ParseExact( text, new string[] { formatEditString, "dd/MM/yyyy" }, DateTimeFormatInfo.CurrentInfo, DateTimeStyles.None);
								}
								catch ( FormatException)
								{
									// This fallback follows the current culture; if it fails too,
									// the outer catch gives today.
									returnDate = DateTime.Parse( text);
								}
							}
							
						}
					}
				}
			}
			catch
			{
				// Matches the help text: anything that cannot be read becomes today's date.
				returnDate = DateTime.Today;   // sets it to Today's date if it can't format it correctly.
			}
			// Reached only when a shortcut's number is out of range, so the field ends up empty.
			return returnDate;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			try
			{
				if ( ReadOnly == false)
				{
					char inputChar = e.KeyChar;
					char inputUpperChar = char.ToUpper( inputChar);

					// The letter itself is swallowed; the date is set at once and the text
					// selected, so the next key replaces it. On leave the text is parsed back
					// through the edit format.
					if ( inputUpperChar == 'T')
					{
						e.Handled = true;
						dateValue = DateTime.Today;
						Text = dateValue.ToString( formatEditString);
						this.SelectAll();
					}
					if ( inputUpperChar == 'Y')
					{
						e.Handled = true;
						dateValue = DateTime.Today.AddDays( -1);
						Text = dateValue.ToString( formatEditString);
						this.SelectAll();
					}
					string  insert = "";
					// Space or period becomes "/", replacing any selection, with the caret placed
					// after it: "25" with the caret at 2 becomes "25/" with the caret at 3.
					if ( inputUpperChar == ' ')
					{
						// convert
						insert = "/";
					}
					if ( inputUpperChar == '.')
					{
						insert = "/";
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
			}
			catch  
			{
				// A keystroke that throws is swallowed.
				e.Handled = true;
			}
		}

		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter (e);
			// Switches to the edit format so the text the user changes is one parseText reads
			// directly.
			if ( dateValue ==  DateTime.MinValue)
			{
				Text = "";
			}
			else
			{
				Text = dateValue.ToString( formatEditString);
			}
			this.SelectAll();
			if ( this.ReadOnly == false)
			{
				this.BackColor = ClientApplicationManager.Instance.FocusBackColour;
			}
		}

		/// <summary>
		/// Restores the resting colour, then commits. A read-only field just re-sets Value to
		/// redraw the display format, while an editable one parses Text. base.OnLeave runs last, so
		/// Leave handlers see the committed date.
		/// </summary>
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
				Value = dateValue;
			}
			else
			{

				try
				{
					Value = parseText( Text);
				}
				catch
				{
					Value = DateTime.MinValue;
				}
			}
			base.OnLeave(e);
		}
		#region ILLUIControl Members

		/// <summary>
		/// Forwards the interface member to the control's own TabStop.
		/// </summary>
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
