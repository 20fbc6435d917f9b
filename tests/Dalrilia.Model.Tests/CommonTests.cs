/*
 * Checks shared building blocks without a database: the numeric layout of NodeType, that no entity
 * class is reached through an alias value, the shared Frequency instances and their ordering, and
 * IndexedList's reads of slots never written.
 */
using System;
using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  public class CommonTests
  {
    [Fact]
    public void NodeTypeCategoriesKeepTheTreeDepthOrder()
    {
      // Categories are multiples of 10000 and the model searches down the tree in this order.
      NodeType[] depth = { NodeType.Forecast, NodeType.Section, NodeType.Folder, NodeType.Record, NodeType.ShortcutFolder, NodeType.BudgetData, NodeType.Derivation };
      // Every category is a whole multiple of 10000, so the remainder of each must be 0.
      Assert.All(depth, t => Assert.Equal(0, (int)t % 10000));
      // Zip pairs each type with the one before it, so every pair must be true and the sequence
      // strictly rising.
      Assert.All(depth.Skip(1).Zip(depth, (deeper, upper) => deeper > upper), Assert.True);
      Assert.Equal(NodeType.Record, NodeType.GenericRecord);
      Assert.InRange((int)NodeType.StandardFolder, 50001, (int)NodeType.CustomType - 1);
      Assert.True(NodeType.ProfitAndLossRecord > (NodeType)51000);
    }

    [Fact]
    public void NoEntityClassNameSharesItsValue()
    {
      // An entity is found by the name of its NodeType, so a class's member must not be an alias.
      var values = Enum.GetNames(typeof(NodeType)).GroupBy(n => (int)Enum.Parse(typeof(NodeType), n));
      // Alias names that are tree categories are excluded; of the rest, only those with a class of
      // that name in the model assembly count, since Type.GetType returns null when none exists.
      var shared = values.Where(g => g.Count() > 1).SelectMany(g => g)
        .Where(n => n != "Forecast" && n != "Section" && n != "Record" && n != "BudgetData" && n != "Folder")
        .Where(n => Type.GetType("Dalrilia.Model." + n + ", Dalrilia.Model") != null);
      Assert.Empty(shared);
    }

    [Fact]
    public void FrequencyIsStoredAndComparedByItsSharedInstance()
    {
      // FromValue must hand back the very same instance, not an equal copy.
      Assert.Same(Frequency.Quarterly, Frequency.FromValue(Frequency.Quarterly.Value));
      Assert.True(Frequency.Annually.IsLessFrequentThan(Frequency.Monthly));
      Assert.True(Frequency.Monthly.IsMoreFrequentThan(Frequency.Quarterly));
      Assert.Equal(12, Frequency.Monthly.FrequencyPerYear);
    }

    [Fact]
    public void IndexedListReadsUnsetSlotsAsTheDefault()
    {
      var list = new IndexedList<decimal> { DefaultValue = 5m };
      // Index -1 reads the default 5 before any write, so the += stores 6.
      list[-1] += 1m;
      Assert.Equal(6m, list[-1]);
      // Index 12 was never written and still reads the default.
      Assert.Equal(5m, list[12]);
      list.Reset();
      Assert.Equal(5m, list[-1]);
    }
  }
}
