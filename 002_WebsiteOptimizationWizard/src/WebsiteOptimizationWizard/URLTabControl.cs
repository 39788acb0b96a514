using System.Windows.Forms;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// One URL's detail view in its own tab (issue [url-tab]). Placeholder: only what its caller
    /// uses.
    /// </summary>
    public class URLTabControl : UserControl
    {
        public URLTabControl(int urlId, string url, string title)
        {
        }
    }
}
