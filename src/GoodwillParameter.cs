/*
 * Stores the goodwill inputs for one share record. Each setter returns early on an unchanged value
 * and otherwise persists the new one through DalriliaDb.Save. GetTotalAssetValue reads the Asset
 * result of the parent other fixed asset record and returns its first positive value, checking the
 * opening before the periods. It records the index of that value in GoodwillMonth, which persists
 * it.
 */
namespace Dalrilia.Model;

using System.Data.SqlClient;
using Microsoft.Win32;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

public class GoodwillParameter : ForecastEntity, IDbTable_GoodwillParameter
{
    /// <summary>
    /// Starts at -1, the index that GetNonZeroValue assigns when the opening value is the positive
    /// one.
    /// </summary>
    private int _GoodwillMonth = -1;

    private int _ShareRecordNodeID;

    private int _SourceForecastNodeID;

    private bool _IsIncluded;

    private decimal _ParentAssetValue;

    private decimal _ChildAssetValue;

    private decimal _GoodwillValue;

    private decimal _ChildCapitalValue;
    private decimal _ChildRetainedEarningsValue;

    public GoodwillParameter(ForecastEntity parent)
        : base(parent) { }

    public GoodwillParameter(Node node)
        : base(node) { }


    public int ShareRecordNodeID
    {
        get { return _ShareRecordNodeID; }

        set
        {
            if (_ShareRecordNodeID == value)
                return;
            _ShareRecordNodeID = value;
            DalriliaDb.Save<int>(() => ShareRecordNodeID);
        }
    }

    public int SourceForecastNodeID
    {
        get { return _SourceForecastNodeID; }

        set
        {
            if (_SourceForecastNodeID == value)
                return;
            _SourceForecastNodeID = value;
            DalriliaDb.Save<int>(() => SourceForecastNodeID);
        }
    }

    public bool IsIncluded
    {
        get { return _IsIncluded; }

        set
        {
            if (_IsIncluded == value)
                return;
            _IsIncluded = value;
            DalriliaDb.Save<bool>(() => IsIncluded);
        }
    }

    public decimal ParentAssetValue
    {
        get { return _ParentAssetValue; }

        set
        {
            if (_ParentAssetValue == value)
                return;
            _ParentAssetValue = value;
            DalriliaDb.Save<decimal>(() => ParentAssetValue);
        }
    }

    /// <summary>
    /// Asking for the total also updates GoodwillMonth, so this call can trigger a save.
    /// </summary>
    public decimal GetTotalAssetValue()
    {
        // The cast throws InvalidCastException when the parent entity is not an
        // OtherFixedAssetRecord.
        var assetResult = ((OtherFixedAssetRecord)ParentNode.ForecastEntity).Asset.Result;
        return GetNonZeroValue(assetResult);
    }

    /// <summary>
    /// Returns the first value above zero, checking the opening first and then the periods in
    /// order. For example, opening 0 and periods 0, 0, 500 give 500, and GoodwillMonth becomes the
    /// index of 500. Negative values are skipped.
    /// </summary>
    private decimal GetNonZeroValue(Result valuelist)
    {
        var returnValue = 0M;
        if (valuelist[-1] > 0)
        {
            returnValue = valuelist[-1];
            // -1 marks the opening as the source of the value.
            GoodwillMonth = -1;
        }
        else
        {
            // EndIndex is included in the search; if no value is positive the result is 0 and
            // GoodwillMonth keeps its previous value.
            for (int i = valuelist.StartIndex; i <= valuelist.EndIndex; i++)
            {
                if (valuelist[i] > 0)
                {
                    returnValue = valuelist[i];
                    GoodwillMonth = i;
                    // Stopping at the first positive value means later, larger values are ignored.
                    break;
                }
            }
        }
        return returnValue;
    }

    public decimal ChildAssetValue
    {
        get { return _ChildAssetValue; }

        set
        {
            if (_ChildAssetValue == value)
                return;
            _ChildAssetValue = value;
            DalriliaDb.Save<decimal>(() => ChildAssetValue);
        }
    }

    public decimal GoodwillValue
    {
        get { return _GoodwillValue; }

        set
        {
            if (_GoodwillValue == value)
                return;
            _GoodwillValue = value;
            DalriliaDb.Save<decimal>(() => GoodwillValue);
        }
    }

    public decimal ChildCapitalValue
    {
        get { return _ChildCapitalValue; }

        set
        {
            if (_ChildCapitalValue == value)
                return;
            _ChildCapitalValue = value;
            DalriliaDb.Save<decimal>(() => ChildCapitalValue);
        }
    }

    public decimal ChildRetainedEarningsValue
    {
        get { return _ChildRetainedEarningsValue; }

        set
        {
            if (_ChildRetainedEarningsValue == value)
                return;
            _ChildRetainedEarningsValue = value;
            DalriliaDb.Save<decimal>(() => ChildRetainedEarningsValue);
        }
    }

    /// <summary>
    /// Written mainly by GetNonZeroValue; it holds -1 for the opening or the index of the chosen
    /// period.
    /// </summary>
    public int GoodwillMonth
    {
        get { return _GoodwillMonth; }

        set
        {
            if (_GoodwillMonth == value)
                return;
            _GoodwillMonth = value;
            DalriliaDb.Save<int>(() => GoodwillMonth);
        }
    }
}
