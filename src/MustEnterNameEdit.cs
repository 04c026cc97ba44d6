/*
 * A NameEdit that sets a required-field error message when the user leaves it empty, and routes
 * ILLUIControl.TabStop to the control's own TabStop.
 */
using System;
using System.Windows.Forms;

// Don't forget the namespace
namespace Veldazo
{
    /// <summary>
    /// Provides a NameEdit with a validation that the field must be entered.
    /// </summary>
    public class MustEnterNameEdit : NameEdit, ILLUIControl
    {
        public MustEnterNameEdit()
        {
        }

        //------------------------------------------------------------------------------------
        // Start with OnLeave Events (the front of the queque of events)

        /// <summary>
        /// OnLeave event for MustEnterNameEdit, in this case it flags an empty field.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            // Called before the check, so whatever the base does on leave happens first and the
            // empty test sees the final text.
            base.OnLeave(e);

            if (Text != null)
            {
                if (Text.Length < 1)
                {
                    errorText = "You must enter a value in this field.";
                }
            }
        }

        //--------------------------------------------------------------------------
        // Implement ILLUIControl interface

        bool ILLUIControl.TabStop
        {
            // An explicit implementation, so callers holding an ILLUIControl read and write the
            // same TabStop the form uses.
            get { return this.TabStop; }
            set { this.TabStop = value; }
        }
    }
}
