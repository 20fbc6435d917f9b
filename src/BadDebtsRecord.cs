/*
 * Models bad-debt provisioning on top of the shared provisioning calculation. After the base pass,
 * it recomputes net provisioning for actual periods and resets the tax write-off. Then it
 * recalculates the records of every TaxCodeonWriteOffs node, followed by the sales tax and trade
 * debtors records and their dependants. Calculate must call base.Calculate first, because the
 * later steps read the values it derives.
 */
using Dalrilia.Common;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public class BadDebtsRecord : ProvisioningRecord
    {
        public override IEnumerable<NodeType> NewProvisionDerivationTypes
        {
            get
            {
                yield return NodeType.AsPercentageOfTradeDebtors;
                yield return NodeType.CurrentPeriodBadDebts;
                yield return NodeType.PercentageOfTradeDebtors;
            }
        }
        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                yield return NewProvisioning;
                yield return WriteOff;
                yield return NetProvisioning;
            }
        }
        public override BudgetData WriteOff { get { return GetChild<BadDebtsWriteOff>(); } }
        public BudgetData TaxWriteOff { get { return GetChild<TaxWriteOff>(); } }

        public BadDebtsRecord(ForecastEntity parent) : base(parent) { }
        public BadDebtsRecord(Node node) : base(node) { }
        public override void Calculate(Currency currency, Budget budget)
        {
            base.Calculate(currency, budget);

            SalesTaxRate rate = Node.GetNode(Forecast.Settings.SalesTaxRateCollection.DefaultItem.NodeId).Entity as SalesTaxRate;

            // Covers actual periods only, from FirstDataPeriodIndex up to and including
            // CurrentActualsIndex. For example, with first data index 0 and actuals index 2,
            // periods 0, 1 and 2 each get new provision minus write-off.
            for (int i = NewProvisioning.Forecast.CurrentActualsIndex + 1, r = NewProvisioning.Forecast.FirstDataPeriodIndex; r < i; r++)
                NetProvisioning[currency, budget][r] = NewProvisioning[currency, budget][r] - WriteOff[currency, budget][r];

            // Tax write-off is reset before each TaxCodeonWriteOffs node's record recalculates.
            TaxWriteOff[currency, budget].Reset();
            foreach (Node originSalesTaxNode in Forecast.Node.GetNodesOfType(NodeType.TaxCodeonWriteOffs))
            {
                originSalesTaxNode.ForecastEntity.Record.Calculate(currency, budget);
            }
            // NeedsToCalculate is raised around each dependent recalculation and cleared
            // afterwards. Sales tax runs first, then trade debtors.
            Forecast.SalesTaxRecord.NeedsToCalculate = true;
            Forecast.SalesTaxRecord.CalculateInclDependants();
            Forecast.SalesTaxRecord.NeedsToCalculate = false;
            Forecast.TradeDebtorsRecord.NeedsToCalculate = true;
            Forecast.TradeDebtorsRecord.CalculateInclDependants();
            Forecast.TradeDebtorsRecord.NeedsToCalculate = false;
        }

    }
}
