/*
 * UserCollection seeds a new forecast with three users: an internal file user with an empty
 * password and no type, an admin and a non-admin. Each user is given a membership in the first
 * user group. CheckUserCount adds non-admin users until the number of users after the first
 * reaches the licensed count. Both read ForecastTreeRoot.UserGroupCollection[0], so the group
 * collection must be available when they run.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class UserCollection : EntityCollection<User>
    {
        public UserCollection(ForecastEntity parent) : base(parent) { }
        
        public UserCollection(Node node) : base(node) { }

        protected override void Init()
        {
            base.Init();

            // Each user gets its own membership collection holding one membership. The
            // membership's user id points back at the user, and its group id is the first user
            // group.
            User _4castFileUser = new User(this) { Name = "prilavan", Password = string.Empty, UserType = UserType.None };
            UserMembership fileUserMembership = new UserMembership(new UserMembershipCollection(_4castFileUser));
            fileUserMembership.UserNodeId = _4castFileUser.NodeId;
            fileUserMembership.UserGroupNodeId = ForecastTreeRoot.UserGroupCollection[0].NodeId;

            User _adminUser = new User(this) { Name = "Admin", Password = "2jvs9a7uKs1yCo/ttUAQoC/SBmb=", UserType = UserType.Admin };
            UserMembership adminMembership = new UserMembership(new UserMembershipCollection(_adminUser));
            adminMembership.UserNodeId = _adminUser.NodeId;
            adminMembership.UserGroupNodeId = ForecastTreeRoot.UserGroupCollection[0].NodeId;

            User _userUser = new User(this) { Name = "User1", Password = "2jvs9a7uKs1yCo/ttUAQoC/SBmb=", UserType = UserType.NonAdmin };
            UserMembership userMembership = new UserMembership(new UserMembershipCollection(_userUser));
            userMembership.UserNodeId = _userUser.NodeId;
            userMembership.UserGroupNodeId = ForecastTreeRoot.UserGroupCollection[0].NodeId;
        }

        public void CheckUserCount(int licencedUserCount)
        {
            // The first user is not counted against the licence. Each new User(this) becomes a
            // child, so with 4 users and a licensed count of 5 the loop adds User3 and User4 and
            // ends with 6 users.
            while (this.Count - 1 < licencedUserCount)
            {
                int count = this.Count - 1;
                User user = new User(this) { Name = "User" + count.ToString(), Password = "2jvs9a7uKs1yCo/ttUAQoC/SBmb=", UserType = UserType.NonAdmin };
                UserMembership userMembership = new UserMembership(new UserMembershipCollection(user));
                userMembership.UserNodeId = user.NodeId;
                userMembership.UserGroupNodeId = ForecastTreeRoot.UserGroupCollection[0].NodeId;
            }
        }
    }
}
