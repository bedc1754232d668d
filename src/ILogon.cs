/*
 * Defines a logon contract: LogonRequired says whether a logon is needed, and Logon checks a user
 * and password, returning a LogonResult.
 */
namespace MELDADEX.RMSPOP.Common
{
    public interface ILogon
    {
        bool LogonRequired();
        LogonResult Logon(string user, string password);
    }
}
