/*
 * Plain record of postal and contact fields, each starting as an empty string rather than null.
 */
namespace MELDADEX.RMSPOP.Common
{
    public class recAddress
    {
        public string Address1 = string.Empty, Address2 = string.Empty;
        public string City = string.Empty, State = string.Empty, Zip = string.Empty;
        public string Phone = string.Empty, Fax = string.Empty, Country = string.Empty;
        public string EmailAddress = string.Empty;
    }
}
