/*
 * Base for derivations that pass through a budget-data child of type T from the record, chosen
 * through a cached selection of referenced nodes. It declares no inputs. Calculate only applies
 * the result sign, rounds and copies the source values for the given currency and budget. Changing
 * SelectedNodes updates each reference's flag and recalculates at most once.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalrilia.Model
{
    public abstract class AsofSelectableQueryData<T> : SubDerivation, ISelectable, Calculatable
        where T : BudgetData
    {
        protected abstract int InputSign {get;}
        /// <summary>
        /// Filled from the DataSelection child on the first read of Selection and cleared by
        /// DeleteSelection, which forces a fresh lookup.
        /// </summary>
        private Selection _selection;

        public BudgetData Sum => Record.GetChild<T>();
        public override IEnumerable<ValueList> Inputs
        {
            get { yield break; }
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
                // A reference counts only if it is flagged, its target is present and the target's
                // node type is at or above SelectableNodeType.
                foreach (Referenceable reference in Selection.References)
                    if (reference.IsSelected && reference.TargetNode != null &&
                        reference.TargetNode.NodeType >= SelectableNodeType)
                        yield return reference.TargetNode;
            }
            set
            {
                // References whose target is in the new set are selected and all others are
                // deselected. Example: with A selected and value {B}, A is cleared, B is set, and
                // one recalculation runs.
                bool recalc = false;
                foreach(Referenceable reference in Selection.References)
                    if (value.Contains(reference.TargetNode))
                    {
                        if(!reference.IsSelected)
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
            // The ids come from SelectedNodes, so they pass the same filter; each id may be null.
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

        public AsofSelectableQueryData(ForecastEntity parent) : base(parent)
        {
        }

        public AsofSelectableQueryData(Node node)
            : base(node)
        {
        }

        public override void Calculate(Currency currency, Budget budget)
        {
            Derivable multiplier = new TempValueList(Sum[currency, budget]);            
            multiplier.Multiply(ResultSign).RoundValues();
            BudgetData[currency, budget].Copy(multiplier);            
        }

        public void DeleteSelection()
        {
            _selection = null;
        }
    }
}
