namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// Process-wide settings that the calling program fills at start, before it creates a
    /// SessionRMS.
    /// </summary>
    public static class AppSettings
    {
        public static DatabaseSettings Database { get; } = new DatabaseSettings();

        public class DatabaseSettings
        {
            public string ConnectionString { get; set; }
        }
    }
}
