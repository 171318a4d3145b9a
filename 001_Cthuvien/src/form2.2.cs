/*
 * Static WinForms helpers that move data between a form's controls and data tables, grid rows and
 * open windows. Forms are found by name in Application.OpenForms, and controls by name through a
 * recursive search of the Controls tree, always ignoring case. P_TEXT_ROW reads the entry controls
 * of a form into one table row. The P_ROW_TEXT, P_TABLE_TEXT and P_GRID_TEXT overloads go the
 * other way: they match each column or pair to a control of the same name and write the value
 * through P_GTRI_TEXT, which knows which property each control type takes. Error text passes
 * through F_LOI before any message box is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
	public partial class form2
	{ 
        /// <summary>
        /// Looks up an open form by name, ignoring case. When it is open, the form is shown.
        /// </summary>
        public static void P_MO_F1(string b_tform)
        {
            if (Fb_MO(b_tform))
            {
                Form frm = Ff_MO(b_tform);
                frm.Show();
                return;
            }
            P_MO_F1(b_tform);
        }
        /// <summary>
        /// Compares each open form's Name with b_tform after both are upper-cased, so "frmA"
        /// matches a form named "FRMA". Returns false when no form is open.
        /// </summary>
        public static bool Fb_MO(string b_tform)
        {
            b_tform = b_tform.ToUpper();
            for (int i = 0; i <= Application.OpenForms.Count - 1; i++)
                if (Application.OpenForms[i].Name.ToUpper() == b_tform)
                    return true;
            return false;
        }
        /// <summary>
        /// Calls Close on every open form whose Name matches b_tform, ignoring case.
        /// </summary>
        public static void P_DONG(string b_tform)
        {
            b_tform = b_tform.ToUpper();
            for (int i = 0; i <= Application.OpenForms.Count - 1; i++)
                if (Application.OpenForms[i].Name.ToUpper() == b_tform)
                    Application.OpenForms[i].Close();
        }
        /// <summary>
        /// Returns the first open form whose Name matches, ignoring case, or null when none does.
        /// P_MO_F1 relies on this after Fb_MO has confirmed the form exists.
        /// </summary>
        public static Form Ff_MO(string b_tform)
        {
            Form frm = null;
            b_tform = b_tform.ToUpper();
            for (int i = 0; i <= Application.OpenForms.Count - 1; i++)
                if (Application.OpenForms[i].Name.ToUpper() == b_tform)
                {
                    frm = Application.OpenForms[i];
                    break;
                }
            return frm;
        }

        /// <summary>
        /// Cleans error text before display. CR, LF and apostrophes are removed. When the text
        /// holds a "loi:" marker followed later by ":loi", only the part between them is kept. For
        /// example, "abc loi:XYZ:loi def" becomes "XYZ". The check j &gt; i + 4 keeps the whole
        /// string when the segment would be empty or the closing marker comes first.
        /// </summary>
        public static string F_LOI(string b_loi)
        {
            b_loi = kytu.C_NVL(b_loi);
            if (b_loi != "")
            {
                b_loi = b_loi.Replace("\r", "").Replace("\n", "").Replace("'", "");
                int i = b_loi.IndexOf("loi:");
                int j = b_loi.IndexOf(":loi");
                if (i != -1 && j > i + 4)
                    b_loi = b_loi.Substring(i + 4, j - i - 4);
            }
            return b_loi;
        }
        /// <summary>
        /// Shows the cleaned message in a box titled with b_f.Text. Shows nothing when cleaning
        /// leaves an empty string.
        /// </summary>
        public static void P_LOI(Control b_f, string b_loi)
        {
            b_loi = F_LOI(b_loi);
            if (b_loi == "")
                return;
            MessageBox.Show(b_loi, b_f.Text);
        }
        /// <summary>
        /// Gets the message text for the code b_ma_loi from khac.Fs_LOI, then cleans and shows it
        /// the same way P_LOI does.
        /// </summary>
        public static void P_LOI_CH(Control b_f, string b_ma_loi)
        {
            string s = khac.Fs_LOI(b_ma_loi);
            s = F_LOI(s);
            if (s == "")
                return;
            MessageBox.Show(s, b_f.Text);
        }
        /// <summary>
        /// Like P_LOI, but appends b_ten after a space when it is not empty. For example, message
        /// "Trung" with name "ma" shows "Trung ma".
        /// </summary>
        public static void P_LOI(Control b_f, string b_ten, string b_loi)
        {
            b_loi = F_LOI(b_loi);
            if (b_loi == "")
                return;
            if (b_ten != "")
                b_loi = b_loi + " " + b_ten;
            MessageBox.Show(b_loi, b_f.Text);
        }
        /// <summary>
        /// Any exception from Select is swallowed, so a control that can't take focus leaves the
        /// caller running.
        /// </summary>
        public static void P_FOCUS(Form b_f, Control b_ctr)
        {
            try { b_ctr.Select(); }
            catch { }
        }
        /// <summary>
        /// Decides which controls count as value-holding entry fields. P_MOI, P_ROW_TEXT and
        /// P_TABLE_TEXT use this to tell fields from containers. A null control matches no type, so
        /// it returns false.
        /// </summary>
        public static bool Fb_CTR_TB(Control b_ctrl)
        {
            if ((b_ctrl is ngay) ||
                        (b_ctrl is thang) ||
                        (b_ctrl is so) ||
                        (b_ctrl is ma) ||
                        (b_ctrl is kieu) ||
                        (b_ctrl is nhom) ||
                        (b_ctrl is nhan) ||
                        (b_ctrl is nd) ||
                        (b_ctrl is gchu) ||
                        (b_ctrl is DR_nhap) ||
                        (b_ctrl is DR_nhapW) ||
                        (b_ctrl is DR_nhapE) ||
                        (b_ctrl is TextBox) ||
                        (b_ctrl is ComboBox))
                return true;
            return false;
        }


        /// <summary>
        /// Depth-first search of b_f's control tree for a control whose Name equals b_ten, ignoring
        /// case. The first match in Controls order wins. Returns null when b_ten is empty, when it
        /// names b_f itself, or when no descendant matches.
        /// </summary>
        public static Control Fc_CTR(Control b_f, string b_ten)
        {
            b_ten = kytu.C_NVL(b_ten).ToUpper();
            if (b_ten == "" || kytu.C_NVL(b_f.Name).ToUpper() == b_ten)
                return null;
            Control ctr, ctr2;
            for (int i = 0; i < b_f.Controls.Count; i++)
            {
                ctr = b_f.Controls[i];
                if (kytu.C_NVL(ctr.Name).ToUpper() == b_ten)
                    return ctr;
                if (ctr.Controls.Count != 0)
                {
                    ctr2 = Fc_CTR(ctr, b_ten);
                    if (ctr2 != null) return ctr2;
                }
            }
            return null;
        }
        /// <summary>
        /// Walks up the Parent chain and returns the first ancestor that is a Form. The starting
        /// control itself is never returned, even when it is a Form. Returns null when no ancestor
        /// is a Form.
        /// </summary>
        public static Control Fc_FORM(Control b_ctr)
        {
            Control ctr = b_ctr;
            while (ctr.Parent != null)
            {
                ctr = ctr.Parent;
                if (ctr is Form) return ctr;
            }
            return null;
        }
        /// <summary>
        /// Finds, among leaf controls of the listed types, the one with the smallest TabIndex above
        /// b_idx. Each container is searched recursively and its best match competes with the
        /// sibling leaves. For example, with b_idx 3 and leaves at TabIndex 2, 5 and 4, the control
        /// at 4 is returned. Returns null when none is above b_idx.
        /// </summary>
        public static Control Fc_CTR(Control b_f, int b_idx)
        {
            Control ctr, ctr2;
            Control ctr3 = null;
            int i2;
            int i3 = -1;
            for (int i = 0; i < b_f.Controls.Count; i++)
            {
                ctr = b_f.Controls[i];
                if (ctr.Controls.Count != 0)
                {
                    ctr2 = Fc_CTR(ctr, b_idx);
                    // The best match from the subtree replaces the container, so the leaf test
                    // below judges that match rather than the container.
                    if (ctr2 != null) ctr = ctr2;
                }
                if (ctr.Controls.Count == 0)
                {
                    // Controls of other types keep i2 at -1, which is never above b_idx when b_idx
                    // is zero or more, so they are never chosen.
                    i2 = -1; if (ctr is TextBox) i2 = (ctr as TextBox).TabIndex;
                    else if (ctr is Button) i2 = (ctr as Button).TabIndex;
                    else if (ctr is ListBox) i2 = (ctr as ListBox).TabIndex;
                    else if (ctr is DR_nhap) i2 = (ctr as DR_nhap).TabIndex;
                    else if (ctr is ma) i2 = (ctr as ma).TabIndex;
                    else if (ctr is kieu) i2 = (ctr as kieu).TabIndex;
                    else if (ctr is nhom) i2 = (ctr as nhom).TabIndex;
                    else if (ctr is ngay) i2 = (ctr as ngay).TabIndex;
                    else if (ctr is thang) i2 = (ctr as thang).TabIndex;
                    else if (ctr is nd) i2 = (ctr as nd).TabIndex;
                    // i3 < 0 means no candidate has been found yet.
                    if (i2 > b_idx && (i3 < 0 || i2 < i3))
                    {
                        i3 = i2;
                        ctr3 = ctr;
                    }
                }
            }
            return ctr3;
        }
        /// <summary>
        /// Same name search as Fc_CTR, but it only reports whether a match exists. P_KTRA and
        /// P_TEXT_ROW use it to test whether a control sits inside an excluded container.
        /// </summary>
        public static bool Fb_CTR(Control b_f, string b_ten)
        {
            b_ten = kytu.C_NVL(b_ten).ToUpper();
            if (b_ten == "" || kytu.C_NVL(b_f.Name).ToUpper() == b_ten)
                return false;
            Control ctr;
            for (int i = 0; i < b_f.Controls.Count; i++)
            {
                ctr = b_f.Controls[i];
                if (kytu.C_NVL(ctr.Name).ToUpper() == b_ten)
                    return true;
                if (ctr.Controls.Count > 0)
                {
                    if (Fb_CTR(ctr, b_ten))
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Resets fields to blank values. A field is cleared only when its kt_xoa occurs in b_xoa,
        /// so callers can pick which groups of fields to clear. Numbers reset to "0", and dates and
        /// months reset to the blank text from chuyen.
        /// </summary>
        public static void P_MOI(Control b_f, string b_xoa)
        {
            Control ctr;
            for (int i = 0; i < b_f.Controls.Count; i++)
            {
                ctr = b_f.Controls[i];
                // Containers that are not entry fields are cleared recursively. An entry field
                // with child controls is handled as a field, not searched.
                if (Fb_CTR_TB(ctr) == false && ctr.Controls.Count > 0)
                    P_MOI(ctr, b_xoa);
                else if (ctr is gchu)
                {
                    if (b_xoa.IndexOf((ctr as gchu).kt_xoa) != -1) (ctr as gchu).Text = "";
                }
                else if (ctr is ma)
                {
                    if (b_xoa.IndexOf((ctr as ma).kt_xoa) != -1) (ctr as ma).Text = "";
                }
                else if (ctr is so)
                {
                    if (b_xoa.IndexOf((ctr as so).kt_xoa) != -1) (ctr as so).Text = "0";
                }
                else if (ctr is ngay)
                {
                    if (b_xoa.IndexOf((ctr as ngay).kt_xoa) != -1)
                        (ctr as ngay).Text = chuyen.CNG_TRANG();
                }
                else if (ctr is thang)
                {
                    if (b_xoa.IndexOf((ctr as thang).kt_xoa) != -1)
                        (ctr as thang).Text = chuyen.CTH_TRANG();
                }
                else if (ctr is nd)
                {
                    if (b_xoa.IndexOf((ctr as nd).kt_xoa) != -1) (ctr as nd).Text = "";
                }
            }
        }
        /// <summary>
        /// Runs the khac validation routine for each entry control in the tree, always passing
        /// false. Controls listed in a_ctr_loai, and any control inside one of them, are skipped.
        /// GR_lke grids are never descended into.
        /// </summary>
        public static void P_KTRA(Control b_f, Control[] a_ctr_loai)
        {
            Control ctr;
            bool lay;
            string ten;
            for (int i = 0; i < b_f.Controls.Count; i++)
            {
                ctr = b_f.Controls[i];
                lay = true;
                for (int j = 0; j < a_ctr_loai.Length; j++)
                {
                    // Null entries and entries with empty names exclude nothing.
                    ten = a_ctr_loai[j] == null ? "" : a_ctr_loai[j].Name;
                    if (ten != "")
                    {
                        if (ten == ctr.Name)
                            lay = false;
                        else if (Fb_CTR(a_ctr_loai[j], kytu.C_NVL(ctr.Name)))
                            lay = false;
                    }
                }
                if (lay)
                {
                    if ((ctr.Controls.Count > 0) && ((ctr is GR_lke) == false))
                        P_KTRA(ctr, a_ctr_loai);
                    else if (ctr is ma)
                    {
                        ma ct = (ma)ctr;
                        khac.P_MA_KTRA(ct, false);
                    }
                    else if (ctr is nhom)
                    {
                        nhom ct = (nhom)ctr;
                        // Unlike the other validators, the nhom check also receives the container
                        // currently being scanned.
                        khac.P_NHOM_KTRA(b_f, ct, false);
                    }
                    else if (ctr is ngay)
                    {
                        ngay ct = (ngay)ctr;
                        khac.P_NGAY_KTRA(ct, false);
                    }
                    else if (ctr is thang)
                    {
                        thang ct = (thang)ctr;
                        khac.P_THANG_KTRA(ct, false);
                    }
                    else if (ctr is so)
                    {
                        so ct = (so)ctr;
                        khac.P_SO_KTRA(ct, false);
                    }
                    else if (ctr is nd)
                    {
                        nd ct = (nd)ctr;
                        khac.P_ND_KTRA(ct, false);
                    }
                }
            }
        }
        /// <summary>
        /// Checks the tree, excluding one control and its contents.
        /// </summary>
        public static void P_KTRA(Control b_f, Control b_ctr_loai) { P_KTRA(b_f, new Control[] { b_ctr_loai }); }
        /// <summary>
        /// Checks the whole tree with nothing excluded.
        /// </summary>
        public static void P_KTRA(Control b_f) { P_KTRA(b_f, new Control[] { }); }
        /// <summary>
        /// Fills the list from the columns "ma" (code) and "ten" (display text).
        /// </summary>
        public static void P_DROP_BANG(DR_nhapE b_drop, DataTable b_dt) { P_DROP_BANG(b_drop, b_dt, "ma", "ten"); }
        /// <summary>
        /// Rebuilds the items from two columns of b_dt, pairing the code and the display text by
        /// row index. The display column must have at least as many values as the code column.
        /// </summary>
        public static void P_DROP_BANG(DR_nhapE b_drop, DataTable b_dt, string b_ten_ma, string b_ten_gtri)
        {
            b_drop.Items.Clear();
            // Letter case in the control's name decides whether an empty first choice is added.
            // For example, "dr_loai" gets a blank item and "DR_LOAI" does not.
            if (b_drop.Name != b_drop.Name.ToUpper())
                b_drop.Items.Add("", "");
            object[] a_ma = bang.Fobj_COL_MANG(b_dt, b_ten_ma);
            object[] a_gtri = bang.Fobj_COL_MANG(b_dt, b_ten_gtri);
            for (int i = 0; i < a_ma.Length; i++)
                b_drop.Items.Add(chuyen.OBJ_S(a_ma[i]), chuyen.OBJ_S(a_gtri[i]));
        }
        /// <summary>
        /// Binds the table directly, so the display and value members must already be set on the
        /// control.
        /// </summary>
        public static void P_DROP_BANG(DR_nhap b_drop, DataTable b_dt) { b_drop.DataSource = b_dt; }
        /// <summary>
        /// Binds a list of strings in which each string is both the code ("ma") and the display
        /// text ("ten"). Rows are sorted by code before binding, so the given order is not kept.
        /// </summary>
        public static void P_DROP_BIND(DR_nhap b_cbo, string[] gtri)
        {
            b_cbo.DisplayMember = "ten";
            b_cbo.ValueMember = "ma";
            DataTable dt = new DataTable();
            bang.P_THEM_COL(ref dt, "ma", "");
            bang.P_THEM_COL(ref dt, "ten", "");
            for (int i = 0; i < gtri.Length; i++)
                bang.P_THEM_HANG(ref dt, new string[] { "ma", "ten" }, new object[] { gtri[i], gtri[i] });
            bang.P_XEP(ref dt, "ma");
            b_cbo.DataSource = dt;
        }
        /// <summary>
        /// Same binding as the DR_nhap overload, for the DR_nhapE control.
        /// </summary>
        public static void P_DROP_BIND(DR_nhapE b_cbo, string[] gtri)
        {
            b_cbo.DisplayMember = "ten";
            b_cbo.ValueMember = "ma";
            DataTable dt = new DataTable();
            bang.P_THEM_COL(ref dt, "ma", "");
            bang.P_THEM_COL(ref dt, "ten", "");
            for (int i = 0; i < gtri.Length; i++)
                bang.P_THEM_HANG(ref dt, new string[] { "ma", "ten" }, new object[] { gtri[i], gtri[i] });
            bang.P_XEP(ref dt, "ma");
            b_cbo.DataSource = dt;
        }

        /// <summary>
        /// Collects the values of a form's entry controls into the first row of b_dt. A row is
        /// added first when the table is empty. Each control whose nhap flag is set writes under
        /// its own Name through bang.P_THEM_COL. Only direct children of b_f are read, and excluded
        /// controls are skipped as in P_KTRA. Text-like values lose their apostrophes, and
        /// non-empty ones may be prefixed with b_ucd.
        /// </summary>
        public static void P_TEXT_ROW(Control b_f, ref DataTable b_dt, string b_ucd, Control[] a_ctr_loai)
        {
            if (b_dt.Rows.Count == 0)
                b_dt.Rows.Add(b_dt.NewRow());
            Control ctr;
            bool lay;
            string ten, s;
            ngay c_ng;
            thang c_th;
            so c_so;
            kieu c_ma2;
            ma c_ma;
            nhom c_nhom;
            nd c_nd;
            DR_nhap c_dr;
            DR_nhapE c_dre;
            for (int i = 0; i < b_f.Controls.Count; i++)
            {
                ctr = b_f.Controls[i];
                lay = true;
                for (int j = 0; j < a_ctr_loai.Length; j++)
                {
                    ten = a_ctr_loai[j] == null ? "" : a_ctr_loai[j].Name;
                    if (ten != "")
                    {
                        if (ten == ctr.Name)
                            lay = false;
                        else if (Fb_CTR(a_ctr_loai[j], kytu.C_NVL(ctr.Name)))
                            lay = false;
                    }
                }
                if (lay)
                {
                    if (ctr is ngay)
                    {
                        c_ng = (ngay)ctr;
                        if (c_ng.nhap)
                        {
                            switch (c_ng.kieu_luu)
                            {
                                case ngay.kieu.D: bang.P_THEM_COL(ref b_dt, c_ng.Name, chuyen.CNG_NG(c_ng.Text)); break;
                                case ngay.kieu.I: bang.P_THEM_COL(ref b_dt, c_ng.Name, chuyen.CNG_SO(c_ng.Text)); break;
                                default: bang.P_THEM_COL(ref b_dt, c_ng.Name, c_ng.Text); break;
                            }
                        }
                    }
                    else if (ctr is thang)
                    {
                        c_th = (thang)ctr;
                        if (c_th.nhap)
                        {
                            switch (c_th.kieu_luu)
                            {
                                case thang.kieu.I: bang.P_THEM_COL(ref b_dt, c_th.Name, chuyen.CTH_SO(c_th.Text)); break;
                                default: bang.P_THEM_COL(ref b_dt, c_th.Name, c_th.Text); break;
                            }
                        }
                    }
                    else if (ctr is so)
                    {
                        c_so = (so)ctr;
                        if (c_so.nhap)
                            bang.P_THEM_COL(ref b_dt, c_so.Name, chuyen.CSO_SO(c_so.Text));
                    }
                    else if (ctr is ma)
                    {
                        c_ma = (ma)ctr;
                        if (c_ma.nhap)
                        {
                            s = kytu.C_NVL(c_ma.Text).Replace("'", "");
                            // The b_ucd prefix is added only when the control asks for it and the
                            // text is not empty. For example, "abc" becomes "N'abc" with the
                            // default prefix.
                            if (c_ma.kieu_unicode && s != "")
                                s = b_ucd + s;
                            bang.P_THEM_COL(ref b_dt, c_ma.Name, s);
                        }
                    }
                    else if (ctr is kieu)
                    {
                        c_ma2 = (kieu)ctr;
                        if (c_ma2.nhap)
                        {
                            // kieu values are never prefixed.
                            s = kytu.C_NVL(c_ma2.Text).Replace("'", "");
                            bang.P_THEM_COL(ref b_dt, c_ma2.Name, s);
                        }
                    }
                    else if (ctr is nhom)
                    {
                        c_nhom = (nhom)ctr;
                        if (c_nhom.nhap)
                        {
                            s = kytu.C_NVL(c_nhom.Text).Replace("'", "");
                            if (c_nhom.kieu_unicode && s != "")
                                s = b_ucd + s;
                            bang.P_THEM_COL(ref b_dt, c_nhom.Name, s);
                        }
                    }
                    else if (ctr is nd)
                    {
                        c_nd = (nd)ctr;
                        if (c_nd.nhap)
                        {
                            s = kytu.C_NVL(c_nd.Text).Replace("'", "");
                            // nd text is always prefixed when it is not empty, whatever its
                            // settings.
                            if (s != "")
                                s = b_ucd + s;
                            bang.P_THEM_COL(ref b_dt, c_nd.Name, s);
                        }
                    }
                    else if (ctr is DR_nhap)
                    {
                        c_dr = (DR_nhap)ctr;
                        if (c_dr.nhap)
                        {
                            // A drop-down can write twice. When kieu is set, the selected value
                            // goes under the control's Name, converted as a date (D), a number (N)
                            // or a truncated integer (I). When ten is set, the same value goes as
                            // a string under the column named by ten.
                            if (c_dr.kieu != "")
                            {
                                s = kytu.C_NVL(chuyen.OBJ_S(c_dr.SelectedValue));
                                switch (c_dr.kieu)
                                {
                                    case "D": bang.P_THEM_COL(ref b_dt, c_dr.Name, chuyen.CNG_NG(s)); break;
                                    case "N": bang.P_THEM_COL(ref b_dt, c_dr.Name, chuyen.CSO_SO(s)); break;
                                    // The number is cast to int, so a selected value of 3.7 is
                                    // stored as 3.
                                    case "I": bang.P_THEM_COL(ref b_dt, c_dr.Name, (int)chuyen.CSO_SO(s)); break;
                                    default:
                                        if (s != "" && c_dr.kieu_unicode)
                                            s = b_ucd + s;
                                        bang.P_THEM_COL(ref b_dt, c_dr.Name, s);
                                        break;
                                }
                            }
                            if (c_dr.ten != "")
                            {
                                s = kytu.C_NVL(chuyen.OBJ_S(c_dr.SelectedValue));
                                if (s != "" && c_dr.kieu_unicode)
                                    s = b_ucd + s;
                                bang.P_THEM_COL(ref b_dt, c_dr.ten, s);
                            }
                        }
                    }
                    else if (ctr is DR_nhapE)
                    {
                        c_dre = (DR_nhapE)ctr;
                        if (c_dre.nhap)
                        {
                            // Same two-column rule as DR_nhap, but the selection is read from
                            // Value instead of SelectedValue.
                            if (c_dre.kieu != "")
                            {
                                s = kytu.C_NVL(chuyen.OBJ_S(c_dre.Value));
                                switch (c_dre.kieu)
                                {
                                    case "D": bang.P_THEM_COL(ref b_dt, c_dre.Name, chuyen.CNG_NG(s)); break;
                                    case "N": bang.P_THEM_COL(ref b_dt, c_dre.Name, chuyen.CSO_SO(s)); break;
                                    case "I": bang.P_THEM_COL(ref b_dt, c_dre.Name, (int)chuyen.CSO_SO(s)); break;
                                    default:
                                        if (s != "" && c_dre.kieu_unicode)
                                            s = b_ucd + s;
                                        bang.P_THEM_COL(ref b_dt, c_dre.Name, s);
                                        break;
                                }
                            }
                            if (c_dre.ten != "")
                            {
                                s = kytu.C_NVL(chuyen.OBJ_S(c_dre.Value));
                                if (s != "" && c_dre.kieu_unicode)
                                    s = b_ucd + s;
                                bang.P_THEM_COL(ref b_dt, c_dre.ten, s);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Collects values, excluding one control and its contents.
        /// </summary>
        public static void P_TEXT_ROW(Control b_f, ref DataTable b_dt, string b_ucd, Control b_ctr_loai) { P_TEXT_ROW(b_f, ref b_dt, b_ucd, new Control[] { b_ctr_loai }); }
        /// <summary>
        /// Collects values from all direct child controls with the given prefix.
        /// </summary>
        public static void P_TEXT_ROW(Control b_f, ref DataTable b_dt, string b_ucd) { P_TEXT_ROW(b_f, ref b_dt, b_ucd, new Control[] { }); }
        /// <summary>
        /// Collects values with the default prefix "N'" and nothing excluded.
        /// </summary>
        public static void P_TEXT_ROW(Control b_f, ref DataTable b_dt) { P_TEXT_ROW(b_f, ref b_dt, "N'", new Control[] { }); }
        /// <summary>
        /// Collects values with the default prefix "N'", excluding one control.
        /// </summary>
        public static void P_TEXT_ROW(Control b_f, ref DataTable b_dt, Control b_ctr_loai) { P_TEXT_ROW(b_f, ref b_dt, "N'", b_ctr_loai); }

        /// <summary>
        /// Writes a value into a control using the property its type takes. Drop-downs and ComboBox
        /// get SelectedValue, DR_nhapE gets Value, and all other listed types get Text. Null
        /// controls and unlisted types are ignored.
        /// </summary>
        public static void P_GTRI_TEXT(Control b_ctrl, string b_gtri)
        {
            if (b_ctrl == null)
                return;
            if (b_ctrl is ngay)
                (b_ctrl as ngay).Text = b_gtri;
            else if (b_ctrl is thang)
                (b_ctrl as thang).Text = b_gtri;
            else if (b_ctrl is so)
                (b_ctrl as so).Text = b_gtri;
            else if (b_ctrl is ma)
                (b_ctrl as ma).Text = b_gtri;
            else if (b_ctrl is kieu)
                (b_ctrl as kieu).Text = b_gtri;
            else if (b_ctrl is nhom)
                (b_ctrl as nhom).Text = b_gtri;
            else if (b_ctrl is nhan)
                (b_ctrl as nhan).Text = b_gtri;
            else if (b_ctrl is nd)
                (b_ctrl as nd).Text = b_gtri;
            else if (b_ctrl is gchu)
                (b_ctrl as gchu).Text = b_gtri;
            else if (b_ctrl is DR_nhap)
                (b_ctrl as DR_nhap).SelectedValue = b_gtri;
            else if (b_ctrl is DR_nhapE)
                (b_ctrl as DR_nhapE).Value = b_gtri;
            else if (b_ctrl is TextBox)
                (b_ctrl as TextBox).Text = b_gtri;
            else if (b_ctrl is ComboBox)
                (b_ctrl as ComboBox).SelectedValue = b_gtri;
        }
        /// <summary>
        /// Finds the control by name anywhere under b_f, ignoring case, and writes the value into
        /// it. A name that matches no control changes nothing.
        /// </summary>
        public static void P_GTRI_TEXT(Control b_f, string b_ten, string b_gtri)
        {
            if (b_ten == "")
                return;
            Control ctr = Fc_CTR(b_f, b_ten);
            P_GTRI_TEXT(ctr, b_gtri);
        }
        public static void P_ROW_TEXT(Control b_f, UltraGrid b_gd, UltraGridRow b_gr)
        {
            P_ROW_TEXT(b_f, b_gd, b_gr, "");
        }
        /// <summary>
        /// Copies a grid row into the controls named after its first-band columns. b_cot is a
        /// comma-separated list of column keys to skip.
        /// </summary>
        public static void P_ROW_TEXT(Control b_f, UltraGrid b_gd, UltraGridRow b_gr, string b_cot)
        {
            // The list is wrapped in commas so only whole keys match. For example, "ma,ten"
            // becomes ",MA,TEN,", and the key "MA_CT" is still copied.
            b_cot = "," + b_cot.ToUpper() + ",";
            if (b_gr == null)
                return;
            string ten;
            Control ctr;
            bool tb;
            object gtri;
            for (int i = 0; i < b_gd.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                ten = b_gd.DisplayLayout.Bands[0].Columns[i].Key.ToUpper();
                if (!b_cot.Contains("," + ten + ","))
                {
                    ctr = Fc_CTR(b_f, b_gd.DisplayLayout.Bands[0].Columns[i].Key);
                    // The cell is taken by the same index as the column in band 0.
                    gtri = b_gr.Cells[i].Value;
                    tb = Fb_CTR_TB(ctr);
                    // Integer-stored dates are turned back into date text. A string value goes
                    // through CSO_CNG and a number through SO_CNG. The result "01/01/3000" is
                    // shown as empty.
                    if (tb && (ctr is ngay) && (ctr as ngay).kieu_luu == ngay.kieu.I)
                    {
                        if (gtri is string)
                            ten = chuyen.CSO_CNG(chuyen.OBJ_S(gtri));
                        else
                            ten = chuyen.SO_CNG((int)chuyen.OBJ_N(gtri));
                        if (ten == "01/01/3000")
                            ten = "";
                    }
                    else if (tb && (ctr is thang) && (ctr as thang).kieu_luu == thang.kieu.I)
                        ten = chuyen.SO_CTH(chuyen.OBJ_I(gtri));
                    else
                        ten = chuyen.OBJ_S(gtri);
                    // Columns with no matching entry control are skipped.
                    if (tb)
                        P_GTRI_TEXT(ctr, ten);
                }
            }
        }
        /// <summary>
        /// Fills the controls named after each column of the row's table. Clone copies only the
        /// schema, giving the column names while values are still read from b_dr by index. DateTime
        /// values are formatted with NG_CNG whatever the control type, and "01/01/3000" becomes
        /// empty.
        /// </summary>
        public static void P_ROW_TEXT(Control b_f, DataRow b_dr)
        {
            DataTable tb = b_dr.Table.Clone();
            string ten = "";
            Control ctr;
            for (int i = 0; i < tb.Columns.Count; i++)
            {
                ctr = Fc_CTR(b_f, tb.Columns[i].ColumnName);
                if (Fb_CTR_TB(ctr))
                {
                    if (b_dr[i] is DateTime)
                    {
                        ten = chuyen.NG_CNG(chuyen.OBJ_D(b_dr[i]));
                        if (ten == "01/01/3000")
                            ten = "";
                    }
                    else if ((ctr is ngay) && (ctr as ngay).kieu_luu == ngay.kieu.I)
                    {
                        if (b_dr[i] is string)
                            ten = chuyen.CSO_CNG(chuyen.OBJ_S(b_dr[i]));
                        else
                            ten = chuyen.SO_CNG((int)chuyen.OBJ_N(b_dr[i]));
                        if (ten == "01/01/3000")
                            ten = "";
                    }
                    else if ((ctr is thang) && (ctr as thang).kieu_luu == thang.kieu.I)
                        ten = chuyen.SO_CTH(chuyen.OBJ_I(b_dr[i]));
                    else
                        ten = chuyen.OBJ_S(b_dr[i]);
                    P_GTRI_TEXT(ctr, ten);
                }
            }
        }
        /// <summary>
        /// Same as the previous overload, but skips the one column named by b_cot, ignoring case.
        /// </summary>
        public static void P_ROW_TEXT(Control b_f, DataRow b_dr, string b_cot)
        {
            DataTable tb = b_dr.Table.Clone();
            b_cot = b_cot.ToUpper();
            string ten;
            Control ctr;
            for (int i = 0; i < tb.Columns.Count; i++)
            {
                ten = tb.Columns[i].ColumnName.ToUpper();
                if (ten != b_cot)
                {
                    ctr = Fc_CTR(b_f, ten);
                    if (Fb_CTR_TB(ctr))
                    {
                        if (b_dr[i] is DateTime)
                        {
                            ten = chuyen.NG_CNG(chuyen.OBJ_D(b_dr[i]));
                            if (ten == "01/01/3000")
                                ten = "";
                        }
                        else if ((ctr is ngay) && (ctr as ngay).kieu_luu == ngay.kieu.I)
                        {
                            if (b_dr[i] is string)
                                ten = chuyen.CSO_CNG(chuyen.OBJ_S(b_dr[i]));
                            else
                                ten = chuyen.SO_CNG((int)chuyen.OBJ_N(b_dr[i]));
                            if (ten == "01/01/3000")
                                ten = "";
                        }
                        else if ((ctr is thang) && (ctr as thang).kieu_luu == thang.kieu.I)
                            ten = chuyen.SO_CTH(chuyen.OBJ_I(b_dr[i]));
                        else
                            ten = chuyen.OBJ_S(b_dr[i]);
                        P_GTRI_TEXT(ctr, ten);
                    }
                }
            }
        }
        /// <summary>
        /// Same as the previous overload, but skips every column named in a_cot, ignoring case.
        /// </summary>
        public static void P_ROW_TEXT(Control b_f, DataRow b_dr, string[] a_cot)
        {
            DataTable tb = b_dr.Table.Clone();
            string ten;
            Control ctr;
            bool lay;
            for (int i = 0; i < tb.Columns.Count; i++)
            {
                ten = tb.Columns[i].ColumnName.ToUpper();
                lay = true;
                // The inner loop stops at the first excluded name that matches.
                for (int j = 0; j < a_cot.Length; j++)
                if (ten == a_cot[j].ToUpper())
                {
                    lay = false;
                    break;
                }
                if (lay)
                {
                    ctr = Fc_CTR(b_f, ten);
                    if (Fb_CTR_TB(ctr))
                    {
                        if (b_dr[i] is DateTime)
                        {
                            ten = chuyen.NG_CNG(chuyen.OBJ_D(b_dr[i]));
                            if (ten == "01/01/3000")
                                ten = "";
                        }
                        else if ((ctr is ngay) && (ctr as ngay).kieu_luu == ngay.kieu.I)
                        {
                            if (b_dr[i] is string)
                                ten = chuyen.CSO_CNG(chuyen.OBJ_S(b_dr[i]));
                            else
                                ten = chuyen.SO_CNG((int)chuyen.OBJ_N(b_dr[i]));
                            if (ten == "01/01/3000")
                                ten = "";
                        }
                        else if ((ctr is thang) && (ctr as thang).kieu_luu == thang.kieu.I)
                            ten = chuyen.SO_CTH(chuyen.OBJ_I(b_dr[i]));
                        else
                            ten = chuyen.OBJ_S(b_dr[i]);
                        P_GTRI_TEXT(ctr, ten);
                    }
                }
            }
        }
        /// <summary>
        /// Reads b_dt as name/value pairs: column 0 names the control and column 1 holds its value.
        /// Integer-stored dates here always go through OBJ_I and SO_CNG, and no date text is
        /// blanked, unlike the row overloads.
        /// </summary>
        public static void P_TABLE_TEXT(Control b_f, DataTable b_dt)
        {
            DataRow dr;
            string ten;
            Control ctr;
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                dr = b_dt.Rows[i];
                ctr = Fc_CTR(b_f, chuyen.OBJ_S(dr[0]));
                if (Fb_CTR_TB(ctr))
                {
                    if (dr[1] is DateTime)
                        ten = chuyen.NG_CNG(chuyen.OBJ_D(dr[1]));
                    else if ((ctr is ngay) && (ctr as ngay).kieu_luu == ngay.kieu.I)
                        ten = chuyen.SO_CNG(chuyen.OBJ_I(dr[1]));
                    else if ((ctr is thang) && (ctr as thang).kieu_luu == thang.kieu.I)
                        ten = chuyen.SO_CTH(chuyen.OBJ_I(dr[1]));
                    else
                        ten = chuyen.OBJ_S(dr[1]);
                    P_GTRI_TEXT(ctr, ten);
                }
            }
        }
        /// <summary>
        /// Fills the form from the first row of the table that grid2.Fdt_GRID_HANG builds from the
        /// grid. An empty table changes nothing.
        /// </summary>
        public static void P_GRID_TEXT(Control b_f, UltraGrid b_gr) { DataTable dt = grid2.Fdt_GRID_HANG(b_gr); if (dt.Rows.Count != 0) P_ROW_TEXT(b_f, dt.Rows[0]); }
        /// <summary>
        /// Same as the previous overload, for the row chosen by b_hang.
        /// </summary>
        public static void P_GRID_TEXT(Control b_f, UltraGrid b_gr, int b_hang)
        {
            DataTable dt = grid2.Fdt_GRID_HANG(b_gr, b_hang);
            if (dt.Rows.Count != 0) P_ROW_TEXT(b_f, dt.Rows[0]);
        }

        /// <summary>
        /// _ma is a comma-separated list of key columns, and _gtri holds their values. The matching
        /// grid row is copied into the form with the key columns skipped, then handed to
        /// grid2.P_DAT_HANG. When no row matches, P_ROW_TEXT returns without writing anything.
        /// </summary>
        public static void P_TIM_DAT(Control b_f, UltraGrid _gd, string _ma, string[] _gtri)
        {
            UltraGridRow gr = grid2.Fgr_TIM_ROW(_gd, _ma.Split(new char[] { ',' }), _gtri);
            P_ROW_TEXT(b_f, _gd, gr, _ma);
            grid2.P_DAT_HANG(_gd, gr);
        }

        public static bool Fb_THBAO(Control b_ctr, string ndung)
        {
            return true;
        }
        public static void P_THBAO(Control b_ctr, string ndung)
        {
        }
	}
}
