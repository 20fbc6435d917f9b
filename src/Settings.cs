/*
 * Banding stores rows of (amount, percentage) pairs, with column 0 as the amount and column 1 as
 * the percentage, and recalculates after every single cell write. PensionScheme is a collection
 * whose first two items are its employee and employer bandings, and it counts references through
 * the database to decide whether it can be deleted. HolidaysInYear flags days with 1 or 0.
 */
using Dalrilia.DataAccessLayer;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
  public class Banding : DataCollection<BandingPercentages>, Cloneable<Banding>
  {
    public override bool CanDelete => true;

    public override bool IsAutoNaming => false;

    public Banding(ForecastEntity parent)
      : base(parent)
    {
    }

    public Banding(Node node)
      : base(node)
    {
    }

    public void AddBanding(decimal amount = 0, decimal percentage = 0) => this.AddBandingAt(this.Count, amount, percentage);

    public void AddBandingAt(int index, decimal amount = 0, decimal percentage = 0)
    {
      // Rows from index onward shift down by one, starting from the end. For example, inserting at
      // 1 when Count is 3 copies row 2 to 3, then row 1 to 2, then writes the new pair at 1. Each
      // Set call runs Calculate, so this insert runs 2*(3-1)+2 = 6 calculations.
      for (int index1 = this.Count; index1 > index; --index1)
      {
        this.SetAmount(index1, this.GetAmount(index1 - 1));
        this.SetPercentage(index1, this.GetPercentage(index1 - 1));
      }
      this.SetAmount(index, amount);
      this.SetPercentage(index, percentage);
    }

    /// <summary>
    /// An out-of-range index returns false instead of throwing.
    /// </summary>
    public bool RemoveBandingAt(int index) => index >= 0 && index < this.Count && this.Remove(this[index]);

    public decimal GetAmount(int index) => this[index][0];

    public decimal GetPercentage(int index) => this[index][1];

    public void SetAmount(int index, decimal value)
    {
      this[index][0] = value;
      this.Calculate(true);
    }

    public void SetPercentage(int index, decimal value)
    {
      this[index][1] = value;
      this.Calculate(true);
    }

    public void Clone(Banding banding)
    {
      // Bands are re-added in ascending order, so each insert lands at Count and shifts nothing.
      this.Node.ClearChildren();
      for (int index = 0; index < banding.Count; ++index)
        this.AddBandingAt(index, banding.GetAmount(index), banding.GetPercentage(index));
    }
  }

  public class HolidaysInYear : ForecastSettingsData
  {
    public override Dalrilia.Common.InputDataUnit InputDataUnit => Dalrilia.Common.InputDataUnit.None;

    public override int EndIndex => 366;

    public override decimal DefaultValue => decimal.Zero;

    public HolidaysInYear(ForecastEntity parent)
      : base(parent)
    {
    }

    public HolidaysInYear(Node node)
      : base(node)
    {
    }

    public void AddHoliday(params int[] daysInYear)
    {
      foreach (int index in daysInYear)
        this[index] = decimal.One;
    }

    public void RemoveHoliday(params int[] daysInYear)
    {
      foreach (int index in daysInYear)
      {
        // A day is written only when it is not already zero, which avoids a redundant write for
        // days that are already clear.
        if (this[index] != decimal.Zero)
          this[index] = decimal.Zero;
      }
    }

    /// <summary>
    /// Any positive value counts as a holiday, not just 1.
    /// </summary>
    public bool IsHoliday(int dayInYear) => this[dayInYear] > decimal.Zero;
  }

  public class IncomeTaxRateBanding : Banding, Cloneable<IncomeTaxRateBanding>
  {
    public IncomeTaxRateBanding(ForecastEntity parent)
      : base(parent)
    {
    }

    public IncomeTaxRateBanding(Node node)
      : base(node)
    {
    }

    public void Clone(IncomeTaxRateBanding other) => base.Clone(other);
  }

  public class PensionScheme : EntityCollection<Banding>, Cloneable<PensionScheme>
  {
    /// <summary>
    /// A scheme cannot be deleted if it is the collection's default item or if any record node
    /// still references it.
    /// </summary>
    public override bool CanDelete => this != this.Forecast.Settings.PensionSchemeCollection.DefaultItem && this.GetReferenceNodes().Count<Node>() == 0;

    /// <summary>
    /// The bandings are found by position: item 0 is the employee banding and item 1 is the
    /// employer banding.
    /// </summary>
    public Banding EmployeeBanding => this[0];

    public Banding EmployerBanding => this[1];

    public PensionScheme(ForecastEntity parent)
      : base(parent)
    {
    }

    public PensionScheme(Node node)
      : base(node)
    {
    }

    public override bool RemoveItemAt(int index)
    {
      Banding banding = this[index];
      return this.Remove(this[index]);
    }

    public void Clone(PensionScheme pensionScheme)
    {
      base.Clone(pensionScheme);
      this.EmployeeBanding.Clone(pensionScheme.EmployeeBanding);
      this.EmployerBanding.Clone(pensionScheme.EmployerBanding);
    }

    /// <summary>
    /// Nodes are produced lazily from the record node IDs that the database returns for this
    /// scheme's node.
    /// </summary>
    internal override IEnumerable<Node> GetReferenceNodes()
    {
      foreach (int nodeId in DalriliaDb.GetRecordNodeIdsByPensionScheme(Node))
        yield return Node.GetNode(nodeId);
    }
  }
}
