/*
 * Shared helpers for the Windows Forms screens: column type codes, rounding, date helpers, message
 * lookup from an XML file, checks on the custom input controls, and default formatting of
 * Infragistics editors. Checks come in two forms: P_MA_LOI and P_NGAY_LOI throw a message from
 * Fs_LOI, while the matching *_KTRA wrappers catch it and report it through form2.P_LOI. In these
 * checks a control whose Name is entirely upper-case counts as required, a true b_nh suppresses
 * the required error, and a control is examined only when its nhap flag or b_nh is set. The
 * P_format overloads set a height of 23 and type-specific masks, alignment and starting text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;


using DevComponents.DotNetBar.Controls;


namespace Cthuvien

{
	public class khac
	{
        /// <summary>
        /// Any character other than the four upper-case codes, including lower-case letters, falls
        /// back to string.
        /// </summary>
        public static Type F_KIEU(char b_kieu)
        {
            switch (b_kieu)
            {
                case 'D':
                    return typeof(DateTime);
                case 'N':
                    return typeof(Double);
                case 'I':
                    return typeof(Int32);
                case 'B':
                    return typeof(Boolean);

                default:
                    return typeof(string);
            }

        }

        /// <summary>
        /// Returns the character at zero-based position b_tt, so 0 gives "a" and 2 gives "c";
        /// positions outside 0 to 13 throw ArgumentOutOfRangeException.
        /// </summary>
        public static string Fs_abc(int b_tt)
        {
            return "abcdefghigklmn".Substring(b_tt, 1);
        }

        /// <summary>
        /// Scales by 10^b_tp, nudges the value 0.001 away from zero, rounds to a whole number, then
        /// scales back. Example: 2.345 with b_tp 2 becomes about 234.5, then 234.501, then 235,
        /// giving 2.35. A negative b_tp rounds to tens: 1234 with b_tp -1 becomes 123.4, then 123,
        /// then 1230.
        /// </summary>
        public static double ROUNDN(double b_so, int b_tp)
        {
            // Zero returns early, so it is never nudged to 0.001 and rounded.
            if (b_so == 0)
                return 0;
            else
            {
                double r = b_so;
                double d = Math.Pow(10, b_tp);
                if (b_tp != 0)
                    r *= d;
                if (b_so > 0)
                    r += 0.001;
                else
                    r -= 0.001;
                r = Math.Round(r,0);
              
                if (b_so != 0 && b_tp != 0)
                    r /= d;
                return r;
            }
        }

        /// <summary>
        /// Also true for a masked value holding only slashes and spaces, such as "  /  /    ".
        /// </summary>
        public static Boolean Fb_NGAY_TRANG(string b_ngay)
        {
            return b_ngay == null || b_ngay.Replace("/", "").Trim() == "";
        }

        /// <summary>
        /// Parses with chuyen.CNG_NG, adds one calendar year and formats with NG_CNG; AddYears
        /// turns 29 February into 28 February when the next year is not a leap year.
        /// </summary>
        public static string Fs_NGAY_NAM(string b_ngay)
        {
            DateTime d = chuyen.CNG_NG(b_ngay).AddYears(1);
            return chuyen.NG_CNG(d);
        }

        public static string Fs_ID(Control b_ctr)
        {
            return b_ctr.Name;
        }

        /// <summary>
        /// Loads aptbao.xml from the startup folder on every call and reads the attribute named
        /// b_ma_loi from the first config/errors node. A missing file, node or attribute is
        /// swallowed and yields "", so callers then throw an exception with an empty message.
        /// </summary>
        public static string Fs_LOI(string b_ma_loi)
        {
            string s_kq = "";
            XmlDocument XmlDoc = new XmlDocument();

            try
            {
                XmlDoc.Load(Application.StartupPath + "\\aptbao.xml");
                foreach (XmlNode node in XmlDoc.SelectNodes("config/errors"))
                {
                    s_kq = node.Attributes[b_ma_loi].Value;
                    break;
                }
            }
            catch
            { }
            return s_kq;
        }

        /// <summary>
        /// Same lookup as Fs_LOI, but reads from the config/messages node.
        /// </summary>
        public static string Fs_TBAO(string b_ma)
        {
            string s_kq = "";
            XmlDocument XmlDoc = new XmlDocument();
            try
            {
                XmlDoc.Load(Application.StartupPath + "\\aptbao.xml");
                foreach (XmlNode node in XmlDoc.SelectNodes("config/messages"))
                {

                    s_kq = node.Attributes[b_ma].Value;
                    break;
                }
            }
            catch
            { }
            return s_kq;
        }

        /// <summary>
        /// Checks a ma control and throws on failure: empty text in a required field, text not
        /// allowed by lke, or, only when b_nh is true, a code missing from the table named in ktra.
        /// When kieu_chu is set, the text is upper-cased before the checks.
        /// </summary>
        public static void P_MA_LOI(ma b_ma, bool b_nh)
        {
            
            if (!b_ma.nhap && !b_nh)
                return;
            b_ma.Text = kytu.C_NVL(b_ma.Text);

            
            if (b_ma.Text == "")
            {
                if (b_ma.Name == b_ma.Name.ToUpper())
                {
                    if (!b_nh)
                        throw new Exception(Fs_LOI("LOI_PHAI_NHAP"));
                }
            }
            else
            {
                if (b_ma.kieu_chu)
                    b_ma.Text = b_ma.Text.ToUpper();
                
                if (kytu.C_NVL(b_ma.lke) != "")

                {

                    if (kytu.Fb_MA_MA(b_ma.lke, b_ma.Text) == false)
                        throw new Exception(Fs_LOI("LOI_KIEU_LKE"));
                }

                if (b_ma.ktra == "")
                {
                    return;
                }
                if (b_nh == false)
                    return;
                // ktra has the form "table,keycolumn" or "table,keycolumn,field". For example,
                // "T,ma,ten" builds where "ma=" and, when gchu is set, fetches ten for the entered
                // code, cuts it to 100 characters and writes it into the control named gchu.
                // Otherwise the code must exist in the table.
                string[] arr_ktra = b_ma.ktra.Split(',');
                if (arr_ktra.Length < 2)
                    return;
                string tbang = arr_ktra[0];
                string where = arr_ktra[1] + "=";
                // A set gchu with only two ktra parts falls through to the existence check below.
                if (b_ma.gchu != "" && arr_ktra.Length>2)
                {
                    string truong = arr_ktra[2];
                    string s_kq = chuyen.OBJ_S(lenh.Fobj_TRA(tbang, truong, where, b_ma.Text));
                    if (s_kq.Length > 100) s_kq = s_kq.Substring(0, 100);
                    form2.P_GTRI_TEXT(form2.Fc_FORM(b_ma), b_ma.gchu, s_kq);
                }
                else if (lenh.Fi_KTRA(tbang, where, b_ma.Text) == 0)
                {
                    throw new Exception(Fs_LOI("LOI_MA_CHUA_DKY"));
                }
            }

        }

        /// <summary>
        /// Reports through form2.P_LOI instead of throwing; e.ToString() passes the stack trace
        /// along with the message.
        /// </summary>
        public static void P_MA_KTRA(ma b_ma, bool b_nh)
        {

            try
            {

                P_MA_LOI(b_ma, b_nh);
            }
            catch (Exception e)
            {
                form2.P_LOI(form2.Fc_FORM(b_ma), b_ma.ten, e.ToString());
            }
        }

        public static void P_KIEU_KTRA(kieu b_nhap, bool b_nh)
        {
        }

        public static void P_DR_NHAP_KTRA(DR_nhap b_nhap, bool b_nh)
        {
        }

        public static void P_DR_NHAP_KTRA(DR_nhapE b_nhap, bool b_nh)
        {
        }

        public static void P_DR_NHAPW_KTRA(DR_nhapW b_nhap, bool b_nh)
        {
        }

        /// <summary>
        /// Only checks that a required field is filled, and moves focus back to the control after
        /// reporting.
        /// </summary>
        public static void P_ND_KTRA(nd b_nhap, bool b_nh)
        {
            try
            {
                if (b_nhap.nhap || b_nh)
                {
                    b_nhap.Text = kytu.C_NVL(b_nhap.Text);
                    if (b_nhap.Text == "")
                    {
                        if (b_nhap.Name == b_nhap.Name.ToUpper())
                        {
                            if (b_nh == false)
                                throw new Exception(Fs_LOI("LOI_PHAI_NHAP"));
                        }

                    }
                }
            }
            catch (Exception e)
            {
                form2.P_LOI(form2.Fc_FORM(b_nhap), b_nhap.ten + " ", e.ToString());
                b_nhap.Focus();
            }
        }

        /// <summary>
        /// lke is a ';' list of allowed values: empty text is replaced by the first entry, then the
        /// text must match an entry exactly. If gchu and cthich are both set, the cthich entry at
        /// the same index goes into control gchu on b_f. Example: lke "A;B;C", cthich "x;y": text
        /// "B" writes "y", and text "C" writes nothing because index 2 is past the list.
        /// </summary>
        public static void P_NHOM_KTRA(Control b_f,nhom b_nhom, bool b_nh)
        {
            try
            {
                if (b_nhom.nhap || b_nh)
                {
                    b_nhom.Text = kytu.C_NVL(b_nhom.Text);
                    if (b_nhom.lke == "") return ;
                    string[] arr_lke = b_nhom.lke.Split(';');
                    int r_n = -1;

                    if (b_nhom.Text == "")
                        b_nhom.Text = arr_lke[0];
                    for (int i = 0; i < arr_lke.Length; i++)
                    {
                        if (arr_lke[i] == b_nhom.Text)
                        {
                            r_n = i;
                            break;
                        }
                    }
                    if (r_n < 0)
                        throw new Exception(Fs_LOI("LOI_KIEU_LKE"));
                    if (b_nhom.gchu == "" || b_nhom.cthich == "") return;
                    string[] arr_cthich = b_nhom.cthich.Split(';');
                    if (r_n < arr_cthich.Length)
                        form2.P_GTRI_TEXT(b_f, b_nhom.gchu, arr_cthich[r_n]);
                }
            }
            catch (Exception e)
            {
                form2.P_LOI(form2.Fc_FORM(b_nhom), b_nhom.ten, e.ToString());
            }
        }

        /// <summary>
        /// A value that CSO_SO reads as 0 counts as empty, so a required numeric field cannot hold
        /// zero when b_nh is false.
        /// </summary>
        public static void P_SO_KTRA(so b_so, bool b_nh)
        {
            try
            {
                if (b_so.nhap || b_nh)
                {
                    if (b_so.Name == b_so.Name.ToUpper() && b_nh==false && chuyen.CSO_SO(b_so.Text) == 0)
                        throw new Exception(Fs_LOI("LOI_PHAI_NHAP"));
                }
            }
            catch (Exception e)
            {
                form2.P_LOI(form2.Fc_FORM(b_so), b_so.ten, e.ToString());
            }
        }

        /// <summary>
        /// Checks an MM/yyyy value: length 7, a slash at position 2, digits elsewhere, month 1 to
        /// 12 and year 1900 to 3000. A year of 3000 in a required field counts as not entered, and
        /// month digits 13 fail with LOI_KIEU_THANG.
        /// </summary>
        public static void P_THANG_KTRA(thang b_tb_thang, bool b_nh)
        {
            try
            {
                if (b_tb_thang.nhap || b_nh)
                {
                    string s = b_tb_thang.Text;
                    if (khac.Fb_NGAY_TRANG(s))
                    {
                        if (b_nh == false)
                        {
                            if(b_tb_thang.Name == b_tb_thang.Name.ToUpper())
                            throw new Exception(Fs_LOI("LOI_PHAI_NHAP"));
                        }
                    }
                    else
                    {
                        if (s.Length != "MM/yyyy".Length)
                            throw new Exception(Fs_LOI("LOI_KIEU_THANG"));
                        for (int i = 0; i < "MM/yyyy".Length; i++)
                        {
                            string ch = s.Substring(i, 1);
                            if ("MM/yyyy".Substring(i, 1) == "/")
                            {
                                if (ch != "/")
                                    throw new Exception(Fs_LOI("LOI_KIEU_THANG"));
                            }
                            else
                            {
                                if ("0123456789".IndexOf(ch) == -1)
                                    throw new Exception(Fs_LOI("LOI_KIEU_THANG"));
                            }
                        }
                        // In the pattern "M" is first found at 0 and "y" at 3, so the month is
                        // read from positions 0 to 1 and the year from positions 3 to 6.
                        int m = Int32.Parse(s.Substring("MM/yyyy".IndexOf("M"), 2));
                        if (m < 1 || m > 12)
                            throw new Exception(Fs_LOI("LOI_KIEU_THANG"));
                        int y = Int32.Parse(s.Substring("MM/yyyy".IndexOf("y"), 4));
                        if (y < 1900 || y > 3000)
                            throw new Exception(Fs_LOI("LOI_KIEU_NAM"));

                        if (b_tb_thang.Name == b_tb_thang.Name.ToUpper() && b_nh==false && y == 3000)
                            throw new Exception(Fs_LOI("LOI_PHAI_NHAP"));
                    }
                }
            }
            catch (Exception e)
            {
                form2.P_LOI(form2.Fc_FORM(b_tb_thang), b_tb_thang.ten, e.ToString());
            }
        }

        /// <summary>
        /// Same scheme for dd/MM/yyyy, with the day at 0, month at 3 and year at 6. Month and year
        /// are checked before the day, so DaysInMonth always gets valid arguments. The day is
        /// checked only when kieu_date is "C"; otherwise a 31 in February passes.
        /// </summary>
        public static void P_NGAY_LOI(ngay b_tb_ngay, bool b_nh)
        {
            if (b_tb_ngay.nhap || b_nh)
            {

                string s = b_tb_ngay.Text;
                if (khac.Fb_NGAY_TRANG(s))
                {
                    if (b_nh == false)
                    {
                        if(b_tb_ngay.Name==b_tb_ngay.Name.ToUpper())
                        throw new Exception(Fs_LOI("LOI_PHAI_NHAP"));
                    }
                    
                }
                else
                {
                    if (s.Length != "dd/MM/yyyy".Length)
                        throw new Exception(Fs_LOI("LOI_KIEU_NGAY"));
                    for (int i = 0; i < "dd/MM/yyyy".Length; i++)
                    {
                        string ch = s.Substring(i, 1);
                        if ("dd/MM/yyyy".Substring(i, 1) == "/")
                        {
                            if (ch != "/")
                                throw new Exception(Fs_LOI("LOI_KIEU_NGAY"));
                        }
                        else
                        {
                            if ("0123456789".IndexOf(ch) == -1)
                                throw new Exception(Fs_LOI("LOI_KIEU_NGAY"));
                        }
                    }
                    int m = Int32.Parse(s.Substring("dd/MM/yyyy".IndexOf("M"), 2));
                    if (m < 1 || m > 12)
                        throw new Exception(Fs_LOI("LOI_KIEU_THANG"));
                    int y = Int32.Parse(s.Substring("dd/MM/yyyy".IndexOf("y"), 4));
                    if (y < 1900 || y > 3000)
                        throw new Exception(Fs_LOI("LOI_KIEU_NAM"));
                    if (b_tb_ngay.Name == b_tb_ngay.Name.ToUpper() && b_nh==false && y == 3000)
                        throw new Exception(Fs_LOI("LOI_PHAI_NHAP"));
                    if (b_tb_ngay.kieu_date.ToString() == "C")
                    { 
                        int d = Int32.Parse(s.Substring("dd/MM/yyyy".IndexOf("d"), 2));
                    if (d == 0 || d > DateTime.DaysInMonth(y, m))
                            throw new Exception(Fs_LOI("LOI_KIEU_NGAY"));
                    }
                }
            }
        }

        /// <summary>
        /// Wraps P_NGAY_LOI and reports any failure against the control's ten instead of throwing.
        /// </summary>
        public static void P_NGAY_KTRA(ngay b_tb_ngay, bool b_nh)
        {
            try
            {
                P_NGAY_LOI(b_tb_ngay, b_nh);
            }
            catch (Exception e)
            {
                form2.P_LOI(form2.Fc_FORM(b_tb_ngay), b_tb_ngay.ten, e.ToString());
            }
        }

        /// <summary>
        /// nd and nhan controls are formatted only when ktc is "C", and then only their height
        /// changes. kieu and nhom get centred text, Tag 0 and, as Text, the first lke entry up to
        /// '-', e.g. "A-Alpha;B-Beta" gives "A". ma controls get upper-case input and centred blue
        /// text.
        /// </summary>
        public static void P_format(UltraTextEditor ctr)
        {
            if (ctr is nd && ((nd)ctr).ktc != "C")
                return;
            if (ctr is nhan && ((nhan)ctr).ktc != "C")
                return;
            if (ctr is kieu)
            {
                kieu nhap = (kieu)ctr;
                Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                appearance.TextHAlignAsString = "Center";
                nhap.Appearance = appearance;
                nhap.Text = nhap.lke.Split(';')[0].Split('-')[0];
                nhap.Tag = 0;
            }
            if (ctr is nhom)
            {
                nhom nhap = (nhom)ctr;
                Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
                appearance1.TextHAlignAsString = "Center";
                nhap.Appearance = appearance1;
                nhap.Text = nhap.lke.Split(';')[0].Split('-')[0];
                nhap.Tag = 0;
            }
            if (ctr is ma)
            {
                ma nhap = (ma)ctr;
                nhap.CharacterCasing = CharacterCasing.Upper;
                Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                appearance.TextHAlignAsString = "Center";
                appearance.ForeColor = Color.MediumBlue;
                nhap.Appearance = appearance;
            }
            ctr.Size = new System.Drawing.Size(ctr.Size.Width, 23);
        }

        /// <summary>
        /// Sets a fixed 10.25-point font, empty text and DropDown style, which allows typed text as
        /// well as choosing from the list.
        /// </summary>
        public static void P_format(UltraComboEditor ctr)
        {
            ctr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctr.Size = new System.Drawing.Size(ctr.Size.Width, 23);
            ctr.Text = "";
            ctr.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        }

        /// <summary>
        /// For so controls, builds MaskInput from so_nguyen integer digits grouped in threes and
        /// so_tp decimals, with a leading '-' when co_dau is "C". Example: so_nguyen 7 and so_tp 2
        /// give ",nnn,nnn", then "n,nnn,nnn", then "{LOC}n,nnn,nnn.nn"; so_nguyen 6 drops the
        /// leading comma, giving "nnn,nnn".
        /// </summary>
        public static void P_format(UltraNumericEditor ctr)
        {
            ctr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ctr.Size = new System.Drawing.Size(ctr.Size.Width, 23);
            ctr.PromptChar = ' ';
            ctr.NumericType = NumericType.Double;
            if (ctr is so)
            {
                so nhap = (so)ctr;
                ctr.Text = "0";
                Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                appearance.TextHAlignAsString = "Right";
                ctr.Appearance = appearance;
                string s_co_dau = nhap.co_dau == "C" ? "-" : "";
                string s_tp = "";
                string str_n = "";
                string s_n = "";
                for (int i = 0; i < nhap.so_nguyen / 3; i++)
                    s_tp += ",nnn";
                for (int i = 0; i < nhap.so_nguyen % 3; i++)
                    s_n += "n";
                s_tp = (s_n == "") ? s_tp.Substring(1, s_tp.Length - 1) : s_n + s_tp;
                for (int i = 0; i < nhap.so_tp; i++)
                    str_n += "n";
                str_n = (str_n == "") ? "" : "." + str_n;
                ctr.MaskInput = "{LOC}" + s_co_dau + s_tp + str_n;
            }
        }

        /// <summary>
        /// Raw clip mode keeps the mask literals out of copied text. ngay controls get a
        /// day/month/year mask and today's date from NG_CNG; thang controls get a month/year mask
        /// and NG_CTH, both centred.
        /// </summary>
        public static void P_format(UltraMaskedEdit ctr)
        {
            ctr.Size = new System.Drawing.Size(ctr.Size.Width, 23);
            ctr.PromptChar = ' ';
            ctr.ClipMode = MaskMode.Raw;
            if (ctr is ngay || ctr is thang)
            {
                Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                ctr.ClipMode = MaskMode.Raw;
                ctr.EditAs = EditAsType.DateTime;
                ctr.PromptChar = ' ';
                if (ctr is ngay)
                {
                    ngay n_ngay = (ngay)(ctr);
                    n_ngay.InputMask = "{LOC}" + "dd/mm/yyyy";
                    n_ngay.Text = chuyen.NG_CNG(DateTime.Now);
                }
                else 
                {
                    thang n_thang = (thang)(ctr);
                    n_thang.InputMask = "{LOC}" + "mm/yyyy"; 
                    n_thang.Text = chuyen.NG_CTH(DateTime.Now);
                }
                
                appearance.TextHAlignAsString = "Center";
                ctr.Appearance = appearance;
            }
        }

        /// <summary>
        /// True for standard and Infragistics text, combo, button and grid controls, including
        /// their subclasses, since the checks use "is".
        /// </summary>
        public static bool Fb_Ctrl_kieu(Control ctr)
        {
            return  ctr is TextBox || ctr is UltraTextEditor || ctr is UltraMaskedEdit || ctr is UltraNumericEditor ||
                    ctr is ComboBox || ctr is UltraCombo || ctr is UltraComboEditor || ctr is UltraButton || ctr is Button || ctr is UltraGrid;
        }

        /// <summary>
        /// True for the custom input controls, plus plain TextBox and ComboBox.
        /// </summary>
        public static Boolean Fb_Ctrl_kieu_nhap(Control b_ctrl)
        {
            return b_ctrl is ngay || b_ctrl is thang || b_ctrl is so || b_ctrl is ma ||
                b_ctrl is kieu || b_ctrl is nhom || b_ctrl is nhan || b_ctrl is nd || b_ctrl is gchu || b_ctrl is DR_nhap || b_ctrl is DR_nhapW || b_ctrl is DR_nhapE
                || b_ctrl is TextBox || b_ctrl is ComboBox;
        }

        /// <summary>
        /// Returns true at the first element that OBJ_S turns into ""; an empty array gives false.
        /// </summary>
        public static Boolean Fb_CO_TRANG(string[] b_gtri)
        {
            for (int i = 0; i < b_gtri.Length; i++)
                if (chuyen.OBJ_S(b_gtri[i]) == "") return true;
            return false;
        }

        /// <summary>
        /// Appends "=" to each comma-separated name, e.g. "a,b" gives {"a=","b="}, the same
        /// "column=" form that P_MA_LOI passes to lenh.
        /// </summary>
        public static string[] Fs_THEM_BANG(string b_ma)
        {
            string[] arr_her = b_ma.Split(',');
            for (int i = 0; i < arr_her.Length; i++)
                arr_her[i] = chuyen.OBJ_S(arr_her[i]) + "=";
            return arr_her;
        }
    }

}
