/*
 * Extension methods that format currency amounts as text: plain, floored, comma-grouped, or
 * shortened with W, B, T, M or K suffixes. SetGold picks one of these formats for each text field
 * from the field's data tag. ConvertToNum parses comma-grouped text back into a long.
 */
using System;
using FairyGUI;

namespace ETHotfix
{
    public static class GoldHelper
    {
        public static bool BPoint { get; set; }

        public static int GoldRate { get; set; }

        public static string ConvertToRate(this int num)
        {
            return (num).ToString();
        }

        public static string ConvertToRate(this long num)
        {
            return num.ToString();
        }

        public static string ConvertToRate(this double num)
        {
            return (Math.Floor(num)).ToString();
        }

        public static string ToCommasNumber(this double num)
        {
            if (num == 0) return "0";
            // The custom format "###,###" prints nothing for zero, hence the explicit "0". For
            // example, 1234567 gives "1,234,567" with the current culture's group separator, and a
            // double such as 1234.6 rounds to "1,235".
            return num.ToString("###,###");
        }

        public static string ToCommasNumber(this long num)
        {
            if (num == 0) return "0";
            return num.ToString("###,###");
        }

        public static string ToCommasNumber(this int num)
        {
            if (num == 0) return "0";
            return num.ToString("###,###");
        }

        /// <summary>
        /// 转换为万为单位
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string ToEngNumber(this int num)
        {
            if (num <= 9999) return num.ToString();
            // Divides by 10000 as a float, so 25000 gives "2.5W"; values up to 9999 are printed as
            // they are.
            return string.Format("{0}W", num / 10000f);
        }

        /// <summary>
        /// 转换十亿格式
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string ToBillionNumber(this long num)
        {
            // Truncates to one decimal of billions by multiplying by 10, casting to long and
            // dividing back. So 1,580,000,000 gives "1.5B", and anything below 100,000,000 gives
            // "0B".
            return string.Format("{0}B", ((long)(num / 1000000000d * 10) / 10d).ToString("0.#"));
        }

        public static string ToAbbreviationNumber(this int num)
        {
            return ToAbbreviationNumber((long)num, true);
        }

        public static string ToAbbreviationNumber(this long num, bool Thousand = true)
        {
            // Thresholds are tested from largest down, and the quotient keeps at most two
            // decimals. For example, 1,234,567 gives "1.23M"; with Thousand false, 5,500 stays
            // "5500". Float division holds about seven significant digits.
            if (num > 999999999999)
            {
                return string.Format("{0}T", (num / 1000000000000f).ToString("0.##"));
            }
            if (num > 999999999)
            {
                return string.Format("{0}B", (num / 1000000000f).ToString("0.##"));
            }
            if (num > 999999)
            {
                return string.Format("{0}M", (num / 1000000f).ToString("0.##"));
            }
            if (num > 999 && Thousand)
            {
                return string.Format("{0}K", (num / 1000f).ToString("0.##"));
            }
            return num.ToString();
        }

        public static string ToAbbreviationNumberWithNullSpace(this long num)
        {
            if (num > 999999999999)
            {
                return string.Format("{0} T", (num / 1000000000000f).ToString("0.##"));
            }
            if (num > 999999999)
            {
                return string.Format("{0} B", (num / 1000000000f).ToString("0.##"));
            }
            if (num > 999999)
            {
                return string.Format("{0} M", (num / 1000000f).ToString("0.##"));
            }
            if (num > 999)
            {
                return string.Format("{0} K", (num / 1000f).ToString("0.##"));
            }
            return num.ToString();
        }

        public static string ToThousandNumber(this long num)
        {
            if (num == 0) return "0";
            if (num > 999)
            {
                return string.Format("{0}K", (num / 1000f).ToString("0.#"));
            }
            return num.ToString();
        }

        public static string ToThousandNumber(this int num)
        {
            // Unlike the long overload, the quotient is formatted with "###,###", which drops the
            // fraction. So 1500 gives "2K" and 1,234,000 gives "1,234K".
            if (num > 999)
            {
                return string.Format("{0}K", (num / 1000f).ToString("###,###"));
            }
            return num.ToString();
        }


        public static long ConvertToNum(this string text)
        {
            // Only commas are removed, so "1,234" becomes 1234; any other separator or text makes
            // Convert.ToInt64 throw.
            return Convert.ToInt64(text.Replace(",", ""));
        }

        public static void SetGold(this GTextField textField, long gold)
        {
            if (textField == null) return;
            // The data tag chooses the format: missing or "0" gives comma grouping, "1" gives
            // K/M/B/T, "2" gives K with one decimal, and "3" gives the spaced suffix. Any other
            // tag leaves the text unchanged.
            if (textField.data == null || textField.data.ToString().Equals("0"))
            {
                textField.text = ToCommasNumber(gold);
            }
            else if (textField.data.ToString().Equals("1"))
            {
                textField.text = ToAbbreviationNumber(gold, true);
            }
            else if (textField.data.ToString().Equals("2"))
            {
                textField.text = ToThousandNumber(gold);
            }
            else if (textField.data.ToString().Equals("3"))
            {
                textField.text = ToAbbreviationNumberWithNullSpace(gold);
            }
        }

    }
}
