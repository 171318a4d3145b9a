/*
 * Static string helpers: Left/Right/Mid slices, trimming of trailing underscores, and pulling a
 * decimal out of the digits and minus signs in mixed text.
 */
using System;

namespace Cthuvien
{
    public class chuoi
    {
        public static string Left(string param, int length)
        {
            // A string not longer than length comes back whole, so Left("ab", 5) is "ab".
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
            string ra;
            int i_end = b_vao.Length;
            // Walks back to the last character that is not an underscore and keeps everything up
            // to it, so "ab__" gives "ab"; a string of only underscores ends at "".
            for(int i_chay=i_end-1;i_chay>=0;i_chay--)
            {
                ra = b_vao.Substring(i_chay, 1);
                if (ra != "_")
                {
                    return b_vao.Substring(0,i_chay+1);
                }
            }
            if (Right(b_vao, 1) != "_")
            {
                return b_vao;
            }
            return "";
        }
        public static decimal FCH_STR_SO(string p_str)
        {
            string str = "";
            for (int i = 0; i < p_str.Length; i++)
            {
                // Keeps only digits and '-' from anywhere in the text, so "x12y3" parses as 123,
                // while "1-2" fails Decimal.Parse and the result stays 0.
                if (Char.IsNumber(p_str, i) || (p_str.Substring(i, 1) == "-")) str += p_str.Substring(i, 1);
            }
            decimal _sointr = 0;
            if (str == "") return _sointr;

            try
            {
                _sointr = Decimal.Parse(str);
            }
            catch { }

            return _sointr;

        }
    }
}
