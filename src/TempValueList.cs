/*
 * Provides a scratch per-period decimal series for derivations. It takes its index range, decimal
 * places and rounding group either from the forecast or from an existing value list, and in the
 * second case also copies that list's values and display converters. Its arithmetic methods change
 * the values in place over StartIndex to EndIndex and return the same instance, so calls chain as
 * in Copy(...).Multiply(...).RoundValues(). Values live in an indexed list with its own default
 * value, which Duplicate and the zero-divisor cases rely on.
 */
using Dalrilia.Common;

namespace Dalrilia.Model
{
	public class TempValueList : DisplayableValueList, Derivable, IValueList, MutableValueList
	{
		/// <summary>
		/// Builds a copy with the list's dimensions and values, then copies its values over
		/// StartIndex to EndIndex once more.
		/// </summary>
		public static Derivable Set(ValueList valueList)
		{
			return new TempValueList(valueList)
					.Copy(valueList);
		}

		#region Del

		private delegate decimal Del(decimal? value);

		/// <summary>
		/// These are the display converters taken from the source list. They are null when the list
		/// is built from a forecast, and conversion then falls back to identity.
		/// </summary>
		private Del CTD;

		private Del CFD;

		#endregion

		protected Forecast _forecast;
		protected int _startIndex;
		protected int _endIndex;
		protected int _decimalPlaces;
		protected IndexedList<decimal> _values = new IndexedList<decimal>();
		protected int _roundingGroup = 1;

		public Forecast Forecast => _forecast;
		public int DecimalPlaces => _decimalPlaces;
		public int RoundingGroup => _roundingGroup;

		#region Constructors
		/// <summary>
		/// Creates a ValueList of just 0s, based on the forecast dimensions
		/// </summary>
		/// <param name="forecast"></param>
		public TempValueList(Forecast forecast)
        {
			_forecast = forecast;
			_startIndex = forecast.FirstDataPeriodIndex;
			// The range runs one year past the forecast's periods, so 24 periods at 12 per year
			// give an end index of 35.
			_endIndex = forecast.NumberOfPeriods + forecast.PeriodsPerYear - 1;
			_decimalPlaces = forecast.Settings.DecimalPlaces;
			// Rounding groups follow the forecast's periods per cycle.
			_roundingGroup = forecast.PeriodsPerCycle;
		}

		/// <summary>
		/// Creates a ValueList based on the forecast dimensions, filled with the supplied value
		/// </summary>
		/// <param name="forecast"></param>
		/// <param name="defaultValue"></param>
		public TempValueList(Forecast forecast, decimal defaultValue)
			: this(forecast)
		{
			DefaultValue = defaultValue;
		}

		/// <summary>
		/// Creates a ValueList based on the forecast dimensions, filled with the supplied value
		/// and using the specified decimal places.
		/// </summary>
		/// <param name="forecast"></param>
		/// <param name="defaultValue"></param>
		/// <param name="decimalPlaces"></param>
		public TempValueList(Forecast forecast, decimal defaultValue, int decimalPlaces)
		: this(forecast)
		{
			DefaultValue = defaultValue;
			// Only the decimal places change, and the range still comes from the forecast.
			_decimalPlaces = decimalPlaces;
		}
		/// <summary>
		/// Creates a ValueList based on the forecast dimensions, filled with the supplied value
		/// and using the specified decimal places.
		/// </summary>
		/// <param name="forecast"></param>
		/// <param name="defaultValue"></param>
		/// <param name="decimalPlaces"></param>
		/// <param name="startIndex"></param>
		public TempValueList(Forecast forecast, decimal defaultValue, int decimalPlaces, int startIndex)
		: this(forecast)
		{
			DefaultValue = defaultValue;
			_decimalPlaces = decimalPlaces;
			_startIndex = startIndex;
		}
		/// <summary>
		/// Uses dimensions and values in the supplied parameter to set up a new temporary ValueList.
		/// </summary>
		/// <param name="valueList"></param>
		public TempValueList(ValueList valueList)
		{
			_forecast = valueList.Forecast;
			_startIndex = valueList.StartIndex;
			_endIndex = valueList.EndIndex;
			_decimalPlaces = valueList.DecimalPlaces;
			_roundingGroup = valueList.RoundingGroup;

			// Duplicate also brings across the source's value at index -1 and its default value.
			Duplicate(valueList);
			CTD = valueList.ConvertToDisplay;
			CFD = valueList.ConvertFromDisplay;
		}

		public TempValueList(ValueList valueList, bool isDailyCashFlow)
        {
			_forecast = valueList.Forecast;
			_startIndex = valueList.StartIndex;
			// The end index is the forecast's day count less one, so 90 days give 89, while the
			// start index stays the source's.
			_endIndex = valueList.Forecast.NumberOfPeriodsInDays-1;
			_decimalPlaces = valueList.DecimalPlaces;
			_roundingGroup = valueList.RoundingGroup;

			Duplicate(valueList);
			CTD = valueList.ConvertToDisplay;
			CFD = valueList.ConvertFromDisplay;

        }

		public TempValueList(TempValueList valueList)
		{
			_forecast = valueList.Forecast;
			_startIndex = valueList.StartIndex;
			_endIndex = valueList.EndIndex;
			_decimalPlaces = valueList.DecimalPlaces;
			_roundingGroup = valueList.RoundingGroup;

			Duplicate(valueList);
			CTD = valueList.ConvertToDisplay;
			CFD = valueList.ConvertFromDisplay;
		}

		/// <summary>
		/// Uses the supplied start index.
		/// </summary>
		/// <param name="valueList"></param>
		/// <param name="startIndex"></param>
		public TempValueList(ValueList valueList, int startIndex)
		{
			_forecast = valueList.Forecast;
			_startIndex = startIndex;
			_endIndex = valueList.EndIndex;
			_decimalPlaces = valueList.DecimalPlaces;
			_roundingGroup = valueList.RoundingGroup;

			Duplicate(valueList);
			CTD = valueList.ConvertToDisplay;
			CFD = valueList.ConvertFromDisplay;
		}

		/// <summary>
		/// Uses part of valueList defined by the indexes or dates supplied.
		/// </summary>
		/// <param name="valueList"></param>
		/// <param name="endIndex"></param>
		public TempValueList(ValueList valueList, int startIndex, int endIndex)
		{
			_forecast = valueList.Forecast;
			_startIndex = startIndex;
			_endIndex = endIndex;
			_decimalPlaces = valueList.DecimalPlaces;
			_roundingGroup = valueList.RoundingGroup;

			// This uses Copy rather than Duplicate, so only startIndex to endIndex are taken, and
			// the value at index -1 and the source's default value are not carried over.
			Copy(valueList);
			CTD = valueList.ConvertToDisplay;
			CFD = valueList.ConvertFromDisplay;
		}
		#endregion

		#region Derivable Members
		public Derivable Reset()
		{
			_values.Reset();
			return this;
		}

		public Derivable RoundValues()
		{
			// The calculator rounds the whole range, grouped by RoundingGroup.
			Calculator.RoundValues(this, StartIndex, EndIndex, DecimalPlaces, RoundingGroup, false);
			return this;
		}

		public Derivable RoundDownValues()
		{
			Calculator.RoundDownValues(this, StartIndex, EndIndex, DecimalPlaces, RoundingGroup);
			return this;
		}

		public Derivable Copy(decimal value)
		{
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				_values[index] = value;
			}
			return this;
		}

		public Derivable Copy(Derivable other)
		{
			// A null source leaves the values unchanged.
			if (other != null)
			{
				for (int index = this.StartIndex; index <= this.EndIndex; ++index)
				{
					_values[index] = other[index];
				}
			}
			return this;
		}

		public Derivable Add(Derivable other)
		{
			// Works element by element over this list's own range, reading the other list at the
			// same indexes whatever its own range is.
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				_values[index] += other[index];
			}
			return this;
		}

		public Derivable Subtract(Derivable other)
		{
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				_values[index] -= other[index];
			}
			return this;
		}

		public Derivable Multiply(decimal value)
		{
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				_values[index] *= value;
			}
			return this;
		}

		public Derivable Multiply(Derivable other)
		{
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				_values[index] *= other[index];
			}
			return this;
		}

		public Derivable Divide(decimal value)
		{
			// A zero divisor sets every value to DefaultValue instead of dividing.
			if (value == 0)
			{
				for (int index = this.StartIndex; index <= this.EndIndex; ++index)
				{
					_values[index] = this.DefaultValue;
				}
			}
			else
			{
				for (int index = this.StartIndex; index <= this.EndIndex; ++index)
				{
					_values[index] /= value;
				}
			}
			return this;
		}

		public Derivable Divide(Derivable other)
		{
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				// The same rule applies per index: only positions with a zero divisor take
				// DefaultValue, so 10 divided by [2, 0] gives [5, default].
				if (other[index] == 0)
				{
					_values[index] = this.DefaultValue;
				}
				else
				{
					_values[index] /= other[index];
				}
			}
			return this;
		}

		public Derivable MultiplyOnePlus(Derivable other)
		{
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				// Applies a rate as growth, so 100 with a rate of 0.05 becomes 105, while
				// MultiplyOneMinus gives 95.
				_values[index] *= 1 + other[index];
			}
			return this;
		}

		public Derivable MultiplyOneMinus(Derivable other)
		{
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				_values[index] *= 1 - other[index];
			}
			return this;
		}

		public Derivable DivideOnePlus(Derivable other)
		{
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				_values[index] /= 1 + other[index];
			}
			return this;
		}

		/// <summary>
		/// Adds each list in turn, and with no arguments the values are unchanged.
		/// </summary>
		public Derivable Sum(params Derivable[] others)
		{
			foreach (Derivable other in others)
			{
				for (int index = this.StartIndex; index <= this.EndIndex; ++index)
				{
					_values[index] += other[index];
				}
			}
			return this;
		}

		public Derivable MultiplyPrevIndex(Derivable other, decimal opening)
		{
			for (int index = this.StartIndex; index <= this.EndIndex; ++index)
			{
				// Index 0 uses the opening factor and every other index uses the other list's
				// previous value, so the value at 3 is multiplied by other[2].
				if (index == 0)
				{
					_values[index] *= opening;
				}
				else
				{
					_values[index] *= other[index - 1];
				}
			}
			return this;
		}
		#endregion

		#region ValueList Members
		/// <summary>
		/// Reads and writes the indexed list directly, with no check against StartIndex or
		/// EndIndex.
		/// </summary>
		public decimal this[int index] { get { return _values[index]; } set { _values[index] = value; } }

		public int StartIndex => _startIndex;

		public int EndIndex => _endIndex;

		public decimal DefaultValue
		{
			get => _values.DefaultValue;
			set => _values.DefaultValue = value;
		}

		public decimal ConvertToDisplay(decimal? value)
		{
			// Without a source converter, a value passes through unchanged and null maps to
			// DefaultValue.
			if (CTD != null)
			{
				return CTD(value);
			}
			else
			{
				if (value.HasValue)
				{
					return value.Value;
				}
				else
				{
					return DefaultValue;
				}
			}
		}

		public decimal ConvertFromDisplay(decimal? value)
		{
			if (CFD != null)
			{
				return CFD(value);
			}
			else
			{
				if (value.HasValue)
				{
					return value.Value;
				}
				else
				{
					return DefaultValue;
				}
			}
		}
		#endregion

		/// <summary>
		/// Copies values from the parameter into the new ValueList
		/// </summary>
		/// <param name="valueList"></param>
		private void Duplicate(IValueList valueList)
		{
			decimal defaultValue = valueList.DefaultValue;
			// The default is set first so that indexes skipped below still read as the source
			// default.
			if (defaultValue != 0)
				_values.DefaultValue = defaultValue;

			// Starts at -1 so the opening value is included, and copies only entries that differ
			// from the default.
			for (int index = -1; index <= EndIndex; ++index)
			{
				if (valueList[index] != defaultValue)
					_values[index] = valueList[index];
			}
		}
	}
}
