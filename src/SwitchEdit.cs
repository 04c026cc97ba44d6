/*
 * A check box used as a yes/no field, with the box on the right and a fixed height. ReadOnly is
 * stored as the inverse of Enabled. When the box is on a BaseForm, setting ReadOnly also applies
 * the manager's colours and toggles TabStop. Each binding added to DataBindings gets a Format
 * handler that shows DBNull as unchecked. Entering and leaving swap the background between the
 * focus colour and the input or read-only colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for SwitchEdit.
	/// </summary>
	public class SwitchEdit : CheckBox, ILLHelp, ILLUIControl
	{

		#region public interface 
		public SwitchEdit()
		{
			CheckAlign = ContentAlignment.MiddleRight;
			AutoSize = false;
			// AutoSize is turned off first so this height of 20 stays; the width is kept.
			this.Size = new  Size( this.Size.Width, 20);
			// The handler is attached when a binding is added, so bindings created after
			// construction also get it; other collection actions are ignored.
			this.DataBindings.CollectionChanged += delegate(object sender, CollectionChangeEventArgs e)
			{
				if (e.Action == CollectionChangeAction.Add)
				{
					((Binding)e.Element).Format += ShowEmptyAsNotChecked;
				}
			};
		}

		#endregion

		#region protected method overrides

		/// <summary>
		/// base.OnLeave runs first; there is no value to commit, only the resting colour to
		/// restore.
		/// </summary>
		protected override void OnLeave(System.EventArgs e)
		{
			base.OnLeave (e);
			ClientApplicationManager theClientApplicationManager = ClientApplicationManager.Instance;
			if ( this.ReadOnly == true)
			{
				this.BackColor = theClientApplicationManager.ReadOnlyBackColour;
			}
			else
			{
				this.BackColor = theClientApplicationManager.InputBackColour;
			}
		}

		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter (e);		// have to do this to set highlight behaviour
			if ( this.ReadOnly == false)
			{
				this.BackColor = ClientApplicationManager.Instance.FocusBackColour;
			}
		}

		/// <summary>
		/// An empty yes/no value shows as not checked (Mono's binding can't put it in Checked).
		/// </summary>
		private static void ShowEmptyAsNotChecked(object sender, ConvertEventArgs e)
		{
			// Format converts the source value before it reaches the control: DBNull becomes
			// false, and any other value passes unchanged.
			if (e.Value == System.DBNull.Value)
			{
				e.Value = false;
			}
		}

		#endregion

		#region public properties overriden and new
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Bindable(false)]
		public new ContentAlignment CheckAlign
		{
			get
			{
				return base.CheckAlign;
			}
			set
			{
				base.CheckAlign = value;
			}
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
        public bool ReadOnly
        {
            get
            {
                // There is no separate flag; a disabled switch counts as read-only.
                return !Enabled;
            }
			set
            {
				// Colours and TabStop change only when the box sits on a BaseForm; Enabled is set
				// below in every case.
				BaseForm  baseForm = this.FindForm() as BaseForm;
				if ( baseForm != null)
				{
					ClientApplicationManager theClientApplicationManager = ClientApplicationManager.Instance;
					if ( theClientApplicationManager != null)
					{
						if ( value == true)
						{
							ForeColor = theClientApplicationManager.ReadOnlyForeColour;
							BackColor = theClientApplicationManager.ReadOnlyBackColour;
							// Read-only removes the switch from the tab order, and clearing
							// ReadOnly puts TabStop back.
							TabStop = false;
						}
						else
						{
							ForeColor = theClientApplicationManager.InputForeColour;
							BackColor = theClientApplicationManager.InputBackColour;
							TabStop = true;
						}
					}
				}
				Enabled = !value;
            }
		}

		/// <summary>
		/// Checked stays visible and bindable, while CheckState is hidden and not bindable, so data
		/// bindings target Checked.
		/// </summary>
		[Browsable(true)]
		[Bindable(true)]
		public new bool Checked
		{
			get
			{
				return base.Checked;
			}
			set
			{
				base.Checked = value;
			}
		}

		[Bindable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new CheckState CheckState
		{
			get
			{
				return base.CheckState;
			}
			set
			{
				base.CheckState = value;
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

		[Bindable(false)]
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
				// Space toggles a focused check box by default, as this help text says.
				return "Space to toggle check item or click the box";
			}
		}
		#endregion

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
