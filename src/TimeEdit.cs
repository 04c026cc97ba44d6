/*
 * A text box that holds a time as a DateTime and switches between two formats: the display pattern
 * while idle and the 24-hour edit pattern while focused. Setting Value writes timeValue and
 * renders the display text. OnEnter rewrites the text in edit format, and OnLeave parses whatever
 * the user typed back into Value, which renders the display format again. Key presses map N to the
 * current time and several delimiters to a colon. The Font, border and alignment setters ignore
 * what is assigned, so the look stays fixed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

//Check TextEdit.cs for an explination of the control naming convensions.
namespace Veldazo
{
	//--------------------------------------------------------------------------
	/// <summary>
	/// A Windows TimeEdit (no time zone yet)
	/// </summary>
	public class TimeEdit : TextBox, ILLHelp
	{
		//For holding the data coming in.
		// We could include more specific behaviour (vary from datetime)
		private DateTime timeValue;
		//Controls how the time part of the DateTime is edited.
		protected string formatEditString = "HH:mm:ss";
		//Controls how the time part of the DateTime is displayed when not being edited.
		protected string formatDisplayString = "hh:mm:ss tt";
		
		private string errorText = "";

		//The font to use. NOTE: the font is set in the constructor of the class.
		//				this is done so that the font can not be changed at design time.
		//					We want a uniform look of the application.
		private static Font font = new Font("Microsoft Sans Serif", 8.25f);
			
		// Constructor
		/// <summary>
		/// Constructor for the time edit class, that calls the base textbox constructor
		/// sets several properties to fix read-only properies.
		/// </summary>
		public TimeEdit()
		{
			//set the date time value to some know state
			timeValue = DateTime.MinValue;
			// These assignments go through the overriding setters below, which ignore the value:
			// the shared font is applied, the border becomes Fixed3D rather than None, and
			// alignment is Left.
			Font = TimeEdit.font;
			BorderStyle = BorderStyle.None;
			TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		}

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Provides a measurement validation of the number entered,
		/// can be used to place key validation messages to the end user.
		/// </summary>
		public string ErrorText
		{
			get { return errorText; }
		}

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Is and hidden meant to be the value property
		/// (it is hidden because this is used behind the scenes)
		/// </summary>
		[Bindable(true), Browsable(false),
DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new Object Value
		{
			get
			{
				// Returns the boxed DateTime, which is DateTime.MinValue until something assigns a
				// value.
				return timeValue;
			}
			set
			{
				//convert the value object passed in to datetime
				timeValue = HelperObject.ObjectToDateTime(value);

				//replace the control's text with the value
				Text = timeValue.ToString(formatDisplayString);
			}
		}

		[Bindable(false), Browsable(false),
DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public DateTime TimeValue
		{
			get
			{
				// The cast works because timeValue is a DateTime, so Value always boxes one.
				return (System.DateTime)this.Value;
			}
			set
			{
				this.Value = value;
			}
		}

		[Browsable(false),
DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				// The assigned value is discarded; every set yields Fixed3D.
				base.BorderStyle = BorderStyle.Fixed3D;
			}
		}

		[Browsable(false),
DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new System.Drawing.Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				// Every set applies the one static font shared by all TimeEdit instances.
				base.Font = font;
			}
		}

		[Browsable(false),
DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.HorizontalAlignment TextAlign
		{
			get
			{
				return base.TextAlign;
			}
			set
			{
				// Any assigned alignment is replaced by Left.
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
				base.ReadOnly = value;
			}
		}

		/// <summary>
		/// Needed otherwise Text property will appear in smart tags.
		/// </summary>
		[Browsable(false), Bindable(false),
DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new string Text
		{
			set
			{
				base.Text = value;
			}
			get
			{
				return base.Text;
			}
		}

		[Browsable(false), Bindable(false),
DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new Object Tag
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

		//---------------------------------------------------------------------
		// Help

		/// <summary>
		/// Returns a user friendly name for the control
		/// </summary>
		public string HelpName
		{
			get { return HelperString.MakePresentationName(this.Name); }
		}

		/// <summary>
		/// Returns an explination of the controls method of
		/// data entry.
		/// </summary>
		public string HelpString
		{
			get { return "Digits 0..9 delimiter(:) and (N)ow permitted."; }
		}

		/// <summary>
		/// Helps to determine if the controls internals hold an error.
		/// </summary>
		public bool HasError
		{
			get
			{
				//anything in the error text store means the format is invalid
				if (errorText.Length > 0)
					return true;
				return false;
			}
		}

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Overides the standard keypress event, (N) sets the current time and
		/// the delimiters '/', ' ' and '.' are converted to ':'.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// The base runs first, so KeyPress subscribers see the raw key before it is swallowed
			// or rewritten below.
			base.OnKeyPress(e);

			try
			{
				//pull out the key 
				char passedChar = e.KeyChar;
				char passedCharUpper = char.ToUpper(passedChar);

				// N in either case replaces the text with the current time in edit format and
				// selects it, so the next key overwrites it. The N key itself is not inserted.
				if (passedCharUpper == 'N')
				{
					e.Handled = true;
					timeValue = DateTime.Now;
					Text = timeValue.ToString(formatEditString);
					this.SelectAll();
				}

				string converted = "";

				if (passedCharUpper == '/')
					converted = ":";

				if (passedCharUpper == ' ')
					converted = ":";

				if (passedCharUpper == '.')
					converted = ":";

				if (converted != "")
				{
					//act on the keystroke being ":"
					string textt = this.Text;
					int charIndex = this.SelectionStart;
					// Replaces any selection with the colon and puts the caret after it. For
					// example, with text 12 and the caret at 2, pressing . gives 12: with the
					// caret at 3.
					string newt = textt.Substring(0, charIndex) + converted + textt.Substring(this.SelectionStart + this.SelectionLength);
					this.Text = newt;
					this.SelectionStart = charIndex + converted.Length;
					e.Handled = true;
				}
			}
			catch
			{
				// Any failure drops the keystroke instead of letting it reach the text.
				e.Handled = true;
			}
		}

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Overides onEnter event for TimeEdit, the purpose of this method is to give
		/// feed back to the user on the current mode of input (used with the onLeave event).
		/// The method shows the value in the edit format, selects it and changes the
		/// background colour of the control.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			//format the text of the control to the edit mode string
			Text = timeValue.ToString(formatEditString);
			//highlight the value to allow first keystroke to clear the entire tex on the control
			this.SelectAll();

			//only alter the back colour of the control to a known input colour state when this control is input mode
			if (!ReadOnly)
			{
				// Only editable controls get the focus colour; read-only ones keep their current
				// colour.
				ClientApplicationManager cs = ClientApplicationManager.Instance;
				this.BackColor = cs.FocusBackColour;
			}
		}

		private DateTime parseText(string text)
		{
			DateTime ret = DateTime.MinValue;
			//This method converts 12:00 to 12:00:00 and 12 to 12:00:00
			try
			{
				// Uppercasing first lets the a, m and p markers be matched by their capital
				// letters.
				text = text.ToUpper();

				if (text == null)
				{
					return DateTime.MinValue;
				}
				if (text == "01/01/0001" || text == "")
				{
					return DateTime.MinValue;
				}

				//12:00:00
				//12:00
				//12.00
				//12:0
				//12

				text = text.Replace("M", ""); //for pm
				text = text.Replace("A", ""); //for am

				bool pm = false;
				if (text.IndexOf('P') != -1)
				{
					pm = true;
					text = text.Replace("P", "");
				}

				int fieldCount = HelperString.FieldCount(text, ':');
				if (fieldCount == 0)
				{
					text += "0:0:0";
				}
				if (fieldCount == 1)
				{
					text += ":0:0";
				}
				if (fieldCount == 2)
				{
					text += ":0";
				}

				int hours = HelperObject.ObjectToInt(HelperString.Field(text, 0, ':'));
				int mins = HelperObject.ObjectToInt(HelperString.Field(text, 1, ':'));
				int secs = HelperObject.ObjectToInt(HelperString.Field(text, 2, ':'));

				// Out-of-range parts are replaced rather than rejected: hours outside 0 to 24
				// become 12, and minutes or seconds outside 0 to 59 become 0. An hour of 24 is
				// kept, and AddHours carries it to midnight at the end of today.
				if (hours < 0 || hours > 24)
					hours = 12;
				if (mins < 0 || mins > 59)
					mins = 0;
				if (secs < 0 || secs > 59)
					secs = 0;

				// Only hours below 12 move to the afternoon, so 12P stays noon. For example, 7P
				// loses the P, pads to 7:0:0 and becomes 19:00:00 today.
				if(hours<12)
				if (pm)
				{
					hours += 12;
				}

				// A parsed time is placed on today's date rather than on the date of the previous
				// value.
				ret = DateTime.Today;
				ret = ret.AddHours(hours);
				ret = ret.AddMinutes(mins);
				ret = ret.AddSeconds(secs);
				return ret;
			}
			catch
			{
				// Any parsing failure yields midnight today rather than MinValue.
				ret = DateTime.Today;
				return ret;
			}

		}

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Overides the onleave event for TextBox, aligns the background colour appropriately
		/// when the user is no longer focued on the control.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			ClientApplicationManager cs = ClientApplicationManager.Instance;

			if (ReadOnly)
			{
				this.BackColor = cs.ReadOnlyBackColour;
			}
			else
			{
				this.BackColor = cs.InputBackColour;
			}

			// Read-only controls skip parsing and just re-render the stored time in display
			// format; editable ones parse the typed text.
			if (ReadOnly)
			{
				Value = timeValue;
			}
			else
			{
				try
				{
					//Text to Value
					Value = parseText(Text);
				}
				catch
				{
					Value = DateTime.MinValue;
				}

			}

			// The base leave runs last, after Value and the colour are updated, so its subscribers
			// see the parsed time.
			base.OnLeave(e);
		}

	} //--------------------------------------------------------------------------

}
