/*
 * An empty class with only a parameterless constructor.
 */
namespace Dalrilia.Model
{
  public class DepreciationDetail
  {
    public DepreciationDetail()
    {
    }
  }
}
