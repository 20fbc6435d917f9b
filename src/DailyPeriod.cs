/*
 * One day of a forecast's daily cash flow, dated by its offset from the daily cash flow start
 * date. Index -1 stands for the opening period, which is labelled with the localized default
 * opening name instead of a date. The three label properties cache their text in private fields,
 * but for dated periods they reformat on every read, so a change to the start date or the long
 * date format setting shows up at once; only the opening period's text stays as first cached.
 */
using System;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class DailyPeriod : ForecastPeriod
    {
        #region Fields

        private string _label;
        private string _longLabel;
        private string _shortLabel;

        #endregion

        #region Properties

        /// <summary>
        /// Index 0 is the start date itself and Index 3 is three days later; the labels never show
        /// the date for Index -1.
        /// </summary>
        public override DateTime Date { get { return Forecast.DailyCashFlowStartDate.AddDays(Index); } }
        public override Frequency Frequency { get { return Frequency.Daily; } }

        public override int DaysPerPeriod { get { return 30; } }
        public override int MonthsPerPeriod { get { return 1; } }
        public override int WeeksPerPeriod { get { return 4; } }

        public override string Label 
        { 
            get 
            {
                if (_label == null)
                {
                    // The opening name is set when the field is still empty. Later reads
                    // refresh only the date labels.
                    if (Index == -1)
                    {
                        _label = Localization.GetLocalizedLabel(Forecast.DefaultOpeningName);
                    }
                    else
                    {
                        // Weekday, short month name, day of month and two-digit year, formatted
                        // with the current culture.
                        _label = Date.ToString("ddd MMM d, yy").Trim();
                    }
                }
                else if (Index != -1)
                {
                    _label = Date.ToString("ddd MMM d, yy").Trim();
                }

                return _label;
            } 
        }

        public override string LongLabel 
        { 
            get 
            {
                if (_longLabel == null)
                {
                    if (Index == -1)
                    {
                        // The opening period's long label is the opening name from Label, which
                        // also fills _label on the way.
                        _longLabel = Label;
                    }
                    else
                    {
                        _longLabel = Date.ToString(Forecast.Settings.LongDateFormat).Trim();
                    }
                }
                else if (Index != -1)
                {
                    _longLabel = Date.ToString(Forecast.Settings.LongDateFormat).Trim();
                }

                return _longLabel; 

            } 
        }

        public override string ShortLabel 
        { 
            get 
            {
                if (_shortLabel == null)
                {
                    if (Index == -1)
                    {
                        _shortLabel = Localization.GetLocalizedLabel(Forecast.DefaultOpeningName);
                    }
                    else
                    {
                        _shortLabel = Date.ToString("ddd d").Trim();
                    }
                }
                else if (Index != -1)
                {
                    _shortLabel = Date.ToString("ddd d").Trim();
                }

                return _shortLabel; 

            } 
        }

        #endregion

        #region Constructors

        public DailyPeriod(ForecastEntity parent) :
            base(parent) { }

        public DailyPeriod(Node node) :
            base(node) { }

        #endregion
    }
}
