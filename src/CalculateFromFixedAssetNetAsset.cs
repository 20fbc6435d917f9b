/*
 * A yes/no option displayed with the localized "Calculate As Balance" label; it adds no state or
 * logic beyond BooleanOption and its two constructors.
 */
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class CalculateFromFixedAssetNetAsset : BooleanOption
	{
		public override string LocalizedLabel { get { return Localization.GetLocalizedLabel("Calculate As Balance"); } }

		#region Constructors
		public CalculateFromFixedAssetNetAsset(ForecastEntity parent) :
			base(parent) { }

		public CalculateFromFixedAssetNetAsset(Node node) :
			base(node) { }
		#endregion
	}
}
