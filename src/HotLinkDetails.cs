/*
 * Holds one hot link's settings: data source, target node, table name, row, column and custom
 * indexes, selection direction and negate flag. Each setter saves to the database only when it
 * sees a new value. GetHotLinkValues asks the data source for values, turns any failure into a
 * HotLinkException, and throws it once, then suppresses it while the same message repeats.
 * HasChanged compares those values with the parent hot link's stored source data.
 * ResetErrorMessage clears the remembered failure so the next one is thrown again.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
  public class HotLinkDetails : ForecastEntity, IDbTable_HotLinkDetails, IDbForecastNodeId, IDbNodeId, IDbTable
  {
    private SelectionDirection _selectionDirection = SelectionDirection.Across;
    private int? _hotLinkDataSourceNodeId;
    private bool _negateData;
    private int? _targetNodeId;
    private string _tableName;
    private int? _rowIndex;
    private int? _columnIndex;
    private int? _customIndex1;
    private int? _customIndex2;
    /// <summary>
    /// The last failure from GetHotLinkValues, kept so an identical error is not raised twice.
    /// </summary>
    private Exception _exception;

    public HotLinkDataSource HotLinkDataSource
    {
      get
      {
        // With no id there is no source. Otherwise the node's entity is cast, which throws if it
        // is not a HotLinkDataSource.
        if (!this.HotLinkDataSourceNodeId.HasValue)
          return null;
        Node node = Node.GetNode(this.HotLinkDataSourceNodeId);
        return (HotLinkDataSource) node.Entity;
      }
      set
      {
        // Null is ignored. Clearing HotLinkDataSourceNodeId directly still lets its getter fall
        // back to the forecast default.
        if (value == null)
          return;
        this.HotLinkDataSourceNodeId = value.NodeId;
      }
    }

    public NodeType HotLinkDataSourceType
    {
      get
      {
        if (this.HotLinkDataSource == null)
          return default (NodeType);
        return this.HotLinkDataSource.NodeType;
      }
    }

    public int? HotLinkDataSourceNodeId
    {
      get
      {
        // When unset, the forecast's default hot-link data source is adopted. It is cached in the
        // field directly, bypassing the setter, so this getter does not save it.
        if (!this._hotLinkDataSourceNodeId.HasValue && this.Forecast.GetChild<HotLinkDataSourceCollection>().DefaultItem != null)
          this._hotLinkDataSourceNodeId = this.Forecast.GetChild<HotLinkDataSourceCollection>().DefaultItem.NodeId;
        return this._hotLinkDataSourceNodeId;
      }
      set
      {
        int? hotLinkDataSourceNodeId = this._hotLinkDataSourceNodeId;
        int? nullable = value;
        // Values are equal when they match and are both null or both non-null. An unchanged value
        // writes nothing; otherwise the new value is saved through DalriliaDb, with the expression
        // naming the property to store. The other setters follow the same pattern.
        if (hotLinkDataSourceNodeId.GetValueOrDefault() == nullable.GetValueOrDefault() && hotLinkDataSourceNodeId.HasValue == nullable.HasValue)
          return;
        this._hotLinkDataSourceNodeId = value;
        DalriliaDb.Save<int?>(() => this.HotLinkDataSourceNodeId, false);
      }
    }

    public bool NegateData
    {
      get
      {
        return this._negateData;
      }
      set
      {
        if (this._negateData == value)
          return;
        this._negateData = value;
        DalriliaDb.Save<bool>(() => this.NegateData, false);
      }
    }

    public IHotLink HotLink
    {
      get
      {
        // The parent must implement IHotLink, or the cast throws.
        return (IHotLink) this.ParentEntity;
      }
    }

    public int? SourceNodeId
    {
      get
      {
        // The link's source is the parent node, the same entity that HotLink returns.
        return this.ParentNode.Id;
      }
    }

    public Node TargetNode
    {
      get
      {
        return Node.GetNode(this.TargetNodeId);
      }
    }

    public int? TargetNodeId
    {
      get
      {
        return this._targetNodeId;
      }
      set
      {
        int? targetNodeId = this._targetNodeId;
        int? nullable = value;
        if (targetNodeId.GetValueOrDefault() == nullable.GetValueOrDefault() && targetNodeId.HasValue == nullable.HasValue)
          return;
        this._targetNodeId = value;
        DalriliaDb.Save<int?>(() => this.TargetNodeId, false);
      }
    }

    public string TableName
    {
      get
      {
        return this._tableName;
      }
      set
      {
        if (this._tableName == value)
          return;
        this._tableName = value;
        DalriliaDb.Save<string>(() => this.TableName, false);
      }
    }

    public int? RowIndex
    {
      get
      {
        return this._rowIndex;
      }
      set
      {
        int? rowIndex = this._rowIndex;
        int? nullable = value;
        if (rowIndex.GetValueOrDefault() == nullable.GetValueOrDefault() && rowIndex.HasValue == nullable.HasValue)
          return;
        this._rowIndex = value;
        DalriliaDb.Save<int?>(() => this.RowIndex, false);
      }
    }

    public int? ColumnIndex
    {
      get
      {
        return this._columnIndex;
      }
      set
      {
        int? columnIndex = this._columnIndex;
        int? nullable = value;
        if (columnIndex.GetValueOrDefault() == nullable.GetValueOrDefault() && columnIndex.HasValue == nullable.HasValue)
          return;
        this._columnIndex = value;
        DalriliaDb.Save<int?>(() => this.ColumnIndex, false);
      }
    }

    public SelectionDirection SelectionDirection
    {
      get
      {
        return this._selectionDirection;
      }
      set
      {
        if (this._selectionDirection == value)
          return;
        this._selectionDirection = value;
        DalriliaDb.Save<SelectionDirection>(() => this.SelectionDirection, false);
      }
    }

    public int? CustomIndex1
    {
      get
      {
        return this._customIndex1;
      }
      set
      {
        int? customIndex1 = this._customIndex1;
        int? nullable = value;
        if (customIndex1.GetValueOrDefault() == nullable.GetValueOrDefault() && customIndex1.HasValue == nullable.HasValue)
          return;
        this._customIndex1 = value;
        DalriliaDb.Save<int?>(() => this.CustomIndex1, false);
      }
    }

    public int? CustomIndex2
    {
      get
      {
        return this._customIndex2;
      }
      set
      {
        int? customIndex2 = this._customIndex2;
        int? nullable = value;
        if (customIndex2.GetValueOrDefault() == nullable.GetValueOrDefault() && customIndex2.HasValue == nullable.HasValue)
          return;
        this._customIndex2 = value;
        DalriliaDb.Save<int?>(() => this.CustomIndex2, false);
      }
    }

    public HotLinkDetails(ForecastEntity parent)
      : base(parent)
    {
    }

    public HotLinkDetails(Node node)
      : base(node)
    {
    }

    public virtual Derivable GetHotLinkValues()
    {
      // Without a data source there is nothing to fetch, so the result is null.
      if (this.HotLinkDataSource == null)
        return null;
      try
      {
        return this.HotLinkDataSource.GetHotLinkValues(this);
      }
      catch (Exception ex1)
      {
        // Any failure is wrapped in a HotLinkException. If its message equals the stored one, null
        // is returned; otherwise the new exception is stored and then thrown.
        Exception ex2 = new HotLinkException(this.HotLink, null, ex1);
        if (this._exception != null && this._exception.Message == ex2.Message)
          return null;
        Exception ex3;
        this._exception = ex3 = ex2;
        throw ex3;
      }
    }

    public virtual Derivable GetHotLinkForecastValues()
    {
      // Returns null in this class. Because it is virtual, a subclass can supply forecast values.
      return null;
    }

    internal bool HasChanged()
    {
      // Exceptions from GetHotLinkValues pass through; HotLink.Calculate catches the
      // HotLinkException.
      Derivable hotLinkValues = this.GetHotLinkValues();
      if (hotLinkValues != null)
      {
        // Indexes are compared from StartIndex up to but not including EndIndex. A null on one
        // side and 0 on the other counts as a change: a source null against a stored 0 returns
        // true. No values at all reports no change.
        for (int startIndex = hotLinkValues.StartIndex; startIndex < hotLinkValues.EndIndex; ++startIndex)
        {
          decimal? nullable1 = hotLinkValues[startIndex];
          decimal? nullable2 = this.HotLink.HotLinkSourceData[startIndex];
          if (nullable1.GetValueOrDefault() != nullable2.GetValueOrDefault() || nullable1.HasValue != nullable2.HasValue)
            return true;
        }
      }
      return false;
    }

    public void ResetErrorMessage()
    {
      _exception = null;
    }

    public Exception Exception
    {
      get
      {
        return this._exception;
      }
      // Set by HotLink when it catches a failed calculation.
      internal set
      {
        this._exception = value;
      }
    }
  }
}
