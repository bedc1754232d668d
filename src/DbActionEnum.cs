namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// The kind of database script an AppDbAction carries; the members follow the script actions
    /// named in Repository.
    /// </summary>
    public enum DbActionEnum
    {
        Install,
        Remove,
        Upgrade,
        Fix,
        Truncate,
        Index,
        Script
    }
}
