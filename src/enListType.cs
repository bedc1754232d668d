/*
 * Numbers four list types, LensType, LensSubType, LensMaterial and LensColor, from 0 to 3.
 */
namespace MELDADEX.RMSPOP.Common
{
    public enum enListType
    {
        LensType = 0, LensSubType = 1, LensMaterial = 2, LensColor = 3
    }
}
