/*
 * Covers the general helpers: splitting a date span into years, months and days, e-mail validation
 * with and without a warning box, numeric text checks, trailing-character counting, string
 * reversal, row filtering by expression and text-to-number conversion.
 */
using System;
using System.Data;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class HelperTests
    {
        [Fact]
        public void DateDiffSplitsYearsMonthsDays()
        {
            // The span is 1096 days to the third anniversary, a leap year among them, plus 156
            // more, 1252 in all, leaving 5 months and 5 days.
            var diff = (DateDetail)CommonHelper.DateDiff(new DateTime(2020, 1, 15), new DateTime(2023, 6, 20));
            Assert.Equal(3, diff.Years);
            Assert.Equal(5, diff.Months);
            Assert.Equal(5, diff.Days);
            Assert.Equal(1252, diff.TotalDays);
            Assert.Equal(3.5M, diff.Age);

            // Four 365-day blocks end one day before the fourth anniversary, so only three years.
            var leap = (DateDetail)CommonHelper.DateDiff(new DateTime(2020, 3, 1), new DateTime(2024, 2, 29));
            Assert.Equal(3, leap.Years);
            Assert.Equal(11, leap.Months);
            Assert.Equal(28, leap.Days);

            // A start after the end gives zeros, not negative values.
            var none = (DateDetail)CommonHelper.DateDiff(new DateTime(2023, 6, 20), new DateTime(2020, 1, 15));
            Assert.Equal(0, none.TotalDays);
            Assert.Equal(0, none.Years);
        }

        [Fact]
        public void EmailValidation()
        {
            Assert.True(CommonHelper.ValidateEmailAddress("pat.lee+shop@example.co.uk"));
            // An apostrophe in the local part and a bracketed IP domain are accepted; a domain
            // with no dot and a space in the local part are not.
            Assert.True(CommonHelper.ValidateEmailAddress("o'neil@[10.0.0.1]"));
            Assert.False(CommonHelper.ValidateEmailAddress("pat.lee@example"));
            Assert.False(CommonHelper.ValidateEmailAddress("pat lee@example.com"));
        }

        [Fact]
        public void IsValidEmailWarnsOnBadAddress()
        {
            bool good = true, bad = true;
            Assert.Empty(MessageBoxes.CloseWhile(() => good = CommonHelper.isValidEmail("pat@example.com")));
            // The bad address is expected to raise a box carrying both AppResource texts, the good
            // one none.
            var texts = MessageBoxes.CloseWhile(() => bad = CommonHelper.isValidEmail("pat@"));
            Assert.True(good);
            Assert.False(bad);
            Assert.Contains(AppResource.STORE_OPR_MANAGER, texts);
            Assert.Contains(AppResource.MSG_VALIDEMAIL, texts);
        }

        [Fact]
        public void TextAndNumberHelpers()
        {
            Assert.True(CommonHelper.IsNumeric("1,234.5"));
            Assert.False(CommonHelper.IsNumeric("12a"));
            Assert.False(CommonHelper.IsNumeric(null));
            // Counts matching characters from the right up to the first mismatch: two trailing
            // zeros, then none when the string ends in 1.
            Assert.Equal(2, CommonHelper.GetNumberSubStringFromRight("0", "1200"));
            Assert.Equal(0, CommonHelper.GetNumberSubStringFromRight("0", "1201"));
            Assert.Equal("cba", CommonHelper.ReverseString("abc"));
            Assert.Throws<NullReferenceException>(() => CommonHelper.ReverseString(null));

            var table = new DataTable();
            table.Columns.Add("Qty", typeof(int));
            table.Rows.Add(1);
            table.Rows.Add(5);
            Assert.True(CommonHelper.TryToSelectDataRows(table, "Qty > 2", out DataRow[] rows));
            Assert.Single(rows);
            // An expression that cannot be parsed gives false and an empty array, not null.
            Assert.False(CommonHelper.TryToSelectDataRows(table, "Qty >", out rows));
            Assert.Empty(rows);

            Assert.Equal(42, Convertor.TextToNumber("42"));
            Assert.Equal(0, Convertor.TextToNumber("4x"));
            Assert.Equal(0, Convertor.TextToNumber(null));
        }
    }
}
