/*
 * Static string helpers that map null to a trimmed empty string, filter digits in or out of text
 * and parse the result as a number, increment the number inside a serial code, and match a value
 * against a comma-separated code list. Most helpers first pass input through C_NVL, so null and
 * whitespace-only input behave like an empty string. List comparisons are upper-cased on both
 * sides. Fd_LOC_CHU_SO parses the string that Fs_LOC_CHU builds.
 */
namespace Cthuvien
{
    public class kytu
    {
        public kytu()
        {
        }
        /// <summary>
        /// Returns true when every character is below 128, and also for an empty string.
        /// </summary>
        public static bool P_KTRA_ASCII(string b_in)
        {
            foreach (char ch in b_in)
            {
                if (ch >= 128)
                    return false;
            }
            return true;
        }

        public static string C_NVL(string b_in)
        {
            return b_in == null ? "" : b_in.Trim();
        }

        /// <summary>
        /// Returns b_out when b_in is null, empty or whitespace-only, and otherwise the trimmed
        /// b_in.
        /// </summary>
        public static string C_NVL(string b_in, string b_out)
        {
            b_in = kytu.C_NVL(b_in);
            return !(b_in == "") ? b_in : b_out;
        }

        public static string R_NVL(string b_in)
        {
            return b_in == null ? "" : b_in.TrimEnd(' ');
        }

        /// <summary>
        /// Drops the digits 0-9 from the trimmed input and keeps every other character, so "a1b2"
        /// gives "ab".
        /// </summary>
        public static string Fs_LOC_SO(string b_chu)
        {
            string str1 = kytu.C_NVL(b_chu);
            string str2 = "";
            char[] charArray = str1.ToCharArray();
            for (int index = 0; index < charArray.Length; ++index)
            {
                char ch = charArray[index];
                if ("0123456789".IndexOf(ch) < 0)
                    str2 += ch.ToString();
            }
            return str2;
        }

        /// <summary>
        /// Keeps only digits, plus the first '.' when b_tp is set. With b_dau, a '-' anywhere in
        /// the input makes a positive result negative. Any result that parses to zero becomes "0".
        /// For example, "-1.2.3" with both flags keeps "1.23" and returns "-1.23".
        /// </summary>
        public static string Fs_LOC_CHU(string b_chu, bool b_dau, bool b_tp)
        {
            string str = kytu.C_NVL(b_chu);
            string s = "";
            char[] charArray = str.ToCharArray();
            for (int index = 0; index < charArray.Length; ++index)
            {
                char ch = charArray[index];
                if ("0123456789".IndexOf(ch) > -1 || b_tp && ch == '.' && s.IndexOf('.') < 0)
                    s += ch.ToString();
            }
            if (s != "")
            {
                if (b_dau && str.IndexOf('-') > -1 && double.Parse(s) > 0.0)
                    s = "-" + s;
                if (double.Parse(s) == 0.0)
                    s = "0";
            }
            return s;
        }

        /// <summary>
        /// Input with no digits makes Fs_LOC_CHU return "", which double.Parse rejects with a
        /// FormatException.
        /// </summary>
        public static double Fd_LOC_CHU_SO(string b_chu, bool b_dau, bool b_tp)
        {
            return double.Parse(kytu.Fs_LOC_CHU(b_chu, b_dau, b_tp));
        }

        /// <summary>
        /// Splits the trimmed code into a non-digit prefix, the first run of digits and the
        /// remaining tail. It then adds one to the digits and keeps their width, so "AB009X" gives
        /// "AB010X" and "AB99" gives "AB100". With no digits, "1" is appended: "AB" gives "AB1".
        /// </summary>
        public static string Fs_HOI_SERI(string b_chu)
        {
            if (b_chu == "")
                return "";
            string str1 = b_chu.Trim();
            string str2 = "";
            string str3 = "";
            string str4 = "";
            // Whitespace-only input trims to empty here and yields "1".
            if (str1 == "")
                return "1";
            int index;
            for (index = 0; index < str1.Length; ++index)
            {
                string str5 = str1.Substring(index, 1);
                if ("0123456789".IndexOf(str5) > -1)
                    break;
                str2 += str5;
            }
            for (index = str2.Length; index < str1.Length; ++index)
            {
                string str5 = str1.Substring(index, 1);
                if ("0123456789".IndexOf(str5) < 0)
                    break;
                str3 += str5;
            }
            str4 = str1.Substring(str2.Length + str3.Length);
            if (str3 == "")
            {
                str3 = "1";
            }
            else
            {
                double num = double.Parse(str3) + 1.0;
                int length = str3.Length;
                str3 = num.ToString().Trim().PadLeft(length, '0');
            }
            return str2 + str3 + str4;
        }

        /// <summary>
        /// True when b_trong equals one comma-separated entry of b_ngoai, ignoring case. Entries
        /// are not trimmed, so "A, B" does not match "B".
        /// </summary>
        public static bool Fb_MA_MA(string b_ngoai, string b_trong)
        {
            b_ngoai = kytu.C_NVL(b_ngoai).ToUpper();
            b_trong = kytu.C_NVL(b_trong).ToUpper();
            if (b_ngoai == "" || b_trong == "")
                return false;
            foreach (string str in b_ngoai.Split(','))
            {
                if (str == b_trong)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same list walk, but matches when any entry contains b_trong.
        /// </summary>
        public static bool Fb_MA_LMA(string b_ngoai, string b_trong)
        {
            b_ngoai = kytu.C_NVL(b_ngoai).ToUpper();
            b_trong = kytu.C_NVL(b_trong).ToUpper();
            if (b_ngoai == "" || b_trong == "")
                return false;
            foreach (string str in b_ngoai.Split(','))
            {
                if (str.IndexOf(b_trong) > -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Matches when b_trong starts with an entry, so the list "AB,CD" matches "CDE".
        /// </summary>
        public static bool Fb_MA_BMA(string b_ngoai, string b_trong)
        {
            b_ngoai = kytu.C_NVL(b_ngoai).ToUpper();
            b_trong = kytu.C_NVL(b_trong).ToUpper();
            if (b_ngoai == "" || b_trong == "")
                return false;
            foreach (string str in b_ngoai.Split(','))
            {
                if (b_trong.IndexOf(str) == 0)
                    return true;
            }
            return false;
        }
    }
}
