/*
 * Tests simple record helpers: the country and state data from CountryHelper, the address block
 * built by Format.Address, copying and clearing a recLookup, and how ProgressEventArgs stores
 * messages by index.
 */
using System.Linq;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class RecordTests
    {
        [Fact]
        public void CountryDataHasCountriesAndStates()
        {
            CountryData data = CountryHelper.GetCountryData();
            CountryInfo canada = data.Countries.Single(c => c.Country == "Canada");
            Assert.Contains("Ontario", canada.States);
            Assert.Contains("Texas", data.Countries.Single(c => c.Country == "United States").States);
        }

        private static recAddress Shop()
        {
            return new recAddress { Address1 = "12 Main Street", City = "Springfield", State = "IL", Zip = "62701" };
        }

        [Fact]
        public void AddressLines()
        {
            Assert.Equal("Shop\r\n12 Main Street\r\nSpringfield, IL 62701", Format.Address("Shop", null, Shop()));

            var full = Shop();
            full.Address2 = "Unit 4";
            full.State = "";
            full.Phone = "555-0100";
            full.Fax = "555-0101";
            // Lines are joined with CRLF. Address2 gets its own line, an empty State drops out of
            // the city line, Phone and Fax get labels, and a contact adds a blank line and then a
            // Contact line.
            Assert.Equal("Shop\r\n12 Main Street\r\nUnit 4\r\nSpringfield, 62701\r\nPhone: 555-0100\r\nFax: 555-0101\r\n\r\nContact: Pat",
                Format.Address("Shop", "Pat", full));

            var noCityLine = Shop();
            noCityLine.State = noCityLine.Zip = "";
            // With State and Zip both empty, the city line holds the city alone, and an empty
            // contact adds nothing.
            Assert.Equal("Shop\r\n12 Main Street\r\nSpringfield", Format.Address("Shop", "", noCityLine));

            // A 300-character name shows that the whole result is cut to 255 characters.
            Assert.Equal(255, Format.Address(new string('N', 300), null, Shop()).Length);
        }

        [Fact]
        public void LookupCopyAndClear()
        {
            var source = new recLookup(3, "CASH", "Cash") { Tag = "t", UserFilters = "f" };
            var target = new recLookup { Tag = "keep" };
            // Copy takes ID, Code, Name and UserFilters but leaves Tag alone, and Clear resets
            // those same four while keeping Tag.
            target.Copy(source);
            Assert.Equal(3, target.ID);
            Assert.Equal("CASH", target.Code);
            Assert.Equal("Cash", target.Name);
            Assert.Equal("f", target.UserFilters);
            Assert.Equal("keep", target.Tag);

            target.Clear();
            Assert.Equal(0, target.ID);
            Assert.Null(target.Code);
            Assert.Null(target.Name);
            Assert.Null(target.UserFilters);
            Assert.Equal("keep", target.Tag);
        }

        [Fact]
        public void ProgressMessagesByIndex()
        {
            var e = new ProgressEventArgs(40);
            e[0] = "Importing";
            e[1] = "Items";
            e[2] = "Row 5";
            // Indexes 0 to 2 map to Messsage, Messsage2 and Messsage3; index 3 is accepted without
            // an exception.
            e[3] = "ignored";
            Assert.Equal("Importing", e.Messsage);
            Assert.Equal("Items", e.Messsage2);
            Assert.Equal("Row 5", e.Messsage3);
            Assert.Equal(40, e.Percent);
            // Percent comes from the constructor, and Result starts as OK.
            Assert.Equal(ProgressResultEnum.OK, e.Result);
        }
    }
}
