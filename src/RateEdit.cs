/*
 * A two-place decimal field with no thousands separators in either format, so 1234.5 both edits
 * and displays as "1234.50".
 */
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for RateEdit.
	/// </summary>
	public class RateEdit : DecimalEdit, ILLUIControl
	{
		public RateEdit()
		{
			decimalPlaces = 2;
			formatEditString = "#.00";
			formatDisplayString = "#.00";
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
