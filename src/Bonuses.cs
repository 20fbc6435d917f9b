/*
 * Bonus percentages for a forecast entity, with each entry defaulting to 1. The CumulativeBonuses
 * sibling is found under the same parent, and calculation is handed to that parent.
 */
namespace Dalrilia.Model
{
  public class Bonuses : Percentages
  {
    public override decimal DefaultValue
    {
      get
      {
        return 1M;
      }
    }

    public CumulativeBonuses CumulativeBonuses
    {
      get
      {
        return this.ParentEntity.GetChild<CumulativeBonuses>();
      }
    }

    public Bonuses(ForecastEntity parent)
      : base(parent)
    {
    }

    public Bonuses(Node node)
      : base(node)
    {
    }

    public override void Calculate(bool calculateParent = true)
    {
      // A parent that does not implement IBonus gets no bonus recalculation, and the call just
      // returns.
      if (!(this.ParentEntity is IBonus))
        return;
      ((IBonus) this.ParentEntity).CalculateBonuses();
    }
  }
}
