/*
 * Provides text utilities: splitting text into words, greedily wrapping it into lines that keep
 * markup tags whole, comparing strings with or without case in the current culture, building SQL
 * LIKE patterns, ordering strings with digit runs compared as numbers, and escaping values for
 * DataTable filter expressions. Wrap builds on GetWords, and GetStringAfterWrap joins Wrap's lines
 * back into one string. The class has no fields, so each call depends only on its arguments and,
 * for IsEqual, on the current culture.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Cysalix.Common.Text
{
    public static class StringHelper
    {
        public static string GetStringAfterWrap(string text, int maxLengthPerLine)
        {
            StringBuilder builder = new StringBuilder();
            string[] wrapped = StringHelper.Wrap(text, maxLengthPerLine);
            // AppendLine adds Environment.NewLine, and the index check leaves no break after the
            // last line, so Wrap output "ab", "cd" becomes "ab", a newline, then "cd".
            for (int i = 0; i < wrapped.Length; i++)
            {
                builder.Append(wrapped[i]);
                if (i != (wrapped.Length - 1))
                {
                    builder.AppendLine();
                }
            }
            return builder.ToString();
        }

        public static string[] GetWords(string text)
        {
            StringBuilder builder = new StringBuilder(text);
            // The order of replacements matters: line breaks and tabs become spaces, and a space
            // is added after '.', '>', ',' and ';' so that "a.b" yields "a." and "b". "<br>" is
            // still found after that, because the inserted space only follows it.
            builder.Replace("\n", " ");
            builder.Replace("\r", " ");
            builder.Replace(".", ". ");
            builder.Replace(">", "> ");
            builder.Replace("\t", " ");
            builder.Replace(",", ", ");
            builder.Replace(";", "; ");
            builder.Replace("<br>", " ");
            // StringBuilder.Replace makes a single left-to-right pass, so three spaces shrink to
            // two rather than one. For "a." then CR LF then "b", the text ends as "a." plus two
            // spaces plus "b" and splits into "a.", "" and "b", so callers must skip empty
            // entries, as Wrap does.
            builder.Replace("  ", " ");
            return builder.ToString().Split(new char[] { ' ' });
        }
        public static string[] GetWordsWithoutPunctuation(string text)
        {
            StringBuilder builder = new StringBuilder(text);
            builder.Replace("\n", " ");
            builder.Replace("\r", " ");
            builder.Replace(".", " ");
            builder.Replace(">", " ");
            builder.Replace("\t", " ");
            builder.Replace(",", " ");
            builder.Replace(";", " ");
            builder.Replace("<br>", " ");
            builder.Replace("  ", " ");
            return builder.ToString().Split(new char[] { ' ' });
        }

        public static string[] Wrap(string text, int maxLength)
        {
            StringBuilder builder = new StringBuilder(text);
            string[] wordArr = StringHelper.GetWords(text);
            // The capacity is only a size hint, but maxLength must be positive: zero throws
            // DivideByZeroException here, and a negative value gives a negative capacity that List
            // rejects.
            List<string> list = new List<string>((builder.Length / maxLength));
            StringBuilder builder2 = new StringBuilder(maxLength);
            int currCount = 0;
            bool showingTag = false;
            foreach (string str in wordArr)
            {
                if (str.Length > 0)
                {
                    // A word starting with '<' opens tag mode, which lasts up to and including the
                    // word containing '>'. Tag words join the current line without adding to
                    // currCount, so tags never count toward the width and never start a new line.
                    if (str.Substring(0, 1) == "<")
                    {
                        showingTag = true;
                    }
                    if (showingTag)
                    {
                        if (builder2.ToString().EndsWith("."))
                        {
                            builder2.Append(str);
                        }
                        else
                        {
                            builder2.Append(" ").Append(str);
                        }
                        if (str.IndexOf(">") > -1)
                        {
                            showingTag = false;
                        }
                    }
                    else if (currCount == 0)
                    {
                        // The first word on a line is always taken, even when it is longer than
                        // maxLength, so a single long word becomes its own oversized line.
                        builder2.Append(str);
                        currCount += str.Length;
                    }
                    else if ((currCount + str.Length) + 1 < maxLength)
                    {
                        // The strict < leaves one character spare: with maxLength 10, a line
                        // holding "hello" (5) accepts "abc" since 5+3+1 = 9, but would refuse
                        // "abcd" at exactly 10. Lines of several words therefore stay shorter than
                        // maxLength.
                        builder2.Append(" ").Append(str);
                        currCount += str.Length + 1;
                    }
                    else
                    {
                        list.Add(builder2.ToString());
                        builder2.Remove(0, builder2.Length);
                        builder2.Append(str);
                        currCount = str.Length;
                    }
                }
            }
            if (builder2.Length > 0)
            {
                list.Add(builder2.ToString());
            }
            return list.ToArray();
        }

        public static bool IsEqual(string a, string b, bool caseSensitive)
        {
            // The comparison follows the current culture's rules, so the result can change with
            // the thread's culture; String.Compare treats two nulls as equal.
            return (String.Compare(a, b, !caseSensitive, CultureInfo.CurrentCulture) == 0);
        }

        public static bool IsEqual(this string a, string b)
        {
            return IsEqual(a, b, false);
        }

        public static string GetFilterLikeString(string filterValue)
        {
            string likeString = String.Empty;
            if (!String.IsNullOrEmpty(filterValue))
            {
                // Only space characters are trimmed, not tabs, before wrapping in %, so " abc "
                // becomes "%abc%". A null or empty value gives an empty string rather than a
                // pattern.
                likeString = "%" + filterValue.Trim(new char[] { ' ' }) + "%";
            }
            return likeString;
        }

        public static bool ContainsAny(string s, char[] chars)
        {
            // Returns true as soon as one character of chars occurs in s; an empty chars array
            // gives false.
            return (from char c in chars
                    where s.Contains(c.ToString())
                    select c).Any();
        }

        public static int ComparisonAlphaNumeric(string a, string b)
        {
            if (a.Length == 0 && b.Length > 0)
                return -1;
            if (a.Length > 0 && b.Length == 0)
                return 1;
            if (a.Length == 0 && b.Length == 0)
                return 0;

            // Each character's position in this string decides its order: punctuation first, then
            // digits, then upper case, then lower case. A character missing from the string, such
            // as a space, gets IndexOf -1, so it sorts before every listed character and ties with
            // any other missing one.
            string orderingVariable = ".!#$%&'()*+,-/:;<=>?@[]ˆ_{}~0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            bool isAresult = true;
            bool endloop = false;
            int x = 0;
            int maxChars = (a.Length < b.Length) ? a.Length : b.Length;
            string a_number = string.Empty;
            string b_number = string.Empty;

            while (!endloop && x < maxChars)
            {
                // this takes the entire number into "ab", "abc"...etc so 2 is less than 20, not treating it as id(2) and id(0)
                if ("0123456789".IndexOf(a[x]) > -1 && "0123456789".IndexOf(b[x]) > -1)
                {
                    // Both digit runs start at the same index x, so "file2" against "file10"
                    // collects "2" and "10" and returns -1 because 2 < 10.
                    for (int xnum = x; xnum < a.Length && "0123456789".IndexOf(a[xnum]) > -1; xnum++)
                    {
                        a_number += a[xnum];
                    }
                    for (int xnum = x; xnum < b.Length && "0123456789".IndexOf(b[xnum]) > -1; xnum++)
                    {
                        b_number += b[xnum];
                    }

                    long a_int, b_int;
                    if (long.TryParse(a_number, out a_int) && long.TryParse(b_number, out b_int))
                    {
                        if (a_int < b_int)
                        {
                            return -1;
                        }
                        else if (a_int > b_int)
                        {
                            return 1;
                        }
                        else if (a_int == b_int)
                        {
                            int i = StringHelper.ComparisonAlphaNumeric(a.Substring(x + a_number.Length, a.Length - x - a_number.Length), b.Substring(x + b_number.Length, b.Length - x - b_number.Length));
                            if (i == 0)
                            {
                                // Equal values with equal remainders are ordered by digit count,
                                // so "a7" sorts before "a007".
                                if (a_number.Length > b_number.Length)
                                {
                                    i = 1;
                                }
                                else if (a_number.Length < b_number.Length)
                                {
                                    i = -1;
                                }

                            }
                            return i;
                        }
                    }
                }

                if (orderingVariable.IndexOf(b[x]) < orderingVariable.IndexOf(a[x]))
                {
                    isAresult = false;
                    endloop = true;
                }
                else if (orderingVariable.IndexOf(b[x]) > orderingVariable.IndexOf(a[x]))
                {
                    isAresult = true;
                    endloop = true;
                }
                else if (b.Length < a.Length && x == (maxChars - 1))
                {
                    // This branch is reached only when the current characters rank equal. "abc"
                    // against "ab" gets here at the last shared index and returns 1, while "ab"
                    // against "abc" leaves the loop with endloop false and returns -1 on the last
                    // line.
                    isAresult = false;
                    endloop = true;
                }
                else
                {
                    x++;
                }
            }
            if (a.Length == b.Length && !endloop) return 0;
            if (isAresult) return -1; else return 1;
        }

        public static string EscapeDataTableFilterValue(string stringToEscape)
        {
            StringBuilder escaped = new StringBuilder(stringToEscape.Length);
            char cr;
            // If we find a character that's reserved for query strings in DataTables, reserve it within brackets []
            // Reserved characters: [ ] *, %, ', and \=     (https://msdn.microsoft.com/en-us/library/3hky8xay.aspx)
            foreach (char c in stringToEscape)
            {
                cr = c;
                switch (c)
                {
                    case '%':
                    case '*':
                    case '[':
                    case ']':
                        // Reserved characters are bracketed and a single quote is doubled, so
                        // "50%'s" becomes "50[%]''s"; a null input throws at the Length read.
                        escaped.Append("[").Append(cr).Append("]");
                        break;
                    case '\'':
                        escaped.Append("''");
                        break;
                    case '&':
                        // Supported by Datatable, kept as is
                        escaped.Append(cr);
                        break;
                    case '\\':
                        // Supported by Datatable, kept as is
                        escaped.Append(cr);
                        break;
                    default:
                        escaped.Append(cr);
                        break;
                }
            }
            return escaped.ToString();
        }
    }
}
