/*
 * Declares the signature for progress handlers, which receive a sender and ProgressEventArgs.
 */
namespace MELDADEX.RMSPOP.Common
{
    public delegate void ProgressHandler(object sender, ProgressEventArgs pe);
}
