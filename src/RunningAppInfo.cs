using Tenor.Mobile.Diagnostics;

internal sealed class RunningAppInfo
{
    private string assemblyName;
    private string friendlyName;
    private Process process;

    /// <summary>Returns a new instance of RunningAppInfo</summary>
    public RunningAppInfo()
    {
    }
}
