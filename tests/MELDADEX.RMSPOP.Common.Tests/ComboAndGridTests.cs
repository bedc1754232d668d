/*
 * Binds a three-row tender table with IDs 10, 20 and 30 into a combo and checks what ComboHelper
 * selects and reads back. It then checks how CommonHelper walks grid child rows and how it reads
 * and writes a grid cell's value.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class ComboAndGridTests
    {
        private static DataTable Tenders()
        {
            var dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("Description");
            dt.Rows.Add(10, "Cash");
            dt.Rows.Add(20, "Card");
            dt.Rows.Add(30, "Cheque");
            return dt;
        }

        [Fact]
        public void FillComboAndReadSelection()
        {
            var cmb = new UltraComboEditor();
            // With no index given, the first row is expected to be selected, so the value read is
            // 10 from the ID column.
            ComboHelper.FillCombo(cmb, Tenders(), "Description");
            Assert.Equal(3, cmb.Items.Count);
            Assert.Equal("Cash", cmb.SelectedItem.DisplayText);
            Assert.Equal(10, ComboHelper.SelectDataValue(cmb));

            // Index 2 is the third row, ID 30; the list object read back is that row's
            // DataRowView.
            ComboHelper.FillCombo(cmb, Tenders(), "Description", 2);
            Assert.Equal(30, ComboHelper.SelectDataValue(cmb));
            Assert.Equal("Cheque", ((DataRowView)ComboHelper.SelectDataValueList(cmb))["Description"]);

            Assert.Equal(1, ComboHelper.GetCmbIndex(cmb, 20));
            Assert.Equal(-1, ComboHelper.GetCmbIndex(cmb, 99));
        }

        [Fact]
        public void NothingSelectedGivesZeroAndNull()
        {
            var cmb = new UltraComboEditor();
            // -1 leaves nothing selected; the value reader then gives 0 and the row reader null.
            ComboHelper.FillCombo(cmb, Tenders(), "Description", -1);
            Assert.Equal(0, ComboHelper.SelectDataValue(cmb));
            Assert.Null(ComboHelper.SelectDataValueList(cmb));
        }

        [Fact]
        public void LastRowFollowsFirstChildren()
        {
            var top = new UltraGridRow();
            var child = new UltraGridRow();
            var grandChild = new UltraGridRow();
            top.ChildRows.Add(child);
            top.ChildRows.Add(new UltraGridRow());
            child.ChildRows.Add(grandChild);
            // The first child is followed at each level: top's last child has no children, so
            // following it would give that row instead of grandChild.
            Assert.Same(grandChild, CommonHelper.GetLastRow(top));
            Assert.Same(grandChild, CommonHelper.GetLastRow(grandChild));
        }

        [Fact]
        public void GridCellValues()
        {
            var cell = new UltraGridCell { Value = "42" };
            Assert.True(CommonHelper.TryToGetGridCellValue(cell, out int number));
            Assert.Equal(42, number);

            cell.Value = DBNull.Value;
            // DBNull gives false with 0 in the out value, and an object that is not a string gives
            // false with null.
            Assert.False(CommonHelper.TryToGetGridCellValue(cell, out number));
            Assert.Equal(0, number);

            cell.Value = new object();
            Assert.False(CommonHelper.TryToGetGridCellValue(cell, out string text));
            Assert.Null(text);

            Assert.True(CommonHelper.TryToSetGridCellValue(cell, ""));
            Assert.Equal(DBNull.Value, cell.Value);
            Assert.True(CommonHelper.TryToSetGridCellValue(cell, 7));
            Assert.Equal(7, cell.Value);
        }
    }
}
