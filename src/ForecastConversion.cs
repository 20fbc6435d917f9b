/*
 * Carries the settings of a referenceable link between a source forecast and a target forecast,
 * read from the entities of SourceNode and TargetNode. Each setting setter ignores a value equal
 * to the current one, and otherwise stores it and passes that property to DalriliaDb.Save.
 * Selecting the conversion is refused when both ends are forecasts whose period frequencies are
 * not the same object. The conversion never reports pending calculation and starts unselected by
 * default.
 */
using System;
using System.Linq.Expressions;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class ForecastConversion : Referenceable, IDbTable_ForecastConversion
    {
        private int _multiplier = 1;
        private bool _negateData = false;
        private bool _autoDateMatch = true;
        private DateTime _targetLastUpdated = new DateTime(1900, 1, 1);
        private decimal _minorityInterest = 0.00m;
        private decimal _associateInterest = 0.00m;
        /// <summary>
        /// Null means no target first data period index is set. Nullable equality treats null and
        /// null as equal, so clearing an already empty value does not save.
        /// </summary>
        private int? _targetFirstDataPeriodIndex;

        public ForecastConversion(ForecastEntity parent) : base(parent)
        {
        }

        public ForecastConversion(Node node) : base(node)
        {

        }

        /// <summary>
        /// Overrides the base default so conversions are not selected when created.
        /// </summary>
        public override bool DefaultSelected => false;

        public bool NegateData
        {
            get { return _negateData; }
            set
            {
                if (_negateData == value)
                {
                    return;
                }

                _negateData = value;
                DalriliaDb.Save(() => NegateData);
            }
        }

        public int Multiplier
        {
            get { return _multiplier; }
            set
            {
                if (_multiplier == value)
                {
                    return;
                }

                _multiplier = value;
                DalriliaDb.Save(() => Multiplier);
            }
        }

        public bool AutoDateMatch
        {
            get { return _autoDateMatch; }
            set
            {
                if (_autoDateMatch == value)
                {
                    return;
                }
                _autoDateMatch = value;
                DalriliaDb.Save(() => AutoDateMatch);
            }
        }

        public int? TargetFirstDataPeriodIndex
        {
            get { return _targetFirstDataPeriodIndex; }
            set
            {
                if (_targetFirstDataPeriodIndex == value)
                {
                    return;
                }
                _targetFirstDataPeriodIndex = value;
                DalriliaDb.Save(() => TargetFirstDataPeriodIndex);
            }
        }

        public override bool IsSelected
        {
            get { return base.IsSelected; }
            set
            {
                // The frequency check runs only when selecting and only when both ends resolve to
                // forecasts; deselecting, or a missing end, skips it. ReferenceEquals compares
                // instances, so two distinct frequency objects fail the check even if they look
                // alike. The exception is thrown before base.IsSelected is assigned, so the
                // selection state stays unchanged.
                if (value && TargetForecast != null && SourceForecast != null)
                {
                    //Not want to select a conversion of different period frequencies
                    if (!ReferenceEquals(TargetForecast.PeriodFrequency, SourceForecast.PeriodFrequency))
                    {
                        throw new ForecastFrequencyDoesNotMatchException(SourceForecast, TargetForecast);
                    }
                }
                base.IsSelected = value;
            }
        }

        public Forecast TargetForecast
        {
            // Returns null when there is no target node, or when its entity is not a Forecast,
            // because the as cast yields null.
            get { return TargetNode == null ? null : TargetNode.Entity as Forecast; }
        }

        public Forecast SourceForecast
        {
            get { return SourceNode == null ? null : SourceNode.Entity as Forecast; }
        }

        /// <summary>
        /// Always reports false and discards assignments, so a conversion is never flagged for
        /// recalculation.
        /// </summary>
        public override bool PendingForCalculation
        {
            get { return false; }
            set { }
        }

        public DateTime TargetLastUpdated
        {
            get { return _targetLastUpdated; }
            set
            {
                if (_targetLastUpdated == value)
                {
                    return;
                }
                _targetLastUpdated = value;
                DalriliaDb.Save(() => TargetLastUpdated);
            }
        }

        /// <summary>
        /// Decimal equality ignores scale, so assigning 0m when 0.00m is stored counts as unchanged
        /// and does not trigger a save.
        /// </summary>
        public decimal MinorityInterest
        {
            get { return _minorityInterest; }
            set
            {
                if (_minorityInterest == value)
                {
                    return;
                }
                _minorityInterest = value;
                DalriliaDb.Save(() => MinorityInterest);
            }
        }

        public decimal AssociateInterest
        {
            get { return _associateInterest; }
            set
            {
                if (_associateInterest == value)
                {
                    return;
                }
                _associateInterest = value;
                DalriliaDb.Save(() => AssociateInterest);
            }
        }
    }
}
