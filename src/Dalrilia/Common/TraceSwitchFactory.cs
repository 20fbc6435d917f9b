using System;
using System.Diagnostics;

namespace Dalrilia.Common
{
  /// <summary>The library's trace switch ("Dalrilia", level set in the application's configuration).</summary>
  public static class TraceSwitchFactory
  {
    public static TraceSwitch TraceSwitch { get; } = new TraceSwitch("Dalrilia", "Dalrilia model tracing");

    public static void TraceWriteLineWithTime(bool condition, string message) =>
      Trace.WriteLineIf(condition, DateTime.Now.ToString("HH:mm:ss.fff") + " " + message);
  }
}
