// Stand-in for the licence server's client. The server cannot be had here, so this stand-in
// always refuses: no licence is confirmed and none is deactivated.
using System.Threading.Tasks;

namespace WebsiteOptimizationWizard.API
{
    internal static class APIClient
    {
        public static Task<bool> CheckLicense(string serial, string id) => Task.FromResult(false);

        public static Task<bool> DeactivateLicense() => Task.FromResult(false);
    }
}
