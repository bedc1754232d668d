/*
 * Numbers four price operations from Addition to Division, and four RoundingType modes from
 * DoNotRound to RoundDown.
 */
namespace MELDADEX.RMSPOP.Common
{
    public enum PriceAction : int
    {
        Addition = 0,
        Substraction = 1,
        Multiplication = 2,
        Division = 3
    }

    public enum RoundingType : int
    {
        DoNotRound = 0,
        RoundNearest = 1,
        RoundUp = 2,
        RoundDown = 3
    }
}
