/*
 * Enables visual styles and GDI+ text defaults, hooks MessageBoxLocalizer into LocalizationKeys
 * before any window exists, then runs frmMain until it closes.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WebsiteOptimizationWizard;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(defaultValue: false);
		LocalizationKeys.LocalizeString += MessageBoxLocalizer.Localize;
		Application.Run(new frmMain());
	}
}
