/*
 * A DateEdit that moves any committed date to its month end: after the base OnLeave parses the
 * text, a non-empty date goes through HelperDate.GetMonthEndDate and back into Value, while an
 * empty date stays empty.
 */
using System;

namespace Veldazo
{
    /// <summary>
    /// Summary description for DateMonthEndEdit.
    /// </summary>
    public class DateMonthEndEdit : DateEdit, ILLUIControl
    {
        public DateMonthEndEdit()
        {
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (this.DateTimeValue != DateTime.MinValue)
            {
                this.Value = HelperDate.GetMonthEndDate(this.DateTimeValue);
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
