/*
 * Lets a section add folders and records beneath its own node by calling AddEntityAt with a
 * position and a node type. Folders go to the top by default and records go to the end, and an
 * UNKNOWN record type falls back to DefaultRecordType.
 */
using System;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;
using System.Linq;


namespace Dalrilia.Model
{
    public abstract class CustomizableSection : Section, ICanAddFolder, ICanAddRecord
    {
        public CustomizableSection(ForecastEntity parent) : base(parent) { }
        public CustomizableSection(Node node) : base(node) { }

        public virtual Folder AddFolder(string name = null)
        {
            return (Folder)AddEntityAt(Node, 0, NodeType.Folder, name);
        }

        public virtual Folder AddFolder(string newName, int positionIndex)
        {
            return (Folder)AddEntityAt(Node, positionIndex, NodeType.Folder, newName);
        }

        /// <summary>
        /// Position Children.Count appends after the last child; with three children, the record
        /// lands at index 3.
        /// </summary>
        public virtual Record AddRecord(string name = null)
        {
            return (Record)AddEntityAt(Node, Children.Count, DefaultRecordType, name);
        }

        public virtual Record AddRecord(string newName,
                                       NodeType newRecordType)
        {
            // Delegates so that the two-argument form also appends at the end and gets the UNKNOWN
            // fallback.
            return AddRecord(newName, newRecordType, Children.Count);
        }

        public virtual Record AddRecord(string newName,
                                       NodeType newRecordType,
                                       int positionIndex)
        {
            if (newRecordType == NodeType.UNKNOWN)
            {
                newRecordType = DefaultRecordType;
            }

            return (Record)AddEntityAt(Node, positionIndex, newRecordType, newName);
        }
    }
}
