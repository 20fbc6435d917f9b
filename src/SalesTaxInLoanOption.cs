/*
 * A yes/no option stored as a TaxCalculatingPosition number: selected stores InLoanBalance,
 * cleared stores OnPayment. Selecting it clears every SalesTaxOnPaymentOption among the owning
 * record's options, so that option does not stay selected alongside this one.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class SalesTaxInLoanOption : BooleanOption
	{
		#region Properties

		public override bool IsSelected
		{
			// Any stored value other than InLoanBalance, OnPayment included, reads as not
			// selected.
			get { return StoredValue == (decimal)TaxCalculatingPosition.InLoanBalance; }

			set
			{
				int wantedAsInLoanBalance = (int)TaxCalculatingPosition.InLoanBalance;

				if (value == true) // Checked
				{
					StoredValue = wantedAsInLoanBalance;

					foreach (Option option in this.Record.RecordOptions)
					{
						if (option is SalesTaxOnPaymentOption)
						{
							((BooleanOption)option).IsSelected = false;
						}
					}
				}
				else
				{
					StoredValue = (int)TaxCalculatingPosition.OnPayment; // Unchecked
				}
			}
		}

		#endregion

		#region Constructor

		public SalesTaxInLoanOption(ForecastEntity parent) :
			base(parent) { }

		public SalesTaxInLoanOption(Node node) :
			base(node) { }

		#endregion
	}
}
