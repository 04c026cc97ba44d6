/*
 * Combines a DateEdit placed above a TimeEdit into one control whose Value joins the date part of
 * the first with the time part of the second. DateTime.MinValue acts as the empty marker: reading
 * it yields null, and writing it clears both inner editors. Colour overrides pass every fore and
 * back colour on to both children. Enter and Leave switch the background between the application's
 * focus and input colours. Alt+Delete in either editor clears the value. The resize handler keeps
 * the control at least 115 by 40 pixels.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for DateAndTime.
	/// </summary>
	public class DateAndTimeEdit : System.Windows.Forms.UserControl
	{
		private Veldazo.TimeEdit timeEdit;
		private Veldazo.DateEdit dateEdit;

		private System.ComponentModel.Container components;

		public DateAndTimeEdit()
		{
			InitializeComponent();
			// These go through the overridden properties below, so both inner editors receive the
			// input colours too.
			this.ForeColor = ClientApplicationManager.Instance.InputForeColour;
			this.BackColor = ClientApplicationManager.Instance.InputBackColour;
			// Both editors share one handler, so Alt+Delete works in either.
			this.timeEdit.KeyDown += new KeyEventHandler(this.DateAndTime_KeyDown);
			this.dateEdit.KeyDown += new KeyEventHandler(this.DateAndTime_KeyDown);
			this.Enter += new EventHandler(this.DateAndTime_Enter);
			this.Leave += new EventHandler(this.DateAndTime_Leave);
		}

        private void DateAndTime_Leave(object sender, EventArgs e)
        {
            this.BackColor = ClientApplicationManager.Instance.InputBackColour;
        }

        private void DateAndTime_Enter(object sender, EventArgs e)
        {
            this.BackColor = ClientApplicationManager.Instance.FocusBackColour;
        }

        [EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(true)]
        public override Color ForeColor 
		{
			get 
			{
				return (base.ForeColor);
			}
			set 
			{
				base.ForeColor = value;
				this.timeEdit.ForeColor = value;
				this.dateEdit.ForeColor = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(true)]
		public override Color BackColor 
		{
			get 
			{
				return (base.BackColor);
			}
			set 
			{
				base.BackColor = value;
				this.timeEdit.BackColor = value;
				this.dateEdit.BackColor = value;
			}
		}

		/// <summary>
		/// When setting this property the date and time of the parameter is set immediately after
		/// the value is set.
		/// </summary>
		public string SetDefaultDateTime 
		{
			set 
			{
				// Kept as MinValue when parsing fails, so a string that cannot be parsed leaves
				// the current value unchanged instead of clearing it.
				DateTime dt = DateTime.MinValue;
				try 
				{
					dt = DateTime.Parse(value);
				}
				catch	{}

				if (dt != DateTime.MinValue)
					this.Value = dt;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Localizable(false), Bindable(true), Browsable(false)]
		public object Value 
		{
			get 
			{
				DateTime d = (DateTime) dateEdit.Value;
				DateTime t = (DateTime) timeEdit.Value;

				// Takes year, month and day from the date editor and hour through millisecond from
				// the time editor.
				DateTime dt = new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, t.Second, t.Millisecond);
				
				// Null results only when the combined value is exactly MinValue, that is year 1 at
				// midnight.
				if (dt == DateTime.MinValue)
					return null;
				else
					return dt;
			}
			set 
			{
				try 
				{
					DateTime d = DateTime.MinValue;
					
					// Only DateTime and string are read; any other type leaves d at MinValue and
					// clears both editors. A null value throws on GetType, and the outer catch
					// leaves the editors unchanged.
					if (value.GetType() == typeof(DateTime))
						d = (DateTime) value;
					
					if (value.GetType() == typeof(string)) 
					{
						try 
						{
							d = DateTime.Parse(value.ToString());
						}
						catch{}
					}
				
					// Both editors get the same DateTime; the getter later reads only the date
					// part of one and the time part of the other.
					dateEdit.Value = d;
					timeEdit.Value = d;
				
					// MinValue from an unsupported type, a failed string parse or an explicit
					// MinValue blanks both editors.
					if (d == DateTime.MinValue) 
					{
						timeEdit.Value = null;
						dateEdit.Value = null;
					}
				}
				catch (Exception) 
				{
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(false), Localizable(false), Browsable(false)]
		public DateTime DateTimeValue
		{
			get 
			{
				// Reads the typed properties instead of Value, so unlike Value this never returns
				// null.
				DateTime d = dateEdit.DateTimeValue;
				DateTime t = timeEdit.TimeValue;

				return new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, t.Second, t.Millisecond);
			}
			set 
			{
				this.Value = value;
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dateEdit = new Veldazo.DateEdit();
			this.timeEdit = new Veldazo.TimeEdit();
			this.SuspendLayout();
			// 
			// dateEdit
			// 
			this.dateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dateEdit.Location = new System.Drawing.Point(0, 0);
			this.dateEdit.MinimumSize = new System.Drawing.Size(20, 20);
			this.dateEdit.Name = "dateEdit";
			this.dateEdit.Size = new System.Drawing.Size(115, 20);
			this.dateEdit.TabIndex = 0;
			// 
			// timeEdit
			// 
			this.timeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.timeEdit.Location = new System.Drawing.Point(0, 20);
			this.timeEdit.MinimumSize = new System.Drawing.Size(20, 20);
			this.timeEdit.Name = "timeEdit";
			this.timeEdit.Size = new System.Drawing.Size(115, 20);
			this.timeEdit.TabIndex = 1;
			// 
			// DateAndTimeEdit
			// 
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.dateEdit);
			this.Controls.Add(this.timeEdit);
			this.MinimumSize = new System.Drawing.Size(40, 40);
			this.Name = "DateAndTimeEdit";
			this.Size = new System.Drawing.Size(115, 40);
			this.Resize += new EventHandler(this.DateAndTime_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void DateAndTime_Resize(object sender, EventArgs e)
		{
			// Keeps room for the two 20-pixel-high editors stacked at the 115-pixel designer
			// width.
			if (this.Width < 115)
				this.Width = 115;

			if (this.Height < 40)
				this.Height = 40;
		}

        private void DateAndTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.Delete)
            {
                dateEdit.Focus();
                // Setting MinValue clears both editors; the time editor is then set to null again,
                // and Handled stops the key from reaching the child.
                this.Value = DateTime.MinValue;
                this.timeEdit.Value = null;
                e.Handled = true;
            }
        }
	}
}
