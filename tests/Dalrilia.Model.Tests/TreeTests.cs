using System.Linq;
using Dalrilia.Common;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class TreeTests
  {
    [Fact]
    public void NodesAreSavedRenamedReadBackAndDeletedAsASubtree()
    {
      var forecast = new StandardForecast((ForecastEntity)null);
      Folder folder = ((CostsSection)forecast.Sections.First(s => s.Entity is CostsSection).Entity).AddFolder("Vehicles");
      int forecastId = forecast.NodeId.Value, folderId = folder.NodeId.Value;
      folder.Node.Name = "Vans";
      forecast.Node.Description = "Five year plan";

      Database.DropCaches();

      Node reread = Node.GetNode(folderId);
      Assert.Equal("Vans", reread.Name);
      Assert.IsType<Folder>(reread.Entity);
      Assert.Equal("Five year plan", Node.GetNode(forecastId).Description);
      Assert.Contains(Node.ROOT.Children, n => n.Id == forecastId);

      Node.GetNode(forecastId).ForecastEntity.Delete();
      Database.DropCaches();
      Assert.DoesNotContain(Node.ROOT.Children, n => n.Id == forecastId);
    }
  }
}
