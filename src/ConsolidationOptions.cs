/*
 * Holds the consolidation type for a forecast entity and saves it through DalriliaDb only when the
 * assigned value differs from the stored one.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System.Linq.Expressions;

namespace Dalrilia.Model
{
    public class ConsolidationOptions : ForecastEntity, IDbTable_ConsolidationOptions
    {
        private ConsolidationType _consolidationType;

        public ConsolidationOptions(ForecastEntity parent)
            : base(parent)
        {
        }

        public ConsolidationOptions(Node node)
            : base(node)
        {
        }

        public ConsolidationType ConsolidationType
        {
            get { return _consolidationType; }
            set
            {
                // Assigning the current value returns early, so repeated assignments cause no
                // database write; otherwise the field is updated before the property is handed to
                // Save as a lambda.
                if (_consolidationType == value)
                {
                    return;
                }
                _consolidationType = value;
                DalriliaDb.Save(() => ConsolidationType);
            }
        }
    }
}
