using System.Collections.Generic;
using System.Runtime.InteropServices;

using AutoRotationConfig;

internal abstract partial class RotationServiceBase
{
    private Dictionary<string, List<string>> appMatrix;

    /// <summary>Gets the kind of service behind this handler</summary>
    internal abstract ServiceKind Kind { get; }

    /// <summary>Gets or sets a value indicating whether to turn the back light off</summary>
    internal abstract bool DisableBackLight { get; set; }

    /// <summary>Gets a list of all the recorded apps</summary>
    internal abstract AppDetails[] AllAppRecords { get; }

    /// <summary>Determines whether API and plugin match versions</summary>
    internal abstract bool CheckApiCompatible();

    /// <summary>
    /// SetLastError lets a failure code be read through Marshal.GetLastWin32Error after the call.
    /// </summary>
    [DllImport("coredll.dll", EntryPoint = "SetSystemPowerState", SetLastError = true)]
    private static extern int SetSystemPowerState(string systemState, int stateFlags, int options);

    /// <summary>Adds the specified entry to the set of enabled entries</summary>
    internal abstract void EnableEntry(RunningAppInfo entry);

    /// <summary>Disables the entry at the specified index</summary>
    internal abstract void RemoveEntryAt(int index);

    /// <summary>Constructs a new instance of RotationServiceBase</summary>
    internal RotationServiceBase()
    {
        // Runs during base construction, before any derived constructor body, so fields assigned
        // in those bodies are not yet set.
        this.InitializeService();
    }

    /// <summary>The list of app/dlls that the plugin uses</summary>
    private static string[] knownSystemApps = new string[]
    {
        StringTable.LookupString(-1939320857),
        StringTable.LookupString(-1939320856),
        StringTable.LookupString(-1939320840)
    };

    /// <summary>The list of services that the plugin uses</summary>
    private static string[] knownSystemServices = new string[]
    {
        StringTable.LookupString(-1939320951)
    };
}
