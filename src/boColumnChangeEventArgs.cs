/*
 * Event data naming a changed table and column, both held in readonly fields set once by the
 * constructor.
 */
using System;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Summary description for boColumnChangeEventArgs.
    /// </summary>
    /// 
    public class boColumnChangeEventArgs : EventArgs
    {
        public readonly string Table;
        public readonly string Column;
        public boColumnChangeEventArgs(string table, string column)
        {
            this.Table = table;
            this.Column = column;
        }
    }
}
