/*
 * Defines an overheads section that takes every rule, record type and behaviour from CostsSection
 * unchanged.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Data.SqlClient;

namespace Dalrilia.Model
{
    public class OverheadsSection : CostsSection
    {
        public OverheadsSection(Forecast parent) : base(parent) { }
        public OverheadsSection(Node node) : base(node) { }                   
    }
}
