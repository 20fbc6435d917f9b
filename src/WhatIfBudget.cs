/*
 * What-if budget over a period range from StartIndex to EndIndex, and the only Budget type that is
 * what-if capable. Changing either index saves it and, outside loading, recalculates the
 * forecast's what-if results.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class WhatIfBudget : Budget
    {
        public override int StartIndex
        {
            get => _startIndex;
            set
            {
                if (_startIndex == value) return;
                _startIndex = value;
                DalriliaDb.Save(() => StartIndex);
                // During loading the new value is still saved, but CalculateWhatIf is not called.
                // Outside loading, each change to either index triggers a what-if calculation.
                if (IsLoading) return;
                Forecast.CalculateWhatIf();
            }
        }
        private int _startIndex = 0;

        public override int EndIndex
        {
            get => _endIndex;
            set
            {
                if (_endIndex == value) return;
                _endIndex = value;
                DalriliaDb.Save(() => EndIndex);
                if (IsLoading) return;
                Forecast.CalculateWhatIf();
            }
        }
        private int _endIndex = 0;

        public WhatIfBudget(ForecastEntity parent) : base(parent)
        {
        }
        public WhatIfBudget(Node node) : base(node)
        {
        }
    }
}
