/*
 * Percentage profile over payment buckets instead of forecast periods, kept summing to 1. The
 * bucket count comes from the settings. Every write through the indexer runs TotalTo100 to
 * rebalance the other buckets. New profiles on gross payments or receipts start from the settings'
 * default profiles.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
  public class PaymentProfile : Percentages
  {
    public override ActualsMode ActualsMode
    {
      get
      {
        return ActualsMode.None;
      }
    }

    public override int StartIndex
    {
      get
      {
        return 0;
      }
    }

    public override int EndIndex
    {
      get
      {
        return this.Forecast.Settings.PaymentProfileBuckets.Value - 1;
      }
    }

    public override IIndex<Period> Periods
    {
      get
      {
        return this.Forecast.PaymentProfilePeriods;
      }
    }

    public override bool HasTotal
    {
      get
      {
        return true;
      }
    }

    public override bool AllowSetAllEntry
    {
      get
      {
        return false;
      }
    }

    public override bool AllowTotalEntry
    {
      get
      {
        return false;
      }
    }

    public override bool AllowNegativeEntry
    {
      get
      {
        return false;
      }
    }

    public override int DecimalPlaces
    {
      get
      {
        return 0;
      }
    }

    public override decimal this[int index]
    {
      get
      {
        return base[index];
      }
      set
      {
        base[index] = value;
        // The edited index is passed so rebalancing prefers to adjust other buckets.
        this.TotalTo100(index);
      }
    }

    public PaymentProfile(ForecastEntity parent)
      : base(parent)
    {
    }

    public PaymentProfile(Node node)
      : base(node)
    {
    }

    /// <summary>
    /// Reads every bucket, then trims an excess or fills a shortfall so the values add up to 1. It
    /// writes back through base so that rebalancing does not trigger itself.
    /// </summary>
    private void TotalTo100(int editedRowIndex)
    {
      int bucketCount = this.Forecast.Settings.PaymentProfileBuckets.Value;
      int earlyBucketCount = this.Forecast.Settings.PaymentProfileEarlyBuckets.Value;
      decimal[] values = new decimal[bucketCount];
      decimal total = 0M;
      for (int i = 0; i < bucketCount; ++i)
      {
        values[i] = this[i];
        total += values[i];
      }
      // Over 1: the excess comes off the first non-zero bucket, or off the last non-zero one if
      // the first was just edited, and this repeats if that bucket could not absorb it all. For
      // example, [0.5, 0.3, 0.4] after editing bucket 2 totals 1.2, so bucket 0 drops to 0.3.
      while (total > 1.00M)
      {
        int index = 0;
        while (index < bucketCount && values[index] == 0M)
          ++index;
        if (index > bucketCount)
          throw new System.InvalidProgramException("In a PaymentProfile, a non-zero value could not be found when the Profile values added to a number greater than 100.");
        if (editedRowIndex == index)
        {
          index = bucketCount - 1;
          while (index >= 0 && values[index] == 0M)
            --index;
        }
        decimal excess = total - 1.00M;
        if (values[index] >= excess)
          values[index] -= excess;
        else
          values[index] = 0M;
        total = 0M;
        foreach (decimal value in values)
          total += value;
      }
      // Under 1: the shortfall goes to the bucket after the last non-zero one, or to that bucket
      // itself if it is final. If that bucket is the edited one, the shortfall goes to the first
      // non-zero bucket instead, and it goes to the early-bucket index when all buckets are zero.
      // For example, [0.6, 0.2, 0, 0] after editing bucket 0 totals 0.8, so bucket 2 gets 0.2.
      if (total < 1.00M)
      {
        int index = bucketCount - 1;
        while (index >= 0 && values[index] == 0M)
          --index;
        if (index < 0)
          index = earlyBucketCount;
        else if (index < bucketCount - 1)
          ++index;
        if (editedRowIndex == index)
        {
          index = 0;
          while (index < bucketCount && values[index] == 0M)
            ++index;
        }
        if (index == bucketCount)
          index = earlyBucketCount;
        values[index] += 1.00M - total;
      }
      for (int i = 0; i < bucketCount; ++i)
        base[i] = values[i];
    }

    protected override void EntityCreated()
    {
      if (this.BudgetData is GrossPayments || this.BudgetData is GrossPaymentsGrouped)
      {
        this.Copy(Forecast.Settings.ParameterDefaultsPaymentsProfile);
      }
      else if (this.BudgetData is GrossReceipts || this.BudgetData is GrossReceiptsGrouped)
      {
        this.Copy(Forecast.Settings.ParameterDefaultsReceiptsProfile);
      }
    }
  }
}
