using System;

internal static class ServiceHolder
{
    private static RotationServiceBase service;

    /// <summary>Gets the rotation service, created on first use</summary>
    internal static RotationServiceBase GetService()
    {
        // Not locked; created on the first call and reused by every later change.
        if (Object.ReferenceEquals(service, null))
        {
            service = new RotationController();
        }

        return service;
    }
}
