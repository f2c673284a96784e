using Tenor.Mobile.Diagnostics;

/// <summary>
/// Snapshot of a running window taken when the menu is built; the process is kept so EnableEntry
/// can record its executable path.
/// </summary>
internal sealed class RunningAppInfo
{
    private string assemblyName;
    private string friendlyName;
    private Process process;

    /// <summary>Returns a new instance of RunningAppInfo</summary>
    public RunningAppInfo()
    {
    }

    /// <summary>Gets the assembly name of the app</summary>
    public string GetAssemblyName()
    {
        return assemblyName;
    }

    /// <summary>Sets the assembly name of the app</summary>
    public void SetAssemblyName(string value)
    {
        assemblyName = value;
    }

    /// <summary>Gets the friendly name of the app</summary>
    public string GetFriendlyName()
    {
        return friendlyName;
    }

    /// <summary>Sets the friendly name of the app</summary>
    public void SetFriendlyName(string value)
    {
        friendlyName = value;
    }

    /// <summary>Gets the process of the app</summary>
    public Process GetProcess()
    {
        return process;
    }

    /// <summary>Sets the process of the app</summary>
    public void SetProcess(Process value)
    {
        process = value;
    }
}
