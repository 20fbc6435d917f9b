/*
 * RegionCollection.Init fills a new collection with default regions for GB, gd-GB, NZ, AU and US,
 * in that order, and AddScotlandRegion appends one more gd-GB region on demand. Regions follow one
 * pattern, though not every region gets every part. First the RegionInfo and sales tax defaults
 * are set, then the region's own collections receive sales tax rates, income tax bands, pension
 * and national insurance schemes, a contract retention scheme and currencies, followed by a
 * holiday list and day-count and depreciation defaults. Every object is built inside a using
 * block, so its Dispose runs once its settings are written, and inner objects are disposed before
 * the region that holds them.
 */
using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class RegionCollection : ClonableCollection<Region>
	{
		public RegionCollection(ForecastEntity parent) : base(parent) { }

		public RegionCollection(Node node) : base(node) { }

		protected override void Init()
		{
			// base.Init runs first, and the regions below are then added to the collection in
			// order.
			base.Init();

			Region reg;
			// The single reg variable is reassigned by each using statement in turn, and each
			// block disposes the region it created before the next one starts.
			using (reg = new Region(this))
			{
				reg.RegionInfo = new System.Globalization.RegionInfo("GB");
				reg.DefaultSalesTaxScheme = SalesTaxScheme.Exclusive;
				reg.DefaultSalesTaxPayment = CashFlowType.VatPaymentQuarterly;
				// The personal allowance limit and diminishing rate are set only for the GB and
				// gd-GB regions; NZ, AU and US leave them unset here.
				reg.DefaultPersonalAllowanceLimit = 100000;
				reg.DefaultAllowanceDeminishingRate = 0.5m;

				using (SalesTaxRateCollection col = reg.SalesTaxRateCollection)
				{
					col.Name = "VAT";
					// The zero rate is constructed with col as its parent and kept in no variable.
					// The 20% rate built next becomes the default item, and with no Name set its
					// Name getter yields "VAT 20%" (0.2 × 100 = 20, formatted "0.#").
					new ZeroSalesTaxRate(col);
					col.DefaultItem = new SalesTaxRate(col) { DefaultValue = 0.2m };

				}

				using (IncomeTaxRateBanding col = reg.IncomeTaxRateBanding)
				{

					// AddBanding takes a threshold and a rate. Every banding list in this file
					// ends with a 0 threshold, and that final entry carries the last rate, here
					// 0.45.
					col.AddBanding(12570, 0.0m);
					col.AddBanding(50270, 0.2m);
					col.AddBanding(125140, 0.4m);
					col.AddBanding(0, 0.45m);
				}

				using (PensionSchemeCollection col = reg.PensionSchemeCollection)
				{
					// The "None" scheme has a single zero-rate band on each side.
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "None";
						pen.EmployeeBanding.AddBanding(0, 0);
						pen.EmployerBanding.AddBanding(0, 0);
					}
				}

				using (ContractRetentionSchemeCollection col = reg.ContractRetentionSchemeCollection)
				{
					using (ContractRetentionScheme cret = new ContractRetentionScheme(col))
					{
						cret.Name = "None";
						cret.RetentionBanding.AddBanding(0, 0);
						cret.RetentionBanding.AddBanding(0, 0);
						// The retention collection's default is assigned inside the using block,
						// before cret is disposed.
						col.DefaultItem = cret;
					}
				}

				// National insurance schemes are built as PensionScheme objects, so they use the
				// same employee and employer bandings.
				using (NationalInsuranceSchemeCollection col = reg.NationalInsuranceSchemeCollection)
				{
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "None";
						pen.EmployeeBanding.AddBanding(0, 0);
						pen.EmployerBanding.AddBanding(0, 0);
					}

					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "NI";
						// Employee and employer bands are separate lists with their own
						// thresholds, such as 12570 and 50270 on the employee side against 5000 on
						// the employer side.
						pen.EmployeeBanding.AddBanding(12570, 0.0m);
						pen.EmployeeBanding.AddBanding(50270, 0.08m);
						pen.EmployeeBanding.AddBanding(0, 0.02m);
						pen.EmployerBanding.AddBanding(5000, 0.0m);
						pen.EmployerBanding.AddBanding(0, 0.15m);
					}
				}

				// Currencies
				using (CurrencyCollection col = reg.CurrencyCollection)
				{
					// The RegionInfo setter copies the English name, ISO code, symbol and native
					// name from .NET's region data. GB comes first here, then DE.
					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("GB");
					}

					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("DE");
					}
				}
				// HolidaysInYear is constructed with the region as its parent, and the same day
				// numbers are passed in every region that gets a holiday list.
				var bh = new HolidaysInYear(reg);
				bh.AddHoliday(1, 2, 36, 104, 107, 115, 155, 234, 355, 356);

				// Receipts and payments credit days, stock days and straight-line depreciation are
				// the same in each region that sets them.
				reg.DefaultReceiptsDaysCredit = 20;
				reg.DefaultPaymentsDaysCredit = 20;
				reg.DefaultStockOnHandDays = 90;
				reg.DefaultDepreciationMethod = NodeType.StraightLine;
			}


			using (reg = new Region(this))
			{
				// This gd-GB region repeats the GB setup but has its own seven income tax bands
				// and national insurance thresholds.
				reg.RegionInfo = new System.Globalization.RegionInfo("gd-GB");
				reg.DefaultSalesTaxScheme = SalesTaxScheme.Exclusive;
				reg.DefaultSalesTaxPayment = CashFlowType.VatPaymentQuarterly;
				reg.DefaultPersonalAllowanceLimit = 100000;
				reg.DefaultAllowanceDeminishingRate = 0.5m;

				using (SalesTaxRateCollection col = reg.SalesTaxRateCollection)
				{
					col.Name = "VAT";
					new ZeroSalesTaxRate(col);
					col.DefaultItem = new SalesTaxRate(col) { DefaultValue = 0.2m };

				}

				using (IncomeTaxRateBanding col = reg.IncomeTaxRateBanding)
				{
					col.AddBanding(12570, 0);
					col.AddBanding(14876, 0.19m);
					col.AddBanding(26561, 0.20m);
					col.AddBanding(43662, 0.21m);
					col.AddBanding(75000, 0.42m);
					col.AddBanding(125140, 0.45m);
					col.AddBanding(0, 0.48m);
				}

				using (PensionSchemeCollection col = reg.PensionSchemeCollection)
				{
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "None";
						pen.EmployeeBanding.AddBanding(0, 0);
						pen.EmployerBanding.AddBanding(0, 0);
					}
				}

				// Here the national insurance collection is filled before the retention scheme,
				// the reverse of the GB region's order.
				using (NationalInsuranceSchemeCollection col = reg.NationalInsuranceSchemeCollection)
				{
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "None";
						pen.EmployeeBanding.AddBanding(0, 0);
						pen.EmployerBanding.AddBanding(0, 0);
					}

					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "NI";
						pen.EmployeeBanding.AddBanding(9568, 0.0m);
						pen.EmployeeBanding.AddBanding(50270, 0.12m);
						pen.EmployeeBanding.AddBanding(0, 0.02m);
						pen.EmployerBanding.AddBanding(8840, 0.0m);
						pen.EmployerBanding.AddBanding(0, 0.138m);
					}
				}

				using (ContractRetentionSchemeCollection col = reg.ContractRetentionSchemeCollection)
				{
					using (ContractRetentionScheme cret = new ContractRetentionScheme(col))
					{
						cret.Name = "None";
						cret.RetentionBanding.AddBanding(0, 0);
						cret.RetentionBanding.AddBanding(0, 0);
						col.DefaultItem = cret;
					}
				}

				// Currencies
				using (CurrencyCollection col = reg.CurrencyCollection)
				{
					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("GB");
					}

					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("DE");
					}
				}
				var bh = new HolidaysInYear(reg);
				bh.AddHoliday(1, 2, 36, 104, 107, 115, 155, 234, 355, 356);

				reg.DefaultReceiptsDaysCredit = 20;
				reg.DefaultPaymentsDaysCredit = 20;
				reg.DefaultStockOnHandDays = 90;
				reg.DefaultDepreciationMethod = NodeType.StraightLine;
			}


			using (reg = new Region(this))
			{
				// NZ sets no personal allowance values and uses a GST collection whose 0.15
				// default would be named "GST 15%".
				reg.RegionInfo = new System.Globalization.RegionInfo("NZ");
				reg.DefaultSalesTaxScheme = SalesTaxScheme.Exclusive;
				reg.DefaultSalesTaxPayment = CashFlowType.VatPaymentQuarterly;

				using (SalesTaxRateCollection col = reg.SalesTaxRateCollection)
				{
					col.Name = "GST";
					new ZeroSalesTaxRate(col);
					col.DefaultItem = new SalesTaxRate(col) { DefaultValue = 0.15m };

				}

				using (IncomeTaxRateBanding col = reg.IncomeTaxRateBanding)
				{
					// Unlike the other income tax lists, this one starts with a nonzero rate at
					// its first threshold.
					col.AddBanding(15600, 0.121m);
					col.AddBanding(53500, 0.191m);
					col.AddBanding(78100, 0.316m);
					col.AddBanding(142283, 0.346m);
					col.AddBanding(180000, 0.33m);
					col.AddBanding(0, 0.39m);
				}

				using (PensionSchemeCollection col = reg.PensionSchemeCollection)
				{
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "None";
						pen.EmployeeBanding.AddBanding(0, 0);
						pen.EmployerBanding.AddBanding(0, 0);
					}

					// The KiwiSaver scheme has one band per side, at 0.03 with threshold 0.
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "KiwiSaver 3%";
						pen.EmployeeBanding.AddBanding(0, 0.03m);
						pen.EmployerBanding.AddBanding(0, 0.03m);
					}
				}

				using (ContractRetentionSchemeCollection col = reg.ContractRetentionSchemeCollection)
				{
					using (ContractRetentionScheme cret = new ContractRetentionScheme(col))
					{
						cret.Name = "None";
						cret.RetentionBanding.AddBanding(0, 0);
						cret.RetentionBanding.AddBanding(0, 0);
						col.DefaultItem = cret;
					}
				}

				// Currencies
				using (CurrencyCollection col = reg.CurrencyCollection)
				{
					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("NZ");
					}

					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("AU");
					}

					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("GB");
					}
				}
				var bh = new HolidaysInYear(reg);
				bh.AddHoliday(1, 2, 36, 104, 107, 115, 155, 234, 355, 356);

				reg.DefaultReceiptsDaysCredit = 20;
				reg.DefaultPaymentsDaysCredit = 20;
				reg.DefaultStockOnHandDays = 90;
				reg.DefaultDepreciationMethod = NodeType.StraightLine;
			}


			using (reg = new Region(this))
			{
				// AU has no personal allowance values, and its 0.1 GST default would be named "GST
				// 10%".
				reg.RegionInfo = new System.Globalization.RegionInfo("AU");
				reg.DefaultSalesTaxScheme = SalesTaxScheme.Exclusive;
				reg.DefaultSalesTaxPayment = CashFlowType.VatPaymentQuarterly;

				using (SalesTaxRateCollection col = reg.SalesTaxRateCollection)
				{
					col.Name = "GST";
					new ZeroSalesTaxRate(col);
					col.DefaultItem = new SalesTaxRate(col) { DefaultValue = 0.1m };

				}

				using (IncomeTaxRateBanding col = reg.IncomeTaxRateBanding)
				{
					col.AddBanding(18200, 0);
					col.AddBanding(37000, 0.19m);
					col.AddBanding(87000, 0.325m);
					col.AddBanding(180000, 0.37m);
					col.AddBanding(0, 0.45m);
				}

				using (PensionSchemeCollection col = reg.PensionSchemeCollection)
				{
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "None";
						pen.EmployeeBanding.AddBanding(0, 0);
						pen.EmployerBanding.AddBanding(0, 0);
					}

					// Australian Super is a banded pension scheme; AU gets no national insurance
					// collection.
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "Australian Super";
						pen.EmployeeBanding.AddBanding(8632, 0.0m);
						pen.EmployeeBanding.AddBanding(46350, 0.12m);
						pen.EmployeeBanding.AddBanding(0, 0.02m);
						pen.EmployerBanding.AddBanding(8632, 0.0m);
						pen.EmployerBanding.AddBanding(0, 0.138m);
					}
				}

				using (ContractRetentionSchemeCollection col = reg.ContractRetentionSchemeCollection)
				{
					using (ContractRetentionScheme cret = new ContractRetentionScheme(col))
					{
						cret.Name = "None";
						cret.RetentionBanding.AddBanding(0, 0);
						cret.RetentionBanding.AddBanding(0, 0);
						col.DefaultItem = cret;
					}
				}

				// Currencies
				using (CurrencyCollection col = reg.CurrencyCollection)
				{
					// AU lists three currencies, with its own first and US added alongside NZ.
					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("AU");
					}

					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("NZ");
					}

					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("US");
					}
				}
				var bh = new HolidaysInYear(reg);
				bh.AddHoliday(1, 2, 36, 104, 107, 115, 155, 234, 355, 356);

				reg.DefaultReceiptsDaysCredit = 20;
				reg.DefaultPaymentsDaysCredit = 20;
				reg.DefaultStockOnHandDays = 90;
				reg.DefaultDepreciationMethod = NodeType.StraightLine;
			}


			using (reg = new Region(this))
			{
				// The US region stops after its contract retention scheme, so no currencies,
				// holiday list, national insurance collection or day and depreciation defaults are
				// set.
				reg.RegionInfo = new System.Globalization.RegionInfo("US");
				reg.DefaultSalesTaxScheme = SalesTaxScheme.Exclusive;
				reg.DefaultSalesTaxPayment = CashFlowType.VatPaymentQuarterly;

				using (SalesTaxRateCollection col = reg.SalesTaxRateCollection)
				{
					col.Name = "VAT";
					new ZeroSalesTaxRate(col);
					// The sales tax collection is named "VAT" with a 0.2 default, as in the GB
					// regions.
					col.DefaultItem = new SalesTaxRate(col) { DefaultValue = 0.2m };

				}

				using (IncomeTaxRateBanding col = reg.IncomeTaxRateBanding)
				{
					col.AddBanding(11000, 0);
					col.AddBanding(32000, 0.2m);
					col.AddBanding(150000, 0.4m);
					col.AddBanding(0, 0.45m);
				}

				using (PensionSchemeCollection col = reg.PensionSchemeCollection)
				{
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "None";
						pen.EmployeeBanding.AddBanding(0, 0);
						pen.EmployerBanding.AddBanding(0, 0);
					}

					// The scheme named "NI" sits in the pension collection here, with flat bands
					// of 0.12 for the employee and 0.0925 for the employer.
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "NI";
						pen.EmployeeBanding.AddBanding(0, 0.12m);
						pen.EmployerBanding.AddBanding(0, 0.0925m);
					}
				}

				using (ContractRetentionSchemeCollection col = reg.ContractRetentionSchemeCollection)
				{
					using (ContractRetentionScheme cret = new ContractRetentionScheme(col))
					{
						cret.Name = "None";
						cret.RetentionBanding.AddBanding(0, 0);
						cret.RetentionBanding.AddBanding(0, 0);
						col.DefaultItem = cret;
					}
				}
			}
		}

		/// <summary>
		/// Each call appends a new gd-GB region built as in Init, but with different income tax and
		/// national insurance figures and no contract retention scheme. Nothing here checks for a
		/// gd-GB region already present.
		/// </summary>
		public void AddScotlandRegion()
		{
			Region reg;
			using (reg = new Region(this))
			{
				reg.RegionInfo = new System.Globalization.RegionInfo("gd-GB");
				reg.DefaultSalesTaxScheme = SalesTaxScheme.Exclusive;
				reg.DefaultSalesTaxPayment = CashFlowType.VatPaymentQuarterly;
				reg.DefaultPersonalAllowanceLimit = 100000;
				reg.DefaultAllowanceDeminishingRate = 0.5m;

				using (SalesTaxRateCollection col = reg.SalesTaxRateCollection)
				{
					col.Name = "VAT";
					new ZeroSalesTaxRate(col);
					col.DefaultItem = new SalesTaxRate(col) { DefaultValue = 0.2m };

				}

				using (IncomeTaxRateBanding col = reg.IncomeTaxRateBanding)
				{
					// This list has six entries and ends with a 0 threshold at 0.47.
					col.AddBanding(12500, 0);
					col.AddBanding(14732, 0.19m);
					col.AddBanding(25688, 0.20m);
					col.AddBanding(43662, 0.21m);
					col.AddBanding(125140, 0.42m);
					col.AddBanding(0, 0.47m);
				}

				using (PensionSchemeCollection col = reg.PensionSchemeCollection)
				{
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "None";
						pen.EmployeeBanding.AddBanding(0, 0);
						pen.EmployerBanding.AddBanding(0, 0);
					}
				}

				using (NationalInsuranceSchemeCollection col = reg.NationalInsuranceSchemeCollection)
				{
					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "None";
						pen.EmployeeBanding.AddBanding(0, 0);
						pen.EmployerBanding.AddBanding(0, 0);
					}

					using (PensionScheme pen = new PensionScheme(col))
					{
						pen.Name = "NI";
						// The employee side has three bands and the employer side two, each ending
						// with a 0 threshold.
						pen.EmployeeBanding.AddBanding(9500, 0.0m);
						pen.EmployeeBanding.AddBanding(50000, 0.12m);
						pen.EmployeeBanding.AddBanding(0, 0.02m);
						pen.EmployerBanding.AddBanding(8788, 0.0m);
						pen.EmployerBanding.AddBanding(0, 0.138m);
					}
				}

				// Currencies
				using (CurrencyCollection col = reg.CurrencyCollection)
				{
					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("GB");
					}

					using (Currency cur = new Currency(col))
					{
						cur.RegionInfo = new System.Globalization.RegionInfo("DE");
					}
				}
				// The holiday list and the defaults below match those in Init.
				var bh = new HolidaysInYear(reg);
				bh.AddHoliday(1, 2, 36, 104, 107, 115, 155, 234, 355, 356);

				reg.DefaultReceiptsDaysCredit = 20;
				reg.DefaultPaymentsDaysCredit = 20;
				reg.DefaultStockOnHandDays = 90;
				reg.DefaultDepreciationMethod = NodeType.StraightLine;
			}
		}
	}
}
