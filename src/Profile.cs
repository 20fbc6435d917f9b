/*
 * ProfileCollection.Init seeds four named profiles after the base setup: an even spread, which
 * sets no Pattern of its own, and three whose Pattern arrays weight three periods as 4-4-5, 4-5-4
 * and 5-4-4. Profile is settings data with a total, and its Init names it "New Profile" with
 * Pattern {1}. Its Name passes through localization for display.
 */
using System;
using System.Linq;

using Dalrilia.Common;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class ProfileCollection : ClonableCollection<Profile>
	{
		public ProfileCollection(ForecastEntity parent) : base(parent) { }

		public ProfileCollection(Node node) : base(node) { }

		protected override void Init()
		{
			base.Init();
			Profile p;			
			
			p = new Profile(this);
			p.Name = "Even Spread";

			p = new Profile(this);
			p.Name = "Four-Four-Five";
			p.Pattern = new decimal[] {4,4,5 };

			p = new Profile(this);
			p.Name = "Four-Five-Four";
			p.Pattern = new decimal[] {4,5,4 };

			p = new Profile(this);
			p.Name = "Five-Four-Four";
			p.Pattern = new decimal[] {5,4,4 };
		}
	}

	public class Profile : ForecastSettingsData
	{	
		public override InputDataUnit InputDataUnit
		{
			get { return InputDataUnit.Profile; }
		}
		public override bool HasTotal { get { return true; } }
		public override bool CanDelete
		{
			get
			{
				// The collection's default profile and any profile referenced by a node cannot be
				// deleted.
				return this != Forecast.Settings.ProfileCollection.DefaultItem && GetReferenceNodes().Count() == 0;
			}
		}
		public override string LocalizedLabel
		{
			get
			{
				return Localization.GetLocalizedLabel(Name);
			}
		}
		public override string EnglishLabel
		{
			get
			{
				return Name;
			}
		}
		public override decimal this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				// Assigning an unchanged value returns before the base setter runs.
				if (base[index] == value)
					return;
				base[index] = value;
			}
		}

		internal override Profile DefaultProfile { get { return null; } }

        public Profile(ForecastEntity parent) : base(parent) { }

		public Profile(Node node) : base(node) { }

		protected override void Init()
		{
			base.Init();
			Name = "New Profile";
			Pattern = new decimal[] { 1 };
		}
	}

}
