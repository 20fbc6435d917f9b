/*
 * Hot-link sources keep their path in Name, which DataSource reads and writes. Subclasses turn a
 * HotLinkDetails into a Derivable through GetHotLinkValues. The collection picks its default
 * source type from the forecast settings.
 */
using System;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public abstract class HotLinkDataSource : ForecastEntity
	{
		public string HotLinkType { get { return this.LocalizedLabel; } }
		public string DataSource
		{
			get { return Name; }
			set { Name = value; }
		}
		public string FileName
		{
			get {
				// Returns the text after the last backslash. With no backslash, LastIndexOf gives
				// -1, so the whole Name is returned; "dir\\book.xlsx" gives "book.xlsx".
				if (Name != null)
					return Name.Substring(Name.LastIndexOf("\\") + 1);
				else
					return null;
			}
		}

		public string FolderPath
		{
			get
			{
				if (Name != null)
				{
					// Both branches take the prefix up to and including the last backslash; the
					// Forecast type also strips every backslash from it. With no backslash, both
					// give "".
					if (HotLinkType == "Forecast")
						return Name.Substring(0, Name.LastIndexOf("\\")+1).Replace("\\", "");
					else
						return Name.Substring(0, Name.LastIndexOf("\\") + 1);
				}
				else
					return null;
			}	
		}

		public HotLinkDataSource(ForecastEntity parent)
			: base(parent)
		{

		}

		public HotLinkDataSource(Node node)
			: base(node)
		{

		}

		public override string ToString()
		{
			return DataSource;
		}

		public abstract Derivable GetHotLinkValues(HotLinkDetails hotLinkDetails);

	}

	public class HotLinkDataSourceCollection : EntityCollection<HotLinkDataSource>
	{
		public override NodeType DefaultEntityType
		{
			get
			{
				// Only the AccountRightServer setting selects that type; any other setting falls
				// back to Excel.
				if (this.Forecast.Settings.DefaultHotLinkType == NodeType.HotLinkDataSourceAccountRightServer)
					return NodeType.HotLinkDataSourceAccountRightServer;
				else
					return NodeType.HotLinkDataSourceExcel;
			}
		}


		public HotLinkDataSourceCollection(ForecastEntity parent)
			: base(parent)
		{

		}

		public HotLinkDataSourceCollection(Node node)
			: base(node)
		{

		}

	}
}
