/*
 * A distinct InvalidOperationException type carrying only a message, so callers can catch it
 * separately.
 */
using System;

namespace Dalrilia.Model
{
    public class CannotImportException : InvalidOperationException
    {

        #region Constructors

        public CannotImportException(string msg)
            : base(msg)
        { }


        #endregion
    }
}
