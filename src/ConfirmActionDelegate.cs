/*
 * Declares the handler signature for confirm-action events, which receive a sender and
 * boConfirmActionEventArgs.
 */
namespace MELDADEX.RMSPOP.Common
{
    public delegate void ConfirmActionEventHandler(object sender, boConfirmActionEventArgs e);
}
