using System;
using System.Security;
using Microsoft.Win32;
using System.IO;

internal class BrowserEmulation
{

	const string InternetExplorerKey = @"Software\Microsoft\Internet Explorer";
	const string BrowserEmulationKey = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
	public enum EmulationMode : int
	{
		None = 0,
		Ie7 = 7000,
		Ie8 = 8000,
		Ie8Standards = 8888,
		Ie9 = 9000,
		Ie9Standards = 9999,
		Ie10 = 10000,
		Ie10Standards = 10001,
		Ie11 = 11000,
		Ie11Standards = 11001
	}

	/// <summary>
	/// Determine the major version number of the host Internet Explorer instance.
	/// </summary>
	/// <returns>The major versuion number of IE, or zero if the major version could not be determined.</returns>
	public static int GetIeVersion()
	{
		// Stays zero when the key or value is missing, has no dot, or the text before the first
		// dot is not a number.
		int majorVersion = 0;
		try
		{

			// Open the key for the currently installed IE version.
			using RegistryKey ieKey = Registry.LocalMachine.OpenSubKey(InternetExplorerKey);
			if (ieKey != null)
			{
				// The svcVersion value will be in the form of "maj.min.minmin.min",
				// and the version value will be in the form of "maj.min.minmin.minmin".
				object versionValue = ieKey.GetValue("svcVersion", null) ?? ieKey.GetValue("Version", null);

				if (versionValue != null)
				{
					string versionText = versionValue.ToString();

					int dotIndex = versionText.IndexOf('.');
					if (dotIndex != -1)
					{
						// Only the part before the first dot is parsed, e.g. "11.0.9600.18000"
						// yields 11.
						int.TryParse(versionText.Substring(0, dotIndex), out majorVersion);
					}
				}
			}
		}
		catch (SecurityException)
		{
			// The user does not have the permissions required to read from the registry key.
		}
		catch (UnauthorizedAccessException)
		{
			// The user does not have the necessary registry rights.
		}

		return majorVersion;
	}

	/// <summary>
	/// Returns which version of the browser emulation feature the application is currently using.
	/// </summary>
	/// <returns>A value from the EmulationMode enumeration, or zero if the version could not be determined.</returns>
	public static EmulationMode GetEmulationMode()
	{
		// Returned as None when the key or the per-process value is absent or cannot be read.
		EmulationMode mode = EmulationMode.None;

		try
		{
			// Open the FEATURE_BROWSER_EMULATION key.
			using Microsoft.Win32.RegistryKey emulationKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(BrowserEmulationKey, true);
			if (emulationKey != null)
			{
				// Get the filename of the current process.
				string programName = System.IO.Path.GetFileName(System.Environment.GetCommandLineArgs()[0]);

				object modeValue = emulationKey.GetValue(programName, null);
				if (modeValue != null)
					mode = ((EmulationMode)Convert.ToInt32(modeValue));
			}
		}
		catch (SecurityException)
		{
			// The user does not have the permissions required to read from the registry key.
		}
		catch (UnauthorizedAccessException)
		{
			// The user does not have the necessary registry rights.
		}

		return mode;
	}

	/// <summary>
	/// Determine whether a browser emulation version is set for the application.
	/// </summary>
	/// <returns>True if an emulation version other than EmulationMode.None is set; false otherwise.</returns>
	public static bool IsEmulationEnabled()
	{
		return BrowserEmulation.GetEmulationMode() != EmulationMode.None;
	}

	/// <summary>
	/// Set the desired browser emulation version.
	/// </summary>
	/// <param name="mode">One of the EmulationMode values, or 0 to remove the browser emulation version (using the default browser emulation version).</param>
	/// <returns>True if the version value was set successfully; otherwise false.</returns>
	public static bool SetEmulationMode(EmulationMode mode)
	{
		bool success = false;

		try
		{
			// Open the FEATURE_BROWSER_EMULATION key (needs to be opened with write access).
			using Microsoft.Win32.RegistryKey emulationKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(BrowserEmulationKey, true);
			// When the key does not already exist nothing is created and false is returned.
			if (emulationKey != null)
			{
				// Get the filename of the current process.
				string programName = System.IO.Path.GetFileName(System.Environment.GetCommandLineArgs()[0]);

				// Set the new value for the current process.
				if ((int)mode != 0)
					emulationKey.SetValue(programName, (int)mode, RegistryValueKind.DWord);
				else
					emulationKey.DeleteValue(programName, false);

				success = true;
			}
		}
		catch (SecurityException)
		{
			// The user does not have the permissions required to write to the registry key.
		}
		catch (UnauthorizedAccessException)
		{
			// The user does not have the necessary registry rights.
		}

		return success;
	}

	/// <summary>
	/// Set the appropriate browser emulation version for the WebBrowser ActiveX control
	/// (adhering to the currently installed version of IE).
	/// </summary>
	/// <returns>True if the browser emulation version was set successfully; otherwise false.</returns>
	public static bool ApplyDefaultEmulation()
	{
		int ieVersion = BrowserEmulation.GetIeVersion();
		// Any version 11 or newer, e.g. 12, is mapped to the 11 mode without the Standards
		// variant.
		if (ieVersion >= 11)
			return BrowserEmulation.SetEmulationMode(EmulationMode.Ie11);
		switch (ieVersion)
		{
			case 10:
				return BrowserEmulation.SetEmulationMode(EmulationMode.Ie10);
			case 9:
				return BrowserEmulation.SetEmulationMode(EmulationMode.Ie9);
			case 8:
				return BrowserEmulation.SetEmulationMode(EmulationMode.Ie8);
			default:
				// Reached for 7 and lower and for 0 when the version could not be read.
				return BrowserEmulation.SetEmulationMode(EmulationMode.Ie7);
		}
	}

}
