/*
 * Tests CommonHelper's Excel and CSV readers and its cell value converter. WriteWorkbook fills one
 * sheet of a given NPOI workbook with a header, a data row, a row that is never created and a row
 * with a blank first cell, then saves it to a temp file. The theory reads that file back in both
 * .xlsx and .xls form, and each test deletes its file in finally.
 */
using System;
using System.IO;
using MELDADEX.RMSPOP.Common;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class ImportTests
    {
        private static string WriteWorkbook(IWorkbook workbook, string extension)
        {
            ISheet sheet = workbook.CreateSheet("Items");
            IRow header = sheet.CreateRow(0);
            header.CreateCell(0).SetCellValue("Name");
            header.CreateCell(1).SetCellValue("Qty");
            header.CreateCell(2).SetCellValue("Total");
            IRow row = sheet.CreateRow(1);
            row.CreateCell(0).SetCellValue("Pen");
            row.CreateCell(1).SetCellValue(2);
            // This cell holds a formula rather than a value, so the reader must evaluate it: B2 is
            // 2, which gives 6.
            row.CreateCell(2).SetCellFormula("B2*3");
            // Row 2 stays empty and row 3 has a blank first column.
            row = sheet.CreateRow(3);
            row.CreateCell(1).SetCellValue(4);
            row.CreateCell(2).SetCellFormula("B4*3");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            using (var fs = File.Create(path))
                workbook.Write(fs);
            return path;
        }

        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xls")]
        public void ReadExcelSkipsHeaderAndEvaluatesFormulas(string extension)
        {
            // XSSF writes the .xlsx format and HSSF writes .xls, so both reader paths are covered.
            string path = WriteWorkbook(extension == ".xlsx" ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook(), extension);
            try
            {
                var rows = CommonHelper.ReadExcelContent(path);
                // Header row 0 is skipped, and the never-created row 2 still comes back as one
                // empty string per header column.
                Assert.Equal(3, rows.Count);
                Assert.Equal(new[] { "Pen", "2", "6" }, rows[0]);
                Assert.Equal(new[] { "", "", "" }, rows[1]);
                // The blank first cell reads as an empty string, and B4*3 with B4 = 4 evaluates to
                // 12.
                Assert.Equal(new[] { "", "4", "12" }, rows[2]);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ReadCsvKeepsQuotedCommasAndHeaderWidth()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "Code,Name,Price", "A1,\"Pen, blue\",1.50,extra", "B2" });
            try
            {
                var rows = CommonHelper.ReadCsvContent(path);
                Assert.Equal(2, rows.Count);
                // The quoted comma stays inside one field, and the fourth field is cut off at the
                // three header columns; the short row B2 is not padded.
                Assert.Equal(new[] { "A1", "Pen, blue", "1.50" }, rows[0]);
                Assert.Equal(new[] { "B2" }, rows[1]);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void AdjustExcelCellValueConverts()
        {
            Assert.True(CommonHelper.AdjustExcelCellValue(typeof(DateTime), "45000", out DateTime date));
            Assert.Equal(new DateTime(2023, 3, 15), date);
            Assert.True(CommonHelper.AdjustExcelCellValue(typeof(decimal), "1.5", out decimal amount));
            Assert.Equal(1.5M, amount);
            Assert.False(CommonHelper.AdjustExcelCellValue(typeof(int), "abc", out int number));
            // A failed conversion returns false and leaves the out value at its default, 0.
            Assert.Equal(0, number);
        }
    }
}
