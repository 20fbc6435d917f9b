namespace Dalrilia.Model;

using System.Collections.Generic;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq;

public class GoodwillParameterCollection : ForecastEntity
{
    public GoodwillParameterCollection(ForecastEntity parent)
        : base(parent) { }

    public GoodwillParameterCollection(Node node)
        : base(node) { }

    /// <summary>
    /// Builds a list with one entry per share record (an other fixed asset) in the forecast and
    /// stamps each with its record's node id; the list is empty when there are no share records.
    /// </summary>
    public IEnumerable<GoodwillParameter> GetgoodwillParameters()
    {
        var gwParameterList = new List<GoodwillParameter>();


        var shareRecordNodes = Forecast.Node.GetNodesOfType(NodeType.OtherFixedAssetRecord);
        foreach (var shareRecordNode in shareRecordNodes)
        {
            var gwParameter = shareRecordNode.ForecastEntity.GetChild<GoodwillParameter>();
            // Assigning the id here saves it only when it differs from the stored one, thanks to
            // the setter's equality check.
            gwParameter.ShareRecordNodeID = gwParameter.RecordNodeId.Value;
            gwParameterList.Add(gwParameter);
        }
        return gwParameterList.ToArray();
    }
}
