/*
 * Base for derivations that work on a user selection of nodes of type T. The selection child is
 * looked up once and then cached. SelectedNodes keeps only references that are selected and whose
 * target has a high enough node type, and the id and entity sequences are built from that.
 * Assigning SelectedNodes syncs each reference's flag and recalculates only when some flag
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class Selectable<T> : Derivation, ISelectable where T : ForecastEntity
    {
        private Selection _selection;

        #region Properties

        public virtual int DecimalPlaces
        {
            get { return Forecast.Settings.DecimalPlaces; }
        }

        public virtual NodeType SelectableNodeType
        {
            get { return NodeType.SelectableValueList; }
        }

        public virtual NodeType MaxSearchDepth
        {
            get { return NodeType.BudgetData; }
        }

        public NodeType DataNodeType
        {
            get { return EntityFactory.GetNodeType(typeof(T)); }
        }

        public Selection Selection
        {
            get
            {
                // Cached after the first lookup. DeleteSelection clears the cache, so the next
                // read looks the child up again.
                return _selection ?? (_selection = GetChild<DataSelection>());
            }
        }

        public IEnumerable<Node> SelectedNodes
        {
            get
            {
                foreach (Referenceable reference in Selection.References)
                {
                    // Node types are compared by enum order, so only targets at or after
                    // SelectableNodeType pass; references with no target are skipped.
                    if (reference.IsSelected
                        && reference.TargetNode != null
                        && (reference.TargetNode.NodeType >= SelectableNodeType))
                    {
                        yield return reference.TargetNode;
                    }
                }
            }
            set
            {
                bool changed = false;

                // Set matching references to selected and non-matching to deselected
                foreach (Referenceable reference in Selection.References)
                {
                    // Contains checks the assigned sequence once per reference. A target absent
                    // from the sequence is deselected, so assigning an empty sequence deselects
                    // everything.
                    if (value.Contains(reference.TargetNode))
                    {  // Should be selected
                        if (!reference.IsSelected)
                        {  // Not currently selected
                            reference.IsSelected = true;
                            changed = true;
                        }
                    }
                    else
                    {  // Should be deselected
                        if (reference.IsSelected)
                        {  // Not currently deselected
                            reference.IsSelected = false;
                            changed = true;
                        }
                    }
                }

                // Recalculate if anything has changed
                if (changed) Calculate();
            }
        }

        public IEnumerable<int?> SelectedNodeIds
        {
            get
            {
                foreach (Node node in SelectedNodes)
                {
                    yield return node.Id;
                }
            }
        }

        public IEnumerable<T> SelectedItems
        {
            get
            {
                foreach (Node node in SelectedNodes)
                {
                    // Throws InvalidCastException if a selected node's entity is not a T.
                    yield return (T)node.Entity;
                }
            }
        }

        #endregion

        #region Constructors

        public Selectable(ForecastEntity parent) : base( parent ) { }

        public Selectable(Node node) : base( node ) { }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes the selection child and drops the cached reference, so the deleted selection is
        /// not reused.
        /// </summary>
        public void DeleteSelection()
        {
            Selection.Delete();
            _selection = null;
        }

        #endregion
    }
}
