/*
 * Writes one telephony country entry and a Pictures path for the store manager under
 * HKEY_LOCAL_MACHINE, then checks that CommonHelper reads them back. It deletes both key trees in
 * finally and then checks what the helpers return without them.
 */
using MELDADEX.RMSPOP.Common;
using Microsoft.Win32;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class RegistryTests
    {
        private const string CountryList = @"Software\Microsoft\Windows\CurrentVersion\Telephony\Country List";
        private const string ManagerPath = @"Software\Microsoft\Retail Management System\Store Operations\Manager\Path";

        [Fact]
        public void CountriesAndPicturePathFromRegistry()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(CountryList + @"\44"))
            {
                key.SetValue("Name", "United Kingdom");
                key.SetValue("CountryCode", "44");
            }
            using (var key = Registry.LocalMachine.CreateSubKey(ManagerPath))
                key.SetValue("Pictures", "/srv/pictures");
            try
            {
                var table = CommonHelper.SelectSystemCountry();
                Assert.Single(table.Rows);
                // The subkey's CountryCode and Name values come back as the row's CountryCode and
                // CountryName columns.
                Assert.Equal("44", table.Rows[0]["CountryCode"]);
                Assert.Equal("United Kingdom", table.Rows[0]["CountryName"]);
                Assert.Equal("/srv/pictures", CommonHelper.GetRMSPicturePath());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(CountryList);
                Registry.LocalMachine.DeleteSubKeyTree(ManagerPath);
            }

            var empty = CommonHelper.SelectSystemCountry();
            Assert.Empty(empty.Rows);
            // Once the keys are gone the table is empty but still has its two columns, and the
            // picture path falls back to an empty string.
            Assert.Equal(2, empty.Columns.Count);
            Assert.Equal("", CommonHelper.GetRMSPicturePath());
        }
    }
}
