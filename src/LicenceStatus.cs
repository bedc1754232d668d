/*
 * Licence states as integers: Registered is 0, Expired is 1 and Unregistered is 2.
 */
namespace MELDADEX.RMSPOP.Common
{
    public enum LicenceStatus : int
    {
        Registered = 0,
        Expired = 1,
        Unregistered = 2
    };
}
