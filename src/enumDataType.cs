/*
 * Numbers the data types Text, Number, Date, List, YesNo and Color from 0 to 5.
 */
using System.Collections.Generic;

namespace MELDADEX.RMSPOP.Common
{
    public enum enumDataType
    {
        Text = 0, Number = 1, Date = 2, List = 3, YesNo = 4, Color = 5
    }
}
