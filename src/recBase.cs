/*
 * recBase supplies an integer ID. recLookup extends it with a code, a name, a tag and two opaque
 * attachments, UserFilters and ObjectType. A lookup can be built empty, from an ID, code and name,
 * or as a copy of another lookup. Clear and Copy reset or overwrite an existing lookup in place.
 */
namespace MELDADEX.RMSPOP.Common
{
    public class recBase
    {
        public recBase()
        {

        }

        private int _intID;
        public int ID
        {
            get { return _intID; }
            set { _intID = value; }
        }
    }

    public class recLookup : recBase, ILookupable
    {
        private string _strTag;
        private string _strCode;
        private string _strName;

        public recLookup()
        {
        }

        /// <summary>
        /// Copies ID, Code, Name, UserFilters and ObjectType but not Tag; the two attachments are
        /// shared references, not clones.
        /// </summary>
        public recLookup(recLookup rLookup)
        {
            this.ID = rLookup.ID;
            this._strCode = rLookup.Code;
            this._strName = rLookup.Name;
            this._userFilters = rLookup.UserFilters;
            this._objType = rLookup.ObjectType;
        }

        /// <summary>
        /// Leaves Tag, UserFilters and ObjectType null.
        /// </summary>
        public recLookup(int ID, string Code, string Name)
        {
            this.ID = ID;
            this._strCode = Code;
            this._strName = Name;
        }

        public void Clear()
        {
            // Tag is not reset, so it survives Clear, just as Copy leaves it untouched.
            base.ID = 0;
            this._strCode = null;
            this._strName = null;
            this._userFilters = null;
            this.ObjectType = null;
        } // Clear

        public void Copy(recLookup obj)
        {
            base.ID = obj.ID;
            this._strCode = obj.Code;
            this._strName = obj.Name;

            this._userFilters = obj.UserFilters;
            this._objType = obj.ObjectType;
        } // Copy

        public string Code
        {
            get { return this._strCode; }
            set { this._strCode = value; }
        }

        public string Name
        {
            get { return this._strName; }
            set { this._strName = value; }
        }

        public string Tag
        {
            get { return this._strTag; }
            set { this._strTag = value; }
        }

        private object _userFilters;
        public object UserFilters { get { return _userFilters; } set { _userFilters = value; } }

        private System.Data.DataRowView _objType;
        public System.Data.DataRowView ObjectType { get { return _objType; } set { _objType = value; } }
    }
}
