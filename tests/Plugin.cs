/*
 * Gives the tests direct access to the plugin's three registry keys under HKEY_CURRENT_USER, so
 * they can reset them and check what the form wrote.
 */
using Microsoft.Win32;

/// <summary>Installs and removes the plugin's registry keys, under the test run's own HOME</summary>
internal static class Plugin
{
    internal static readonly string AppsKey = StringTable.LookupString(-1939322568);
    internal static readonly string DllsKey = StringTable.LookupString(-1939322135);
    internal static readonly string ServiceKey = StringTable.LookupString(-1939322215);

    internal static void Remove()
    {
        foreach (string key in new[] { AppsKey, DllsKey, ServiceKey })
        {
            // false lets the call pass over a key that is already absent.
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
        }
    }

    internal static void Install()
    {
        // Removing first gives each test empty keys; DllsKey stays uncreated until Write makes it.
        Remove();
        Registry.CurrentUser.CreateSubKey(AppsKey).Close();
        Registry.CurrentUser.CreateSubKey(ServiceKey).Close();
    }

    internal static object Read(string key, string name)
    {
        // GetValue yields null for an absent name, which the disable test relies on.
        using (RegistryKey opened = Registry.CurrentUser.OpenSubKey(key))
        {
            return opened.GetValue(name);
        }
    }

    internal static void Write(string key, string name, object value)
    {
        // CreateSubKey opens the key writable, creating it first if needed.
        using (RegistryKey opened = Registry.CurrentUser.CreateSubKey(key))
        {
            opened.SetValue(name, value);
        }
    }
}
