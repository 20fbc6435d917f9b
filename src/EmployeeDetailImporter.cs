/*
 * Imports employee salary rows from tab-separated clipboard text into a forecast's wages records.
 * CanImportFromClipboard checks only the first line. ImportFromClipboard passes each non-blank
 * line through EmployeeImportClipboard, which parses the columns, to ImportEmployeeDetailNew,
 * which finds or creates the wages record and employee and sets their figures. Touched records
 * collect in the static recordsToCalculate list and are recalculated once after all lines,
 * followed by the forecast's system records. A second path, ImportEmployeeDetails with
 * ValidateImportFromClipboard, handles a 16-column layout. UpdateEmployeeMemo links employee
 * commission to memo records of the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Windows;


using Dalrilia.Common;

namespace Dalrilia.Model
{
    public static class EmployeeDetailImporter
    {
        #region static variables
        /// <summary>
        /// Shared across calls and cleared at the start of each clipboard import, so only records
        /// touched by the current import are recalculated.
        /// </summary>
        static List<Record> recordsToCalculate = new List<Record>();

        /// <summary>
        /// Prefix for record names built by ImportEmployeeDetails, giving "Salaries-&lt;col
        /// 6&gt;-&lt;col 7&gt;", for example "Salaries-Sales-North".
        /// </summary>
        static string SALARIES = "Salaries";
        /// <summary>
        /// Holds "record - Line n" entries for lines whose record could not take employees; like
        /// the list above it is static and cleared at the start of each clipboard import.
        /// </summary>
        static List<string> recordsNotFoundInForcast = new List<string>();

        #endregion
        #region Common import functions ************************************************************


        /// <summary>
        /// Checks only the first clipboard line: column 1 (record) and column 2 (employee) must be
        /// non-empty, and columns 3 and 4 must parse as decimals in the current culture. Column 0
        /// is not checked. For example, "Office\tWages\tAnn\t30000\t500" passes.
        /// </summary>
        public static bool CanImportFromClipboard()
        {
            try
            {
                // Any exception in this block, including one from reading the clipboard, is caught
                // below and yields false.
                var readLine = new StringReader(ClipboardCache.GetText()).ReadLine();
                if (string.IsNullOrEmpty(readLine))
                {
                    return false;
                }

                var tabs = readLine.Split('\t');

                // A line with fewer than five tab-separated columns throws an index exception
                // here, which the catch turns into false.
                var name = tabs[1];
                var groupName = tabs[2];
                bool success = decimal.TryParse(tabs[3], out decimal result);

                bool success2 = decimal.TryParse(tabs[4], out decimal result2);
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(groupName) || !success || !success2)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Returns the raw clipboard text once every line has been tried, even if some lines
        /// failed. Returns null for a null forecast, empty clipboard text, or an exception outside
        /// the per-line handling.
        /// </summary>
        public static string ImportFromClipboard(Forecast forecast)
        {
            if (forecast == null)
            {
                return null;
            }

            try
            {
                using (new WaitCursor())
                {
                    

                    string strClipboardData = ClipboardCache.GetText();
                    StringReader srClipboardData = new StringReader(strClipboardData);

                    // Reading the whole reader gives back the same text; it is tested for empty
                    // before any shared state is touched.
                    var readToEnd = srClipboardData.ReadToEnd();
                    if (readToEnd == null || readToEnd.Length == 0)
                    {
                        return null;
                    }

                    // Both static lists are cleared only after the text is known to be non-empty,
                    // so an empty clipboard leaves the previous import's lists as they were.
                    recordsToCalculate.Clear();
                    recordsNotFoundInForcast.Clear();
                    int count = 0;
                    // Splits only on Environment.NewLine, so on Windows text that uses bare "\n"
                    // separators stays as one line.
                    foreach (string line in readToEnd.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
                    {
                        if (string.IsNullOrEmpty(line))
                        {
                            continue;
                        }
                        count++;



                        // Per-line handling: a failing line shows its own error, and the loop
                        // moves on to the next line.
                        try
                        {
                            EmployeeImportClipboard(forecast, line, count);
                        }
                        catch (Exception lineEx)
                        {
                            Utilities.ShowException(lineEx, "Error importing from clipboard");
                        }
                    }



                    // A record gets one list entry per imported line, so a record touched by three
                    // lines is calculated three times.
                    if (recordsToCalculate.Count > 0)
                    {
                        foreach (var wages in recordsToCalculate)
                        {
                            // Gross wages are recalculated only for WagesRecord instances, before
                            // the record's own Calculate.
                            if (wages is WagesRecord)
                            {
                                ((IWages)wages).CalculateGrossWages();
                            }

                            wages.Calculate(false);
                        }

                        // System records are recalculated once, after every touched record has
                        // been calculated.
                        forecast.CalculateAllSystemRecords(true, true);
                    }

                    // Stores the unsplit clipboard text, blank lines included.
                    forecast.PreviousImport = strClipboardData;
                    return strClipboardData;
                }

            }
            catch (Exception ex)
            {
                Utilities.ShowException(ex, "Error importing from clipboard");
                return null;
            }
           
        }

      

        /// <summary>
        /// Column layout: 0 section, 1 record, 2 employee, 3 annual salary, 4 allowance, 5 pension
        /// scheme, 6 optional headcount. Missing columns 0 to 5 throw an index exception, which the
        /// caller reports before moving on to the next line.
        /// </summary>
        private static bool EmployeeImportClipboard(Forecast forecast, string line, int index)
        {

            string[] tabs = line.Split('\t');
            var recordName = tabs[1].ToString();
            var sectionName =  tabs[0].ToString();
            var employeeName = tabs[2].ToString();
            // decimal.Parse throws on a non-numeric salary. The exception reaches
            // ImportFromClipboard's per-line catch, so the line is reported and skipped.
            decimal annualSalary = decimal.Parse(tabs[3].ToString());
            // A missing or unparsable allowance is not an error: TryParse leaves it at zero.
            decimal.TryParse(tabs[4], out decimal allowance);
            var pensionSchemee = tabs[5].ToString();
              // Headcount defaults to zero when there is no column 6. If the column is present but
              // not a number, Parse throws and the line is skipped.
              decimal noOfEmployees = 0;
            if(tabs.Length>6){
                noOfEmployees = decimal.Parse(tabs[6].ToString());
            }
          
           
            // The caller ignores this result. A false return leaves no message except the entry
            // ImportEmployeeDetailNew may add to recordsNotFoundInForcast.
            return ImportEmployeeDetailNew(forecast, recordName, sectionName, employeeName, annualSalary, pensionSchemee, allowance, noOfEmployees, index);


        }
        /// <summary>
        /// Finds the wages or gross wages record by exact name. If none exists, it creates a wages
        /// record under the section of the same name, with net wages derived from employee groups.
        /// It then finds or adds the employee by name and sets pension scheme, frequency,
        /// allowance, headcount and salary.
        /// </summary>
        public static bool ImportEmployeeDetailNew(Forecast forecast,string recordName,string sectionName,string employeeName,decimal annualSalary,string pensionSchemee,decimal allowance,decimal noofemployee, int index)
        {
            try
            {
                // Takes the first record whose name matches, whether it is a wages or a gross
                // wages record.
                Node wagesNode = forecast.Records.FirstOrDefault(r => r.Name == recordName && (r.NodeType == NodeType.WagesRecord || r.NodeType == NodeType.GrossWagesRecord));
                if(wagesNode == null)
                {
                    //create wages
                    // get section
                    Node sectionNode = forecast.Sections.FirstOrDefault(x => x.Name == sectionName);
                    if(sectionNode!=null)
                    {
                        //wages record
                        wagesNode = new Node(sectionNode, NodeType.WagesRecord) { Name = recordName };
                        ((IWages)wagesNode.ForecastEntity).NetWages.DerivationType = NodeType.EmployeesGroups;
                    }
                    else
                    {
                        // When the section is also unknown, the line is dropped without an entry
                        // in recordsNotFoundInForcast.
                        return false;
                    }
                }

                EmployeesGroups emp = null;
                // Gross wages records hold employees on GrossWages, other records on NetWages. If
                // that value is not derived from employee groups, the line is listed as "record -
                // Line n" and rejected.
                if(wagesNode.NodeType == NodeType.GrossWagesRecord)
                {
                    var grossWages = ((IWages)wagesNode.ForecastEntity).GrossWages;
                    if (grossWages.DerivationType != NodeType.EmployeesGroups)
                    {
                        recordsNotFoundInForcast.Add(string.Format("{0} - Line {1}", recordName, index));
                        return false;
                    }

                    emp = (EmployeesGroups)grossWages.Derivation;
                }
                else
                {
                    var netWages = ((IWages)wagesNode.ForecastEntity).NetWages;
                    if (netWages.DerivationType != NodeType.EmployeesGroups)
                    {
                        recordsNotFoundInForcast.Add(string.Format("{0} - Line {1}", recordName, index));
                        return false;
                    }

                    emp = (EmployeesGroups)netWages.Derivation;
                }

                // Employees match by exact, case-sensitive name. A match is updated in place;
                // otherwise a new employee is added with that name.
                Employee employeeToImport = emp.EmployeeCollection.FirstOrDefault(x => x.Name == employeeName);
                // An unknown pension scheme name gives null, and the assignment below then clears
                // any scheme the employee already had.
                PensionScheme pensionScheme = forecast.Settings.PensionSchemeCollection.FirstOrDefault(pen => pen.Name == pensionSchemee);
                if (employeeToImport == null)
                {
                    employeeToImport = emp.EmployeeCollection.AddItem();
                    employeeToImport.Name = employeeName;
                }

                employeeToImport.PensionSchemeNodeId = pensionScheme?.NodeId;
               
                // The frequency is set to annually because column 3 holds an annual salary.
                employeeToImport.GrossWagesRateFrequency = Frequency.Annually;
                employeeToImport.Allowance = allowance;
                // A missing headcount column writes zero here, overwriting any earlier value.
                employeeToImport.NumberOfEmployees = noofemployee;

               
                

                // The annual salary from column 3 is passed in unchanged.
                employeeToImport.SetCycleRateFromDisplay(0, annualSalary);
                // Queued so that ImportFromClipboard recalculates the record after all lines are
                // processed.
                recordsToCalculate.Add((Record)wagesNode.ForecastEntity);
                
                
                
                return true;
            }
            catch (Exception ex)
            {
                // Failures here are shown and turned into false, so the caller's per-line catch
                // only sees parse errors from EmployeeImportClipboard.
                Utilities.ShowException(ex, "Error importing from clipboard");
                return false;
            }


        }
        #endregion

        /// <summary>
        /// 16-column variant. The record name is built from columns 6 and 7, and the employee name
        /// from columns 3, 4 and 5 plus " - " and the id in column 0. Unlike
        /// ImportEmployeeDetailNew, it never creates a missing record; it lists the line in
        /// recordsNotFoundInForcast instead.
        /// </summary>
        private static bool ImportEmployeeDetails(Forecast forecast, string line, int index)
        {
            try
            {
                string[] tabs = line.Split('\t');
                string recordName = SALARIES + "-" + tabs[6] + "-" + tabs[7];
                string employeeGroupName = tabs[3] + " " + tabs[4] + " " + tabs[5] + " - " + tabs[0];

                decimal contract = decimal.Parse(tabs[11]);
                // The allowance is applied only when column 13 parses. Otherwise the employee
                // keeps their existing allowance.
                bool nisGross=decimal.TryParse(tabs[13], out decimal allowance);
                // If column 1 does not parse, start stays DateTime.MinValue, and fromIndex comes
                // out far below zero.
                DateTime.TryParse(tabs[1], out DateTime start);
                 bool hasSetEndDate = DateTime.TryParse(tabs[2], out DateTime end);

                // Month offset from the forecast start, ignoring days. With forecast start month 4
                // and employee start month 2 of the following year: 12 + 2 - 4 = 10.
                int fromIndex = ((start.Year - forecast.ForecastStartDate.Year) * 12) + start.Month - forecast.ForecastStartDate.Month;
                // With no parsable end date, the employee runs to the last forecast period.
                int toIndex = forecast.NumberOfPeriods - 1;
                if (hasSetEndDate)
                {
                    toIndex = ((end.Year - forecast.ForecastStartDate.Year) * 12) + end.Month - forecast.ForecastStartDate.Month;
                }

                Node wagesNode = forecast.Records.FirstOrDefault(r => r.Name == recordName && (r.NodeType == NodeType.WagesRecord || r.NodeType == NodeType.GrossWagesRecord));
                if (wagesNode == null)
                {
                    recordsNotFoundInForcast.Add(string.Format("{0} - Line {1}", recordName, index));
                    return false;
                }

                EmployeesGroups emp = null;

                if (wagesNode.NodeType == NodeType.GrossWagesRecord)
                {
                    var grossWages = ((IWages)wagesNode.ForecastEntity).GrossWages;
                    if (grossWages.DerivationType != NodeType.EmployeesGroups)
                    {
                        recordsNotFoundInForcast.Add(string.Format("{0} - Line {1}", recordName, index));
                        return false;
                    }

                    emp = (EmployeesGroups)grossWages.Derivation;
                }
                else
                {
                    var netWages = ((IWages)wagesNode.ForecastEntity).NetWages;
                    if (netWages.DerivationType != NodeType.EmployeesGroups)
                    {
                        recordsNotFoundInForcast.Add(string.Format("{0} - Line {1}", recordName, index));
                        return false;
                    }

                    emp = (EmployeesGroups)netWages.Derivation;
                }

                Employee employeeToImport = emp.EmployeeCollection.FirstOrDefault(x => x.Name == employeeGroupName);
                // The pension scheme name is read from column 15. An unknown name clears the
                // employee's scheme.
                PensionScheme pensionScheme = forecast.Settings.PensionSchemeCollection.FirstOrDefault(c => c.Name == tabs[15]);
                if (employeeToImport == null)
                {
                    employeeToImport = emp.EmployeeCollection.AddItem();
                    employeeToImport.Name = employeeGroupName;
                }

                employeeToImport.PensionSchemeNodeId = pensionScheme?.NodeId;
                employeeToImport.FromPeriodIndex = fromIndex;
                employeeToImport.ToPeriodIndex = toIndex;
                employeeToImport.GrossWagesRateFrequency = Frequency.Annually;
                if(nisGross)
                {
                    employeeToImport.Allowance = allowance;
                }

                // The contract amount from column 11 sets the rate, after the frequency is set to
                // annually.
                employeeToImport.SetCycleRateFromDisplay(0, contract);

                return true;
            }
            catch (Exception ex)
            {
                Utilities.ShowException(ex, "Error importing from clipboard");
                return false;
            }
        }
        /// <summary>
        /// Task 10491 : Check if the data on the clipboard has valid data structures else show an error
        /// </summary>
        /// <param name="forecast">Forecast</param>
        /// <param name="reader">String Reader</param>
        /// <returns>True if every line is valid</returns>
        private static bool ValidateImportFromClipboard(Forecast forecast, string reader)
        {
            int count = 0;

            //Annual forecast
            DateTime forecastStart = forecast.ForecastStartDate;
            // One instant past the last period's month start. With 12 periods, this is exactly one
            // year after the forecast start.
            DateTime forecastEnd = forecast.ForecastStartDate.AddMonths(forecast.NumberOfPeriods);

            // Stops at the first invalid line and shows a single message. An input with no
            // non-blank lines returns true.
            foreach (var line in reader.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }
                count++;

                string[] tabs = line.Split('\t');

                //Checking for Data structure 
                if (tabs.Length < 16)
                {
                    // Fewer than 16 columns fails the whole input, naming no line.
                    Utilities.ShowException(new InvalidOperationException("The data on the clipboard is not in the correct format. Expected 16 columns"), "Error importing from clipboard");
                    return false;
                }

                // Reads the end date from column 2.
                bool hasSetEndDate = DateTime.TryParse(tabs[2], out DateTime end);

                // Column 0 must be an integer id, which ImportEmployeeDetails uses in the employee
                // name.
                if (!int.TryParse(tabs[0], out int employeeId))
                {
                    Utilities.ShowException(new InvalidOperationException("Employee Id incorrect format. Expected number. Line " + count.ToString()), "Error importing from clipboard");
                    return false;
                }

                if (!DateTime.TryParse(tabs[1], out DateTime employeeStartDate))
                {
                    Utilities.ShowException(new InvalidOperationException("Start Date incorrect format. Expected Date. Line " + count.ToString()), "Error importing from clipboard");
                    return false;
                }

                // A start equal to the forecast start is accepted. A start equal to forecastEnd
                // also passes the next check, because that check uses <.
                if (forecastStart > employeeStartDate)
                {
                    Utilities.ShowException(new InvalidOperationException("Start date before forecast start date. Line " + count.ToString()), "Error importing from clipboard");
                    return false;
                }

                if (forecastEnd < employeeStartDate)
                {
                    Utilities.ShowException(new InvalidOperationException("Start date after forecast end date. Line " + count.ToString()), "Error importing from clipboard");
                    return false;
                }

                // The end date is optional: a missing or unparsable column 2 is treated as no end
                // date, not as an error.
                if (hasSetEndDate)
                {
                    if (end > forecastEnd)
                    {
                        Utilities.ShowException(new InvalidOperationException("End date after forecast end date. Line " + count.ToString()), "Error importing from clipboard");
                        return false;
                    }

                    if (employeeStartDate > end)
                    {
                        Utilities.ShowException(new InvalidOperationException("End date before start date. Line " + count.ToString()), "Error importing from clipboard");
                        return false;
                    }

                }

                // Hours in column 9 are checked here but not read by ImportEmployeeDetails.
                if (!decimal.TryParse(tabs[9], out decimal hours))
                {
                    Utilities.ShowException(new InvalidOperationException("Hours incorrect format. Expected number. Line " + count.ToString()), "Error importing from clipboard");
                    return false;
                }

                if (!decimal.TryParse(tabs[11], out decimal annualSalary))
                {
                    Utilities.ShowException(new InvalidOperationException("Salary incorrect format. Expected number. Line " + count.ToString()), "Error importing from clipboard");
                    return false;
                }

                // Column 13 must parse here, although ImportEmployeeDetails would tolerate an
                // unparsable value.
                if (!decimal.TryParse(tabs[13], out decimal contribution))
                {
                    Utilities.ShowException(new InvalidOperationException("Allowance incorrect format. Expected number. Line " + count.ToString()), "Error importing from clipboard");
                    return false;
                }

                // Reads column 15, which the 16-column check above guarantees exists.
                PensionScheme pensionScheme = forecast.Settings.PensionSchemeCollection.FirstOrDefault(c => c.Name == tabs[15]);
                // The scheme must exist here, whereas the import itself would clear the employee's
                // scheme.
                if (pensionScheme == null)
                {
                    Utilities.ShowException(new InvalidOperationException("Pension scheme does not exists in forecast. Line " + count.ToString()), "Error importing from clipboard");
                    return false;
                }
            }

            return true;
        }


        #region Pull Forecast ************************************************************************

        /// <summary>
        /// For each wages or gross wages record whose net wages derive from employee groups, any
        /// employee with a memo record of the same name gets commission derived from a formula. The
        /// memo record is added as the formula's operand only when the formula has no operands, so
        /// a repeat run does not add a second operand.
        /// </summary>
        public static void UpdateEmployeeMemo(Forecast forecast)
        {
            // ToList takes a snapshot of the matching records before the loop starts.
            foreach (var wagesNode in forecast.Records.Where(x => x.NodeType == NodeType.WagesRecord || x.NodeType == NodeType.GrossWagesRecord).ToList())
            {
                // Gross wages record nodes are also cast to WagesRecord here.
                var wagesRecord = (WagesRecord)wagesNode.ForecastEntity;

                if (wagesRecord.NetWages.Derivation is EmployeesGroups)
                {

                    foreach (var employee in ((EmployeesGroups)wagesRecord.NetWages.Derivation).EmployeeCollection)
                    {
                        //get memo
                       var memo =  forecast.Records.Where(x => x.NodeType == NodeType.MemoRecord && x.Name == employee.Name).FirstOrDefault();
                        if(memo != null)
                        {
                            // Sets the derivation type on every run, so the cast to FormulaData
                            // below finds a formula derivation.
                            employee.Commission.DerivationType = NodeType.FormulaData;

                            var memoRec = (MemoRecord)memo.ForecastEntity;

                            var formula = ((FormulaData)employee.Commission.Derivation).FormulaDetails;
                            // An employee whose formula already has operands is left unchanged,
                            // even if those operands are not this memo.
                            if(formula.FormulaOperands.Count() == 0)
                            {
                                // The commission takes the memo's values.
                                formula.AddItem(NodeType.FormulaDataOperand, memoRec, null, true);
                            }
                        }
                    }
                }
            }

        }



        #endregion


    }
}
