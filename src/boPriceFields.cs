/*
 * Turns an amount into a rounded price using five tiered rounding rules, and returns a fixed list
 * of cost and price field names with captions. Calculate finds the tier whose PriceTo bounds the
 * amount. CalculateByRule first snaps the amount to a multiple of MultipleOf, then RoundItUp
 * builds candidate prices ending in EndsIn. GetValue picks one candidate using the same Method
 * number that chose how the multiple was rounded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using MELDADEX.APP.Resources;
using System.Threading.Tasks;

namespace MELDADEX.RMSPOP.Common
{
    public class boPriceFields
    {
        public boPriceFields()
        {
        }

        /// <summary>
        /// Returns the nine fields only when strColumn contains UnitCost, UnitAmount or NewPrice as
        /// a substring; any other text gives an empty list, and a null strColumn throws.
        /// </summary>
        public List<PriceField> FillFieldList(string strColumn)
        {
            PriceField fcol;
            var flds = new List<PriceField>();

            if (strColumn.Contains("UnitCost") || strColumn.Contains("UnitAmount") || strColumn.Contains("NewPrice"))
            {
                fcol = new PriceField
                {
                    _Name = "SupplierCost",
                    _Caption = "Supplier Cost"
                };
                flds.Add(fcol);

                fcol = new PriceField
                {
                    _Name = "Cost",
                    _Caption = "Item Cost"
                };
                flds.Add(fcol);

                fcol = new PriceField
                {
                    _Name = "LastCost",
                    _Caption = "Item Last Cost"
                };
                flds.Add(fcol);

                fcol = new PriceField
                {
                    _Name = "ReplacementCost",
                    _Caption = "Item Replacement Cost"
                };
                flds.Add(fcol);

                fcol = new PriceField
                {
                    _Name = "Price",
                    _Caption = "Price"
                };
                flds.Add(fcol);

                fcol = new PriceField
                {
                    _Name = "PriceA",
                    _Caption = "Price Level A"
                };
                flds.Add(fcol);

                fcol = new PriceField
                {
                    _Name = "PriceB",
                    _Caption = "Price Level B"
                };
                flds.Add(fcol);

                fcol = new PriceField
                {
                    _Name = "PriceC",
                    _Caption = "Price Level C"
                };
                flds.Add(fcol);

                fcol = new PriceField
                {
                    _Name = "UnitCost",
                    _Caption = "Cost(PO Cost)"
                };
                flds.Add(fcol);
            }
            return flds;
        }

        /// <summary>
        /// Keeps the value but forces at least two decimal places in its scale: 12.5 becomes 12.50,
        /// 12 becomes 12.00 and 12.345 keeps all three digits. The fraction is read from the
        /// current-culture text, with either separator accepted.
        /// </summary>
        private decimal Convert001To00(decimal n)
        {
            string decValue = "";
            var fractionDigits = new Regex("(?<=[\\.\\,])[0-9]+");
            var isDec = fractionDigits.IsMatch(n.ToString());
            if (isDec)
                decValue = fractionDigits.Match(n.ToString()).Value;

            return Convert.ToDecimal(Conversion.Fix(n) + "." + decValue.PadRight(2, '0'), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Picks from the array RoundItUp filled in ascending order, where zeros mark unused slots.
        /// With exactly one nonzero entry it returns slot 0. Otherwise option 1 returns the largest
        /// candidate if any candidate lies below val, and the smallest if none does. Option 2
        /// returns the smallest. Any other option returns the nearest, with ties going to the lower
        /// candidate. If every slot is zero, First or Last throws InvalidOperationException.
        /// </summary>
        private decimal GetValue(decimal val, decimal[] chkEachEndsIn, int EndsInOption)
        {
            decimal tmpVal = 0;
            bool singleRuleExists = (chkEachEndsIn.Count(x => x != 0) == 1);

            if (singleRuleExists)
            {
                tmpVal = chkEachEndsIn[0];
            }
            else
            {
                switch (EndsInOption)
                {
                    case 1:
                        bool hasMany = chkEachEndsIn.Count(x => x != 0 && x < val) > 0;
                        if (hasMany)
                            tmpVal = chkEachEndsIn.OrderBy(x => val - x).Where(x => x != 0).First();
                        else
                            tmpVal = chkEachEndsIn.OrderBy(x => val - x).Where(x => x != 0).Last();
                        break;

                    case 2:
                        tmpVal = chkEachEndsIn.Where(x => x != 0).OrderBy(x => val - x).Last();
                        break;

                    default:
                        tmpVal = chkEachEndsIn.OrderBy(x => Math.Abs(val - x)).Where(x => x != 0).First();
                        break;
                }
            }

            return tmpVal;
        }

        /// <summary>
        /// Returns 0 for an empty rule array, a non-positive amount, an amount no tier covers, or a
        /// matching tier with neither rule enabled. The array needs at least five entries, because
        /// slots 0 to 4 are indexed unconditionally. The method has no await, so it runs
        /// synchronously.
        /// </summary>
        public async Task<decimal> Calculate(decimal cVal, int Method, PriceRoundingModel[] _priceRounding)
        {
            if (_priceRounding.Count() == 0) return 0M;

            decimal floor = new decimal();
            decimal ret = new decimal();
            decimal step = 0.1M;

            if (cVal <= 0)
            {
                return ret;
            }

            // floor is the lowest value the next tier may end at. A tier counts only if its
            // PriceTo is nonzero and not below floor, and floor then moves 0.1 past that PriceTo.
            // Example with tier 0 ending at 10 and tier 1 running from 10.1 to 50: 25 passes tier
            // 0, clears tier 1's PriceFrom and is priced by tier 1.
            for (int i = 0; i < 5; i++)
            {
                PriceRoundingModel rule = _priceRounding[i];
                // Only the second tier's PriceFrom is read; an amount below it ends the search
                // with 0.
                if (i == 1)
                {
                    if (cVal < rule.PriceFrom) break;

                    floor = rule.PriceFrom;
                }

                if (rule.PriceTo != decimal.Zero && rule.PriceTo >= floor)
                {
                    floor = rule.PriceTo + step;

                    if (cVal <= rule.PriceTo)
                    {
                        if (rule.UseMultipleOfRule || rule.UseEndsInRule)
                        {
                            ret = CalculateByRule(cVal, rule, Method);
                        }

                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The multiple-of rule runs first and the ends-in rule then works on its result. For the
        /// quotient, Method 1 rounds up away from zero, Method 2 truncates, and any other Method
        /// rounds half away from zero (rounding up below 1). Example with 12.30 and MultipleOf
        /// 0.25: the quotient 49.2 becomes 50 under Method 1, giving 12.50, and 49 otherwise,
        /// giving 12.25.
        /// </summary>
        public decimal CalculateByRule(decimal cVal, PriceRoundingModel oEntry, int Method)
        {
            decimal newNet = this.Convert001To00(cVal);

            // A zero MultipleOf skips this step, which avoids dividing by zero.
            if (oEntry.UseMultipleOfRule & oEntry.MultipleOf != decimal.Zero)
            {
                newNet = newNet / oEntry.MultipleOf;
                switch (Method)
                {
                    case 1:
                        newNet = (decimal)this.Fixup(Convert.ToDouble(newNet), 1);
                        break;

                    case 2:
                        // The test is on the quotient, not the original amount; a quotient that
                        // divides evenly by MultipleOf drops by one before truncation.
                        bool even = (newNet % oEntry.MultipleOf == 0);
                        if (even) newNet = newNet - 1;
                        newNet = (decimal)this.Fix(Convert.ToDouble(newNet), 1);
                        break;

                    default:
                        newNet = (decimal)this.Fixup001To00(Convert.ToDouble(newNet), 1);
                        break;
                }

                newNet = newNet * oEntry.MultipleOf;
            }

            // This step runs even when the multiple-of step was skipped, and then works on the
            // two-decimal copy of cVal.
            if (oEntry.UseEndsInRule)
            {
                newNet = this.RoundItUp(newNet, Math.Round(oEntry.EndsIn, 2), Method, oEntry);
            }

            return newNet;
        }

        /// <summary>
        /// Fills up to 30 ascending candidates ending in lastVal and lets GetValue choose one; a
        /// 31st match would throw IndexOutOfRangeException.
        /// </summary>
        private decimal RoundItUp(decimal cVal, decimal lastVal, int Method, PriceRoundingModel oEntry)
        {
            string min_cVal = "";
            string max_lastVal = "";
            int candidateCount = 0;
            decimal[] chkEachEndsIn = new decimal[30];

            if (Conversion.Fix(lastVal) > 0)
            {
                int min_cValLength = Convert.ToString(Conversion.Fix(cVal)).Length;
                int max_lastValLength = Convert.ToString(Conversion.Fix(lastVal)).Length;
                // The window starts at cVal's leading digits beyond lastVal's integer width and
                // ends two units higher. Equal widths search from 0 to 2 units, and a narrower
                // cVal searches from 0 to 1 unit. Example: 123.40 with 9.99 gives 12 to 14, so the
                // search runs from 120.99 to 140.99.
                if (min_cValLength < max_lastValLength)
                {
                    min_cVal = "0";
                    max_lastVal = "1";
                }
                else
                {
                    if (min_cValLength == max_lastValLength)
                    {
                        min_cVal = Convert.ToString(Math.Abs(min_cValLength - max_lastValLength));
                        max_lastVal = Convert.ToString(Convert.ToInt32(min_cVal) + 2);
                    }
                    else
                    {
                        min_cVal = (Conversion.Fix(cVal).ToString()).Substring(0, min_cValLength - max_lastValLength);
                        max_lastVal = Convert.ToString(Convert.ToInt32(min_cVal) + 2);
                    }
                }

                string max_lastVal_mul = "1";
                for (int i = 0; i < max_lastValLength; i++)
                {
                    max_lastVal_mul = max_lastVal_mul + "0";
                }

                // A whole lastVal such as 9 becomes 9.00, so that the separator split below finds
                // a fraction.
                if (lastVal.ToString().IndexOf('.') < 0 && lastVal.ToString().IndexOf(',') < 0)
                    lastVal = Convert.ToDecimal(lastVal + ".00", new NumberFormatInfo { NumberDecimalSeparator = "." });

                int sepIndex = lastVal.ToString().Contains(',') ? lastVal.ToString().IndexOf(',') : lastVal.ToString().IndexOf('.');
                string decimalPart = lastVal.ToString().Substring(sepIndex, lastVal.ToString().Length - sepIndex);

                decimal result_lastVal = Convert.ToInt32(min_cVal) * Convert.ToInt32(max_lastVal_mul) + Convert.ToDecimal(decimalPart);
                decimal limit_lastVal = Convert.ToInt32(max_lastVal) * Convert.ToInt32(max_lastVal_mul) + Convert.ToDecimal(decimalPart);

                // After each match the value jumps 10 in total. For the example this records
                // 129.99 and 139.99, and GetValue returns 129.99 under every Method.
                do
                {
                    if (result_lastVal.ToString().EndsWith(lastVal.ToString()))
                    {
                        chkEachEndsIn[candidateCount] = result_lastVal;
                        result_lastVal = result_lastVal + 9;
                        candidateCount = candidateCount + 1;
                    }
                    result_lastVal = result_lastVal + 1;
                } while (result_lastVal <= limit_lastVal);

                return GetValue(cVal, chkEachEndsIn, Method);
            }

            // With no whole part in lastVal and an active multiple-of rule, the unrounded EndsIn
            // is simply added and no search is made.
            if (oEntry.UseMultipleOfRule && oEntry.MultipleOf != decimal.Zero)
            {
                return cVal + oEntry.EndsIn;
            }
            else
            {
                // Both values are scaled to integers using cVal's fraction width (at least two
                // digits), and lastVal's fraction is padded to that width. Integers within one
                // power of ten of that width on either side that end in it become candidates.
                // Example: 12.34 with 0.99 scans 1134 to 1334 and keeps 11.99 and 12.99.
                Regex fractionDigits = new Regex("(?<=[\\.\\,])[0-9]+");
                bool found = fractionDigits.IsMatch(cVal.ToString());
                if (found) max_lastVal = fractionDigits.Match(cVal.ToString()).Value;
                else
                    max_lastVal = "00";
                int low_Comp_Val = 0;
                string low_Comp_Val_mul = "1";

                for (int i = 0; i < max_lastVal.Count(); i++)
                {
                    low_Comp_Val_mul = low_Comp_Val_mul + "0";
                }

                low_Comp_Val = Convert.ToInt32(cVal * Convert.ToInt32(low_Comp_Val_mul));

                string low_Comp_Val_result = null;
                Regex fractionDigits_lastVal = new Regex("(?<=[\\.\\,])[0-9]+");
                bool atleast_One_Match_Found = fractionDigits_lastVal.IsMatch(lastVal.ToString());
                // If lastVal's text has no fraction, the pattern stays null and the ToString call
                // in the next loop throws NullReferenceException.
                if (atleast_One_Match_Found)
                {
                    low_Comp_Val_result = fractionDigits_lastVal.Match(lastVal.ToString()).Value;
                    int low_Comp_Val_result_Count = low_Comp_Val_result.Count();
                    while (low_Comp_Val_result_Count < max_lastVal.Count())
                    {
                        low_Comp_Val_result = low_Comp_Val_result + "0";
                        low_Comp_Val_result_Count = low_Comp_Val_result_Count + 1;
                    }
                }

                string low_Comp_Val_result_mul = "1";

                for (int i = 0; i < low_Comp_Val_result.ToString().Count(); i++)
                {
                    low_Comp_Val_result_mul = low_Comp_Val_result_mul + "0";
                }

                int k = low_Comp_Val - Convert.ToInt32(low_Comp_Val_result_mul);
                int highVal = (low_Comp_Val + Convert.ToInt32(low_Comp_Val_result_mul));

                do
                {
                    if (Convert.ToString(k).EndsWith(low_Comp_Val_result.ToString()))
                    {
                        chkEachEndsIn[candidateCount] = Convert.ToDecimal(k) / Convert.ToInt32(low_Comp_Val_mul);
                        candidateCount = candidateCount + 1;
                    }
                    k = k + 1;
                } while (k <= highVal);
            }
            return GetValue(cVal, chkEachEndsIn, Method);
        }

        /// <summary>
        /// Truncates toward zero at the scale digits gives; with 1, 49.8 becomes 49.
        /// </summary>
        private double Fix(double cExpr, double digits) => Conversion.Fix(cExpr * digits) / digits;

        /// <summary>
        /// An exact value is returned unchanged; otherwise the value moves one step away from zero,
        /// so 49.2 becomes 50 and -49.2 becomes -50.
        /// </summary>
        private double Fixup(double cExpr, double digits)
        {
            double cTempValue = Conversion.Fix(cExpr * digits);

            if (cExpr == cTempValue)
            {
                return ((cTempValue + 0) / digits);
            }
            else
            {
                return ((cTempValue + Math.Sign(cExpr)) / digits);
            }
        }

        /// <summary>
        /// Below 1 it rounds up like Fixup, so 0.4 becomes 1; from 1 upward it rounds half away
        /// from zero, so 49.5 becomes 50 and 49.4 becomes 49.
        /// </summary>
        private double Fixup001To00(double n, double digit)
        {
            if (n < 1)
            {
                double cTempValue = Conversion.Fix(n * digit);
                return ((cTempValue + (n == cTempValue ? 0 : Math.Sign(n))) / digit);
            }
            else
            {
                return Conversion.Fix((n * digit) + 0.5 * Math.Sign(n)) / digit;
            }
        }
    }
}
