/*
 * Holds the application settings as read-write properties whose defaults are set in the
 * constructor, and saves or loads them as XML through XmlSerializer. On load, XmlSerializer
 * creates the object with the parameterless constructor and then assigns the public properties
 * found in the file. Any element absent from a loaded file therefore keeps its constructor
 * default.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace WebsiteOptimizationWizard
{
    /// <summary>
    /// XmlSerializer does not need this attribute. It does need the public type, the public
    /// parameterless constructor and the public read-write properties below.
    /// </summary>
    [Serializable]
    public class WOWConfiguration
    {
        bool enableLogging, firstStart, update;
        string gUILanguage;
        int maxConnections, urlTimeout;
        string googleCustomSearchAPIKey, googleCustomSearchEngineID;
        bool openLinksExternal;
        int minLevelDuplicateContent, criticalLevelDuplicateContent;
        
        public WOWConfiguration()
        {
            enableLogging = false;
            firstStart = true;
            gUILanguage = "de";
            update = false;
            maxConnections = 10;
            // Matches the 10000 that both analyzers give HTTPResponseTimeout before they read the
            // configured value.
            urlTimeout = 10000;
            openLinksExternal = false;
            // These two levels bound the duplicate-content bands: minimum to critical for the
            // medium report, and critical to 100 for the critical one.
            minLevelDuplicateContent = 50;
            criticalLevelDuplicateContent = 80;
            // Both stay empty until set and are passed as they are to the search authentication
            // and the engine id.
            googleCustomSearchAPIKey = "";
            googleCustomSearchEngineID = "";
        }

        public bool EnableLogging
        {
            get { return enableLogging; }
            set { enableLogging = value; }
        }
        public bool FirstStart
        {
            get { return firstStart; }
            set { firstStart= value; }
        }
        public string GUILanguage
        {
            get { return gUILanguage; }
            set { gUILanguage = value; }
        }
        public bool Update
        {
            get { return update; }
            set { update = value; }
        }
        public int MaxConnections
        {
            get { return maxConnections; }
            set { maxConnections = value; }
        }
        public int UrlTimeout
        {
            get { return urlTimeout; }
            set { urlTimeout = value; }
        }
        public string GoogleCustomSearchAPIKey
        {
            get { return googleCustomSearchAPIKey; }
            set { googleCustomSearchAPIKey = value; }
        }
        public string GoogleCustomSearchEngineID
        {
            get { return googleCustomSearchEngineID; }
            set { googleCustomSearchEngineID = value; }
        }
        public bool OpenLinksExternal
        {
            get { return openLinksExternal; }
            set { openLinksExternal = value; }
        }
        public int MinLevelDuplicateContent
        {
            get { return minLevelDuplicateContent; }
            set { minLevelDuplicateContent = value; }
        }
        public int CriticalLevelDuplicateContent
        {
            get { return criticalLevelDuplicateContent; }
            set { criticalLevelDuplicateContent = value; }
        }
        
        public static void Serialize(string file, WOWConfiguration configuration)
        {
            // GetType serializes the instance under its runtime type, which is this class itself
            // unless a derived object is passed in.
            XmlSerializer serializer = new XmlSerializer(configuration.GetType());
            // File.CreateText creates the file, or overwrites an existing one, and writes UTF-8.
            StreamWriter writer = File.CreateText(file);
            serializer.Serialize(writer, configuration);
            writer.Flush();
            writer.Close();
        }
        /// <summary>
        /// Throws if the file is missing or is not valid XML for this type; the reader is closed
        /// on that path too.
        /// </summary>
        public static WOWConfiguration Deserialize(string file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(WOWConfiguration));
            using (StreamReader reader = File.OpenText(file))
            {
                // The cast matches the type the serializer was built for, so a file that parses
                // always yields a WOWConfiguration.
                WOWConfiguration configuration = (WOWConfiguration)serializer.Deserialize(reader);
                reader.Close();
                return configuration;
            }
        }
    }
}
