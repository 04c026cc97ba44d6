/*
 * A decimal field whose places come from ClientApplicationManager.QuantityDecimalPlaces, both in
 * the control and in its grid cell style. If reading the setting throws, one place is used in
 * both.
 */
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for QuantityEdit.
	/// </summary>
	public class QuantityEdit : DecimalEdit, ILLUIControl
	{
        public static DataGridViewCellStyle GetDataGridViewCellStyle
        {
            get
            {
                DataGridViewCellStyle 			editStyle = new DataGridViewCellStyle();
                editStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                try
                {
                    // A setting of 2 gives "N2", e.g. "1,234.50".
                    editStyle.Format = "N" + ClientApplicationManager.Instance.QuantityDecimalPlaces;	// configured decimal places with a thousands separator 
                }
                catch
                {
                    editStyle.Format = "N1";	// 1 decimal with a thousands separator 
                }
                return editStyle;

            } 
        }

		public QuantityEdit()
		{
			// The formats stop at the point so SetDecimalPlaces can append one zero per place: 2
			// places gives "#.00" and "#,###.00".
			formatEditString = "#.";
			formatDisplayString = "#,###.";
			try
			{
				SetDecimalPlaces( ClientApplicationManager.Instance.QuantityDecimalPlaces);
			}
			catch
			{
				// Restores all three fields together, because SetDecimalPlaces may have failed
				// before appending zeros.
				decimalPlaces = 1;
				formatEditString = "#.0";
				formatDisplayString = "#,###.0";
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
