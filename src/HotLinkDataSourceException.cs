/*
 * An InvalidOperationException tied to a hot link data source, optionally wrapping an inner
 * exception. Message appends the source's DataSource text in quotes: a base message "Cannot open"
 * becomes "Cannot open: '<source>'.".
 */
using System;
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class HotLinkDataSourceException : InvalidOperationException
    {
        #region Properties

        public HotLinkDataSource HotLinkDataSource { get; private set; }

        public override string Message { get { return base.Message + ": '" + HotLinkDataSource.DataSource + "'."; } }
        #endregion

        #region Constructors

        public HotLinkDataSourceException(HotLinkDataSource hotLinkDataSource, string message, Exception ex = null) :
            base(message, ex) 
        {
            this.HotLinkDataSource = hotLinkDataSource;
        }

        #endregion
    }
}
