/// <summary>
/// The project database is DataFolder\&lt;project&gt;\appName.db; AnalyzeDocument adds this extension
/// to AppState.ProjectDataBaseFilename.
/// </summary>
internal static class DatabaseFunctions
{
    public const string DatabaseExtension = ".db";
}
