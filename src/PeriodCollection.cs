/*
 * Base for period collections indexed from -1, the opening period. Indexes are shifted by one onto
 * the underlying entity collection. Enumeration covers only the forecast periods proper.
 */
using Dalrilia.Common;
using System.Collections;
using System.Collections.Generic;

namespace Dalrilia.Model
{
    public abstract class PeriodCollection<T> : EntityCollection<T>, IIndex<Period> where T : Period
    {
        public abstract Frequency Frequency { get; }

        public override string DefaultName => null;

        public PeriodCollection(ForecastEntity parent) : base(parent) { }

        public PeriodCollection(Node node) : base(node) { }

        public new IEnumerator<Period> GetEnumerator()
        {
            // Yields indexes 0 to NumberOfYears × FrequencyPerYear − 1, so three monthly years
            // give 36 periods and the opening period is left out.
            for (int i = 0; i < Forecast.NumberOfYears * Frequency.FrequencyPerYear; i++) yield return this[i];
        }

        /// <summary>
        /// Index -1 maps to base[0] and index 0 to base[1]. Since these members hide rather than
        /// override, callers using the base type get the unshifted versions.
        /// </summary>
        public new Period this[int index] => base[index + 1];

        protected override void EntityCreated()
        {
            // The opening period is read once when the collection is created; the value itself is
            // discarded.
            var dummy = this[-1];
        }
    }
}
