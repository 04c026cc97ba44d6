/*
 * Combines the required-field check and help text inherited from MustEnterEdit with uppercase
 * character casing, and exposes TabStop through ILLUIControl.
 */
using System.Windows.Forms;

// Don't forget the namespace
namespace Veldazo
{
    /// <summary>
    /// Validates entry and converts characters to uppercase.
    /// An error text string is provided when input is invalid.
    /// </summary>
    public class MustEnterUpperCaseEdit : MustEnterEdit, ILLUIControl
    {
        public MustEnterUpperCaseEdit()
        {
            // Set character upcase conversion in the base class.
            CharacterCasing = CharacterCasing.Upper;
        }

        //--------------------------------------------------------------------------
        // Implement ILLUIControl interface

        bool ILLUIControl.TabStop
        {
            // Forwards to the inherited TabStop, so the interface and the designer property remain
            // one value.
            get { return this.TabStop; }
            set { this.TabStop = value; }
        }
    }
}
