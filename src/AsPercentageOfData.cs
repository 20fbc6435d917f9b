/*
 * Computes the shared percentage-of-data rule: the queried sum is multiplied by the percentage, by
 * ResultSign times the subclass's InputSign, and by the record's total what-if multiplier when
 * budget and record both allow what-ifs. The product is rounded and passed to the calculator, and
 * only the percentage is listed as an input.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public abstract class AsPercentageOfData<T>: Selectable<T> where T:BudgetData
	{
		#region Inputs
		protected abstract int InputSign { get; }

		public QueryData Sum => GetChild<QueryData>();
		public Percentages Percentage => GetChild<Percentages>();
		#endregion

		public AsPercentageOfData(ForecastEntity parent)
			: base(parent) { }

		public AsPercentageOfData(Node node)
			: base(node) { }

		public override IEnumerable<ValueList> Inputs
		{
			get
			{
				yield return Percentage;
			}
		}

		public override void Calculate(Currency currency, Budget budget)
		{
			Derivable result = new TempValueList(Sum);
			result.Multiply(Percentage).Multiply(ResultSign * InputSign);

			if (budget.IsWhatIfable && Record.IsWhatIfable)
			{
				result.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
			}

			Calculator.CalculateBudgetResult(BudgetData, currency, budget, result.RoundValues());
		}
	}
}
