/*
 * Provides a three-part date-range picker and the value object it produces. DateRangeEdit stacks a
 * begin-date editor, an end-date editor and a combo of DateRange.enumRange presets. Leaving a date
 * field forces the combo back to UseBeginEndDates, and leaving the combo on a preset clears both
 * dates, so only one mode is active at a time. The DateRange property packs the current state into
 * a DateRange, whose ActualBeginDate and ActualEndDate turn a preset into concrete dates relative
 * to today. Both classes also read and write a tab-separated text form through XMLValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
    public class DateRangeEdit : UserControl
    {
        private DateEdit dateEdit_EndDate;
        private DateEdit dateEdit_BeginDate;
        private BaseCombo baseImageCombo_Range;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Both editors start empty and the combo starts on UseBeginEndDates, so a fresh control
        /// yields a DateRange whose dates are both DateTime.MinValue.
        /// </summary>
        public DateRangeEdit()
        {
            InitializeComponent();
            dateEdit_EndDate.Value = null;
            dateEdit_BeginDate.Value = null;
            this.baseImageCombo_Range.InitialiseComboUsingEnum(typeof(DateRange.enumRange), DateRange.enumRange.UseBeginEndDates);
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Stacks the three editors in a 140 by 60 area at y = 0, 20 and 40, anchors them to all
        /// sides so they stretch with the control, and hooks each one's Leave event to the
        /// mode-syncing handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateEdit_BeginDate = new Veldazo.DateEdit();
            this.dateEdit_EndDate = new Veldazo.DateEdit();
            this.baseImageCombo_Range = new Veldazo.BaseCombo();
            this.SuspendLayout();
            // 
            // dateEdit_BeginDate
            // 
            this.dateEdit_BeginDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEdit_BeginDate.Location = new System.Drawing.Point(0, 0);
            this.dateEdit_BeginDate.Name = "dateEdit_BeginDate";
            this.dateEdit_BeginDate.Size = new System.Drawing.Size(140, 20);
            this.dateEdit_BeginDate.TabIndex = 0;
            this.dateEdit_BeginDate.Leave += new System.EventHandler(this.dateEdit_BeginDate_Leave);
            // 
            // dateEdit_EndDate
            // 
            this.dateEdit_EndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEdit_EndDate.Location = new System.Drawing.Point(0, 20);
            this.dateEdit_EndDate.Name = "dateEdit_EndDate";
            this.dateEdit_EndDate.Size = new System.Drawing.Size(140, 20);
            this.dateEdit_EndDate.TabIndex = 1;
            this.dateEdit_EndDate.Leave += new System.EventHandler(this.dateEdit_EndDate_Leave);
            // 
            // baseImageCombo_Range
            // 
            this.baseImageCombo_Range.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseImageCombo_Range.DataSource = null;
            this.baseImageCombo_Range.DisplayMember = "";
            this.baseImageCombo_Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseImageCombo_Range.Location = new System.Drawing.Point(0, 40);
            this.baseImageCombo_Range.Name = "baseImageCombo_Range";
            this.baseImageCombo_Range.ReadOnly = false;
            this.baseImageCombo_Range.Size = new System.Drawing.Size(140, 20);
            this.baseImageCombo_Range.TabIndex = 2;
            this.baseImageCombo_Range.ValueMember = "";
            this.baseImageCombo_Range.Leave += new System.EventHandler(this.baseImageCombo_Range_Leave);
            // 
            // DateRangeEdit
            // 
            this.Controls.Add(this.baseImageCombo_Range);
            this.Controls.Add(this.dateEdit_EndDate);
            this.Controls.Add(this.dateEdit_BeginDate);
            this.Name = "DateRangeEdit";
            this.Size = new System.Drawing.Size(140, 60);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Returns DateTime.MinValue when the editor is missing or empty, so callers and
        /// CheckAndSetRangeDependingOnDateEntered treat MinValue as no begin date; EndDate follows
        /// the same convention.
        /// </summary>
        public DateTime BeginDate
        {
            get
            {
                if (dateEdit_BeginDate == null || dateEdit_BeginDate.Value == null) return DateTime.MinValue;
                return (DateTime)dateEdit_BeginDate.Value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                if (dateEdit_EndDate == null || dateEdit_EndDate.Value == null) return DateTime.MinValue;
                return (DateTime)dateEdit_EndDate.Value;
            }

        }

        /// <summary>
        /// Builds a fresh DateRange on every read from the two dates and the combo selection; the
        /// combo must have a selection, because unboxing a null SelectedValue to enumRange throws.
        /// </summary>
        public DateRange DateRange
        {
            get
            {
                return new DateRange(BeginDate, EndDate, (DateRange.enumRange)this.baseImageCombo_Range.SelectedValue);
            }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the value is only ever
        /// set from code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string XMLValue
        {
            get
            {
                // Tab-separated begin, end and range name, with dates in the sortable "s" pattern
                // (yyyy-MM-ddTHH:mm:ss); an empty editor is written as DateTime.MinValue in that
                // pattern.
                return BeginDate.ToString("s") + "\t" + EndDate.ToString("s") + "\t" + this.baseImageCombo_Range.SelectedValue.ToString();
            }

            set
            {
                // Resets all three parts first, so parts missing from the text keep these
                // defaults; the dates are set to DateTime.MinValue rather than null, which the
                // rest of the class treats the same way.
                dateEdit_BeginDate.Value = DateTime.MinValue;
                dateEdit_EndDate.Value = DateTime.MinValue;
                this.baseImageCombo_Range.SelectedValue = DateRange.enumRange.UseBeginEndDates;

                string[] values = new string[3];

                // Parts are applied in order inside one try; a parse failure stops at that part,
                // keeps the parts already applied and skips the consistency check below.
                values = value.Split('\t');
                try
                {
                    if (values.Length > 0)
                    {
                        this.dateEdit_BeginDate.Value = DateTime.Parse(values[0]);
                    }
                    if (values.Length > 1)
                    {
                        this.dateEdit_EndDate.Value = DateTime.Parse(values[1]);
                    }
                    if (values.Length > 2)
                    {
                        this.baseImageCombo_Range.SelectedValue = (DateRange.enumRange)Enum.Parse(typeof(DateRange.enumRange), values[2]);
                    }

                    // Any non-empty date pushes the combo back to UseBeginEndDates, overriding a
                    // preset name read from the third part.
                    CheckAndSetRangeDependingOnDateEntered();
                }
                catch { ; }
            }
        }

        /// <summary>
        /// Switches the combo to UseBeginEndDates when either editor holds a date other than
        /// DateTime.MinValue; with both empty it leaves the selection as it is.
        /// </summary>
        private void CheckAndSetRangeDependingOnDateEntered()
        {
            bool beginDateEntered = false;
            bool endDateEntered = false;

            if (dateEdit_BeginDate.Value != null && ((DateTime)dateEdit_BeginDate.Value) != DateTime.MinValue)
            {
                beginDateEntered = true;
            }

            if (dateEdit_EndDate.Value != null && ((DateTime)dateEdit_EndDate.Value) != DateTime.MinValue)
            {
                endDateEntered = true;
            }

            if (beginDateEntered || endDateEntered)
            {
                this.baseImageCombo_Range.SelectedValue = DateRange.enumRange.UseBeginEndDates;
            }
        }

        /// <summary>
        /// Reverse direction: choosing any preset other than UseBeginEndDates clears both editors,
        /// because the preset alone decides the dates.
        /// </summary>
        private void CheckAndSetDatesDependingOnRangeEntered()
        {
            // no we also need to check the other way.  if a range is selected that may override dates

            try
            {
                // A null or non-enum SelectedValue makes this cast throw; the empty catch then
                // leaves the dates untouched.
                DateRange.enumRange range = (DateRange.enumRange)baseImageCombo_Range.SelectedValue;

                if (range != DateRange.enumRange.UseBeginEndDates)
                {
                    dateEdit_BeginDate.Value = null;
                    dateEdit_EndDate.Value = null;
                }
            }
            catch { ; }
        }

        /// <summary>
        /// Focus leaving either date editor re-syncs the combo, and leaving the combo re-syncs the
        /// dates; the checks run on Leave, not on each keystroke or selection change.
        /// </summary>
        private void dateEdit_BeginDate_Leave(object sender, EventArgs e)
        {
            CheckAndSetRangeDependingOnDateEntered();
        }

        private void dateEdit_EndDate_Leave(object sender, EventArgs e)
        {
            CheckAndSetRangeDependingOnDateEntered();
        }

        private void baseImageCombo_Range_Leave(object sender, EventArgs e)
        {
            CheckAndSetDatesDependingOnRangeEntered();
        }

    }

    /// <summary>
    /// Value holder for a range: the public fields keep what was entered, while ActualBeginDate and
    /// ActualEndDate resolve Range against today's date.
    /// </summary>
    public class DateRange
    {
        /// <summary>
        /// Defaults to DateTime.MinValue, the same value DateRangeEdit reports for an empty editor.
        /// </summary>
        public DateTime BeginDate = DateTime.MinValue;
        public DateTime EndDate = DateTime.MinValue;
        public enumRange Range = enumRange.UseBeginEndDates;

        public DateRange()
        {

        }

        public DateRange(DateTime beginDate, DateTime endDate, enumRange range)
        {
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.Range = range;
        }

        /// <summary>
        /// Fills the fields through the XMLValue setter, so malformed text leaves the defaults or
        /// whatever parsed before the failure.
        /// </summary>
        public DateRange(string XMLValue)
        {
            this.XMLValue = XMLValue;
        }

        /// <summary>
        /// Members take the values 0 to 7 in the order listed, so UseBeginEndDates is 0 and
        /// default(enumRange) selects it; the text forms store the member name, so renaming a
        /// member breaks stored values.
        /// </summary>
        public enum enumRange
        {
            UseBeginEndDates,
            Yesterday,
            Today,
            ThisWeek,
            LastWeek,
            ThisMonth,
            LastMonth,
            NextMonth
        }

        /// <summary>
        /// Get the begindate acoording to the range chosen otherwise return begin date.
        /// </summary>
        public DateTime ActualBeginDate
        {
            // Each preset is resolved against DateTime.Today, so results change with the current
            // date and carry no time of day; a Range value outside the enum matches no branch and
            // yields DateTime.MinValue.
            get
            {
                DateTime aDate = DateTime.MinValue;

                if (this.Range == enumRange.Today)
                {
                    aDate = DateTime.Today;
                }

                // Building the 1st of the month before AddMonths keeps the day valid in every
                // month; from any day of a month this gives the 1st of the previous month.
                if (this.Range == enumRange.LastMonth)
                {
                    DateTime tempDate = DateTime.Today;
                    aDate = new DateTime(tempDate.Year, tempDate.Month, 1);
                    aDate = aDate.AddMonths(-1);
                }

                if (this.Range == enumRange.LastWeek)
                {
                    aDate = DateTime.Today;
                    // ((int)DayOfWeek + 6) % 7 counts days since Monday: Wednesday is 3, (3 + 6) %
                    // 7 = 2, so going back 2 days reaches Monday; Sunday is 0, giving 6 and the
                    // Monday before. Subtracting 7 more lands on the previous week's Monday.
                    aDate = aDate.AddDays(-(((int)aDate.DayOfWeek + 6) % 7) - 7);
                }

                if (this.Range == enumRange.ThisMonth)
                {
                    DateTime tempDate = DateTime.Today;
                    aDate = new DateTime(tempDate.Year, tempDate.Month, 1);
                }

                if (this.Range == enumRange.ThisWeek)
                {
                    aDate = DateTime.Today;
                    // Monday of the current week, by the same days-since-Monday count.
                    aDate = aDate.AddDays(-(((int)aDate.DayOfWeek + 6) % 7));
                }

                if (this.Range == enumRange.Today)
                {
                    return DateTime.Today;
                }

                if (this.Range == enumRange.Yesterday)
                {
                    aDate = DateTime.Today;
                    aDate = aDate.AddDays(-1);
                }

                if (this.Range == enumRange.NextMonth)
                {
                    DateTime tempDate = DateTime.Today;
                    aDate = new DateTime(tempDate.Year, tempDate.Month, 1);
                    aDate = aDate.AddMonths(1);
                }

                // Only this mode uses the stored BeginDate; every preset ignores it.
                if (this.Range == enumRange.UseBeginEndDates)
                {
                    aDate = this.BeginDate;
                }

                return aDate;
            }
        }

        /// <summary>
        /// Get the EndDate daccording to the Range chosen otherwise return EndDate
        /// </summary>
        public DateTime ActualEndDate
        {
            get
            {
                // Mirrors ActualBeginDate, returning the last day of each preset period and
                // MinValue for an unknown Range.
                DateTime aDate = DateTime.MinValue;

                if (this.Range == enumRange.LastMonth)
                {
                    DateTime tempDate = DateTime.Today;
                    aDate = new DateTime(tempDate.Year, tempDate.Month, 1);
                    // The day before the 1st of this month is the last day of the previous month,
                    // whatever its length (28 to 31).
                    aDate = aDate.AddDays(-1);
                }

                if (this.Range == enumRange.LastWeek)
                {
                    aDate = DateTime.Today;
                    // Monday of this week minus one day: the Sunday that ends last week.
                    aDate = aDate.AddDays(-(((int)aDate.DayOfWeek + 6) % 7) - 1);
                }

                if (this.Range == enumRange.ThisMonth)
                {
                    DateTime tempDate = DateTime.Today;
                    aDate = new DateTime(tempDate.Year, tempDate.Month, 1);
                    aDate = aDate.AddMonths(1);
                    // The 1st of next month minus a day gives the last day of this month.
                    aDate = aDate.AddDays(-1);
                }

                if (this.Range == enumRange.ThisWeek)
                {
                    aDate = DateTime.Today;
                    // Monday plus 6 days: the Sunday ending this week, so every week runs Monday
                    // to Sunday.
                    aDate = aDate.AddDays(-(((int)aDate.DayOfWeek + 6) % 7) + 6);
                }

                if (this.Range == enumRange.Today)
                {
                    return DateTime.Today;
                }

                if (this.Range == enumRange.Yesterday)
                {
                    aDate = DateTime.Today;
                    aDate = aDate.AddDays(-1);
                }

                if (this.Range == enumRange.NextMonth)
                {
                    DateTime tempDate = DateTime.Today;
                    aDate = new DateTime(tempDate.Year, tempDate.Month, 1);
                    // Two months past the 1st of this month, minus a day, is the last day of next
                    // month.
                    aDate = aDate.AddMonths(2);
                    aDate = aDate.AddDays(-1);
                }

                if (this.Range == enumRange.UseBeginEndDates)
                {
                    aDate = this.EndDate;
                }

                return aDate;
            }
        }

        /// <summary>
        /// Derived from XMLValue
        /// </summary>
        public string XMLValue
        {
            get
            {
                // Unlike DateRangeEdit.XMLValue, the dates here use the parameterless
                // DateTime.ToString, so their text follows the current culture; the setter reads
                // them back with DateTime.Parse.
                return BeginDate.ToString() + "\t" + EndDate.ToString() + "\t" + this.Range.ToString();
            }

            set
            {
                // Same reset-then-parse order as the control's setter: missing parts keep the
                // defaults, and a failed part stops parsing while keeping earlier ones.
                BeginDate = DateTime.MinValue;
                EndDate = DateTime.MinValue;
                Range = enumRange.UseBeginEndDates;

                string[] values = new string[3];

                values = value.Split('\t');
                try
                {
                    if (values.Length > 0)
                    {
                        this.BeginDate = DateTime.Parse(values[0]);
                    }
                    if (values.Length > 1)
                    {
                        this.EndDate = DateTime.Parse(values[1]);
                    }
                    if (values.Length > 2)
                    {
                        this.Range = (enumRange)Enum.Parse(typeof(enumRange), values[2]);
                    }
                }
                catch { ; }
            }
        }

        /// <summary>
        /// Formats the resolved dates, not the stored ones; when both ends match, as for Today,
        /// Yesterday or two empty dates, a single date is printed, otherwise "begin to end", each
        /// as dd/MMM/yy.
        /// </summary>
        public override string ToString()
        {
            string rangeString = "";
            DateTime aBeginDate = this.ActualBeginDate;
            DateTime aEndDate = this.ActualEndDate;

            if (aBeginDate == aEndDate)
            {
                rangeString = aBeginDate.ToString("dd/MMM/yy");
            }
            else
            {
                rangeString = aBeginDate.ToString("dd/MMM/yy");
                rangeString += " to ";
                rangeString += aEndDate.ToString("dd/MMM/yy");
            }

            return rangeString;
        }

        /// <summary>
        /// Same as ToString() but with the caller's date format.
        /// </summary>
        public string ToString(string dateFormat)
        {
            string rangeString = "";
            DateTime aBeginDate = this.ActualBeginDate;
            DateTime aEndDate = this.ActualEndDate;

            if (aBeginDate == aEndDate)
            {
                rangeString = aBeginDate.ToString(dateFormat);
            }
            else
            {
                rangeString = aBeginDate.ToString(dateFormat);
                rangeString += " to ";
                rangeString += aEndDate.ToString(dateFormat);
            }

            return rangeString;
        }

    }
}
