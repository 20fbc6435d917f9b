/*
 * An entity selection option whose choices are the contract retention schemes in the forecast
 * settings. Both labels are null, and its Calculate override is empty and skips the base
 * calculation, whatever calculateParent says.
 */
using System.Collections.Generic;
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class SelectContractRetentionOption : SelectEntityOption
    {
        public override IEnumerable<IDbEntity> SelectableEntities
        {
            get { return Forecast.Settings.ContractRetentionSchemeCollection; }
        }

        public override string LocalizedLabel
        {
            get
            {
                return null;
            }
        }

        public override string EnglishLabel
        {
            get
            {
                return null;
            }
        }

        public SelectContractRetentionOption(ForecastEntity parent)
            : base(parent) { }

        public SelectContractRetentionOption(Node node)
            : base(node) { }

        public override void Calculate(bool calculateParent = true)
        {
        }
    }
}
