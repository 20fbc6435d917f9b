/*
 * A wages record for gross wages: it lists the derivation types its gross wages may take, and per
 * currency and budget it first computes gross wages through Calculator and then passes the daily
 * cash flow payment and net wages values of that pair to the daily cash flow calculation.
 * RecordListData gives the gross wages.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class GrossWagesRecord : WagesRecord
    {
        #region Reference Chart value

        public override IEnumerable<NodeType> ReceivableDerivationTypes
        {
            get
            {
                return new NodeType[]
                {
                    NodeType.GrossWagePercentageOfNetWages, NodeType.GrossWageBasedOnNetWages,
                    NodeType.EmployeesWages, NodeType.ConstantValueWages,  NodeType.HotLinkWages
                };
            }
        }

        #endregion

        #region Constructors

        public GrossWagesRecord(ForecastEntity parent) :
            base(parent) { }

        public GrossWagesRecord(Node node) :
            base(node) { }

        #endregion

        #region IRecord impelementation

        public override void Calculate(Currency currency, Budget budget)
        {
            Calculator.CalculateGrossWages(this, currency, budget);
            // Runs after the gross wage step, with the record's daily frequency id, its day index
            // and a whole-year display.
            Calculator.CalculateDailyCashFlow(DailyCashFlowPayment[currency, budget], NetWages[currency, budget], (int)DCFrequencyId, DayIndex, Display.WholeYear);
        }

        #endregion

        #region RecordListData

        public BudgetData RecordListData
        {
            get
            {
                return GrossWages;
            }
        }

        #endregion
    }
}
