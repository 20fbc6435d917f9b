/*
 * Extends CustomizableSection so it can create sibling or nested sections through AddEntityAt, and
 * it limits deletion. Every AddSection overload casts the created entity to
 * CustomizableAddableSection, so the node type requested must produce an entity of that class or
 * the cast throws.
 */
using System;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;
using System.Data;
using System.Linq;


namespace Dalrilia.Model
{
    public abstract class CustomizableAddableSection : CustomizableSection, ICanAddSection
    {
        /// <summary>
        /// Deletable only when every child is an account record with node references (or there are
        /// no children) and more than one node in Node.Sliblings has this section's NodeType, so a
        /// section with no same-type sibling cannot be deleted.
        /// </summary>
        public override bool CanDelete { get { return Children.Where(n => n.NodeType != NodeType.Record_AccountWithNodeReferences).Count() == 0 && Node.Sliblings.Where(n => n.NodeType == NodeType).Count() > 1; } }

        public CustomizableAddableSection(ForecastEntity parent) : base(parent) { }
        public CustomizableAddableSection(Node node) : base(node) { }

        /// <summary>
        /// Creates a section of this same type under the same parent, directly after this one; for
        /// example, a section at OrderIndex 2 gets its new sibling at position 3.
        /// </summary>
        public virtual CustomizableAddableSection AddSection(string name = null)
        {
            return (CustomizableAddableSection)AddEntityAt(Node.ParentNode, OrderIndex + 1, NodeType, name);
        }

        public virtual CustomizableAddableSection AddSection(string newName,
                                                            NodeType newSectionType,
                                                            int positionIndex)
        {
            // UNKNOWN means no type was chosen, so the new section copies this section's own type.
            if (newSectionType == NodeType.UNKNOWN)
            {
                newSectionType = NodeType;
            }

            return (CustomizableAddableSection)AddEntityAt(Node.ParentNode, positionIndex, newSectionType, newName);
        }

        /// <summary>
        /// Works like the previous overload, but the caller chooses the parent node, so the section
        /// can be placed elsewhere in the tree.
        /// </summary>
        public virtual CustomizableAddableSection AddSection(Node parentNode,
                                                           string newName,
                                                           NodeType newSectionType,
                                                           int positionIndex)
        {
            if (newSectionType == NodeType.UNKNOWN)
            {
                newSectionType = NodeType;
            }

            return (CustomizableAddableSection)AddEntityAt(parentNode, positionIndex, newSectionType, newName);
        }

    }
}
