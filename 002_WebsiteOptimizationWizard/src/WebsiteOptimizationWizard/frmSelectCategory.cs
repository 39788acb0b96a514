using DevComponents.DotNetBar;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// Lets the user choose a URL category (issue [urls]). Placeholder: only what its callers use.
    /// </summary>
    public class frmSelectCategory : OfficeForm
    {
        /// <summary>
        /// The chosen category's id, a key of AppHost.PageNamesById; read after OK.
        /// </summary>
        public int _returnID = -1;

        public frmSelectCategory()
        {
        }
    }
}
