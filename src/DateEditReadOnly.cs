/*
 * A DateEdit that starts read-only and out of the tab order; TabStop is set here because the
 * ReadOnly setter changes it only once the control is on a BaseForm.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for DateEditReadOnly.
	/// </summary>
	public class DateEditReadOnly : DateEdit, ILLHelp, ILLUIControl
	{
		public DateEditReadOnly()
		{
			ReadOnly = true;
			TabStop = false;
		}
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
