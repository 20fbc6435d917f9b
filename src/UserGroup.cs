/*
 * UserGroup is a stored entity that records an owner Guid and is persisted through DalriliaDb.Save
 * only when that value differs. Memberships refer to groups by node id.
 */
using Dalrilia.DataAccessLayer;
using System;

namespace Dalrilia.Model
{
    public class UserGroup : UniqueForecastEntity, Dalrilia.DataAccessLayer.IDbTable_UserGroup
    {
        private Guid _owner;

        /// <summary>
        /// Gets/sets owner.
        /// </summary>
        public Guid Owner
        {
            get { return _owner; }
            set
            {
                // Guid equality compares values, so assigning the same owner again skips the save.
                if (_owner == value)
                    return;
                
                _owner = value;
                DalriliaDb.Save(() => this.Owner);
            }
        }
        
        /// <summary>
        /// Creates a new userGroup instance. Shouldn't be called directly.
        /// </summary>
        public UserGroup(ForecastEntity parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the userGroup instance. Shouldn't be called directly.
        /// </summary>
        public UserGroup(Node node)
            : base(node)
        {
        }
    }
}
