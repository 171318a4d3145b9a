/*
 * Converts between three forms of a date: "dd/MM/yyyy" text, yyyyMMdd numbers and DateTime. It
 * does the same for months as "MM/yyyy" and yyyyMM, with 1 January 3000 (30000101, 300001)
 * standing for a blank or unreadable value, which turns back into a mask of spaces when formatted.
 * It also formats and parses grouped numbers, turns loosely typed objects into typed values and
 * quoted literal text, and spells amounts in Vietnamese words or unaccented capitals. It replaces
 * backslash-u escapes with Vietnamese letters and builds Code 128 barcode strings. The methods are
 * static and share no state, and many catch their own exceptions and return the sentinel or "0"
 * instead.
 */
using System;
using System.Text.RegularExpressions;

namespace Cthuvien
{
    public partial class chuyen
    {
        /// <summary>
        /// Swaps every format letter for a space, giving "  /  /    ", the mask that stands for an
        /// empty date.
        /// </summary>
        public static string CNG_TRANG()
        {
            string b_kq = "dd/MM/yyyy";
            b_kq = b_kq.Replace("d", " ");
            b_kq = b_kq.Replace("M", " ");
            b_kq = b_kq.Replace("y", " ");
            return b_kq;
        }
        public static string CNG_CSO(string b_ngay)
        {
            string b = "30000101";
            // When khac.Fb_NGAY_TRANG reports true for the input, the sentinel goes back without
            // any parsing.
            if (khac.Fb_NGAY_TRANG(b_ngay)) return b;
            try
            {
                // The substring offsets come from the format pattern (day 0, month 3, year 6), so
                // "25/12/2023" becomes "20231225"; a shorter input throws inside Substring and the
                // catch falls back to "30000101".
                string d_kq = "dd/MM/yyyy";
                int i_d = d_kq.IndexOf("d");
                int i_m = d_kq.IndexOf("M");
                int i_y = d_kq.IndexOf("y");
                b = b_ngay.Substring(i_y, 4) + b_ngay.Substring(i_m, 2) + b_ngay.Substring(i_d, 2);
            }
            catch { b = "30000101"; }
            return b;
        }
        public static int CNG_SO(string b_ngay)
        {
            // Any failure in the conversion, including digits that int.Parse refuses, ends as the
            // sentinel 30000101.
            int b = 30000101;
            try
            {
                b = int.Parse(CNG_CSO(b_ngay));
            }
            catch { b = 30000101; }
            return b;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static DateTime CNG_NG(string b_ngay)
        {
            // 1 January 3000 is both the failure result and the upper limit of what this method
            // returns.
            DateTime d_kq = new DateTime(3000, 1, 1), d_ngay = DateTime.Now;
            try
            {
                if (khac.Fb_NGAY_TRANG(b_ngay)) return d_kq;

                string d_f = "dd/MM/yyyy";
                int i_d = d_f.IndexOf("d");
                int i_m = d_f.IndexOf("M");
                int i_y = d_f.IndexOf("y");
                i_y = int.Parse(b_ngay.Substring(i_y, 4));
                i_m = int.Parse(b_ngay.Substring(i_m, 2));
                // Out-of-range parts are clamped rather than rejected: month 13 becomes 12, day 00
                // becomes 1, and day 31 in February 2023 becomes 28 through DaysInMonth.
                if (i_m < 1) i_m = 1; else if (i_m > 12) i_m = 12;
                i_d = int.Parse(b_ngay.Substring(i_d, 2));
                if (i_d < 1) i_d = 1; else
                {
                    // A year that int.Parse accepts but DateTime refuses, such as 0000, throws
                    // here and the catch returns the sentinel.
                    int i_dim = DateTime.DaysInMonth(i_y, i_m);
                    if (i_d > i_dim) i_d = i_dim;
                }

                d_ngay = new DateTime(i_y, i_m, i_d);                
                // Dates after the sentinel collapse to it, so "15/06/3005" comes back as 1 January
                // 3000.
                if (d_ngay > d_kq) return d_kq;
            }
            catch { return d_kq; }

            return d_ngay;
        }
        public static string NG_CNG(DateTime b_ngay)
        {
            // Years from 3000 on, the sentinel included, print as the blank mask instead of a
            // date.
            string d_kq = b_ngay.Year >= 3000 ? CNG_TRANG() : b_ngay.ToString("dd/MM/yyyy");
            return d_kq;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static string CSO_CNG(string b_so)
        {
            // The fallback goes through DateTime.ToString, where '/' takes the current culture's
            // date separator, while the success path below writes a literal '/'.
            string d_kq = new DateTime(3000, 1, 1).ToString("dd/MM/yyyy");
            try
            {
                if (b_so == null) return "";
                d_kq = "dd/MM/yyyy";
                // The digits are dropped into the pattern by position (yyyy from 0, MM from 4, dd
                // from 6), so "20231225" gives "25/12/2023"; fewer than eight characters throw and
                // yield the fallback, and null returns "" before any of this.
                d_kq = d_kq.Replace("dd", b_so.Substring(6, 2));
                d_kq = d_kq.Replace("MM", b_so.Substring(4, 2));
                d_kq = d_kq.Replace("yyyy", b_so.Substring(0, 4));
            }
            catch { d_kq = new DateTime(3000, 1, 1).ToString("dd/MM/yyyy"); }
            return d_kq;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static int NG_SO(DateTime d_ngay)
        {
            // Writes the date as yyyyMMdd and reads it back as an int, so 25 December 2023 gives
            // 20231225.
            int d_kq = int.Parse(d_ngay.ToString("yyyyMMdd"));
            return d_kq;
        }
        public static string SO_CNG(int b_so)
        {
            // Numbers from 30000000 up print as the blank mask; smaller ones need eight digits,
            // since 0 or 991231 makes CSO_CNG fail and return the sentinel date text.
            return b_so >= 30000000 ? CNG_TRANG() : CSO_CNG(b_so.ToString());
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static DateTime SO_NG(int b_so)
        {
            // Both the blank mask and a bad number end as 1 January 3000 in CNG_NG, either through
            // khac.Fb_NGAY_TRANG or because the spaces fail int.Parse.
            return CNG_NG(SO_CNG(b_so));
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static string CTH_TRANG()
        {
            // Month counterpart of CNG_TRANG, giving "  /    ".
            string b_kq = "MM/yyyy";
            b_kq = b_kq.Replace("M", " ");
            b_kq = b_kq.Replace("y", " ");
            return b_kq;
        }
        public static string CTH_CSO(string b_thang)
        {
            string b = "300001";
            if (khac.Fb_NGAY_TRANG(b_thang)) return b;
            try
            {
                string d_kq = "MM/yyyy";
                int i_m = d_kq.IndexOf("M");
                int i_y = d_kq.IndexOf("y");
                // Offsets from "MM/yyyy" are month 0 and year 3, so "12/2023" becomes "202312"; an
                // input too short for Substring falls back to "300001".
                b = b_thang.Substring(i_y, 4) + b_thang.Substring(i_m, 2);
            }
            catch { b = "300001"; }
            return b;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static int CTH_SO(string b_thang)
        {
            int b = 300001;
            try
            {
                b = int.Parse(CTH_CSO(b_thang));
            }
            catch { b = 300001; }
            return b;
        }
        //----------------/----------------/----------------/----------------/
        public static string NG_CTH(DateTime b_ngay)
        {
            // Years from 3000 on print as the blank month mask.
            string d_kq = b_ngay.Year >= 3000 ? CTH_TRANG() : b_ngay.ToString("MM/yyyy");
            return d_kq;
        }
        public static string CSO_CTH(string b_so)
        {
            string d_kq = new DateTime(3000, 1, 1).ToString("MM/yyyy");
            try
            {
                if (b_so == null) return "";
                d_kq = "MM/yyyy";
                // "202312" gives "12/2023"; fewer than six characters fall back to the
                // culture-formatted "01/3000", and null gives "".
                d_kq = d_kq.Replace("MM", b_so.Substring(4, 2));
                d_kq = d_kq.Replace("yyyy", b_so.Substring(0, 4));
            }
            catch { d_kq = new DateTime(3000, 1, 1).ToString("MM/yyyy"); }
            return d_kq;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static int TH_SO(DateTime b_ngay)
        {
            // 25 December 2023 gives 202312.
            int d_kq = int.Parse(b_ngay.ToString("yyyyMM"));
            return d_kq;
        }
        public static string SO_CTH(int b_so)
        {
            // The test runs the other way round from SO_CNG: only values below 300000 are
            // formatted, so the sentinel 300001 prints as the blank mask.
            return b_so < 300000 ? CSO_CTH(b_so.ToString()) : CTH_TRANG();
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static string SO_CSO(double b_so, int b_tp = 0)
        {
            string d_kq = "0";
            try
            {
                // Group separators every three digits and at least one integer digit, under the
                // current culture; b_tp adds up to that many optional decimals, so 1234567.891
                // with b_tp 2 gives "1,234,567.89" where the culture uses ',' and '.', and 0 gives
                // "0".
                string b_dinhdang = "###,###,###,###,###,##0".Replace(",", ",");
                if (b_tp > 0) b_dinhdang += "." + new string('#', b_tp);
                d_kq = b_so.ToString(b_dinhdang);
                d_kq.Replace('.', 'z');
                d_kq.Replace(",", ",");
                d_kq.Replace("z", ".");
                if (d_kq.Length == 0) d_kq = "0";
            }
            catch { d_kq = "0"; }
            return d_kq;
        }
        //----------------/----------------/
        public static string CH_CSO(string b_so, int b_tp = 0)
        {
            string d_kq = "0";
            try
            {
                // Parses under the current culture; text that double.Parse refuses, such as "",
                // returns "0".
                double a = double.Parse(b_so);
                d_kq = SO_CSO(a, b_tp);
            }
            catch { d_kq = "0"; }
            return d_kq;
        }
        //----------------/----------------/
        public static string CSO_CH(string b_chu)
        {
            string dchu = "";
            try
            {
                dchu = kytu.C_NVL(b_chu);
                // Removes ',' group separators from the kytu.C_NVL result, so "1,234.5" becomes
                // "1234.5"; leftovers that are only a sign or a point become "0" so that the text
                // still parses as a number.
                dchu = dchu.Replace(",", "");
                dchu = dchu.Replace(".", ".");
                if ((dchu.Length == 0) || (dchu == "-") || (dchu == ".") || (dchu == "-."))
                    dchu = "0";
            }
            catch { dchu = "0"; }
            return dchu;
        }
        public static double CSO_SO(string b_chu)
        {
            double d_kq = 0;
            try
            {
                // Anything the cleaned text cannot parse to ends as 0.
                d_kq = double.Parse(CSO_CH(b_chu));
            }
            catch { d_kq = 0; }
            return d_kq;
        }
        //----------------/----------------/
        public static int OBJ_I(object b_obj)
        {
            // null gives 0; other values go through ToString and kytu.C_NVL with "0" before
            // int.Parse, and there is no catch, so text that is not an integer throws to the
            // caller.
            return (b_obj == null) ? 0 : int.Parse(kytu.C_NVL(b_obj.ToString(), "0"));
        }
        public static double OBJ_N(object b_obj)
        {
            return (b_obj == null) ? 0 : double.Parse(kytu.C_NVL(b_obj.ToString(), "0"));
        }
        public static string OBJ_S(object b_obj)
        {
            return (b_obj == null) ? "" : kytu.C_NVL(b_obj.ToString());
        }
        public static object S_OBJ(string b_string)
        {
            return (object)b_string;
        }
        public static string OBJ_S(object b_obj, string b_out)
        {
            return (b_obj == null) ? b_out : kytu.C_NVL(b_obj.ToString(), b_out);
        }
        public static DateTime OBJ_D(object b_obj)
        {
            // null gives the 1 January 3000 sentinel; any other value that is not a DateTime
            // throws InvalidCastException on the cast, as a non-bool does in OBJ_B.
            return (b_obj == null) ? new DateTime(3000, 1, 1) : (DateTime)b_obj;
        }
        public static bool OBJ_B(object b_obj)
        {
            return (b_obj == null) ? false : (bool)b_obj;
        }
        /// <summary>
        /// Renders a value as literal text: DBNull as '', a DateTime quoted as dd-MMM-yyyy, a bool
        /// as true or false, a string in single quotes, and anything else as the number OBJ_N reads
        /// from it, so null gives "0".
        /// </summary>
        public static string OBJ_C(object b_obj)
        {
            string d_kq = "";
            if (b_obj is DBNull) d_kq = "''";
            else if (b_obj is DateTime) d_kq = "'" + OBJ_D(b_obj).ToString("dd-MMM-yyyy") + "'";
            else if (b_obj is bool) d_kq = OBJ_B(b_obj) ? "true" : "false";
            else if (b_obj is string)
            {
                d_kq = b_obj.ToString();
                // A leading N' is kept as a prefix and every other single quote is removed before
                // rewrapping, so "N'abc'" stays "N'abc'" and "O'Neil" becomes "'ONeil'".
                if ((d_kq.Length > 1) && (d_kq.Substring(0, 2) == "N'"))
                    d_kq = "N'" + d_kq.Substring(2).Replace("'", "") + "'";
                else
                {
                    d_kq = d_kq.Replace("'", "");
                    d_kq = "'" + d_kq + "'";
                }
            }
            else d_kq = OBJ_N(b_obj).ToString();
            return d_kq;
        }
        public static string OBJ_C(object b_obj, string b_gtri, string b_moi)
        {
            // Swaps one rendered result for another; passing "''" as b_gtri lets DBNull map to
            // whatever literal b_moi holds.
            string d_kq = OBJ_C(b_obj);
            if (d_kq == b_gtri) d_kq = b_moi;
            return d_kq;
        }
        public static object[] Fobj_OBJ(string[] a_goc)
        {
            // Each Fobj_OBJ overload boxes the elements one by one into a new object array of the
            // same length; a null array throws on Length.
            object[] a_kq = new object[a_goc.Length];
            for (int n = 0; n < a_goc.Length; n++) a_kq[n] = a_goc[n];
            return a_kq;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static object[] Fobj_OBJ(int[] a_goc)
        {
            object[] a_kq = new object[a_goc.Length];
            for (int n = 0; n < a_goc.Length; n++) a_kq[n] = a_goc[n];
            return a_kq;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static object[] Fobj_OBJ(double[] a_goc)
        {
            object[] a_kq = new object[a_goc.Length];
            for (int n = 0; n < a_goc.Length; n++) a_kq[n] = a_goc[n];
            return a_kq;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static object[] Fobj_OBJ(DateTime[] a_goc)
        {
            object[] a_kq = new object[a_goc.Length];
            for (int n = 0; n < a_goc.Length; n++) a_kq[n] = a_goc[n];
            return a_kq;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static object[] Fobj_OBJ(bool[] a_goc)
        {
            object[] a_kq = new object[a_goc.Length];
            for (int n = 0; n < a_goc.Length; n++) a_kq[n] = a_goc[n];
            return a_kq;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static string Fs_SO_CHU(string ma_nt, string so, string don_vi)
        {
            string kq = "";
            Double per_so_nguyen = 0, per_so_le = 0;
            string per_so_le_chu_str = "";
            // Either argument empty gives "".
            if (ma_nt.Equals("") || so.Equals(""))
            {
                kq = "";
            }
            else
            {

                // For "VND" the amount is rounded to whole units and spelled with " đồng"
                // appended; zero leaves the result "".
                if (ma_nt.Equals("VND"))
                {
                    if (Convert.ToDouble(so) != 0)
                    {
                        kq = Fs_SO_CHU(Math.Round(Convert.ToDouble(so), 0), "V") + " đồng";
                    }
                }
                else
                {
                    string per_so_in = so.Trim();
                    // Other codes split the text at the first '.', spelling the integer part, then
                    // ma_nt, then the fraction and don_vi; for example "12.5" with "USD" and
                    // "cents" gives "Mười hai USD Năm mươi cents".
                    int doi = (int)per_so_in.IndexOf(".");
                    int chieu_dai_so = (int)per_so_in.Length;

                    if (doi == -1)
                    {
                        // With no point, Fl_GIA_TRI keeps only the digits, so a leading '-' is
                        // dropped.
                        per_so_nguyen = Fl_GIA_TRI(per_so_in);
                        per_so_le = 0;
                    }
                    else
                    {
                        per_so_nguyen = (doi > 0) ? Convert.ToDouble(per_so_in.Substring(0, doi)) : 0;
                        per_so_le = (chieu_dai_so > doi + 1) ? Convert.ToDouble(per_so_in.Substring(doi + 1)) : 0;
                        // The integer-part words are prepared only when there is a point; a zero
                        // integer part spells as "", so "0.25" gives just "Hai mươi lăm" and
                        // don_vi, without ma_nt.
                        per_so_le_chu_str = Fs_SO_CHU(per_so_nguyen, "U");
                    }
                    if (per_so_le == 0)
                    {
                        // So tron
                        kq = Fs_SO_CHU(per_so_nguyen, "U") + " " + ma_nt;
                    }
                    else
                    {
                        // co phan le -> kiem tra phan thu 1 nam sau dau ,                            

                        if (Convert.ToDouble(per_so_in.Substring(doi + 1, 1)) == 0)
                        {
                            // A fraction whose first digit is 0 is spelled as its value, so ".05"
                            // reads as five.
                            kq = (per_so_le_chu_str.Length > 0) ? per_so_le_chu_str + " " + ma_nt + " " + Fs_SO_CHU(per_so_le, "U") + " " + don_vi : Fs_SO_CHU(per_so_le, "U") + " " + don_vi;
                        }
                        else if ((per_so_le > 0) && (per_so_le < 10))
                        {
                            // A single nonzero fraction digit is read as tens, so ".5" gets "
                            // mươi" and reads as fifty.
                            kq = (per_so_le_chu_str.Length > 0) ? per_so_le_chu_str + " " + ma_nt + " " + Fs_SO_CHU(per_so_le, "U") + " mươi " + don_vi : Fs_SO_CHU(per_so_le, "U") + " mươi " + don_vi;
                        }
                        else
                        {
                            // Two or more fraction digits are spelled as written, ".25" as
                            // twenty-five.
                            kq = (per_so_le_chu_str.Length > 0) ? per_so_le_chu_str + " " + ma_nt + " " + Fs_SO_CHU(per_so_le, "U") + " " + don_vi : Fs_SO_CHU(per_so_le, "U") + " " + don_vi;
                        }
                    }

                }

            }
            return kq;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static string Fs_SO_CHU(double so, string viet_anh)
        {
            string kq = "";
            // "A" selects the unaccented capital word lists; any other value, such as the "U" and
            // "V" passed above, selects the Vietnamese ones. Index k in a digit list holds the
            // word for k+1, with zero ("không") last at index 9.
            string[] so_chu_anh = { " MOT", " HAI", " BA", " BON", " NAM", " SAU", " BAY", " TAM", " CHIN", " KHONG" };
            string[] don_vi_anh = { " ", " NGAN", " TRIEU", " TI", " NGAN" };

            string[] so_chu_viet = { " một", " hai", " ba", " bốn", " năm", " sáu", " bảy", " tám", " chín", " không" };
            // Scale words by three-digit group: index 0 for units, then thousand, million,
            // billion, and a second thousand word for the group above billions.
            string[] don_vi_viet = { " ", " nghìn", " triệu", " tỉ", " ngàn" };

            // Groups go in from index 1, lowest first; since the scale lists end at index 4, five
            // groups (values below 10^15) is the most this method can spell.
            Double[] so_tung_doi = new Double[10];
            double so_ban_dau;
            double so_du;
            long so_doi;
            long so_chu_tran;
            long so_chu_chuc;
            long so_chu_don_vi;
            string bien_tam;
            string kq_tam = "";

            so_ban_dau = so;
            so_doi = 1;
            // Peels off three digits per pass with long division, so 1234005 fills groups 5, 234
            // and 1 and leaves so_doi at 4.
            while (so_ban_dau > 0)
            {
                so_du = so_ban_dau;
                so_ban_dau = (long)so_ban_dau / 1000;
                so_tung_doi[so_doi] = (so_du - (so_ban_dau * 1000));
                so_doi = so_doi + 1;
            }
            long i = so_doi - 1;
            // doidammoi marks the top group, the only one that never gets a leading "không trăm".
            long doidammoi = i;
            while (i > 0)
            {
                so_ban_dau = so_tung_doi[i];
                // Zero groups are skipped whole, scale word included, so 1000005 reads "Một triệu
                // không trăm năm".
                if (so_ban_dau > 0)
                {
                    so_chu_tran = (long)so_ban_dau / 100;
                    so_chu_chuc = (long)(so_ban_dau - (so_chu_tran * 100)) / 10;
                    so_chu_don_vi = (long)(so_ban_dau % 10);
                    bien_tam = so_chu_tran.ToString();
                    // Fl_GIA_TRI on a one-digit string returns that same digit.
                    so_chu_tran = Fl_GIA_TRI(bien_tam);
                    bien_tam = so_chu_chuc.ToString();
                    so_chu_chuc = Fl_GIA_TRI(bien_tam);
                    bien_tam = so_chu_don_vi.ToString();
                    so_chu_don_vi = Fl_GIA_TRI(bien_tam);
                    //settt tranh nhu 001 
                    if (so_chu_tran > 0)
                    {
                        if (viet_anh.Equals("A"))
                        {
                            kq_tam += so_chu_anh[so_chu_tran - 1] + " TRAM";
                        }
                        else
                        {
                            kq_tam += so_chu_viet[so_chu_tran - 1] + " trăm";
                        }

                    }
                    else
                    {
                        // settt neu tieep tuc co tram thi hien thi 0
                        if (i < doidammoi)
                        {
                            // Below the top group an empty hundreds place is spoken as zero
                            // hundred; so_chu_tran is set back to 0 afterwards, so the "linh" test
                            // below does not fire for such a group.
                            so_chu_tran = 10;
                            if (viet_anh.Equals("A"))
                            {
                                kq_tam += so_chu_anh[so_chu_tran - 1] + " TRAM";
                            }
                            else
                            {
                                kq_tam += so_chu_viet[so_chu_tran - 1] + " trăm";
                            }
                            so_chu_tran = 0;
                        }

                    }
                    // Tens above 1 use "mươi", and a tens digit of 1 gives "mười" with no digit
                    // word, so 234 gives "hai trăm ba mươi bốn" and 12 gives "mười hai".
                    if (so_chu_chuc > 1)
                    {
                        if (viet_anh.Equals("A"))
                        {
                            kq_tam += so_chu_anh[so_chu_chuc - 1] + " MUOI";
                        }
                        else
                        {
                            kq_tam += so_chu_viet[so_chu_chuc - 1] + " mươi";
                        }
                    }
                    else if (so_chu_chuc == 1)
                    {
                        if (viet_anh.Equals("A"))
                        {
                            kq_tam += " MUOI";
                        }
                        else
                        {
                            kq_tam += " mười";
                        }
                    }
                    else if (so_chu_chuc == 0)
                    {
                        // "linh" fills an empty tens place only between a nonzero hundreds digit
                        // and a nonzero unit, so 105 reads "một trăm linh năm".
                        if ((so_chu_tran > 0) && (so_chu_don_vi != 0))
                        {
                            if (viet_anh == "A")
                            {
                                kq_tam += " LINH";
                            }
                            else
                            {
                                kq_tam += " linh";
                            }
                        }

                    }
                    if ((so_chu_don_vi != 0) && (so_chu_don_vi != 5))
                    {
                        if (viet_anh == "A")
                        {
                            kq_tam += so_chu_anh[so_chu_don_vi - 1];
                        }
                        else
                        {
                            kq_tam += so_chu_viet[so_chu_don_vi - 1];
                        }
                    }
                    else if (so_chu_don_vi == 5)
                    {
                        // A unit 5 after a nonzero tens digit becomes "lăm", as in "mười lăm" for
                        // 15; otherwise it stays "năm".
                        if (so_chu_chuc != 0)
                        {
                            if (viet_anh.Equals("A"))
                            {
                                kq_tam += " LAM";
                            }
                            else
                            {
                                kq_tam += " lăm";
                            }
                        }
                        else
                        {
                            if (viet_anh.Equals("A"))
                            {
                                kq_tam += " NAM";
                            }
                            else
                            {
                                kq_tam += " năm";
                            }
                        }
                    }

                    // Every nonzero group ends with its scale word; for the units group that word
                    // is a single space, which the final Trim removes.
                    if (viet_anh.Equals("A"))
                    {
                        kq_tam += don_vi_anh[i - 1];
                    }
                    else
                    {
                        kq_tam += don_vi_viet[i - 1];
                    }

                }
                i = i - 1;
            }
            // Only the first letter is raised to upper case; 0 yields no groups and returns "".
            string so_bac_tam = kq_tam.Trim();
            if (so_bac_tam.Length > 0)
            {
                string so_bac_tam_dau = so_bac_tam.Substring(0, 1).ToUpper();
                string so_bac_tam_sau = so_bac_tam.Substring(1, (so_bac_tam.Length - 1));
                kq = so_bac_tam_dau + so_bac_tam_sau;
            }

            return kq;
        }
        //----------------/----------------/----------------/----------------/----------------/        
        public static long Fl_GIA_TRI(string value)
        {
            string number = string.Empty;
            // Concatenates every run of digits and ignores the rest, so "12.34" gives 1234 and
            // "-7" gives 7; text with no digits reaches Convert.ToInt64 as "" and throws
            // FormatException.
            System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(value, "\\d+");
            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                number += m.ToString();
            }
            return Convert.ToInt64(number);
        }
        public static string toUnicode(string b_string)
        {
            // Turns literal six-character escapes (a backslash, 'u' and four hex digits) into the
            // Vietnamese letters they name. Replace is ordinal and case-sensitive, so only
            // lowercase hex matches, and escapes not listed stay as they are.
            b_string = b_string.Replace("\\u00e1", "á");
            b_string = b_string.Replace("\\u00e0", "à");
            b_string = b_string.Replace("\\u1ea1", "ạ");
            b_string = b_string.Replace("\\u1ea3", "ả");
            b_string = b_string.Replace("\\u00e3", "ã");
            b_string = b_string.Replace("\\u1ea2", "Ả");
            b_string = b_string.Replace("\\u00c0", "À");
            b_string = b_string.Replace("\\u00c1", "Á");
            b_string = b_string.Replace("\\u00c3", "Ã");
            b_string = b_string.Replace("\\u1ea0", "Ạ");
            b_string = b_string.Replace("\\u0102", "Ă");
            b_string = b_string.Replace("\\u1eb0", "Ằ");
            b_string = b_string.Replace("\\u1eb6", "Ặ");
            b_string = b_string.Replace("\\u1eae", "Ắ");
            b_string = b_string.Replace("\\u1eb2", "Ẳ");
            b_string = b_string.Replace("\\u1eb4", "Ẵ");
            b_string = b_string.Replace("\\u00c2", "Â");
            b_string = b_string.Replace("\\u1ea4", "Ấ");
            b_string = b_string.Replace("\\u1eaa", "Ẫ");
            b_string = b_string.Replace("\\u1ea8", "Ẩ");
            b_string = b_string.Replace("\\u1ea6", "Ầ");
            b_string = b_string.Replace("\\u1eac", "Ậ");
            b_string = b_string.Replace("\\u1ea5", "ấ");
            b_string = b_string.Replace("\\u1eab", "ẫ");
            b_string = b_string.Replace("\\u00e2", "â");
            b_string = b_string.Replace("\\u1ea7", "ầ");
            b_string = b_string.Replace("\\u1ea9", "ẩ");
            b_string = b_string.Replace("\\u1ead", "ậ");
            b_string = b_string.Replace("\\u0103", "ă");
            b_string = b_string.Replace("\\u1eb1", "ằ");
            b_string = b_string.Replace("\\u1eb3", "ẳ");
            b_string = b_string.Replace("\\u1eaf", "ắ");
            b_string = b_string.Replace("\\u1eb5", "ẵ");
            b_string = b_string.Replace("\\u1eb7", "ặ");
            b_string = b_string.Replace("\\u00d4", "Ô");
            b_string = b_string.Replace("\\u1ed0", "Ố");
            b_string = b_string.Replace("\\u1ed2", "Ồ");
            b_string = b_string.Replace("\\u1ed4", "Ổ");
            b_string = b_string.Replace("\\u1ed8", "Ộ");
            b_string = b_string.Replace("\\u1ed6", "Ỗ");
            b_string = b_string.Replace("\\u00f4", "ô");
            b_string = b_string.Replace("\\u1ed1", "ố");
            b_string = b_string.Replace("\\u1ed5", "ổ");
            b_string = b_string.Replace("\\u1ed3", "ồ");
            b_string = b_string.Replace("\\u1ed7", "ỗ");
            b_string = b_string.Replace("\\u1ed9", "ộ");
            b_string = b_string.Replace("\\u01a0", "Ơ");
            b_string = b_string.Replace("\\u1edc", "Ờ");
            b_string = b_string.Replace("\\u1ede", "Ở");
            b_string = b_string.Replace("\\u1ee2", "Ợ");
            b_string = b_string.Replace("\\u1ee0", "Ỡ");
            b_string = b_string.Replace("\\u1eda", "Ớ");
            b_string = b_string.Replace("\\u01a1", "ơ");
            b_string = b_string.Replace("\\u1edd", "ờ");
            b_string = b_string.Replace("\\u1edf", "ở");
            b_string = b_string.Replace("\\u1ee3", "ợ");
            b_string = b_string.Replace("\\u1ee1", "ỡ");
            b_string = b_string.Replace("\\u1edb", "ớ");
            // The combining tone-mark escapes are deleted rather than converted, and the two
            // spacing-mark escapes after them become '`' and '~'.
            b_string = b_string.Replace("\\u0300", "");
            b_string = b_string.Replace("\\u0323", "");
            b_string = b_string.Replace("\\u0303", "");
            b_string = b_string.Replace("\\u0301", "");
            b_string = b_string.Replace("\\u0309", "");
            b_string = b_string.Replace("\\u02cb", "`");
            b_string = b_string.Replace("\\u02dc", "~");
            b_string = b_string.Replace("\\u00f3", "ó");
            b_string = b_string.Replace("\\u00f2", "ò");
            b_string = b_string.Replace("\\u1ecf", "ỏ");
            b_string = b_string.Replace("\\u1ecd", "ọ");
            b_string = b_string.Replace("\\u00f5", "õ");
            b_string = b_string.Replace("\\u00d2", "Ò");
            b_string = b_string.Replace("\\u1ece", "Ỏ");
            b_string = b_string.Replace("\\u00d3", "Ó");
            b_string = b_string.Replace("\\u1ecc", "Ọ");
            b_string = b_string.Replace("\\u00d5", "Õ");
            b_string = b_string.Replace("\\u01af", "Ư");
            b_string = b_string.Replace("\\u1eee", "Ữ");
            b_string = b_string.Replace("\\u1ee8", "Ứ");
            b_string = b_string.Replace("\\u1eea", "Ừ");
            b_string = b_string.Replace("\\u1ef0", "Ự");
            b_string = b_string.Replace("\\u1eec", "Ử");
            b_string = b_string.Replace("\\u01b0", "ư");
            b_string = b_string.Replace("\\u1eeb", "ừ");
            b_string = b_string.Replace("\\u1eed", "ử");
            b_string = b_string.Replace("\\u1ee9", "ứ");
            b_string = b_string.Replace("\\u1eef", "ữ");
            b_string = b_string.Replace("\\u1ef1", "ự");
            b_string = b_string.Replace("\\u1ee4", "Ụ");
            b_string = b_string.Replace("\\u0168", "Ũ");
            b_string = b_string.Replace("\\u00da", "Ú");
            b_string = b_string.Replace("\\u00d9", "Ù");
            b_string = b_string.Replace("\\u1ee6", "Ủ");
            b_string = b_string.Replace("\\u1ee5", "ụ");
            b_string = b_string.Replace("\\u00fa", "ú");
            b_string = b_string.Replace("\\u1ee7", "ủ");
            b_string = b_string.Replace("\\u0169", "ũ");
            b_string = b_string.Replace("\\u00f9", "ù");
            b_string = b_string.Replace("\\u00cc", "Ì");
            b_string = b_string.Replace("\\u1eca", "Ị");
            b_string = b_string.Replace("\\u00cd", "Í");
            b_string = b_string.Replace("\\u0128", "Ĩ");
            b_string = b_string.Replace("\\u1ec8", "Ỉ");
            b_string = b_string.Replace("\\u00ed", "í");
            b_string = b_string.Replace("\\u00ec", "ì");
            b_string = b_string.Replace("\\u1ecb", "ị");
            b_string = b_string.Replace("\\u1ec9", "ỉ");
            b_string = b_string.Replace("\\u0129", "ĩ");
            b_string = b_string.Replace("\\u1ef2", "Ỳ");
            b_string = b_string.Replace("\\u1ef6", "Ỷ");
            b_string = b_string.Replace("\\u00dd", "Ý");
            b_string = b_string.Replace("\\u1ef8", "Ỹ");
            b_string = b_string.Replace("\\u1ef4", "Ỵ");
            b_string = b_string.Replace("\\u1ef3", "ỳ");
            b_string = b_string.Replace("\\u1ef7", "ỷ");
            b_string = b_string.Replace("\\u00fd", "ý");
            b_string = b_string.Replace("\\u1ef9", "ỹ");
            b_string = b_string.Replace("\\u1ef5", "ỵ");
            b_string = b_string.Replace("\\u00ca", "Ê");
            b_string = b_string.Replace("\\u1ec0", "Ề");
            b_string = b_string.Replace("\\u1ec2", "Ể");
            b_string = b_string.Replace("\\u1ebe", "Ế");
            b_string = b_string.Replace("\\u1ec4", "Ễ");
            b_string = b_string.Replace("\\u1ec6", "Ệ");
            b_string = b_string.Replace("\\u00ea", "ê");
            b_string = b_string.Replace("\\u1ec1", "ề");
            b_string = b_string.Replace("\\u1ec3", "ể");
            b_string = b_string.Replace("\\u1ec7", "ệ");
            b_string = b_string.Replace("\\u1ebf", "ế");
            b_string = b_string.Replace("\\u1ec5", "ễ");
            b_string = b_string.Replace("\\u00c8", "È");
            b_string = b_string.Replace("\\u00c9", "É");
            b_string = b_string.Replace("\\u1eba", "Ẻ");
            b_string = b_string.Replace("\\u1ebc", "Ẽ");
            b_string = b_string.Replace("\\u1eb8", "Ẹ");
            b_string = b_string.Replace("\\u00e8", "è");
            b_string = b_string.Replace("\\u00e9", "é");
            b_string = b_string.Replace("\\u1ebb", "ẻ");
            b_string = b_string.Replace("\\u1ebd", "ẽ");
            b_string = b_string.Replace("\\u1eb9", "ẹ");
            b_string = b_string.Replace("\\u0110", "Đ");
            b_string = b_string.Replace("\\u0111", "đ");

            return b_string;
        }
        //----------------/----------------/----------------/----------------/----------------/
        public static string StringToBarcode(string value)
        {
            int _output_len, _input_len, _val_i, _checksum;
            bool flag_1 = true;
            bool flag_2 = true;
            string _output = string.Empty;

            // Returns "" for empty input or when any character lies outside printable ASCII
            // 32–126.
            if (value.Length <= 0)
            {
                return _output;
            }
            for (int j = 0; j < value.Length; j++)
            {
                _val_i = char.Parse(value.Substring(j, 1));
                if ((_val_i < 32) || (_val_i > 126))
                {
                    flag_2 = false;
                    break;
                }
            }
            if (!flag_2)
            {
                return _output;
            }

            _input_len = 0;
            // flag_1 true means character set B, one character per symbol; false means set C, two
            // digits per symbol. For example "AB1234" yields 'Ì', 'A', 'B', then 'Ç' once exactly
            // four digits remain, then ',' for 12 and 'B' for 34.
            while (_input_len < value.Length)
            {
                if (flag_1)
                {
                    // Switching to set C needs four digits at the start or when exactly four
                    // characters remain, and six anywhere else.
                    if ((_input_len == 0) || (_input_len + 4 == value.Length))
                    {
                        _output_len = 4;
                    }
                    else
                    {
                        _output_len = 6;
                    }
                    // IsNumber returns a negative value only when that many digits are present
                    // from _input_len onward.
                    _output_len = IsNumber(value, _input_len, _output_len);
                    if (_output_len < 0)
                    {
                        if (_input_len == 0)
                        {
                            // Under the mapping the checksum loop uses (minus 32 below 127, minus
                            // 100 above), 'Í' and 'Ì' carry symbol values 105 and 104, the set C
                            // and set B starts, and 'Ç' and 'È' carry 99 and 100, the switches to
                            // C and to B.
                            _output = 'Í'.ToString();
                        }
                        else
                        {
                            _output = _output + 'Ç';
                        }
                        flag_1 = false;
                    }
                    else
                    {
                        if (_input_len == 0)
                        {
                            _output = 'Ì'.ToString();
                        }
                    }
                }
                if (!flag_1)
                {
                    _output_len = 2;
                    _output_len = IsNumber(value, _input_len, _output_len);
                    if (_output_len < 0)
                    {
                        // A digit pair 00–99 becomes one character, shifted by 32 below 95 and by
                        // 100 above, so "12" becomes ','.
                        _val_i = int.Parse(value.Substring(_input_len, 2));
                        _val_i = (_val_i < 95) ? (_val_i + 32) : (_val_i + 100);
                        _output = _output + ((char)_val_i).ToString();
                        _input_len += 2;
                    }
                    else
                    {
                        // With fewer than two digits left the encoder switches back to B, and the
                        // same pass then emits the next character in B.
                        _output = _output + 'È';
                        flag_1 = true;
                    }
                }
                if (!flag_1)
                    continue;
                _output = _output + value.Substring(_input_len, 1);
                _input_len++;
            }
            //----
            _checksum = 0;
            for (int i = 0; i < _output.Length; i++)
            {
                _val_i = char.Parse(_output.Substring(i, 1));
                _val_i = (_val_i < 127) ? (_val_i - 32) : (_val_i - 100);
                // The start symbol's value seeds the sum, and each later symbol adds its value
                // times its position, reduced mod 103 as it goes; "ÌABÇ,B" comes to 102, which
                // maps to 'Ê' before the stop 'Î'.
                _checksum = (i == 0) ? _val_i : (_checksum + (i * _val_i)) % 103;
            }
            _checksum = (_checksum < 95) ? (_checksum + 32) : (_checksum + 100);
            _output = _output + ((char)_checksum).ToString() + 'Î';
            //----
            return _output;
        }

        private static int IsNumber(string InputValue, int CharPos, int MinCharPos)
        {
            // Checks MinCharPos characters from CharPos, last to first; it returns -1 when all are
            // digits, and 0 or more when one is not or the run would pass the end.
            MinCharPos--;
            if (CharPos + MinCharPos < InputValue.Length)
            {
                while (MinCharPos >= 0)
                {
                    if ((char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) < '0') || (char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) > '9'))
                    {
                        break;
                    }
                    MinCharPos--;
                }
            }
            return MinCharPos;

        }

        private static char checkSum128(string data, int startcode)
        {
            // Adds each character's value (code minus 32) times its 1-based position to the start
            // value, then maps the sum mod 103 back by adding 32.
            int I = startcode;
            for (int i = 0; i < data.Length; i++)
            {
                I += (i + 1) * ((byte)data[i] - 32);
            }
            return (char)((I % 103) + 32);
        }

        public static string EncodeToCode128(string text, char CodeABC)
        {
            char stop = 'Î';

            // 'Ë', 'Ì' and 'Í' start sets A, B and C; subtracting 100 gives 103, 104 and 105, the
            // start values that seed the checksum, and any letter other than 'A' or 'C' selects B.
            char SetCode = 'Ë';
            switch (CodeABC)
            {
                case 'A':
                    SetCode = 'Ë';
                    break;
                case 'C':
                    SetCode = 'Í';
                    break;
                default:
                    SetCode = 'Ì';
                    break;
            }

            char checksum = checkSum128(text, (byte)SetCode - 100);
            // text goes in unchanged between the start symbol and the checksum, so it must already
            // consist of the characters the chosen set expects.
            return SetCode + text + "" + checksum + stop;
        }


    }
}
