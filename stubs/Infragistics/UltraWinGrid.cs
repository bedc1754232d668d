// Stand-in for the Infragistics WinForms grid (not served by any registry): only the members
// that MELDADEX.RMSPOP.Common calls, the grid a real System.Windows.Forms.Control.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum ChildRow
    {
        First,
        Last
    }

    public class UltraGridRow
    {
        public List<UltraGridRow> ChildRows { get; } = new List<UltraGridRow>();

        public bool HasChild()
        {
            return ChildRows.Count > 0;
        }

        /// <summary>
        /// The first or last child row, or null when there is none.
        /// </summary>
        public UltraGridRow GetChild(ChildRow child)
        {
            if (ChildRows.Count == 0)
                return null;
            return child == ChildRow.First ? ChildRows[0] : ChildRows[ChildRows.Count - 1];
        }
    }

    public class UltraGridCell
    {
        public object Value { get; set; }
    }

    public class UltraGrid : Control
    {
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> Bands { get; } = new List<UltraGridBand>();
    }

    public class UltraGridBand
    {
        public List<UltraGridColumn> Columns { get; } = new List<UltraGridColumn>();
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string caption)
        {
            Header.Caption = caption;
        }

        public ColumnHeader Header { get; } = new ColumnHeader();
    }

    public class ColumnHeader
    {
        public string Caption { get; set; }
    }
}
