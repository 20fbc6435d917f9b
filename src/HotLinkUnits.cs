/*
 * Unit-based calculation whose units come from a hot link. Before each currency and budget
 * calculation, the child HotLinkUnitSourceData is overwritten with values fetched through the
 * child HotLinkDetails. The base then computes from those values. The parameterless Calculate
 * clears the details' error first, and a HotLinkException is stored on the details instead of
 * propagating.
 */
using System;
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class HotLinkUnits : CalculateFromUnits, IHotLink, Calculatable
	{
		public HotLinkDetails HotLinkDetails { get { return this.GetChild<HotLinkDetails>(); } }


		public override IEnumerable<Option> DerivationOptions
		{
			get
			{
				yield return this.GetChild<HotLinkOption>();
			}
		}

		public InputData HotLinkSourceData { get { return this.GetChild<HotLinkUnitSourceData>(); } }

		/// <summary>
		/// Pointing Unit at the hot-linked data makes the base calculation use the copied values.
		/// </summary>
		public override InputData Unit { get { return HotLinkSourceData; } }

		public HotLinkUnits(ForecastEntity parent)
			: base(parent)
		{

		}

		public HotLinkUnits(Node node)
			: base(node)
		{

		}

		public override void Calculate(Currency currency, Budget budget)
		{
			(HotLinkSourceData).Copy(HotLinkDetails.GetHotLinkValues());
			base.Calculate(currency, budget);
		}

		/// <summary>
		/// Sets HotLinkDetails.Exception to null and calculates
		/// </summary>
		/// <param name="calculateParent"></param>
		
		public override void Calculate(bool calculateParent = true)
		{
			HotLinkDetails.ResetErrorMessage();
			try
			{
				base.Calculate(calculateParent);
			}
			catch (HotLinkException exception)
			{
				HotLinkDetails.Exception = exception;
			}
		}
	}
}
