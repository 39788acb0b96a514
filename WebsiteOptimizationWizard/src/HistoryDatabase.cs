/*
 * Inserts and removes rows in a per-project SQLite file whose path is rebuilt on every call from
 * AppHost.DataFolder and AppHost.State.ProjectName. Each method opens its own connection, runs
 * parameterised commands, closes it, and keeps no state between calls. Any exception is shown in a
 * message box and turned into a false return, so callers only ever see true or false.
 */
using System;
using System.Data.SQLite;
using DevComponents.DotNetBar;
using WebsiteOptimizationWizard.Properties;

internal class HistoryDatabase
{
	/// <summary>
	/// Adds one history row through a parameterised command. Returns false after showing the
	/// message if the open or the insert failed.
	/// </summary>
	public static bool InsertHistoryRecord(int id, string name, string data, int type)
	{
		try
		{
			// The database path is the data folder plus the State.ProjectName value between two fixed
			// pieces, so the file location depends on that state value.
			string databasePath = AppHost.DataFolder + StringLookup.apw(14435) + AppHost.State.ProjectName + StringLookup.apw(14461);
			try
			{
				// The connection string is a fixed prefix plus the path. The using block disposes
				// the connection even when Open or a command throws, so the explicit Close is
				// reached only on success.
				using (SQLiteConnection sQLiteConnection = new SQLiteConnection(StringLookup.apw(14452) + databasePath))
				{
					sQLiteConnection.Open();
					SQLiteCommand sQLiteCommand = new SQLiteCommand(StringLookup.apw(32233), sQLiteConnection);
					sQLiteCommand.Parameters.Add(new SQLiteParameter(StringLookup.apw(3677), name));
					sQLiteCommand.Parameters.Add(new SQLiteParameter(StringLookup.apw(3744), data));
					sQLiteCommand.Parameters.Add(new SQLiteParameter(StringLookup.apw(13175), id));
					sQLiteCommand.Parameters.Add(new SQLiteParameter(StringLookup.apw(3666), type));
					sQLiteCommand.ExecuteNonQuery();
					sQLiteConnection.Close();
				}
			}
			catch (Exception ex)
			{
				// Failures from opening the file or running the insert land here and show only the
				// raw exception text, unlike the outer handler's titled error box.
				MessageBoxEx.Show(ex.Message);
				return false;
			}
			return true;
		}
		catch (Exception ex2)
		{
			// Reached only when building the path throws, for example a NullReferenceException if
			// AppHost.State is null. It shows a localized heading, caption and error icon.
			MessageBoxEx.Show(Resources.LocalizedText073 + Environment.NewLine + Environment.NewLine + ex2.Message, Resources.LocalizedText089, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return false;
		}
	}

	/// <summary>
	/// Runs three parameterised commands in order on one connection, each bound to the id under the
	/// same parameter name used by the insert. No transaction wraps them, so if the second or third
	/// command throws, the effects of the earlier ones remain and the method returns false.
	/// </summary>
	public static bool DeleteRecordById(int id)
	{
		try
		{
			string databasePath = AppHost.DataFolder + StringLookup.apw(14435) + AppHost.State.ProjectName + StringLookup.apw(14461);
			try
			{
				using (SQLiteConnection sQLiteConnection = new SQLiteConnection(StringLookup.apw(14452) + databasePath))
				{
					sQLiteConnection.Open();
					SQLiteCommand sQLiteCommand = new SQLiteCommand(StringLookup.apw(31293), sQLiteConnection);
					sQLiteCommand.Parameters.Add(new SQLiteParameter(StringLookup.apw(13175), id));
					sQLiteCommand.ExecuteNonQuery();
					SQLiteCommand sQLiteCommand2 = new SQLiteCommand(StringLookup.apw(31259), sQLiteConnection);
					sQLiteCommand2.Parameters.Add(new SQLiteParameter(StringLookup.apw(13175), id));
					sQLiteCommand2.ExecuteNonQuery();
					SQLiteCommand sQLiteCommand3 = new SQLiteCommand(StringLookup.apw(31350), sQLiteConnection);
					sQLiteCommand3.Parameters.Add(new SQLiteParameter(StringLookup.apw(13175), id));
					sQLiteCommand3.ExecuteNonQuery();
					sQLiteConnection.Close();
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(ex.Message);
				return false;
			}
		}
		catch (Exception ex2)
		{
			MessageBoxEx.Show(Resources.LocalizedText073 + Environment.NewLine + Environment.NewLine + ex2.Message, Resources.LocalizedText089, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			return false;
		}
	}
}
