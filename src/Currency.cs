/*
 * Currency keeps a per-period exchange rate as forecast settings data and stores its three-letter
 * code, symbol and native name in the node's Custom1, Custom2 and Custom3 fields. A currency can
 * be filled from a .NET RegionInfo or copied from another currency, and it is checked for deletion
 * against bank accounts and records that point to it. CurrencyCollection ties rates to its default
 * item: changing DefaultIndex outside loading rescales every currency's rates against the newly
 * chosen one and then tells the forecast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class Currency : ForecastSettingsData
	{
		public string Tla
		{
			get { return Node.Custom1; }
			set { Node.Custom1 = value; }
		}
		public string Symbol
		{
			get { return Node.Custom2; }
			set { Node.Custom2 = value; }
		}
		public string NativeName
		{
			get { return Node.Custom3; }
			set { Node.Custom3 = value; }
		}

		public override InputDataUnit InputDataUnit { get { return InputDataUnit.Currency; } }

		public override bool CanDelete
		{
			get
			{
				// Deletion is refused for the local currency, for a currency any record
				// references, and for one whose node id matches any bank account's CurrencyNodeId;
				// the loop stops at the first match.
				bool currencyUsed = false;
				foreach (Node bankAcc in Forecast.BankAccounts)
				{
					int? nodeID = ((BankAccountRecord)bankAcc.Entity).CurrencyNodeId;
					if (nodeID == NodeId)
					{
						currencyUsed = true;
						break;
					}
				}

				return this != Forecast.LocalCurrency && GetReferenceNodes().Count() == 0 && !currencyUsed;
			}
		}
		public override bool HasOpening { get { return true; } }

		public override bool AllowOpeningEntry
		{
			get
			{
				return this != Forecast.LocalCurrency;
			}
		}
		public override bool AllowValueEntryInSettings
		{
			get
			{
				return this != Forecast.LocalCurrency;
			}
		}
		public override int DecimalPlaces
		{
			get
			{
				return Forecast.Settings.CurrencyDecimalPlaces;
			}
		}
		public override int EndIndex
		{
			get
			{
				if (Forecast != null)
					return Forecast.NumberOfPeriods - 1;
				else
					return 0;
			}
		}
		public override string DisplayedUnit
		{
			get
			{
				return Symbol;
			}
		}
		public override string LocalizedLabel
		{
			get
			{
				return Name;
			}
		}

		public override decimal DefaultValue
		{
			get
			{
				// A stored 0 counts as unset, so the getter writes back 1 and a new currency
				// starts at a rate of one.
				if (base.DefaultValue == 0)
					base.DefaultValue = 1;
				return base.DefaultValue;
			}
		}

		public override decimal this[int index]
		{
			get
			{
				// Reads past EndIndex return the last period, so with 12 periods index 15 reads
				// base[11]; writes are not clamped.
				if (index > EndIndex)
					return base[EndIndex];
				else
					return base[index];
			}
			set
			{
				base[index] = value;
			}
		}

		public System.Globalization.RegionInfo RegionInfo
		{
			set
			{
				Name = value.CurrencyEnglishName;
				Tla = value.ISOCurrencySymbol;
				Symbol = value.CurrencySymbol;
				NativeName = value.CurrencyNativeName;


			}
		}

        public Currency(ForecastEntity parent) : base(parent) { }

		public Currency(Node node) : base(node) { }

		public void Copy(Currency currency)
		{
			Name = currency.Name;
			NativeName = currency.NativeName;
			Symbol = currency.Symbol;
			Tla = currency.Tla;
			base.Copy(currency);
		}

		internal override IEnumerable<Node> GetReferenceNodes()
		{
			foreach (int i in DalriliaDb.GetRecordNodeIdsByCurrency(Node))
			{
				yield return Node.GetNode(i);
			}
		}

	}

	public class CurrencyCollection : ClonableCollection<Currency>
	{
		public CurrencyCollection(ForecastEntity parent) : base(parent) { }

		public CurrencyCollection(Node node) : base(node) { }

		public override int DefaultIndex
		{
			get
			{
				return base.DefaultIndex;
			}
			set
			{
				// Reselecting the current index returns before any rescaling or notification.
				if (DefaultIndex == value)
					return;

				base.DefaultIndex = value;

				// While loading, only the index is stored: rates are left as read and no change is
				// signalled.
				if (IsLoading)
					return;

				// Every rate is divided by the new local currency's rates as they were, which makes
				// the local rate 1; for example, rates 1 and 1.25 become 0.8 and 1 once the second
				// is local.
				var rates = new TempValueList(this[value]);
				for (int i = 0; i < Count; i++)
				{
					this[i].Divide(rates);
				}

				if ((Forecast is Consolidation && !((Consolidation)Forecast).IsLoading) || Forecast is StandardForecast)
					Forecast.LocalCurrencyChanged();
			}
		}
	}
}
