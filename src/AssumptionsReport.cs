/*
 * Report subtype with no members of its own beyond its constructors.
 */
namespace Dalrilia.Model
{
    public class AssumptionsReport : Report
    {
        public AssumptionsReport(ForecastEntity parent) : base(parent) { }

        public AssumptionsReport(Node node) : base(node) { }
    }
}
