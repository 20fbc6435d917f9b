/*
 * Provides the working budgets, which depend on whether actuals have started, and builds the
 * default section layout. On opening, it initialises the system records' openings and then reloads
 * hot links. ReloadHotLinks recalculates changed hot links, collects each owning record once and
 * recalculates references from those records. Hot-link load failures are kept in
 * ExceptionsOnLoading instead of stopping the load.
 */
using System.Collections.Generic;
using System.Linq;

using static Dalrilia.Common.NodeType;

namespace Dalrilia.Model;

public class StandardForecast : Forecast, WhatIfable, INode
{
    private WhatIfMultiplier _whatIfMultiplier;
    /// <summary>
    /// Created on first access and reused afterwards; TotalWhatIfMultiplier returns this same
    /// instance.
    /// </summary>
    public WhatIfMultiplier WhatIfMultiplier => _whatIfMultiplier ?? (_whatIfMultiplier = new WhatIfMultiplier(this));
    public WhatIfMultiplier TotalWhatIfMultiplier => WhatIfMultiplier;


    public override IEnumerable<Budget> Budgets
    {
        get
        {
            // Once actuals have started the forecast works with the forecast and rolling budgets;
            // before that with the forecast budget and the current what-if budget.
            if (ActualsStarted)
            {
                yield return GetBudgetOfType(Dalrilia.Common.NodeType.ForecastBudget);
                yield return GetBudgetOfType(Dalrilia.Common.NodeType.RollingBudget);
            }
            else
            {
                yield return GetBudgetOfType(Dalrilia.Common.NodeType.ForecastBudget);
                yield return GetBudgetOfType(Dalrilia.Common.NodeType.WhatIfBudget);
            }

        }
    }

    public StandardForecast(ForecastEntity parent) : base(parent) { }
    public StandardForecast(Node node) : base(node) { }

    /// <summary>
    /// The main bank account comes first and the system records follow. OnOpenForecast calls this
    /// before ReloadHotLinks, so hot-link recalculation runs after the openings are set.
    /// </summary>
    public override void InitOpenings()
    {
        MainBankAccount.InitOpenings();
        TradeCreditorsRecord.InitOpenings();
        TradeDebtorsRecord.InitOpenings();
        SalesTaxRecord.InitOpenings();
        CapitalRecord.InitOpenings();
        RetainedEarningsRecord.InitOpenings();
        BadDebtsRecord.InitOpenings();
        ObsoleteStockRecord.InitOpenings();
        IncomeTaxProvisionRecord.InitOpenings();
        DividendRecord.InitOpenings();
        GeneralProvisionRecord.InitOpenings();
        PAYERecord.InitOpenings();
    }

    /// <summary>
    /// The new section takes the position ForecastRecordsSection currently holds. With bank
    /// accounts at 6, Factoring goes to 8 and Depreciation to 5.
    /// </summary>
    public Node AddAssumptionsSection() => AddEntityAt(Node, ForecastRecordsSection.OrderIndex, Dalrilia.Common.NodeType.AssumptionsSection, "Assumptions").Node;
    public Node AddFactoringSection() => AddEntityAt(Node, BankAccountsSection.OrderIndex + 2, Dalrilia.Common.NodeType.FactoringSection, "Factoring").Node;
    public Node AddDepreciationSection() => AddEntityAt(Node, BankAccountsSection.OrderIndex - 1, Dalrilia.Common.NodeType.DepreciationSection, "Depreciation").Node;

    /// <summary>
    /// Sections are created in this order, each attached to the forecast through its constructor.
    /// The bank accounts section is built inline as the parent of the main bank account record.
    /// </summary>
    internal override void InitSections()
    {
        new SalesSection(this) { Name = "Sales" };
        new CostsSection(this) { Name = "Direct Costs" };
        new OverheadsSection(this) { Name = "Overheads" };
        new DepreciationSection(this) { Name = "Depreciation" };
        new OtherIncomeSection(this) { Name = "Other Income" };
        new ExtraOrdinarySection(this) { Name = "Extra Ordinary" };

        new MainBankAccountRecord(new BankAccountsSection(this) { Name = "Bank Accounts" })
        { Name = "Main Bank Account" };

        new FixedAssetsSection(this) { Name = "Fixed Assets" };
        new FactoringSection(this) { Name = "Factoring" };
        new LoansSection(this) { Name = "Loans" };
        new OtherAssetsLiabilitiesSection(this) { Name = "Other Assets/Liabilities" };
        new JournalSection(this) { Name = "Journals" };
        new CapitalAccountsSection(this) { Name = "Capital Accounts" };
        new MemoRecordsSection(this) { Name = "Memo Records" };
        new AssumptionsSection(this) { Name = "Assumptions" };
        new ForecastRecordsSection(this) { Name = "Forecast Records" };
    }

    internal override void OnOpenForecast()
    {
        InitOpenings();
        ReloadHotLinks();
    }
    public override void RefreshAllHotlinks()
    {
        ReloadHotLinks();
        CalculateAllSystemRecords(forceRecalc: false);
    }

    /// <summary>
    /// Recalculates the system records on a background task, then each record whose node type sorts
    /// below CustomType, standard folders excepted. A record that throws is passed over and the
    /// loop continues. Setting _killBackground stops the loop after a successfully calculated
    /// record and clears the flag for the next run.
    /// </summary>
    private void InitCalculationInBackground()
    {
        RunBackgroundTask(() =>
        {
            CalculateAllSystemRecords(forceRecalc: false);
            // ToArray fixes the set of nodes before any record is calculated.
            foreach (Node node in Records.Where(n => n.NodeType < CustomType && n.NodeType != StandardFolder).ToArray())
            {
                try
                {
                    ((Record)node.Entity).Calculate();
                    if (_killBackground)
                    {
                        _killBackground = false;
                        break;
                    }

                }
                catch { }
            }
        });
    }

    /// <summary>
    /// Returns true only when at least one changed hot link calculated without a HotLinkException
    /// and references were recalculated.
    /// </summary>
    private bool ReloadHotLinks()
    {
        List<Record> recordsToRecalc = new List<Record>();

        //When forecast is read into memory, at start up, reload all the HotLinks
        foreach (Node hlnode in Node.GetNodesOfType(NodeId, Dalrilia.Common.NodeType.HotLink, Dalrilia.Common.NodeType.HotLinkUnits))
        {
            try
            {
                // Only changed hot links are recalculated together with their parent. Each owning
                // record is listed once, so a record with several changed links gets a single
                // CalculateReferences call. A HotLinkException is recorded and the next link is
                // tried.
                if (((IHotLink)hlnode.ForecastEntity).HotLinkDetails.HasChanged())
                {
                    ((IHotLink)hlnode.ForecastEntity).Calculate(calculateParent: true);
                    if (!recordsToRecalc.Contains(hlnode.ForecastEntity.Record))
                        recordsToRecalc.Add(hlnode.ForecastEntity.Record);
                }
            }
            catch (HotLinkException ex)
            {
                ExceptionsOnLoading.Add(ex);
            }
        }

        if (recordsToRecalc.Count > 0)
        {
            foreach (Record record in recordsToRecalc)
                Calculator.CalculateReferences(record.Node);
            return true;
        }

        return false;
    }
}
