/*
 * A result under a SubBudgetData that reads the parent BudgetData's values for the same currency
 * and budget. Every display read, write, total and period label is moved by the sub-budget's
 * DisplayShiftIndex before it reaches the base Result, so the sub view shows the same values
 * offset in time.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class SubResult : Result
    {
        internal SubBudgetData SubBudgetData => (SubBudgetData)ParentEntity;
        internal override ValueList Values => SubBudgetData.BudgetData[Currency, Budget];
        /// <summary>
        /// This is read on every call, not cached. With a shift of 12, displayed period 0 reads
        /// index 12, and a total over 0..2 covers 12..14.
        /// </summary>
        private int ShiftIndex => SubBudgetData.DisplayShiftIndex;

        public SubResult(ForecastEntity parent) : base(parent) { }
        public SubResult(Node node) : base(node) { }

        public override decimal GetDisplayedTotal(int startIndex, int endIndex)
        {
            return base.GetDisplayedTotal(startIndex + ShiftIndex, endIndex + ShiftIndex);
        }

        public override decimal GetDisplayValue(int index)
        {
            return base.GetDisplayValue(index + ShiftIndex);
        }

        /// <summary>
        /// Writes use the same shift as reads, so a value typed into a displayed cell lands on the
        /// index that cell shows.
        /// </summary>
        public override decimal SetValueFromDisplay(int index, decimal? value)
        {
            return base.SetValueFromDisplay(index + ShiftIndex, value);
        }

        public override void SetAllFromDisplay(decimal value, int startIndex, int endIndex)
        {
            base.SetAllFromDisplay(value, startIndex + ShiftIndex, endIndex + ShiftIndex);
        }

        public override void SetTotalFromDisplay(decimal value, int startIndex, int endIndex)
        {
            base.SetTotalFromDisplay(value, startIndex + ShiftIndex, endIndex + ShiftIndex);
        }

        public override string GetPeriodLabel(int index)
        {
            return base.GetPeriodLabel(index + ShiftIndex);
        }
    }
}
