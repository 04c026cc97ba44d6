/*
 * A two-place money field. The constructor restates DecimalEdit's defaults, and the static cell
 * style gives grid columns the same right alignment and two decimals.
 */
using System.Windows.Forms;

namespace Veldazo
{
	#region Declarations

	/// <summary>
	/// Control to hold monetory values.
	/// </summary>
	public class MoneyEdit : DecimalEdit, ILLUIControl
	{
		#endregion

		public MoneyEdit()
		{
			decimalPlaces = 2;
			formatEditString = "#.00";
			formatDisplayString = "#,###.00";
		}

		public static DataGridViewCellStyle GetDataGridViewCellStyle
		{
			get
			{
				DataGridViewCellStyle 			editStyle = new DataGridViewCellStyle();
				editStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				// In a culture using comma grouping, 1234.5 shows as "1,234.50".
				editStyle.Format = "N2";	// 2 decimal places with a thousands separator 
				return editStyle;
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
