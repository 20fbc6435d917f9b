/*
 * Contract for entities that can create a Department, optionally named.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public interface ICanAddDepartment
    {
        Department AddDepartment(string name = null);
    }
}
