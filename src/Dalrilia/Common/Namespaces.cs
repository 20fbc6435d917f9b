// Namespaces that files of the model import, with nothing used from them yet.
namespace Dalrilia.Common.TaskScheduler
{
  internal static class NamespaceMarker { }
}

namespace Dalrilia.Common.Interfaces
{
  internal static class NamespaceMarker { }
}
