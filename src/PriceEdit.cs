/*
 * A decimal field whose places come from ClientApplicationManager.PriceDecimalPlaces, both in the
 * control and in its grid cell style. If reading the setting throws, three places are used in
 * both.
 */
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for PriceEdit.
	/// </summary>
	public class PriceEdit : DecimalEdit, ILLUIControl
	{
        public static DataGridViewCellStyle GetDataGridViewCellStyle
        {
            get
            {
                DataGridViewCellStyle 			editStyle = new DataGridViewCellStyle();
                editStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                try
                {
                    // A setting of 4 gives "N4", e.g. "1,234.5000".
                    editStyle.Format = "N" + ClientApplicationManager.Instance.PriceDecimalPlaces;	// configured decimal places with a thousands separator 
                }
                catch
                {
                    editStyle.Format = "N3";	// 3 decimals with a thousands separator 
                }
                return editStyle;
            } 
        }

		public PriceEdit()
		{
			// The formats stop at the point so SetDecimalPlaces can append one zero per place: 4
			// places gives "#.0000" and "#,###.0000".
			formatEditString = "#.";
			formatDisplayString = "#,###.";
			try
			{
				SetDecimalPlaces( ClientApplicationManager.Instance.PriceDecimalPlaces);
			}
			catch
			{
				// Restores all three fields together, because SetDecimalPlaces may have failed
				// before appending zeros.
				decimalPlaces = 3;
				formatEditString = "#.000";
				formatDisplayString = "#,###.000";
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
