/*
 * Logon outcomes as integers: OK is 0, Fail is 1 and Abort is 2.
 */
namespace MELDADEX.RMSPOP.Common
{
    public enum LogonResult : int
    {
        OK = 0,
        Fail = 1,
        Abort = 2
    }
}
