// Stands in for Xero.NetStandard.OAuth2.Token.IXeroToken from the Xero.NetStandard.OAuth2Client
// package, which is not served here. Same members as the SDK's interface (src/XeroToken.cs
// implements exactly these).
using System;
using System.Collections.Generic;
using Xero.NetStandard.OAuth2.Models;

namespace Xero.NetStandard.OAuth2.Token
{
    public interface IXeroToken
    {
        List<Tenant> Tenants { get; set; }
        string AccessToken { get; set; }
        string RefreshToken { get; set; }
        string IdToken { get; set; }
        DateTime ExpiresAtUtc { get; set; }
    }
}
