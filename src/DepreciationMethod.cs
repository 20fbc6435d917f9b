/*
 * Common base for depreciation derivations. It offers the depreciation-percentage entry as its one
 * option and declares no input lists. Calculation goes to the calculator with this method's node
 * type, the currency and the budget.
 */
namespace Dalrilia.Model
{
  public abstract class DepreciationMethod : Derivation
  {
    public override System.Collections.Generic.IEnumerable<Option> DerivationOptions
    {
      get
      {
        yield return DepreciationPercentageEntry;
      }
    }

    public DepreciationPercentageEntry DepreciationPercentageEntry
    {
      get
      {
        return this.GetChild<DepreciationPercentageEntry>();
      }
    }

    public override System.Collections.Generic.IEnumerable<ValueList> Inputs
    {
      get
      {
        yield break;
      }
    }

    public Depreciable Depreciable
    {
      get
      {
        return (Depreciable) this.Record;
      }
    }

    public DepreciationMethod(ForecastEntity parent)
      : base(parent)
    {
    }

    public DepreciationMethod(Node node)
      : base(node)
    {
    }

    public override void Calculate(Currency currency, Budget budget)
    {
      // Goodwill records use their own CalculateDepreciation overload. Any other record goes
      // through the Depreciable cast, which throws if the record is not a Depreciable.
      if (this.Record is GoodwillRecord)
        Calculator.CalculateDepreciation((GoodwillRecord) this.Record, this.NodeType, currency, budget);
      else
        Calculator.CalculateDepreciation(this.Depreciable, this.NodeType, currency, budget);
    }
  }
}
