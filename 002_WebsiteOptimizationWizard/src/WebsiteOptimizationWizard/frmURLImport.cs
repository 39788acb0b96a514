using DevComponents.DotNetBar;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Imports URLs into the open project (issue [urls]). Placeholder: only what its caller uses.
    /// </summary>
    public class frmURLImport : OfficeForm
    {
        public frmURLImport()
        {
        }
    }
}
