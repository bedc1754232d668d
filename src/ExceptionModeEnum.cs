/*
 * Lists exception modes, with None at -1 ahead of File at 0 and Log at 1.
 */
namespace MELDADEX.RMSPOP.Common
{
    public enum ExceptionModeEnum { None = -1, File = 0, Log = 1 }
}
