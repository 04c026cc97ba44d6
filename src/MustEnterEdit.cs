/*
 * A text edit that flags itself as in error when left empty, adds a required-field note to its
 * help text and exposes TabStop through ILLUIControl.
 */
using System;

// Don't forget the namespace
namespace Veldazo
{
    /// <summary>
    /// An Edit with a validation that the field must be entered.
    /// </summary>
    public class MustEnterEdit : GeneralTextEdit, ILLUIControl
    {
        public MustEnterEdit()
        {
        }

        //------------------------------------------------------------------------------------
        // Start with OnLeave Events (the front of the queque of events)

        /// <summary>
        /// OnLeave event for MustEnterEdit, in this case it flags an empty field.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {

            // The base leave handling runs first, so the required-field message is set after it
            // and reflects the text as it stands on leaving.
            base.OnLeave(e);

            if (Text != null)
            {
                // Only an empty string sets the message; any text at all, even spaces, passes.
                if (Text.Length < 1)
                {
                    errorText = "You must enter a value in this field";
                }
            }
        }

        public override string HelpString
        {
            get
            {
                return base.HelpString +
                    " This field must be entered.";
            }
        }

        //--------------------------------------------------------------------------
        // Implement ILLUIControl interface

        bool ILLUIControl.TabStop
        {
            get { return this.TabStop; }
            set { this.TabStop = value; }
        }


    } //--------------------------------------------------------------------------
}
