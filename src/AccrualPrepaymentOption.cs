/*
 * Single-choice option offering two items, the localized labels for accrual and prepayment, read
 * once into static fields. LocalizedLabel and EnglishLabel return null for the option itself.
 */
using System.Collections.Generic;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    public class AccrualPrepaymentOption : SelectOneOption
    {
        public static readonly object Accrual = Localization.GetLocalizedLabel("Accrual");

        public static readonly object Prepayment = Localization.GetLocalizedLabel("Prepayment");

        public override string LocalizedLabel
        {
            get { return null; }
        }

        public override string EnglishLabel
        {
            get { return null; }
        }

        public override IEnumerable<object> Items
        {
            get { return new []{Accrual, Prepayment}; }
        }

        /// <summary>
        /// This is a reference comparison: it is true only when SelectedItem is the same Accrual
        /// object that Items returns.
        /// </summary>
        public bool IsAccrual
        {
            get { return SelectedItem == Accrual; }
        }

        public AccrualPrepaymentOption(ForecastEntity parent) : base(parent) { }

        public AccrualPrepaymentOption(Node node) : base(node) { }
    }
}
