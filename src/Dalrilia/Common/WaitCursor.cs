using System;
using System.Windows.Forms;

namespace Dalrilia.Common
{
  /// <summary>Shows the wait cursor while it lives and restores the previous one on Dispose; without a display it does nothing.</summary>
  public sealed class WaitCursor : IDisposable
  {
    private readonly Cursor _previous;

    public WaitCursor()
    {
      if (!Utilities.HasDisplay) return;
      _previous = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
    }

    public void Dispose()
    {
      if (Utilities.HasDisplay) Cursor.Current = _previous;
    }
  }
}
