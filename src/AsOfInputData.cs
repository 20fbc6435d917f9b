using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	/// <summary>
	/// Derives a line as the queried sum times a multiplier. Without a multiplier, the multiplier
	/// is 1.
	/// </summary>
	public abstract class AsOfInputData<T>: Selectable<T> where T:ValueList
	{
		#region Inputs
		public abstract InputData Multiplier { get; }
		public QueryData Sum => GetChild<QueryData>();


		/// <summary>
		/// Indicates that the Accounting Module Settings value for Decimal Places should not overriden and instead the decimal places for this var will be used instead.
		/// </summary>
		public virtual bool OverrideDecimalPlaces => false;
		#endregion

		/// <summary>
		/// Lines held negative and shown positive (costs) flip the sign, so a positive sum is held
		/// as an outflow.
		/// </summary>
		protected virtual int ResultSign
		{
			get
			{
				if (BudgetData.Values.Display == Display.NonPostableCredit)
				{
					return -1;
				}
				return 1;
			}
		}

		public override IEnumerable<ValueList> Inputs
		{
			get
			{
				yield return Multiplier;
				yield return Sum;
			}
		}

		public AsOfInputData(ForecastEntity parent)
			: base(parent) { }

		public AsOfInputData(Node node)
			: base(node) { }

		public override void Calculate(Currency currency, Budget budget)
		{
			// Only the current budget is calculated here. For any other budget this returns
			// without writing a result.
			if (Forecast.CurrentBudget != budget)
			{
				return;
			}

			Derivable multiplier;
			Derivable result;

			if (Multiplier == null)
			{
				if (OverrideDecimalPlaces)
				{
					// Keeps this line's own decimal places in place of the forecast-wide setting.
					multiplier = new TempValueList(Forecast, 1, DecimalPlaces);
					result = new TempValueList(Forecast, 1, DecimalPlaces);
				}
				else
				{
					multiplier = new TempValueList(Forecast, 1);
					result = new TempValueList(Forecast, 1);
				}
			}
			else
			{
				multiplier = new TempValueList(Multiplier);
				result = new TempValueList(Multiplier);
			}

			if (budget.IsWhatIfable && Record.IsWhatIfable)
			{
				// The what-if scaling goes onto the multiplier before it meets the sum, so the
				// result carries it once.
				multiplier.Multiply(((WhatIfable)Record).TotalWhatIfMultiplier[budget]);
			}

			result.Copy(Sum)
					.Multiply(multiplier)
					.Multiply(ResultSign);

			Calculator.CalculateBudgetResult(BudgetData, currency, budget, result.RoundValues());
		}
	}
}
