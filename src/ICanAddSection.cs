/*
 * Contract for creating sections, returned as CustomizableAddableSection, at three levels of
 * control: name only, name with type and position, or those plus an explicit parent node.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;



namespace Dalrilia.Model
{
    public interface ICanAddSection
    {
        CustomizableAddableSection AddSection(string name = null);

        CustomizableAddableSection AddSection(string newName,
                                                NodeType newSectionType,
                                                int positionIndex);

        /// <summary>
        /// This form lets the caller put the new section under a different parent.
        /// </summary>
        CustomizableAddableSection AddSection(Node parentNode,
                                                string newName,
                                                NodeType newSectionType,
                                                int positionIndex);
    }
}
