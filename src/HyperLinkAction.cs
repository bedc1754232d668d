/*
 * Declares the handler signature for hyperlink events, which receive a sender and
 * HyperLinkEventArgs.
 */
namespace MELDADEX.RMSPOP.Common
{
    public delegate void HyperLinkEventHandler(object sender, HyperLinkEventArgs e);

}
