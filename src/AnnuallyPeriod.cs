/*
 * A forecast period one year long, indexed from the forecast start date. Index -1 is the opening
 * period before the first year. Labels are rebuilt from Date on every read, and the day, month and
 * week counts are fixed conventions rather than calendar counts.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;

namespace Dalrilia.Model
{
    public class AnnuallyPeriod : ForecastPeriod
    {
        private string _label;
        private string _longLabel;

        /// <summary>
        /// Index 0 starts on ForecastStartDate, and Index -1 falls one year earlier.
        /// </summary>
        public override DateTime Date => Forecast.ForecastStartDate.AddYears(Index);

        public override Frequency Frequency => Frequency.Annually;

        /// <summary>
        /// These are fixed accounting conventions; CalendarDaysPerPeriod below gives the actual day
        /// count.
        /// </summary>
        public override int DaysPerPeriod => 360;
        public override int MonthsPerPeriod => 12;
        public override int WeeksPerPeriod => 52;

        /// <summary>
        /// The leap-year test uses the calendar year in which the period starts.
        /// </summary>
        public override int CalendarDaysPerPeriod => DateTime.IsLeapYear(Date.Year) ? 366 : 365;

        public override string Label
        {
            get
            {
                // A year starting in month 1 is labelled with its four-digit year alone. Any other
                // start gives "yyyy-yy", spanning into the next year.
                if (Index == -1) _label = Localization.GetLocalizedLabel(Forecast.DefaultOpeningName);
                else if (Date.Month == 1) _label = Date.ToString("yyyy");
                else _label = Date.ToString("yyyy") + "-" + Date.AddYears(1).ToString("yy");
                return _label;
            }
        }

        public override string LongLabel
        {
            get
            {
                // For periods not starting in month 1, both years are written in full. Otherwise
                // the short Label is reused.
                if (Date.Month > 1) _longLabel = Date.ToString("yyyy") + "-" + Date.AddYears(1).ToString("yyyy");
                else _longLabel = Label;
                return _longLabel;
            }
        }

        public override string ShortLabel => Label;

        public AnnuallyPeriod(ForecastEntity parent) : base(parent) { }

        public AnnuallyPeriod(Node node) : base(node) { }
    }
}
