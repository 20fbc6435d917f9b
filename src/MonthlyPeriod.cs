/*
 * A one-month forecast period counted from the forecast start date, with Index -1 as the opening
 * period. Label and LongLabel reuse the forecast's short and long date formats with the day parts
 * removed, and are rebuilt on every read. ShortLabel is built once and then kept.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Text.RegularExpressions;

namespace Dalrilia.Model
{
    public class MonthlyPeriod : ForecastPeriod
    {
        private string _label;
        private string _longLabel;
        private string _shortLabel;

        /// <summary>
        /// Index 0 is the start month, and Index -1 falls one month earlier.
        /// </summary>
        public override DateTime Date => Forecast.ForecastStartDate.AddMonths(Index);

        public override Frequency Frequency => Frequency.Monthly;

        /// <summary>
        /// These are fixed conventions; real months vary in length.
        /// </summary>
        public override int DaysPerPeriod => 30;
        public override int MonthsPerPeriod => 1;
        public override int WeeksPerPeriod => 4;

        public override string Label
        {
            get
            {
                // Every D or d is removed from the format, then spaces are trimmed. For example,
                // "dd MMM yyyy" becomes "MMM yyyy".
                if (Index == -1) _label = Localization.GetLocalizedLabel(Forecast.DefaultOpeningName);
                else _label = Date.ToString(Regex.Replace(Forecast.Settings.ShortDateFormat, "[Dd]", "").Trim());
                return _label;
            }
        }

        public override string LongLabel
        {
            get
            {
                // The opening period reuses Label; other periods use the long format with the days
                // stripped in the same way.
                if (Index == -1) _longLabel = Label;
                else _longLabel = Date.ToString(Regex.Replace(Forecast.Settings.LongDateFormat, "[Dd]", "").Trim());
                return _longLabel;
            }
        }

        public override string ShortLabel
        {
            get
            {
                // Computed only while the field is null, so the first result is kept even if Index
                // or the culture changes later.
                if (_shortLabel == null)
                {
                    if (Index == -1) _shortLabel = Localization.GetLocalizedLabel(Forecast.DefaultOpeningName);
                    else _shortLabel = Date.ToString("MMM").Trim();
                }
                return _shortLabel;
            }
        }

        public MonthlyPeriod(ForecastEntity parent) : base(parent) { }

        public MonthlyPeriod(Node node) : base(node) { }
    }
}
