/*
 * Declares the handler signature for column-change events, which receive a sender and
 * boColumnChangeEventArgs.
 */
namespace MELDADEX.RMSPOP.Common
{
    public delegate void ColumnChangeEventHandler(object sender, boColumnChangeEventArgs e);
}
