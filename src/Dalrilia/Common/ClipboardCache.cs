using System.Threading;
using System.Windows.Forms;

namespace Dalrilia.Common
{
  public static class ClipboardCache
  {
    /// <summary>The clipboard's text, read on a single-threaded apartment as Windows Forms requires.</summary>
    public static string GetText()
    {
      if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
        return Clipboard.GetText();

      string text = null;
      var reader = new Thread(() => text = Clipboard.GetText());
      reader.SetApartmentState(ApartmentState.STA);
      reader.Start();
      reader.Join();
      return text;
    }
  }
}
