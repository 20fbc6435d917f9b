using System;

namespace Dalrilia.Model
{
    /// <summary>
    /// In-memory list of values with one for each cycle.
    /// </summary>
    [Serializable]
    public class TempCycleList : TempValueList
    {
        /// <summary>
        /// One value per cycle, indexed from 0 to TotalCycles - 1.
        /// </summary>
        public TempCycleList(Forecast forecast) : base(forecast)
        {
            _startIndex = 0;
            _endIndex = forecast.TotalCycles - 1;
            _roundingGroup = 1;
        }

        /// <summary>
        /// Sum the values of a derivable from indexes within a cycle to fit in one cycle.
        /// </summary>
        /// <param name="derivable">Derivable to be read.</param>
        public void SumCycleFromPeriod(Derivable derivable)
        {
            for (int i = 0; i <= derivable.EndIndex; i++)
            {
                // Periods fold into cycles by whole division. Example: 12 periods per cycle sends
                // periods 12 to 23 to cycle 1.
                _values[i / _forecast.PeriodsPerCycle] += derivable[i];
            }
        }
    }
}
