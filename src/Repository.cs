/*
 * Holds the fixed user-facing text of the RMS program as public string constants on one class:
 * window titles, button captions, confirmation prompts, error and status messages, and the labels
 * of the cashier and X and Z report screens. The class has no state and no methods, so callers
 * read each value directly as Repository.Name. Every member is const, so its value is copied into
 * the compiled code of each caller. Editing a text here only reaches other assemblies after they
 * are rebuilt.
 */
namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Repostory of all constants specific to RMS 
    /// </summary>
    public class Repository
    {
        // general
        public const string Version = "Version :";

        /// <summary>
        /// Login window title. cKeyLogin further down holds the same text as a separate constant,
        /// so changing one leaves the other as it is.
        /// </summary>
        public const string LoginFormTitle = "Login";
        /// <summary>
        /// Shown after a failed login. It does not say whether the user or the password was wrong.
        /// </summary>
        public const string	LoginFail				= "The user was not found or the password is incorrect.";
		
		public const string English = "English";


        /// <summary>
        /// None here and AdminNone below hold the same text but are independent constants.
        /// </summary>
        public const string File               = "File";
        public const string EventLog=            "Event Log";
        public const string None = "None";

        public const string AdminNone="None";
        
        /// <summary>
        /// Seven operation names kept in one group. Any code that matches input or stored values
        /// against these texts compares exact strings, so changing the spelling or case changes
        /// what matches.
        /// </summary>
        public const string Install  = "Install";
        public const string Remove   = "Remove";
        public const string Upgrade  = "Upgrade";
        public const string Fix = "Fix";
        public const string Truncate = "Truncate";
        public const string Index = "Index";
        public const string Script = "Script";

        /// <summary>
        /// A general database access failure message, followed by a confirmation prompt and a
        /// success notice.
        /// </summary>
        public const string ERRDATAACCESS       = "Couldn't access RMS Database.";
        public const string MSGASKSURE          = "Are you sure?";
        public const string MSGTRANOK			= "Operation Successful.";

        /// <summary>
        /// Back here and cBack further down both read Back but are separate constants.
        /// </summary>
        public const string Connect	= "Connect";
        public const string Back	= "Back";
        /// <summary>
        /// Reports a failed registry read without naming the key or value, so any detail must come
        /// from the caller.
        /// </summary>
        public const string RegValue = "Could not read registry value";


        public const string TransNotInProgress  = "Transaction not in progress";



        public const string TaskSucess = "Task Completed Successfully";


        public const string AlwaysDisplayFindWindowForCustomers = "Always display find window for Items";
        public const string NoEmptyKeyFound = "No empty key found for creating hook";


        //----------------------------
        // Error Message
        //---------------------------
        
        public const string FailedToPrepareCommands = "Could Not Prepare Commands!";
        /// <summary>
        /// With the command preparation text above and the session text below, these name the
        /// separate startup stages that can fail: preparing commands, reading configuration,
        /// validating the license, and initialising the session.
        /// </summary>
        public const string FailedToReadConfiguration = "Could Not Read Configuration!";
        public const string FailedToValidateLicense = "Could Not Validate License!";
        
        public const string FailedInitialisation = "Session Initialisation failed"; 
        
        /// <summary>
        /// Messages for rejected input and for a failed clipboard copy.
        /// </summary>
        public const string InvalidData = "Data Entered Is Not Valid, Please Check!";
        public const string ClipboardCopy = "Unable to copy data to clipboard";

        /// <summary>
        /// The success and failure results of a connection test, a general connect error, and a
        /// prompt that names the service that installs the tables.
        /// </summary>
        public const string TestConnectionSuccessful  = "Test connection successful!";
        public const string TestConnectionFailed  = "Test connection failed!";
        public const string CouldNotConnectToDatabase  = "Could not connect to database!";
        public const string InstallTables = "Please install tables using RR COP Store Service!";

        /// <summary>
        /// Three forms of one message, one for each kind of database the program can require: hq,
        /// store, and hq controlled store. The caller picks the form that matches the kind it
        /// needs.
        /// </summary>
        public const string ProgramOnlyForHQ = "This program will work only with hq database. Please check connection settings";
        public const string ProgramOnlyForStore = "This program will work only with store database. Please check connection settings";
        public const string ProgramOnlyForHQControlledStore = "This program will work only with hq contolled store database. Please check connection settings";
        

        /// <summary>
        /// Confirmation and warning texts. Concurrency is the text for a save that finds the record
        /// already changed by another user.
        /// </summary>
        public const string CashierNotFound = "Cashier not found or password is incorrect. Please check login details";
        public const string ConfirmProceed      = "Do you wish to proceed?";
        public const string ConfirmSave = "Do you wish to save?";
        public const string Concurrency = "The record you are trying to save has already been updated by another user";
        public const string Exit            = "Do you really wish to exit?";
        public const string AppRestart = "Application has to be restarted";
        public const string ConfirmDelete = "Do you wish to delete this record?";

        /// <summary>
        /// License state labels.
        /// </summary>
        public const string Evaluation = "Evaluation";
        public const string Registered = "Registered";
        public const string Unregistered = "Unregistered";
        /// <summary>
        /// Tells the user that connection details are missing and points to the Manager program to
        /// supply them.
        /// </summary>
        public const string ConnectionInfoNotAvailable = "Connection information has not been provided. Please use Manager program and update the same.";


        /// <summary>
        /// Dialog button captions. cBack repeats Back above, and cClose has the same text as
        /// cKeyClose below.
        /// </summary>
        public const string cOK = "Ok";
        public const string cCancel = "Cancel";
        public const string cClose = "Close";
        public const string cNext = "Next";
        public const string cBack = "Back";
        public const string cFinish = "Finish";

        
        /// <summary>
        /// Labels for menu entries and the cashier view filters. cKeyViewCashier keeps a trailing
        /// space in its text, which matters wherever the value is compared or used as a key.
        /// </summary>
        public const string cKeyConnection = "Connection";
        public const string cKeyLogin = "Login";
        public const string cKeyAdministrator = "Administrator";
        public const string cKeyConfiguration = "Configuration";
        public const string cKeyReturnTransaction = "Return Transaction";
        public const string cKeyRegister = "Register";
        public const string cKeyHelp = "Help";
        public const string cKeyExit = "Exit";
        public const string cKeySelectCashier = "Select Cashier";
        public const string cKeyFromDate = "From Date";
        public const string cKeyToDate = "To Date";
        public const string cKeyStataus = "Stataus";
        public const string cKeyViewCashier = "View Cashier ";
        public const string cKeyAll = "All";
        public const string cKeyOpen = "Open";
        public const string cKeyClose = "Close";
        public const string cKeyViewCashierDetails = "View Cashier Details";
        public const string cKeyCashier = "Cashier";
        public const string cKeydate = "Date";
        public const string cKeyComment = "Comment";
        public const string cKeyTotal = "Total";
        public const string cKeyPleasesetBlindCloseTime = "Please set Blind Close Time";
        /// <summary>
        /// Captions for the X and Z reports and for the rows of their totals, from sales and
        /// returns through tendered amounts, counts and tax collected.
        /// </summary>
        public const string cXReport = "X Report";
        public const string cZReport = "Z Report";
        public const string cReportDate = "Report Date";
        public const string cReportTime = "Report Time";
        public const string cSales = "Sales";
        public const string cReturns = "Returns";
        public const string cTax = "Tax";
        public const string cShipping = "Shipping";
        public const string cDebitSurcharge = "Debit Surcharge";
        public const string cCashBackFee = "Cash Back Fee";
        public const string cPaidonLayaway = "Paid on Layaway";
        public const string cDepositMade = "Deposit Made";
        public const string cPaidOut = "Paid Out";
        public const string cDropped = "Dropped";
        public const string cLayawayClosed = "Layaway Closed";
        public const string cPaidOnAccount = "Paid On Account";
        public const string cPaidToAccount = "Paid To Account";
        public const string cDepositRedeemed = "Deposit Redeemed";
        /// <summary>
        /// Rows of the drawer reconciliation: opening and closing totals and the over/short
        /// difference.
        /// </summary>
        public const string cClosingTotal = "Closing Total";
        public const string cOpeningTotal = "Opening Total";
        public const string cOverShort = "Over Short";
        public const string cTotalTendered = "Total Tendered";
        public const string cTotalChange = "Total Change";
        public const string cDiscounts = "Discounts";
        public const string cCostofGoods = "Cost of Goods";
        public const string cCommission = "Commission";
        public const string cCustomerCount = "Customer Count";
        public const string cNoSales = "No Sales";
        public const string cAbortedTrans = "Aborted Trans";
        public const string cTaxCollected = "Tax Collected";
        public const string cOpeningAmounts = "Opening Amounts";
        public const string cTransactionAmounts = "Transaction Amounts";
        public const string cClosingAmounts = "Closing Amounts";
        /// <summary>
        /// The three outcome words for an over/short result.
        /// </summary>
        public const string cEven = "Even";
        public const string cShort = "Short";
        public const string cOver = "Over";
        public const string cCount = "Count";
        /// <summary>
        /// Section and screen titles for department and hourly sales, the cashier collection report
        /// and the cashier list.
        /// </summary>
        public const string cDepartmentSales = "Department Sales";
        public const string cHourlySales = "Hourly Sales";
        public const string cCahsierCollectionReport = "Cahsier Collection Report";
        public const string cShow = "Show";
        public const string cCashierID = "Cashier ID";
        public const string cCashierList = "Cashier List";
    }
}
