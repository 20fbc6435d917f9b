/*
 * Derives a due line by passing its invoices, balance and days input, together with the receivable
 * invoice allocation method, to the calculator's days-credit routine. The derived data must be
 * both Dueable and ReceivableBudgetData, or the casts throw.
 */
using System.Collections.Generic;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class DaysCredit : Derivation
	{
		/// <summary>
		/// Cached on first read; while GetChild returns null, the lookup repeats.
		/// </summary>
		private Days _days = null;

		public virtual Derivable Days
		{
			get
			{
				if (_days == null)
				{
					_days = GetChild<Days>();
				}
				return _days;
			}
		}

		public override IEnumerable<ValueList> Inputs
		{
			get
			{
				yield return (ValueList)Days;
			}
		}

		public DaysCredit(ForecastEntity parent)
			: base(parent)
		{ }

		public DaysCredit(Node node)
			: base(node)
		{ }

		public override void Calculate(Currency currency, Budget budget)
		{
			Calculator.DaysCredit(BudgetData[currency, budget], ((Dueable)BudgetData).Invoice[currency, budget], ((Dueable)BudgetData).Balance[currency, budget], Days, null, ((ReceivableBudgetData)BudgetData).InvoicesAllocationMethod);
		}
	}
}
