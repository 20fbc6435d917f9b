/*
 * A balance line on a depreciable entity: its actuals are split between debit and credit, and its
 * values run from the opening at index -1. An actual entered through the dialog is turned into the
 * movement for that period, and the movement is booked into the entity's AssetsAdded or AssetsSold
 * line. The same entry is passed on to the AssetOriginal line with the period's depreciation on
 * sale added back. The whole record is then recalculated.
 */
using System;

namespace Dalrilia.Model
{
    [Serializable]
    public class AssetOriginalLessDepreciationOnSale : DerivedBudgetData
    {
        public override Common.ActualsMode ActualsMode { get { return Common.ActualsMode.Split; } }
        public override bool IsBalance { get { return true; } }
        public override Common.Display Display { get { return Common.Display.Both; } }
        public override int StartIndex { get { return -1; } }

        public AssetOriginalLessDepreciationOnSale(ForecastEntity parent) : base(parent) { }
        public AssetOriginalLessDepreciationOnSale(Node node) : base(node) { }
        public override void SetActualFromDialog(Currency currency, int index, decimal value, bool calculate = false)
        {
            Depreciable depreciable = (Depreciable)this.ParentEntity;

            // Index -1 is the opening. For the opening, the movement split is skipped, and only
            // the AssetOriginal write and the base write take place.
            if (index > -1)
            {
                decimal bal = 0;

                if (HasOpening)
                {
                    bal = this[currency, Forecast.CurrentBudget][-1];
                }

                // The opening (when HasOpening) plus periods 0 to index-1 gives the balance before
                // this period, so newValue is the movement. For example, an opening of 100 with
                // periods of 20 and -5, and 150 entered at index 2, gives bal 115 and newValue 35.
                for (int i = 0; i < index; i++)
                {
                    bal = bal + this[currency, Forecast.CurrentBudget][i];
                }

                decimal newValue = value - bal;

                // A rise is booked as an asset added (stored negative) and sold is cleared; otherwise
                // added is cleared and the fall goes to assets sold.
                if (newValue > 0)
                {
                    depreciable.AssetsAdded[currency, Forecast.CurrentBudget][index] = newValue * -1;
                    depreciable.AssetsSold[currency, Forecast.CurrentBudget][index] = 0;
                }
                else
                {
                    depreciable.AssetsAdded[currency, Forecast.CurrentBudget][index] = 0;
                    depreciable.AssetsSold[currency, Forecast.CurrentBudget][index] = newValue * -1;
                }
            }

            // AssetOriginal receives the entered balance plus this period's depreciation on sale.
            // For example, 150 entered with 10 of depreciation on sale passes 160.
            depreciable.AssetOriginal.SetActualFromDialog(currency, index, value + depreciable.DepreciationOnSale[currency, Forecast.CurrentBudget][index], calculate);

            base.SetActualFromDialog(currency, index, value, calculate);

            // The recalculation runs after all the writes above, so derived lines see the new
            // values.
            Record.Calculate(true);
        }
    }
}
