/*
 * Tests the recStore flag properties, which read and write single bits of Options through Options4
 * (bits are numbered from 1), and LicenceParam.Valid. Parallel test runs are turned off for the
 * whole assembly because the tests share static settings, registry keys and the current culture.
 */
using MELDADEX.RMSPOP.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class StoreOptionTests
    {
        [Fact]
        public void FlagsSetAndClearTheirOwnBit()
        {
            var store = new recStore { Options = 5, Options2 = 0, Options3 = 0, Options4 = 0 };
            store.Customer_AllowNewCustomerInPOS = false;      // set 1, bit 1
            store.Customer_PromptForCustomerSelection = true;  // set 1, bit 12
            // Options 5 has bits 1 and 3 set; clearing bit 1 leaves 4, and setting bit 12 adds 1
            // << 11 while bit 3 stays untouched.
            Assert.Equal(4 | (1 << 11), store.Options);
            Assert.True(store.Customer_PromptForCustomerSelection);
            Assert.False(store.Customer_AllowNewCustomerInPOS);
            Assert.True(store.Customer_NewCustomersDefaultAsGlobalCustomers); // bit 3 kept

            store.Item_AlwaysDisplayFindWindowForItems = true; // set 2, bit 2
            store.General_UseBlankReceiptInJournal = true;     // set 3, bit 3
            Assert.Equal(2, store.Options2);
            Assert.Equal(4, store.Options3);
            Assert.Equal(0, store.Options4);
            Assert.False(store.POS_AutomaticShipping);         // bit beyond the set bits reads false
        }

        [Fact]
        public void SignBitRoundTrips()
        {
            var store = new recStore();
            store.General_MarkJournalReceiptsAsDuplicate = true;
            // Bit 32 is the sign bit, so setting it makes Options negative.
            Assert.True(store.Options < 0);
            Assert.True(store.General_MarkJournalReceiptsAsDuplicate);

            store.SerialNumber_SynchronizeQuantityWithSerialNumbers = true; // bit 31 on a negative value
            store.General_MarkJournalReceiptsAsDuplicate = false;
            // Bit 31 is set while the value is negative, and clearing bit 32 afterwards must leave
            // exactly 1 << 30, so both writes keep the other bits.
            Assert.Equal(1 << 30, store.Options);
            Assert.True(store.SerialNumber_SynchronizeQuantityWithSerialNumbers);
        }

        [Fact]
        public void LicenceValidNeedsKeyAndId()
        {
            // Valid depends only on a non-empty key and a non-zero ID; an Expired status still
            // counts as valid.
            Assert.True(new LicenceParam { SoftwareKey = "K-1", SoftwareID = 7, Status = LicenceStatus.Expired }.Valid);
            Assert.False(new LicenceParam { SoftwareKey = "", SoftwareID = 7 }.Valid);
            Assert.False(new LicenceParam { SoftwareKey = "K-1", SoftwareID = 0 }.Valid);
        }
    }
}
