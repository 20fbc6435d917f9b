using System;
using System.Linq;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Who works with the model: the user logged in, and log-in and log-out. Checking the
    /// password before logging a user in is left to the caller.
    /// </summary>
    public static class UserMaintenance
    {
        private static readonly object SyncRoot = new object();
        private static volatile User _loggedInUser;

        /// <summary>
        /// Gets the user logged in; until someone logs in, and after a log-out, the default user of
        /// ForecastTreeRoot.UserCollection (the file user its Init creates first), so forecasts
        /// always find an owner and a user group. Setting a user logs that user in, after logging
        /// out whoever was in: the user is marked in use and its LastUsed stamped. A user the
        /// database marks in use already is refused (UserAlreadyInUseException). Setting null
        /// logs out.
        /// </summary>
        public static User CurrentUser
        {
            get
            {
                User user = _loggedInUser;
                return user ?? ForecastTreeRoot.UserCollection.DefaultItem;
            }
            set
            {
                lock (SyncRoot)
                {
                    if (value == _loggedInUser)
                        return;

                    if (value != null && DalriliaDb.Load(value, nameof(User.IsInUse)) && value.IsInUse)
                        throw new UserAlreadyInUseException();

                    LogOut();

                    if (value == null)
                        return;

                    value.IsInUse = true;
                    value.LastUsed = DateTime.Now;
                    _loggedInUser = value;
                }
            }
        }

        /// <summary>
        /// Gets whether a user has logged in and not yet logged out.
        /// </summary>
        public static bool HasLoggedIn
        {
            get { return _loggedInUser != null; }
        }

        /// <summary>
        /// Tells whether a user with that GUID is in ForecastTreeRoot.UserCollection.
        /// </summary>
        public static bool UserExists(Guid guid)
        {
            return guid != Guid.Empty && ForecastTreeRoot.UserCollection.Any(user => user != null && user.Guid == guid);
        }

        /// <summary>
        /// Logs the current user out: the user is no longer marked in use and its LastUsed is
        /// stamped. Does nothing when nobody is logged in.
        /// </summary>
        public static void UserLogOut()
        {
            lock (SyncRoot)
            {
                LogOut();
            }
        }

        private static void LogOut()
        {
            User user = _loggedInUser;
            if (user == null)
                return;

            _loggedInUser = null;
            user.IsInUse = false;
            user.LastUsed = DateTime.Now;
        }
    }
}
