/*
 * Option that picks one profile from the forecast settings' profile collection and shows no label
 * of its own.
 */
using System.Collections.Generic;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

using NodeType = Dalrilia.Common.NodeType;

namespace Dalrilia.Model
{
    public class SelectProfileOption : SelectEntityOption
    {

        public override IEnumerable<IDbEntity> SelectableEntities
        {
            get { return Forecast.Settings.ProfileCollection; }
        }

        public override string LocalizedLabel
        {
            get { return null; }
        }

        public override string EnglishLabel
        {
            get { return null; }
        }

        public SelectProfileOption(ForecastEntity parent) : base(parent) { }
        public SelectProfileOption(Node node) : base(node) { }

        /// <summary>
        /// The parent is recalculated as a profile data source before the base calculation runs, so
        /// it must implement IProfileDataSource or the cast throws.
        /// </summary>
        public override void Calculate(bool calculateParent = true)
        {
            ((IProfileDataSource) ParentEntity).CalculateIProfileDataSource();
            base.Calculate(calculateParent);
        }

    }
}
