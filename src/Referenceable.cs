/*
 * Entity under a Selection that holds whether it is selected and which node it targets. Both
 * setters persist through DalriliaDb only when the value actually changes. IsSelected falls back
 * to DefaultSelected on first read and caches it without saving. The source and target nodes are
 * resolved by id through Node.GetNode.
 */
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public abstract class Referenceable : ForecastEntity, IDbReference
    {
        /// <summary>
        /// Protected so subclasses can set or reset the cached selection without going through the
        /// saving setter.
        /// </summary>
        protected bool? _isSelected;
        private int? _targetNodeId;

        // SelectionReference data

        public Selection Selection => (Selection)ParentEntity;

        /// <summary>
        /// The parent entity must implement IReferenceSource, or this cast throws.
        /// </summary>
        public virtual int? SourceNodeId => ((IReferenceSource)ParentNode.Entity).SourceNodeId;

        public virtual bool IsSelected
        {
            get
            {
                // The default is only cached here, not saved, so storage changes only when the
                // setter is called.
                if (!_isSelected.HasValue) _isSelected = DefaultSelected;
                return _isSelected.Value;
            }
            set
            {
                // A null cache never equals a bool, so the first set without a prior read always
                // saves.
                if (_isSelected == value) return;
                _isSelected = value;
                DalriliaDb.Save(() => IsSelected);
            }
        }

        public virtual int? TargetNodeId
        {
            get { return _targetNodeId; }
            set
            {
                if (_targetNodeId == value) return;
                _targetNodeId = value;
                DalriliaDb.Save(() => TargetNodeId);
            }
        }

        public Node TargetNode => Node.GetNode(TargetNodeId);
        public Node SourceNode => Node.GetNode(SourceNodeId);
        public abstract bool PendingForCalculation { get; set; }
        public abstract bool DefaultSelected { get; }
        public Referenceable(ForecastEntity parent) : base(parent) { }

        public Referenceable(Node node) : base(node) { }
    }
}
