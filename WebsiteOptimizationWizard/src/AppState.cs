using System;

/// <summary>
/// Holds the title, description, keywords and last update time of the page being worked on. Strings
/// start empty, not null.
/// </summary>
internal class AppState
{
    //Variable 
    private string title = "";
    private string description = "";
    // The project folder's name under DataFolder.
    private string projectName = "";
    /// <summary>
    /// Defaults to DateTime.MinValue until it is set.
    /// </summary>
    private DateTime lastUpdated;
    
    public string Title
    {
        get { return title; }
        set { title = value; }
    }
    public string Description
    {
        get { return description; }
        set { description = value; }
    }
    // Keywords and Description are one value, the project's keyword column.
    public string Keywords
    {
        get { return description; }
        set { description = value; }
    }
    public DateTime LastUpdated
    {
        get { return lastUpdated; }
        set { lastUpdated = value; }
    }
    // The project's URL, kept in Title.
    public string Domain
    {
        get { return title; }
        set { title = value; }
    }
    public DateTime AddedAt
    {
        get { return lastUpdated; }
        set { lastUpdated = value; }
    }
    public string ProjectName
    {
        get { return projectName; }
        set { projectName = value; }
    }
    // The project's database file without its extension, relative to DataFolder.
    public string ProjectDataBaseFilename
    {
        get { return projectName + @"\appName"; }
    }
}
