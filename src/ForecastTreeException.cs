/*
 * Defines exceptions raised by forecast tree operations, with messages built from the node's
 * localized type label and name. Three of them derive from InvalidOperationException. The hot link
 * exception instead wraps a failure from a hot link's data source and keeps the hot link for
 * reporting.
 */
using System;
using System.Windows.Forms;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class CannotChangeDefaultValueException : InvalidOperationException
    {
        /// <summary>
        /// A null message still yields a valid text, because string concatenation treats null as
        /// empty.
        /// </summary>
        public CannotChangeDefaultValueException(INode node, string message = null)
            : base("Cannot change default value of " + Localization.GetLocalizedLabel(node.NodeType) + ". " + message)
        {
        }
    }

    public class CannotDeleteException : InvalidOperationException
    {
        public CannotDeleteException(INode node, string message = null)
            : base("Cannot delete " + Localization.GetLocalizedLabel(node.NodeType) + " '" + node.Name + "'. " + message)
        {
        }
    }

    public class HotLinkException : HotLinkDataSourceException
    {
        public HotLinkException(IHotLink hotLink, string message, Exception ex) : base(hotLink.HotLinkDetails.HotLinkDataSource, message, ex)
        {
            HotLink = hotLink;
        }

        public IHotLink HotLink { get; private set; }

        public override string Message
        {
            // The message is built on each read, and HotLink must be a ForecastEntity, because the
            // cast otherwise throws.
            get { return base.Message + "Hot Link error found in '" + ((ForecastEntity)HotLink).Record.Name + "'."; }
        }
    }

    public class NotAvailableYetException : InvalidOperationException
    {
        public NotAvailableYetException()
            : base("Not available yet.")
        {
        }
    }
}
