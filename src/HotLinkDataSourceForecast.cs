/*
 * Supplies hot-link values by copying one Record's first displayed budget row, period by period,
 * into a temporary list that is returned rounded. The target node is used when it carries a
 * forecast entity; otherwise the hot-link data source node is tried. A missing id, node, Record or
 * budget row yields null or a list without copied values. Each copied value is negated when
 * NegateData is set.
 */
namespace Dalrilia.Model
{
    using System;
    using System.Linq;

    public class HotLinkDataSourceForecast : HotLinkDataSource
    {
        #region Constructors

        public HotLinkDataSourceForecast(ForecastEntity parent) : base(parent)
        {

        }

        public HotLinkDataSourceForecast(Node node) : base(node)
        {
        }

        #endregion
        public override Derivable GetHotLinkValues(HotLinkDetails hotLinkDetails)
        {
            return GetHotLinkValuesFromSelectedMemoRecord(hotLinkDetails);
        }


        public Derivable GetHotLinkValuesFromSelectedMemoRecord(HotLinkDetails hotLinkDetails)
        {
            var tempValues = new TempValueList(this.Forecast, 0, 2, this.Forecast.FirstDataPeriodIndex); // This list is used to be the temporary store of the values obtained from the other forecast
            decimal result;
            result = 0;
            // Without a target id nothing is resolved, so null comes back even when a data source
            // id is set.
            if (!hotLinkDetails.TargetNodeId.HasValue)
            {
                return null;
            }

            var readingforecastNode = Node.GetNode(hotLinkDetails.TargetNodeId);
            if (readingforecastNode.ForecastEntity != null) // if target node has value then from the customerNode obtain the forecast Node
            {
                var forecastEntity = Node.GetNode(readingforecastNode.ForecastEntity.Forecast.NodeId).ForecastEntity;

                Node curheader = Node.GetNode(hotLinkDetails.TargetNodeId);
                // A target whose entity is not a Record copies nothing, and the list is returned
                // without values from it.
                if (curheader.ForecastEntity is Record)
                {
                    var budgetdata = ((Record)curheader.ForecastEntity).DisplayedBudgetData.ToArray().FirstOrDefault();
                    if (budgetdata == null) { return null; }


                    for (int m = this.Forecast.FirstDataPeriodIndex; m < this.Forecast.NumberOfPeriods; m++) // loop through the range of periods that is to be imports
                    {
                        try
                        {
                            result = 0;

                            decimal value = budgetdata[m];

                            // The value is turned into text and parsed back. A failed parse leaves
                            // result at 0, matching the explicit zero in the other branch.
                            decimal.TryParse(value.ToString(), out result);

                            if (!hotLinkDetails.NegateData)
                            {
                                tempValues[m] = result * 1;
                            }
                            else
                            {
                                tempValues[m] = result * -1;
                            }
                        }
                        catch (Exception) 
                        { 
                            // Any exception, such as an index past the end of the row, ends the
                            // loop, and periods written before it keep their values. For example,
                            // with FirstDataPeriodIndex 2, NumberOfPeriods 12 and a row of 8
                            // entries, periods 2 to 7 are filled and the loop stops at 8.
                            break; 
                        }
                    }
                }
            }
            else
            {
                // Reached when the target node has no forecast entity; the data source node then
                // supplies the row.
                if (!hotLinkDetails.HotLinkDataSourceNodeId.HasValue)
                {
                    return null;
                }

                Node dataSourceNode = Node.GetNode(hotLinkDetails.HotLinkDataSourceNodeId);

                if (dataSourceNode == null || dataSourceNode.ForecastEntity == null)
                {
                    return null;
                }

                if ( dataSourceNode.ForecastEntity is Record)
                {
                    var budgetdata = ((Record)dataSourceNode.ForecastEntity).DisplayedBudgetData.ToArray().FirstOrDefault();
                    if (budgetdata == null) { return null; }

                    for (int m = this.Forecast.FirstDataPeriodIndex; m < this.Forecast.NumberOfPeriods; m++) // loop through the range of periods that is to be imports
                    {
                        try
                        {
                            result = 0;

                            if (decimal.TryParse(budgetdata[m].ToString(), out result) == false) // if data is not a decimal then use zero
                            {
                                result = 0;                                
                            }

                            if (hotLinkDetails.NegateData == false)
                            {
                                tempValues[m] = result * 1;
                            }
                            else
                            {
                                tempValues[m] = result * -1;
                            }
                        }
                        catch (Exception) 
                        { 
                            break; 
                        }
                    }
                }
            }
            // Rounding happens once, after every period has been written.
            return tempValues.RoundValues();
        }

    }
}
