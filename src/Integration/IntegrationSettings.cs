/*
 * Declares an empty internal settings class in the integration namespace.
 */
using Dalrilia.Common;
using Node = Dalrilia.Model.Node;

namespace Dalrilia.Model.Integration
{
    class IntegrationSettings
    {
    }
}
