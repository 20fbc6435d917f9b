/*
 * User is a stored entity that holds a password value, a user type and a child membership
 * collection linking the user to user groups. Each setter writes to DalriliaDb only when the value
 * actually changes, so assigning the same value again does not trigger a save.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class User : UniqueForecastEntity, Dalrilia.DataAccessLayer.IDbTable_User
    {
        /// <summary>
        /// These are private backing fields for the persisted columns, read and written only
        /// through the properties below.
        /// </summary>
        private string _password;
        private UserType _userType;

        /// <summary>
        /// Gets/sets password.
        /// </summary>
        public string Password
        {
            // The stored string is returned as is; this class does not transform or check it.
            get { return _password; }
            set
            {
                if (_password == value)
                    return;
                
                _password = value;
                DalriliaDb.Save(() => this.Password);
            }
        }

        /// <summary>
        /// Gets/sets userType.
        /// </summary>
        public UserType UserType
        {
            get { return _userType; }
            set
            {
                // Enum values are compared directly, so setting the same user type again skips the
                // save.
                if (_userType == value)
                    return;
                
                _userType = value;
                DalriliaDb.Save(() => this.UserType);
            }
        }

        /// <summary>
        /// Gets membership.
        /// </summary>
        /// <value>
        /// membership can not be null.
        /// </value>
        public UserMembershipCollection Membership { get { return GetChild<UserMembershipCollection>(); } }
        
        /// <summary>
        /// Creates a new user instance. Shouldn't be called directly.
        /// </summary>
        public User(ForecastEntity parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets the user instance. Shouldn't be called directly.
        /// </summary>
        public User(Node node)
            : base(node)
        {
        }
    }
}
