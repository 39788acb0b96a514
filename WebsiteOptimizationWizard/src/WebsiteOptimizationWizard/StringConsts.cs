using System.Threading;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Called once the UI culture is set: from then on every resource text is looked up in that
    /// culture, on any thread.
    /// </summary>
    internal static class StringConsts
    {
        public static void Localize()
        {
            Properties.Resources.Culture = Thread.CurrentThread.CurrentUICulture;
        }
    }
}
