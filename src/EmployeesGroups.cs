/*
 * Derivation that totals employee groups into a wages record. Calculate sums each employee's
 * count, gross wages, pension and tax contributions, and net wages into temporary lists. It then
 * writes the count to TotalEmployeeCount and writes the wage totals, negated, to the WagesRecord
 * lines for the given currency and budget. CalculateBonuses and CalculateIProfileDataSource
 * recalculate every employee without pushing to parents; only CalculateBonuses then recalculates
 * this derivation.
 */
using System.Collections.Generic;
using Dalrilia.DataAccessLayer;
using Dalrilia.Common;
using Infragistics.Documents.Excel;


namespace Dalrilia.Model
{
	/// <summary>
	/// Data derivation object implementing Groups of Employees
	/// </summary>
	public class EmployeesGroups : Derivation, IBonus, IProfileDataSource
	{
        #region Properties

        /// <summary>
        /// The record must be a WagesRecord; any other record makes the cast throw.
        /// </summary>
        public WagesRecord WagesRecord
        {
            get { return (WagesRecord)Record; }
        }

        #region Inputs

        public EmployeeCollection EmployeeCollection
        {
            get { return GetChild<EmployeeCollection>(); }
        }
        #endregion Inputs
        #endregion

        #region Options
		public override System.Collections.Generic.IEnumerable<Option> DerivationOptions {
			get {
                return new Option[]{ SelectProfileOption, GetChild<ShowGroupsOption>(), GetChild<ShowBounsesOption>() };
			}
		}

        public SelectProfileOption SelectProfileOption
        {
            get { return GetChild<SelectProfileOption>(); }
        }
        #endregion

        #region Inputs

        public override System.Collections.Generic.IEnumerable<ValueList> Inputs {
			get {
                yield return Profile;    
			}
		}

        public Bonuses Bonuses
        {
            get { return GetChild<Bonuses>(); }
        }

        /// <summary>
        /// Read from the option's current selection, which must be a Profile or the cast throws. It
        /// is the only value Inputs yields.
        /// </summary>
        public Profile Profile
        {
            get{return (Profile)SelectProfileOption.SelectedItem;}
        }
        #endregion

        #region Outputs

        public InputData TotalEmployeeCount
        {
            get { return BudgetData.GetChild<TotalEmployeeCount>(); }
        }
        #endregion Outputs

        #region Constructors

        public EmployeesGroups(ForecastEntity parent) : base(parent) { }
		
        public EmployeesGroups(Node node) : base(node) { }

        #endregion

        #region Methods

        public override void Calculate(Currency currency, Budget budget)
		{		
            TempValueList totalEmployeeCount = new TempValueList(Forecast);
            TempValueList grossWages = new TempValueList(Forecast);
            TempValueList  paye = new TempValueList(Forecast);
            TempValueList netWages = new TempValueList(Forecast);


            foreach (Employee employee in EmployeeCollection)
            {
                totalEmployeeCount.Sum(employee.EmployeeCount);
                grossWages.Sum(employee.GroupGrossWages);
                // PAYE here is employee pension plus employer pension plus income tax, e.g. 50 +
                // 80 + 300 = 430 for one employee.
                paye.Sum(employee.GroupPensionEmployee, employee.GroupPensionEmployer, employee.GroupIncomeTax);
                netWages.Sum(employee.GroupNetWages);

            }

            // The employee count is written without currency or budget keys, while the wage lines
            // are written per currency and budget, held negative as the record's costs.
            TotalEmployeeCount.Copy(totalEmployeeCount);
            // Example: groups with gross wages of 1000 and 1500 give GrossWages of -2500. Multiply
            // returns the scaled list, so its result is copied directly.
            WagesRecord.GrossWages[currency, budget].Copy(grossWages.Multiply(-1));
            
            WagesRecord.PAYE[currency, budget].Copy(paye.Multiply(-1));
            WagesRecord.NetWages[currency, budget].Copy(netWages.Multiply(-1));
        }
        #endregion


        public void CalculateBonuses()
        {
            foreach (Employee employee in EmployeeCollection)
                employee.Calculate(false);
            
            // Employees are recalculated first so that the group totals read by Calculate come
            // from their updated figures.
            Calculate();
        }

        public void CalculateIProfileDataSource()
        {
            foreach (Employee employee in EmployeeCollection)
                employee.Calculate(false);
        }
    }
}
