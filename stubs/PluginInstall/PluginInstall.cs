// Stand-in for the rotation plugin's install on the device: it creates the plugin's registry keys
// (the app settings key and the plugin service key) under HKEY_CURRENT_USER, and nothing else.
using Microsoft.Win32;

internal static class PluginInstall
{
    private static void Main()
    {
        Registry.CurrentUser.CreateSubKey(StringTable.LookupString(-1939322568)).Close();
        Registry.CurrentUser.CreateSubKey(StringTable.LookupString(-1939322215)).Close();
    }
}
