/*
 * A quarter-long forecast period counted in three-month steps from the start date, with Index -1
 * as the opening period. Its label is rebuilt on each read and shared by the short and long forms.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;

namespace Dalrilia.Model
{
    public class QuarterlyPeriod : ForecastPeriod
    {
        private string _label;

        /// <summary>
        /// Index n starts 3n months after ForecastStartDate.
        /// </summary>
        public override DateTime Date => Forecast.ForecastStartDate.AddMonths(3 * Index);

        public override Frequency Frequency => Frequency.Quarterly;

        public override int DaysPerPeriod => 90;
        public override int MonthsPerPeriod => 3;
        public override int WeeksPerPeriod => 13;
        public override string Label
        {
            get
            {
                // Quarters starting in months 1, 4, 7 or 10 are labelled with the year and Q plus
                // Month/3+1, giving Q1 to Q4. Other starts show the month span, for example
                // "Feb-Apr yy".
                if (Index == -1) _label = Localization.GetLocalizedLabel(Forecast.DefaultOpeningName);
                else if ((Date.Month - 1) % 3 == 0) _label = Date.ToString("yyyy") + " Q" + (Date.Month / 3 + 1);
                else _label = Date.ToString("MMM") + Date.AddMonths(2).ToString("-MMM yy");
                return _label;
            }
        }
        public override string ShortLabel => Label;
        public override string LongLabel => Label;
        public QuarterlyPeriod(ForecastEntity parent) : base(parent) { }

        public QuarterlyPeriod(Node node) : base(node) { }
    }
}
