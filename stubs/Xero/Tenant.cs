// Stands in for Xero.NetStandard.OAuth2.Models.Tenant from the Xero.NetStandard.OAuth2Client
// package, which is not served here. Same shape as the SDK's class: one entry of the list
// returned by Xero's GET /connections. Plain data; the property names match that JSON
// case-insensitively, so Json.NET fills them without attributes.
using System;

namespace Xero.NetStandard.OAuth2.Models
{
    public class Tenant
    {
        /// <summary>The connection id (what DELETE /connections/{id} takes).</summary>
        public Guid id { get; set; }
        public Guid? authEventId { get; set; }
        /// <summary>The organisation id sent as the xero-tenant-id header.</summary>
        public Guid TenantId { get; set; }
        public string TenantType { get; set; }
        public string TenantName { get; set; }
        public DateTime CreatedDateUtc { get; set; }
        public DateTime UpdatedDateUtc { get; set; }
    }
}
