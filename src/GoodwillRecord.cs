/*
 * A system record that shows two budget data children, goodwill and depreciation, in both the
 * normal and expanded views and is recalculated on consolidation. Its per-currency, per-budget
 * calculation runs only the depreciation derivation, so the goodwill values are not touched by
 * this record's calculation.
 */
using System.Collections.Generic;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class GoodwillRecord : SystemRecord
    {
        #region Constructors and Destructors

        public GoodwillRecord(ForecastEntity parent) :
            base(parent) { }

        public GoodwillRecord(Node node) :
            base(node) { }

        #endregion

        public override bool RecalOnConsolidation { get { return true; } }

        public override Display Display
        {
            get { return Display.WholeYear; }
        }

        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get
            {
                // The same two items as the expanded view, in the same order.
                return MoreDisplayedBudgetData;
            }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                yield return Goodwill;
                yield return Depreciation;  
            }
        }

        #region public access derivations

        /// <summary>
        /// Virtual, so a subclass can supply a different goodwill child.
        /// </summary>
        public virtual BudgetData Goodwill { get { return GetChild<Goodwill>(); } }
        public BudgetData Depreciation { get { return GetChild<Depreciation>(); } }

        #endregion

        #region Override methods

        public override void Calculate(Currency currency, Budget budget)
        {
            Depreciation.Derivation.Calculate(currency, budget);
        }

        #endregion
    }
}
