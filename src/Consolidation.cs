using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
    using Dalrilia.Common;


    public class Consolidation : Forecast
    {
        #region Children

        /// <summary>
        /// Null until selectedForecasts is first read. It is keyed by forecast NodeId, so each
        /// forecast appears at most once.
        /// </summary>
        private Dictionary<int?, Forecast> _selectedForecasts;
        // The checklist, first filled from the forecasts selected (a consolidation's forecasts in its
        // stead, as isForecastValidForConsolidation adds them), so a reopened consolidation knows them.
        private Dictionary<int?, Forecast> selectedForecasts
        {
            get
            {
                // Filled once on first access. After that, isForecastValidForConsolidation and
                // removeFromConsolidationChecklist are the only code here that edits this same
                // dictionary.
                if (_selectedForecasts == null)
                {
                    _selectedForecasts = new Dictionary<int?, Forecast>();
                    // A referenced consolidation contributes every forecast the database lists as
                    // its descendant, not its own node, while a plain forecast contributes itself.
                    // The indexer assignment lets a forecast reached twice overwrite its entry
                    // instead of throwing.
                    foreach (Node node in ReferencedForecasts)
                        foreach (Forecast forecast in node.ForecastEntity is Consolidation ? allDecendantForecastNodeIds(node.NodeId) : new[] { (Forecast)node.ForecastEntity })
                            _selectedForecasts[forecast.NodeId] = forecast;
                }
                return _selectedForecasts;
            }
        }
        /// <summary>
        /// Set true at the start of OnOpenForecast and false at its end; read through IsLoading.
        /// </summary>
        private bool _isLoading;

        #endregion


        #region Constructors

        public Consolidation(ForecastEntity parent) : base(parent)
        {
            
        }

        public Consolidation(Node node) : base(node)
        {
            
        }

        #endregion


        #region Properties

         public override bool IsConsolidation { get { return true; } }

        public bool IsLoading { get { return _isLoading; } }

        

        

        #endregion


        #region Budgets

        public override IEnumerable<Budget> Budgets
        {
            get
            {
                // When actuals have started, the budget, the current what-if, the original and the
                // rolling budget are exposed; otherwise the rolling (actuals), budget and what-if.
                if (this.ActualsStarted)
                {
                    yield return this.GetBudgetOfType(Dalrilia.Common.NodeType.ForecastBudget);
                    yield return this.GetBudgetOfType(Dalrilia.Common.NodeType.WhatIfBudget);
                    yield return this.GetBudgetOfType(Dalrilia.Common.NodeType.OriginalBudget);
                    yield return this.GetBudgetOfType(Dalrilia.Common.NodeType.RollingBudget);
                }
                else
                {
                    yield return this.GetBudgetOfType(Dalrilia.Common.NodeType.RollingBudget);
                    yield return this.GetBudgetOfType(Dalrilia.Common.NodeType.ForecastBudget);
                    yield return this.GetBudgetOfType(Dalrilia.Common.NodeType.WhatIfBudget);
                }

            }
        }

        #endregion


        #region Forecast

        public EliminationsBudget EliminationsBudget { get { return this.GetChild<EliminationsBudget>(); } }

        public EliminationsOriginalBudget EliminationsOriginalBudget { get { return this.GetChild<EliminationsOriginalBudget>(); } }

        public EliminationsRollingBudget EliminationsRollingBudget { get { return this.GetChild<EliminationsRollingBudget>(); } }

        public ForecastSelection ForecastSelection { get { return this.GetChild<ForecastSelection>(); } }

        /// <summary>
        /// Settings resolves to the ConsolidationSettings child, so every
        /// Settings.CurrencyCollection read in this class uses it.
        /// </summary>
        public override ForecastSettings Settings { get { return this.GetChild<ConsolidationSettings>(); } }

        public ConsolidationOptions ConsolidationOptions { get { return this.GetChild<ConsolidationOptions>(); } }

        /// <summary>
        /// True as soon as one checklist forecast has a main bank account currency whose Tla
        /// differs from the Tla of this consolidation's default currency. An empty checklist gives
        /// false. Reading this property also fills the checklist on first use.
        /// </summary>
        public bool IsCurrencyConvertionNeeded
        {
            get
            {
                bool needToCurrencyConvert = false;

                foreach (int? forecastNodeId in this.selectedForecasts.Keys)
                {
                    // Each iteration overwrites the flag, so the break on the first difference is
                    // what keeps a true result.
                    needToCurrencyConvert = this.selectedForecasts[forecastNodeId].MainBankAccount.Currency.Tla != this.Settings.CurrencyCollection.DefaultItem.Tla;
                    if (needToCurrencyConvert)
                    {
                        break;
                    }
                }
                return needToCurrencyConvert;
            }
        }

        /// <summary>
        /// Lazily yields only the selected nodes whose category is ForecastCategory and skips the
        /// other selected nodes. Each enumeration reads ForecastSelection.SelectedNodes again.
        /// </summary>
        public IEnumerable<Node> ReferencedForecasts
        {
            get
            {
                foreach (Node selectedNode in this.ForecastSelection.SelectedNodes)
                {
                    if (selectedNode.NodeTypeCategory == NodeType.ForecastCategory)
                    {
                        yield return selectedNode;
                    }
                }
            }
        }

        #endregion

        #region Code

        /// <summary>
        /// Overridden with an empty body and no base call, so the base section setup does not run
        /// for a consolidation.
        /// </summary>
        internal override void InitSections()
        {
            
        }


        /// <summary>
        /// Overridden with an empty body and no base call, so the base opening setup does not run
        /// for a consolidation.
        /// </summary>
        public override void InitOpenings()
        {
            
        }

        
        internal override void InitSystemRecords()
        {
            // DON'T DO THIS FOR CONSOLIDATIONS
        }
     

        //The Refresh does not re-fetch the nodes only the calculated values that need to get calculated again since last fetch.  Useful when a node is renamed or changed.
        public void RefreshConsolidationValues()
        {
            // Both refresh methods clear and refill ConsolidatedValuesMap through the paths in
            // NodePathMap, so they find rows only after OnOpenForecast has built that map. The
            // flag is passed to the database call as its force-calculation argument.
            this.GetConsolidatedValues(false);
        }

        //The Force Refresh refetch the nodes and the calculated values that need to get calculated again since last fetch. Useful when a reference forecast is updated.
        public void ForcedRefreshConsolidationValues()
        {
            this.GetConsolidatedValues(true);
        }

        /// <summary>
        /// When selectedNode is this consolidation's own node, the forecast node is returned as is.
        /// Otherwise the pair is looked up in the order OnOpenForecast stores it: consolidation
        /// tree node first, selected forecast node second. The stored source row id is then turned
        /// back into a Node, and a pair that was never matched gives null.
        /// </summary>
        public override Node GetMappedNode(Node selectedNode, Node forecastNode)
        {
            if (this.Node.Equals(selectedNode))
            {
                return forecastNode;
            }

            if (this.ConsolidationNodeIdMap.Keys.Contains(Tuple.Create(selectedNode, forecastNode)))
            {
                return
                    Model.Node.GetNode(
                        this.ConsolidationNodeIdMap[Tuple.Create(selectedNode, forecastNode)]);
            }

            return null;
        }

        /// <summary>
        /// True when GetConsolidatedValues has seen a value row with this record node id and
        /// consolidation node id. The set only grows, since GetConsolidatedValues clears the value
        /// cache but not this dictionary.
        /// </summary>
        public bool recordIsConsolidated(int? recordNodeId, int? consolidationForecastNodeId)
        {
            var key = System.Tuple.Create(recordNodeId, consolidationForecastNodeId);
            return selectedConsolidationNodeIds.ContainsKey(key);
        }

        readonly Dictionary<string, string> NodePathVariationMap = new Dictionary<string, string>();
        /// <summary>
        /// Maps a path string to the node of this consolidation's tree that it names, with the
        /// empty path standing for the consolidation's own node. Name paths keep their case and GL
        /// code paths are stored lowercased, and GetConsolidatedValues must look them up the same
        /// way.
        /// </summary>
        readonly Dictionary<string, Node> NodePathMap = new Dictionary<string, Node>();
        /// <summary>
        /// Keyed by the pair of a node in this consolidation's tree and a selected source forecast
        /// node, holding the Id of the matching row from the source forecast tree query.
        /// </summary>
        readonly Dictionary<Tuple<Node, Node>, int?> ConsolidationNodeIdMap = new Dictionary<Tuple<Node, Node>, int?>(); 
        /// <summary>
        /// Cache of consolidated values keyed by tree node, budget type, budget data type,
        /// consolidation node id and currency node id; each entry holds the values by period index.
        /// </summary>
        readonly Dictionary<Tuple<Node, NodeType, NodeType, int?, int?>, IndexedList<decimal>> ConsolidatedValuesMap = new Dictionary<Tuple<Node, NodeType, NodeType, int?, int?>, IndexedList<decimal>>();
        /// <summary>
        /// Keyed by the record node id and consolidation node id of each value row; the stored
        /// value repeats the consolidation node id.
        /// </summary>
        readonly Dictionary<Tuple<int?, int?>, int?> selectedConsolidationNodeIds = new Dictionary<Tuple<int?, int?>, int?>();

        //  Returns the value of the Node's Property in the given index for this Forecast.


        public decimal GetConsolidatedResult(Node recordNode, NodeType budgetType, NodeType budgetDataType, int? forecastNodeID, int index, int? CurrencyNodeId)
        {
            // The key starts from the requested budget data type, and the two checks below may
            // swap it for the matching result type.
            var key = System.Tuple.Create(recordNode, budgetType, budgetDataType, forecastNodeID, CurrencyNodeId);

            // A rolling budget request reads the RollingBudgetResult entry when the index is -1 or
            // actuals have started. For example, index 5 before actuals start keeps RollingBudget,
            // while index 5 after actuals start uses RollingBudgetResult.
            if (((index == -1 && budgetDataType == NodeType.RollingBudget) || (ActualsStarted && budgetDataType == NodeType.RollingBudget)))
            {
                 key = System.Tuple.Create(recordNode, budgetType, NodeType.RollingBudgetResult, forecastNodeID, CurrencyNodeId);  
            }

            // Same rule for the original budget, which switches to OriginalBudgetResult.
            if ((index == -1 && budgetDataType == NodeType.OriginalBudget) || (ActualsStarted && budgetDataType == NodeType.OriginalBudget))
            {
                key = System.Tuple.Create(recordNode, budgetType, NodeType.OriginalBudgetResult, forecastNodeID, CurrencyNodeId);
            }

            // System and bank account records are never served from the cache. They go straight to
            // the database with the record's currency, the current budget's node id and the
            // unswapped budgetDataType.
            if (recordNode.Entity is SystemRecord || recordNode.Entity is BankAccountRecord)
            {
                return DalriliaDb.GetConsolidatedResult(recordNode.NodeId, ((Record)recordNode.ForecastEntity).CurrencyNodeId, this.CurrentBudget.NodeId, budgetDataType, index);
            }

           
            // A cached entry is read directly at index. A key that is not cached falls through to
            // the same database call as above.
            if (this.ConsolidatedValuesMap.ContainsKey(key))
            {
                return this.ConsolidatedValuesMap[key][index];
            }
            return DalriliaDb.GetConsolidatedResult(recordNode.NodeId, ((Record)recordNode.ForecastEntity).CurrencyNodeId, this.CurrentBudget.NodeId, budgetDataType, index);
        }

        /// <summary>
        /// Loads the Forecast  
        /// </summary>
        internal override void OnOpenForecast()
        {
            // IsLoading reports true from here until the end of this method.
            _isLoading = true;

            RecalcAllowed = true;

            // currentparent carries over between rows: when a row's parent path is not in
            // NodePathMap, the Name pass keeps the parent used for the previous row.
            var currentparent = this.Node;




                // The map is rebuilt on every open, and the empty path is the root under which
                // top-level rows are placed.
                NodePathMap.Clear();
                NodePathMap.Add("", Node);
                //init the consolidation for this forecast
                try
                {
                    // Only the Name and GLCode types do any work; any other value goes straight on
                    // to the background task.
                    switch (ConsolidationOptions.ConsolidationType)
                    {
                        case ConsolidationType.Name:

                            // Source forecast rows, carrying NodePathByName, ForecastNodeId,
                            // NodeType and Id, used to link each consolidation node to the
                            // selected forecasts.
                            var forecastTreeByName = DalriliaDb.GetForecastTreeByName(NodeId);

                            // Rows are handled in the order returned, so a parent row must come
                            // before its children for its path to be in NodePathMap when they are
                            // reached.
                            var consolidationTree =
                                DalriliaDb.GetConsolidationTree(NodeId, (int) ConsolidationType.Name);


                            //Get all the Summary Nodes now
                            foreach (DataRow row in consolidationTree.Table.Rows)
                            {
                                var rowName = row["Name"].ToString();
                                var nodePath = row["NodePathByName"].ToString();
                                // The parent path is everything before the last separator. For
                                // example, '¶Income¶Sales' gives '¶Income', and a top-level
                                // '¶Income' gives '', the root. A path with no separator makes
                                // Substring throw, so every path must contain one.
                                var nodePathRollup = nodePath.Substring(0, nodePath.LastIndexOf("¶"));
                                var currentNodeType = (NodeType) row["NodeType"];

                                Node forecastChildNode = null;
                                //find the node in the parent
                                if (NodePathMap.ContainsKey(nodePathRollup))
                                {
                                    currentparent = NodePathMap[nodePathRollup];
                                }

                                // The first matching child wins. A child matches when it has the
                                // same type and a type number above 51000, the same type and equal
                                // trimmed names, or a name equal to the row name followed by its
                                // own numeric type in brackets, such as child 'Sales[N]' for row
                                // 'Sales', where N is the child's NodeType value.
                                foreach (var child in currentparent.Children)
                                {
                                    // A system node is matched by its type alone (below), so it may have no name.
                                    if (child.Name == null && !(currentNodeType == child.NodeType && (int) currentNodeType > 51000))
                                    {
                                        continue;
                                    }
                                    if (currentNodeType == child.NodeType)
                                    {
                                        if ((int) currentNodeType > 51000)
                                        {
                                            //It's a system node so just check the current node type
                                            forecastChildNode = child;
                                            break;
                                        }
                                        if (rowName.Trim() == child.Name.Trim())
                                        {
                                            //It's not a System Node so check the name too
                                            forecastChildNode = child;
                                            break;
                                        }
                                    }
                                    // This test ignores the type check above, so a child of
                                    // another type still matches when its name carries the
                                    // bracketed type suffix.
                                    if ((rowName.Trim() + "[" + (int) child.NodeType + "]" == child.Name.Trim()))
                                    {
                                        forecastChildNode = child;
                                        break;
                                    }
                                }
                                //If the node isn't in the tree at all create it
                                if (forecastChildNode == null)
                                {
                                    // The new node is added under the resolved parent, and
                                    // GetUniqueSiblingNameConsolidaiton picks its name from the
                                    // row name, so the final name can differ from rowName.
                                    forecastChildNode = new Node(currentparent, currentNodeType);
                                    forecastChildNode.Name = forecastChildNode.GetUniqueSiblingNameConsolidaiton(rowName);
                                }

                                // The path is rebuilt from the node's actual name, so this row's
                                // children are looked up under the name the node really has.
                                nodePath = nodePathRollup + "¶" + forecastChildNode.Name;

                                // A repeated path replaces the earlier node, so children attach to
                                // the node of the last row that had that path.
                                if (NodePathMap.ContainsKey(nodePath))
                                {
                                    NodePathMap[nodePath] = forecastChildNode;
                                }
                                else
                                {
                                    NodePathMap.Add(nodePath, forecastChildNode);
                                }

                                //go through all the selected nodes and populate the ConsolidationNodeIdMap
                                foreach (var forecastNode in ForecastSelection.SelectedNodes)
                                {
                                    // Scans the whole source tree once for each selected node and
                                    // keeps only the first row that matches.
                                    foreach (DataRow forecastRow in forecastTreeByName.Table.Rows)
                                    {
                                        // A row matches when it belongs to this selected forecast,
                                        // has the same node type, and its path equals either the
                                        // built path or the built path with its last character
                                        // dropped and trimmed. For example, the built path
                                        // '¶Income¶Sales2' also matches the source path
                                        // '¶Income¶Sales'.
                                        if ((nodePath == forecastRow["NodePathByName"].ToString() && (((forecastNode.NodeId == (int) forecastRow["ForecastNodeId"])) && currentNodeType == (NodeType) forecastRow["NodeType"])) || (nodePath.Remove(nodePath.Length - 1).Trim() == forecastRow["NodePathByName"].ToString()) && (((forecastNode.NodeId == (int) forecastRow["ForecastNodeId"])) && currentNodeType == (NodeType) forecastRow["NodeType"]))
                                        {
                                            var currentConsolidationNodePair = Tuple.Create(forecastChildNode,
                                                forecastNode);

                                            // A later consolidation row that resolves to the same
                                            // node replaces the earlier link for the same pair.
                                            if (ConsolidationNodeIdMap.ContainsKey(currentConsolidationNodePair))
                                            {
                                                ConsolidationNodeIdMap[currentConsolidationNodePair] =
                                                    (int?) forecastRow["Id"];
                                            }
                                            else
                                            {
                                                ConsolidationNodeIdMap.Add(currentConsolidationNodePair,
                                                    (int?) forecastRow["Id"]);
                                            }
                                            break;
                                        }
                                    }
                                }
                            }


                            //Get the Actual Records

                            foreach (var forecast in ForecastSelection.SelectedNodes)
                            {
                                // Second pass: for each selected forecast, every consolidation
                                // record with a type number below 51000 that links to that
                                // forecast reads Currency and Bank from the linked source row.
                                if (forecast != null)
                                {
                                    foreach (var record in Records.Where(n => (int) n.NodeType < 51000))
                                    {
                                        object[] recordCurrencyData = null;
                                        if (ConsolidationNodeIdMap.ContainsKey(Tuple.Create(record, forecast)))
                                        {
                                             recordCurrencyData = DalriliaDb.GetEntityProperty(
                                                ConsolidationNodeIdMap[Tuple.Create(record, forecast)],
                                                "vRecord", new[]
                                                {
                                                    "Currency",
                                                    "Bank"
                                                });
                                        }
                                        else
                                        {
                                            // Unlinked records get an empty array, so the length
                                            // check below skips them.
                                            recordCurrencyData = new object[] {};
                                        }

                                        // Both values are needed: index 0 is the currency and
                                        // index 1 the bank name, in the order of the requested
                                        // property names.
                                        if (recordCurrencyData.Length > 1)
                                        {
                                            // A non-null source currency triggers a fresh init of
                                            // the record and its budget results. The record's
                                            // currency is then set to this consolidation's default
                                            // currency, not to the source value.
                                            if (recordCurrencyData[0] != null)
                                            {
                                                ((Record) record.ForecastEntity).FakeInit();

                                                // Fixed asset records initialise
                                                // MoreDisplayedBudgetData and other records
                                                // DisplayedBudgetData; null entries are skipped.
                                                if (record.ForecastEntity is FixedAssetRecord)
                                                {
                                                    foreach (var BudgetData in
                                                        ((Record) record.ForecastEntity).MoreDisplayedBudgetData)
                                                    {
                                                        if (BudgetData != null)
                                                        {
                                                            BudgetData.InitBudgetResults();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    foreach (var BudgetData in
                                                        ((Record) record.ForecastEntity).DisplayedBudgetData)
                                                    {
                                                        if (BudgetData != null)
                                                        {
                                                            BudgetData.InitBudgetResults();
                                                        }
                                                    }
                                                }


                                                // The check is on the record's Entity, not its
                                                // ForecastEntity; only a CalculatedLoan gets its
                                                // loan details recalculated.
                                                if (record.Entity is CalculatedLoan)
                                                {
                                                    ((CalculatedLoan) record.Entity).LoanDetails.Calculate(true);
                                                }


                                                // just default to the default currency
                                                ((Record) record.ForecastEntity).InitCurrencyNodeId(
                                                    this.Settings.CurrencyCollection.DefaultItem.NodeId);
                                            }

                                            // The bank is matched by exact name against this
                                            // consolidation's bank accounts. The first match is
                                            // used, and when nothing matches the bank is not set.
                                            if (recordCurrencyData[1] != null)
                                            {
                                                //find the bank account 
                                                foreach (Node bankAccountNode in this.BankAccounts)
                                                {
                                                    if (bankAccountNode.Name == (string)recordCurrencyData[1])
                                                    {
                                                        ((Record) record.ForecastEntity).InitBankNodeId(
                                                            bankAccountNode.NodeId);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Values are loaded only after NodePathMap is complete, since
                            // GetConsolidatedValues resolves each value row through it; system
                            // records are calculated after that.
                            GetConsolidatedValues(false);
                            CalculateSystemRecords(true, false, true);
                            break;
                        case ConsolidationType.GLCode:
                            // GL code pass: paths are compared lowercased, and a record's path
                            // ends with its GL code.
                            var forecastTreeByCode = DalriliaDb.GetForecastTreeByGLCode(NodeId);
                            try
                            {
                                var conTreeByCode = DalriliaDb.GetConsolidationTree(NodeId, (int)ConsolidationType.GLCode);

                                //Get all the Summary Nodes now
                                foreach (DataRow conRow in conTreeByCode.Table.Rows)
                                {
                                    var conRowName = conRow["Name"].ToString();
                                    var conRowNodePath = conRow["NodePathByGLCode"].ToString().ToLower();
                                    var conRowGLCode = conRow["IntegrationGlCodeId"].ToString();
                                    
                                    // The row's own path tail is its lowercased name, plus its GL
                                    // code when one is set; for example, name 'Cash' with code
                                    // '1000' gives '¶cash¶1000'.
                                    var Path = "¶" + conRowName.ToLower();

                                    if (!string.IsNullOrEmpty(conRowGLCode) && conRowGLCode != null)
                                    {
                                        Path = Path + "¶" + conRowGLCode;
                                    }
                                    
                                    // A trailing separator is dropped before the tail is cut out.
                                    if (conRowNodePath.EndsWith("¶"))
                                    {
                                        conRowNodePath = conRowNodePath.Substring(0, conRowNodePath.Length - 1);
                                    }

                                    var conRowNodePathRollup = "";

                                    // The parent path is the row path with the last occurrence of
                                    // the tail cut out; for example, '¶assets¶cash¶1000' minus
                                    // '¶cash¶1000' gives '¶assets'. A path that lacks the tail
                                    // keeps the empty parent path, the root.
                                    if (conRowNodePath.Contains(Path))
                                    {
                                        conRowNodePathRollup = conRowNodePath.Remove(conRowNodePath.LastIndexOf(Path, StringComparison.Ordinal), Path.Length);
                                    }

                                    

                                    var record1CodeVal = conRow["RecordCode01"].ToString();
                                    var record2CodeVal = conRow["RecordCode02"].ToString();
                                    var record3CodeVal = conRow["RecordCode03"].ToString();

                                    var currentNodeType = (NodeType) conRow["NodeType"];
                                    Node currentConsNode = null;

                                    //find the node in the parent
                                    if (NodePathMap.ContainsKey(conRowNodePathRollup))
                                    {
                                        currentparent = NodePathMap[conRowNodePathRollup];
                                    }
                                    else
                                    {
                                        currentparent = NodePathMap[""];
                                    }

                                    // Records other than bank and system records match on type and
                                    // GL code. Every other child needs the same type plus either a
                                    // type number above 51000, an exact name, or a name that
                                    // equals the row name once its last character is dropped and
                                    // trimmed, such as child 'Cash2' for row 'Cash'.
                                    foreach (var child in currentparent.Children)
                                    {
                                        if (child.ForecastEntity is Record && !(child.ForecastEntity is BankAccountRecord) && !(child.ForecastEntity is SystemRecord)) // It's a record
                                        {
                                            // The GL code comparison is exact and case-sensitive,
                                            // while the paths around it are lowercased.
                                            if (currentNodeType == child.NodeType && conRowGLCode == ((Record)child.ForecastEntity).IntegrationGlCodeId)
                                            {
                                                //It's a record and the GL Code  matches
                                                currentConsNode = child;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if (currentNodeType == child.NodeType) // It's a category 
                                            {
                                                if ((int)currentNodeType > 51000) // The current node is a system node
                                                {
                                                    //It's a system node so just check the current node type
                                                    currentConsNode = child;
                                                    break;
                                                }
                                                if (conRowName == child.Name) //  The current node is not a system node, check the name
                                                {
                                                    //It's not a System Node so check the name too
                                                    currentConsNode = child;
                                                    break;
                                                }
                                            }

                                            if (currentNodeType == child.NodeType) // It's not a record
                                            {
                                                if ((int)currentNodeType > 51000) // The current node is a system node
                                                {
                                                    //It's a system node so just check the current node type
                                                    currentConsNode = child;
                                                    break;
                                                }
                                                if (conRowName == child.Name.Remove(child.Name.Length - 1).Trim()) //  The current node is not a system node, check the name
                                                {
                                                    //It's not a System Node so check the name too
                                                    currentConsNode = child;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    //If the node isn't in the tree at all create it
                                    if (currentConsNode == null)
                                    {
                                        // A new record node gets the row's GL code and three
                                        // record codes, so later rows and the path built below can
                                        // find it by code.
                                        currentConsNode = new Node(currentparent, currentNodeType);
                                        currentConsNode.Name = currentConsNode.GetUniqueSiblingNameConsolidaiton(conRowName);

                                        if (currentConsNode.ForecastEntity is Record)
                                        {
                                            ((Record)currentConsNode.ForecastEntity).IntegrationGlCodeId = conRowGLCode;
                                            ((Record) currentConsNode.ForecastEntity).RecordCode01 = record1CodeVal;
                                            ((Record) currentConsNode.ForecastEntity).RecordCode02 = record2CodeVal;
                                            ((Record) currentConsNode.ForecastEntity).RecordCode03 = record3CodeVal;
                                        }
                                    }
                                    else
                                    {
                                        // An existing node collects each further row name in its
                                        // Description, joined by '-', so 'Cash' becomes
                                        // 'Cash-Petty'. A null Description is left as is, and a
                                        // name it already contains is not added again.
                                        if (currentConsNode.Description != null && !currentConsNode.Description.Contains(conRowName))
                                        {
                                            currentConsNode.Description += "-" + conRowName;
                                        }
                                    }

                                    // The path is rebuilt from the node's actual name, plus the GL
                                    // code for records that have one, then stored lowercased to
                                    // match the lowercased paths of the value rows.
                                    conRowNodePath = conRowNodePathRollup + "¶" + currentConsNode.Name;
                                    if (currentConsNode.ForecastEntity is Record && conRowGLCode != null && conRowGLCode != "")
                                    {
                                        conRowNodePath = conRowNodePath + "¶" + conRowGLCode;
                                    }

                                    if (NodePathMap.ContainsKey(conRowNodePath.ToLower()))
                                    {
                                        NodePathMap[conRowNodePath.ToLower()] = currentConsNode;
                                    }
                                    else
                                    {
                                        NodePathMap.Add(conRowNodePath.ToLower(), currentConsNode);
                                    }

                                    //go through all the selected nodes and populate the ConsolidationNodeIdMap
                                    foreach (Node node in this.ForecastSelection.SelectedNodes)
                                    {
                                        foreach (DataRow row in forecastTreeByCode.Table.Rows)
                                        {
                                            string rowPath = row["NodePathByGLCode"].ToString().ToLower();

                                            // A source row matches when it belongs to this
                                            // selected node with the same type and its lowercased
                                            // path equals either of two forms. One is the row's
                                            // original path, with any trailing separator still on
                                            // it; the other is the rebuilt path minus its last
                                            // character, trimmed and lowercased.
                                            if ((conRow["NodePathByGLCode"].ToString().ToLower() == rowPath && (((node.NodeId == (int)row["ForecastNodeId"])) && currentNodeType == (NodeType)row["NodeType"])) || (conRowNodePath.Remove(conRowNodePath.Length - 1).Trim().ToLower() == rowPath) && (((node.NodeId == (int)row["ForecastNodeId"])) && currentNodeType == (NodeType)row["NodeType"]))
                                            {
                                                Tuple<Node,Node> currentConsolidationNodePair = Tuple.Create(currentConsNode, node);

                                                if (ConsolidationNodeIdMap.ContainsKey(currentConsolidationNodePair))
                                                {
                                                    ConsolidationNodeIdMap[currentConsolidationNodePair] = (int?)row["Id"];
                                                }
                                                else
                                                {
                                                    ConsolidationNodeIdMap.Add(currentConsolidationNodePair, (int?)row["Id"]);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                                //Get the Actual Records
                                foreach (Node node in this.ForecastSelection.SelectedNodes)
                                {
                                    if (node != null)
                                    {
                                        foreach (Node record in Records.Where(n => (int)n.NodeType < 51000))
                                        {
                                            object[] recordCurrencyData = null;
                                            if (ConsolidationNodeIdMap.ContainsKey(Tuple.Create(record, node)))
                                            {
                                                recordCurrencyData = DalriliaDb.GetEntityProperty(ConsolidationNodeIdMap[Tuple.Create(record, node)], "vRecord", new[] { "Currency", "Bank" });
                                            }
                                            else
                                            {
                                                recordCurrencyData = new Object[] { };
                                            }

                                            if (recordCurrencyData.Length > 1)
                                            {
                                                if (recordCurrencyData[0] != null)
                                                {
                                                    ((Record)record.ForecastEntity).InitCurrencyNodeId(this.Settings.CurrencyCollection.DefaultItem.NodeId);
                                                }

                                                if (recordCurrencyData[1] != null)
                                                {
                                                    //find the bank account 
                                                    foreach (Node bankAccountNode in this.BankAccounts)
                                                    {
                                                        if (bankAccountNode.Name == (string)recordCurrencyData[1])
                                                        {
                                                            ((Record)record.ForecastEntity).InitBankNodeId(bankAccountNode.NodeId);
                                                            break;
                                                        }
                                                    }
                                                }
                                                
                                            }
                                        }
                                    }
                                }
                                // Same order as the Name pass: loading values needs the finished
                                // path map.
                                GetConsolidatedValues(false);
                                CalculateSystemRecords(true,false,true);
                            }
                            catch (Exception e)
                            {

                                 throw e;
                            }
                        break;
                    }

                }
                catch (Exception e)
                {
                    // An exception from either pass leaves the method from here, before the
                    // background task and before IsLoading is set back to false.
                    throw e;
                }
            
            //We have now loaded all of the values we need for the data bank in the 
            RunBackgroundTask(() =>
            {
                // Queued after both passes: the entity of each forecast node under this
                // consolidation's node gets FakeInit.
                foreach (var forecast in this.Node.GetNodesOfType(NodeType.Forecast))
                {
                    forecast.ForecastEntity.FakeInit();
                }
            });

            _isLoading = false;
        }

        /// <summary>
        /// Rebuilds ConsolidatedValuesMap from the database, with QueryOption 0 for name matching
        /// and 1 for GL code matching. Any other consolidation type returns with the map left
        /// empty. selectedConsolidationNodeIds is added to here but never cleared.
        /// </summary>
        internal void GetConsolidatedValues(bool forceCalculation)
        {
            this.ConsolidatedValuesMap.Clear();

            int QueryOption = 0;


            switch (this.ConsolidationOptions.ConsolidationType)
            {
                case ConsolidationType.Name:
                    QueryOption = 0;

                    DataView GetConsolidatedValuesTable = DalriliaDb.GetConsolidatedValues(this.NodeId, forceCalculation, QueryOption);

                    foreach (DataRow row in GetConsolidatedValuesTable.Table.Rows)
                    {
                        // In name mode, rows whose path is not in NodePathMap are skipped.
                        if (this.NodePathMap.ContainsKey((string) row["NodePathByName"]))
                        {
                            // A null CurrencyNodeId, or any value that is not an int, becomes a
                            // null key part through 'as int?'.
                            var key = Tuple.Create(this.NodePathMap[(string)row["NodePathByName"]], (NodeType)(int)row["BudgetType"], (NodeType)(int)row["BudgetDataType"], (int?)row["ConsolidationNodeId"], row["CurrencyNodeId"] as int?);
                            var selectedKey = Tuple.Create((int?)row["RecordNodeId"], (int?)row["ConsolidationNodeId"]);
                            try
                            {
                                if (!this.selectedConsolidationNodeIds.ContainsKey(selectedKey))
                                {
                                    this.selectedConsolidationNodeIds[selectedKey] = (int?)row["ConsolidationNodeId"];
                                }
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                          


                            try
                            {
                                // Values are stored by their Index column. Rows with the same key
                                // fill different periods of one list, and a repeated key and index
                                // keeps the last row's value.
                                if (!this.ConsolidatedValuesMap.ContainsKey(key))
                                {
                                    this.ConsolidatedValuesMap[key] = new IndexedList<decimal>();
                                    this.ConsolidatedValuesMap[key][(int) row["Index"]] = (decimal) row["Value"];
                                }
                                else
                                {
                                    this.ConsolidatedValuesMap[key][(int) row["Index"]] = (decimal) row["Value"];
                                }

                            }

                            catch (Exception e)
                            {
                                throw e;
                            }
                           
                        }
                    }

                    break;
                case ConsolidationType.GLCode:
                    QueryOption = 1;

                    DataView GetConsolidatedValuesByCodeTable = DalriliaDb.GetConsolidatedValues(this.NodeId, forceCalculation, QueryOption);

                    foreach (DataRow row in GetConsolidatedValuesByCodeTable.Table.Rows)
                    {
                        try
                        {
                            // In GL code mode the path is lowercased to match NodePathMap, and the
                            // lookup has no guard, so every path returned must already be in the
                            // map.
                            var key = Tuple.Create(this.NodePathMap[((string)row["NodePathByGLCode"]).ToLower()],
                                (NodeType) (int) row["BudgetType"], (NodeType) (int) row["BudgetDataType"],
                                (int?) row["ConsolidationNodeId"], row["CurrencyNodeId"] as int?);

                            var selectedKey = Tuple.Create((int?) row["RecordNodeId"],
                                (int?) row["ConsolidationNodeId"]);

                            if (!this.selectedConsolidationNodeIds.ContainsKey(selectedKey))
                            {
                                this.selectedConsolidationNodeIds[selectedKey] =
                                    (int?) row["ConsolidationNodeId"];
                            }

                            if (!this.ConsolidatedValuesMap.ContainsKey(key))
                            {
                                this.ConsolidatedValuesMap[key] = new IndexedList<decimal>();
                            }
                            this.ConsolidatedValuesMap[key][(int) row["Index"]] = (decimal) row["Value"];
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }

                    }

                    break;
                default:
                    return;
            }

            
            
           
        }

        #endregion

        #region IBusiness Implmentation
        public override void CalculateWhatIf()
        {
            
        }

        public override void ResetWhatIfs()
        {
            
        }
        #endregion

    
        /// <summary>
        /// Lazily turns each ForecastNodeId that the database lists as a descendant of the given
        /// node into its Forecast entity; each enumeration runs the query again.
        /// </summary>
        private IEnumerable<Forecast> allDecendantForecastNodeIds(int? forecastNodeID)
        {
            foreach (DataRow row in DalriliaDb.GetAllDecendantForecastNodeIds(forecastNodeID).Table.Rows)
            {
                yield return (Forecast)Model.Node.GetNode((int)row["ForecastNodeId"]).ForecastEntity;
            }
        }

        /// <summary>
        /// Removes the converted target forecast from the checklist and, when the target is a
        /// consolidation, each of its descendant forecasts, matching what
        /// isForecastValidForConsolidation added. Ids that are not listed are ignored.
        /// </summary>
        public void removeFromConsolidationChecklist(ForecastConversion conversion)
        {
            var forecast = (Forecast)Model.Node.GetNode(conversion.TargetNodeId).ForecastEntity;
            if (this.selectedForecasts.ContainsKey(forecast.NodeId))
            {
                this.selectedForecasts.Remove((forecast.NodeId));
            }

            //If this is a consolidation remove the children
            if (forecast is Consolidation)
            {
                foreach (var forecastIn in allDecendantForecastNodeIds(forecast.NodeId))
                {
                    {
                        if (this.selectedForecasts.ContainsKey(forecastIn.NodeId))
                        {
                            this.selectedForecasts.Remove(forecastIn.NodeId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the target is accepted and added to the checklist, or when
        /// it resolves to null. Otherwise it returns a message and leaves the checklist unchanged.
        /// A consolidation target adds its descendant forecasts, not itself.
        /// </summary>
        public string isForecastValidForConsolidation(ForecastConversion conversion)
        {
            var forecast = (Forecast)Model.Node.GetNode(conversion.TargetNodeId).ForecastEntity;

            if (forecast == null)
            {
                return "";
            }

            // The first forecast offered sets this consolidation's NumberOfYears and
            // CurrentActualsIndex.
            if (this.selectedForecasts.Count == 0)
            {
                //These are the defaults for this consolidation if none has been selected yet
                setDefaults(forecast);
            }
            const string helpString = "There is a problem with a Forecast/Consolidation selected: \r\n\r\n";
            const string isNewString = "The Forecast you have selected is (or Consolidation contains a forecast) already in the consolidation.\r\nDalrilia will cancel the duplicate from being added.";
            var rString = "";


            //Make sure this forecast (could be a consolidation) will match the consolidation scenario we are building and has not already been added to the checklist
            rString = checkAgainstCosolidationParameters(forecast);
            if (rString != "")
            {
                return helpString + rString;
            }
            //If this is not already in the checklist
            var thisForecastExistsInList = false;
            // Only a forecast whose own id is not yet listed is checked further; a listed id
            // returns the duplicate message.
            if (!(this.selectedForecasts.ContainsKey(forecast.NodeId)))
            {
                //Check against existing forecasts
                rString = checkAgainstExistingConsolidationForecasts(forecast);
                if (rString != "")
                {
                    return helpString + rString;
                }

                //If this is a consolidation check the forecasts in it
                if (forecast is Consolidation)
                {
                    // Stops at the first descendant that conflicts with the listed forecasts or is
                    // already listed; a conflict is reported before a duplicate.
                    foreach (var forecastIn in allDecendantForecastNodeIds(forecast.NodeId))
                    {
                        rString = checkAgainstExistingConsolidationForecasts(forecastIn);
                        thisForecastExistsInList =
                            this.selectedForecasts.ContainsKey(forecastIn.NodeId);
                        //See if there has been an issue or it has already been added
                        if (rString != "" | thisForecastExistsInList)
                        {
                            //Forecasts inside of the Consolidation cannot differ or consolidation will skew
                            break;
                        }
                    }
                    if (rString != "")
                    {
                        return helpString + rString;
                    }
                    if (thisForecastExistsInList)
                    {
                        return isNewString;
                    }
                    if (rString == "" && !thisForecastExistsInList)
                    {
                        // Descendants are added only when none conflicts or is already listed, so
                        // a rejected consolidation adds nothing.
                        foreach (var forecastIn in allDecendantForecastNodeIds(forecast.NodeId))
                        {
                            this.selectedForecasts.Add(forecastIn.NodeId, forecastIn);
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    this.selectedForecasts.Add(forecast.NodeId, forecast);
                }
            }
            else
            {
                return isNewString;
            }

            return "";
        }

        /// <summary>
        /// Copies only the year count and the current actuals index; start date, length and status
        /// flags are not copied.
        /// </summary>
        void setDefaults(Forecast conversion)
        {
            this.NumberOfYears = conversion.NumberOfYears;
            this.CurrentActualsIndex = conversion.CurrentActualsIndex;
        }
        /// <summary>
        /// Checks a candidate against this consolidation itself, comparing only start month and
        /// year.
        /// </summary>
        private string checkAgainstCosolidationParameters(Forecast toCheck)
        {
            return checkForecastStartDate(toCheck, this);
        }
        /// <summary>
        /// Compares the candidate with each listed forecast on length, start month, actuals status
        /// and what-if status, stopping at the first listed forecast with any difference. Messages
        /// are joined with CRLF and the trailing break is trimmed; for example, differing length
        /// and actuals give 'Forecast Length does not match the consolidation', CRLF, 'Actuals
        /// Status does not match the consolidation'. An empty checklist gives an empty string.
        /// </summary>
        private string checkAgainstExistingConsolidationForecasts(Forecast toCheck)
        {
            var rString = "";
            //See if the forecast matches other forecasts already in the checklist
            if (this.selectedForecasts.Count > 0)
            {
                foreach (int? key in this.selectedForecasts.Keys)
                {
                    var potentialString = checkForecastLength(toCheck, this.selectedForecasts[key]);
                    potentialString = potentialString == ""
                        ? ""
                        : potentialString + "\r\n";
                    var potentialString1 = checkForecastStartDate(toCheck, this.selectedForecasts[key]);
                    potentialString1 = potentialString1 == ""
                        ? ""
                        : potentialString1 + "\r\n";
                    var potentialString2 = checkForecastActuals(toCheck, this.selectedForecasts[key]);
                    potentialString2 = potentialString2 == ""
                        ? ""
                        : potentialString2 + "\r\n";
                    var potentialString3 = checkForecastWhatIf(toCheck, selectedForecasts[key]);
                    rString = potentialString + potentialString1 +
                                    potentialString2 + potentialString3;
                    if (rString != "")
                    {
                        break;
                    }
                }
            }
            return rString.TrimEnd();
        }

        private string checkConsolidationForecasts(Consolidation forecast)
        {
            var rString = "";
            return rString;
        }

        private static string checkForecastWhatIf(Forecast toCheck, Forecast forecast)
        {
            if (forecast.WhatIfsSelected != toCheck.WhatIfsSelected)
            {
                return "WhatIf Status does not match the consolidation";
            }
            return "";
        }

        private static string checkForecastActuals(Forecast toCheck, Forecast forecast)
        {
            if (forecast.ActualsStarted != toCheck.ActualsStarted)
            {
                return "Actuals Status does not match the consolidation";
            }
            return "";
        }

        /// <summary>
        /// Both dates are formatted with the day fixed at 01, so only month and year decide; the
        /// 15th and the 1st of the same month compare equal.
        /// </summary>
        private static string checkForecastStartDate(Forecast toCheck, Forecast forecast)
        {
            if ((string.Format("{0:MM/01/yyyy}", forecast.ForecastStartDate) !=
                 string.Format("{0:MM/01/yyyy}", toCheck.ForecastStartDate)))
            {
                return "Start Date does not match the consolidation";
            }
            return "";
        }

        private static string checkForecastLength(Forecast toCheck, Forecast forecast)
        {
            if (forecast.NumberOfPeriods != toCheck.NumberOfPeriods)
            {
                return "Forecast Length does not match the consolidation";
            }
            return "";
        }

        /// <summary>
        /// Runs the minority interest query for this consolidation, its current budget and the
        /// source forecast. It returns the first positive value in the first result row, or 0 when
        /// there is no row or no positive value.
        /// </summary>
        public decimal GetMinorityInterest(int sourceForecastNodeID)
        {

            decimal minorityInterest = 0;
            // The command text is the query name followed by the three ids, joined with ' , '.
            var retData = DalriliaDb.GetDataView("GetMinorityInterestForecasts " + this.NodeId.ToString() + " , " + this.CurrentBudget.NodeId.ToString() + " , " + sourceForecastNodeID.ToString());

            if (retData.Table.Rows.Count > 0)
            {
                 minorityInterest = GetNonZeroValue(retData.Table.Rows[0]);
            }

            return minorityInterest;
        }

        /// <summary>
        /// Skips column 0 and returns the first column whose value parses above zero; a row of id,
        /// 0, -2, 12.5, 3 gives 12.5. Every column up to that one must parse as a decimal.
        /// </summary>
        private decimal GetNonZeroValue(DataRow valuelist)
        {
            decimal Result = 0;

            for (int i = 1; i < valuelist.Table.Columns.Count; i++)
            {

                if (decimal.Parse(valuelist[i].ToString()) > decimal.Zero)
                {
                    Result = decimal.Parse(valuelist[i].ToString());
                    break;
                }
            }

            return Result;
        }

        
    }
}
