/*
 * A customizable record that supports what-if runs. It creates on first use and then reuses one
 * WhatIfMultiplier and one TotalWhatIfMultiplier, each bound to this record, and CalculateWhatIf
 * runs Calculator over the record's currencies with the forecast's current what-if budgets.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Xml.Serialization;

namespace Dalrilia.Model
{
    public abstract class WhatIfableRecord : CustomizableRecord, WhatIfable, INode
    {
        #region Properties

        WhatIfMultiplier _whatIfMultiplier;
        public WhatIfMultiplier WhatIfMultiplier
        {
            get
            {
                if (_whatIfMultiplier == null)
                {
                    _whatIfMultiplier = new WhatIfMultiplier(this);
                }

                return _whatIfMultiplier;
            }
        }

        TotalWhatIfMultiplier _totalWhatIfMultiplier;
        /// <summary>
        /// Typed as WhatIfMultiplier but backed by a TotalWhatIfMultiplier field, so callers get
        /// the total variant through the base type.
        /// </summary>
        public WhatIfMultiplier TotalWhatIfMultiplier
        {
            get
            {
                if (_totalWhatIfMultiplier == null)
                {
                    _totalWhatIfMultiplier = new TotalWhatIfMultiplier(this);
                }

                return _totalWhatIfMultiplier;
            }
        }

        #endregion

        #region Constructors and Destructors

        public WhatIfableRecord(ForecastEntity parent) :
            base(parent) { }

        public WhatIfableRecord(Node node) :
            base(node) { }

        #endregion

        #region WhatIf methods

        public virtual void CalculateWhatIf()
        {
            Calculator.Calculate(
                this,
                Currencies,
                Forecast.CurrentWhatIfBudgets);
        }

        #endregion
    }

}
