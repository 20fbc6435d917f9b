using System.Linq;

namespace Dalrilia.Common
{
  /// <summary>
  /// How often a period, cycle or payment comes round. Each frequency is one shared instance, so
  /// frequencies are compared by reference; Value is the number stored in the database.
  /// </summary>
  public sealed class Frequency
  {
    public static readonly Frequency Hourly = new Frequency(1, "Hourly", 8760, "Hour");
    public static readonly Frequency Daily = new Frequency(2, "Daily", 365, "Day");
    public static readonly Frequency Weekly = new Frequency(3, "Weekly", 52, "Week");
    public static readonly Frequency Monthly = new Frequency(4, "Monthly", 12, "Month");
    public static readonly Frequency Quarterly = new Frequency(5, "Quarterly", 4, "Quarter");
    public static readonly Frequency SemiAnnually = new Frequency(6, "SemiAnnually", 2, "Half-Year");
    public static readonly Frequency Annually = new Frequency(7, "Annually", 1, "Year");

    private static readonly Frequency[] All = { Hourly, Daily, Weekly, Monthly, Quarterly, SemiAnnually, Annually };

    private readonly string _name;

    private Frequency(int value, string name, int frequencyPerYear, string numberFormatPrefix)
    {
      Value = value;
      _name = name;
      FrequencyPerYear = frequencyPerYear;
      NumberFormatPrefix = numberFormatPrefix;
    }

    public int Value { get; }

    public int FrequencyPerYear { get; }

    public string NumberFormatPrefix { get; }

    public bool IsLessFrequentThan(Frequency other) => FrequencyPerYear < other.FrequencyPerYear;

    public bool IsMoreFrequentThan(Frequency other) => FrequencyPerYear > other.FrequencyPerYear;

    /// <summary>The shared instance stored as value; null for a value no frequency has.</summary>
    public static Frequency FromValue(int value) => All.FirstOrDefault(f => f.Value == value);

    public override string ToString() => _name;
  }
}
