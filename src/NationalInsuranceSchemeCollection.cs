/*
 * A pension scheme collection with no members of its own, distinct only by its type.
 */
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class NationalInsuranceSchemeCollection : PensionSchemeCollection
	{
		#region Constructors

		public NationalInsuranceSchemeCollection(ForecastEntity parent) :
			base(parent) { }

		public NationalInsuranceSchemeCollection(Node node) :
			base(node) { }

		#endregion
	}
}
