/*
 * Holds the state of one RMS session: database connection parameters and connection string, the
 * current store record, a text resource reader, a translation object and POS screen options, plus
 * flags the application sets, such as POS mode, AR presence, GMROI visibility and the user id. A
 * session is built from a dbConnection or copied from another session. The copy shares the same
 * objects and leaves the flags, the user id and the HQ settings at their defaults. POSOptions
 * loads its find-window switches from a Hashtable. dbConnection turns its fields into a SQL Server
 * connection string.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Common
{
	public class SessionRMS
	{
        private const int maxAllowedRecord = 10000;
        private bool m_blnPOS = false;
        private string m_strPreviousSelectedTab = "BackOffice";
        private bool m_blnArExist = false;
        private bool m_blnGMROIViewable = false;
        private int m_intUserID;

        public bool GMROIViewable
        {
            get { return m_blnGMROIViewable; }
            set { m_blnGMROIViewable = value; }
        }
		public SessionRMS(dbConnection cn)
		{
			_cn = cn;
			// The connection string comes from the application settings, not from cn, so the two
			// can describe different databases.
			_sConnectionString = AppSettings.Database.ConnectionString;
			_recStore = new recStore() ;
			// The Resource class joins the assembly name and TextRms with a dot to form the
			// resource base name.
			_text = new Resource(Assembly.GetExecutingAssembly(), "TextRms");
			_translate = new Translate();
            _posOptions = new POSOptions();
        }
        /// <summary>
        /// The listed fields are copied as-is, so both sessions refer to the same store record, text
        /// resource, translation and POS options.
        /// </summary>
        public SessionRMS(SessionRMS session)
        {
            _cn = session._cn;
            _sConnectionString = session._sConnectionString;
            _recStore = session._recStore;
            _text = session._text;
            _translate = session._translate;
            _posOptions = session._posOptions;
        }

        public Translate Translate
		{
			get { return _translate; }
		}

        public bool blnPOS
        {
            get { return m_blnPOS; }
            set { m_blnPOS = value; }
        }
        public string PreviousSelectedTab
        {
            get
            {
                return m_strPreviousSelectedTab;
            }
            set
            {
                m_strPreviousSelectedTab = value;
            }
        }

		public string ConnectionString
		{
			get { return _sConnectionString; }
		}

		public dbConnection ConnectionParam
		{
			get { return _cn; }
		}

        public bool ARExist
        {
            get { return m_blnArExist; }
            set { m_blnArExist = value; }
        }
		string	_sConnectionString ;

		string m_strHqConnectionString;
        public string HQConnectionString
		{
			get { return m_strHqConnectionString; }
			set	{ m_strHqConnectionString = value; }
		}

		/// <summary>
		/// Every read opens and closes a new SqlConnection, so each access is a real round trip to
		/// the server. On failure it shows a message box and returns false. Only
		/// InvalidOperationException and SqlException are caught. A null or empty HQ string makes
		/// Open throw InvalidOperationException, which also ends in false.
		/// </summary>
		public bool IsHQConnectionValid
		{
			get
			{
				bool IsValid = false;
				try
				{
					SqlConnection hqConn = new SqlConnection(m_strHqConnectionString);
					hqConn.Open();
					hqConn.Close();
					IsValid =  true;
				}
				catch(InvalidOperationException)
				{
					System.Windows.Forms.MessageBox.Show(AppResource.VAL_HQ_CONN);
					IsValid = false;
				}
				catch(SqlException)
				{
					System.Windows.Forms.MessageBox.Show(AppResource.VAL_HQ_CONN);
					IsValid = false;
				}
				return IsValid;
			}
		}

        /// <summary>
        /// Returns a fixed false and has no setter.
        /// </summary>
        public bool IsPOS2009
        {
            get { return false; }
        }
        
        public dbConnection HQConnectionParam
		{
			get { return m_hqConnectionParam; }
		}
		
		recStore _recStore	;

		public recStore Store
		{
			get { return _recStore; }
		}


		Resource _text	;

		public Resource TextRms
		{
			get { return _text; }
		}

		public POSOptions PosOptions
		{
			get { return _posOptions; }
		}
		/// <summary>
		/// Returns the 10000 cap for any table name. Because the method is virtual, a derived
		/// session can override it to set limits per table.
		/// </summary>
		public virtual int TableMaxRecords(string table)
		{
			return maxAllowedRecord;
		}

		Translate _translate;


		dbConnection _cn;
		dbConnection m_hqConnectionParam;

		POSOptions _posOptions;

		public int UserID
		{
			get { return m_intUserID; }
			set { m_intUserID = value; }
		}
    }

	/**************All the options for the POS Screen of RMSPOP program****************/
	public class POSOptions
	{
		/// <summary>
		/// Public fields that stay false until SetPosOptions fills them.
		/// </summary>
		public bool AlwaysDisplayFindCustomer;
		public bool AlwaysDisplayFindItem;
		public bool AlwaysDisplayFindPatient;
		public bool AlwaysDisplayFindDoctor;
		
		public POSOptions()
		{
		}

		/// <summary>
		/// Each flag is read by key. A missing key yields null, which Convert.ToBoolean turns into
		/// false. A string value must be true or false in any case, or the call throws
		/// FormatException.
		/// </summary>
		public void SetPosOptions(System.Collections.Hashtable hsPos)
		{
			AlwaysDisplayFindCustomer = Convert.ToBoolean(hsPos["FindCustomer"]);
			AlwaysDisplayFindItem = Convert.ToBoolean(hsPos["FindItem"]);
			AlwaysDisplayFindPatient = Convert.ToBoolean(hsPos["FindPatient"]);
		    AlwaysDisplayFindDoctor = Convert.ToBoolean(hsPos["FindDoctor"]);
		}
	}


	/**************Connection parameter for connecting to the database****************/
	/// <summary>
	/// Data Structure for Database Connection
	/// </summary>
	public class dbConnection
	{
		public string	Server;			// Server name
		public string	Database;			// Database

        public string User;
        public string Password;
		 
        public int PacketSize;		// Set for SQL Server

		public override string ToString()
		{
			bool trusted;
			string constr;
			string db = (Database == null || Database == string.Empty) ? "<none>" : Database;

			trusted = Password == null || Password == string.Empty;
			if (trusted)
				constr = string.Format("Initial Catalog={0};Data Source={1};Integrated Security=true", db, Server);
			else
				constr = string.Format("Initial Catalog={0};Data Source={1};User ID={2};Connect TimeOut=15;Persist Security Info=True;Password={3}", db, Server, User, Password);

			return constr;
		}
	}
}
