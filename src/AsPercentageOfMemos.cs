/*
 * Percentage of memo lines, with input sign 1, so memo values keep their sign.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class AsPercentageOfMemos: AsPercentageOfData<Memo>
	{
		protected override int InputSign => 1;

		public AsPercentageOfMemos(ForecastEntity parent)
			: base(parent)
		{ }

		public AsPercentageOfMemos(Node node)
			: base(node)
		{ }
	}
}
