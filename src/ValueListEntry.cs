/*
 * Entry that shows and edits one slot of a value list, chosen by StoredAtIndex, taking its format
 * and mask from that list.
 */
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public abstract class ValueListEntry : ValueEntry
    {
        public abstract ValueList ValueList { get; }

        public override string Format => ValueList.Format;
        public override string Mask => ValueList.Mask;

        public override decimal? Value
        {
            get { return new decimal?(ValueList.GetDisplayValue(StoredAtIndex)); }
            set
            {
                var storedAt = ValueList.GetDisplayValue(StoredAtIndex);
                // An unchanged non-null value returns early. Null always goes on, even when the
                // display value is 0, because GetValueOrDefault gives 0 but HasValue is false.
                if (storedAt == value.GetValueOrDefault() && value.HasValue)
                    return;

                // Budget data also records the value as an actual in the record's currency, using
                // the list's default value when null is set, before the stored value is updated.
                var budgetData = ValueList as BudgetData;
                if (budgetData != null)
                    budgetData.SetActualFromDialog( Record.Currency, StoredAtIndex, value == null ? ValueList.DefaultValue : value.Value);

                StoredValue = ValueList.SetValueFromDisplay(StoredAtIndex, value);
            }
        }
        public abstract int StoredAtIndex { get; }

        public ValueListEntry(ForecastEntity parent) : base(parent) { }
        public ValueListEntry(Node node) : base(node) { }
    }
}
