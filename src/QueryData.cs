/*
 * Read-only input data whose per-period values are summed from the database over the nodes
 * selected in its derivation. Labels and decimal places come from that ISelectable derivation.
 * Value and total entry are disabled, and the indexer setter discards assignments.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq;

namespace Dalrilia.Model
{
    /// <summary>
    /// User defined query input data class.
    /// </summary>
    public class QueryData : InputData
    {
        #region Properties

        public override InputDataBase InputDataBase
        {
            get { return InputDataBase.Balance; }
        }

        public override InputDataUnit InputDataUnit
        {
            get { return InputDataUnit.None; }
        }

        public override bool AllowValueEntry
        {
            get { return false; }
        }

        public override bool AllowTotalEntry
        {
            get { return false; }
        }

        public override int DecimalPlaces
        {
            get { return Selectable.DecimalPlaces; }
        }

        public override string EnglishLabel
        {
            get
            {
                return Localization.GetEnglishLabel(Selectable.DataNodeType);
            }
        }

        public override string LocalizedLabel
        {
            get
            {
                return Localization.GetLocalizedLabel(Selectable.DataNodeType);
            }
        }

        /// <summary>
        /// The derivation must implement ISelectable; otherwise this cast throws.
        /// </summary>
        public ISelectable Selectable
        {
            get { return (ISelectable)Derivation; }
        }

        public override decimal this[int index]
        {
            get
            {
                // Under SalesUnits the sum is taken in the record's own currency and returned
                // unconverted. Otherwise it is summed in the forecast's local currency and
                // multiplied by the record currency's value for the same period, e.g. 200 × 1.5
                // gives 300. Both branches always query the current budget.
                if (ParentEntity is SalesUnits)
                {
                    return DalriliaDb.GetSumOfDataType( IsConsolidation, index, Selectable.SelectedNodeIds.ToArray(), Record.Currency.NodeId, null, null, Forecast.CurrentBudget.NodeId, Selectable.DataNodeType);
                }
                else
                {
                    return DalriliaDb.GetSumOfDataType( IsConsolidation, index, Selectable.SelectedNodeIds.ToArray(), Forecast.LocalCurrency.NodeId, null, null, Forecast.CurrentBudget.NodeId, Selectable.DataNodeType) * Record.Currency[index];
                }
            }
            // Writes are ignored, so values only ever come from the query.
            set { }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public QueryData(ForecastEntity parent) : base(parent) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public QueryData(Node node) : base(node) {}
        #endregion
    }
}
