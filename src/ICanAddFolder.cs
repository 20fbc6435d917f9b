/*
 * Contract for entities that create folders, either by name alone or at a given position.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;


namespace Dalrilia.Model
{
    public interface ICanAddFolder
    {
        Folder AddFolder(string name = null);

        Folder AddFolder(string newName, int positionIndex);
    }
}
