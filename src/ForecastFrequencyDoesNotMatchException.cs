/*
 * An InvalidOperationException with a fixed message that keeps references to the source and target
 * forecasts so a handler can inspect both; they are set only by the constructor.
 */
using System;
using Dalrilia.DataAccessLayer;

namespace Dalrilia.Model
{
	public class ForecastFrequencyDoesNotMatchException : InvalidOperationException
	{
		#region Properties

		public Forecast SourceForecast { get; private set; }
		public Forecast TargetForecast { get; private set; }

		#endregion

		#region Constructors

		public ForecastFrequencyDoesNotMatchException(Forecast sourceForecast, Forecast targetForecast) :
			base("Forecast frequency does not match.") 
		{
			SourceForecast = sourceForecast;
			TargetForecast = targetForecast;
		}

		#endregion
	}
}
