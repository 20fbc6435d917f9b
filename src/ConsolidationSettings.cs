/*
 * Forecast settings in which the default depreciation and provisions destination node ids are
 * pinned to null: reads always return null and writes are silently dropped, so neither destination
 * can be set here.
 */
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class ConsolidationSettings : ForecastSettings
    {
        #region Properties

        public override int? DefaultDepreciationDestinationNodeId
        {
            get { return null; }
            set { }
        }

        public override int? ProvisionsDestinationNodeId
        {
            get { return null; }
            set { }
        }

        #endregion

        #region Constructors

        public ConsolidationSettings(ForecastEntity parent) :
            base(parent) { }

        public ConsolidationSettings(Node node) :
            base(node) { }

        #endregion
    }
}
