// Stand-in for the Windows service control manager: this host has no Windows services, so no
// service exists and none can be started.
namespace CalneVik.Classes
{
    public static class WindowsServices
    {
        public static bool DoesServiceExist(string serviceName)
        {
            return false;
        }

        public static void StartService(string serviceName, int timeoutMilliseconds)
        {
            throw new System.InvalidOperationException("Service " + serviceName + " does not exist on this host.");
        }
    }
}
