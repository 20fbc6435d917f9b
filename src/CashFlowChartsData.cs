namespace Dalrilia.Model
{
    /// <summary>
    /// Base for cash-flow charts, with no behaviour of its own.
    /// </summary>
    public abstract class CashFlowChartsData : ChartReport
    {
        public CashFlowChartsData(ForecastEntity parent) : base(parent) { }

        public CashFlowChartsData(Node node) : base(node) { }
    }
}
