/*
 * Collection of HotLinkDetails entities, built either from a parent entity or from a tree node.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class HotLinkDetailsCollection : EntityCollection<HotLinkDetails>
	{
		public HotLinkDetailsCollection(ForecastEntity parent)
			: base(parent)
		{

		}
		public HotLinkDetailsCollection(Node node)
			:base(node)
		{

		}
	}
}
