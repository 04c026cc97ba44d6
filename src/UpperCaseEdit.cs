/*
 * A GeneralTextEdit whose typed characters are uppercased by the TextBox casing setting, with a
 * note added to its help text and TabStop exposed through ILLUIControl.
 */
using System.Windows.Forms;

// Don't forget the namespace
namespace Veldazo
{
    /// <summary>
    /// Implements a GeneralTextEdit with uppercasing set.
    /// </summary>
    public class UpperCaseEdit : GeneralTextEdit, ILLUIControl
    {
        public UpperCaseEdit()
        {
            // Set character upcase conversion in the base class.
            CharacterCasing = CharacterCasing.Upper;
        }

        public override string HelpString
        {
            get
            {
                // Extends the base help rather than replacing it, so the base's own explanation
                // comes first.
                return base.HelpString +
                    " All characters are uppercase.";
            }
        }

        //--------------------------------------------------------------------------
        // Implement ILLUIControl interface

        bool ILLUIControl.TabStop
        {
            get { return this.TabStop; }
            set { this.TabStop = value; }
        }
    }
}
