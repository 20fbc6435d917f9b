/*
 * Provides a forecast with no budgets and no provisioning records, whose opening, open-forecast,
 * what-if and section hooks all do nothing.
 */
using System.Collections.Generic;

namespace Dalrilia.Model;

public class ForecastTemplate : Forecast
{
    public override IEnumerable<Budget> Budgets
    {
        get
        {
            yield break;
        }
    }
    public override IEnumerable<ProvisioningRecord> ProvisioningRecords
    {
        get
        {
            yield break;
        }
    }

    public ForecastTemplate(ForecastEntity parent) : base(parent) { }
    public ForecastTemplate(Node node) : base(node) { }
    public override void InitOpenings()
    {
    }
    internal override void OnOpenForecast()
    {

    }
    public override void CalculateWhatIf()
    {

    }
    public override void ResetWhatIfs()
    {
    }
    /// <summary>
    /// Empty, so a template gets no default sections when InitSections is called.
    /// </summary>
    internal override void InitSections()
    {
    }

}
