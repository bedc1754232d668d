/*
 * Builds a multi-line address block from a name, a recAddress and an optional contact. It joins
 * the lines with CRLF and cuts the result to 255 characters.
 */
namespace MELDADEX.RMSPOP.Common {
    
    
    public class Format {
        
        /// <summary>
        /// The private constructor means the class cannot be instantiated, so its members are used
        /// statically.
        /// </summary>
        private Format() {
        }
        
        /// <summary>
        /// Address2, State, Zip, Phone and Fax are read through Length, so they must be non-null.
        /// Only Contact is checked for null.
        /// </summary>
        public static string Address(string Name, string Contact, recAddress Address) {
            System.Text.StringBuilder ADDR = new System.Text.StringBuilder(Name);
            ADDR.Append("\r\n");
            ADDR.Append(Address.Address1);
            if (Address.Address2.Length != 0) {
                ADDR.Append("\r\n");
                ADDR.Append(Address.Address2);
            }

            // With State "OH" and Zip "44101" the line ends in "OH 44101". With only Zip it ends
            // in "44101", without a leading space.
            System.Text.StringBuilder CityLine = new System.Text.StringBuilder(Address.State);
            if ((Address.State.Length != 0) && (Address.Zip.Length != 0)) {
                CityLine.Append(" ");
            }
            CityLine.Append(Address.Zip);

            ADDR.Append("\r\n");
            ADDR.Append(Address.City);
            if (CityLine.Length != 0) {
                ADDR.Append(", ");
                ADDR.Append(CityLine.ToString());
            }

            if (Address.Phone.Length > 0) {
                ADDR.Append(string.Format("\r\nPhone: {0}", Address.Phone));
            }
            if (Address.Fax.Length > 0) {
                ADDR.Append(string.Format("\r\nFax: {0}", Address.Fax));
            }
            if ((Contact != null) && (Contact.Length != 0)) {
                ADDR.Append(string.Format("\r\n\r\nContact: {0}", Contact));
            }

            // Text past 255 characters is dropped, which can split a line or a CRLF pair.
            if (ADDR.Length > 255) {
                return ADDR.ToString().Substring(0, 255);
            }
            return ADDR.ToString();
        }
    }
}
