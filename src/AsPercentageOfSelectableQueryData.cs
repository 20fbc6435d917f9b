/*
 * Base for derivations whose source is a budget-data child of type T on the record, chosen through
 * a selection of referenced nodes. The selection child is looked up on first use and cached until
 * DeleteSelection clears it. Setting SelectedNodes switches each reference's flag and recalculates
 * once if any flag changed. The default Calculate scales the source for the given currency and
 * budget by the percentages and the result sign, then copies the rounded values into this budget
 * data.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public abstract class AsPercentageOfSelectableQueryData<T> : SubDerivation, ISelectable, Calculatable
        where T : BudgetData
    {
        protected abstract int InputSign { get; }
        /// <summary>
        /// Cached selection. It is null until Selection is first read and is reset by
        /// DeleteSelection, so the next read looks the child up again.
        /// </summary>
        private Selection _selection;

        public BudgetData Sum => Record.GetChild<T>();
        public virtual Percentages Percentage => GetChild<Percentages>();
        public override IEnumerable<ValueList> Inputs
        {
            get { yield return Percentage; }
        }

        public virtual int DecimalPlaces
        {
            get { return Forecast.Settings.DecimalPlaces; }
        }

        public virtual Dalrilia.Common.NodeType DataNodeType
        {
            get { return EntityFactory.GetNodeType(typeof (T)); }
        }

        public virtual Dalrilia.Common.NodeType SelectableNodeType
        {
            get { return Dalrilia.Common.NodeType.MemoLineItem; }
        }

        public virtual IEnumerable<Node> SelectedNodes
        {
            get
            {
                // Only flagged references whose target exists and whose node type is at or above
                // SelectableNodeType are returned, which relies on the ordering of the NodeType
                // values.
                foreach (Referenceable reference in Selection.References)
                    if (reference.IsSelected && reference.TargetNode != null && reference.TargetNode.NodeType >= SelectableNodeType)
                        yield return reference.TargetNode;
            }
            set
            {
                // Set when any flag changes, so a single Calculate(true) follows the loop rather
                // than one per reference. An unchanged selection triggers no recalculation.
                bool recalc = false;
                foreach (Referenceable reference in Selection.References)
                    if (value.Contains(reference.TargetNode))
                    {
                        if (!reference.IsSelected)
                        {
                            reference.IsSelected = true;
                            recalc = true;
                        }
                    }
                    else if (reference.IsSelected)
                    {
                        reference.IsSelected = false;
                        recalc = true;
                    }
                if (recalc) Calculate(true);
            }
        }

        public virtual IEnumerable<int?> SelectedNodeIds
        {
            get { foreach (Node node in SelectedNodes) yield return node.Id; }
        }

        public virtual Selection Selection
        {
            get
            {
                if (_selection == null) _selection = GetChild<DataSelection>();
                return _selection;
            }
        }

        public virtual Dalrilia.Common.NodeType MaxSearchDepth => Dalrilia.Common.NodeType.Parcel;

        public AsPercentageOfSelectableQueryData(ForecastEntity parent) : base(parent)
        {
        }

        public AsPercentageOfSelectableQueryData(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable multiplier = new TempValueList(Sum[currency, budget]);
            multiplier.Multiply(Percentage).Multiply(ResultSign).RoundValues();
            BudgetData[currency, budget].Copy(multiplier);            
        }

        public void DeleteSelection()
        {
            _selection = null;
        }
    }
}
