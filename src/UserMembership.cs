/*
 * UserMembership links one user to one user group by storing both node ids, each persisted through
 * DalriliaDb.Save when it changes. The User and UserGroup properties resolve these ids to entities
 * through Node.GetNode on every read. On first read, the group id falls back to the collection's
 * default group, so a membership created without a group joins that default.
 */
using Dalrilia.DataAccessLayer;
namespace Dalrilia.Model
{
    public class UserMembership : UniqueForecastEntity, Dalrilia.DataAccessLayer.IDbTable_UserMembership
    {
        private int? _userGroupNodeId;
        private int? _userNodeId;

        /// <summary>
        /// Gets userGroup.
        /// </summary>
        public UserGroup UserGroup { get { return Dalrilia.Model.Node.GetNode(UserGroupNodeId).Entity as UserGroup; } }

        /// <summary>
        /// Gets/sets userGroup.
        /// </summary>
        /// <value>
        /// Defaults to the default user group when not set.
        /// </value>
        public int? UserGroupNodeId
        {
            get
            {
                // The fallback id is cached in the field but not saved. Reading DefaultItem can
                // itself reset an out-of-range default index to 0.
                if (!_userGroupNodeId.HasValue)
                    _userGroupNodeId = ForecastTreeRoot.UserGroupCollection.DefaultItem.NodeId;

                return _userGroupNodeId;
            }
            set
            {
                if (_userGroupNodeId == value)
                    return;
                
                _userGroupNodeId = value;
                DalriliaDb.Save(() => this.UserGroupNodeId);
            }
        }

        /// <summary>
        /// Gets user.
        /// </summary>
        public User User { get { return Dalrilia.Model.Node.GetNode(UserNodeId).Entity as User; } }

        /// <summary>
        /// Gets/sets user.
        /// </summary>
        /// <value>
        /// user may be null when not set.
        /// </value>
        public int? UserNodeId
        {
            // The user id stays null until it is assigned; UserCollection assigns it right after
            // creating each membership.
            get { return _userNodeId; }
            set
            {
                if (_userNodeId == value)
                    return;
                
                _userNodeId = value;
                DalriliaDb.Save(() => this.UserNodeId);
            }
        }
        
        /// <summary>
        /// Creates a new userMembership instance. Shouldn't be called directly.
        /// </summary>
        public UserMembership(ForecastEntity parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the userMembership instance. Shouldn't be called directly.
        /// </summary>
        public UserMembership(Node node)
            : base(node)
        {
        }
    }
}
