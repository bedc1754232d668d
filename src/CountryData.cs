/*
 * Holds the country list that CountryHelper deserializes from the embedded JSON, one CountryInfo
 * per country.
 */
using System.Diagnostics;

namespace MELDADEX.RMSPOP.Common
{
    public class CountryData
    {
   


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CountryInfo[] countries;

        public CountryInfo[] Countries
        {
            get { return countries; }
            set { countries = value; }
        }
    }
}
