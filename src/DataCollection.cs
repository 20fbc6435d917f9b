/*
 * Base for collections of ValueList rows that can be addressed as a grid with [row, col]. Clone
 * copies each row's values from the other collection by position, which requires the other
 * collection to have at least as many rows.
 */
namespace Dalrilia.Model
{
  public abstract class DataCollection<T> : EntityCollection<T> where T : ValueList
  {
    public decimal this[int row, int col]
    {
      get => this[row][col];
      set => ((ValueList) this[row])[col] = value;
    }

    public override string DefaultName => null;

    public DataCollection(ForecastEntity parent)
      : base(parent)
    {
    }

    public DataCollection(Node node)
      : base(node)
    {
    }

    public void Clone(DataCollection<T> other)
    {
      base.Clone(other);
      for (int index = 0; index < this.Count; ++index)
        this[index].Copy(other[index]);
    }
  }
}
