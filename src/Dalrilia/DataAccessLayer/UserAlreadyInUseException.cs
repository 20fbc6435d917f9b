/*
 * An InvalidOperationException subtype that carries no message or data of its own.
 */
namespace Dalrilia.DataAccessLayer
{
    using System;
    using System.Data.SqlClient;

    public class UserAlreadyInUseException : InvalidOperationException
    {
        public UserAlreadyInUseException()
        {
        }
    }
}
