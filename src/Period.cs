/*
 * Base for one forecast period, whose subclasses supply the date, frequency, labels and the day,
 * week and month counts. From these it derives calendar days, working days, a zero-based index and
 * a numbered label. ToString returns Label.
 */
using System;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

using NodeType = Dalrilia.Common.NodeType;
using Localization = Dalrilia.DataAccessLayer.Localization;
using Tools = Dalrilia.DataAccessLayer.Tools;

namespace Dalrilia.Model
{
    public abstract class Period : ForecastEntity
        , IDbTable_Period
    {
        public abstract DateTime Date { get; }
        public abstract Frequency Frequency { get; }
        public abstract string Label { get; }

        public abstract string LongLabel { get; }
        public abstract string ShortLabel { get; }

        public abstract int DaysPerPeriod { get; }

        public abstract int MonthsPerPeriod { get; }

        public abstract int WeeksPerPeriod { get; }

        public virtual int CalendarDaysPerPeriod
        {
            get
            { 
                var days = 0;

                // Adds up the real length of each month the period covers, starting at Date's
                // month. With MonthsPerPeriod 3 and Date in January of a leap year, this gives 31
                // + 29 + 31 = 91. A MonthsPerPeriod of zero gives 0.
                for (var i = 0 ; i < MonthsPerPeriod ; i++)
                {
                    var calendarDateForCalculation = Date.AddMonths(i);
                    days += DateTime.DaysInMonth(calendarDateForCalculation.Year, calendarDateForCalculation.Month);
                }
 
                return days;
            }
        }

        /// <summary>
        /// If a week is represented as 7 calendar days, then
        /// calendar days per week = 7
        /// This property will deduct calendar days that are weekends - in the UK 2 days a week
        /// </summary>
        public virtual int CalendarWorkingDaysPerPeriod => this.CalendarDaysPerPeriod - (this.WeeksPerPeriod * 2);

        /// <summary>
        /// Five working days per week, so WeeksPerPeriod 4 gives 20.
        /// </summary>
        public virtual int WorkingDaysPerPeriod => this.WeeksPerPeriod * 5 ;

        /// <summary>
        /// Node OrderIndex 1 gives Index 0, and OrderIndex 0 gives -1, which NumberFormatLabel
        /// treats as the opening period.
        /// </summary>
        public int Index => Node.OrderIndex - 1;

        private string _numberFormatLabel ;
        public virtual string NumberFormatLabel
        {
            get
            {
                // Recomputed on each get. Index 2 gives the localized text for the frequency's
                // NumberFormatPrefix followed by " 3", and Index -1 uses the forecast's default
                // opening name. Anything below -1 returns an empty string and leaves the cached
                // field unchanged.
                if (Index == -1)
                {
                    _numberFormatLabel = Localization.GetLocalizedLabel(Forecast.DefaultOpeningName);

                } 
                else if (0 <= Index )
                {
                    _numberFormatLabel = Localization.GetLocalizedLabel(Frequency.NumberFormatPrefix + " " + (Index + 1).ToString());

                } else
                {
                    return "";
                }

                return _numberFormatLabel;
            }
        }
        

        public Period(ForecastEntity parent) : base(parent) { }
        public Period(Node node) : base(node) { }

        public override string ToString()
        {
            return Label;
        }
    }
}
