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
    private string keywords = "";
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
    public string Keywords
    {
        get { return keywords; }
        set { keywords = value; }
    }
    public DateTime LastUpdated
    {
        get { return lastUpdated; }
        set { lastUpdated = value; }
    }
}
