/*
 * An abstract chart report base that passes either a forecast entity or a node straight to
 * ChartReport.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public abstract class ProfitAndLossChartsData : ChartReport
	{
        public ProfitAndLossChartsData(ForecastEntity parent) : base(parent) { }
        public ProfitAndLossChartsData(Node node) : base(node) { }
	}
}
