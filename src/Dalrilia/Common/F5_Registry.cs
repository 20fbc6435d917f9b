using Microsoft.Win32;

namespace Dalrilia.Common
{
  /// <summary>Per-user values of the application, kept in the registry (Mono emulates it under the user's home).</summary>
  public static class F5_Registry
  {
    private const string KeyPath = @"Software\Dalrilia";

    public static object Read(string name)
    {
      using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
        return key?.GetValue(name);
    }

    public static void Save(string name, object value)
    {
      using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
        key.SetValue(name, value);
    }
  }
}
