using Dalrilia.Common;
using Dalrilia.DatabaseDirect;
using Dalrilia.Model.Integration.Myob;
using Dalrilia.Model.Integration.Xero;
using Dalrilia.Reference;
using Node = Dalrilia.Common.Node;

namespace Dalrilia.Model.Integration
{
    /// <summary>
    /// Empty class with default internal access.
    /// </summary>
    class IntegrationSettings
    {
    }
}
