// Stand-in for the Infragistics WinForms controls (not served by any registry): only the members
// that MELDADEX.RMSPOP.Common calls, each control a real System.Windows.Forms.Control.
using System.Collections.Generic;

namespace Infragistics.Win
{
    /// <summary>
    /// One entry of a value list: the value behind it, the text shown and the bound row, if any.
    /// </summary>
    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public object ListObject { get; set; }

        public void ResetDisplayText()
        {
            DisplayText = null;
        }
    }

    public class ValueList
    {
        public List<ValueListItem> ValueListItems { get; } = new List<ValueListItem>();
    }
}
