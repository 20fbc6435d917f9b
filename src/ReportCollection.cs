/*
 * Hands out one Report per combination of report type, budget, bank and two record codes. The
 * indexer first checks a per-collection cache. It then scans existing child nodes of the requested
 * type for a report whose stored ids and codes match. Only if none matches does it create a new
 * report through EntityFactory and stamp it with those values. Whichever report results is cached,
 * so repeat calls with an equal key return the same instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dalrilia.Common;

namespace Dalrilia.Model
{
    public class ReportCollection : EntityCollection<Report>
    {
        #region Public Properties

        public override NodeType DefaultEntityType => NodeType.ReportCollection;

        #endregion

        #region Fields

        /// <summary>
        /// Keyed on the indexer's five arguments. The tuple compares the budget and bank nodes with
        /// their own Equals, while the scan below matches by NodeId.
        /// </summary>
        private readonly Dictionary<Tuple<NodeType, INode, INode, string, string>, Report> REPORT_CACHE = new Dictionary<Tuple<NodeType, INode, INode, string, string>, Report>();

        #endregion

        #region Public Methods

        public Report this[NodeType reportType, INode budget, INode bank = null, string recordCode02 = "", string recordCode03 = ""]
        {
            get
            {
                var key = new Tuple<NodeType, INode, INode, string, string>(reportType, budget, bank, recordCode02, recordCode03);
                // Null when no bank is given, so such a request matches only reports whose
                // BankNodeId is null.
                var bankNodeId = bank?.NodeId;

                if (REPORT_CACHE.ContainsKey(key))
                {
                    return REPORT_CACHE[key];
                }

                foreach (Node child in Node.GetExistingChildNodesOfType(reportType))
                {
                    var report = (Report) child.Entity;

                    // budget is dereferenced here, so it must not be null. Codes compare by exact
                    // string equality, so the default empty codes match only reports stored with
                    // empty codes, not with null.
                    if (report.BudgetNodeId == budget.NodeId && report.BankNodeId == bankNodeId && report.RecordCode02 == recordCode02 && report.RecordCode03 == recordCode03)
                    {
                        return REPORT_CACHE[key] = report;
                    }
                }

                // No match: a new report of the requested type is created under this collection
                // and given the key's ids and codes before being cached.
                var newReport = (Report) EntityFactory.CreateEntity(reportType, this);
                newReport.BudgetNodeId = budget.NodeId;
                newReport.BankNodeId = bankNodeId;
                newReport.RecordCode02 = recordCode02;
                newReport.RecordCode03 = recordCode03;

                return REPORT_CACHE[key] = newReport;
            }
        }

        #endregion

        #region Constructors

        public ReportCollection(ForecastEntity parent) : base(parent)
        {
        }

        public ReportCollection(Node node) : base(node)
        {
        }

        #endregion
    }
}
