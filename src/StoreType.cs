/*
 * Numbers the two store types, with QS as 0 and HQ as 1.
 */
namespace MELDADEX.RMSPOP.Common
{
    public enum StoreType : int
    {
        QS = 0,
        HQ = 1
    }
}
