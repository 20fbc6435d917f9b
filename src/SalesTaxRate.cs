/*
 * SalesTaxRate is a rate-valued settings item whose precision follows the forecast's percent
 * decimal places. It can be deleted only when it is not the default item and no record refers to
 * it; GetReferenceNodes finds those records through the database by sales tax.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class SalesTaxRate : ForecastSettingsData
	{
		public override InputDataUnit InputDataUnit
		{
			get { return InputDataUnit.Rate; }
		}

		public override Display Display { get { return Display.DisplayRate; } }

		public override int DecimalPlaces
		{
			get
			{
				return Forecast.Settings.PercentDecimalPlaces;
			}
		}
		public override string LocalizedLabel
		{
			get
			{
				return Name;
			}
		}

		public override bool CanDelete
		{
			get
			{
				return this != Forecast.Settings.SalesTaxRateCollection.DefaultItem && GetReferenceNodes().Count() == 0;
			}
		}

		public override string Name
		{
			get
			{
				// A null Name is filled once from the parent collection's name and the rate, so
				// "GST" and 0.15 give "GST 15%".
				if (base.Name == null)
					base.Name = GetParent<SalesTaxRateCollection>().Name + " " + (DefaultValue * 100m).ToString("0.#") + "%";
				return base.Name;
			}
			set
			{
				base.Name = value;
			}
		}

        public SalesTaxRate(ForecastEntity parent) : base(parent) { }

		public SalesTaxRate(Node node) : base(node) { }

		internal override IEnumerable<Node> GetReferenceNodes()
		{
			foreach (int i in DalriliaDb.GetRecordNodeIdsBySalesTax(Node))
			{
				yield return Node.GetNode(i);
			}
		}
	}
}
