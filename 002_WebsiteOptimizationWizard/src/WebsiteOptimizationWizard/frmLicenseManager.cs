using DevComponents.DotNetBar;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Manages the licence (issue [menus]). Placeholder: only what its caller uses.
    /// </summary>
    public class frmLicenseManager : OfficeForm
    {
        public frmLicenseManager()
        {
        }
    }
}
