/*
 * Base for values entered per period under a derivation. It uses the forecast's decimal places,
 * covers periods up to the last forecast period and has no total. It takes a ForecastLocked
 * actuals mode from its budget data and exposes the enclosing derivation's ids and type. Calculate
 * only forwards to that derivation.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    /// <summary>
    /// Parent class for all input data.
    /// </summary>
    public abstract class InputData : ValueList, IDbTable_InputData
    {
        #region Properties

        /// <summary>
        /// Reports Input unless the owning budget data is ForecastLocked, in which case the lock is
        /// passed through. With no budget data it reports Input.
        /// </summary>
        public override ActualsMode ActualsMode
        {
            get
            {
                if (this.BudgetData != null && this.BudgetData.ActualsMode == ActualsMode.ForecastLocked)
                {
                    return ActualsMode.ForecastLocked;
                }
                return ActualsMode.Input;
            }
        }

        public override bool HasTotal
        {
            get { return false; }
        }

        public override int DecimalPlaces
        {
            get { return Forecast.Settings.DecimalPlaces; }
        }

        /// <summary>
        /// The last period index, so 12 periods give 11. Without a forecast it is 0.
        /// </summary>
        public override int EndIndex
        {
            get { return Forecast != null ? Forecast.NumberOfPeriods - 1 : 0; }
        }

        public abstract InputDataBase InputDataBase { get; }
        
        public abstract InputDataUnit InputDataUnit { get; }
        
        /// <summary>
        /// The "unit" as the user saw it compared to the unit in den database.
        /// </summary>
        public virtual string DisplayedUnit{
            get{return null;}
        }

        #region Derivation properties

        public Derivation Derivation
        {
            get { return GetParent<Derivation>(); }
        }

        public int? DerivationNodeId
        {
            get { return Derivation == null ? null : Derivation.NodeId; }
        }

        public int? CurrencyNodeId
        {
            get { return Derivation == null ? null : Derivation.CurrencyNodeId; }
        }

        public NodeType InputDataType
        {
            get { return NodeType; }
        }

        /// <summary>
        /// Once a derivation exists, the type is read from BudgetData, not from Derivation;
        /// otherwise it is Undefined.
        /// </summary>
        public NodeType DerivationType
        {
            get { return Derivation == null ? NodeType.Undefined : BudgetData.DerivationType; }
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent"></param>
        public InputData(ForecastEntity parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="node"></param>
        public InputData(Node node)
            : base(node)
        {
        }
        #endregion

        /// <summary>
        /// With calculateParent false nothing is calculated here, because input data has no
        /// calculation of its own and defers to its derivation.
        /// </summary>
        public override void Calculate(bool calculateParent = true)
        {
            if (calculateParent && Derivation != null){
                Derivation.Calculate(calculateParent);
            }
        }
    }
}
