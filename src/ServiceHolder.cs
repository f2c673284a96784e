internal static class ServiceHolder
{
    private static RotationServiceBase service;
}
