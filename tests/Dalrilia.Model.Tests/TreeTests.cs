/*
 * Checks that tree nodes keep their changes through a cache drop: a renamed folder, a forecast
 * description, the entity type and the deletion of a whole forecast whose records select one
 * another. It also checks that moving, indenting, outdenting and reparenting records keep sibling
 * order and that this order is saved. Database.DropCaches between steps makes the following reads
 * come from storage rather than from objects in memory.
 */
using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  /// <summary>
  /// Tests in the "Database" collection run one at a time, as they share the database and its
  /// caches.
  /// </summary>
  [Collection("Database")]
  public class TreeTests
  {
    [Fact]
    public void NodesAreSavedRenamedReadBackAndDeletedAsASubtree()
    {
      var forecast = new StandardForecast((ForecastEntity)null);
      Folder folder = ((CostsSection)forecast.Sections.First(s => s.Entity is CostsSection).Entity).AddFolder("Vehicles");
      // Ids are taken now because the nodes are fetched again by id once the caches are dropped.
      int forecastId = forecast.NodeId.Value, folderId = folder.NodeId.Value;
      folder.Node.Name = "Vans";
      forecast.Node.Description = "Five year plan";

      Database.DropCaches();

      Node reread = Node.GetNode(folderId);
      Assert.Equal("Vans", reread.Name);
      Assert.IsType<Folder>(reread.Entity);
      Assert.Equal("Five year plan", Node.GetNode(forecastId).Description);
      Assert.Contains(Node.ROOT.Children, n => n.Id == forecastId);
      // The root keeps the server and login but not the password.
      Assert.Null(Node.ROOT.Custom3);

      // A record that another's derivation selects goes with the forecast.
      var sales = (SalesSection)forecast.Sections.First(s => s.Entity is SalesSection).Entity;
      var spares = (PnLRecord)sales.AddRecord("Spares");
      var widgets = (PnLRecord)sales.AddRecord("Widgets");
      spares.NetProfit.DerivationType = NodeType.AsPercentageOfSales;
      ((AsPercentageOfSales)spares.NetProfit.Derivation).Selection.GetReferenceTo(widgets.Node).IsSelected = true;
      Node.GetNode(forecastId).ForecastEntity.Delete();
      Assert.DoesNotContain(Node.ROOT.Children, n => n.Id == forecastId);
      // Checking both before and after the cache drop shows the delete took effect in memory and
      // in storage.
      Database.DropCaches();
      Assert.DoesNotContain(Node.ROOT.Children, n => n.Id == forecastId);
    }

    [Fact]
    public void RecordsMoveUpIndentOutdentAndChangeParentAndKeepTheirOrder()
    {
      var forecast = new StandardForecast((ForecastEntity)null);
      var sales = (SalesSection)forecast.Sections.First(s => s.Entity is SalesSection).Entity;
      Record a = sales.AddRecord("A"), b = sales.AddRecord("B");
      Folder folder = sales.AddFolder("F");
      // Only record and folder children are listed, so other children of a section don't appear in
      // the order.
      string Order(Node parent) => string.Join(",", parent.Children.Where(n => n.Entity is Record || n.Entity is Folder).Select(n => n.Name));
      Assert.Equal("F,A,B", Order(sales.Node));

      a.Node.MoveUp();
      Assert.Equal("A,F,B", Order(sales.Node));
      // Indenting puts the record into the sibling below it (a folder not shown yet), outdenting puts it back after that sibling.
      a.Node.LevelDown();
      Assert.Equal("F,B", Order(sales.Node));
      Assert.Equal("A", Order(folder.Node));
      Assert.True(a.Node.CanLevelUp);
      a.Node.LevelUp();
      Assert.Equal("F,A,B", Order(sales.Node));

      Assert.Equal(new[] { sales.Node, folder.Node }, b.Node.GetValidParents());
      Folder other = sales.AddFolder("G");
      b.Node.MoveRecordTo(other.Node);
      Assert.Equal("B", Order(other.Node));
      Database.DropCaches();
      // Children[0] is folder G, which the reloaded order G,F,A puts first.
      Node section = Node.GetNode(sales.NodeId), reread = section.Children[0];
      Assert.Equal("G,F,A", Order(section));
      Assert.Equal("B", Order(reread));
    }
  }
}
