using System;
using System.Xml.XPath;

namespace Dalrilia.Model
{
    /// <summary>
    /// Used for  Storing a list of P&amp;L values for a given Time Period
    /// </summary>
    public class PLValues
    {
        public string externalCode { get; set; }
        public Double Total { get; set; }
    }
}
