namespace Dalrilia.Common
{
  /// <summary>The cash flow derivations that regions name as their defaults.</summary>
  public static class CashFlowType
  {
    public const NodeType VatPaymentQuarterly = NodeType.QuarterlyTo;
  }
}
