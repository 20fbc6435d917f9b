/*
 * UserGroupCollection creates one active group named AdminGroup when it is initialised. User setup
 * reads the first item of this collection as the group every seeded user joins.
 */
namespace Dalrilia.Model
{
    public class UserGroupCollection : ClonableCollection<UserGroup>
    {
        public UserGroupCollection(ForecastEntity parent) : base(parent) { }
        
        public UserGroupCollection(Node node) : base(node) { }

        protected override void Init()
        {
            base.Init();

            // The group is disposed once its name and active flag have been set.
            using (var userGroup = new UserGroup(this))
            {
                userGroup.Name = "AdminGroup";
                userGroup.IsActive = true;
            }
        }
    }
}
