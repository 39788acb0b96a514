/*
 * Supplies the button captions for message boxes drawn by the DotNetBar library: Spanish when the
 * configured interface language is "ES", English otherwise. Localize is an event handler; each
 * call carries one localization key, and a recognized button key gets its caption written into the
 * event arguments and is marked handled.
 */
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar;

// used for simplified localizing
internal class MessageBoxLocalizer
{
	/// <summary>
	/// Keys that match none of the button checks return with the event arguments untouched, so
	/// Handled stays as it arrived.
	/// </summary>
	public static void Localize(object sender, LocalizeEventArgs e)
	{
		// The comparison is exact and case-sensitive, so "es", "ES-MX" or a null language all take
		// the English branch.
		if (AppHost.Configuration.GUILanguage == "ES")
		{
			// Abort and Cancel buttons get the same caption.
			if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxAbortButton || e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxCancelButton)
			{
				e.LocalizedValue = "Cancelar";
				// Setting Handled marks the key as answered, and the return skips the remaining
				// checks.
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxCloseButton)
			{
				e.LocalizedValue = "Cerrar";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxContinueButton)
			{
				e.LocalizedValue = "Continuar";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxHelpButton)
			{
				e.LocalizedValue = "Ayuda";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxIgnoreButton)
			{
				e.LocalizedValue = "Ignorar";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxNoButton)
			{
				// The ampersand marks the letter after it as the button's keyboard access key; the
				// English captions carry no ampersand.
				e.LocalizedValue = "&No";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxOkButton)
			{
				e.LocalizedValue = "Aceptar";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxRetryButton)
			{
				e.LocalizedValue = "Reintentar";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxTryAgainButton)
			{
				// Retry and Try Again share one Spanish caption, whereas the English branch below
				// gives Try Again its own text.
				e.LocalizedValue = "Reintentar";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxYesButton)
			{
				e.LocalizedValue = "&Sí";
				e.Handled = true;
				return;
			}
		}
		else
		{
			// Checks the same keys as the Spanish branch, and each returns right after setting the
			// caption so no later check runs.
			if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxAbortButton || e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxCancelButton)
			{
				e.LocalizedValue = "Cancel";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxCloseButton)
			{
				e.LocalizedValue = "Close";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxContinueButton)
			{
				e.LocalizedValue = "Continue";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxHelpButton)
			{
				e.LocalizedValue = "Help";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxIgnoreButton)
			{
				e.LocalizedValue = "Ignore";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxNoButton)
			{
				e.LocalizedValue = "No";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxOkButton)
			{
				e.LocalizedValue = "OK";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxRetryButton)
			{
				e.LocalizedValue = "Retry";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxTryAgainButton)
			{
				e.LocalizedValue = "Try Again";
				e.Handled = true;
				return;
			}
			else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxYesButton)
			{
				e.LocalizedValue = "Yes";
				e.Handled = true;
				return;
			}
		}
	}
}
