/*
 * Shows a stored ARGB colour value in a text box and lets the user change it through a colour
 * dialog. The integer in intValue is the single state; the Value setter is the only place that
 * writes it and redraws the box, and each event handler goes through that setter. Entering the box
 * opens a basic colour dialog seeded with the current colour. Leaving the box reapplies the value
 * so the display colours match it again.
 */
namespace Veldazo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    public class ColourEdit : TextBox
    {
        //--------------------------------------------------------//
        # region Members

        private int intValue;

        #endregion Members
        //--------------------------------------------------------//


        //--------------------------------------------------------//
        #region Constructors

        public ColourEdit()
        {
            this.Enter += new EventHandler(ColourEdit_Enter);
            this.Leave += new EventHandler(ColourEdit_Leave);
        }

        #endregion Constructors
        //--------------------------------------------------------//


        //--------------------------------------------------------//
        #region React Methods

        private void ColourEdit_Leave(object sender, EventArgs e)
        {
            // Reapplying the same value rebuilds the text and colours from intValue, replacing any
            // colours set while the box had focus.
            Value = intValue;
        }

        private void ColourEdit_Enter(object sender, EventArgs e)
        {
            // These focus colours show only while the dialog is open, because both branches below
            // call the Value setter, which sets the colours again.
            this.BackColor = ClientApplicationManager.Instance.FocusBackColour;
            this.ForeColor = Color.Black;

            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = false;
            colorDialog.AnyColor = false;
            colorDialog.Color = Color.FromArgb(intValue);
            colorDialog.FullOpen = false;
            colorDialog.SolidColorOnly = true;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // ToArgb keeps the alpha channel, so the dialog's opaque colours are stored with
                // alpha 255.
                Value = colorDialog.Color.ToArgb();
            }
            else
            {
                Value = intValue;
            }
        }

        #endregion React Methods
        //--------------------------------------------------------//

        #region Properties


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public object Value
        {
            set
            {
                // Converts the incoming object to the int that every other member reads.
                intValue = HelperObject.ObjectToInt(value);
                Color colour = Color.FromArgb(intValue);
                Text = "ARGB(" + colour.A + "," + colour.R + "," + colour.G + "," + colour.B + ")";
                // Forces alpha to 255 while keeping the RGB channels, so a translucent value still
                // gives a solid background.
                this.BackColor = Color.FromArgb(255, colour);
                // The bitwise complement inverts every channel: opaque red FFFF0000 becomes
                // 0000FFFF, a cyan RGB with alpha 0.
                this.ForeColor = Color.FromArgb(~intValue);
            }
            get
            {
                return intValue;
            }
        }


        #endregion Properties
    }
}
