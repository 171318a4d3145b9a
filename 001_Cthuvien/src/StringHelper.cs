/*
 * Offers BASIC-style Left/Right/Mid slicing over string.Substring, trims trailing underscores, and
 * turns free text into a decimal by keeping only digits and minus signs.
 */
using System;

namespace Cthuvien
{
    public class StringHelper
    {
        public static string Left(string param, int length)
        {
            // A length at or above the string's length returns the input unchanged.
            if (param.Length > length)
            {
                string result = param.Substring(0, length);
                return result;
            }
            else return param;
        }

        public static string Right(string param, int length)
        {
            string result = param.Substring(param.Length - length, length);
            return result;
        }

        public static string Mid(string param, int startIndex, int length)
        {
            string result = param.Substring(startIndex, length);
            return result;
        }

        public static string Mid(string param, int startIndex)
        {
            string result = param.Substring(startIndex);
            return result;
        }

        public static string FLOC_GACH_NOI(string b_vao)
        {
            string ls_ngang;
            int li_lc = b_vao.Length;
            int li_i = li_lc - 1;
            // Scans backward for the last non-underscore character and keeps everything up to it,
            // so "ab__" stops at index 1 and returns "ab".
            while (li_i >= 0)
            {
                ls_ngang = b_vao.Substring(li_i,1);
                if (ls_ngang != "_") return b_vao.Substring(0, li_i + 1);
                li_i--;
            }
            if (StringHelper.Right(b_vao, 1) != "_") return b_vao;
            // Reached only when every character is an underscore.
            return "";
        }

        public static decimal FCH_STR_SO(string p_str)
        {
            string ls_tt = "";
            decimal sotien;
            for (int i = 0; i < p_str.Length; i++)
            {
                // Separators are dropped, so "1,234.5" becomes "12345".
                if (Char.IsNumber(p_str, i) || p_str.Substring(i, 1) == "-") ls_tt += p_str.Substring(i, 1);
            }
            sotien = 0;
            if (ls_tt == "") return sotien;
            try
            {
                sotien = decimal.Parse(ls_tt);
            }
            catch
            {
                ;
            }

            return sotien;
        }
    }
}
