/*
 * Static helpers for Infragistics UltraComboEditor controls. They bind a DataTable and pick a
 * starting row, read the selected item's integer value or its bound list object, and find an
 * item's position by integer value. The value reads and the search all convert each item's
 * DataValue with Convert.ToInt32.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Summary description for ComboHelper.
    /// </summary>
    public class ComboHelper
    {
        public static void FillCombo(UltraComboEditor cmb, DataTable dt, string strDisplayMember)
        {
            cmb.DataSource = dt;
            cmb.DisplayMember = strDisplayMember;
            // Binding alone does not choose a row, so the first one is selected straight away.
            cmb.SelectedIndex = 0;
        }
        public static int SelectDataValue(UltraComboEditor cmb)
        {
            // With nothing selected the result is 0, so callers treat 0 as no selection.
            if (cmb.SelectedItem == null)
                return 0;
            else
            {
                return Convert.ToInt32(cmb.SelectedItem.DataValue);
            }
        }

        public static Object SelectDataValueList(UltraComboEditor cmb)
        {
            if (cmb.SelectedItem == null)
                return null;
            else
            {
                // This returns the underlying bound object instead of a converted number, or null
                // when nothing is selected.
                return cmb.SelectedItem.ListObject;
            }
        }
        public static void FillCombo(UltraComboEditor cmb, DataTable dt, string strDisplayMember, int intSelectedIndex)
        {
            // The base overload selects index 0 first, and the next line then replaces that
            // choice.
            FillCombo(cmb, dt, strDisplayMember);
            cmb.SelectedIndex = intSelectedIndex;
        }

        public static int GetCmbIndex(UltraComboEditor cmb, int ID)
        {
            // This stays -1 when no item matches. The loop stops at the first match, so values 3,
            // 5, 5 searched for 5 give 1.
            int index = -1;
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                int ID2 = Convert.ToInt32(cmb.Items[i].DataValue);
                if (ID2.Equals(ID))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
    }
}
