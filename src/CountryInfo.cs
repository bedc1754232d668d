/*
 * One country entry: Country holds its name and States its list of states. Json.NET fills both
 * from the embedded country data.
 */
using System.Diagnostics;

namespace MELDADEX.RMSPOP.Common
{
    public class CountryInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string country;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string[] states;

        public string Country
        {
            get { return country; }
            set { country = value; }
        }

        public string[] States
        {
            get { return states; }
            set { states = value; }
        }


    }
}
