using System.Linq;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    /// <summary>
    /// Fills a forecast with a few sales, direct cost and overhead records, so that the product
    /// can be tried on figures (Forecast.AddSampleData).
    /// </summary>
    public static class SampleData
    {
        /// <summary>
        /// Adds the sample records to the forecast's Sales, Direct Costs and Overheads sections,
        /// each with the same net amount in every period open for entry, entered as a user would
        /// set a whole row. Sections the forecast lacks are skipped, and consolidations are left
        /// as they are, since their figures come from the forecasts they consolidate.
        /// </summary>
        public static void AddSampleData(Forecast forecast)
        {
            if (forecast == null || forecast.IsConsolidation)
                return;

            CustomizableSection sales = GetSection(forecast, NodeType.SalesSection);
            AddRecord(sales, NodeType.IncomeRecord, "Product Sales", 12000m);
            AddRecord(sales, NodeType.IncomeRecord, "Service Income", 3500m);

            CustomizableSection directCosts = GetSection(forecast, NodeType.CostsSection);
            AddRecord(directCosts, NodeType.CostsRecord, "Materials", 4800m);
            AddRecord(directCosts, NodeType.CostsRecord, "Freight", 600m);

            CustomizableSection overheads = GetSection(forecast, NodeType.OverheadsSection);
            AddRecord(overheads, NodeType.CostsRecord, "Rent", 1500m);
            AddRecord(overheads, NodeType.CostsRecord, "Utilities", 350m);
            AddRecord(overheads, NodeType.CostsRecord, "Marketing", 800m);
        }

        /// <summary>
        /// The first existing section of exactly that type directly under the forecast, or null;
        /// a missing section is not created.
        /// </summary>
        private static CustomizableSection GetSection(Forecast forecast, NodeType sectionType)
        {
            Node node = forecast.Node.GetExistingChildNodesOfType(sectionType).FirstOrDefault();
            return node == null ? null : node.ForecastEntity as CustomizableSection;
        }

        /// <summary>
        /// Appends a record of the given type to the section and sets its net amount for every
        /// period from the first open one to the last.
        /// </summary>
        private static void AddRecord(CustomizableSection section, NodeType recordType, string name, decimal amountPerPeriod)
        {
            if (section == null)
                return;

            PnLRecord record = section.AddRecord(name, recordType) as PnLRecord;
            if (record == null)
                return;

            BudgetData net = record.NetProfit;
            net.SetAllFromDisplay(amountPerPeriod, net.StartIndex, net.EndIndex);
        }
    }
}
