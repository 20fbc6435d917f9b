/*
 * A percentage profile over the retention payment periods whose cells are kept summing to 1. Each
 * write through the indexer is followed by TotalTo100, which trims or tops up other cells.
 * EntityCreated sets the first cell to 100, and entry is limited to single non-negative cells.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;
using System;
using System.Linq;

namespace Dalrilia.Model
{
    public class RetentionPaymentProfile : Percentages
    {
        public override ActualsMode ActualsMode => ActualsMode.EnterAllActuals;

        public override int StartIndex => 0;

        public override int EndIndex => Forecast.Periods.Count() - 1;

        public override IIndex<Period> Periods => Forecast.RetentionPaymentProfilePeriods;

        public override bool HasTotal => true;

        public override bool AllowSetAllEntry => false; //this prevents the user from typing a percentage into the profile, forcing them
        //to input a figure and then edit individual cells in the profile

        public override bool AllowTotalEntry => false;
        public override bool AllowNegativeEntry => false;

        public override int DecimalPlaces => 0; // there's an assumption that this profile's total will equal 100%.
        //If it's for example 0.01%/0.01%, then it won't be. So just use percentage with no decimals.

        public RetentionPaymentProfile(ForecastEntity parent)
            : base(parent)
        {
        }

        public RetentionPaymentProfile(Node node)
            : base(node)
        {
        }

        public override decimal this[int index]
        {
            get
            {
                return base[index];
            }

            set
            {
                base[index] = value;
                TotalTo100(index);
            }
        }

        /// <summary>
        /// Works on a copy of the cells, compares the total with 1M, and writes every cell back
        /// through base, so the overridden setter does not run TotalTo100 again.
        /// </summary>
        void TotalTo100(int editedRowIndex)
        {
            int cellCount = Forecast.Periods.Count();
            int firstNonZeroRowIndex = 0;

            decimal[] values = new decimal[cellCount];

            decimal total = 0;
            for (int i = 0; i < cellCount; i++)
            {
                total += values[i] = this[i];
            }
            // Over 1: takes the excess from the first non-zero cell, or from the last non-zero
            // cell when the first is the one just edited; e.g. [0.5, 0.3, 0.4] with cell 2 edited
            // loses 0.2 from cell 0, giving [0.3, 0.3, 0.4].
            while (total > 1M)
            {
                int y = 0;
                while (y < cellCount && values[y] == 0M)
                {
                    y++;
                }
                if (y > cellCount)
                {
                    throw new InvalidProgramException("In a PaymentProfile, a non-zero value could not be found when the Profile values added to a number greater than 100.");
                }
                if (editedRowIndex == y)
                {
                    y = cellCount - 1;
                    while (y >= 0 && values[y] == 0M)
                    {
                        y--;
                    }
                }
                decimal subtractAmount = total - 1M;
                // A cell never goes below zero; if it holds less than the excess it is zeroed, and
                // the loop runs again on the new total.
                if (values[y] >= subtractAmount)
                {
                    values[y] -= subtractAmount;
                }
                else
                {
                    values[y] = 0M;
                }
                total = 0M;
                for (int i = 0; i < cellCount; i++)
                {
                    total += values[i];
                }
            }
            // Under 1: the shortfall goes to the cell after the last non-zero one, or to the first
            // non-zero cell when that is the edited cell; e.g. [0.5, 0.2, 0] with cell 1 edited
            // becomes [0.5, 0.2, 0.3].
            if (total < 1M)
            {
                int y = cellCount - 1;
                while (y >= 0 && values[y] == 0M)
                {
                    y--;
                }
                // If every cell is zero, the whole shortfall goes to cell 0.
                if (y < 0)
                {
                    y = firstNonZeroRowIndex;
                }
                else if (y < cellCount - 1)
                {
                    y++;
                }
                if (editedRowIndex == y)
                {
                    y = 0;
                    while (y < cellCount && values[y] == 0M)
                    {
                        y++;
                    }
                }
                if (y == cellCount)
                {
                    y = firstNonZeroRowIndex;
                }
                decimal addAmount = 1M - total;
                values[y] += addAmount;
            }
            for (int i = 0; i < cellCount; i++)
            {
                base[i] = values[i];
            }
        }

        protected override void EntityCreated()
        {
            // Writing through the indexer runs TotalTo100, so the stored value is whatever that
            // pass leaves.
            this[0] = 100M;
        }
    }
}
