using System.Collections.Generic;

internal abstract partial class RotationServiceBase
{
    /// <summary>Sets up the app/dlls that each service of the plugin uses</summary>
    private void InitializeService()
    {
        this.appMatrix = new Dictionary<string, List<string>>();
        foreach (string service in knownSystemServices)
        {
            this.appMatrix.Add(service, new List<string>(knownSystemApps));
        }
    }

    /// <summary>Gets the app/dlls that the plugin uses</summary>
    internal static string[] GetKnownSystemApps()
    {
        return knownSystemApps;
    }
}
