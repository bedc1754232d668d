/*
 * Grades a progress result as OK (0), Warning (1) or Error (2).
 */
namespace MELDADEX.RMSPOP.Common
{
    public enum ProgressResultEnum : int
    {
        OK = 0,
        Warning = 1,
        Error = 2
    }
   
}
