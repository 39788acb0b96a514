using DevComponents.DotNetBar;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Shows the registration data (issue [menus]). Placeholder: only what its caller uses.
    /// </summary>
    public class frmRegistrationInfo : OfficeForm
    {
        public frmRegistrationInfo()
        {
        }
    }
}
