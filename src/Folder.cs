/*
 * Represents a folder node that can hold further folders and records, keeps its own what-if
 * multipliers, and passes what-if recalculation down to its children. Unlike a section, it inserts
 * new folders and records at the top (index 0) by default, and it takes the default record type
 * from its owning Section.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq;

namespace Dalrilia.Model
{
    public class Folder : ForecastEntity, IDbTable_Folder, ICanAddFolder, ICanAddRecord, WhatIfable
    {
        private WhatIfMultiplier _whatIfMultiplier;
        private TotalWhatIfMultiplier _totalWhatIfMultiplier;

        public int? ParentNodeId { get { return Node.ParentNodeId; } }

        public override bool CanDelete
        {
            get
            {
                // Only Record_Account and Folder children block deletion; an empty folder, or one
                // holding only other node types, can be deleted.
                return Node.GetExistingChildNodesOfType(NodeType.Record_Account, NodeType.Folder).Count() == 0;
            }
        }


        public WhatIfMultiplier WhatIfMultiplier
        {
            get
            {
                // Created on first read and then reused; TotalWhatIfMultiplier below follows the
                // same pattern.
                if (null == _whatIfMultiplier)
                    _whatIfMultiplier = new WhatIfMultiplier(this);

                return _whatIfMultiplier;
            }
        }

        public WhatIfMultiplier TotalWhatIfMultiplier
        {
            get
            {
                if (null == _totalWhatIfMultiplier)
                    _totalWhatIfMultiplier = new TotalWhatIfMultiplier(this);

                return _totalWhatIfMultiplier;
            }
        }

        public Folder(ForecastEntity parent) : base(parent) { }
        public Folder(Node node) : base(node) { }

        public virtual Folder AddFolder(string name = null)
        {
            return (Folder)AddEntityAt(Node, 0, NodeType.Folder, name);
        }

        public virtual Folder AddFolder(string newName, int positionIndex = 0)
        {
            return (Folder)AddEntityAt(Node, positionIndex, NodeType.Folder, newName);
        }

        /// <summary>
        /// Records go to index 0 here, not to the end as in CustomizableSection.
        /// </summary>
        public virtual Record AddRecord(string name = null)
        {
            return (Record)AddEntityAt(Node, 0, Section.DefaultRecordType, name);
        }

        public virtual Record AddRecord(string newName, NodeType newRecordType) => AddRecord(newName, newRecordType, 0);

        public virtual Record AddRecord(string newName,
                                       NodeType newRecordType = NodeType.UNKNOWN,
                                       int positionIndex = 0)
        {
            // Falls back to the owning Section's DefaultRecordType, so a folder creates the same
            // default record as its section.
            if (newRecordType == NodeType.UNKNOWN)
            {
                newRecordType = Section.DefaultRecordType;
            }

            return (Record)AddEntityAt(Node, positionIndex, newRecordType, newName);
        }

        /// <summary>
        /// Recalculates each direct child that implements WhatIfable; a child folder repeats this
        /// for its own children, so nested folders are covered too.
        /// </summary>
        public void CalculateWhatIf()
        {
            foreach (var node in Children)
            {
                if (node.ForecastEntity is WhatIfable)
                {
                    ((WhatIfable)node.ForecastEntity).CalculateWhatIf();
                }
            }
        }
    }
}
