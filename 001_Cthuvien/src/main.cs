/*
 * Shared helpers for a Windows Forms client. lxml keeps small tables in XML files: each edit reads
 * the whole file into a DataTable, changes rows and rewrites the file through P_MA_NH(file,
 * table), so the file is the only state carried between calls. mang treats plain arrays as
 * growable lists, reallocating them through ref parameters. sukien hooks key events on a form and
 * on date, number and listing text boxes to move focus and mask typing; c_nhom and c_dang are
 * shared by its date and number handlers, so the last Dat_ call sets both. se holds process-wide
 * static tables and a session record whose constructor copies se.nsd.
 */
using System;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using System.Web.Services;
using System.Collections.Generic;
using System.Data.OracleClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using Infragistics.Win.UltraWinGrid;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinEditors;
namespace Cthuvien
{
    /// <summary>
    /// All members are static; callers pass the file path every time and no table is cached between
    /// calls.
    /// </summary>
    public class lxml
    {
        #region XML LKng
        /// <summary>
        /// Writes the table together with its schema, which lets DataTable.ReadXml in the filtering
        /// methods below rebuild the columns. Any failure is replaced by a generic message and the
        /// original exception is lost.
        /// </summary>
        public static void P_MA_NH(String b_file, DataTable b_dt)
        {
            try
            {
                b_dt.WriteXml(b_file, XmlWriteMode.WriteSchema);
            }
            catch (Exception) { throw new Exception("Lỗi xóa số liệu"); }
        }
        /// <summary>
        /// Appends one row. b_truong and b_gtri are parallel arrays, so value i goes into column i;
        /// a column name missing from the file or a shorter b_gtri throws and surfaces as the
        /// generic error. Nothing checks for an existing row with the same values. Example: fields
        /// {"ma","ten"} with values {"K1","B"} add one row with ma=K1 and ten=B.
        /// </summary>
        public static void P_MA_NH(String b_file, String[] b_truong, String[] b_gtri)
        {
            try
            {
                DataTable v_dt = lxml.P_XmlLKe(b_file);
                DataRow newr = v_dt.NewRow();
                for (int i = 0; i < b_truong.Length; i++)
                    newr[b_truong[i]] = b_gtri[i];
                v_dt.Rows.Add(newr);
                v_dt.AcceptChanges();
                lxml.P_MA_NH(b_file, v_dt);
            }
            catch (Exception) { throw new Exception("Lỗi nhập số liệu"); }
        }
        /// <summary>
        /// Replace-or-add keyed on several columns. bang.Fi_TIM_ROW gives a row index for the key
        /// columns and values; a non-negative index is removed, then the new row is appended. The
        /// replaced row therefore moves to the end of the table, and at most one old row is dropped
        /// per call.
        /// </summary>
        public static void P_NH(String b_file, String[] b_truong, String[] b_gtri, String[] b_tr_khoa, String[] b_gtr_khoa)
        {
            try
            {
                DataTable v_dt = lxml.P_XmlLKe(b_file);
                int v_i = bang.Fi_TIM_ROW(v_dt, b_tr_khoa, b_gtr_khoa);
                if (v_i >= 0)
                {
                    v_dt.Rows.RemoveAt(v_i);
                    v_dt.AcceptChanges();
                }
                DataRow newr = v_dt.NewRow();
                for (int i = 0; i < b_truong.Length; i++)
                    newr[b_truong[i]] = b_gtri[i];
                v_dt.Rows.Add(newr);
                v_dt.AcceptChanges();
                lxml.P_MA_NH(b_file, v_dt);
            }
            catch (Exception) { throw new Exception("Lỗi nhập số liệu"); }
        }
        /// <summary>
        /// Same replace-then-append as P_NH, but the key is only the first field/value pair, so
        /// b_truong[0] must be the key column. Example: {"ma","ten"} with {"K1","B"} drops the row
        /// found for ma=K1 and appends K1/B.
        /// </summary>
        public static void P_MA_NH_DNS(String b_file, String[] b_truong, String[] b_gtri)
        {
            try
            {
                DataTable v_dt = lxml.P_XmlLKe(b_file);
                int v_i = bang.Fi_TIM_ROW(v_dt, b_truong[0], b_gtri[0]);
                if (v_i >= 0)
                {
                    v_dt.Rows.RemoveAt(v_i);
                    v_dt.AcceptChanges();
                }
                DataRow newr = v_dt.NewRow();
                for (int i = 0; i < b_truong.Length; i++)
                    newr[b_truong[i]] = b_gtri[i];
                v_dt.Rows.Add(newr);
                v_dt.AcceptChanges();
                lxml.P_MA_NH(b_file, v_dt);
            }
            catch (Exception) { throw new Exception("Lỗi nhập số liệu"); }
        }
        /// <summary>
        /// Removes the single row whose index bang.Fi_TIM_ROW returns for one column/value. When no
        /// index is found the method returns before writing, so the file is left untouched.
        /// </summary>
        public static void P_MA_XOA(String b_file, String b_truong, String b_gtri)
        {
            try
            {
                DataTable v_dt = lxml.P_XmlLKe(b_file);
                int v_i = bang.Fi_TIM_ROW(v_dt, b_truong, b_gtri);
                if (v_i < 0) return;
                v_dt.Rows.RemoveAt(v_i);
                v_dt.AcceptChanges();
                lxml.P_MA_NH(b_file, v_dt);
            }
            catch (Exception) { throw new Exception("Lỗi xóa số liệu"); }
        }
        /// <summary>
        /// Works on a table the caller already loaded. b_i is a row index in b_dt, and a negative
        /// value means there is nothing to remove. The caller's table loses the row as well,
        /// because the same object is edited before the file is rewritten from it. An index past
        /// the end throws from RemoveAt, and there is no wrapping message here.
        /// </summary>
        public static void P_MA_XOA(String b_file, ref DataTable b_dt, int b_i)
        {
            if (b_i < 0) return;
            b_dt.Rows.RemoveAt(b_i);
            b_dt.AcceptChanges();
            lxml.P_MA_NH(b_file, b_dt);
        }
        /// <summary>
        /// Deletes every row whose listed columns all equal the given values, comparing the
        /// chuyen.OBJ_S text of each cell. It reads with DataTable.ReadXml, which needs the schema
        /// written by P_MA_NH. It skips P_XmlLKe, so blank ma_ct values are not turned into spaces
        /// first, and errors are not wrapped.
        /// </summary>
        public static void P_MA_XOA(String b_file, String[] b_truong, String[] b_gtri)
        {
            DataTable v_dt = new DataTable();
            v_dt.ReadXml(b_file);
            for (int i = v_dt.Rows.Count - 1; i > -1; i--)
            {
                bool v_binh = true;
                for (int v_i = 0; v_i < b_truong.Length; v_i++)
                    if (chuyen.OBJ_S(v_dt.Rows[i][b_truong[v_i]]) != b_gtri[v_i])
                        v_binh = false;
                // Delete only marks the row; the AcceptChanges call below physically removes it,
                // so row indices stay valid while the loop runs.
                if (v_binh) v_dt.Rows[i].Delete();
            }
            v_dt.AcceptChanges();
            lxml.P_MA_NH(b_file, v_dt);
        }
        /// <summary>
        /// Reads through a DataSet and returns its first table. A file that yields no table throws
        /// at Tables[0], and the error becomes the generic read message.
        /// </summary>
        public static DataTable P_XmlLKe(String b_file)
        {
            try
            {
                DataSet v_ds = new DataSet();
                v_ds.ReadXml(b_file);
                DataTable v_dt = v_ds.Tables[0];
                // Blank ma_ct cells are set to a single space, so a row stored with ma_ct "" comes
                // back with " ".
                if (v_dt.Columns["ma_ct"] != null)
                {
                    for (int i = 0; i < v_dt.Rows.Count; i++)
                        if (chuyen.OBJ_S(v_dt.Rows[i]["ma_ct"]) == "")
                            v_dt.Rows[i]["ma_ct"] = " ";
                }
                v_dt.AcceptChanges();
                return v_dt;
            }
            catch (Exception) { throw new Exception("Lỗi đọc dữ liệu"); }
        }
        /// <summary>
        /// Filters with AND: a row survives only when every listed column's text equals its value,
        /// and the rest are deleted. When b_kieu is 2, the method returns the first surviving
        /// DataRow, or null if none survive; any other b_kieu returns the filtered table. Example:
        /// {"ma"} with {"K1"} and kieu 2 gives the first K1 row or null.
        /// </summary>
        public static System.Object P_XmlLKe(String b_file, String[] b_truong, String[] b_gtri, int b_kieu)
        {
            try
            {
                DataTable v_dt = new DataTable();
                v_dt.ReadXml(b_file);
                for (int i = v_dt.Rows.Count - 1; i > -1; i--)
                {
                    bool v_binh = true;
                    for (int v_i = 0; v_i < b_truong.Length; v_i++)
                        if (chuyen.OBJ_S(v_dt.Rows[i][b_truong[v_i]]) != b_gtri[v_i])
                            v_binh = false;
                    if (!v_binh) v_dt.Rows[i].Delete();
                }
                v_dt.AcceptChanges();
                if (b_kieu == 2)
                {
                    if(v_dt.Rows.Count < 1)
                        return null;
                    return v_dt.Rows[0];
                }
                return v_dt;
            }
            catch (Exception) { throw new Exception("Lỗi đọc dữ liệu"); }
        }
        /// <summary>
        /// Filters with OR on one column: a row survives when its text equals any entry of b_gtri,
        /// and the break stops at the first hit. An empty b_gtri deletes every row. Example: column
        /// "ma" with {"A","B"} keeps the rows whose ma is A or B. b_kieu works as in the overload
        /// above.
        /// </summary>
        public static System.Object P_XmlLKe(String b_file, String b_truong, String[] b_gtri, int b_kieu)
        {
            try
            {
                DataTable v_dt = new DataTable();
                v_dt.ReadXml(b_file);
                for (int i = v_dt.Rows.Count - 1; i > -1; i--)
                {
                    bool v_binh = true;
                    for (int v_i = 0; v_i < b_gtri.Length; v_i++)
                        if (chuyen.OBJ_S(v_dt.Rows[i][b_truong]) == b_gtri[v_i])
						{
							v_binh = false;
							break;
						}
                    if (v_binh) v_dt.Rows[i].Delete();
                }
                v_dt.AcceptChanges();
                if (b_kieu == 2)
                {
                    if (v_dt.Rows.Count < 1)
                        return null;
                    return v_dt.Rows[0];
                }
                return v_dt;
            }
            catch (Exception) { throw new Exception("Lỗi đọc dữ liệu"); }
        }
		/// <summary>
		/// The two character references are removed as literal text first, because the regex below
		/// looks at characters and does not see "&amp;#x1F;" as one. A null text throws at the
		/// first Replace.
		/// </summary>
		public static String LamSachXML(String text)
		{
			text = text.Replace("&#x1F;", "");
			text = text.Replace("&#x2;", "");
			// Every character outside this class is deleted; tab, line feed and carriage return
			// are listed explicitly so line structure survives.
			string oPattern = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\u10000-\u10FFFF]";
            return System.Text.RegularExpressions.Regex.Replace(text, oPattern, "");
		}
		#endregion
    }
    /// <summary>
    /// Each change allocates a new array and assigns it back through ref. Other variables still
    /// pointing to the old array keep the old contents.
    /// </summary>
    public class mang
    {
        #region Hàm chung
        /// <summary>
        /// Grows the array by b_mo slots and fills the new slots with b_gtri. Example: {"a","b"}
        /// with b_mo 2 and "x" becomes {"a","b","x","x"}. A negative b_mo leaves the new array too
        /// short for the CopyTo and throws. The other P_MO overloads behave the same for their
        /// element types.
        /// </summary>
        public static void P_MO(ref string[] a_obj, int b_mo, String b_gtri)
        {
            int v_ng, v_moi;
            v_ng = (a_obj.Length) + b_mo;
            v_moi = a_obj.Length;
            string[] v_obj = new string[v_moi];
            a_obj.CopyTo(v_obj, 0);
            a_obj = new string[v_ng];
            v_obj.CopyTo(a_obj, 0);
            for (int v_i = v_moi; v_i < v_ng; v_i++)
                a_obj[v_i] = b_gtri;
        }
        public static void P_MO(ref double[] a_obj, int b_mo, double b_gtri)
        {
            int v_ng, v_moi;
            v_ng = (a_obj.Length) + b_mo;
            v_moi = a_obj.Length;
            double[] v_obj = new double[v_moi];
            a_obj.CopyTo(v_obj, 0);
            a_obj = new double[v_ng];
            v_obj.CopyTo(a_obj, 0);
            for (int v_i = v_moi; v_i < v_ng; v_i++)
                a_obj[v_i] = b_gtri;
        }
        public static void P_MO(ref int[] a_obj, int b_mo, int b_gtri)
        {
            int v_ng, v_moi;
            v_ng = (a_obj.Length) + b_mo;
            v_moi = a_obj.Length;
            int[] v_obj = new int[v_moi];
            a_obj.CopyTo(v_obj, 0);
            a_obj = new int[v_ng];
            v_obj.CopyTo(a_obj, 0);
            for (int v_i = v_moi; v_i < v_ng; v_i++)
                a_obj[v_i] = b_gtri;
        }
        public static void P_MO(ref DateTime[] a_obj, int b_mo, DateTime b_gtri)
        {
            int v_ng, v_moi;
            v_ng = (a_obj.Length) + b_mo;
            v_moi = a_obj.Length;
            DateTime[] v_obj = new DateTime[v_moi];
            a_obj.CopyTo(v_obj, 0);
            a_obj = new DateTime[v_ng];
            v_obj.CopyTo(a_obj, 0);
            for (int v_i = v_moi; v_i < v_ng; v_i++)
                a_obj[v_i] = b_gtri;
        }
        public static void P_MO(ref bool[] a_obj, int b_mo, bool b_gtri)
        {
            int v_ng, v_moi;
            v_ng = (a_obj.Length) + b_mo;
            v_moi = a_obj.Length;
            bool[] v_obj = new bool[v_moi];
            a_obj.CopyTo(v_obj, 0);
            a_obj = new bool[v_ng];
            v_obj.CopyTo(a_obj, 0);
            for (int v_i = v_moi; v_i < v_ng; v_i++)
                a_obj[v_i] = b_gtri;
        }
        public static void P_MO(ref object[] a_obj, int b_mo, object b_gtri)
        {
            int v_ng, v_moi;
            v_ng = (a_obj.Length) + b_mo;
            v_moi = a_obj.Length;
            object[] v_obj = new object[v_moi];
            a_obj.CopyTo(v_obj, 0);
            a_obj = new object[v_ng];
            v_obj.CopyTo(a_obj, 0);
            for (int v_i = v_moi; v_i < v_ng; v_i++)
                a_obj[v_i] = b_gtri;
        }
        /// <summary>
        /// Linear search that returns the first matching index, or -1 when there is none. For
        /// strings, == compares content, so two separate "ab" instances match.
        /// </summary>
        public static int Fi_hang(string[] a_obj, string b_obj)
        {
            int kq = -1;
            for (int i = 0; i < a_obj.Length; i++)
                if (a_obj[i] == b_obj)
                {
                    kq = i;
                    break;
                };
            return kq;
        }

        public static int Fi_hang(int[] a_obj, int b_obj)
        {
            int kq = -1;
            for (int i = 0; i < a_obj.Length; i++)
                if (a_obj[i] == b_obj)
                {
                    kq = i;
                    break;
                };
            return kq;
        }
        /// <summary>
        /// Exact == comparison: a NaN is never found, and 0.1+0.2 does not match 0.3.
        /// </summary>
        public static int Fi_hang(double[] a_obj, double b_obj)
        {
            int kq = -1;
            for (int i = 0; i < a_obj.Length; i++)
                if (a_obj[i] == b_obj)
                {
                    kq = i;
                    break;
                };
            return kq;
        }
        public static int Fi_hang(DateTime[] a_obj, DateTime b_obj)
        {
            int kq = -1;
            for (int i = 0; i < a_obj.Length; i++)
                if (a_obj[i] == b_obj)
                {
                    kq = i;
                    break;
                };
            return kq;
        }
        /// <summary>
        /// == on object compares references, so a boxed 5 does not match another boxed 5, and equal
        /// strings held as object match only when they are the same instance.
        /// </summary>
        public static int Fi_hang(object[] a_obj, object b_obj)
        {
            int kq = -1;
            for (int i = 0; i < a_obj.Length; i++)
                if (a_obj[i] == b_obj)
                {
                    kq = i;
                    break;
                };
            return kq;
        }
        /// <summary>
        /// Removes the element at b_cat and shifts later elements left. Example: {"a","b","c"} with
        /// b_cat 1 becomes {"a","c"}. An index out of range leaves the array as it is, which is
        /// what lets P_XOA pass the -1 from a failed search.
        /// </summary>
        public static void P_CAT(ref String[] a_obj, int b_cat)
        {
            int v_ng, v_moi, v_i;
            v_moi = a_obj.Length;
            v_i = 0;
            if (b_cat < 0 || b_cat >= v_moi || v_moi == 0)
                return;
            String[] v_obj = new String[v_moi];
            a_obj.CopyTo(v_obj, 0);
            v_ng = v_moi - 1;
            a_obj = new String[v_ng];
            for (int v_j = 0; v_j < v_moi; v_j++)
                if (v_j != b_cat)
                {
                    a_obj[v_i] = v_obj[v_j];
                    v_i++;
                };
        }
        public static void P_CAT(ref int[] a_obj, int b_cat)
        {
            int v_ng, v_moi, v_i;
            v_moi = a_obj.Length;
            v_i = 0;
            if (b_cat < 0 || b_cat >= v_moi)
                return;
            int[] v_obj = new int[v_moi];
            a_obj.CopyTo(v_obj, 0);
            v_ng = v_moi - 1;
            a_obj = new int[v_ng];
            for (int v_j = 0; v_j < v_moi; v_j++)
                if (v_j != b_cat)
                {
                    a_obj[v_i] = v_obj[v_j];
                    v_i++;
                };
        }
        public static void P_CAT(ref double[] a_obj, int b_cat)
        {
            int v_ng, v_moi, v_i;
            v_moi = a_obj.Length;
            v_i = 0;
            if (b_cat < 0 || b_cat >= v_moi)
                return;
            double[] v_obj = new double[v_moi];
            a_obj.CopyTo(v_obj, 0);
            v_ng = v_moi - 1;
            a_obj = new double[v_ng];
            for (int v_j = 0; v_j < v_moi; v_j++)
                if (v_j != b_cat)
                {
                    a_obj[v_i] = v_obj[v_j];
                    v_i++;
                };
        }
        public static void P_CAT(ref DateTime[] a_obj, int b_cat)
        {
            int v_ng, v_moi, v_i;
            v_moi = a_obj.Length;
            v_i = 0;
            if (b_cat < 0 || b_cat >= v_moi)
                return;
            DateTime[] v_obj = new DateTime[v_moi];
            a_obj.CopyTo(v_obj, 0);
            v_ng = v_moi - 1;
            a_obj = new DateTime[v_ng];
            for (int v_j = 0; v_j < v_moi; v_j++)
                if (v_j != b_cat)
                {
                    a_obj[v_i] = v_obj[v_j];
                    v_i++;
                };
        }
        public static void P_CAT(ref object[] a_obj, int b_cat)
        {
            int v_ng, v_moi, v_i;
            v_moi = a_obj.Length;
            v_i = 0;
            if (b_cat < 0 || b_cat >= v_moi)
                return;
            object[] v_obj = new object[v_moi];
            a_obj.CopyTo(v_obj, 0);
            v_ng = v_moi - 1;
            a_obj = new object[v_ng];
            for (int v_j = 0; v_j < v_moi; v_j++)
                if (v_j != b_cat)
                {
                    a_obj[v_i] = v_obj[v_j];
                    v_i++;
                };
        }
        /// <summary>
        /// Removes only the first occurrence of the value. If the value is absent, Fi_hang returns
        /// -1 and P_CAT leaves the array unchanged.
        /// </summary>
        public static void P_XOA(ref string[] a_obj, string b_obj)
        {
            int v_i = mang.Fi_hang(a_obj, b_obj);
            mang.P_CAT(ref a_obj, v_i);
        }
        public static void P_XOA(ref int[] a_obj, int b_obj)
        {
            int v_i = mang.Fi_hang(a_obj, b_obj);
            mang.P_CAT(ref a_obj, v_i);
        }
        public static void P_XOA(ref double[] a_obj, double b_obj)
        {
            int v_i = mang.Fi_hang(a_obj, b_obj);
            mang.P_CAT(ref a_obj, v_i);
        }
        public static void P_XOA(ref DateTime[] a_obj, DateTime b_obj)
        {
            int v_i = mang.Fi_hang(a_obj, b_obj);
            mang.P_CAT(ref a_obj, v_i);
        }
        public static void P_XOA(ref object[] a_obj, object b_obj)
        {
            int v_i = mang.Fi_hang(a_obj, b_obj);
            mang.P_CAT(ref a_obj, v_i);
        }
        /// <summary>
        /// Appends the value only when Fi_hang cannot find it, so repeated calls keep the array
        /// free of duplicates. The object overload decides this by reference, so equal boxed values
        /// can still be added twice.
        /// </summary>
        public static void P_THEM(ref String[] a_obj, String b_obj)
        {
            if (mang.Fi_hang(a_obj, b_obj) < 0)
                mang.P_MO(ref a_obj, 1, b_obj);
        }
        public static void P_THEM(ref int[] a_obj, int b_obj)
        {
            if (mang.Fi_hang(a_obj, b_obj) < 0)
                mang.P_MO(ref a_obj, 1, b_obj);
        }
        public static void P_THEM(ref double[] a_obj, double b_obj)
        {
            if (mang.Fi_hang(a_obj, b_obj) < 0)
                mang.P_MO(ref a_obj, 1, b_obj);
        }
        public static void P_THEM(ref DateTime[] a_obj, DateTime b_obj)
        {
            if (mang.Fi_hang(a_obj, b_obj) < 0)
                mang.P_MO(ref a_obj, 1, b_obj);
        }
        public static void P_THEM(ref object[] a_obj, object b_obj)
        {
            if (mang.Fi_hang(a_obj, b_obj) < 0)
                mang.P_MO(ref a_obj, 1, b_obj);
        }
        #endregion
    }
    public partial class sukien
    {
        /// <summary>
        /// Form whose key events are hooked; it must be set through Dat_FNhap before any handler
        /// runs.
        /// </summary>
        private Form FNhap;
        private TextBox TextBoxNgay, TextBoxLke;
        private TextBox TextBoxSo;
        /// <summary>
        /// Separator taken from the mask: the date handler splits on it, and the number handlers
        /// strip it.
        /// </summary>
        private string c_nhom;
        private string c_dang;
        /// <summary>
        /// When true, the number box accepts a minus sign.
        /// </summary>
        private bool c_dau;
        /// <summary>
        /// True makes Esc ask for confirmation before closing the form; false closes it at once.
        /// The parameterless constructor chooses false.
        /// </summary>
        private bool b_Esc = true;
        //
        public sukien(bool m_Esc)
        {
            b_Esc = m_Esc;
        }
        public sukien()
        {
            b_Esc = false;
        }
        /// <summary>
        /// The form sees keys typed into child controls only when its KeyPreview is true. Calling
        /// this twice subscribes the handlers twice.
        /// </summary>
        public void Dat_FNhap(Form b_nhap)
        {
            FNhap = b_nhap;
            FNhap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(KeyPress1);
            FNhap.KeyDown += new System.Windows.Forms.KeyEventHandler(FNhap_KeyDown);
        }

        /// <summary>
        /// Enter moves focus to the next tab stop, as Tab does, except in a grid, which keeps Enter
        /// for its own editing.
        /// </summary>
        void KeyPress1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Control v_ac = FNhap.ActiveControl;
                if (v_ac is UltraGrid) return;
                // 39 is exactly the length of the grid's full type name, so this catches a control
                // whose text form starts with that name even when the type test above missed it.
                String v_ml = chuoi.Left(v_ac.ToString(), 39);
                if (v_ml == "Infragistics.Win.UltraWinGrid.UltraGrid")
                    return;
                // Arguments: move forward, tab stops only, include nested controls, and wrap
                // around at the end.
                FNhap.SelectNextControl(FNhap.ActiveControl, true, true, true, true);
            }
            else if (e.KeyChar == 27)
            {
                if (!b_Esc)
                {
                    FNhap.Close();
                }
                else
                {
                    DialogResult v_kq;
                    v_kq = MessageBox.Show("Bạn có muốn thoát khỏi chương trình", "PRILEMEX - Thông báo",
                                                        MessageBoxButtons.YesNo);
                    if (v_kq == DialogResult.Yes)
                        FNhap.Close();
                }
            }
        }
        /// <summary>
        /// Key value 40 is Down and 38 is Up; all other keys return at once, and grids keep their
        /// arrows. Focus moves only when the neighbour in tab order is one of the listed input
        /// types. GetNextControl ignores TabStop while SelectNextControl honours it, so the control
        /// that is checked and the one that gets focus can differ.
        /// </summary>
        void FNhap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue != 40 && e.KeyValue != 38)
                return;
            Control v_ctrl = FNhap.ActiveControl;
            if (v_ctrl is UltraGrid)return;
            if (e.KeyValue == 40)
            {
                // Chi xuong
                v_ctrl = FNhap.GetNextControl(FNhap.ActiveControl, true);
                if (v_ctrl is TextBox || v_ctrl is System.Windows.Forms.Button ||
                    v_ctrl is UltraGrid || v_ctrl is ComboBox || v_ctrl is UltraTextEditor)
                    FNhap.SelectNextControl(FNhap.ActiveControl, true, true, true, true);
            }
            else if (e.KeyValue == 38)
            {
                // Chi len
                v_ctrl = FNhap.GetNextControl(FNhap.ActiveControl, false);
                if (v_ctrl is TextBox || v_ctrl is System.Windows.Forms.Button ||
                    v_ctrl is UltraGrid || v_ctrl is ComboBox || v_ctrl is UltraTextEditor)
                {
                    FNhap.SelectNextControl(FNhap.ActiveControl, false, true, true, true);
                }
            }
        }
        /// <summary>
        /// dang is a mask in which "#" marks a digit slot. The box starts with the mask's "#"
        /// replaced by spaces, and c_nhom becomes the first other character found from index 1
        /// onward. Example: "##/##/####" gives the text "  /  /    " with separator "/".
        /// </summary>
        public void Dat_TextBoxNgay(TextBox ngay, string dang)
        {
            ngay.Text = dang.Replace("#", " ");
            TextBoxNgay = ngay;
            c_dang = dang;
            for (int i = 1; i <= dang.Length; i++)
            {
                String v_c = dang.Substring(i, 1);
                if (v_c != "#")
                {
                    c_nhom = v_c;
                    break;
                }
            }
            TextBoxNgay.KeyPress +=
                         new KeyPressEventHandler(TextBoxNgay_OnKeyPress);
            TextBoxNgay.TextChanged +=
                         new System.EventHandler(TextBoxNgay_TextChanged);
        }
        public void Dat_TextBoxLke(TextBox lke, string dang)
        {
            lke.Tag = dang;
            TextBoxLke = lke;
            TextBoxLke.KeyUp +=
                         new KeyEventHandler(TextBoxLke_OnKeyUp);
        }
        /// <summary>
        /// Converts the value to text and tries double.TryParse with NumberStyles.Any and invariant
        /// culture. A digit character such as '7' returns true.
        /// </summary>
        private static bool IsNumeric(object Expression)
        {
            bool v_kq;
            double d_kq;
            v_kq = double.TryParse(Convert.ToString(Expression),
                System.Globalization.NumberStyles.Any,
                System.Globalization.NumberFormatInfo.InvariantInfo,
                out d_kq);
            return v_kq;
        }
        /// <summary>
        /// Characters above 31 are printable ones. Control keys such as Backspace (8) still pass,
        /// so editing works, while printable keys that are not numeric are swallowed.
        /// </summary>
        private void TextBoxNgay_OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar > (char)31) && !IsNumeric(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Up or Right sets the text to the first fixed label, and Down or Left sets the second;
        /// other keys leave the text alone. Tag is filled by Dat_TextBoxLke before this handler is
        /// attached.
        /// </summary>
        private void TextBoxLke_OnKeyUp(object sender, KeyEventArgs e)
        {
            TextBox v_so = (TextBox)sender;
            String v_dang = v_so.Tag.ToString();
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Right)
            {
                v_so.Text = "Sản phẩm";
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Left)
            {
                v_so.Text = "Dịch vụ";
            }
        }

        /// <summary>
        /// Forces the text into 2 chars, separator, 2 chars, separator, 4 chars. Example:
        /// "1/05/2024" finds the separator at index 1, a space is inserted to give "1 /05/2024",
        /// and the final build yields "1 /05/2024". With "123/05/2024" the first separator is at 3,
        /// and the result keeps "12", giving "12/05/2024".
        /// </summary>
        private void TextBoxNgay_TextChanged(object sender, System.EventArgs e)
        {
            int v_kt2, v_kt3, v_kt;
            // Ten padding spaces keep the Substring calls below inside the string when the text is
            // short.
            string v_st = TextBoxNgay.Text + "          ";
            if (v_st.Trim() == "") v_st = "  /  /    ";
            v_kt = v_st.IndexOf(c_nhom);
            v_kt2 = 2;
            if (v_kt == -1) v_st = v_st.Substring(0, 2) + c_nhom + v_st.Substring(2);
            else if (v_kt == 0) v_st = "  " + v_st;
            else if (v_kt == 1) v_st = v_st.Substring(0, 1) + " " + v_st.Substring(1);
            else v_kt2 = v_kt;
            // The second separator is searched only after the first one. v_kt is relative to that
            // slice, which is why v_kt3 adds v_kt2 + 1.
            v_kt = v_st.Substring(v_kt2 + 1).IndexOf(c_nhom);
            v_kt3 = v_kt2 + 3;
            if (v_kt == -1) v_st = v_st.Substring(0, v_kt2 + 2) + c_nhom + v_st.Substring(v_kt2 + 3);
            else if (v_kt == 0) v_st = v_st.Substring(0, v_kt2) + "  " + v_st.Substring(v_kt2 + 1);
            else if (v_kt == 1) v_st = v_st.Substring(0, v_kt2 + 1) + " " + v_st.Substring(v_kt2 + 2);
            else v_kt3 = v_kt2 + v_kt + 1;
            v_st = v_st.Substring(0, 2) + c_nhom + v_st.Substring(v_kt2 + 1, 2) + c_nhom + v_st.Substring(v_kt3 + 1, 4);
            // The caret is read before Text is reassigned, because the assignment resets it. If
            // the caret would rest on a separator, it steps past it, so caret 2 in "12/05/2024"
            // becomes 3.
            v_kt = TextBoxNgay.SelectionStart;
            TextBoxNgay.Text = v_st;
            if (v_kt < 10 && v_st.Substring(v_kt, 1) == c_nhom) v_kt++;
            TextBoxNgay.SelectionStart = v_kt;
        }
        /// <summary>
        /// Keeps only the characters of the current text that IsNumeric accepts one at a time.
        /// c_nhom becomes the first "#" or "." in the mask, or stays empty when the mask has
        /// neither; with mask "0.00" it is ".". The handlers are attached after the first
        /// formatting, so setting Text here does not trigger them.
        /// </summary>
        public void Dat_TextBoxSo(TextBox so, bool dau, string dang)
        {
            int v_n, v_i;
            string v_st = so.Text.Trim();
            v_n = v_st.Length;
            so.Text = "";
            for (v_i = 0; v_i < v_n; v_i++)
            {
                if (IsNumeric(v_st.Substring(v_i, 1)))
                    so.Text = so.Text + v_st.Substring(v_i, 1);
            }
            c_dau = dau;
            c_dang = dang;
            c_nhom = "";
            v_n = 0;
            for (; v_n < dang.Length; v_n++)
            {
                v_st = dang.Substring(v_n, 1);
                if (v_st == "#" || v_st == ".")
                {
                    c_nhom = v_st;
                    break;
                }
            }
            so.Text = FormatSo(so.Text);
            TextBoxSo = so;
            TextBoxSo.KeyPress +=
                         new KeyPressEventHandler(TextBoxSo_OnKeyPress);
            TextBoxSo.TextChanged +=
                         new System.EventHandler(TextBoxSo_TextChanged);

        }

        /// <summary>
        /// A minus sign is never typed directly. When c_dau allows it and none is present, one is
        /// prepended and the caret is shifted right to stay on the same digit; the key is swallowed
        /// in every case.
        /// </summary>
        private void TextBoxSo_OnKeyPress(object sender, KeyPressEventArgs e)
        {
            string v_ky;
            int v_kt;
            v_ky = e.KeyChar.ToString();
            if (v_ky == "-")
            {
                if (c_dau && TextBoxSo.Text.IndexOf("-") == -1)
                {
                    v_kt = TextBoxSo.SelectionStart;
                    TextBoxSo.Text = "-" + TextBoxSo.Text;
                    TextBoxSo.SelectionStart = v_kt + 1;
                }
                e.Handled = true;
            }
            else if (v_ky == ".")
            {
                // A point is refused when the mask has none or the text already holds one, and the
                // mask and text are shown in a message box.
                if (c_dang.IndexOf(".") == -1 || TextBoxSo.Text.IndexOf(".") > -1)
                {
                    MessageBox.Show(c_dang + "   " + TextBoxSo.Text);
                    e.Handled = true;
                }

            }
            else if (e.KeyChar > (char)31 && !IsNumeric(e.KeyChar)) e.Handled = true;
        }
        /// <summary>
        /// Strips c_nhom, reformats the whole text with the mask, and writes it back. Partial
        /// entries such as "", "-", "0." and "-0." are left alone so the user can keep typing. A
        /// typed trailing point, which the numeric format would drop, is added back.
        /// </summary>
        private void TextBoxSo_TextChanged(object sender, System.EventArgs e)
        {
            int v_kt, v_n;
            String v_st;
            v_st = TextBoxSo.Text.Substring(0, TextBoxSo.SelectionStart);
            v_n = v_st.Replace(c_nhom, "").Trim().Length;
            v_kt = 0;
            v_st = TextBoxSo.Text.Trim().Replace(c_nhom, "");
            v_kt = TextBoxSo.SelectionStart;
            v_n = TextBoxSo.Text.Length;
            if (v_st != "" && v_st != "-" && v_st != "0" && v_st != "0."
                && v_st != "-0" && v_st != "-0." && v_st != "-0.0" && v_st != "0.0")
            {
                string v_st2;
                string v_van = "";
                if (v_st.IndexOf(".") > -1) v_van = ".";
                v_st2 = String.Format("{0:" + c_dang + "}",
                      double.Parse(v_st));
                if (v_st2.IndexOf(".") == -1 && v_van == ".")
                    v_st2 += ".";
                TextBoxSo.Text = v_st2;
            }
            // The caret shifts by the change in text length, so it keeps its distance from the
            // end. If formatting adds one character, the caret moves one place to the right; the
            // result is clamped at 0.
            v_kt = v_kt + TextBoxSo.Text.Length - v_n;
            TextBoxSo.SelectionStart = (v_kt < 0) ? 0 : v_kt;
        }
        /// <summary>
        /// Returns st with every c_nhom and every space removed. "-", "-." and empty text come back
        /// as they are; any other text must parse as a double, or double.Parse throws.
        /// </summary>
        private string FormatSo(string st)
        {
            int v_dem = 0;
            if (c_nhom != null) st = st.Replace(c_nhom, "");
            st = st.Replace(" ", "");
            if (st == "-" || st == "-." || st == "") return st;
            int v_kt = c_dang.IndexOf(".");
            string v_st2;
            string v_st = c_dang;
            if (v_kt > -1 && st.IndexOf(".") == -1) v_st = c_dang.Substring(0, v_kt);
            v_st2 = String.Format("{0:" + v_st + "}", double.Parse(st));
            v_st = c_dang.Replace(c_nhom, "");
            v_dem = v_st.Length - v_st.IndexOf(".") - st.Length + st.IndexOf(".");
            v_st = "";
            if (st.IndexOf(".") > -1 && v_dem > 0)
                for (v_kt = st.Length; v_kt <= 0; v_kt--)
                {
                    if (st.Substring(v_kt, 1) != "0" || v_st.Length > v_dem)
                    {
                        break;
                    }
                    v_st = v_st + "0";
                }
            return st;
        }
    }
    /// <summary>
    /// Static fields shared by the whole process; every form reads the same tables, and each one
    /// stays null until something assigns it.
    /// </summary>
    public class se
    {
        public static DataTable dns_o;
        public static DataTable dns_c;
        public static DataTable dns_api;
        public static DataTable ket_qua;
        public static DataTable cod;
        public static DataTable dv_gt;
        /// <summary>
        /// Current session record. se_nsd's constructor copies from it, and Fse_KTRA hands out such
        /// copies.
        /// </summary>
        public static se.se_nsd nsd;
        public static String b_bc_goc_url;

        #region Chung
        public static DataTable b_dt_ma_kh;
        public static DataTable b_dt_phong_kh;
        public static DataTable b_dt_sp;
        public static DataTable b_dt_ma_kh_tong;
        public static DataTable b_dt_tinh;
        public static DataTable b_dt_phong;
        public static DataTable b_dt_huyen;
        public static DataTable b_dt_tinh_vtai;
        public static DataTable b_dt_ma_kh_thop;
        public static DataTable b_dt_dv;
        public static DataTable b_dt_cbo;
        public static DataTable b_dt_dvi;
        public static DataTable b_dt_dv_gt;
        public static DataTable b_dt_sk;
        public static DataTable b_dt_diem_rot;
        #endregion
        /// <summary>
        /// The constructor snapshots se.nsd field by field. Strings are immutable, so later changes
        /// to se.nsd do not reach an existing copy. ngay_kt and ca_kt are not among the copied
        /// fields and stay null.
        /// </summary>
        public class se_nsd
        {
            public String dns, ma_dvi, nsd, dbo, pas, ten, nv, cap;
            public String ten_dvi, dchi_dvi, ma_thue, ten_ktt, ten_ct, tso;
            public String pas_di, ma_ct, ngay_kt, ca_kt, url;
            public String kt, gd, ht, bc, ten_sv, ten_db, ten_dbo, ip, kvuc;
            public se_nsd()
            {
                object m_se_nsd = se.nsd;
                if (m_se_nsd != null)
                {
                    se.se_nsd v_nd = (se.se_nsd)m_se_nsd;
                    dns = v_nd.dns;
                    ma_dvi = v_nd.ma_dvi;
                    nsd = v_nd.nsd;
                    dbo = v_nd.dbo;
                    pas = v_nd.pas;
                    ten = v_nd.ten;
                    nv = v_nd.nv;
                    cap = v_nd.cap;
                    ten_dvi = v_nd.ten_dvi;
                    dchi_dvi = v_nd.dchi_dvi;
                    ma_thue = v_nd.ma_thue;
                    ten_ktt = v_nd.ten_ktt;
                    ten_ct = v_nd.ten_ct;
                    tso = v_nd.tso;
                    pas_di = v_nd.pas_di;
                    ma_ct = v_nd.ma_ct;
                    ten_sv = v_nd.ten_sv;
                    ten_db = v_nd.ten_db;
                    ten_dbo = v_nd.ten_dbo;
                    ip = v_nd.ip;
                    kt = v_nd.kt;
                    gd = v_nd.gd;
                    ht = v_nd.ht;
                    bc = v_nd.bc;
                    kvuc = v_nd.kvuc;
                    url = v_nd.url;
                }
                else nv = "";
            }
        }
        /// <summary>
        /// Returns a new copy on each call, never se.nsd itself, so changing the result leaves the
        /// shared record as it is.
        /// </summary>
        public static se.se_nsd Fse_KTRA()
        {
            se.se_nsd v_nd = new se.se_nsd();
            return v_nd;
        }
        /// <summary>
        /// Builds the copy like the parameterless overload and returns it in every case. When both
        /// arguments are non-empty, nv is read with ToUpper, so a session whose nv is null would
        /// throw there; a missing session gives "" and passes.
        /// </summary>
        public static se.se_nsd Fse_KTRA(String b_nv, String b_kt)
        {
            se.se_nsd v_nd = Fse_KTRA();
            if (b_nv != "" && b_kt != "")
                if (v_nd.nv.ToUpper() != "ADMIN")
                {
                    
                }
            return v_nd;
        }
        
    };
}
