namespace Dalrilia.Model
{
    /// <summary>
    /// The memberships of one user, held under the user's node (User.Membership); the first one
    /// names the user's group.
    /// </summary>
    public class UserMembershipCollection : EntityCollection<UserMembership>
    {
        public UserMembershipCollection(ForecastEntity parent) : base(parent) { }

        public UserMembershipCollection(Node node) : base(node) { }
    }
}
