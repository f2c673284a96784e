/*
 * Implements the rotation service over keys under HKEY_CURRENT_USER. Each recorded app is a value
 * in a settings key, named by assembly name and holding the friendly name. A second key maps the
 * same name to the dll path, and a service key holds the back-light flag. If the settings key or
 * the service key is missing, NotSupportedException is thrown; the dll map key is created when it
 * is missing. AllAppRecords sorts the records by assembly name, and RemoveEntryAt relies on that
 * order to turn a list index into a name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Microsoft.Win32;

using AutoRotationConfig;

internal sealed class RegistryRotationStore : RotationServiceBase
{
    private static Comparison<AppDetails> appDetailsSorter;

    [DllImport("coredll", EntryPoint = "ActivateService")]
    private static extern int ActivateService(String dllName, int code);

    [DllImport("coredll", EntryPoint = "GetServiceHandle")]
    private static extern int GetServiceHandle(String type, String attribs, int reserved);

    [DllImport("coredll", EntryPoint = "DeregisterService")]
    private static extern bool DeregisterService(int hService);

    /// <summary>Initializes a new instance of RegistryRotationStore</summary>
    internal RegistryRotationStore()
    {
        // Construction throws NotSupportedException when the settings key is absent, so an
        // instance exists only if that key can be opened.
        this.CheckServiceForMaxPlugin();
    }

    /// <summary>Gets the kind of service behind this handler</summary>
    internal override ServiceKind Kind
    {
        get
        {
            return ServiceKind.Registry;
        }
    }

    /// <summary>Ensures that the plugin is installed on the device</summary>
    private void CheckServiceForMaxPlugin()
    {
        // Opens the key and closes it at once; only the exception from OpenAppSettingsKey matters.
        using (RegistryKey settingsKey = this.OpenAppSettingsKey(false)) { }
    }

    /// <summary>Opens the app settings key</summary>
    private RegistryKey OpenAppSettingsKey(bool writable)
    {
        RegistryKey settingsKey = Registry.CurrentUser.OpenSubKey(StringTable.LookupString(-1939322568), writable);

        if (settingsKey == null)
        {
            // AppListPanel.ApplyChange catches this type and shows its message.
            throw new NotSupportedException(StringTable.LookupString(-1939320909));
        }

        return settingsKey;
    }

    /// <summary>Opens the app to dll key, creating it when missing</summary>
    private RegistryKey OpenAppToDllKey(bool writable)
    {
        RegistryKey dllMapKey = Registry.CurrentUser.OpenSubKey(StringTable.LookupString(-1939322135), writable);

        if (dllMapKey == null)
        {
            // CreateSubKey returns a key that is closed straight away, and the key is then
            // reopened with the requested access, so the caller gets the same kind of handle
            // either way.
            Registry.CurrentUser.CreateSubKey(StringTable.LookupString(-1939322135)).Close();
            dllMapKey = Registry.CurrentUser.OpenSubKey(StringTable.LookupString(-1939322135), writable);
        }

        return dllMapKey;
    }

    /// <summary>Opens the plugin service key</summary>
    private RegistryKey OpenServiceKey(bool writable)
    {
        RegistryKey serviceKey = Registry.CurrentUser.OpenSubKey(StringTable.LookupString(-1939322215), writable);

        if (serviceKey == null)
        {
            throw new NotSupportedException(StringTable.LookupString(-1939320909));
        }

        return serviceKey;
    }

    /// <summary>Gets or sets whether the back light is turned off</summary>
    internal override bool DisableBackLight
    {
        get
        {
            using (RegistryKey serviceKey = this.OpenServiceKey(false))
            {
                Object valFlags = serviceKey.GetValue(StringTable.LookupString(-1939322300));

                // A missing value counts as false; otherwise any nonzero number reads as true,
                // e.g. 1 gives true and 0 gives false.
                return valFlags != null && Convert.ToBoolean(valFlags);
            }
        }

        set
        {
            using (RegistryKey serviceKey = this.OpenServiceKey(true))
            {
                // Stored as a DWORD, 1 for true and 0 for false.
                serviceKey.SetValue(StringTable.LookupString(-1939322300), Convert.ToInt32(value), RegistryValueKind.DWord);
            }
        }
    }

    /// <summary>Gets the list of known sysapps</summary>
    internal override AppDetails[] AllAppRecords
    {
        get
        {
            List<AppDetails> records = new List<AppDetails>();

            using (RegistryKey settingsKey = this.OpenAppSettingsKey(false))
            using (RegistryKey dllMapKey = this.OpenAppToDllKey(false))
            {
                try
                {
                    // Each value name is an assembly name and its data is the friendly name;
                    // values whose data is null are skipped.
                    foreach (String asmName in settingsKey.GetValueNames())
                    {
                        Object currentSetting = settingsKey.GetValue(asmName);

                        if (currentSetting != null)
                        {
                            AppDetails details = new AppDetails();
                            details.SetName(asmName);
                            details.SetFriendlyName((String)currentSetting);

                            // An app with no mapped dll gets an empty dll list, so the panel draws
                            // it without an icon.
                            String dll = (String)dllMapKey.GetValue(asmName);
                            if (!String.IsNullOrEmpty(dll))
                            {
                                details.GetDllNames().Add(dll);
                            }

                            records.Add(details);
                        }
                    }

                    // The comparer delegate is created once and shared by all instances.
                    if (appDetailsSorter == null)
                    {
                        appDetailsSorter = new Comparison<AppDetails>(AppDetailsSorter);
                    }

                    // Sorting by assembly name gives the same order on every read while the keys
                    // are unchanged, which RemoveEntryAt depends on.
                    records.Sort(appDetailsSorter);

                    return records.ToArray();
                }
                finally
                {
                    settingsKey.Close();
                    dllMapKey.Close();
                }
            }
        }
    }

    /// <summary>Adds the specified entry to the list of actively used entries</summary>
    internal override void EnableEntry(RunningAppInfo entry)
    {
        using (RegistryKey settingsKey = this.OpenAppSettingsKey(true))
        using (RegistryKey dllMapKey = this.OpenAppToDllKey(true))
        {
            try
            {
                settingsKey.SetValue(entry.GetAssemblyName(), entry.GetFriendlyName(), RegistryValueKind.String);
                dllMapKey.SetValue(entry.GetAssemblyName(), entry.GetProcess().FileName);
            }
            finally
            {
                settingsKey.Close();
                dllMapKey.Close();
            }
        }
    }

    /// <summary>Disables a sysapp at the specified index</summary>
    internal override void RemoveEntryAt(int index)
    {
        using (RegistryKey settingsKey = this.OpenAppSettingsKey(true))
        using (RegistryKey dllMapKey = this.OpenAppToDllKey(true))
        {
            try
            {
                try
                {
                    // Reads AllAppRecords again, which opens both keys a second time for reading,
                    // and maps the sorted index to a name; an out-of-range index throws into the
                    // empty catch, and then nothing is removed.
                    AppDetails app = this.AllAppRecords[index];

                    // Both values are deleted under the same name; if the first delete throws, the
                    // second is skipped.
                    settingsKey.DeleteValue(app.GetName());
                    dllMapKey.DeleteValue(app.GetName());
                }
                catch { /* ignore errors */ }
            }
            finally
            {
                settingsKey.Close();
                dllMapKey.Close();
            }
        }
    }

    /// <summary>Gets whether API and plugin match versions</summary>
    internal override bool CheckApiCompatible()
    {
        return false;
    }

    /// <summary>Sorts based on an assembly name</summary>
    private static int AppDetailsSorter(AppDetails x, AppDetails y)
    {
        // Culture-sensitive comparison of the names, where null sorts before any string.
        return String.Compare(x.GetName(), y.GetName());
    }
}
