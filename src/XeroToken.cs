/*
 * A plain holder for the Xero.NetStandard.OAuth2 IXeroToken interface: tenants, access, refresh
 * and id tokens, and the UTC expiry time, all freely settable.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Xero.NetStandard.OAuth2.Token;
using Xero.NetStandard.OAuth2.Models;

namespace Dalrilia.Model
{
    class XeroToken : IXeroToken
    {
        public List<Tenant> Tenants { get; set;}
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string IdToken { get; set; }
        public DateTime ExpiresAtUtc { get; set; }
    }
}
