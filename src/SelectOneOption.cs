/*
 * An option that stores the index of one item chosen from a list supplied by subclasses. Reading
 * SelectedIndex resets a missing or too-large stored index to DefaultIndex, which saves and may
 * recalculate. Setting an index outside the list is ignored. SelectedItem returns null for any
 * index outside the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public abstract class SelectOneOption : Option
    {
        public abstract IEnumerable<object> Items { get; }
        
        public virtual int DefaultIndex
        {
            get
            {
                return 0;
            }
        }
        public virtual int SelectedIndex
        {
            get
            {
                // A missing or out-of-range index is reset to DefaultIndex and saved. This
                // also applies when the Items list is empty.
                if (!StoredValue.HasValue
                    || (StoredValue.HasValue && StoredValue.Value >= Items.Count()))
                    StoredValue = DefaultIndex;
                return (int)StoredValue;
            }
            set
            {
                // For example, with three items, 2 is stored, while 3 or -1 is dropped without
                // error.
                if (value < 0 || value >= Items.Count())
                    return;
                StoredValue = value;
            }
        }
        public object SelectedItem
        {           
            get
            {
                if (SelectedIndex < 0 || SelectedIndex >= Items.Count())
                    return null;
                else
                return Items.ToArray()[SelectedIndex];
            }
        }

        public SelectOneOption(ForecastEntity parent) : base(parent) { }
        public SelectOneOption(Node node) : base(node) { }
    }
}
