using System.Collections.Generic;

namespace Dalrilia.Common
{
  /// <summary>A sparse list indexed by any int (-1 included); an unset index reads as DefaultValue.</summary>
  public class IndexedList<T>
  {
    private readonly Dictionary<int, T> _items = new Dictionary<int, T>();

    public T DefaultValue { get; set; }

    public T this[int index]
    {
      get => _items.TryGetValue(index, out T value) ? value : DefaultValue;
      set => _items[index] = value;
    }

    public void Reset() => _items.Clear();
  }
}
