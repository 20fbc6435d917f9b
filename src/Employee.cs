/*
 * Models a group of identical employees: a wage rate entered per cycle becomes monthly gross pay,
 * bonuses, commission, income tax, pension, national insurance, PAYE and net wages, written into
 * child value lists only between FromPeriodIndex and ToPeriodIndex. Each property setter persists
 * its value and, unless the entity is loading, recalculates. Calculate works on temporary lists:
 * it profiles wages into periods, annualises per-person pay for banding, temporarily edits the
 * shared income tax bands and restores them, then converts back to monthly, scales by headcount
 * and rounds. The remaining types are small input, query and derivation data classes, including a
 * stock provisioning calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;


namespace Dalrilia.Model
{
	public class Employee : BudgetDependedCalculatable, IDbTable_Employee, IBonus
	{
		/// <summary>
		/// Frequencies a gross wage rate may be shown in; the stored cycle totals are converted to
		/// and from these by GetFrequencyFactor.
		/// </summary>
		public static readonly Frequency[] ValidFrequencies = 
		{
			Frequency.Hourly,
			Frequency.Weekly,
			Frequency.Monthly,
			Frequency.Annually
		};

		private decimal _allowance;
		/// <summary>
		/// Headcount defaults to one, and hours to 40 a week, so a new group calculates as a single
		/// full-time person.
		/// </summary>
		private decimal _numberOfEmployees = 1;
		private int _fromPeriodIndex;
		private int _toPeriodIndex;
		private decimal _hoursPerWeek = 40;
		/// <summary>
		/// Only affects how the stored cycle totals are displayed as a rate; the stored totals
		/// themselves are unchanged.
		/// </summary>
		private Frequency _grossWagesRateFrequency = Frequency.Hourly;
		/// <summary>
		/// Null until first read, when the getter fills it from the settings' default scheme.
		/// </summary>
		private int? _niSchemeNodeID;
		private int? _pensionSchemeNodeId;

		public WagesRecord WagesRecord
		{
			get { return (WagesRecord)Record; }
		}

		public override IEnumerable<Currency> Currencies
		{
			get { return Record.Currencies; }
		}

		public override IEnumerable<Budget> Budgets
		{
			get { return Record.Budgets; }
		}

		/// <summary>
		/// Value lists shown for the group: the cycle rate input first, then the PAYE result.
		/// </summary>
		public IEnumerable<ValueList> DisplayedValueLists
		{
			get
			{
				yield return EmployeeCycleTotals;

				yield return GroupPAYE;
			}
		}

		public EmployeesGroups EmployeesGroups
		{
			// Null when the budget data's derivation is not an EmployeesGroups.
			get { return BudgetData.Derivation as EmployeesGroups; }
		}

		public EmployeeCount EmployeeCount
		{
			get { return GetChild<EmployeeCount>(); }
		}

		public CycleTotals EmployeeCycleTotals
		{
			get { return GetChild<EmployeeCycleTotals>(); }
		}

		public EmployeeWages EmployeeWages
		{
			get { return GetChild<EmployeeWages>(); }
		}

		public EmployeeAllowance EmployeeAllowance
		{
			get { return GetChild<EmployeeAllowance>(); }
		}

		public Bonuses Bonuses
		{
			get { return GetChild<Bonuses>(); }
		}

		public CumulativeBonuses CumulativeBonuses
		{
			get { return GetChild<CumulativeBonuses>(); }
		}

		public AmendedWages AmendedWages
		{
			get { return GetChild<AmendedWages>(); }
		}

		public Commission Commission
		{
			get { return GetChild<Commission>(); }
		}

		public GroupBonuses GroupBonuses
		{
			get { return GetChild<GroupBonuses>(); }
		}

		public GroupCommission GroupCommission
		{
			get { return GetChild<GroupCommission>(); }
		}

		public GroupNetWages GroupNetWages
		{
			get { return GetChild<GroupNetWages>(); }
		}

		public GroupGrossWages GroupGrossWages
		{
			get { return GetChild<GroupGrossWages>(); }
		}

		public GroupPensionEmployer GroupPensionEmployer
		{
			get { return GetChild<GroupPensionEmployer>(); }
		}

		public GroupPensionEmployee GroupPensionEmployee
		{
			get { return GetChild<GroupPensionEmployee>(); }
		}

		public GroupNIEmployer GroupNIEmployer
		{
			get { return GetChild<GroupNIEmployer>(); }
		}

		public GroupNIEmployee GroupNIEmployee
		{
			get { return GetChild<GroupNIEmployee>(); }
		}

		public IndividualPensionEmployer IndividualPensionEmployer
		{
			get { return GetChild<IndividualPensionEmployer>(); }
		}

		public IndividualPensionEmployee IndividualPensionEmployee
		{
			get { return GetChild<IndividualPensionEmployee>(); }
		}

		public GroupIncomeTax GroupIncomeTax
		{
			get { return GetChild<GroupIncomeTax>(); }
		}

		public GroupPAYE GroupPAYE
		{
			get { return GetChild<GroupPAYE>(); }
		}

		public decimal NumberOfEmployees
		{
			get { return _numberOfEmployees; }
			set
			{
				// Equal values return early, so no save and no recalculation happen for a no-op
				// assignment.
				if (_numberOfEmployees == value)
					return;

				_numberOfEmployees = value;

				DalriliaDb.Save(() => NumberOfEmployees, false);

				// While loading, the value is saved but no calculation runs.
				if (IsLoading)
					return;

				Calculate(true);
			}
		}

		public decimal Allowance
		{
			get { return _allowance; }
			set
			{
				if (_allowance == value)
					return;

				_allowance = value;

				DalriliaDb.Save(() => Allowance, false);

				if (!IsLoading)
					Calculate(true);
			}
		}

		public decimal HoursPerWeek
		{
			get { return _hoursPerWeek; }
			set
			{
				if (_hoursPerWeek == value)
					return;

				decimal oldHoursPerWeek = _hoursPerWeek;
				_hoursPerWeek = value;

				// For hourly rates the stored cycle totals are annual amounts built from hours per
				// week, so they are rebuilt to keep the hourly rate the user sees constant.
				// Example: stored 20800 at 40 hours gives 20800 / (40 * 52) = 10 an hour; changing
				// to 35 hours stores 10 * 35 * 52 = 18200. Other frequencies keep their stored
				// totals.
				if (!IsLoading && GrossWagesRateFrequency == Frequency.Hourly)
				{
					// The old rate must be read with the old hours, which is why oldHoursPerWeek
					// was kept; each SetCycleRateFromDisplay call also recalculates.
					for (int i = 0; i <= EmployeeCycleTotals.EndIndex; i++)
						SetCycleRateFromDisplay(i, EmployeeCycleTotals.GetDisplayValue(i) / GetFrequencyFactor(GrossWagesRateFrequency, oldHoursPerWeek));

					Calculate(true);
				}

				// Unlike the other setters, the save happens after recalculation and also runs
				// while loading.
				DalriliaDb.Save(() => HoursPerWeek, false);
			}
		}

		public int FromPeriodIndex
		{
			get { return _fromPeriodIndex; }
			set
			{
				if (_fromPeriodIndex == value)
					return;

				_fromPeriodIndex = value;

				DalriliaDb.Save(() => FromPeriodIndex, false);

				if (IsLoading)
					return;

				Calculate(true);
			}
		}

		public int ToPeriodIndex
		{
			get { return _toPeriodIndex; }
			set
			{
				if (_toPeriodIndex == value)
					return;

				_toPeriodIndex = value;

				DalriliaDb.Save(() => ToPeriodIndex, false);

				if (IsLoading)
					return;

				Calculate(true);
			}
		}

		public Frequency GrossWagesRateFrequency
		{
			get { return _grossWagesRateFrequency; }
			set
			{
				if (_grossWagesRateFrequency == value)
					return;

				_grossWagesRateFrequency = value;

				// No recalculation is needed, since the stored totals do not depend on the display
				// frequency.
				DalriliaDb.Save(() => GrossWagesRateFrequency, false);
			}
		}

		public PensionScheme NIScheme
		{
			get
			{
				// The NI scheme node is read as a PensionScheme, giving employee and employer
				// bandings; Calculate skips NI when this is null.
				return Node.GetNode(NISchemeNodeId).Entity as PensionScheme;
			}
		}

		public int? NISchemeNodeId
		{
			get
			{
				// The default is cached in the field but not saved, so it persists only if the
				// setter is later used.
				if (!_niSchemeNodeID.HasValue)
					_niSchemeNodeID = Forecast.Settings.NationalInsuranceSchemeCollection.DefaultItem.NodeId;

				return _niSchemeNodeID;
			}
			set
			{
				if (_niSchemeNodeID == value)
					return;

				_niSchemeNodeID = value;

				DalriliaDb.Save(() => NISchemeNodeId, false);

				if (IsLoading)
					return;

				Calculate(true);
			}
		}

		public PensionScheme PensionScheme
		{
			get
			{
				return Node.GetNode(PensionSchemeNodeId).Entity as PensionScheme;
			}
		}

		public int? PensionSchemeNodeId
		{
			get
			{
				// Same lazy default as NISchemeNodeId, taken from the pension scheme collection.
				if (!_pensionSchemeNodeId.HasValue)
					_pensionSchemeNodeId = Forecast.Settings.PensionSchemeCollection.DefaultItem.NodeId;

				return _pensionSchemeNodeId;
			}
			set
			{
				if (_pensionSchemeNodeId == value)
					return;

				_pensionSchemeNodeId = value;

				DalriliaDb.Save(() => PensionSchemeNodeId, false);

				if (IsLoading)
					return;

				Calculate(true);
			}
		}

		public Employee(ForecastEntity parent)
			: base(parent)
		{

		}

		public Employee(Node node)
			: base(node)
		{

		}

		protected override void Init()
		{
			base.Init();

			// Fields are set directly here rather than through setters, so initialising triggers
			// no save or calculation.
			Name = "New Employees Group";

			// A new group is active over every period, from 0 to the last index.
			_toPeriodIndex = Forecast.NumberOfPeriods - 1;
		}

		/// <summary>
		/// Turns a displayed rate into the stored cycle total: value times the frequency factor,
		/// rounded to the forecast's decimal places, halves away from zero. Example: 12.345 an hour
		/// at 40 hours with 2 places gives 12.345 * 2080 = 25677.6.
		/// </summary>
		public void SetCycleRateFromDisplay(int cycleIndex, decimal value)
		{
			EmployeeCycleTotals.SetValueFromDisplay(cycleIndex, Math.Round(value * GetFrequencyFactor(GrossWagesRateFrequency, HoursPerWeek), Forecast.Settings.DecimalPlaces, MidpointRounding.AwayFromZero));

			Calculate(true);
		}

		/// <summary>
		/// Inverse of SetCycleRateFromDisplay, without rounding.
		/// </summary>
		public decimal GetDisplayedGrossWagesRate(int cycleIndex)
		{
			return EmployeeCycleTotals.GetDisplayValue(cycleIndex) / GetFrequencyFactor(GrossWagesRateFrequency, HoursPerWeek);
		}

		/// <summary>
		/// Hourly rates scale by hours per week times 52 weeks; every other frequency uses its own
		/// FrequencyPerYear.
		/// </summary>
		private static decimal GetFrequencyFactor(Frequency frequency, decimal hoursPerWeek)
		{
			if (frequency == Frequency.Hourly)
				return hoursPerWeek * 52;

			return frequency.FrequencyPerYear;
		}

		public void CalculateBonuses()
		{

			Calculate(true);
		}

		public override void Calculate(Currency currency, Budget budget)
		{
			TempValueList earnings = new TempValueList(Forecast);

			TempValueList rawGross = new TempValueList(Forecast);

			TempValueList bonuses = new TempValueList(Forecast);

			TempCycleList grossAnnual = new TempCycleList(Forecast);
			TempCycleList grossEachPeriod = new TempCycleList(Forecast);
			TempValueList incomeTax = new TempValueList(Forecast);
			TempValueList employeePension = new TempValueList(Forecast);
			TempValueList employerPension = new TempValueList(Forecast);

			// The cycle totals are the per-person gross for each cycle; what-if budgets scale them
			// by the wages record's total multiplier first.
			grossEachPeriod.Copy(EmployeeCycleTotals);
			if (budget.IsWhatIfable)
				grossEachPeriod.Multiply(WagesRecord.TotalWhatIfMultiplier[budget]);

			// Spreads each cycle amount across its periods using the group's profile, giving
			// per-person earnings per period.
			Calculator.Profile(earnings, grossEachPeriod, EmployeesGroups.Profile, "Wages");

			EmployeeWages[currency, budget].Copy(earnings);

			// Bonuses come from earnings through MultiplyOneMinus of the cumulative bonus
			// percentages and are negated, so summing them with earnings below gives the
			// bonus-adjusted gross.
			bonuses.Copy(earnings).MultiplyOneMinus(CumulativeBonuses).Multiply(-1);

			// Commission is recalculated first so the sum below reads current values for this
			// currency and budget.
			Commission.Derivation.Calculate(currency, budget);

			rawGross.Sum(earnings, bonuses, Commission[currency, budget]);

			// The annual allowance is spread as one twelfth per period, only within the active
			// period range.
			EmployeeAllowance.Copy(Allowance / 12, FromPeriodIndex, ToPeriodIndex);
			// When the allowance counts in tax, it is taken out of gross here; otherwise it is
			// taken out of rounded gross at the end.
			if (Forecast.Settings.IncludeAllowanceInTaxCalculations)
				rawGross.Subtract(EmployeeAllowance);

			//if you have to calculate tax take every rawgross to the cycle level
			//then you do everything, then at the end you "take it back down"
			grossAnnual.SumCycleFromPeriod(rawGross);

			//check to see if the personal allowance limit has been violated

			decimal adjustedPersonalAllowanceLimit = grossAnnual[0] + Forecast.Settings.DefaultPersonalAllowanceLimit;
			// First column of the first band, used as the cap on how much any band's threshold can
			// be lowered.
			decimal personalAllowanceLimitStart = Forecast.Settings.IncomeTaxRateBanding[0][0];

			//store a temporary copy of the first column values so that they aren't forever changed in the settings.
			decimal[] adjustBackValues = new decimal[Forecast.Settings.IncomeTaxRateBanding.Count];
			// Index into adjustBackValues, kept in step with the foreach over the same band
			// collection.
			int count = 0;

			foreach (BandingPercentages bandingPercentages in Forecast.Settings.IncomeTaxRateBanding)
			{
				// The original threshold is stored before any change, so it can be restored after
				// banding.
				adjustBackValues[count] = bandingPercentages[0];

				// Only when the first cycle's gross plus the default limit is below zero are the
				// band thresholds lowered. Example: adjusted limit -10000 with diminishing rate
				// 0.5 gives amount -5000; with a first-band start of 12000, a band at 12000
				// becomes 7000, a band at 3000 becomes 0.
				if (adjustedPersonalAllowanceLimit < 0)
				{

					decimal amount = adjustedPersonalAllowanceLimit * Forecast.Settings.DefaultAllowanceDeminishingRate;

					// Reduction within the cap: bands smaller than the reduction are zeroed,
					// others lose the reduction.
					if ((amount * -1) <= personalAllowanceLimitStart)
					{
						if ((amount * -1) > adjustBackValues[count])
							bandingPercentages[0] = 0;
						else
						{
							//DO NOT RESIDUALLY ADJUST THE HIGHEST VALUES OF THE THE ARRAY.
							if (count != Forecast.Settings.IncomeTaxRateBanding.Count - 2)
								bandingPercentages[0] = adjustBackValues[count] - Math.Abs(amount);
							// Bands that start at zero stay zero.
							if (adjustBackValues[count] == 0)
								bandingPercentages[0] = 0;
						}
					}
					else
					{
						//DO NOT RESIDUALLY ADJUST THE HIGHEST VALUES OF THE THE ARRAY.
						if (count != Forecast.Settings.IncomeTaxRateBanding.Count - 2)
							bandingPercentages[0] = bandingPercentages[0] - personalAllowanceLimitStart;
						// Reduction beyond the cap: the whole first-band start value is removed
						// from each threshold.
						if (adjustBackValues[count] == 0)
							bandingPercentages[0] = 0;
					}
				}

				// The band at Count - 2 is never changed by either branch above.
				count++;
			}

			//end check

			TempValueList grossAnnualIncludeAllowance = new TempValueList(Forecast);
			// Pension banding uses gross with the allowance added back, while income tax uses
			// gross without it.
			grossAnnualIncludeAllowance.Copy(rawGross);

			if (Forecast.Settings.IncludeAllowanceInTaxCalculations)
				grossAnnualIncludeAllowance.Add(EmployeeAllowance);

			//for every person calculate the pay, then multiply by the correct banding for the range
			grossAnnualIncludeAllowance.Copy(grossAnnualIncludeAllowance.Multiply(12));
			rawGross.Copy(rawGross.Multiply(12));

			// Income tax is the only banding that uses the adjusted thresholds.
			Calculator.Banding(incomeTax, rawGross, Forecast.Settings.IncomeTaxRateBanding);

			TempValueList tempEmployeePension = new TempValueList(Forecast);
			TempValueList tempEmployerPension = new TempValueList(Forecast);

			Calculator.Banding(tempEmployeePension, grossAnnualIncludeAllowance, PensionScheme.EmployeeBanding);
			Calculator.Banding(tempEmployerPension, grossAnnualIncludeAllowance, PensionScheme.EmployerBanding);

			employeePension.Sum(tempEmployeePension);
			employerPension.Sum(tempEmployerPension);

			int FromPeriod = FromPeriodIndex;
			int ToPeriod = ToPeriodIndex;

			// Per-person annual pension times headcount, divided by 12, gives the group's monthly
			// figure, written only in the active range.
			IndividualPensionEmployee.Copy((tempEmployeePension.Multiply(NumberOfEmployees).Divide(12)), FromPeriod, ToPeriod);
			IndividualPensionEmployer.Copy((tempEmployerPension.Multiply(NumberOfEmployees).Divide(12)), FromPeriod, ToPeriod);

			//reset back to original values - needed by national insurance.
			count = 0;

			// The bands are shared forecast settings, so every calculation must restore them; they
			// stay changed until this loop runs.
			foreach (BandingPercentages bandingPercentages in Forecast.Settings.IncomeTaxRateBanding)
			{
				bandingPercentages[0] = adjustBackValues[count];
				count++;
			}

			TempValueList tempNIEmployee = new TempValueList(Forecast);
			TempValueList tempNIEmployer = new TempValueList(Forecast);

			// NI is added into the employee and employer pension totals, so from here those totals
			// hold pension plus NI.
			if (NIScheme != null)
			{
				Calculator.Banding(tempNIEmployee, rawGross, NIScheme.EmployeeBanding);
				Calculator.Banding(tempNIEmployer, rawGross, NIScheme.EmployerBanding);

				employeePension.Sum(tempNIEmployee);
				employerPension.Sum(tempNIEmployer);

				GroupNIEmployee.Copy((tempNIEmployee.Multiply(NumberOfEmployees).Divide(12)), FromPeriod, ToPeriod);
				GroupNIEmployer.Copy((tempNIEmployer.Multiply(NumberOfEmployees).Divide(12)), FromPeriod, ToPeriod);
			}

			//Need to convert back to monthly here so that taking the number of employees
			//into account doesn't cause issues
			employeePension.Copy(employeePension.Divide(12));
			employerPension.Copy(employerPension.Divide(12));
			incomeTax.Copy(incomeTax.Divide(12));
			rawGross.Copy(rawGross.Divide(12));

			// Headcount is recorded per period in the active range only.
			EmployeeCount.Copy(NumberOfEmployees, FromPeriodIndex, ToPeriodIndex);

			//batch these up so that negative amounts can be subtracted properly before the amount gets multiplied
			rawGross.Multiply(NumberOfEmployees);
			incomeTax.Multiply(NumberOfEmployees);
			employeePension.Multiply(NumberOfEmployees);
			employerPension.Multiply(NumberOfEmployees);

			TempValueList roundedGross = new TempValueList(Forecast);
			TempValueList roundedIncomeTax = new TempValueList(Forecast);
			TempValueList roundedEmployeePension = new TempValueList(Forecast);
			TempValueList roundedEmployerPension = new TempValueList(Forecast);
			TempValueList roundedBonuses = new TempValueList(Forecast);
			TempValueList roundedCommission = new TempValueList(Forecast);
			TempValueList calculatedPAYE = new TempValueList(Forecast);
			TempValueList calculatedNetWages = new TempValueList(Forecast);

			roundedIncomeTax.Copy(incomeTax);
			roundedEmployeePension.Copy(employeePension);
			roundedEmployerPension.Copy(employerPension);

			// Gross includes the employer deductions (pension and NI) before rounding.
			roundedGross.Copy(rawGross.Add(roundedEmployerPension).RoundValues());
			// When the allowance was not removed before tax, it is removed from reported gross
			// here.
			if (!Forecast.Settings.IncludeAllowanceInTaxCalculations)
				roundedGross.Subtract(EmployeeAllowance);
			roundedBonuses.Copy(bonuses).Multiply(NumberOfEmployees).RoundValues();
			roundedCommission.Copy(Commission[currency, budget]).Multiply(NumberOfEmployees).RoundValues();

			// PAYE is the sum of income tax, employee deductions and employer deductions; net
			// wages are rounded gross minus PAYE.
			calculatedPAYE.Sum(roundedIncomeTax, roundedEmployeePension, roundedEmployerPension);
			calculatedNetWages.Copy(roundedGross).Subtract(calculatedPAYE);
			
			// Every group result is limited to FromPeriod..ToPeriod.
			GroupIncomeTax[currency, budget].Copy(roundedIncomeTax, FromPeriod, ToPeriod);
			GroupPensionEmployee[currency, budget].Copy(roundedEmployeePension, FromPeriod, ToPeriod);
			GroupPensionEmployer[currency, budget].Copy(roundedEmployerPension, FromPeriod, ToPeriod);
			GroupGrossWages[currency, budget].Copy(roundedGross, FromPeriod, ToPeriod);
			GroupBonuses[currency, budget].Copy(roundedBonuses, FromPeriod, ToPeriod);
			GroupCommission[currency, budget].Copy(roundedCommission, FromPeriod, ToPeriod);

			GroupPAYE[currency, budget].Copy(calculatedPAYE, FromPeriod, ToPeriod);
			GroupNetWages[currency, budget].Copy(calculatedNetWages, FromPeriod, ToPeriod);
		}
	}

	/// <summary>
	/// One banding row of percentage values with indices 0 and 1; index 0 is the threshold column
	/// that Employee.Calculate lowers and restores.
	/// </summary>
	public class BandingPercentages : ForecastSettingsData
	{
		public override InputDataUnit InputDataUnit
		{
			get { return InputDataUnit.Percentage; }
		}

		public override bool IsAutoNaming
		{
			get { return false; }
		}

		public override int EndIndex
		{
			get { return 1; }
		}

		public BandingPercentages(ForecastEntity parent)
			: base(parent)
		{

		}

		public BandingPercentages(Node node)
			: base(node)
		{

		}
	}

	/// <summary>
	/// Input with one value per cycle, indices 0 to TotalCycles - 1, and a total.
	/// </summary>
	public class CycleTotals : ForecastInputData
	{
		public override Display Display
		{
			get { return BudgetData.Display; }
		}

		public override int EndIndex
		{
			get { return Forecast.TotalCycles - 1; }
		}

		public override int StartIndex
		{
			get { return 0; }
		}

		public override bool HasTotal
		{
			get { return true; }
		}

		public override bool AllowValueEntry
		{
			get { return true; }
		}

		public override int CurrentActualsIndex
		{
			// Converts the period actuals index to a cycle index. Example: actuals index 24 with
			// 12 periods per cycle gives 24 / 12 - 1 = 1; an actuals index below the cycle length
			// gives -1.
			get { return (Forecast.CurrentActualsIndex / Forecast.PeriodsPerCycle) - 1; }
		}

		public override IIndex<Period> Periods
		{
			get { return Forecast.CyclePeriods; }
		}

		public CycleTotals(ForecastEntity parent)
			: base(parent)
		{

		}

		public CycleTotals(Node node)
			: base(node)
		{

		}
	}

	/// <summary>
	/// Holds one number: every index reads and writes DefaultValue, with EndIndex 0.
	/// </summary>
	public class DecimalValue : ForecastInputData
	{
		public override int EndIndex
		{
			get { return 0; }
		}

		public decimal Value
		{
			get { return DefaultValue; }
			set { DefaultValue = value; }
		}

		public override decimal this[int index]
		{
			get { return Value; }
			set { Value = value; }
		}

		public DecimalValue(ForecastEntity parent)
			: base(parent)
		{

		}

		public DecimalValue(Node node)
			: base(node)
		{

		}
	}

	public class TotalEmployeeCount : EmployeeCount
	{
		public TotalEmployeeCount(ForecastEntity parent)
			: base(parent)
		{

		}

		public TotalEmployeeCount(Node node)
			: base(node)
		{

		}
	}

	public class GroupPensionEmployee : EmployeeBudgetData
	{
		public GroupPensionEmployee(ForecastEntity parent)
			: base(parent)
		{
		}

		public GroupPensionEmployee(Node node)
			: base(node)
		{

		}
	}

	public class GroupIncomeTax : EmployeeBudgetData
	{
		public GroupIncomeTax(ForecastEntity parent)
			: base(parent)
		{

		}

		public GroupIncomeTax(Node node)
			: base(node)
		{

		}
	}

	public class GroupPensionEmployer : EmployeeBudgetData
	{
		public GroupPensionEmployer(ForecastEntity parent)
			: base(parent)
		{

		}

		public GroupPensionEmployer(Node node)
			: base(node)
		{

		}
	}

	public class GroupBonuses : EmployeeBudgetData
	{
		public GroupBonuses(ForecastEntity parent)
			: base(parent)
		{

		}

		public GroupBonuses(Node node)
			: base(node)
		{

		}
	}

	public class GroupGrossWages : EmployeeBudgetData
	{
		public GroupGrossWages(ForecastEntity parent)
			: base(parent)
		{

		}

		public GroupGrossWages(Node node)
			: base(node)
		{

		}
	}

	public class GroupNetWages : EmployeeBudgetData
	{
		public GroupNetWages(ForecastEntity parent)
			: base(parent)
		{

		}

		public GroupNetWages(Node node)
			: base(node)
		{

		}
	}

	/// <summary>
	/// Read-only query data: the sealed overrides stop any subclass from re-enabling opening, value
	/// or total entry; opening values are summed and no bank node is summed.
	/// </summary>
	public abstract class ForecastQueryBudgetData : QueryBudgetData
	{
		public sealed override bool AllowOpeningEntry
		{
			get { return false; }
		}

		public sealed override bool AllowValueEntry
		{
			get { return false; }
		}

		public sealed override bool AllowTotalEntry
		{
			get { return false; }
		}

		public sealed override bool SumOpening
		{
			get { return true; }
		}

		public override int? BankNodeIdToSum
		{
			get { return null; }
		}


		public ForecastQueryBudgetData(ForecastEntity parent)
			: base(parent)
		{

		}

		public ForecastQueryBudgetData(Node node)
			: base(node)
		{

		}
	}

	public class TaxRates : Percentages
	{
		public TaxRates(ForecastEntity parent) :
			base(parent)
		{

		}

		public TaxRates(Node node) :
			base(node)
		{

		}
	}

	public class StockUnits : InputData
	{
		public override InputDataBase InputDataBase
		{
			get { return InputDataBase.Income; }
		}

		public override InputDataUnit InputDataUnit
		{
			get { return InputDataUnit.Units; }
		}

		public override bool AllowTotalEntry
		{
			get { return false; }
		}

		public override bool AllowValueEntry
		{
			get { return true; }
		}

		public override ActualsMode ActualsMode
		{
			get { return ActualsMode.Units; }
		}

		public StockUnits(ForecastEntity parent)
			: base(parent)
		{

		}

		public StockUnits(Node node)
			: base(node)
		{

		}
	}

	public class PurchaseUnits : InputData
	{
		public override InputDataBase InputDataBase
		{
			get { return InputDataBase.Income; }
		}

		public override InputDataUnit InputDataUnit
		{
			get { return InputDataUnit.Units; }
		}

		public override bool HasTotal
		{
			get { return true; }
		}

		public override bool AllowValueEntry
		{
			// Values can be typed only when the derivation is AddUnits.
			get { return Derivation is AddUnits; }
		}

		public PurchaseUnits(ForecastEntity parent)
			: base(parent)
		{

		}

		public PurchaseUnits(Node node)
			: base(node)
		{

		}
	}

	public class MinimumStockUnits : InputData
	{
		public override InputDataBase InputDataBase
		{
			get { return InputDataBase.Income; }
		}

		public override InputDataUnit InputDataUnit
		{
			get { return InputDataUnit.Units; }
		}

		public override bool AllowTotalEntry
		{
			get { return false; }
		}

		public MinimumStockUnits(ForecastEntity parent)
			: base(parent)
		{

		}

		public MinimumStockUnits(Node node)
			: base(node)
		{

		}
	}

	public class BatchSize : InputData
	{
		public override InputDataBase InputDataBase
		{
			get { return InputDataBase.Income; }
		}

		public override InputDataUnit InputDataUnit
		{
			get { return InputDataUnit.Units; }
		}

		public override bool AllowTotalEntry
		{
			get { return false; }
		}

		public override bool AllowNegativeEntry
		{
			get { return false; }
		}

		public BatchSize(ForecastEntity parent)
			: base(parent)
		{

		}

		public BatchSize(Node node)
			: base(node)
		{

		}
	}

	public class MinimumStockLevel : ForecastInputData
	{
		public override bool AllowTotalEntry
		{
			get { return false; }
		}

		public MinimumStockLevel(ForecastEntity parent)
			: base(parent)
		{

		}

		public MinimumStockLevel(Node node)
			: base(node)
		{

		}
	}

	public class BatchAmount : ForecastInputData
	{
		public override bool AllowTotalEntry
		{
			get { return false; }
		}

		public BatchAmount(ForecastEntity parent)
			: base(parent)
		{

		}

		public BatchAmount(Node node)
			: base(node)
		{

		}
	}

	public class AssetSoldDaysCredit : DaysCredit
	{
		public override Derivable Days
		{
			// Days come from the asset-sold details of the owning financed asset record, which the
			// cast requires; there are no inputs of its own.
			get { return new TempValueList(Forecast, ((FinancedAssetRecord)Record).AssetSoldDetails.AssetSoldDaysCredit); }
		}

		public override IEnumerable<ValueList> Inputs
		{
			get { yield break; }
		}

		public AssetSoldDaysCredit(ForecastEntity parent)
			: base(parent)
		{

		}

		public AssetSoldDaysCredit(Node node)
			: base(node)
		{

		}
	}

	/// <summary>
	/// Derives a result as a percentage of the owning record's child of type T.
	/// </summary>
	public abstract class AsPercentageOfQueryData<T> : Derivation
		where T : BudgetData
	{
		public BudgetData Sum
		{
			get { return Record.GetChild<T>(); }
		}

		public Percentages Percentage
		{
			get { return GetChild<Percentages>(); }
		}

		public override IEnumerable<ValueList> Inputs
		{
			get { yield return Percentage; }
		}

		public AsPercentageOfQueryData(ForecastEntity parent)
			: base(parent)
		{

		}

		public AsPercentageOfQueryData(Node node) : base(node)
		{
		}

		public override void Calculate(Currency currency, Budget budget)
		{
			// The source is copied into a temporary list so the multiplications do not change it;
			// the result takes the derivation's sign and is rounded.
			Derivable result = new TempValueList(Sum[currency, budget]);
			result.Multiply(Percentage).Multiply(ResultSign).RoundValues();

			BudgetData[currency, budget].Copy(result);
		}
	}

	public class AsPercentageOfProfitAfterTax : AsPercentageOfQueryData<NetProfitAfterTax>
	{
		public AsPercentageOfProfitAfterTax(ForecastEntity parent)
			: base(parent)
		{

		}

		public AsPercentageOfProfitAfterTax(Node node)
			: base(node)
		{

		}

		/// <summary>
		/// Dividend rules replace the plain percentage calculation.
		/// </summary>
		public override void Calculate(Currency currency, Budget budget)
		{
			Calculator.Dividend(BudgetData[currency, budget], Sum[currency, budget], Percentage);
		}
	}

	public class AsPercentageOfProfit : AsPercentageOfQueryData<NetProfitBeforeTax>
	{
		public AsPercentageOfProfit(ForecastEntity parent)
			: base(parent)
		{

		}

		public AsPercentageOfProfit(Node node)
			: base(node)
		{

		}

		public override void Calculate(Currency currency, Budget budget)
		{
			Derivable profit = new TempValueList(Sum[currency, budget]);
			// Provisional tax also takes the income tax provision record's profit and loss brought
			// forward.
			Calculator.ProvisionalTax(BudgetData[currency, budget], profit, Percentage, Forecast.IncomeTaxProvisionRecord.ProfitAndLossBroughtForward);
		}
	}

	/// <summary>
	/// Reads the total employee count with no multiplier and no inputs.
	/// </summary>
	public class MemoNumberOfEmployees : AsOfInputData<TotalEmployeeCount>
	{
		public override InputData Multiplier
		{
			get { return null; }
		}

		public override IEnumerable<ValueList> Inputs
		{
			get { yield break; }
		}

		public MemoNumberOfEmployees(ForecastEntity parent)
			: base(parent)
		{

		}

		public MemoNumberOfEmployees(Node node)
			: base(node)
		{

		}
	}

	public class AsPercentageOfAllStock : AsPercentageOfBalanceQueryData<AllStockOnHand>
	{
		public AsPercentageOfAllStock(ForecastEntity parent)
			: base(parent)
		{

		}

		public AsPercentageOfAllStock(Node node)
			: base(node)
		{

		}

		/// <summary>
		/// Provision on all stock as a running balance: each period adds net stock movement,
		/// provision written off numberOfPeriods earlier and an even share of the opening
		/// provision, then applies the percentage.
		/// </summary>
		public override void Calculate(Currency currency, Budget budget)
		{
			ObsoleteStockRecord obsoleteStockRecord = Forecast.ObsoleteStockRecord;
			AutoWriteoff autoWriteoff = (AutoWriteoff)obsoleteStockRecord.WriteOff.Derivation;
			int numberOfPeriods = (int)autoWriteoff.NumberOfPeriodsOption.Value.Value;
			// Index -1 is the opening value, spread evenly over the first numberOfPeriods periods.
			decimal staticProvision = obsoleteStockRecord.NetProvisioning[currency, budget][-1];
			int decimalPlaces = Forecast.Settings.DecimalPlaces;

			TempValueList temp = new TempValueList(Forecast);

			TempValueList trackedProvisioned = new TempValueList(Forecast);

			TempValueList totalUsed = new TempValueList(Forecast);

			decimal minusOneStockUnits = 0;
			// Opening stock is the sum of every Stock record's balance at index -1.
			foreach (Node node in Forecast.Records)
			{
				if (node.Entity is Stock)
					minusOneStockUnits += ((Stock)node.Entity).StockBalance[currency, budget][-1];
			}

			foreach (Node node in Forecast.Records)
			{
				if (node.Entity is Stock)
					totalUsed.Add(temp.Copy(((Stock)node.Entity).StockUsage[currency, budget]).Subtract(((Stock)node.Entity).AddToStock[currency, budget]));
			}

			decimal currentStockUnits = minusOneStockUnits;

			Result result = BudgetData[currency, budget];

			for (int i = result.StartIndex; i <= result.EndIndex; i++)
			{
				// Example: numberOfPeriods 3 and opening provision 300 give 100 for each of
				// periods 0 to 2, then nothing.
				if (i >= numberOfPeriods)
					staticProvision = 0;

				currentStockUnits = currentStockUnits + totalUsed[i] + trackedProvisioned[i] + (staticProvision / numberOfPeriods);
				result[i] = Math.Round((-currentStockUnits * Percentage[i]), decimalPlaces);

				// Each period's provision comes back into the running balance numberOfPeriods
				// later.
				trackedProvisioned[i + numberOfPeriods] += result[i];
			}

			result.RoundValues();
		}
	}

	public class TransferFromPnLNetCosts : Selectable<NetCosts>
	{
		public override string LocalizedLabel
		{
			get { return "Transfer From Cost"; }
		}

		public override IEnumerable<ValueList> Inputs
		{
			get { yield break; }
		}

		public TransferFromPnLNetCosts(ForecastEntity parent)
			: base(parent)
		{

		}

		public TransferFromPnLNetCosts(Node node)
			: base(node)
		{

		}

		public override void Calculate(Currency currency, Budget budget)
		{
			// The result is cleared first, because values are copied in rather than accumulated.
			BudgetData[currency, budget].Reset();

			foreach (Node node in SelectedNodes)
			{
				//if its a PnL (exc marketing) - then calculate the PnL before taking the values from it.
				if (node.NodeType == NodeType.PnL || node.NodeType == NodeType.PnLInevitableCosts || node.NodeType == NodeType.PnLFixedCosts)
				{
					var record = (PnLRecord)node.Entity;
					// PnL records are recalculated in their own currency before their values are
					// read.
					record.CalculateNetProfitAfterTransfer(record.Currency, budget);
				}

				Calculator.CalculateBudgetResult(BudgetData, currency, budget, null);

				// Each pass ends by copying the owning record's AddToStock into the result, so the
				// last selected node's pass sets the final values.
				if (Record is StockComponentRecord)
					BudgetData[currency, budget].Copy(((StockComponentRecord)Record).AddToStock[currency, budget]);
				else
					BudgetData[currency, budget].Copy(((StockRecord)Record).AddToStock[currency, budget]);
			}
		}
	}

	public class MemoDaysPerPeriod : Derivation
	{
		public override IEnumerable<ValueList> Inputs
		{
			get { yield break; }
		}

		public MemoDaysPerPeriodOption MemoDaysPerPeriodOption
		{
			get { return GetChild<MemoDaysPerPeriodOption>(); }
		}

		public override IEnumerable<Option> DerivationOptions
		{
			get
			{
				yield return MemoDaysPerPeriodOption;
			}
		}

		public MemoDaysPerPeriod(ForecastEntity parent)
			: base(parent)
		{

		}

		public MemoDaysPerPeriod(Node node)
			: base(node)
		{

		}

		public override void Calculate(Currency currency, Budget budget)
		{
			// Fills each period with a day count chosen by the selected option, which must be a
			// NumberOfDays.
			Calculator.PopulateDaysPerPeriod(BudgetData[currency, budget], (NumberOfDays)MemoDaysPerPeriodOption.SelectedItem);
		}
	}
}
