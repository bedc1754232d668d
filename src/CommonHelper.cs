using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Data;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using Microsoft.Win32;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Formula;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Static helpers for the back-office forms. The one piece of shared state is the path set by
    /// CreateFile.
    /// </summary>
    public class CommonHelper
    {
        static string strFilePath = "";
        public CommonHelper()
        {


        }
        #region System Country

        /// <summary>
        /// Holds the full path from the most recent CreateFile call, or an empty string before any
        /// call.
        /// </summary>
        public static string FilePath
        {
            get { return strFilePath; }
        }

        /// <summary>
        /// Selects the system country.
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectSystemCountry()
        {
            // If the registry key is missing, the table is returned empty but still has both
            // columns, so callers can bind to it either way.
            DataTable dtbSystemCountry = new DataTable("SystemCountry");
            dtbSystemCountry.Columns.Add("CountryCode");
            dtbSystemCountry.Columns.Add("CountryName");

            RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Telephony\Country List");
            if (rk != null)
            {
                string[] names = rk.GetSubKeyNames();

                foreach (string subkey_name in names)
                {
                    //The name of each subkey is the country code
                    RegistryKey subkey = rk.OpenSubKey(subkey_name);
                    string CountryName = subkey.GetValue("Name").ToString();
                    //For some reason the values stored in the CountryCode is
                    //stored as String and not a DWORD, so you must call .ToString()
                    string country_code = subkey.GetValue("CountryCode").ToString();
                    DataRow newRow = dtbSystemCountry.NewRow();
                    newRow[0] = country_code;
                    newRow[1] = CountryName;
                    dtbSystemCountry.Rows.Add(newRow);
                    subkey.Close();
                }

                
            }
            return dtbSystemCountry;
        }

        #endregion

        #region Read Column File

        /// <summary>
        /// Creates the file.
        /// </summary>
        /// <param name="strPath">The string path.</param>
        /// <param name="strFileName">Name of the string file.</param>
        public static void CreateFile(string strPath, string strFileName)
        {
            // The folder and file name are joined with a backslash, so strPath should not end with
            // one.
            strFilePath = strPath + "\\" + strFileName;
            FileInfo file = new FileInfo(strFilePath);
            // Deleting first means the file always ends up empty, even if it already existed.
            if (file.Exists == true)
            {
                file.Delete();
            }
            FileStream newFile = file.Create();
            newFile.Close();
        }

        /// <summary>
        /// Reads the column file.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public static string[] ReadColumnFile(string path)
        {

            // A missing file gives a one-element array holding an empty string, not an empty
            // array.
            string[] values = { "" };
            FileInfo file = new FileInfo(path);
            if (file.Exists)
            {
                values = File.ReadAllLines(path);
            }
            return values;

        }

        /// <summary>
        /// Gets the RMS picture path.
        /// </summary>
        /// <returns></returns>
        public static string GetRMSPicturePath()
        {
            // An empty string is returned when the registry key is absent.
            string strRMSPicturePath = "";
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Retail Management System\Store Operations\Manager\Path");
            if (rk != null)
            {
                strRMSPicturePath = rk.GetValue("Pictures").ToString();
            }

            return strRMSPicturePath;
        }

        /// <summary>
        /// Gets the last row.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        
        public static UltraGridRow GetLastRow(UltraGridRow row)
        {
            // Goes down the first child at each level until it reaches a row with no children. A
            // row without children is returned as it is.
            while (row.HasChild())
            {
                row = row.GetChild(ChildRow.First);
            }
            return row;
        }
        public static bool IsNumeric(System.Object Expression)
        {
            bool result;
            double num;
            // Uses the invariant culture, so "1,234.5" and "(12)" count as numeric but "1.234,5"
            // does not. A null argument becomes an empty string and gives false.
            result = Double.TryParse(Convert.ToString(Expression), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out num);
            return result;

        }

        /// <summary>
        /// Reads the file.
        /// </summary>
        /// <param name="sPath">The s path.</param>
        /// <returns></returns>
        public static byte[] ReadFile(string sPath)
        {
            //Initialize byte array with a null value initially.
            byte[] data = null;
            //Use FileInfo object to get file size.
            FileInfo fInfo = new FileInfo(sPath);
            long numBytes = fInfo.Length;
            //Open FileStream to read file
            using (FileStream fStream = new FileStream(sPath, FileMode.Open, FileAccess.Read))
            //Use BinaryReader to read file stream into byte array.
            using (BinaryReader br = new BinaryReader(fStream))
            //When you use BinaryReader, you need to supply number of bytes 
            //to read from file.
            //In this case we want to read entire file. 
            //So supplying total number of bytes.
            data = br.ReadBytes((int)numBytes);
            return data;

        }

        /// <summary>
        /// Reads the image.
        /// </summary>
        /// <param name="bmp">The BMP.</param>
        /// <returns></returns>
        public static byte[] ReadImage(Bitmap bmp)
        {

            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Creates the thumbnail.
        /// </summary>
        /// <param name="PostedFile">The posted file.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns></returns>
        public static Bitmap CreateThumbnail(Bitmap PostedFile, int width, int height)
        {
            try
            {
                ImageFormat format = PostedFile.RawFormat;
                Bitmap bmResult;

                // An image smaller than the box in both directions is returned as the same
                // instance and is not disposed.
                if (PostedFile.Width < width && PostedFile.Height < height)
                {
                    bmResult = PostedFile;
                }
                else
                {
                    decimal ratio = 0;
                    int newWidth;
                    int newHeight;

                    if (PostedFile.Width > PostedFile.Height)
                    {
                        ratio = Convert.ToDecimal(width / PostedFile.Width);
                        newWidth = width;
                        decimal lnTemp = PostedFile.Height * ratio;
                        newHeight = Convert.ToInt32(lnTemp);
                    }
                    else
                    {
                        ratio = Convert.ToDecimal(height / PostedFile.Height);
                        newHeight = height;
                        decimal lnTemp = PostedFile.Width * ratio;
                        newWidth = Convert.ToInt32(lnTemp);
                    }

                    // In the resize branch the result is always exactly width by height, whatever
                    // the source proportions are.
                    newHeight = height;
                    newWidth = width;

                    bmResult = new Bitmap(newWidth, newHeight);
                    Graphics grPhoto = Graphics.FromImage(bmResult);
                    grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    // The white fill shows through transparent areas of the source.
                    grPhoto.FillRectangle(Brushes.White, 0, 0, newWidth, newHeight);
                    grPhoto.DrawImage(PostedFile, 0, 0, newWidth, newHeight);
                    grPhoto.Dispose();
                    // The caller's bitmap is disposed here, so it must not be used after a resize.
                    PostedFile.Dispose();
                }

                return bmResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Dates the diff.
        /// </summary>
        /// <param name="StartDate">The start date.</param>
        /// <param name="EndDate">The end date.</param>
        /// <returns></returns>
        public static object DateDiff(DateTime StartDate, DateTime EndDate)
        {
            int intYear = 0;
            int intDay = 0;
            DateDetail objDiff = new DateDetail();
            TimeSpan TS = EndDate.Subtract(StartDate);
            // Whole years are first counted as 365-day blocks, so 800 days gives 2, then one is
            // taken off when that anniversary still lies after EndDate, which leap days can cause.
            intYear = TS.Days / 365;
            if (StartDate.AddYears(intYear) > EndDate) intYear--;

            int numberOfMonths = 0;
            // Finds the last month offset, from 0 to 12, that still falls strictly before EndDate.
            // The days left over after that offset are computed below.
            for (int i = 0; i <= 12; i++)
            {
                DateTime x = StartDate.AddYears(intYear);
                TimeSpan MonthSpan = EndDate.Subtract(x.AddMonths(i));
                if (MonthSpan.Days > 0)
                {
                    numberOfMonths = i;
                }
                else
                {
                    break;
                }
            }
            if (numberOfMonths > 12) { intYear++; }
            if (numberOfMonths <= 12)
            {
                DateTime x = StartDate.AddYears(intYear);
                TimeSpan MonthSpan = EndDate.Subtract(x.AddMonths(numberOfMonths));
                intDay = MonthSpan.Days;
            }


            // Fields are only set when they are positive. A zero or negative span leaves them at
            // the DateDetail defaults.
            if (TS.Days > 0)
                objDiff.TotalDays = TS.Days;
            if (intYear > 0)
                objDiff.Years = intYear;
            if (numberOfMonths > 0)
                objDiff.Months = numberOfMonths;
            if (intDay > 0)
                objDiff.Days = intDay;
            // Months are appended as decimal digits, so 3 years 5 months gives 3.5 and 3 years 11
            // months gives 3.11.
            objDiff.Age = Convert.ToDecimal(intYear) + Convert.ToDecimal("0." + numberOfMonths, CultureInfo.InvariantCulture);
            return objDiff;
        }

        /// <summary>
        /// Determines whether [is valid email] [the specified input email].
        /// </summary>
        /// <param name="inputEmail">The input email.</param>
        /// <returns>
        ///   <c>true</c> if [is valid email] [the specified input email]; otherwise, <c>false</c>.
        /// </returns>
        public static bool isValidEmail(string inputEmail)
        {
            // On failure a warning box is shown before false is returned, so this must run on the
            // UI thread.
            if (ValidateEmailAddress(inputEmail))
            {
                return true;
            }
            else
            {
                MessageBox.Show(AppResource.MSG_VALIDEMAIL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

        }

        /// <summary>
        /// Validates the email address.
        /// </summary>
        /// <param name="inputEmail">The input email.</param>
        /// <returns></returns>
        public static bool ValidateEmailAddress(string inputEmail)
        {
            // The local part allows letters, digits and _ - . + '. The domain is either a
            // bracketed dotted number or dotted labels, ending in 2 to 4 letters or 1 to 3 digits.
            string strRegex = @"^([a-zA-Z0-9_\-\.\+\']+)@((\[[0-9]{1,3}" +

                  @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +

                  @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";


            System.Text.RegularExpressions.Regex re =
                new System.Text.RegularExpressions.Regex(strRegex);

            return re.IsMatch(inputEmail);

        }
        /// <summary>
        /// Counts how many times findText repeats at the end of withinText, so ("0", "1200") gives
        /// 2. Each character is compared as a one-character string, so a longer findText never
        /// matches.
        /// </summary>
        public static int GetNumberSubStringFromRight(string findText, string withinText)
        {
            int count = 0;
            try
            {
                withinText = ReverseString(withinText);
                for (int i = 0; i < withinText.Length; i++)
                {
                    if (withinText[i].ToString().Equals(findText))
                        count++;
                    else
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return count;
        }
        /// <summary>
        /// Returns the reverse string.
        /// </summary>
        /// <param name="myStr"></param>
        /// <returns></returns>
        public static string ReverseString(string myStr)
        {
            string revString = null;
            try
            {
                // A null input throws here.
                char[] chr = myStr.ToCharArray();
                Array.Reverse(chr);
                revString = new String(chr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return revString;

        }

        /// <summary>
        /// Reads the excel content.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public static List<List<string>> ReadExcelContent(string filePath)
        {
            List<List<string>> returnList = new List<List<string>>();

            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                IWorkbook workbook;
                IFormulaEvaluator evaluator = null;

                // Get the excel workbook from the selected path
                if (filePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    workbook = new XSSFWorkbook(stream);                    
                    evaluator = new XSSFFormulaEvaluator(workbook);
                }
                else
                {
                    workbook = new HSSFWorkbook(stream);                    
                    evaluator = new HSSFFormulaEvaluator(workbook);
                }

                // Get the first worksheet from the workbook
                ISheet sheet = workbook.GetSheetAt(0);
                // Row 0 is taken as the header and is skipped. Its cell count sets how many
                // columns are read from every data row.
                IRow headerRow = sheet.GetRow(0);
                int cellCount = headerRow.LastCellNum;

                for (int i = (sheet.FirstRowNum + 1); i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    List<string> rowList = new List<string>();
                    for (int j = 0; j < cellCount; j++)
                    {
                        // An empty cell, or any cell of an empty row, evaluates to null and is
                        // stored as an empty string, so every row has the same column positions.
                        string cellValue = evaluator.Evaluate(row?.GetCell(j))?.FormatAsString();
                        if (!string.IsNullOrEmpty(cellValue))
                            // Read the file in String format and remove the double quote characters that may present in the beginning and end of the value. If not removed those values get wrongly written to the file.
                            rowList.Add(Regex.Replace(cellValue, "^\"|\"$", string.Empty));
                        else
                            rowList.Add(string.Empty);
                    }
                    returnList.Add(rowList);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Reads the CSV content.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public static List<List<string>> ReadCsvContent(string filePath)
        {
            List<List<string>> returnList = new List<List<string>>();

            using (StreamReader sr = new StreamReader(filePath))
            {                
                // The header line only limits the number of fields kept. An empty file gives an
                // empty list.
                string text = sr.ReadLine();
                if (text != null)
                {
                    var headerArray = Parser(text);
                    while (!sr.EndOfStream)
                    {
                        text = sr.ReadLine();
                        if (text != null)
                        {
                            var textArray = Parser(text);
                            var list = new List<string>();
                            // Extra fields beyond the header are dropped, and short rows stay
                            // short. A 3-field header with a 5-field row keeps 3 fields.
                            for (int i = 0; i < Math.Min(headerArray.Length, textArray.Length); i++)
                            {
                                list.Add(textArray[i]);
                            }
                            returnList.Add(list);
                        }
                    }
                }                                                        
            }

            return returnList;
        }

        /// <summary>
        /// Parsers the specified parse.
        /// </summary>
        /// <param name="parse">The parse.</param>
        /// <returns></returns>
        private static string[] Parser(string parse)
        {
            string text = "";
            bool textFlag = false;
            string str = parse;

            var list = new List<string>();
                        
            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];

                if (ch == '"')
                {
                    textFlag = !textFlag;
                }
                else if (ch == ',' && !textFlag)
                {
                    list.Add(text);
                    text = "";
                }
                else
                {
                    text += ch.ToString();
                }
            }            
            // The last field is always added, so an empty line gives one empty field and a
            // trailing comma gives a trailing empty field.
            list.Add(text);

            return list.ToArray();
        }

        /// <summary>
        /// Adjusts the excel cell value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type">The type.</param>
        /// <param name="cellValue">The cell value.</param>
        /// <param name="resultValue">The result value.</param>
        /// <returns></returns>
        public static bool AdjustExcelCellValue<T>(Type type, string cellValue, out T resultValue)
        {
            try
            {
                int dateValue;

                object result = cellValue;

                // Only positive whole numbers are treated as date serials when the target is
                // DateTime. Any other text goes to Convert.ChangeType unchanged.
                if (type == typeof(DateTime) &&
                    int.TryParse(cellValue, out dateValue) &&
                    dateValue > 0)
                {
                    // Tricky - return a date object equivalent to the number of days since 01/01/1900
                    // Because of a quirk in Excel and the older Lotus123, you need to subtract
                    // 2 days to make it work properly as seen below.
                    DateTime dateResult = new DateTime(1900, 1, 1);
                    // With this offset, serial 2 maps to 1 January 1900.
                    result = dateResult.AddDays(dateValue - 2);
                }

                // Cast to the expected data type
                resultValue = (T)Convert.ChangeType(result, typeof(T));

                // Is a valid cell value
                return true;
            }
            catch
            {
                // Any conversion failure yields the type's default instead of throwing.
                resultValue = GetDefaultValue<T>();               

                // Not a valid cell value
                return false;
            }

        }

        /// <summary>
        /// Tries to get grid cell value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="gridCell">The grid cell.</param>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        public static bool TryToGetGridCellValue<T>(UltraGridCell gridCell, out T result)
        {
            try
            {
                // A null or DBNull cell counts as no value and returns false with the default.
                var actualType = gridCell.Value?.GetType();

                if (actualType == null || actualType == typeof(DBNull))
                {
                    result = GetDefaultValue<T>();                    

                    return false;
                }

                // ChangeType needs the cell value to be IConvertible. Otherwise the catch returns
                // false.
                result = (T)Convert.ChangeType(gridCell.Value, typeof(T));
                
                return true;
            }
            catch
            {
                result = GetDefaultValue<T>();                

                return false;
            }
        }

        /// <summary>
        /// Tries to set grid cell value.
        /// </summary>
        /// <param name="gridCell">The grid cell.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static bool TryToSetGridCellValue(UltraGridCell gridCell, object value)
        {
            try
            {
                // Null and values whose text is empty, such as "", are stored as DBNull so the
                // cell reads as blank.
                if (value == null || string.IsNullOrEmpty(value.ToString()))                
                    gridCell.Value = DBNull.Value;                
                else
                    gridCell.Value = value;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tries to select data rows.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="query">The query.</param>
        /// <param name="selectedRows">The selected rows.</param>
        /// <returns></returns>
        public static bool TryToSelectDataRows(DataTable table, string query, out DataRow[] selectedRows)
        {
            try
            {
                // A malformed filter expression or a null table returns false with an empty array,
                // never null.
                selectedRows = table.Select(query);

                return true;
            }
            catch
            {
                selectedRows = new DataRow[0];

                return false;
            }
        }


        /// <summary>
        /// Gets the default value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private static T GetDefaultValue<T>()
        {
            // We want an Int32 or Double which will be 0, so that value types can be used in things like
            // switch statements etc
            if (typeof(T).IsValueType)
                return (T)Activator.CreateInstance(typeof(T));
            else
                return (T)(object)null;
        }
        #endregion
    }
}
