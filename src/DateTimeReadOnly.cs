using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// readonly date, no parsing, or formulae just display
	/// </summary>
	public class DateTimeReadOnly : TextBox, ILLUIControl
	{
		private DateTime dateTimeValue;
		/// <summary>
		/// Twelve-hour time with an AM/PM marker; the year has two digits.
		/// </summary>
		protected string formatDisplayString = "dd-MMM-yy hh:mm:ss tt";
		static private Font font = new Font( "Microsoft Sans Serif", 8.25f);
		/// <summary>
		/// constructor
		/// </summary>
		public DateTimeReadOnly()
		{
			// Runs the ReadOnly setter below, so the read-only colours are applied from the start.
			this.ReadOnly = true;
		}

		#region ILLDataBinding Members

		/// <summary>
		/// get and set the text
		/// </summary>
		[Bindable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string Text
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
		[Browsable (false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Bindable(true)]
		public object Value
		{
			get
			{
				return dateTimeValue;
			}
			set
			{
				dateTimeValue = HelperObject.ObjectToDateTime( value);
				if ( dateTimeValue == DateTime.MinValue)
				{
					Text = "";
				}
				else
				{
					Text = dateTimeValue.ToString( formatDisplayString);
				}
			}
		}
		#endregion

		#region public properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Bindable(false)]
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Font Font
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		/// <summary>
		/// whether the user is able to enter data for this control
		/// is always readonly
		/// </summary>
		public new bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				// can't do anything about this property
				// is always readonly
				base.ReadOnly = true;
				// Unlike the other controls, this does not check whether the application manager
				// is null.
				ClientApplicationManager  theClientApplicationManger = ClientApplicationManager.Instance;
				this.ForeColor = theClientApplicationManger.ReadOnlyForeColour;
				this.BackColor = theClientApplicationManger.ReadOnlyBackColour;
			}
		}

		#endregion

		#region ILLHelp - Members
		/// <summary>
		/// string providing name help for unbound control
		/// </summary>
		public string HelpName
		{
			get
			{
				return HelperString.MakePresentationName( this.Name);
			}
		}

		/// <summary>
		/// string providing user text help for unbound control
		/// </summary>
		public string HelpString
		{
			get
			{
				return "A valid date and time. This is a read only control no input is permitted";
			}
		}
		#endregion

		#region ILLUIControl Members

		/// <summary>
		/// default reports no error.
		/// This control is always read only.
		/// </summary>
		public bool HasError
		{
			get
			{
				// The control takes no input, so it never has an error.
				return false;
			}
		}

		#endregion

		#region ILLUIControl Members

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
