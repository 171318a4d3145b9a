using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
    public partial class chuyen
        {
  	    /// <summary>
  	    /// The pattern with its letters turned into spaces, "  /  /    ", shown for the year-3000
  	    /// sentinel.
  	    /// </summary>
  	    public static string CNG_TRANG()
        {
            string cm_ngday = "dd/MM/yyyy";
            cm_ngday = cm_ngday.Replace("d", " ");
            cm_ngday = cm_ngday.Replace("M", " ");
            cm_ngday = cm_ngday.Replace("y", " ");
            return cm_ngday;
        }
        /// <summary>
        /// Takes the date parts of "dd/MM/yyyy" text by fixed position, so "25/12/2023" gives
        /// "20231225". Nothing checks that they are digits; DisplayDateToInt falls back to 30000101
        /// when they don't parse. Text shorter than 10 characters gives "30000101".
        /// </summary>
        public static string DisplayDateToKey(string b_ngay)
        // chuyen dd/mm/yyyy sang yyyymmdd
        {
            string lc_ngay = "30000101";
            if (ValidationHelpers.Fb_NGAY_TRANG(b_ngay)) return lc_ngay;
            try {
                string cm_ngday = "dd/MM/yyyy";
                // The positions come from the pattern (day 0, month 3, year 6), so changing the
                // pattern moves them.
                int li_d = cm_ngday.IndexOf("d"); int li_m = cm_ngday.IndexOf("M"); int li_y = cm_ngday.IndexOf("y");
                lc_ngay = b_ngay.Substring(li_y, 4) + b_ngay.Substring(li_m, 2) + b_ngay.Substring(li_d, 2);
            }
            catch {
                lc_ngay = "30000101";
                }
            return lc_ngay;
        }
	    public static int DisplayDateToInt(string b_ngay)
        { // ngay chuoi dd/mm/yyyy --> so
            int ln_ngay = 30000101;
            try {
                ln_ngay = int.Parse(DisplayDateToKey(b_ngay));
                }
            catch {
                ln_ngay = 30000101;
                }
            return ln_ngay;
        }
	    /// <summary>
	    /// Past the ValidationHelpers.Fb_NGAY_TRANG check, out-of-range parts are clamped, not
	    /// rejected: "31/02/2024" gives 29 Feb 2024 and "00/13/2023" gives 1 Dec 2023. Text that
	    /// fails to parse gives 1 Jan 3000.
	    /// </summary>
	    public static DateTime DisplayDateToDateTime(string b_ngay)
        { // ngay chuoi dd/mm/yyyy --> datetime
            DateTime ld_ngay = new DateTime(3000, 1, 1);
            DateTime cm_ngay = DateTime.Now;
            try {
                if (ValidationHelpers.Fb_NGAY_TRANG(b_ngay)) return ld_ngay;
                string cm_ngday = "dd/MM/yyyy";
                int li_d = cm_ngday.IndexOf("d"); int li_m = cm_ngday.IndexOf("M"); int li_y = cm_ngday.IndexOf("y");
                li_y = int.Parse(b_ngay.Substring(li_y, 4));  
                li_m = int.Parse(b_ngay.Substring(li_m, 2));
                if (li_m < 1) li_m = 1; else if (li_m > 12) li_m = 12;
                li_d = int.Parse(b_ngay.Substring(li_d, 2));
                if (li_d < 1) li_d = 1; else { int li_sn = DateTime.DaysInMonth(li_y, li_m); if (li_d > li_sn) li_d = li_sn; }
                cm_ngay = new DateTime(li_y, li_m, li_d);
                // Later dates fold to the sentinel, so 1 Jan 3000 is the largest value returned.
                if (cm_ngay > ld_ngay) return ld_ngay;
                }
            catch {
                return ld_ngay;
                }
            return cm_ngay;
        }
        public static string DateToDisplay(DateTime b_ngay)
        { // datetime --> ngay chuoi dd/mm/yyyy
            // Years 3000 and later show as the blank mask. In a .NET custom format "/" stands for
            // the culture's date separator.
            string lc_ngay = (b_ngay.Year >= 3000) ? CNG_TRANG(): b_ngay.ToString("dd/MM/yyyy");
            return lc_ngay;
        }
        /// <summary>
        /// "20231225" gives "25/12/2023". null gives "", a key shorter than 8 characters gives the
        /// year-3000 text, and characters past the eighth are ignored.
        /// </summary>
        public static string KeyToDisplayDate(string b_so)
        {
            string lc_ngay = new DateTime(3000, 1, 1).ToString("dd/MM/yyyy");
            try {
                if (b_so == null) return "";
                lc_ngay = "dd/MM/yyyy";
                lc_ngay = lc_ngay.Replace("dd", (b_so.Substring(6, 2)));
                lc_ngay = lc_ngay.Replace("MM", (b_so.Substring(4, 2)));
                lc_ngay = lc_ngay.Replace("yyyy", (b_so.Substring(0, 4)));
            }
            catch {
                lc_ngay = new DateTime(3000, 1, 1).ToString("dd/MM/yyyy");
                }
            return lc_ngay;
        }
        public static int DateToInt(DateTime d_ngay)
        {
            int ln_ngay = int.Parse(d_ngay.ToString("yyyyMMdd"));
            return ln_ngay;
        }
        public static string IntToDisplayDate(int b_so)
        {
            // Values of 30000000 and above, including 30000101, show as the blank mask. Values
            // with fewer than eight digits, such as 0, get KeyToDisplayDate's year-3000 text
            // instead.
            return (b_so < 30000000) ? KeyToDisplayDate(b_so.ToString()) : CNG_TRANG();
        }
        public static DateTime IntToDateTime(int b_so)
        {
            // The sentinel passes through the blank mask, whose spaces fail int.Parse, and comes
            // back as 1 Jan 3000.
            return DisplayDateToDateTime(IntToDisplayDate(b_so));
        }
   	    public  static string CTH_TRANG()
        {
            string cm_ngday = "MM/yyyy";
            cm_ngday = cm_ngday.Replace("M", " "); cm_ngday = cm_ngday.Replace("y", " ");
            return cm_ngday;
        }
	    /// <summary>
	    /// "07/2024" gives "202407". Failure gives "300001".
	    /// </summary>
	    public static string MonthDisplayToKey(string b_thang)
        {
            string lc_ngay = "300001";
            if (ValidationHelpers.Fb_NGAY_TRANG(b_thang)) return lc_ngay;
            try {
                string cm_ngday = "MM/yyyy";
                int li_m = cm_ngday.IndexOf("M"); int li_y = cm_ngday.IndexOf("y");
                lc_ngay = b_thang.Substring(li_y, 4) + b_thang.Substring(li_m, 2);
                }
            catch {
                lc_ngay = "300001";
                }
            return lc_ngay;
        }
	    public static int MonthDisplayToInt(string b_thang)
        {
            int ln_ngay = 300001;
            try {
                ln_ngay = int.Parse(MonthDisplayToKey(b_thang));
                }
            catch {
                ln_ngay = 300001;
                }
            return ln_ngay;
        }
        public static string DateToMonthDisplay(DateTime b_ngay)
        {   
            string lc_ngay = (b_ngay.Year >= 3000) ? CTH_TRANG(): b_ngay.ToString("MM/yyyy");
            return lc_ngay;
        }
        /// <summary>
        /// "202407" gives "07/2024". Needs at least 6 characters; the day digits of a full key are
        /// ignored.
        /// </summary>
        public static string KeyToMonthDisplay(string b_so)
        {
            string lc_ngay = new DateTime(3000, 1, 1).ToString("MM/yyyy");
            try {
                if (b_so == null) return "";
                lc_ngay = "MM/yyyy";
                lc_ngay = lc_ngay.Replace("MM", (b_so.Substring(4, 2)));
                lc_ngay = lc_ngay.Replace("yyyy", (b_so.Substring(0, 4)) );
                }
            catch {
                lc_ngay = new DateTime(3000, 1, 1).ToString("MM/yyyy");
                }
            return lc_ngay;
        }
        public static int DateToMonthInt(DateTime b_ngay)
        {
            int ln_ngay = int.Parse(b_ngay.ToString("yyyyMM"));
            return ln_ngay;
        }
        public static string IntToMonthDisplay(int b_so)
        {
            // Values of 300000 and above, including 300001, show as the blank mask "  /    ".
            return (b_so < 300000) ? KeyToMonthDisplay(b_so.ToString()) : CTH_TRANG();
        }
	    /// <summary>
	    /// Groups digits in threes and allows up to b_tp optional decimals, dropping trailing
	    /// zeros. A b_tp of zero or less gives a whole number. Zero prints "0" because of the last
	    /// placeholder.
	    /// </summary>
	    public static string FormatNumber(double b_so,int b_tp)
        { // double --> "" nhom nghin, thap phan b_tp
            string lc_ngay = "0";
            try {
            	string cm_ngday = "###,###,###,###,###,##0".Replace(",", ",");
                if (b_tp > 0) cm_ngday = cm_ngday + "." + new String('#', b_tp);
                lc_ngay = b_so.ToString(cm_ngday);
                lc_ngay.Replace('.', 'z');  lc_ngay.Replace(",", ","); lc_ngay.Replace("z", ".");
                if (lc_ngay.Length == 0) lc_ngay = "0";
            }
            catch {
                lc_ngay = "0";
                }
            return lc_ngay;
        }
	    public static string TextToFormattedNumber(string b_so, int b_tp)
        { // string b_so --> 'so'
            string lc_ngay = "0";
            try {
                double ln_so = double.Parse(b_so);
                lc_ngay = FormatNumber(ln_so, b_tp);
                }
            catch {
                lc_ngay = "0";
                }
            return lc_ngay;
        }
        /// <summary>
        /// Removes commas and turns an empty result, "-", "." or "-." into "0": "1,234.50" gives
        /// "1234.50".
        /// </summary>
        public static string NumberTextClean(string b_chu)
        { // string numberish --> 'so'
            string lc_ngay = "";
            try {
                lc_ngay = TextHelpers.TrimOrEmpty(b_chu);
                lc_ngay = lc_ngay.Replace(",", ""); lc_ngay = lc_ngay.Replace(".", ".");
                if (lc_ngay.Length == 0 || lc_ngay == "-" || lc_ngay == "." || lc_ngay == "-.") lc_ngay = "0";
                }
            catch {
                lc_ngay = "0";
                }
            return lc_ngay;
        }
        /// <summary>
        /// Text that double.Parse still rejects gives 0.
        /// </summary>
        public static double TextToNumber(string b_chu)
        { // string numberish -> double
            double ln_so;
            try {
                ln_so = double.Parse(NumberTextClean(b_chu));
                }
            catch {
                ln_so = 0;
                }
            return ln_so;
        }
        /// <summary>
        /// null gives 0, but int.Parse is not guarded, so text such as "1.5" throws.
        /// </summary>
        public static int OBJ_I(object b_obj) { return (b_obj == null) ? 0 : int.Parse(TextHelpers.TrimOrDefault(b_obj.ToString(), "0")); }
        public static double OBJ_N(object b_obj) { return (b_obj == null) ? 0 : double.Parse(TextHelpers.TrimOrDefault(b_obj.ToString(), "0")); }
        public static string OBJ_S(object b_obj) { return (b_obj == null) ? "" : TextHelpers.TrimOrEmpty(b_obj.ToString()); }
        public static object S_OBJ(string b_string)
        {
            return (object)b_string;
        }
        public static string OBJ_S(object b_obj, string b_out)
        { // object->string, + cu the ket qua tra ve
            return (b_obj == null) ? b_out : TextHelpers.TrimOrDefault(b_obj.ToString(), b_out);
        }
        /// <summary>
        /// null gives the 1 Jan 3000 sentinel. Any other value that is not a DateTime, DBNull
        /// included, fails the cast and throws.
        /// </summary>
        public static DateTime OBJ_D(object b_obj) { return (b_obj == null) ? new DateTime(3000, 1, 1) : (DateTime)b_obj;    }
        public static bool OBJ_B(object b_obj) { return (b_obj == null) ? false : (bool)b_obj; }
        /// <summary>
        /// Builds a quoted literal for query text. DBNull gives '', a DateTime gives something like
        /// '25-Dec-2023' with the month name taken from the current culture, and a bool gives bare
        /// true or false. Strings lose every single quote before being wrapped, and a leading N' is
        /// kept: "N'O'Hara" gives N'OHara'. null is not DBNull, so it ends in OBJ_N and gives "0".
        /// </summary>
        public static string OBJ_C(object b_obj)
        {
            string lc_chuoi = "";
            if (b_obj is DBNull)  lc_chuoi = "''";
            else if (b_obj is DateTime) lc_chuoi = "'" + OBJ_D(b_obj).ToString("dd-MMM-yyyy") + "'";
            else if (b_obj is bool) lc_chuoi = (OBJ_B(b_obj) ? "true" : "false");
            else if (b_obj is string) {
                lc_chuoi = b_obj.ToString();
                // The length test keeps Substring(0, 2) from throwing on one-character strings.
                if (lc_chuoi.Length > 1 && lc_chuoi.Substring(0, 2) == "N'")
                    lc_chuoi = "N'" + lc_chuoi.Substring(2).Replace("'", "") + "'";
                else {
                    lc_chuoi = lc_chuoi.Replace("'", "");
                    lc_chuoi = "'" + lc_chuoi + "'";
                    }
                }
            else lc_chuoi = OBJ_N(b_obj).ToString();
            return lc_chuoi;
        }
	    /// <summary>
	    /// Returns b_moi when the literal equals b_gtri exactly. With b_gtri "''", both DBNull and
	    /// an empty string match.
	    /// </summary>
	    public static string OBJ_C(object b_obj,string b_gtri,string b_moi)
        {
            string lc_chuoi = OBJ_C(b_obj);
            if (lc_chuoi == b_gtri) lc_chuoi = b_moi;
            return lc_chuoi;
        }
        /// <summary>
        /// Boxes each element into a new array of the same length; a null array throws.
        /// </summary>
        public static object[] Fobj_OBJ(string[] a_goc)
        { // object[] tu string[]
            object[] ao_ngang = new object[a_goc.Length];
            for (int li_i = 0; li_i < a_goc.Length; li_i++) ao_ngang[li_i] = a_goc[li_i];
            return ao_ngang;
        }
        public static object[] Fobj_OBJ(int[] a_goc)
        { // object[] tu int[]
            object[] ao_ngang = new object[a_goc.Length];
            for (int li_i = 0; li_i < a_goc.Length; li_i++) ao_ngang[li_i] = a_goc[li_i];
            return ao_ngang;
        }
        public static object[] Fobj_OBJ(double[] a_goc)
        { // object[] tu double[]
            object[] ao_ngang = new object[a_goc.Length];
            for (int li_i = 0; li_i < a_goc.Length; li_i++) ao_ngang[li_i] = a_goc[li_i];
            return ao_ngang;
        }
        public static object[] Fobj_OBJ(DateTime[] a_goc)
        { // object[] tu DateTime[]
            object[] ao_ngang = new object[a_goc.Length];
            for (int li_i = 0; li_i < a_goc.Length; li_i++) ao_ngang[li_i] = a_goc[li_i];
            return ao_ngang;
        }
        public static object[] Fobj_OBJ(bool[] a_goc)
        { // object[] tu bool[]
            object[] ao_ngang = new object[a_goc.Length];
            for (int li_i = 0; li_i < a_goc.Length; li_i++) ao_ngang[li_i] = a_goc[li_i];
            return ao_ngang;
        }
        /// <summary>
        /// Spells an amount with its currency. An empty ma_nt or so gives "". "VND" is rounded to a
        /// whole number and followed by "đồng", and zero gives "". Other codes split at the first
        /// '.': the integer part is read, then ma_nt, then the fraction digits read as one number,
        /// then don_vi.
        /// </summary>
        public static string NumberToWordsWithCurrency(string ma_nt, string so, string don_vi)
        {
            string lc_chu = "",lc_thap_phan="";
            Double ln_so=0, ln_tien_le=0;
            if (ma_nt.Equals("") || so.Equals(""))
            {
                lc_chu = "";
                return lc_chu;
            }
            if (ma_nt.Equals("VND"))
            {
                // Math.Round rounds halves to even, so "2.5" reads "Hai đồng".
                if (Convert.ToDouble(so) == 0)
                    lc_chu = "";
                else
                    lc_chu = NumberToWords(Math.Round(Convert.ToDouble(so), 0), "V") + " đồng";
                return lc_chu;
            }
            string ls_so = so.Trim();
            int li_vt_cham = ls_so.IndexOf(".");            
            int ln_do_dai = ls_so.Length;
            if (li_vt_cham == -1)
            {
                // All digits are joined, so separators are ignored: "1,200" reads as 1200.
                ln_so = ExtractDigitsAsLong(ls_so);
                ln_tien_le = 0;
            }
            else
            {
                ln_so = (li_vt_cham > 0) ? Convert.ToDouble(ls_so.Substring(0, li_vt_cham)) : 0;
                ln_tien_le = (ln_do_dai > (li_vt_cham + 1)) ? Convert.ToDouble(ls_so.Substring(li_vt_cham + 1)) : 0;
                lc_thap_phan = NumberToWords(ln_so, "U");
            }
            // A zero fraction ("12.00") gives only the integer part and ma_nt. The checks must
            // stay in this order. A leading 0 ("12.05") reads the rest as written. A single digit
            // ("12.5") is read as tens with "mươi". Anything else ("12.50") is read as written.
            if (ln_tien_le == 0)
            {
                lc_chu = NumberToWords(ln_so, "U") + " " + ma_nt;
            }
            else if (Convert.ToDouble(ls_so.Substring(li_vt_cham + 1, 1)) == 0)
            {
                // When the integer part reads as empty (".05", "0.05"), only the fraction and
                // don_vi are returned.
                lc_chu = (lc_thap_phan.Length > 0) ? lc_thap_phan + " " + ma_nt + " " + NumberToWords(ln_tien_le, "U") + " " + don_vi : NumberToWords(ln_tien_le, "U") + " " + don_vi;
            }
            else if (ln_tien_le > 0 && ln_tien_le < 10)
            {
                lc_chu = (lc_thap_phan.Length > 0) ? lc_thap_phan + " " + ma_nt + " " + NumberToWords(ln_tien_le, "U") + " mươi " + don_vi : NumberToWords(ln_tien_le, "U") + " mươi " + don_vi;
            }
            else
            {
                lc_chu = (lc_thap_phan.Length > 0) ? lc_thap_phan + " " + ma_nt + " " + NumberToWords(ln_tien_le, "U") + " " + don_vi : NumberToWords(ln_tien_le, "U") + " " + don_vi;
            }
            return lc_chu;
        }
        /// <summary>
        /// Reads a number as Vietnamese words in thousand groups. viet_anh "A" picks the unaccented
        /// upper-case lists, and any other value, such as "V" or "U", the accented ones. Values of
        /// 0 or below give "" and fractions are dropped. 105 gives "Một trăm linh năm" and 2015
        /// gives "Hai nghìn không trăm mười lăm".
        /// </summary>
        public static string NumberToWords(double so, string viet_anh)
        {
            string ket_qua = "";
            string[] doc_so_A = new string[] { " MOT", " HAI", " BA", " BON", " NAM", " SAU", " BAY", " TAM", " CHIN", " KHONG" };
            string[] hang_A = new string[] { " ", " NGAN", " TRIEU", " TI", " NGAN" };
            
            string[] doc_so_V = new string[] {" một", " hai", " ba", " bốn", " năm", " sáu", " bảy", " tám", " chín", " không" };
            // Indexed by group number minus 1, so at most five groups are named, which means
            // values below 10^15.
            string[] hang_V = new string[] { " ", " nghìn", " triệu", " tỉ", " ngàn" };
            double[] ls_tien_le = new double[10];
            double ld_ngang;
            double ld_cu = 0; long li_sn, li_ng, li_ch, li_ix;
            long li_yn = 0;
            string ls_ngang = "", ls_doc_tapso = "";
            ld_ngang = so;
            li_sn = 1;
            // Splits from the low end: slot 1 holds units and slot 2 thousands, so 2015 gives 15
            // and 2.
            while (ld_ngang > 0)
            {
                ld_cu = ld_ngang;
                ld_ngang = (long)ld_ngang / 1000L;
                ls_tien_le[li_sn] = ld_cu - (ld_ngang * 1000.0);
                li_sn++;
            }
            long li_sm = li_sn - 1;
            long ln_sm_goc = li_sm;
            while (li_sm > 0)
            {
                ld_ngang = ls_tien_le[li_sm];
                // A zero group adds neither words nor a scale word, so 1000000 reads "Một triệu".
                if (ld_ngang > 0)
                {
                    li_ng = (long)ld_ngang / 100;
                    li_ch = (long)(ld_ngang - (li_ng * 100) ) / 10;
                    li_yn = (long)(ld_ngang % 10);
                    ls_ngang = li_ng.ToString();
                    li_ng = ExtractDigitsAsLong(ls_ngang);
                    ls_ngang = li_ch.ToString();
                    li_ch = ExtractDigitsAsLong(ls_ngang);
                    ls_ngang = li_yn.ToString();
                    li_yn = ExtractDigitsAsLong(ls_ngang);
                    if (li_ng > 0)
                    {
                        if (viet_anh.Equals("A"))
                        {
                            ls_doc_tapso = ls_doc_tapso + doc_so_A[li_ng - 1] + " TRAM";
                        }
                        else
                        {
                            ls_doc_tapso = ls_doc_tapso + doc_so_V[li_ng - 1] + " trăm";
                        }
                    }
                    else
                    {
                        // An empty hundreds digit inside the number is still read as "không trăm",
                        // but the leading group skips it.
                        if (li_sm < ln_sm_goc)
                        {
                            li_ng = 10;
                            if (viet_anh.Equals("A"))
                            {
                                ls_doc_tapso = ls_doc_tapso + doc_so_A[li_ng - 1] + " TRAM";
                            }
                            else
                            {
                                ls_doc_tapso = ls_doc_tapso + doc_so_V[li_ng - 1] + " trăm";
                            }
                            li_ng = 0;
                        }
                    }
                    if (li_ch > 1)
                    {
                        if (viet_anh.Equals("A"))
                        {
                            ls_doc_tapso = ls_doc_tapso + doc_so_A[li_ch - 1] + " MUOI";
                        }
                        else
                        {
                            ls_doc_tapso = ls_doc_tapso + doc_so_V[li_ch - 1] + " mươi";
                        }
                    }
                    else if (li_ch == 1)
                    {
                        // A tens digit of 1 reads "mười", with no number word before it.
                        if (viet_anh.Equals("A"))
                        {
                            ls_doc_tapso = ls_doc_tapso + " MUOI";
                        }
                        else
                        {
                            ls_doc_tapso = ls_doc_tapso + " mười";
                        }
                    }
                    else if (li_ch == 0)
                    {
                        // "linh" joins a hundreds digit to a lone unit digit when the tens digit
                        // is 0, as in 105.
                        if (li_ng > 0 && li_yn != 0)
                        {
                            if (viet_anh.Equals("A"))
                            {
                                ls_doc_tapso = ls_doc_tapso + " LINH";
                            }
                            else
                            {
                                ls_doc_tapso = ls_doc_tapso + " linh";
                            }
                        }
                    }
                    if (li_yn != 0 && li_yn != 5)
                    {
                        if (viet_anh.Equals("A"))
                        {
                            ls_doc_tapso = ls_doc_tapso + doc_so_A[li_yn - 1];
                        }
                        else
                        {
                            ls_doc_tapso = ls_doc_tapso + doc_so_V[li_yn - 1];
                        }
                    }
                    else if (li_yn == 5)
                    {
                        // After a tens word, 5 reads "lăm" ("mười lăm", "hai mươi lăm"); without
                        // one it stays "năm".
                        if (li_ch != 0)
                        {
                            if (viet_anh.Equals("A"))
                            {
                                ls_doc_tapso = ls_doc_tapso + " LAM";
                            }
                            else
                            {
                                ls_doc_tapso = ls_doc_tapso + " lăm";
                            }
                        }
                        else
                        {
                            if (viet_anh.Equals("A"))
                            {
                                ls_doc_tapso = ls_doc_tapso + " NAM";
                            }
                            else
                            {
                                ls_doc_tapso = ls_doc_tapso + " năm";
                            }
                        }
                    }
                    
                    if (viet_anh.Equals("A"))
                    {
                        ls_doc_tapso = ls_doc_tapso + hang_A[li_sm - 1];
                    }
                    else
                    {
                        ls_doc_tapso = ls_doc_tapso + hang_V[li_sm - 1];
                    }
                }
                li_sm--;
            }
            string ls_doc_string = ls_doc_tapso.Trim();
            if (ls_doc_string.Length>0)
            {
                // Only the first letter is upper-cased; the rest keep their case.
                string ls_tung_chu = ls_doc_string.Substring(0, 1).ToUpper();
                string ls_ghep_chu = ls_doc_string.Substring(1, (ls_doc_string.Length - 1));
                ket_qua = ls_tung_chu + ls_ghep_chu;
            }            
            return ket_qua;
        }
        /// <summary>
        /// Joins every digit run, so "1,234" gives 1234 and "-5" gives 5. Text with no digits
        /// leaves an empty string, which Convert.ToInt64 rejects with an exception.
        /// </summary>
        public static Int64 ExtractDigitsAsLong(string value)
        {
            string result = string.Empty;
            System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(value, @"\d+");
            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                result += match.ToString();
            }
            return Convert.ToInt64(result);
        }

       
        public static string toUnicode(string b_string)
        {
            // A
            b_string = b_string.Replace(@"\u00e1", "á"); b_string = b_string.Replace(@"\u00e0", "à");b_string = b_string.Replace(@"\u1ea1", "ạ");
            b_string = b_string.Replace(@"\u1ea3", "ả");b_string = b_string.Replace(@"\u00e3", "ã"); 
            b_string = b_string.Replace(@"\u1ea2", "Ả"); b_string = b_string.Replace(@"\u00c0", "À");b_string = b_string.Replace(@"\u00c1", "Á");b_string = b_string.Replace(@"\u00c3", "Ã"); 
            b_string = b_string.Replace(@"\u1ea0", "Ạ");
            b_string = b_string.Replace(@"\u0102", "Ă");b_string = b_string.Replace(@"\u1eb0", "Ằ");b_string = b_string.Replace(@"\u1eb6", "Ặ");b_string = b_string.Replace(@"\u1eae", "Ắ"); 
            b_string = b_string.Replace(@"\u1eb2", "Ẳ");b_string = b_string.Replace(@"\u1eb4", "Ẵ");            
            b_string = b_string.Replace(@"\u00c2", "Â");
            b_string = b_string.Replace(@"\u1ea4", "Ấ");b_string = b_string.Replace(@"\u1eaa", "Ẫ");b_string = b_string.Replace(@"\u1ea8", "Ẩ");b_string = b_string.Replace(@"\u1ea6", "Ầ");b_string = b_string.Replace(@"\u1eac", "Ậ");b_string = b_string.Replace(@"\u1ea5", "ấ");b_string = b_string.Replace(@"\u1eab", "ẫ");
            b_string = b_string.Replace(@"\u00e2", "â");b_string = b_string.Replace(@"\u1ea7", "ầ");b_string = b_string.Replace(@"\u1ea9", "ẩ");b_string = b_string.Replace(@"\u1ead", "ậ");            
            b_string = b_string.Replace(@"\u0103", "ă");b_string = b_string.Replace(@"\u1eb1", "ằ");b_string = b_string.Replace(@"\u1eb3", "ẳ");b_string = b_string.Replace(@"\u1eaf", "ắ");b_string = b_string.Replace(@"\u1eb5", "ẵ");
            b_string = b_string.Replace(@"\u1eb5", "ặ");b_string = b_string.Replace(@"\u1eb7", "ặ");
            // O
            b_string = b_string.Replace(@"\u00d4", "Ô");b_string = b_string.Replace(@"\u1ed0", "Ố");b_string = b_string.Replace(@"\u1ed2", "Ồ");b_string = b_string.Replace(@"\u1ed4", "Ổ");b_string = b_string.Replace(@"\u1ed8", "Ộ");b_string = b_string.Replace(@"\u1ed6", "Ỗ");
            b_string = b_string.Replace(@"\u00f4", "ô");b_string = b_string.Replace(@"\u1ed1", "ố");b_string = b_string.Replace(@"\u1ed5", "ổ");b_string = b_string.Replace(@"\u1ed3", "ồ");b_string = b_string.Replace(@"\u1ed7", "ỗ");b_string = b_string.Replace(@"\u1ed9", "ộ");
            b_string = b_string.Replace(@"\u01a0", "Ơ");b_string = b_string.Replace(@"\u1edc", "Ờ");b_string = b_string.Replace(@"\u1ede", "Ở");b_string = b_string.Replace(@"\u1ee2", "Ợ");b_string = b_string.Replace(@"\u1ee0", "Ỡ");b_string = b_string.Replace(@"\u1eda", "Ớ");
            b_string = b_string.Replace(@"\u01a1", "ơ"); b_string = b_string.Replace(@"\u1edd", "ờ");b_string = b_string.Replace(@"\u1edf", "ở");b_string = b_string.Replace(@"\u1ee3", "ợ");b_string = b_string.Replace(@"\u1ee1", "ỡ");b_string = b_string.Replace(@"\u1edb", "ớ");
            // Combining marks are removed rather than attached to the letter before them; the two
            // spacing accents become ` and ~.
            b_string = b_string.Replace(@"\u0300", "");b_string = b_string.Replace(@"\u0323", "");b_string = b_string.Replace(@"\u0303", "");b_string = b_string.Replace(@"\u0301", "");
            b_string = b_string.Replace(@"\u0309", "");b_string = b_string.Replace(@"\u02cb", "`");b_string = b_string.Replace(@"\u02dc", "~");
            // O
            b_string = b_string.Replace(@"\u00f3", "ó");b_string = b_string.Replace(@"\u00f2", "ò");b_string = b_string.Replace(@"\u1ecf", "ỏ");b_string = b_string.Replace(@"\u1ecd", "ọ");b_string = b_string.Replace(@"\u00f5", "õ");
            b_string = b_string.Replace(@"\u00d2", "Ò");b_string = b_string.Replace(@"\u1ece", "Ỏ");
            b_string = b_string.Replace(@"\u00d3", "Ó");b_string = b_string.Replace(@"\u1ecc", "Ọ");b_string = b_string.Replace(@"\u00d5", "Õ");
            // U
            b_string = b_string.Replace(@"\u01af", "Ư");b_string = b_string.Replace(@"\u1eee", "Ữ");b_string = b_string.Replace(@"\u1ee8", "Ứ");b_string = b_string.Replace(@"\u1eea", "Ừ");b_string = b_string.Replace(@"\u1ef0", "Ự");b_string = b_string.Replace(@"\u1eec", "Ử");
            b_string = b_string.Replace(@"\u01b0", "ư");b_string = b_string.Replace(@"\u1eeb", "ừ");b_string = b_string.Replace(@"\u1eed", "ử");b_string = b_string.Replace(@"\u1ee9", "ứ");b_string = b_string.Replace(@"\u1eef", "ữ");b_string = b_string.Replace(@"\u1ef1", "ự");
            b_string = b_string.Replace(@"\u1ee4", "Ụ");b_string = b_string.Replace(@"\u0168", "Ũ");
            b_string = b_string.Replace(@"\u00da", "Ú");b_string = b_string.Replace(@"\u00d9", "Ù");b_string = b_string.Replace(@"\u1ee6", "Ủ");
            b_string = b_string.Replace(@"\u1ee5", "ụ");b_string = b_string.Replace(@"\u00fa", "ú");b_string = b_string.Replace(@"\u1ee7", "ủ");
            b_string = b_string.Replace(@"\u0169", "ũ");b_string = b_string.Replace(@"\u00f9", "ù");
            // I
            b_string = b_string.Replace(@"\u00cc", "Ì");b_string = b_string.Replace(@"\u1eca", "Ị");b_string = b_string.Replace(@"\u00cd", "Í");b_string = b_string.Replace(@"\u0128", "Ĩ");b_string = b_string.Replace(@"\u1ec8", "Ỉ");
            b_string = b_string.Replace(@"\u00ed", "í");b_string = b_string.Replace(@"\u00ec", "ì");b_string = b_string.Replace(@"\u1ecb", "ị");b_string = b_string.Replace(@"\u1ec9", "ỉ");b_string = b_string.Replace(@"\u0129", "ĩ");
            // Y
            b_string = b_string.Replace(@"\u1ef2", "Ỳ");b_string = b_string.Replace(@"\u1ef6", "Ỷ");b_string = b_string.Replace(@"\u00dd", "Ý");
            b_string = b_string.Replace(@"\u1ef8", "Ỹ");b_string = b_string.Replace(@"\u1ef4", "Ỵ");b_string = b_string.Replace(@"\u1ef3", "ỳ");b_string = b_string.Replace(@"\u1ef7", "ỷ");
            b_string = b_string.Replace(@"\u00fd", "ý");b_string = b_string.Replace(@"\u1ef9", "ỹ");b_string = b_string.Replace(@"\u1ef5", "ỵ");
             // E
            b_string = b_string.Replace(@"\u00ca", "Ê");b_string = b_string.Replace(@"\u1ec0", "Ề");b_string = b_string.Replace(@"\u1ec2", "Ể");b_string = b_string.Replace(@"\u1ebe", "Ế");b_string = b_string.Replace(@"\u1ec4", "Ễ"); 
            b_string = b_string.Replace(@"\u1ec6", "Ệ");b_string = b_string.Replace(@"\u00ea", "ê");b_string = b_string.Replace(@"\u1ec1", "ề");b_string = b_string.Replace(@"\u1ec3", "ể");
            b_string = b_string.Replace(@"\u1ec7", "ệ");b_string = b_string.Replace(@"\u1ebf", "ế");b_string = b_string.Replace(@"\u1ec5", "ễ");
            b_string = b_string.Replace(@"\u00c8", "È");b_string = b_string.Replace(@"\u00c9", "É");b_string = b_string.Replace(@"\u1eba", "Ẻ");b_string = b_string.Replace(@"\u1ebc", "Ẽ");b_string = b_string.Replace(@"\u1eb8", "Ẹ");
            b_string = b_string.Replace(@"\u00e8", "è");b_string = b_string.Replace(@"\u00e9", "é");b_string = b_string.Replace(@"\u1ebb", "ẻ");b_string = b_string.Replace(@"\u1ebd", "ẽ");b_string = b_string.Replace(@"\u1eb9", "ẹ");
            // Dd
            b_string = b_string.Replace(@"\u0110", "Đ");b_string = b_string.Replace(@"\u0111", "đ");
            return b_string;
            }

        /// <summary>
        /// Builds Code 128 font text: a start character, the encoded data, a checksum character and
        /// the stop character 'Î'. Empty input, or any character outside 32..126, gives an empty
        /// result. Example: "1234" gives "Í,B", then checksum 'r', then 'Î'.
        /// </summary>
        public static string StringToBarcode(string value)
        {
            int x, count, checksumValue;
            bool isNumber = true;
            bool fncFound = true;
            string fnc1 = string.Empty;
            
            int value2;
            if (value.Length > 0)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    value2 = (char.Parse(value.Substring(i, 1)));
                    if (value2 < 32 || value2 > 126)
                    {
                        fncFound = false;
                        break;
                    }
                }
                if (fncFound)
                {
                    x = 0;
                    while (x < value.Length)
                    {
                        if (isNumber)
                        {
                            // At the start, or when exactly four characters remain, four digits
                            // are enough to switch to pairs. Elsewhere six are needed.
                            if (x == 0 || (x + 4) == value.Length)
                                count = 4;
                            else
                                count = 6;
                            // A negative result means every one of the count characters from x is
                            // a digit.
                            count = IsNumber(value, x, count);
                            if (count < 0)
                            {
                                if (x == 0)
                                {
                                    // A leading digit run starts with 'Í' (205), the start
                                    // character EncodeToCode128 uses for 'C', and the digits are
                                    // then written in pairs.
                                    fnc1 = ((char)205).ToString();
                                }
                                else
                                {
                                    // A digit run in the middle of the text: 'Ç' switches the
                                    // following characters to digit pairs.
                                    fnc1 += "Ç";
                                }
                                isNumber = false;
                            }
                            else
                            {
                                if (x == 0)
                                {
                                    // Otherwise the text starts with 'Ì' (204), the start
                                    // EncodeToCode128 uses by default, and characters are written
                                    // one by one.
                                    fnc1 = Convert.ToChar(204).ToString();
                                }
                            }
                        }
                        if (!isNumber)
                        {
                            count = 2;
                            count = IsNumber(value, x, count);
                            if (count < 0)
                            {
                                value2 = int.Parse(value.Substring(x, 2));
                                // Pairs 00..94 become the character 32 higher and pairs 95..99 the
                                // character 100 higher, so "12" becomes ','.
                                value2 = (value2 < 95) ? (value2 + 32) : (value2 + 100);
                                fnc1 += ((char)value2).ToString();
                                x = x + 2;
                            }
                            else
                            {
                                // Fewer than two digits are left, so 'È' switches back to single
                                // characters, and the block below writes the next one.
                                fnc1 += "È";
                                isNumber = true;
                            }
                        }
                        if (isNumber)
                        {
                            fnc1 += value.Substring(x, 1);
                            x++;
                        }
                    }
                    checksumValue = 0;
                    for (int i = 0; i < fnc1.Length; i++)
                    {
                        value2 = (char.Parse(fnc1.Substring(i, 1)));
                        // Reverses the mapping used for pairs, turning each character back into
                        // its symbol value. 'Í' gives 105.
                        value2 = (value2 < 127) ? (value2 - 32) : (value2 - 100);
                        // The start value has weight 1 and each later symbol is weighted by its
                        // position, modulo 103. For "Í,B": (105 + 12) mod 103 = 14, then 14 + 2*34
                        // = 82, written as 'r'.
                        if (i == 0)
                            checksumValue = value2;
                        else
                            checksumValue = (checksumValue + ((i) * value2)) % 103;
                    }
                    checksumValue = (checksumValue < 95) ? (checksumValue + 32) : (checksumValue + 100);
                    fnc1 += ((char)checksumValue).ToString() + "Î";  // Ki tu Stop dau cuoi BARCODE
                }
            }
            return fnc1;
        }

        /// <summary>
        /// Checks MinCharPos characters from CharPos, last one first. Returns -1 only when all of
        /// them are 0..9. Otherwise it returns 0 or more, which includes the case where fewer than
        /// MinCharPos characters remain.
        /// </summary>
        private static int IsNumber(string InputValue, int CharPos, int MinCharPos)
        {
            MinCharPos--;
            if ((CharPos + (MinCharPos)) < InputValue.Length)
            {
                while (MinCharPos >= 0)
                {
                    if (char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) < 48 || char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) > 57)
                    {
                        break;
                    }
                    MinCharPos--;
                }
            }            return MinCharPos;
        }        

	    /// <summary>
	    /// Each data character counts as its code minus 32, times its 1-based position, added to
	    /// the start value, modulo 103.
	    /// </summary>
	    private static char checkSum128 (string data,int startcode)
        {
            int i,chksum;
            chksum = startcode;
            for (i = 0; i < data.Length; i++) {
                chksum += ((i + 1)*((byte)data[i]-32)); // shift by 32
            }
            chksum %= 103;
            return (char)(chksum + 32); // shift back
            }
        
	    /// <summary>
	    /// text goes in unchanged between the start, checksum and stop characters, so for 'C' it
	    /// must already hold pair characters. Any CodeABC other than 'C' or 'A' uses 'Ì'.
	    /// </summary>
	    public static string EncodeToCode128(string text,char CodeABC)
        {
            char CodeStart;
            switch (CodeABC)
            {
                case 'C': CodeStart = 'Í'; break;
                case 'A': CodeStart = 'Ë'; break;
                default: CodeStart = 'Ì'; break;
            }
            char startcode = CodeStart;
            // The start character minus 100 gives its symbol value: 'Í' 105, 'Ë' 103, 'Ì' 104.
            char checksum = checkSum128(text,(byte)startcode-100);
            return startcode.ToString() + text + checksum.ToString() + 'Î';
        }
    }
}
