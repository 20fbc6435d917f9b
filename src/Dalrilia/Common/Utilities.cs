using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Dalrilia.Common
{
  public static class Utilities
  {
    /// <summary>Whether Windows Forms can reach a display (always on Windows; on X11 when DISPLAY is set).</summary>
    internal static bool HasDisplay =>
      Environment.OSVersion.Platform != PlatformID.Unix || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));

    /// <summary>Entry mask for a value: digits with group separators, the given decimals, and a sign when negatives are allowed.</summary>
    public static string ValueMask(int decimalPlaces, bool allowNegative = true)
    {
      string mask = (allowNegative ? "-" : "") + "nnn,nnn,nnn,nnn";
      return decimalPlaces > 0 ? mask + "." + new string('n', decimalPlaces) : mask;
    }

    /// <summary>Numeric format string with the given decimals, with group separators when thousands is true.</summary>
    public static string ValueFormat(int decimalPlaces, bool thousands = true)
    {
      string format = thousands ? "#,##0" : "0";
      return decimalPlaces > 0 ? format + "." + new string('0', decimalPlaces) : format;
    }

    /// <summary>Tells the user of an error: a message box where there is a display, the trace otherwise.</summary>
    public static void ShowException(Exception ex, string caption)
    {
      Trace.WriteLine(caption + ": " + ex);
      if (HasDisplay)
        MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
