/*
 * A button kept out of the tab order whose ReadOnly always reads false and ignores assignments, so
 * setting it has no effect on the button.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for NeverReadOnlyButton.
	/// </summary>
	public class NeverReadOnlyButton : Button, ILLUIControl
	{
		public NeverReadOnlyButton()
		{
			this.TabStop = false;
		}
		public new bool ReadOnly
		{
			get
			{
				return false;
			}
			set
			{
				// do nothing!
			}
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
