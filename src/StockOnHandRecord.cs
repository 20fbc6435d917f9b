/*
 * Keeps one stock item as child budget data (units added, units on hand, units sold, cost per
 * unit, stock balance, net cost after transfer) and holds its stock component records as details,
 * pushing bank and sales tax rate ids down to them. Calculate works per currency and budget: it
 * totals the stock units of every record referencing this one, walks the periods with a running
 * unit count and running value, sets a cost per unit by one of two averaging rules, and from that
 * fills the balance and transfer values before Calculator.StockBalance finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Xml.Serialization;

namespace Dalrilia.Model
{
    public class StockOnHandRecord : CustomizableRecord, Stock, ICanImportValuesFromClipboard, IHaveStockCompoments
    {
        #region Overriden Props from Record

        public override Display Display
        {
            get { return Display.StockOnHand; }
        }

        public override bool CanChangeSalesTax
        {
            get { return true; }
        }

        public override bool CanChangeCurrency
        {
            get { return false; }
        }

        public override bool DisplayRecordDetailsFirst
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Each stock component gets the new bank id before the record stores it; the getter reads
        /// only the record's own value.
        /// </summary>
        public override int? BankNodeId
        {
            get
            {
                return base.BankNodeId;
            }
            set
            {
                foreach (StockComponentRecord comp in StockComponentCollection)
                {
                    comp.BankNodeId = value;
                }
                base.BankNodeId = value;
            }
        }

        /// <summary>
        /// Pushed down to every component the same way as BankNodeId.
        /// </summary>
        public override int? SalesTaxRateNodeId
        {
            get
            {
                return base.SalesTaxRateNodeId;
            }
            set
            {
                foreach (StockComponentRecord comp in StockComponentCollection)
                {
                    comp.SalesTaxRateNodeId = value;
                }
                base.SalesTaxRateNodeId = value;
            }
        }

        #endregion

        #region Child records
        
        public StockComponents StockComponentCollection
        {
            get { return GetChild<StockComponents>(); }
        }


        #endregion

        #region displayed Budget Data

        public override IEnumerable<BudgetData> DisplayedBudgetData
        {
            get 
            {
                return new BudgetData[]
                {
                    StockUsage, 
                    StockUnitsOnHand, 
                    StockBalance,
                    AddToStock,
                    PricePerUnit,
                };
            }
        }

        public override IEnumerable<BudgetData> MoreDisplayedBudgetData
        {
            get
            {
                return new BudgetData[]
                {
                    StockUsage, 
                    StockUnitsOnHand, 
                    StockBalance,
                    StockUnitsSold,
                    AddToStock,
                    PricePerUnit,
                    NetProfitAfterTransfer
                };
            }
        }

        public BudgetData AddToStock
        {
            get { return GetChild<TotalComponents>(); }
        }

        public BudgetData PricePerUnit
        {
            get { return GetChild<CostPerUnit>(); }
        }

        /// <summary>
        /// Eight types when the units-added data is derived from SalesUnits, adding the minus,
        /// percentage and purchases conversion variants; five otherwise.
        /// </summary>
        public IEnumerable<NodeType> AddToStockDerivationTypes
        {
            get
            {
                if (StockUsage.Derivation is SalesUnits)
                {
                    return new NodeType[]
                    {
                        NodeType.StockValueConstantValue,
                        NodeType.StockValueHotLink,
                        NodeType.StockValueTotalPurchases,
                        NodeType.StockValueUseTotalCost,
                        NodeType.StockValueTotalPurchasesMinus,
                        NodeType.StockValueTotalPurchasesPercentage,
                        NodeType.StockTotalPurchasesConversion,
                        NodeType.StockTotalPostPurchasesConversion
                    };
                }

                return new NodeType[]
                {
                    NodeType.StockValueConstantValue,
                    NodeType.StockValueHotLink,
                    NodeType.StockValueTotalPurchases,
                    NodeType.StockValueUseTotalCost,
                    NodeType.StockTotalPostPurchasesConversion
                };
            }
        }

        #endregion

        #region Implementing IRecord

        public BudgetData RecordListData { get { return StockUsage; } }

        #endregion

        public override IEnumerable<Option> RecordOptions
        {
            get
            {
                yield return GetChild<OpeningClosingStockOption>();                
            }
        }

        #region Public access to the derivations

        public BudgetData StockBalance { get { return GetChild<StockOnHand>(); } }
        public BudgetData StockUnitsSold { get { return GetChild<StockUnitsSold>(); } }
        /// <summary>
        /// Returns the StockUnitsAdd child, the units added per period; the Model.StockUsage child
        /// filled at the end of Calculate is a separate child type.
        /// </summary>
        public BudgetData StockUsage { get { return GetChild<StockUnitsAdd>(); } }
        public BudgetData StockUnitsOnHand { get { return GetChild<StockUnitsOnHand>(); } }

        public override ForecastEntity RecordDetails
        {
            get
            {
                return StockComponentCollection;
            }
        }

        public BudgetData NetProfitAfterTransfer { get { return GetChild<NetCostsLessTransferToStock>(); } }

        #endregion

        #region Constructors and Destructors

        public StockOnHandRecord(ForecastEntity parent) :
            base(parent) { }

        public StockOnHandRecord(Node node) :
            base(node) { }

        #endregion

        #region Methods

        public override void Calculate(Currency currency, Budget budget)
        {
            // Done before any of this pair's values are read or written.
            this.Forecast.ClearCalculatedResultValueCache(this.NodeId, budget.NodeId, currency.NodeId);
            
            TempValueList list0 = new TempValueList(Forecast);



            Derivable addToStock = AddToStock[currency, budget];


            Derivable closingStockValues = StockUnitsOnHand[currency, budget];
            Result closingBalances = StockBalance[currency, budget];
            Derivable usage = StockUsage[currency, budget];
            Derivable cost = PricePerUnit[currency, budget];
            Derivable sold = StockUnitsSold[currency, budget];
            Derivable profitAfterTransferToStock = NetProfitAfterTransfer[currency, budget];

            Derivable dUsageOfRecords = new TempValueList(Forecast);
            Derivable dUsageRecords = new TempValueList(Forecast);
            Derivable dAddToStockAndTransferToStock = new TempValueList(Forecast);

            Derivable dStockPeirodUsageRecords = new TempValueList(Forecast);
            Derivable dUsageComEmployee = new TempValueList(Forecast);

            dUsageOfRecords.Copy(usage);
            dAddToStockAndTransferToStock.Copy(cost);

            // Running units and running value, seeded from the opening period at index -1 with the
            // balance's sign flipped; both carry on through both period loops.
            decimal actualvalueLast = closingStockValues[-1];
            decimal actualbalanceLast = closingBalances[-1] * -1;

            // The first loop covers the forecast's first data period up to StartIndex, the second
            // StartIndex to EndIndex inclusive.
            int first = StockUnitsOnHand.StartIndex;
            int end = StockUnitsOnHand.EndIndex;

            // Gathers stock units from every referencing record. All of them count as sold; only
            // FromStockOnHand users go to the profit transfer.
            foreach (Node node in GetReferenceNodes())
            {
                if (node.Entity is IUseStockOnHandUnits)
                {
                    IUseStockOnHandUnits r = (IUseStockOnHandUnits)node.Entity;

                    Derivable usageOfRecord = new TempValueList(Forecast);
                    usageOfRecord.Copy(r.StockUnits);

                    dUsageRecords.Add(usageOfRecord);

                    if (node.Entity is FromStockOnHand)
                    {
                        dStockPeirodUsageRecords.Add(usageOfRecord);
                    }
                }
            }

            // Sold counts the units of all referencing records, FromStockOnHand or not.
            sold.Copy(dUsageRecords);

            // Closing units come from units added less units used by referencing records; periods
            // before first are overwritten in the next loop.
            closingStockValues.Copy(dUsageOfRecords.Subtract(dUsageRecords));

            // Before the input range, units move by added units and FromStockOnHand usage only,
            // the value by the stored balance, and cost is value over units to 2 places, negated,
            // or 0 with no units; a value of 500 over 100 units gives -5.
            for (int i = this.Forecast.FirstDataPeriodIndex; i < first; i++)
            {
                actualvalueLast += usage[i];

                closingStockValues[i] = dUsageOfRecords[i];

                actualbalanceLast -= StockBalance[currency, budget][i];

                if (actualvalueLast == 0)
                {
                    cost[i] = 0;
                }
                else
                {
                    cost[i] = Math.Round(actualbalanceLast / actualvalueLast, 2) * -1;
                }
                actualvalueLast -= dStockPeirodUsageRecords[i];
            }

            // Any component whose add-to-stock derivation is SubstituteStock forces the first
            // costing rule below, whatever the timing setting.
            bool substitutionRecords = false;
            foreach (StockComponentRecord comp in StockComponentCollection)
            {
                if (comp.AddToStock.Derivation.DerivationType == NodeType.SubstituteStock)
                {
                    substitutionRecords = true;
                }
            }

            decimal openingStockUnits = StockUnitsOnHand[currency, budget][-1];
            decimal openingStockBalance = StockBalance[currency, budget][-1];

            // Opening cost per unit for the GBers4 first period, not sign-flipped: a balance of
            // 500 over 100 opening units gives 5; 0 when there are no opening units, avoiding
            // division by zero.
            decimal valueMultiplier = Math.Abs(openingStockUnits) > 0.0m ? openingStockBalance / openingStockUnits : 0.0m;

            for (int i = first; i <= end; i++)
            {
                // A period's added units and add-to-stock value join the running totals before any
                // of its usage is taken off.
                actualvalueLast += usage[i];

                actualbalanceLast += addToStock[i];

                // Costs usage at this period's own average, to 6 places and negated. With 100
                // units and running value 500, cost is -5; 20 units used, all by FromStockOnHand
                // records, give a transfer of 20 × -5 × -1 = 100, leave 80 units and lower the
                // running value by 100 to 400.
                if (this.Forecast.Settings.StockOnHandCostPerUnitMonthTiming == StockOnHandCostPerUnitMonthTiming.Budgie ||
                    substitutionRecords)
                {
                    if (actualvalueLast == 0)
                    {
                        cost[i] = 0;
                    }
                    else
                    {
                        cost[i] = Math.Round(actualbalanceLast / actualvalueLast, 6) * -1;
                    }

                    profitAfterTransferToStock[i] = Math.Round(dStockPeirodUsageRecords[i] * cost[i] * -1, 6);

                    actualvalueLast -= dUsageRecords[i];
                    actualbalanceLast -= Math.Round(dUsageRecords[i] * cost[i] * -1, 6);

                    StockBalance[currency, budget][i] = Math.Round((addToStock[i] + dUsageRecords[i] * cost[i]) * -1, 6);
                }
                else if (this.Forecast.Settings.StockOnHandCostPerUnitMonthTiming == StockOnHandCostPerUnitMonthTiming.GBers4)
                {
                    if (i == first)
                    {
                        profitAfterTransferToStock[i] = Math.Round(dStockPeirodUsageRecords[i] * valueMultiplier * -1, 6);

                        if (actualvalueLast == 0)
                        {
                            cost[i] = 0;
                        }
                        else
                        {
                            // Carried units (running units less usage[i]) at the opening cost plus
                            // this period's additions, over running units. With 80 carried at 5
                            // and 20 added with addToStock -100: (-100 + 80 × 5 × -1) / 100 = -5,
                            // so cost is 5.
                            decimal BigNumber = Math.Round((addToStock[i] + (actualvalueLast - usage[i]) * valueMultiplier * -1), 6);
                            cost[i] = Math.Abs(BigNumber / actualvalueLast);
                        }

                        actualvalueLast -= dUsageRecords[i];
                        actualbalanceLast -= Math.Round(dUsageRecords[i] * valueMultiplier * -1, 6);

                        StockBalance[currency, budget][i] = Math.Round((addToStock[i] + dUsageRecords[i] * valueMultiplier) * -1, 6);
                    }
                    else
                    {
                        // cost[i - 1] comes from the previous pass through this same rule.
                        profitAfterTransferToStock[i] = Math.Round(dStockPeirodUsageRecords[i] * cost[i - 1] * -1, 6);

                        actualbalanceLast -= Math.Round(dUsageRecords[i] * cost[i - 1] * -1, 6);

                        StockBalance[currency, budget][i] = Math.Round((addToStock[i] + dUsageRecords[i] * cost[i - 1]) * -1, 6);

                        // A new average from additions plus the remaining units at the previous
                        // cost, kept positive as in the branch above.
                        if (actualvalueLast == 0)
                        {
                            cost[i] = 0;
                        }
                        else
                        {
                            decimal BigNumber = Math.Round((addToStock[i] + (actualvalueLast - usage[i]) * cost[i - 1] * -1), 6);
                            decimal smallNumber = BigNumber / actualvalueLast; 

                            cost[i] = Math.Abs(smallNumber);
                        }
                            // Taken off after the new cost is worked out, so that cost divides by
                            // units held before this period's usage.
                            actualvalueLast -= dUsageRecords[i];
                    }

                }

                // When usage empties the stock exactly, whatever running value remains moves into
                // that period's balance instead of lingering with no units.
                if (actualvalueLast == 0 && dUsageRecords[i] != 0)
                {
                    StockBalance[currency, budget][i] += actualbalanceLast;
                }

            }
            // The cost of the units sold (the profit transfer, held negative) reaches the net profit
            // as the stock usage of the other stock records does.
            GetChild<Model.StockUsage>()[currency, budget].Copy(profitAfterTransferToStock);
            // Runs last, once the Model.StockUsage child holds the transfer values and the
            // per-period balances above are set.
            Calculator.StockBalance(this, currency, budget);
        }
        #endregion
    }
}
