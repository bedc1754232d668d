/*
 * Holds one store's configuration and a licence descriptor. recStore keeps plain fields for
 * identity, tax, password and serial-number settings, plus four int words, Options to Options4,
 * whose single bits back the bool properties in the lower region. Each such getter calls
 * getStoreDef and each setter calls setStoreDef with a fixed (word, bit) pair, and setStoreDef
 * rewrites the chosen word through ChangeBinaryBit. Bits are read and written as text: the word is
 * turned into a base-2 string, bit 1 is its rightmost character, and one character is read or
 * replaced by position. LicenceParam carries application and key data and works out Valid from the
 * key and software ID alone.
 */
using System;
using System.Text;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Store settings record; the option-backed properties share state only through Options to
    /// Options4, so two properties with the same (set, bit) pair would always read and write the
    /// same flag.
    /// </summary>
    public class recStore
    {
        public int ID;
        public StoreType Type = StoreType.QS;
        public string Name = string.Empty;
        public int StoreID = 0;
        public double Version;
        public string VersionPOS2009;
        public int AccountingInterface = 0;
        public CostUpdateMethodEnum CostUpdateMethod;
        public TaxSystemEnum TaxSystem;
        public string SerialNumber = string.Empty;
        public bool SerialNumberUnique;
        public bool SerialNumberSynch;
        public bool SerialNumberAtPOS;
        public bool SerialNumberReceive;
        public bool PurchaseUpdateCost;
        public bool IsHQControlled;
        public bool IsUnidoseEnabled;

        /// <summary>
        /// These bool fields are storage of their own: setting PromptForCustomerSelection here does
        /// not touch the Options bit behind Customer_PromptForCustomerSelection, and setting that
        /// property does not change this field, so the two must be kept in step by whoever fills
        /// the record.
        /// </summary>
        public bool BlockDMTO;
        public bool PromptForCustomerSelection;
        public bool RequireCustomerSelectionForOrders;
        public bool DisplayOutOfStock;
        public bool DisplayUnknownItemScreen;
        public bool LookupUnknownItems;
        public bool DonotAllowSaleofItemsWhenOutOfStock;
        public bool ShowItemExtendedDescription;
        public bool ShowItemNotes;
        public bool ShowItemSubDescriptions;
        public bool ShowPreviouslyDefinedSubDescriptions;
        public bool PromptForDetailsOnTransactions;
        public bool RecordItemComments;
        public bool PromptForReasonCodeOnDiscounts;
        public bool PromptForReasonCodeOnTaxChange;
        public bool ReasonCodeRequiredOnDiscounts;
        public bool ReasonCodeRequiredOnTaxChange;
        public bool PasswordExpireCheck;
        public int ReminderPeriod;
        public int PasswordWillExpire;
        public int KeepPasswordHistory;
        public bool AccountLockedCheck;
        public int LockOutAttempts;
        public int LockOutPeriod;
        public bool ComplexityRequired;
        public int PasswordLength;
        public int NoOfUpperCase;
        public int NoOfNumeric;
        public int NoOfSpecialChar;

        /// <summary>
        /// Created with the record, so Address is not null on a new instance.
        /// </summary>
        public recAddress Address = new recAddress();

        /// <summary>
        /// Packed flag words selected by set number 1 to 4 in getStoreDef and setStoreDef; bit n of
        /// a word is the n-th base-2 digit counted from the right, so bit 1 is the value 1, bit 2
        /// the value 2 and bit 32 the sign bit.
        /// </summary>
        public int Options;
        public int Options2;
        public int Options3;
        public int Options4;

        /// <summary>
        /// Convert.ToString with base 2 drops leading zeros for positive values (5 gives "101", 0
        /// gives "0") and gives the full 32-digit two's-complement form for negative ones.
        /// </summary>
        private string Int2Bin(int i)
        {
            return System.Convert.ToString(i, 2);
        }

        /// <summary>
        /// Reads one flag by taking the character at position Length - iOptBit of the word's binary
        /// text; iOptBit must be at least 1, because 0 would ask for the character just past the
        /// end.
        /// </summary>
        private bool getStoreDef(int iOptSet, int iOptBit)
        {
            string sOptions;
            int iOption = 0;
            // A set number other than 1 to 4 leaves iOption at 0, so every bit of such a set reads
            // as false.
            switch (iOptSet)
            {
                case 1: iOption = Options; break;
                case 2: iOption = Options2; break;
                case 3: iOption = Options3; break;
                case 4: iOption = Options4; break;
            }
            sOptions = Int2Bin(iOption);
            if (sOptions != null && sOptions != string.Empty)
            {
                // Bits above the length of the text are leading zeros that Int2Bin dropped, so
                // they report false; with Options = 5 ("101") bit 4 is false.
                if (iOptBit <= sOptions.Length)
                {
                    // Worked example with Options = 5, text "101": bit 1 reads index 2, which is
                    // '1', so true; bit 2 reads index 1, '0', false; bit 3 reads index 0, '1',
                    // true.
                    return sOptions.Substring(sOptions.Length - iOptBit, 1) == "1";
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one flag by replacing the selected word with the value ChangeBinaryBit returns; a
        /// set number other than 1 to 4 matches no case, so nothing is stored and the value is
        /// lost.
        /// </summary>
        private void setStoreDef(int iOptSet, int iOptBit, bool InputBool)
        {
            switch (iOptSet)
            {
                case 1: Options = ChangeBinaryBit(Options, iOptBit, InputBool); break;
                case 2: Options2 = ChangeBinaryBit(Options2, iOptBit, InputBool); break;
                case 3: Options3 = ChangeBinaryBit(Options3, iOptBit, InputBool); break;
                case 4: Options4 = ChangeBinaryBit(Options4, iOptBit, InputBool); break;
            }
        }

        /// <summary>
        /// Returns iOpt with the given 1-based bit forced to InputBool and every other bit kept,
        /// working on the binary text rather than with masks.
        /// </summary>
        private int ChangeBinaryBit(int iOpt, int iOptBit, bool InputBool)
        {
            string sBinaryValue = Int2Bin(iOpt); // Convert to binary first

            // Index of the target digit counted from the left; a negative value means the text is
            // too short to hold that bit.
            int paddingNeeded = sBinaryValue.Length - iOptBit;
            if (paddingNeeded < 0)
            {
                // Left-padding with zeros to exactly iOptBit digits puts the target bit at index 0
                // and leaves the value unchanged; for 5 and bit 4, "101" becomes "0101".
                sBinaryValue = sBinaryValue.PadLeft(iOptBit, '0'); // pad to make enough space available
                paddingNeeded = sBinaryValue.Length - iOptBit;
            }
            StringBuilder sb = new StringBuilder(sBinaryValue);
            // Continuing the examples: setting bit 4 of 5 gives "1101", which is 13; clearing bit
            // 1 of 5 finds index 2 in "101" and gives "100", which is 4.
            sb[paddingNeeded] = InputBool ? '1' : '0';
            string newBinaryValue = sb.ToString();

            // Parsing base-2 text with Convert.ToInt32 treats a 32-digit string with a leading 1
            // as negative, so setting bit 32 on 0 yields int.MinValue and clearing it again gives
            // 0; bit numbers above 32 give text too long for an int.
            int newOpt = Convert.ToInt32(newBinaryValue, 2);
            return newOpt;
        }

        #region "  Auto number defaults"
        /// <summary>
        /// Plain auto-properties with no link to the option words; no default is set here, so
        /// NextNumber and NumberFormat start as null.
        /// </summary>
        public bool useAutonumberConfig { get; set; }
        public string NumberFormat { get; set; }
        public string NextNumber { get; set; }
        public int IncrementNextNumberBy { get; set; }
        #endregion

        #region "  Before TaxRules.xml"
        /// <summary>
        /// Plain auto-properties holding their own values; only the bool properties below that call
        /// getStoreDef and setStoreDef are stored in the option words.
        /// </summary>
        public short LayawayExpirationDays { get; set; }
        public float LayawayDeposit { get; set; }
        public short BackOrderExpirationDays { get; set; }
        public float BackorderDeposit { get; set; }
        public short WorkOrderDueDays { get; set; }
        public float WorkOrderDeposit { get; set; }
        public short QuoteExpirationDays { get; set; }
        public bool UseLandedCost { get; set; }
        public int DefaultDistributionMethod { get; set; }
        public int PriceCalculationRule { get; set; }
        public int TaxBasis { get; set; }
        public int TaxField { get; set; }
        public int ItemTaxID { get; set; }
        public string VATDetailID { get; set; }
        public string VATRegistrationNumber { get; set; }

        /// <summary>
        /// Pattern for every flag property below: the first argument picks the word (1 means
        /// Options) and the second the bit, here bit 1, the value 1 of Options.
        /// </summary>
        public bool Customer_AllowNewCustomerInPOS
        {
            get { return getStoreDef(1, 1); }
            set { setStoreDef(1, 1, value); }
        }

        public bool Customer_AlwaysDisplayFindWindowsForCustomer
        {
            // Word 2 is Options2; bit 3 is the value 4 of that word.
            get { return getStoreDef(2, 3); }
            set { setStoreDef(2, 3, value); }
        }

        public bool Customer_ConnectToHQToGetACustomerOpenARS
        {
            // Word 3 is Options3, so this flag and the other set-3 flags live apart from the set-1
            // and set-2 flags.
            get { return getStoreDef(3, 1); }
            set { setStoreDef(3, 1, value); }
        }

        public bool Customer_EnableGlobalCustomersForMultistore
        {
            get { return getStoreDef(1, 6); }
            set { setStoreDef(1, 6, value); }
        }

        public bool Customer_NewCustomersDefaultAsGlobalCustomers
        {
            get { return getStoreDef(1, 3); }
            set { setStoreDef(1, 3, value); }
        }

        public bool Customer_PromptForCustomerSelection
        {
            get { return getStoreDef(1, 12); }
            set { setStoreDef(1, 12, value); }
        }

        public bool Customer_RequireCustomerSelectionForOrders
        {
            get { return getStoreDef(1, 18); }
            set { setStoreDef(1, 18, value); }
        }

        public bool Customer_RequireCustomerSelectionForQuotes
        {
            get { return getStoreDef(1, 19); }
            set { setStoreDef(1, 19, value); }
        }

        public bool Customer_RequireCustomerSelectionForSales
        {
            get { return getStoreDef(1, 17); }
            set { setStoreDef(1, 17, value); }
        }

        public bool Customer_DoNotAllowLookupInCentral
        {
            get { return getStoreDef(3, 7); }
            set { setStoreDef(3, 7, value); }
        }

        /// <summary>
        /// Bit 31 is the value 1073741824, the highest bit that keeps the word positive.
        /// </summary>
        public bool General_DontRememberListSorts
        {
            get { return getStoreDef(2, 31); }
            set { setStoreDef(2, 31, value); }
        }

        public bool General_EnableRMSNetworkService
        {
            get { return getStoreDef(2, 19); }
            set { setStoreDef(2, 19, value); }
        }

        public bool General_ForceOpenCloseAmounts
        {
            get { return getStoreDef(1, 9); }
            set { setStoreDef(1, 9, value); }
        }

        /// <summary>
        /// Bit 32 is the sign bit of Options, so turning this flag on makes Options negative, after
        /// which Int2Bin returns all 32 digits and every other bit keeps reading correctly.
        /// </summary>
        public bool General_MarkJournalReceiptsAsDuplicate
        {
            get { return getStoreDef(1, 32); }
            set { setStoreDef(1, 32, value); }
        }

        public bool General_RequireDecimalEntry
        {
            get { return getStoreDef(1, 20); }
            set { setStoreDef(1, 20, value); }
        }

        public bool General_SuppressBackupReminder
        {
            get { return getStoreDef(1, 25); }
            set { setStoreDef(1, 25, value); }
        }

        public bool General_UseBlankReceiptInJournal
        {
            get { return getStoreDef(3, 3); }
            set { setStoreDef(3, 3, value); }
        }

        public bool Item_AlwaysDisplayFindWindowForItems
        {
            get { return getStoreDef(2, 2); }
            set { setStoreDef(2, 2, value); }
        }

        public bool Item_CalculateCostOfKits
        {
            get { return getStoreDef(1, 2); }
            set { setStoreDef(1, 2, value); }
        }

        public bool Item_DisplayOutOfStock
        {
            get { return getStoreDef(1, 4); }
            set { setStoreDef(1, 4, value); }
        }

        public bool Item_DisplayUnknownItemScreen
        {
            get { return getStoreDef(1, 23); }
            set { setStoreDef(1, 23, value); }
        }

        public bool Item_DoNotAllowSaleOfItemsWhenOutOfStock
        {
            get { return getStoreDef(1, 24); }
            set { setStoreDef(1, 24, value); }
        }

        public bool Item_LookUpUnknownItems
        {
            get { return getStoreDef(1, 10); }
            set { setStoreDef(1, 10, value); }
        }

        public bool Item_ShowItemExtendedDescription
        {
            get { return getStoreDef(2, 16); }
            set { setStoreDef(2, 16, value); }
        }

        public bool Item_ShowItemNotes
        {
            get { return getStoreDef(2, 17); }
            set { setStoreDef(2, 17, value); }
        }

        public bool Item_ShowItemSubDescriptions
        {
            get { return getStoreDef(2, 15); }
            set { setStoreDef(2, 15, value); }
        }

        public bool Item_ShowPreviouslyDefinedItemSubDescriptions
        {
            get { return getStoreDef(2, 24); }
            set { setStoreDef(2, 24, value); }
        }

        public bool Item_DoNotAllowToChangeItemCost
        {
            get { return getStoreDef(3, 6); }
            set { setStoreDef(3, 6, value); }
        }

        public bool POS_AutomaticShipping
        {
            get { return getStoreDef(1, 29); }
            set { setStoreDef(1, 29, value); }
        }

        public bool POS_AutomaticallyCloseChangeScreen
        {
            get { return getStoreDef(3, 2); }
            set { setStoreDef(3, 2, value); }
        }

        public bool POS_DontRoundFoodStamps
        {
            get { return getStoreDef(2, 27); }
            set { setStoreDef(2, 27, value); }
        }

        public bool POS_EnableBackOrders
        {
            get { return getStoreDef(1, 5); }
            set { setStoreDef(1, 5, value); }
        }

        public bool POS_ForceLogonEachSale
        {
            get { return getStoreDef(1, 8); }
            set { setStoreDef(1, 8, value); }
        }

        public bool POS_PreventSaleOfInactiveItems
        {
            get { return getStoreDef(3, 5); }
            set { setStoreDef(3, 5, value); }
        }

        public bool POS_PrintNoSaleReceipt
        {
            get { return getStoreDef(1, 11); }
            set { setStoreDef(1, 11, value); }
        }

        public bool POS_PromptForDetailsOnTransactions
        {
            get { return getStoreDef(1, 15); }
            set { setStoreDef(1, 15, value); }
        }

        public bool POS_PromptForSalesRepresentative
        {
            get { return getStoreDef(1, 13); }
            set { setStoreDef(1, 13, value); }
        }

        public bool POS_RecordItemComments
        {
            get { return getStoreDef(1, 16); }
            set { setStoreDef(1, 16, value); }
        }

        public bool POS_RequireSalesRepresentative
        {
            get { return getStoreDef(1, 30); }
            set { setStoreDef(1, 30, value); }
        }

        public bool POS_ReturnLocalCurrency
        {
            get { return getStoreDef(1, 22); }
            set { setStoreDef(1, 22, value); }
        }

        public bool POS_SaveTenderInformationWithQuotes
        {
            get { return getStoreDef(2, 25); }
            set { setStoreDef(2, 25, value); }
        }

        public bool POS_ShareTheOPOSPrinterWithOtherApplications
        {
            get { return getStoreDef(2, 18); }
            set { setStoreDef(2, 18, value); }
        }

        public bool POS_ShowBinLocationOnPoleDisplay
        {
            get { return getStoreDef(2, 22); }
            set { setStoreDef(2, 22, value); }
        }

        public bool POS_UseChangeCalculator
        {
            get { return getStoreDef(1, 26); }
            set { setStoreDef(1, 26, value); }
        }

        public bool POS_UtilizeRandomWeightEANCcodes
        {
            get { return getStoreDef(2, 21); }
            set { setStoreDef(2, 21, value); }
        }

        public bool POS_UtilizeRandomWeightUPCodes
        {
            get { return getStoreDef(1, 28); }
            set { setStoreDef(1, 28, value); }
        }

        /// <summary>
        /// Same sign-bit case as General_MarkJournalReceiptsAsDuplicate, applied to Options2.
        /// </summary>
        public bool PurchaseOrder_AllowEditOfClosedPurchaseOrders
        {
            get { return getStoreDef(2, 32); }
            set { setStoreDef(2, 32, value); }
        }

        public bool PurchaseOrder_HideDetailsByDefault
        {
            get { return getStoreDef(3, 4); }
            set { setStoreDef(3, 4, value); }
        }

        public bool PurchaseOrder_UpdateSupplierCostAndTaxRateFromPurchaseOrder
        {
            get { return getStoreDef(1, 14); }
            set { setStoreDef(1, 14, value); }
        }

        public bool ReasonCode_PromptForReasonCodeOnAccountAdjustments
        {
            get { return getStoreDef(2, 13); }
            set { setStoreDef(2, 13, value); }
        }

        public bool ReasonCode_PromptForReasonCodeOnDiscounts
        {
            get { return getStoreDef(2, 8); }
            set { setStoreDef(2, 8, value); }
        }

        public bool ReasonCode_PromptForReasonCodeOnManualInventoryAdjustment
        {
            get { return getStoreDef(2, 1); }
            set { setStoreDef(2, 1, value); }
        }

        public bool ReasonCode_PromptForReasonCodeOnNoSales
        {
            get { return getStoreDef(2, 10); }
            set { setStoreDef(2, 10, value); }
        }

        public bool ReasonCode_PromptForReasonCodeOnReturns
        {
            get { return getStoreDef(2, 7); }
            set { setStoreDef(2, 7, value); }
        }

        public bool ReasonCode_PromptForReasonCodeOnTaxChanges
        {
            get { return getStoreDef(2, 11); }
            set { setStoreDef(2, 11, value); }
        }

        public bool ReasonCode_ReasonCodeRequiredOnAccountAdjustments
        {
            get { return getStoreDef(2, 14); }
            set { setStoreDef(2, 14, value); }
        }

        public bool ReasonCode_ReasonCodeRequiredOnDiscounts
        {
            get { return getStoreDef(2, 5); }
            set { setStoreDef(2, 5, value); }
        }

        public bool ReasonCode_ReasonCodeRequiredOnDrops
        {
            get { return getStoreDef(2, 29); }
            set { setStoreDef(2, 29, value); }
        }

        public bool ReasonCode_ReasonCodeRequiredOnManualInventoryAdjustments
        {
            get { return getStoreDef(2, 6); }
            set { setStoreDef(2, 6, value); }
        }

        public bool ReasonCode_ReasonCodeRequiredOnNoSales
        {
            get { return getStoreDef(2, 9); }
            set { setStoreDef(2, 9, value); }
        }

        public bool ReasonCode_ReasonCodeRequiredOnPayouts
        {
            get { return getStoreDef(2, 30); }
            set { setStoreDef(2, 30, value); }
        }

        public bool ReasonCode_ReasonCodeRequiredOnPhysicalInventoryCountAdjustment
        {
            get { return getStoreDef(2, 26); }
            set { setStoreDef(2, 26, value); }
        }

        public bool ReasonCode_ReasonCodeRequiredOnReturns
        {
            get { return getStoreDef(2, 4); }
            set { setStoreDef(2, 4, value); }
        }

        public bool ReasonCode_ReasonCodeRequiredOnTaxChanges
        {
            get { return getStoreDef(2, 12); }
            set { setStoreDef(2, 12, value); }
        }

        /// <summary>
        /// Bit 27 of Options; the serial-number flags here are separate from the
        /// SerialNumberUnique, SerialNumberAtPOS and similar plain fields above.
        /// </summary>
        public bool SerialNumber_AllowPOSSerialNumberCreation
        {
            get { return getStoreDef(1, 27); }
            set { setStoreDef(1, 27, value); }
        }

        public bool SerialNumber_EnforceUniqueSerialNumbers
        {
            get { return getStoreDef(1, 7); }
            set { setStoreDef(1, 7, value); }
        }

        public bool SerialNumber_RequireSerialNumberAtThePOS
        {
            get { return getStoreDef(1, 21); }
            set { setStoreDef(1, 21, value); }
        }

        public bool SerialNumber_RequireSerialNumberWhenReceivingInventory
        {
            get { return getStoreDef(2, 23); }
            set { setStoreDef(2, 23, value); }
        }

        public bool SerialNumber_SynchronizeQuantityWithSerialNumbers
        {
            get { return getStoreDef(1, 31); }
            set { setStoreDef(1, 31, value); }
        }

        /// <summary>
        /// Plain values, not stored in any option word.
        /// </summary>
        public int defaultTenderId { get; set; }
        public int VoucherExpirationDays { get; set; }

        #endregion
    }

    /// <summary>
    /// Licence request or result data for one application; Status is kept alongside but plays no
    /// part in Valid.
    /// </summary>
    public class LicenceParam
    {
        public int AppID;
        public string AppName;
        public System.Version AppVersion;
        public int SoftwareID;
        public string SoftwareKey;
        public bool DatabaseHQ;
        public LicenceStatus Status;

        /// <summary>
        /// True only when a non-empty SoftwareKey and a non-zero SoftwareID are both present;
        /// AppID, AppVersion, DatabaseHQ and Status do not affect it, so a record with key "X" and
        /// ID 7 counts as valid whatever its Status.
        /// </summary>
        public bool Valid
        {
            get
            {
                return SoftwareKey != null &&
                    SoftwareKey != string.Empty &&
                    SoftwareID != 0;
            }
        }

        /// <summary>
        /// Starts with all eight bits of the byte set, 255 being binary 11111111.
        /// </summary>
        public byte Options = 255;
    }
}
