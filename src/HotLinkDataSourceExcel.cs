/*
 * Reads hot-link period values from Excel workbooks through Infragistics. ExcelWorkbook checks
 * that the file exists and loads it, or takes it from a static cache keyed by path and last write
 * time. GetHotLinkValues passes the workbook to GetHotLinkValuesFromWorkBook, which reads one cell
 * per data period along a row or column and returns rounded values. ResetCache drops every cached
 * version of this source's path, so the next read reloads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infragistics.Documents.Excel;
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class HotLinkDataSourceExcel : HotLinkDataSource
	{
		/// <summary>
		/// Shared by all instances. A saved file gets a new write time and therefore a new key, but
		/// older entries stay until ResetCache removes them.
		/// </summary>
		private static Dictionary<Tuple<string, DateTime>, Workbook> WorkbookCache = new Dictionary<Tuple<string, DateTime>, Workbook>();


		public HotLinkDataSourceExcel(ForecastEntity parent)
			: base(parent)
		{

		}

		public HotLinkDataSourceExcel(Node node)
			: base(node)
		{

		}

		public override Derivable GetHotLinkValues(HotLinkDetails hotLinkDetails)
		{
			return GetHotLinkValuesFromWorkBook(ExcelWorkbook, hotLinkDetails);
		}

		public void ResetCache()
		{
			// Matching keys are gathered first because removing entries while enumerating Keys
			// would throw.
			var delList = new List<Tuple<string, DateTime>>();
			foreach (var dictEntry in WorkbookCache.Keys)
			{
				if (dictEntry.Item1 == DataSource)
					delList.Add(dictEntry);
			}

			foreach(var delEntry in delList)
			{
				WorkbookCache.Remove(delEntry);
			}
		}

		public Derivable GetHotLinkValuesFromWorkBook(Workbook workbook, HotLinkDetails hotLinkDetails)
		{
			var hotLinkData = new TempValueList(Forecast, Decimal.Zero, 2, Forecast.FirstDataPeriodIndex);
			

			if (workbook != null)
			{
				Worksheet worksheet = null;

				try
				{

					// An empty TableName defaults to the first worksheet and is written back into
					// the details. Any failure here is rethrown as HotLinkDataSourceException.
					if (string.IsNullOrEmpty(hotLinkDetails.TableName))
					{
						hotLinkDetails.TableName = workbook.Worksheets[0].Name;
					}
					worksheet = workbook.Worksheets[hotLinkDetails.TableName];

				

						if (string.IsNullOrEmpty(hotLinkDetails.TableName))
						{
							hotLinkDetails.TableName = workbook.Worksheets[0].Name;
						}
						worksheet = workbook.Worksheets[hotLinkDetails.TableName];
					
				}
				catch (Exception exception)
				{
					throw new HotLinkDataSourceException(this, "Worksheet '" + hotLinkDetails.TableName + "' not found at", exception);
				}

				if (worksheet != null)
				{
					WorksheetCell cell = null;
					decimal tempValue = default(decimal);
					// The offset from the first data period moves down rows when vertical,
					// otherwise across columns. RowIndex 3 in the third data period reads row
					// index 5, shown as 6 in the reference.
					for (int outloop = Forecast.FirstDataPeriodIndex; outloop < Forecast.NumberOfPeriods; outloop++)
					{
						try
						{
							tempValue = Decimal.Zero;


								if (hotLinkDetails.SelectionDirection == SelectionDirection.Vertical)
									cell = worksheet.GetCell(GetCellReference(hotLinkDetails.RowIndex.Value + outloop - Forecast.FirstDataPeriodIndex, hotLinkDetails.ColumnIndex.Value));
								else
									cell = worksheet.GetCell(GetCellReference(hotLinkDetails.RowIndex.Value, hotLinkDetails.ColumnIndex.Value + outloop - Forecast.FirstDataPeriodIndex));
								// Empty cells keep zero and text that is not a decimal becomes
								// zero. NegateData below flips each value's sign.
								if ((cell.Value != null) && (!Decimal.TryParse(cell.Value.ToString(), out tempValue)))
									tempValue = Decimal.Zero;


							//need to reverse accounting operation for sign of data to be consistent 

							if (!hotLinkDetails.NegateData)
								hotLinkData[outloop] = tempValue * Decimal.One;
							else
								hotLinkData[outloop] = tempValue * Decimal.MinusOne;
						}
						catch (Exception)
						{
							// Any failure in a period, such as a RowIndex or ColumnIndex without a
							// value, stops the loop. Later periods are left as the list was
							// created.
							break;
						}
					}
				}
			}

			return hotLinkData.RoundValues();
		}

				
		public Workbook ExcelWorkbook
		{
			get
			{
				var f = DateTime.MinValue;
				var dataSource = DataSource;

				// A missing file, or a write time that cannot be read, raises
				// HotLinkDataSourceException before any load is tried.
				if (!File.Exists(dataSource))
					throw new HotLinkDataSourceException(this, "File not found", null);
        	
				try
				{
					f = File.GetLastWriteTime(dataSource);
				}
				catch (Exception exception)
				{
					throw new HotLinkDataSourceException(this, "Could not open Hot Link data source file", exception);
				}


				Workbook workbook = null;
				//Load from cache if modification date is same as last save


				if (WorkbookCache.ContainsKey(Tuple.Create(dataSource, f)))
				{
					workbook = WorkbookCache[Tuple.Create(dataSource, f)];
				}
				else
				{
					//attempt to load using Infragistics
					workbook = LoadWorkbookByInfragistics(dataSource);
					// Only a workbook that actually loaded is cached.
					if (workbook != null)
						WorkbookCache.Add(Tuple.Create(dataSource, f), workbook);
				}

				return workbook;
			}
		}


		public Workbook LoadWorkbookByInfragistics(string path)
		{
			Workbook workbook = null;

			try
			{

				//attempt to load workbook
				using (var fileStream = File.Open(path, FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
				{
					
					workbook = Workbook.Load(fileStream);
				}
			}
			catch (FormulaParseException formulaParseException)
			{
				// Formula parse errors get their own message; every other load error becomes a
				// generic open failure.
				throw new HotLinkDataSourceException(this, "Microsoft Excel is required to open Hot Link data source", formulaParseException);
			}
			catch (Exception exception)
			{
				throw new HotLinkDataSourceException(this, "Could not open Hot Link data source file", exception);
			}

			return workbook;
		}

		public string GetColumnName(int columnIndex)
		{
			return Calculator.GetColumnName(columnIndex);
		}

		public string GetCellReference(int rowIndex, int columnIndex)
		{
			// Rows are zero-based here and one-based in the reference, so row 0 gives the column
			// name followed by 1.
			return GetColumnName(columnIndex) + (rowIndex + 1).ToString();
		}

	
	}
}
