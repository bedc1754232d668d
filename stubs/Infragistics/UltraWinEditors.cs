// Stand-in for the Infragistics WinForms editors (not served by any registry): only the members
// that MELDADEX.RMSPOP.Common calls, each control a real System.Windows.Forms.Control.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A combo whose Items come from a bound DataTable: DisplayText from the DisplayMember column,
    /// DataValue from the first column and ListObject the row's DataRowView.
    /// </summary>
    public class UltraComboEditor : Control
    {
        private object dataSource;
        private string displayMember;
        private ValueListItem selectedItem;

        public List<ValueListItem> Items { get; } = new List<ValueListItem>();

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; Bind(); }
        }

        public ValueListItem SelectedItem
        {
            get { return selectedItem; }
        }

        /// <summary>
        /// -1 clears the selection; an index outside the items throws.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedItem == null ? -1 : Items.IndexOf(selectedItem); }
            set { selectedItem = value == -1 ? null : Items[value]; }
        }

        private void Bind()
        {
            DataTable table = dataSource as DataTable;
            if (table == null)
                return;
            Items.Clear();
            selectedItem = null;
            foreach (DataRowView row in table.DefaultView)
            {
                object text = string.IsNullOrEmpty(displayMember) ? row[0] : row[displayMember];
                Items.Add(new ValueListItem(row[0], text.ToString()) { ListObject = row });
            }
        }
    }

    public class UltraOptionSet : Control
    {
        public ValueList ValueList { get; } = new ValueList();
    }

    public class UltraCheckEditor : Control
    {
    }
}
