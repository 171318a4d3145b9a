using System;
using System.Data;

namespace Cthuvien
{
    public class TableHelper
    {
        /*===============================================================================================
        ** tìm dòng đầu / tìm dòng trùng  / tìm tổng
        ***============================================================================================*/

        /// <summary>
        /// tim cot in table
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ten"></param>
        /// <returns></returns>
        public static int Fi_TIM_COL(DataTable b_dt, string b_ten)
        {
            // Names are compared upper-cased on both sides, so the lookup ignores case. Returns
            // the first matching position, or -1.
            b_ten = b_ten.ToUpper();
            for (int i = 0; i < b_dt.Columns.Count; i++)
            {
                if (b_dt.Columns[i].ColumnName.ToUpper() == b_ten)
                    return i;
            }
            return -1;
        }//end Fi_TIM_COL(DataTable b_dt, string b_ten)


        /// <summary>
        /// tim hang co tri trung
        /// </summary>
        /// <param name="b_dt">bang xet</param>
        /// <param name="b_ten">cot xet</param>
        /// <param name="b_gtri">gia tri xet</param>
        /// <returns></returns>
        public static int Fi_TIM_ROW(DataTable b_dt, string b_ten, Object b_gtri)
        {
            // Values are compared as their OBJ_S strings. A DBNull cell never matches, whatever
            // b_gtri is. Returns the first matching index, or -1.
            var s_gtri = chuyen.OBJ_S(b_gtri);
            for (int i = 0; i < b_dt.Rows.Count; i++)
                if (!(b_dt.Rows[i][b_ten] is DBNull) && chuyen.OBJ_S(b_dt.Rows[i][b_ten]) == s_gtri)
                    return i;
            return -1;
        }//end Fi_TIM_ROW(DataTable b_dt, string b_ten, Object b_gtri)
        
        /// <summary>
        /// tim hang theo dk
        /// </summary>
        /// <param name="b_dt">bang xet</param>
        /// <param name="a_ten">danh sach dk xet</param>
        /// <param name="a_gtri">dang sach gia tri</param>
        /// <returns></returns>
        public static int Fi_TIM_ROW(DataTable b_dt, string[] a_ten, object[] a_gtri)
        {
            // Every listed column must match (AND). a_ten must not be longer than a_gtri. A DBNull
            // cell fails the row.
            bool KT;
            string[] gt=new string[a_gtri.Length];
            for (int i = 0; i < a_gtri.Length; i++)
                gt[i] = chuyen.OBJ_S(a_gtri[i]);
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                 KT=true;
                for (int j = 0; j < a_ten.Length; j++)
                {
                    if (b_dt.Rows[i][a_ten[j]] is DBNull ||   chuyen.OBJ_S(b_dt.Rows[i][a_ten[j]]) != gt[j])
                    {
                       KT=false;
                        break;
                    }
                }

                if (KT)
                    return i;
            }
            return -1;
        }//end Fi_TIM_ROW(DataTable b_dt, string[] a_ten, object[] a_gtri)


        /// <summary>
        ///  tim hang co tri xap xi trung
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ten"></param>
        /// <param name="b_gtri"></param>
        /// <param name="b_dk"> <la tim <0, <=0, =0, >=0, >0 > </param>
        /// <returns></returns>
        public static int Fi_TIM_ROW(DataTable b_dt, string b_ten, Object b_gtri, string b_dk)
        {
            // Values are compared as strings with String.CompareTo, so "10" sorts before "9". b_dk
            // is a set of symbols: "<=" accepts both less and equal, and "<>" accepts anything but
            // equal.
            int so;
            var s_gtri = chuyen.OBJ_S(b_gtri);
            string dk;
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                dk = "=";
                so = chuyen.OBJ_S(b_dt.Rows[i][b_ten]).CompareTo(s_gtri);
                if (so < 0) dk = "<";
                else if (so > 0) dk = ">";
                // The first row meeting the condition wins. Cells are not checked for DBNull here;
                // they go through OBJ_S like any other value.
                if  (b_dk.IndexOf(dk) > -1) return i;
            }
            return -1;
        }//end Fi_TIM_ROW(DataTable b_dt, string b_ten, Object b_gtri, string b_dk)


        /// <summary>
        ///  tim: hang theo dk
        /// </summary>
        /// <param name="b_dt">bang xet</param>
        /// <param name="a_ten">danh sách dk</param>
        /// <param name="a_gtri">danh sách gtri dk</param>
        /// <param name="a_dk">danh dach dk <la tim =; > < ></param>
        /// <returns></returns>
        public static int Fi_TIM_ROW(DataTable b_dt, string[] a_ten, object[] a_gtri, string[] a_dk)
        {
            // All conditions must hold. a_ten, a_gtri and a_dk are matched by index, and a_gtri
            // must not be longer than a_ten.
            bool KT;
            int i, j, s;
            string[] gt=new string[a_ten.Length];
            for (i = 0; i < a_gtri.Length; i++)
                gt[i] = chuyen.OBJ_S(a_gtri[i]);
            for (i = 0; i < b_dt.Rows.Count; i++)
            {
                KT = true;
                for (j = 0; j < a_ten.Length; j++)
                {
                    string dk="=";
                    s = chuyen.OBJ_S(b_dt.Rows[i][a_ten[j]]).CompareTo(gt[j]);
                    if (s < 0) dk = "<"; else if (s > 0) dk = ">";
                    if  (a_dk[j].IndexOf(dk) < 0)
                    {
                        KT = false;
                        break;
                    }
                }
                if (KT) return i;
            }
            return -1;
        }//end Fi_TIM_ROW(DataTable b_dt, string[] a_ten, object[] a_gtri, string[] a_dk)

        
        /// <summary>
        /// tim hang voi gia tri lon nhat
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ten"></param>
        /// <returns></returns>
        public static int Fi_TIM_ROW(DataTable b_dt, string b_ten)
        {
            // The largest value is found by string order, so "9" beats "10". Ties keep the
            // earliest row, because only a strictly greater value replaces it. Returns -1 for a
            // null or empty table.
            if (b_dt == null || b_dt.Rows.Count == 0) return -1;
            var vt = 0;
            var tgtri = chuyen.OBJ_S(b_dt.Rows[0][b_ten]);

            for (int j = 1; j < b_dt.Rows.Count; j++)
            {
                if (chuyen.OBJ_S(b_dt.Rows[j][b_ten]).CompareTo(tgtri) > 0)
                {
                    vt = j;
                    tgtri = chuyen.OBJ_S(b_dt.Rows[j][b_ten]);
                }
            }
            return vt;
        }//end Fi_TIM_ROW(DataTable b_dt, string b_ten)
        
        public static double FindNextNumber(DataTable b_dt, string b_ten)// tính số tt lớn nhất +1
        {
            if (b_dt == null || b_dt.Rows.Count == 0) return 1;
            // Values of 20000000 or more are ignored. The result is never below 2 for a non-empty
            // table, and is 1 for a null or empty one.
            var so_tt = 1.0;
            double so;
            for (int i = 1; i < b_dt.Rows.Count; i++)
            {
                so = chuyen.OBJ_N(b_dt.Rows[i][b_ten]);
                if(so>so_tt && so<20000000)  so_tt = so;
            }
            so_tt++;
            return so_tt;
        }

        /// <summary>
        /// tim: tong 1 cot so
        /// </summary>
        /// <param name="b_dt">bang xet</param>
        /// <param name="b_ten">cot xet</param>
        /// <returns></returns>
        public static double Fn_TIM_TONG(DataTable b_dt, string b_ten)
        {
            if (b_dt == null || b_dt.Rows.Count == 0) return 0;
            var so = 0.0;
            for (int j = 0; j < b_dt.Rows.Count; j++)
                so = so + chuyen.OBJ_N(b_dt.Rows[j][b_ten]);
            return so;
        }//end Fn_TIM_TONG(DataTable b_dt, string b_ten)

        
        /// <summary>
        /// tim: tong nhieu cot  so
        /// </summary>
        /// <param name="b_dt">bang xet</param>
        /// <param name="a_ten">danh sach cot tinh tong</param>
        /// <returns></returns>
        public static double[] Fn_TIM_TONG(DataTable b_dt, string[] a_ten)
        {
            var so=new double[a_ten.Length];
            var i=0;
            for (; i < a_ten.Length; i++)
                so[i] = 0.0;
            if (b_dt == null || b_dt.Rows.Count == 0) return so;
            i = 1;
            while (i < b_dt.Rows.Count)
            {
                for (var j = 0; j < a_ten.Length; j++)
                    so[j] = so[j] + chuyen.OBJ_N(b_dt.Rows[i][a_ten[j]]);
                i = i + 1;
            }
            return so;
        }//end Fn_TIM_TONG(DataTable b_dt, string[] a_ten)

        /// <summary>
        /// loc bang chi lay record voi da lenh
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ma"></param>
        /// <param name="b_gtri"></param>
        /// <returns></returns>
        public static DataTable FilterRowsEqual(DataTable b_dt, string b_ma, string b_gtri)
        {
            DataTable c_dt;
            c_dt = b_dt.Copy();
            // Works on a copy, so the caller's table is untouched. The loop goes backward so that
            // deleting added rows does not shift unchecked indexes. AcceptChanges then drops the
            // rows marked deleted.
            for (int i = c_dt.Rows.Count - 1; i >= 0; i--)
                if (chuyen.OBJ_S(c_dt.Rows[i][b_ma]) != b_gtri) c_dt.Rows[i].Delete();
            c_dt.AcceptChanges();
            return c_dt;
        }//end FilterRowsEqual(DataTable b_dt, string b_ma, string b_gtri)

        /// <summary>
        /// loc bang k...
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ma"></param>
        /// <param name="b_gtri"></param>
        /// <returns></returns>
        public static DataTable Fdt_LOC_LIKE(DataTable b_dt, string b_ma, string b_gtri)
        {
            DataTable c_dt;
            c_dt = b_dt.Copy();
            // String.Contains is ordinal and case-sensitive. An empty b_gtri keeps every row.
            for (var i = c_dt.Rows.Count - 1; i >= 0; i--)
                if (!chuyen.OBJ_S(c_dt.Rows[i][b_ma]).Contains(b_gtri))
                    c_dt.Rows[i].Delete();
            c_dt.AcceptChanges();
            return c_dt;
        }//end Fdt_LOC_LIKE(DataTable b_dt, string b_ma, string b_gtri)

        /// <summary>
        ///chuyen 1 cot cua bang thanh 1 mang
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_cot"></param>
        /// <returns></returns>
        public static string[] Fs_COL_MANG(DataTable b_dt, string b_cot)
        {
            string[] a_gtri = new string[b_dt.Rows.Count];
            for (int i = 0; i < b_dt.Rows.Count; i++)
                a_gtri[i] = chuyen.OBJ_S(b_dt.Rows[i][b_cot]);
            return a_gtri;
        }//end Fs_COL_MANG(DataTable b_dt, string b_cot)

        public static double[] Fn_COL_MANG(DataTable b_dt, string b_cot)
        {
            double[] a_gtri = new double[b_dt.Rows.Count];
            for (int i = 0; i < b_dt.Rows.Count; i++)
                a_gtri[i] = chuyen.OBJ_N(b_dt.Rows[i][b_cot]);
            return a_gtri;
        }//end Fn_COL_MANG(DataTable b_dt, string b_cot)

        public static int[] Fi_COL_MANG(DataTable b_dt, string b_cot)
        {
            int[] a_gtri = new int[b_dt.Rows.Count];
            for (int i = 0; i < b_dt.Rows.Count; i++)
                a_gtri[i] = chuyen.OBJ_I(b_dt.Rows[i][b_cot]);
            return a_gtri;
        }//end Fi_COL_MANG(DataTable b_dt, string b_cot)

        public static DateTime[] Fd_COL_MANG(DataTable b_dt, string b_cot)
        {
            DateTime[] a_gtri = new DateTime[b_dt.Rows.Count];
            for (int i = 0; i < b_dt.Rows.Count; i++)
                a_gtri[i] = chuyen.OBJ_D(b_dt.Rows[i][b_cot]);
            return a_gtri;
        }//end Fd_COL_MANG(DataTable b_dt, string b_cot)

        public static Object[] Fobj_COL_MANG(DataTable b_dt, string b_cot)
        {
            Object[] a_gtri = new Object[b_dt.Rows.Count];
            for (int i = 0; i < b_dt.Rows.Count; i++)
                 a_gtri[i] = b_dt.Rows[i][b_cot];
            return a_gtri;
        }//end Fobj_COL_MANG(DataTable b_dt, string b_cot)


        /// <summary>
        /// chuyen cot ngay trong DB dang so
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_cot"></param>
        /// <returns></returns>
        public static int[] Fi_COL_NGAY(DataTable b_dt, string b_cot)
        {
            int[] a_gtri = new int[b_dt.Rows.Count];
            for (int i = 0; i < b_dt.Rows.Count; i++)
                a_gtri[i] = chuyen.CNG_SO(chuyen.OBJ_S(b_dt.Rows[i][b_cot]));
            return a_gtri;
        }//end Fi_COL_NGAY(DataTable b_dt, string b_cot)

        public static Object[] Fobj_COL_NGAY(DataTable b_dt, string b_cot)
        {
            Object[] a_gtri = new Object[b_dt.Rows.Count];
            for (int i = 0; i < b_dt.Rows.Count; i++)
                a_gtri[i] = chuyen.CNG_SO(chuyen.OBJ_S(b_dt.Rows[i][b_cot]));
            return a_gtri;
        }//end Fobj_COL_NGAY(DataTable b_dt, string b_cot)
        public static DataTable Fdt_COL_BANG(DataTable b_dt, string b_cot, Object b_gtri)
        {
            // Clone copies the schema without rows. Matching rows are copied by position into
            // freshly added rows.
            DataTable out_dt = b_dt.Clone();
            string s = chuyen.OBJ_S(b_gtri);
            int vt;
            foreach (DataRow dr in b_dt.Rows)
            {
                if(chuyen.OBJ_S(dr[b_cot])==s)
                {
                    vt = out_dt.Rows.Count;
                    out_dt.Rows.Add();
                    out_dt.Rows[vt].ItemArray = dr.ItemArray;
                }
            }
            out_dt.AcceptChanges();
            return out_dt;
        }
        public static void Excel_FromDataTable(DataTable dt)
        {
            //Creae an Excel application instance
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

            //Create an Excel workbook instance
            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = excelApp.Application.Workbooks.Add(true);

            int columnNumber = 0;
            //Add Table headers going cell by cell
            foreach (DataColumn dc in dt.Columns)
            {
                columnNumber++;
                // Headers go in row 1, so data row i is written to sheet row i + 2.
                excelApp.Cells[1, columnNumber] = dc.ColumnName;

            }

            int rowNumber = 0;
            //Add table content
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                rowNumber++;
                columnNumber = 0;
                foreach (DataColumn dc in dt.Columns)

                {
                    columnNumber++;

                    // The leading apostrophe makes Excel store each value as text, so numbers,
                    // dates and codes with leading zeros are kept as written. Excel shows the
                    // apostrophe only in the formula bar.
                    excelApp.Cells[rowNumber + 1, columnNumber] = "'"+dr[dc.ColumnName].ToString();
                }
            }

            // The workbook is shown to the user unsaved, and the Excel instance is left running
            // for them.
            excelApp.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet excelWorkSheet = excelApp.ActiveSheet;
            excelWorkSheet.Activate();
        }


        /*===============================================================================================
        ** copy cot :{1: co thu tu 2: khong thu tu}
        **===============================================================================================*/

        /// <summary>
        /// copy 1 bang vao 1 bang, theo cau truc
        /// bang 2 bo bot cau truc lay column tu bang i
        /// bang 1 phai them vao du cot
        /// </summary>
        /// <param name="b_dt_o">bang cha</param>
        /// <param name="b_dt_i">bang con</param>
        public static void P_CH_COL(DataTable b_dt_o, ref DataTable b_dt_i)
        {
            // Appends every row of b_dt_o to b_dt_i, matching columns by name without regard to
            // case. Columns of b_dt_i with no match keep their default, and columns found only in
            // b_dt_o are dropped.
            DataRow dr;
            for (int i = 0; i < b_dt_o.Rows.Count; i++)
            {
                dr = b_dt_i.NewRow();
                for (int j = 0; j < b_dt_i.Columns.Count; j++)
                {
                    for (int k = 0; k < b_dt_o.Columns.Count; k++)
                        if (b_dt_i.Columns[j].ColumnName.ToUpper() == b_dt_o.Columns[k].ColumnName.ToUpper())
                        {
                            dr[j] = b_dt_o.Rows[i][k];
                            break;
                        }
                }
                b_dt_i.Rows.Add(dr);
            }
            b_dt_i.AcceptChanges();
        }//end P_CH_COL(DataTable b_dt_o, ref DataTable b_dt_i)


        /// <summary>
        /// copy 1 dong bang tu bang cha vao bang con
        /// </summary>
        /// <param name="b_dt_o"></param>
        /// <param name="b_row_o"></param>
        /// <param name="b_dt_i"></param>
        /// <param name="b_row_i"></param>
        public static void P_CH_COL(DataTable b_dt_o, int b_row_o, ref DataTable b_dt_i, int b_row_i)
        {
            DataRow dri = b_dt_i.NewRow();
            for (int i = 0; i < b_dt_i.Columns.Count; i++)
            {
                for (int j = 0; j < b_dt_o.Columns.Count; j++)
                    if (b_dt_i.Columns[i].ColumnName.ToUpper() == b_dt_o.Columns[j].ColumnName.ToUpper())
                    {
                        dri[i] = b_dt_o.Rows[b_row_o][j];
                        break;
                    }
            }

            // A negative b_row_i appends a new row. Otherwise the existing row at that index is
            // overwritten with the name-matched values.
            if (b_row_i < 0)
            {
                b_dt_i.Rows.Add(dri);
            }
            else
                b_dt_i.Rows[b_row_i].ItemArray = dri.ItemArray;
            b_dt_i.AcceptChanges();
        }//end P_CH_COL(DataTable b_dt_o, int b_row_o, ref DataTable b_dt_i, int b_row_i)

        /// <summary>
        /// copy 1 dong va 1 truong bang tu bang cha vao bang con
        /// </summary>
        /// <param name="b_dt_o"></param>
        /// <param name="b_row_o"></param>
        /// <param name="b_dt_i"></param>
        /// <param name="b_row_i"></param>
        /// <param name="b_truong"></param>
        /// <param name="b_gtri"></param>
        public static void P_CH_COL(DataTable b_dt_o, int b_row_o, ref DataTable b_dt_i, int b_row_i, string b_truong, object b_gtri)
        {
            P_CH_COL(b_dt_o, b_row_o, ref b_dt_i, b_row_i);
            // After an append, the new row is the last one.
            if (b_row_i < 0) b_row_i = b_dt_i.Rows.Count - 1;
            b_dt_i.Rows[b_row_i][b_truong] = b_gtri;
            b_dt_i.AcceptChanges();
        }//end P_CH_COL(DataTable b_dt_o, int b_row_o, ref DataTable b_dt_i, int b_row_i, string b_truong, object b_gtri)

        /// <summary>
        /// copy 1 dong va nhieu truong bang tu bang cha vao bang con
        /// </summary>
        /// <param name="b_dt_o"></param>
        /// <param name="b_row_o"></param>
        /// <param name="b_dt_i"></param>
        /// <param name="b_row_i"></param>
        /// <param name="a_truong"></param>
        /// <param name="a_gtri"></param>
        public static void P_CH_COL(DataTable b_dt_o, int b_row_o, ref DataTable b_dt_i, int b_row_i, string[] a_truong, object[] a_gtri)
        {
            P_CH_COL(b_dt_o, b_row_o, ref b_dt_i, b_row_i);
            if (b_row_i < 0) b_row_i = b_dt_i.Rows.Count - 1;
            for (int i = 0; i < a_truong.Length; i++) b_dt_i.Rows[b_row_i][a_truong[i]] = a_gtri[i];
            b_dt_i.AcceptChanges();
        }//end P_CH_COL(DataTable b_dt_o, int b_row_o, ref DataTable b_dt_i, int b_row_i, string []a_truong, object []a_gtri)

        /// <summary>
        /// thay doi vi tri hang
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_hang"></param>
        /// <returns></returns>
        public static bool Fb_CH_LEN(ref DataTable b_dt, int b_hang)
        {
            // Swaps the values of row b_hang with the row above it, using a detached row as the
            // buffer. The row objects stay in place. Returns false for the top row.
            if (b_dt.Rows.Count < 2 || b_hang < 1) return false;
            DataRow dr = b_dt.NewRow();
            dr.ItemArray = b_dt.Rows[b_hang].ItemArray;

            b_dt.Rows[b_hang].ItemArray = b_dt.Rows[b_hang - 1].ItemArray;
            b_dt.Rows[b_hang - 1].ItemArray = dr.ItemArray;
            b_dt.AcceptChanges();
            return true;
        }//end Fb_CH_LEN(DataTable b_dt, int b_hang)

        public static bool Fb_CH_XUONG(ref DataTable b_dt, int b_hang)
        {
            // Swaps row b_hang with the row below. Returns false for a negative index or the last
            // row.
            if (b_hang < 0 || b_hang > b_dt.Rows.Count - 2) return false;
            DataRow dr = b_dt.NewRow();
            dr.ItemArray = b_dt.Rows[b_hang].ItemArray;

            b_dt.Rows[b_hang].ItemArray = b_dt.Rows[b_hang + 1].ItemArray;
            b_dt.Rows[b_hang + 1].ItemArray = dr.ItemArray;
            b_dt.AcceptChanges();
            return true;
        }//end Fb_CH_XUONG(ref DataTable b_dt, int b_hang)

        /*===============================================================================================
        ** copy table vao UltraDataSource
        **===============================================================================================*/
        /// <summary>
        /// copy 1 table vao bang ultra grid by datasource
        /// </summary>
        /// <param name="b_datasource"></param>
        /// <param name="b_dt"></param>
        public static void bang_ultra(ref Infragistics.Win.UltraWinDataSource.UltraDataSource b_datasource, DataTable b_dt)
        {
            int so_truong, so_rec,i=0;
            object[] a_gtri;
#pragma warning disable CC0004 // Catch block cannot be empty
            try
            {
                // Clearing a data source that has no rows yet may throw. The error is ignored so
                // the fill still runs.
                b_datasource.Rows.Clear();
            }
            catch { }
#pragma warning restore CC0004 // Catch block cannot be empty
#pragma warning disable CC0004 // Catch block cannot be empty
            try
            {
                // This removes the "tui_so" column from the caller's own table, if it has one.
                b_dt.Columns.Remove("tui_so");
            }
            catch { }
#pragma warning restore CC0004 // Catch block cannot be empty

            so_truong = b_dt.Columns.Count;
            so_rec = b_dt.Rows.Count;
#pragma warning disable IDE0018 // Inline variable declaration
            a_gtri = new object[so_truong];
#pragma warning restore IDE0018 // Inline variable declaration
            for (var j = 0; j < so_rec; j++)
            {
                // Values are passed as strings in b_dt's column order, so the data source's
                // columns must be in the same order.
                for (i = 0; i < so_truong; i++)
                {
#pragma warning disable CC0004 // Catch block cannot be empty
                    try { a_gtri[i] = b_dt.Rows[j][i].ToString(); }
                    catch { }
#pragma warning restore CC0004 // Catch block cannot be empty
                }
#pragma warning disable CC0004 // Catch block cannot be empty
                try { b_datasource.Rows.Add(a_gtri); }
                catch { }
#pragma warning restore CC0004 // Catch block cannot be empty
            }//j

        }//end bang_ultra(ref UltraDataSource b_datasource, DataTable b_dt)

        public static void bang_ultra(ref Infragistics.Win.UltraWinDataSource.UltraDataSource b_datasource, DataTable b_dt, int b_them)
        {
            int so_truong, so_rec, i;
            object[] a_gtri;
#pragma warning disable CC0004 // Catch block cannot be empty
            try
            {
                    // These removals share one try. If "tui_so" is missing, the throw also skips
                    // the removal of "ma_nt" and "ma_tke".
                    b_dt.Columns.Remove("tui_so");
                b_dt.Columns.Remove("ma_nt");
                b_dt.Columns.Remove("ma_tke");
            }
            catch { }
#pragma warning restore CC0004 // Catch block cannot be empty

            // b_them = 0 replaces the data source contents. Any other value appends to them.
            if (b_them == 0)
            {
                b_datasource.Rows.Clear();
            }

            so_truong = b_dt.Columns.Count;
            so_rec = b_dt.Rows.Count;
#pragma warning disable CA1806 // Do not ignore method results
            a_gtri = new object[so_truong];
#pragma warning restore CA1806 // Do not ignore method results
            for (var j = 0; j < so_rec; j++)
            {
                for (i = 0; i < so_truong; i++)
                {
#pragma warning disable CC0004 // Catch block cannot be empty
                    try { a_gtri[i] = b_dt.Rows[j][i].ToString(); }
                    catch { }
#pragma warning restore CC0004 // Catch block cannot be empty
                }

                b_datasource.Rows.Add(a_gtri);
            }//j

        }//end bang_ultra(ref UltraDataSource b_datasource, DataTable b_dt, int b_them)

        /// <summary>
        /// Same as bang_ultra, but no columns are removed first.
        /// </summary>
        public static void bang_ultra_all(ref Infragistics.Win.UltraWinDataSource.UltraDataSource b_datasource, DataTable b_dt, int b_them)
        {
            int so_truong, so_rec, i;
            object[] a_gtri;
            if (b_them == 0)
            {
                b_datasource.Rows.Clear();
            }

            so_truong = b_dt.Columns.Count;
            so_rec = b_dt.Rows.Count;
#pragma warning disable CA1806 // Do not ignore method results
            a_gtri = new object[so_truong];
#pragma warning restore CA1806 // Do not ignore method results
            for (var j = 0; j < so_rec; j++)
            {
                for (i = 0; i < so_truong; i++)
                {
#pragma warning disable CC0004 // Catch block cannot be empty
                   try  {a_gtri[i] = b_dt.Rows[j][i].ToString();}
                    catch { }
#pragma warning restore CC0004 // Catch block cannot be empty
                }
                b_datasource.Rows.Add(a_gtri);
            }//j

        }//end bang_ultra_all(ref UltraDataSource b_datasource, DataTable b_dt, int b_them)

        public static void bang_ultra(ref Infragistics.Win.UltraWinDataSource.UltraDataSource b_datasource, System.Data.DataTable b_dt, Infragistics.Win.UltraWinGrid.UltraGrid b_gr)
        {    
            // The grid rows are read before the clear. The result is b_dt's rows followed by the
            // grid's earlier rows, and both tables lose the three columns removed by bang_ultra.
            var dt_g = grid2.Fdt_GRID_BANG(b_gr);
            b_datasource.Rows.Clear();
          bang_ultra(ref b_datasource,b_dt,1);
#pragma warning disable CC0004 // Catch block cannot be empty
            try
            {
                if (dt_g != null)
                {
                    bang_ultra(ref b_datasource, dt_g, 1);
                }
            }
            catch { }
#pragma warning restore CC0004 // Catch block cannot be empty
        }//end bang_ultra(ref UltraDataSource b_datasource, DataTable b_dt, UltraGrid b_gr)




        public static void bang_to_excel(System.Data.DataSet ds,string b_ten, ref string b_out)
        {
            //Creae an Excel application instance
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            // b_out is set to the template path before the open, so the caller receives the path
            // of the file that is then saved over.
            b_out = System.Windows.Forms.Application.StartupPath + @"\bc\BKE_CT.xlsx";
            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = excelApp.Workbooks.Open(b_out,
                     	System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,
                        System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,
                        System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing);


            foreach (DataTable dt in ds.Tables)
            {
                //Add a new worksheet to workbook with the Datatable name
                Microsoft.Office.Interop.Excel.Worksheet excelWorkSheet = excelWorkBook.Sheets.Add(System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing);

                excelWorkSheet.Name = dt.TableName;
                for (int i = 1; i < dt.Columns.Count + 1; i++)
                {
                    excelWorkSheet.Cells[1, i] = dt.Columns[i - 1].ColumnName;
                }

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        excelWorkSheet.Cells[j + 2, k + 1] = dt.Rows[j].ItemArray[k].ToString();
                    }
                }




            }

            // The template itself is saved in place and Excel is closed.
            excelWorkBook.Save();
            excelWorkBook.Close();
            excelApp.Quit();


        }

        public static string bang_xml(DataTable dt)
        {
            var sw = new System.IO.StringWriter();
            // IgnoreSchema writes data only. WriteXml needs the table to have a TableName, and
            // DBNull values produce no element.
            dt.WriteXml(sw, XmlWriteMode.IgnoreSchema);
            string res = sw.ToString();

            // Line breaks are removed so the XML comes back as a single line before it is cleaned
            // by XmlTableHelper.
            res = res.Replace("\r\n", "");
            res = XmlTableHelper.LamSachXML(res);
            return res;
        }
        public static string bang_xml_full(DataTable dt_goc)
        {
            // DataTable.WriteXml leaves out the element for a DBNull value. Filling nulls with ""
            // makes every column appear as an element in every row.
            DataTable dt = GetNullFilledDataTableForXML(dt_goc);
            var sw = new System.IO.StringWriter();
            dt.WriteXml(sw, XmlWriteMode.IgnoreSchema);
            string res = sw.ToString();

            res = res.Replace("\r\n", "");
            return res;
        }
        private  static DataTable GetNullFilledDataTableForXML(DataTable dtSource)
        {
            // Columns are switched to string while the clone has no rows, which DataColumn allows.
            // Assigning ItemArray then converts each value to its string form.
            var dtResult = dtSource.Clone();
            foreach (DataColumn col in dtResult.Columns)
                col.DataType = typeof(string);
            int iColumnCount = dtResult.Columns.Count;

            //Loop through each row.
            foreach (DataRow rowSource in dtSource.Rows)
            {
                // Copy the row.
                DataRow rowResult = dtResult.NewRow();
                rowResult.ItemArray = rowSource.ItemArray;
                // Loop through all the columns in the row, if any column contains
                // DBNull then replace it with blank.
                for (int iColumn = 0; iColumn < iColumnCount; iColumn++)
                    if (rowResult[iColumn] == System.DBNull.Value)
                        rowResult[iColumn] = string.Empty;
                dtResult.Rows.Add(rowResult);
            }
            return dtResult;
        }//end GetNullFilledDataTableForXML
        /// <summary>
        /// sap xep 
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ma">ma sap</param>
        public static void SortTable(ref DataTable b_dt, string b_ma)
        {
            if (b_dt.Rows.Count < 0) return;
            DataTable dt_c = b_dt.Copy();
            DataView dview = new DataView(dt_c);
            // b_ma is a DataView sort expression, for example "ma ASC, ten DESC". The sorted
            // values are written back into the same row objects.
            dview.Sort = b_ma;
            for (int i = 0; i < dt_c.Rows.Count; i++)
                b_dt.Rows[i].ItemArray = dview[i].Row.ItemArray;
            b_dt.AcceptChanges();

        }//end SortTable(ref DataTable b_dt, string b_ma)

        /// <summary>
        /// sap xep cac record bao cao
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ma"></param>
        /// <param name="b_ma_ct"></param>
        public static void SortTable(ref DataTable b_dt, string b_ma, string b_ma_ct)
        {

            // Orders report rows as a tree. b_ma is a row's own code and b_ma_ct is its parent's
            // code. The result is left in a string column "xxx" holding the code with two dashes
            // per level, while the b_ma column itself is not changed.
            if (b_dt.Rows.Count < 0) return;
            int vt = Fi_TIM_COL(b_dt, "xxx");
            if (vt < 0) P_THEM_COL(ref b_dt, "xxx", "");
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                // b_ma_ct is rewritten as a string so the RowFilter string comparison below
                // matches the text built from "xxx".
                b_dt.Rows[i][b_ma_ct] = chuyen.OBJ_S(b_dt.Rows[i][b_ma_ct]);
                b_dt.Rows[i]["xxx"] = chuyen.OBJ_S(b_dt.Rows[i][b_ma]);
            }
            string c_ma = "";
            string bc_nhom = "";
            vt = -1;
            b_ma = "xxx";
            DataTable b_dt_1 = b_dt.Copy();
            b_dt.Clear();
            int col;
            DataView dview;
            DataRow dr;
            
            // The view sorts on the string copy in "xxx" in descending order. It always sees only
            // the rows not yet placed, because each placed row is deleted from b_dt_1 through the
            // view.
            dview = new DataView(b_dt_1);
            dview.Sort = b_ma + " DESC";
            col = Fi_TIM_COL(b_dt, b_ma);
            while ( b_dt_1.Rows.Count > 0)
            {
                // At first c_ma is empty, so the first pass picks the root rows, whose b_ma_ct is
                // empty. Later passes strip the indent dashes from the row just visited and pick
                // its children. Single quotes are doubled so codes containing them stay valid
                // inside the filter expression.
                dview.RowFilter = b_ma_ct + "='" + c_ma.TrimStart('-').Replace("'", "''") + "'";
                if (dview.Count > 0)
                {
                    // Each level adds two dashes to the parent's indent. On the first pass bc_nhom
                    // and c_ma are both empty, so roots get no prefix. For example a root "A"
                    // stays "A", its child "A1" becomes "--A1", and a grandchild "A11" becomes
                    // "----A11".
                    bc_nhom += new string('-', c_ma.Length - c_ma.TrimStart('-').Length);
                    while (dview.Count > 0)
                    {
                        dr = b_dt.NewRow();
                        dr.ItemArray = dview[0].Row.ItemArray;
                        dr[col] = bc_nhom + chuyen.OBJ_S(dr[col]);
                        // Every child is inserted at the same position, right under its parent.
                        // This reverses the descending view order, so siblings end up in ascending
                        // order. Children of A are therefore A1 then A2, both directly below A and
                        // above A's next sibling.
                        b_dt.Rows.InsertAt(dr, vt + 1);
                        dview.Delete(0);
                    }
                    b_dt_1.AcceptChanges();
                }

                // vt walks b_dt from top to bottom, so each placed row is visited once as a
                // possible parent, and the tree is laid out depth-first.
                vt++;
                bc_nhom = "--";
                c_ma = chuyen.OBJ_S(b_dt.Rows[vt][b_ma]);
            }
            b_dt.AcceptChanges();
        }//end SortTable(ref DataTable b_dt, string b_ma, string b_ma_ct)


        /// <summary>
        /// sap xep bao cao co phan nhom
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_nhom"></param>
        /// <param name="b_ma"></param>
        /// <param name="b_ma_ct"></param>
        public static void SortTable(ref DataTable b_dt, string b_nhom, string b_ma, string b_ma_ct)
        {
            // Groups rows by b_nhom, with groups in ascending string order. Rows inside each group
            // are tree-sorted independently, so parent links never cross groups.
            if (b_dt.Rows.Count < 0) return;
            DataTable nh_dt = new DataTable();
            P_THEM_COL(ref nh_dt, b_nhom, "");
            string c_nhom;
            int vt;
            // Collects the distinct b_nhom values as strings into a one-column string table. The
            // lookup skips values already listed.
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                c_nhom = chuyen.OBJ_S(b_dt.Rows[i][b_nhom]);
                 vt = Fi_TIM_ROW(nh_dt, b_nhom , c_nhom);
                if (vt < 0) nh_dt.Rows.Add(new object[] { c_nhom });
            }
            nh_dt.AcceptChanges();

            vt = Fi_TIM_COL(b_dt, "xxx");
            if (vt < 0) P_THEM_COL(ref b_dt, "xxx", "");
            DataTable nd_dt = b_dt.Copy();
            b_dt.Clear();
            DataTable nd_k;
            DataView dview_nh = new DataView(nh_dt);
            dview_nh.Sort = b_nhom;
            DataView dview;
            DataRow dr;
            for (int i = 0; i < dview_nh.Count; i++)
            {
                nd_k = b_dt.Clone();
                dview = new DataView(nd_dt);
                dview.RowFilter = b_nhom + "='" + chuyen.OBJ_S(dview_nh[i][0]).Replace("'", "''") + "'";
                while (dview.Count > 0)
                {
                    dr = nd_k.NewRow();
                    dr.ItemArray = dview[0].Row.ItemArray;
                    nd_k.Rows.Add(dr);
                    dview.Delete(0);
                }

                // The group's rows have already been moved out of nd_dt by the view deletes, so
                // each row lands in exactly one group.
                SortTable(ref nd_k, b_ma, b_ma_ct);
                for (int j = 0; j < nd_k.Rows.Count; j++)
                {
                    dr = b_dt.NewRow();
                    dr.ItemArray = nd_k.Rows[j].ItemArray;
                    b_dt.Rows.Add(dr);
                }
            }
            b_dt.AcceptChanges();
        }//end SortTable(ref DataTable b_dt, string b_nhom, string b_ma, string b_ma_ct)


        /*===============================================================================================
        ** them truong {1: rong 2: voi gia tri mac dinh ,...}
        **===============================================================================================*/
        /// <summary>
        /// them triong voi kieu du lieu
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="a_truong"></param>
        /// <param name="b_kieu">ma kieu du lieu tung cot</param>
        public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, string b_kieu)
        {
            // Each column takes its type from the matching character of b_kieu. Any failure falls
            // back to string, including a b_kieu shorter than a_truong. A duplicate name still
            // throws from the fallback.
            char[] a_kieu = b_kieu.ToCharArray();
            int i=0;
            while(i <a_truong.Length)
            {
#pragma warning disable CC0004 // Catch block cannot be empty
                try
                {
                    b_dt.Columns.Add(a_truong[i], ValidationHelpers.ColumnTypeFromCode(a_kieu[i]));
                }
                catch { b_dt.Columns.Add(a_truong[i], typeof(string)); }
#pragma warning restore CC0004 // Catch block cannot be empty
                i++;
            }
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string[] a_truong, string b_kieu)

        public static void P_THEM_COL(ref DataTable b_dt, string b_truong, Type b_ty)
        {
            b_dt.Columns.Add(b_truong, b_ty);
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string b_truong, Type b_ty)

        public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, Type[] a_ty)
        {
            for (int i = 0; i < a_truong.Length; i++)
            {
                b_dt.Columns.Add(a_truong[i], a_ty[i]);
            }
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string[] a_truong, Type[] a_ty)
        public static void P_THEM_COL(ref DataTable b_dt, string b_truong)
        {
            // Adds an int column numbered 0, 1, 2 and so on in the current row order.
            b_dt.Columns.Add(b_truong,typeof(int));
            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_truong] = i;
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string b_truong)

        public static void P_THEM_COL(ref DataTable b_dt, string b_truong, string b_gtri)
        {

            // The column type comes from the value. An empty string adds a string column filled
            // with "", which is how the other helpers here add plain string columns.
            b_dt.Columns.Add(b_truong, b_gtri.GetType());
            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_truong] = b_gtri;
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string b_truong, string b_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string b_truong, int b_gtri)
        {

            b_dt.Columns.Add(b_truong, b_gtri.GetType());
            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_truong] = b_gtri;
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string b_truong, int b_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string b_truong, double b_gtri)
        {
            b_dt.Columns.Add(b_truong, b_gtri.GetType());
            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_truong] = b_gtri;
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string b_truong, double b_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string b_truong, DateTime b_gtri)
        {
            b_dt.Columns.Add(b_truong, b_gtri.GetType());
            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_truong] = b_gtri;
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string b_truong, DateTime b_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string b_truong, bool b_gtri)
        {
            b_dt.Columns.Add(b_truong, b_gtri.GetType());
            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_truong] = b_gtri;
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string b_truong, bool b_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string b_truong, Object b_gtri)
        {
            // b_gtri must not be null, because its GetType() sets the column type.
            b_dt.Columns.Add(b_truong, b_gtri.GetType());
            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_truong] = b_gtri;
            b_dt.AcceptChanges();

        }//end P_THEM_COL(ref DataTable b_dt, string b_truong, Object b_gtri)


        public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong)
        {
            for (int i = 0; i < a_truong.Length; i++)
                P_THEM_COL(ref b_dt, a_truong[i], "");
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string[] a_truong)

        public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, string[] a_gtri)
        {
            for (int i = 0; i < a_truong.Length; i++)
                P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string[] a_truong, string[] a_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, int[] a_gtri)
        {
            for (int i = 0; i < a_truong.Length; i++)
                P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string[] a_truong, int[] a_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, double[] a_gtri)
        {
            for (int i = 0; i < a_truong.Length; i++)
                P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string[] a_truong, double[] a_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, DateTime[] a_gtri)
        {
            for (int i = 0; i < a_truong.Length; i++)
                P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string[] a_truong, DateTime[] a_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, bool[] a_gtri)
        {
            for (int i = 0; i < a_truong.Length; i++)
                P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string[] a_truong, bool[] a_gtri)

        public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, object[] a_gtri)
        {
            for (int i = 0; i < a_truong.Length; i++)
                P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
            b_dt.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt, string[] a_truong, object[] a_gtri)


        public static void P_THEM_COL(ref DataTable b_dt_m, DataTable b_dt_c)
        {

            // Adds only the columns missing from b_dt_m, compared without regard to case, with the
            // same types and no values.
            if (b_dt_c == null) return;
            for (var i = 0; i < b_dt_c.Columns.Count; i++)
                if (Fi_TIM_COL(b_dt_m, b_dt_c.Columns[i].ColumnName) < 0)
                    P_THEM_COL(ref b_dt_m, b_dt_c.Columns[i].ColumnName, b_dt_c.Columns[i].DataType);
            b_dt_m.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt_m, DataTable b_dt_c)

        public static void P_THEM_COL(ref DataTable b_dt_m, DataTable b_dt_c, int b_hang)
        {
            object gtri;
            if (b_dt_c == null) return;
            for (var i = 0; i < b_dt_c.Columns.Count; i++)
                if (Fi_TIM_COL(b_dt_m, b_dt_c.Columns[i].ColumnName) < 0)
                {
                    // A DBNull in row b_hang becomes "", so that column is created as a string
                    // column. Every row of b_dt_m gets the same value.
                    gtri = (b_dt_c.Rows[b_hang][i] is DBNull) ? "" : b_dt_c.Rows[b_hang][i];
                    P_THEM_COL(ref b_dt_m, b_dt_c.Columns[i].ColumnName, gtri);
                }
            b_dt_m.AcceptChanges();
        }//end P_THEM_COL(DataTable b_dt_m, DataTable b_dt_c, int b_hang)


        /*===============================================================================================
        ** them hang {1: rong 2: tu bang khac ...}
        **===============================================================================================*/
        public static void P_THEM_TRANG(ref DataTable b_dt, int b_dong)
        {
            // The blank rows stay in Added state, because no AcceptChanges is called here.
            for (int i = 0; i < b_dong; i++) b_dt.Rows.Add(b_dt.NewRow());
        }//end P_THEM_TRANG(DataTable b_dt, int b_dong)


        /// <summary>
        /// thêm hàng
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_hang"></param>
        public static void P_THEM_HANG(ref DataTable b_dt, int b_hang, int b_cot)
        {
            // Inserts a placeholder row above row b_hang, which must already exist. The
            // placeholder holds false, "", 1 January 3000 or 0 by column type. Year 3000 is the
            // same value CleanupRows treats as an empty date.
            if (b_hang < 0 || b_hang > b_dt.Rows.Count - 1 || b_cot > b_dt.Columns.Count - 1) return;
            Type ty;
            DataRow dr = b_dt.NewRow();
            for (int i = 0; i < b_dt.Columns.Count; i++)
            {
                ty = b_dt.Columns[i].DataType;
                if (ty == typeof(bool)) dr[i] = false;
                else if (ty == typeof(string)) dr[i] = "";
                else if (ty == typeof(DateTime)) dr[i] = new DateTime(3000, 1, 1);
                else dr[i] = 0;
            }
            b_dt.Rows.InsertAt(dr, b_hang);
            // After the insert the old row sits at b_hang + 1. Its first b_cot columns are copied
            // up, so b_cot = 2 copies columns 0 and 1.
            for (int i = 0; i < b_cot; i++) b_dt.Rows[b_hang][i] = b_dt.Rows[b_hang + 1][i];

            b_dt.AcceptChanges();

        }//end P_THEM_HANG(DataTable b_dt, int b_hang, int b_cot)


        public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, int b_bdau, int b_hang)
        {
            int cuoi;
            // Copies b_hang rows starting at b_bdau, stopping at the end of b_dt_c. Values are
            // copied by position, so both tables need the same column layout.
            cuoi = b_bdau + b_hang;
            if (cuoi > b_dt_c.Rows.Count) cuoi = b_dt_c.Rows.Count;
            for (int i = b_bdau; i < cuoi; i++)
            {
                b_dt_m.Rows.Add();
                b_hang = b_dt_m.Rows.Count - 1;
                b_dt_m.Rows[b_hang].ItemArray = b_dt_c.Rows[i].ItemArray;
            }
            b_dt_m.AcceptChanges();
        }//end P_THEM_HANG(DataTable b_dt_m, DataTable b_dt_c, int b_bdau, int b_hang)


        public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c)
        {
            int vt;
            DataRow dr;
            for (int i = 0; i < b_dt_c.Rows.Count; i++)
            {
                dr = b_dt_m.NewRow();
                for (int j = 0; j < b_dt_c.Columns.Count; j++)
                {
                    // Columns are matched by name without regard to case. Source columns missing
                    // from b_dt_m are dropped.
                    vt = Fi_TIM_COL(b_dt_m, b_dt_c.Columns[j].ColumnName);
                    if (vt > -1) dr[vt] = b_dt_c.Rows[i][j];
                }
                b_dt_m.Rows.Add(dr);
            }
            b_dt_m.AcceptChanges();
        }//end P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c)

        public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten, Object b_gtri)
        {
            int i, so;
            var s_gtri = chuyen.OBJ_S(b_gtri);
            for (i = 0; i < b_dt_c.Rows.Count; i++)
                if (!(b_dt_c.Rows[i][b_ten] is DBNull) && chuyen.OBJ_S(b_dt_c.Rows[i][b_ten]) == s_gtri)
                {
                    b_dt_m.Rows.Add();
                    so = b_dt_m.Rows.Count - 1;
                    b_dt_m.Rows[so].ItemArray = b_dt_c.Rows[i].ItemArray;
                }
            b_dt_m.AcceptChanges();
        }//end P_THEM_HANG(DataTable b_dt_m,DataTable b_dt_c, string b_ten,  Object b_gtri)


        /// <summary>
        /// theo dk( hang)
        /// </summary>
        /// <param name="b_dt_m"></param>
        /// <param name="b_dt_c"></param>
        /// <param name="a_ten"></param>
        /// <param name="a_gtri"></param>
        public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten, Object[] a_gtri)
        {
            int so;
            bool c;
            string[] gt = new string[a_gtri.Length];


            for (int i = 0; i < a_gtri.Length; i++) gt[i] = chuyen.OBJ_S(a_gtri[i]);


            // Rows whose first column is DBNull are skipped whatever the conditions say.
            for (int i = 0; i < b_dt_c.Rows.Count; i++)
                if (!(b_dt_c.Rows[i][0] is DBNull))
                {
                    c = true;
                    for (int j = 0; j < a_ten.Length; j++)
                        if (chuyen.OBJ_S(b_dt_c.Rows[i][a_ten[j]]) != gt[j])
                        {
                            c = false;
                            break;
                        }
                    if (c)
                    {
                        b_dt_m.Rows.Add();
                        so = b_dt_m.Rows.Count - 1;
                        b_dt_m.Rows[so].ItemArray = b_dt_c.Rows[i].ItemArray;

                    }
                }
            b_dt_m.AcceptChanges();
        }//end P_THEM_HANG(DataTable b_dt_m,DataTable b_dt_c, string[] a_ten, Object[] a_gtri)


        /// <summary>
        /// theo dk
        /// </summary>
        /// <param name="b_dt_m"></param>
        /// <param name="b_dt_c"></param>
        /// <param name="b_ten"></param>
        /// <param name="b_gtri"></param>
        /// <param name="b_dk"></param>
        public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten, Object b_gtri, string b_dk)
        {
            int i, so;
            var s_gtri = chuyen.OBJ_S(b_gtri);
            string dk;
            for (i = 0; i < b_dt_c.Rows.Count; i++)
                if (!(b_dt_c.Rows[i][b_ten] is DBNull))
                {
                    dk = "=";
                    so = chuyen.OBJ_S(b_dt_c.Rows[i][b_ten]).CompareTo(s_gtri);
                    if (so < 0) dk = "<";
                    else if (so > 0) dk = ">";
                    if(b_dk.IndexOf( dk)>-1)
                    {
                        b_dt_m.Rows.Add();
                        so = b_dt_m.Rows.Count - 1;
                        b_dt_m.Rows[so].ItemArray = b_dt_c.Rows[i].ItemArray;

                    }

                }

            b_dt_m.AcceptChanges();
        }//end P_THEM_HANG(DataTable b_dt_m,DataTable b_dt_c, string b_ten, Object b_gtri, string b_dk)

        public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten, Object[] a_gtri, string[] a_dk)
        {
            int so;
            bool c;
            string[] gt = new string[a_gtri.Length];
            string dk;
            for (int i = 0; i < a_gtri.Length; i++) gt[i] = chuyen.OBJ_S(a_gtri[i]);

            for (int i = 0; i < b_dt_c.Rows.Count; i++)
                if (!(b_dt_c.Rows[i][0] is DBNull))
                {
                    c = true;
                    for (int j = 0; j < a_ten.Length; j++)
                    {
                        dk = "=";
                        so = chuyen.OBJ_S(b_dt_c.Rows[i][a_ten[j]]).CompareTo(gt[j]);
                        if (so < 0) dk = "<";
                        else if (so > 0) dk = ">";
                        if (a_dk[j].IndexOf(dk) < 0)
                        {
                            c = false;
                            break;
                        }
                    }
                    if (c)
                    {
                        b_dt_m.Rows.Add();
                        so = b_dt_m.Rows.Count - 1;
                        b_dt_m.Rows[so].ItemArray = b_dt_c.Rows[i].ItemArray;
                    }
                }
            b_dt_m.AcceptChanges();
        }//end P_THEM_HANG(DataTable b_dt_m,DataTable b_dt_c, string[] a_ten, Object[] a_gtri, string[] a_dk)


        /// <summary>
        /// them hang mac dinh
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_truong"></param>
        /// <param name="b_gtri"></param>
        public static void P_THEM_HANG(ref DataTable b_dt, string b_truong, Object b_gtri)
        {
            DataRow dr = b_dt.NewRow();
            dr[b_truong] = b_gtri;
            b_dt.Rows.Add(dr);
            b_dt.AcceptChanges();
        }//end P_THEM_HANG(DataTable b_dt, string b_truong, Object b_gtri)

        /// <summary>
        /// them hang tu 1 mang
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="a_gtri"></param>
        public static void P_THEM_HANG(ref DataTable b_dt, Object[] a_gtri)
        {
            DataRow dr = b_dt.NewRow();

            // Values are placed by position. a_gtri may cover fewer columns than the table, and
            // the rest keep their defaults.
            for (int i = 0; i < a_gtri.Length; i++)
                dr[i] = a_gtri[i];
            b_dt.Rows.Add(dr);
            b_dt.AcceptChanges();
        }//end P_THEM_HANG(ref DataTable b_dt, Object[] a_gtri)


        public static void P_THEM_HANG(ref DataTable b_dt, Object[] a_gtri, int b_hang)
        {
            DataRow dr = b_dt.NewRow();

            for (int i = 0; i < a_gtri.Length; i++)
                dr[i] = a_gtri[i];
            // b_hang may equal Rows.Count, which appends the row at the end.
            b_dt.Rows.InsertAt(dr,b_hang );
            b_dt.AcceptChanges();
        }//end P_THEM_HANG(ref DataTable b_dt, Object[] a_gtri, int b_hang)
        /// <summary>
        /// theo mang ten truong va mang gtri
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="a_truong"></param>
        /// <param name="a_gtri"></param>
        public static void P_THEM_HANG(ref DataTable b_dt, string[] a_truong, Object[] a_gtri)
        {
            DataRow dr = b_dt.NewRow();
            for (int i = 0; i < a_truong.Length; i++)
                dr[a_truong[i]] = a_gtri[i];
            b_dt.Rows.Add(dr);
            b_dt.AcceptChanges();
        }//end P_THEM_HANG(ref DataTable b_dt, string[] a_truong, Object[] a_gtri)


        /*===============================================================================================
        ** them chuoi vao zalsalin gia tri
        **===============================================================================================*/
        public static void P_THEM_TEXT(ref DataTable b_dt, string b_truong, string b_gtri)
        {
            // b_gtri is put in front of each value, and DBNull is passed through OBJ_S first.
            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_truong] = b_gtri + chuyen.OBJ_S(b_dt.Rows[i][b_truong]);
            b_dt.AcceptChanges();
        }//end P_THEM_TEXT(DataTable b_dt, string b_truong, string b_gtri)


        public static void P_THEM_TEXT(ref DataTable b_dt, string[] a_truong, string[] a_gtri)
        {
            for (int j = 0; j < b_dt.Rows.Count; j++)
            {
                for (int i = 0; i < a_truong.Length; i++)
                {
                    b_dt.Rows[j][a_truong[i]] = a_gtri[j] + chuyen.OBJ_S(b_dt.Rows[j][a_truong[i]]);
                }
            }
            b_dt.AcceptChanges();
        }//end P_THEM_TEXT(DataTable b_dt, string[] a_truong, string[] a_gtri)


        public static void P_CHEN_HANG(ref DataTable b_dt_m, DataTable b_dt_c, int b_hang)
        {
            int vt;
            DataRow dr;
            for (int i = 0; i < b_dt_c.Rows.Count; i++)
            {
                dr = b_dt_m.NewRow();
                for (int j = 0; j < b_dt_c.Columns.Count; j++)
                {
                    vt = Fi_TIM_COL(b_dt_m, b_dt_c.Columns[j].ColumnName);
                    if (vt > -1) dr[vt] = b_dt_c.Rows[i][j];
                }
                // Incrementing b_hang keeps the inserted rows in their source order.
                b_dt_m.Rows.InsertAt(dr, b_hang);
                b_hang++;
            }
            b_dt_m.AcceptChanges();
        }//end P_CHEN_HANG(ref DataTable b_dt_m, DataTable b_dt_c, int b_hang)


        /*===============================================================================================
        ** bo truong - hang {1: rong 2: cu the ...}
        **===============================================================================================*/
        public static void RemoveColumn(ref DataTable b_dt, string b_ten)
        {
            int vt = Fi_TIM_COL(b_dt, b_ten);
            // A missing column is ignored, and the name match ignores case.
            if (vt == -1) return;
            b_dt.Columns.RemoveAt(vt);
        }//end RemoveColumn(DataTable b_dt, string b_ten)


        public static void RemoveColumns(ref DataTable b_dt, string[] a_ten)
        {
            for (int i = 0; i < a_ten.Length; i++)
                RemoveColumn(ref b_dt, a_ten[i]);
        }//end RemoveColumns(DataTable b_dt, string[] a_ten)

        /// <summary>
        /// b_ten is one string. A column is kept when its upper-cased name occurs anywhere inside
        /// it. For example "MA_KH,TEN" keeps MA_KH and TEN, and also a column named "MA".
        /// </summary>
        public static void RemoveColumnsExcept(ref DataTable b_dt, string b_ten, int b_xoa)
        {
            for (int i = 0; i < b_dt.Columns.Count; i++)
                if (b_ten.ToUpper().Contains( b_dt.Columns[i].ColumnName.ToUpper())== false)
                {
                    TableHelper.RemoveColumn(ref b_dt, b_dt.Columns[i].ColumnName);
                    // Removing a column shifts the later ones left, so the same index is checked
                    // again.
                    i--;
                }
        }// end RemoveColumnsExcept(DataTable b_dt, string b_ten, int b_xoa)

        public static void RemoveColumnsExcept(ref DataTable b_dt, string[] b_ten, int b_xoa)
        {
            for (int i = 0; i < b_dt.Columns.Count; i++)
            {
                bool a=false;
                for (int k = 0; k < b_ten.Length; k++)
                {
                    // A column is kept when any entry contains its name. Unlike the single-string
                    // form, this match is case-sensitive.
                    if (b_ten[k].Contains(b_dt.Columns[i].ColumnName))
                    {
                        a = true;
                    }
                }
                if (a == false)
                {
                    TableHelper.RemoveColumn(ref b_dt, b_dt.Columns[i].ColumnName);
                    i--;
                }
            }
        }// end RemoveColumnsExcept(DataTable b_dt, string[] b_ten, int b_xoa)


        public static void RemoveColumns(ref DataTable b_dt, DataTable b_dt_bo)
        {
            // Only column names of b_dt_bo are used. Its rows are ignored.
            for (int i = 0; i < b_dt_bo.Columns.Count; i++)
                RemoveColumn(ref b_dt, b_dt_bo.Columns[i].ColumnName);
        }//end RemoveColumns(ref DataTable b_dt, DataTable b_dt_bo)


        public static void P_BO_HANG(ref DataTable b_dt, string b_ten, Object b_gtri)
        {
            int dong = b_dt.Rows.Count - 1;
            var s_gtri = chuyen.OBJ_S(b_gtri);
            if (dong < 0) return;
            // The loop walks backward so RemoveAt does not shift rows still to be checked. DBNull
            // cells never match.
            for (int i = dong; i > -1; i--)
                if (!(b_dt.Rows[i][b_ten] is DBNull) && chuyen.OBJ_S(b_dt.Rows[i][b_ten]) == s_gtri)
                    b_dt.Rows.RemoveAt(i);
            b_dt.AcceptChanges();
        }//end P_BO_HANG(DataTable b_dt, string b_ten, Object b_gtri)

        public static void P_BO_HANG(ref DataTable b_dt, string b_ten, DataTable b_dt_t, string b_ten_t)
        {
            foreach (DataRow dr in b_dt_t.Rows)
                P_BO_HANG(ref b_dt, b_ten, dr[b_ten_t]);
        }//end P_BO_HANG(DataTable b_dt, string b_ten, DataTable b_dt_t, string b_ten_t)


        /// <summary>
        /// Removes every row whose b_ma value appears as b_ma_ct in some row, that is, every row
        /// that has children. With A (parent "") and A1 (parent "A"), A is removed and A1 stays.
        /// </summary>
        public static void RemoveReportRows(ref DataTable b_dt, string b_ma, string b_ma_ct)
        {
            int dong = b_dt.Rows.Count - 1;
            int vt;
            if (dong < 0) return;
            // Lookups run against an untouched copy, so removing a parent earlier in the backward
            // walk does not change whether other rows count as parents.
            var dt_c = b_dt.Copy();

            for (int i = dong; i > -1; i--)
            {

                // Fi_TIM_ROW skips DBNull cells, so a parent code never matches a child whose
                // b_ma_ct is DBNull.
                vt = Fi_TIM_ROW(dt_c, b_ma_ct, b_dt.Rows[i][b_ma]);
                if (vt != -1) b_dt.Rows.RemoveAt(i);
            }
            b_dt.AcceptChanges();
        }//end RemoveReportRows(ref DataTable b_dt, string b_ma, string b_ma_ct)


        /// <summary>
        /// don bang theo cot co gt = trong, 0
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ten"></param>
        public static void CleanupRows(ref DataTable b_dt, string b_ten)
        {
            // Removes rows whose b_ten is empty. Empty means DBNull, an empty string after OBJ_S,
            // a date in year 3000 or later, or a double, int or decimal equal to 0. Values of any
            // other type always keep the row.
            int dong = b_dt.Rows.Count - 1;
            if (dong < 0) return;
            var j = dong;
            DataRow dr;
            string gtri;

            // The walk goes from the last row upward, so RemoveAt never shifts a row that is still
            // to be checked.
            while (j > -1)
            {
                dr = b_dt.Rows[j];
                if (dr[b_ten] is DBNull) b_dt.Rows.RemoveAt(j);
                else if(dr[b_ten] is string)
                {
                    gtri= chuyen.OBJ_S(dr[b_ten]);
                    // A kept string value is written back in its OBJ_S form.
                    if (gtri == "")b_dt.Rows.RemoveAt(j); else b_dt.Rows[j][b_ten] = gtri;
                }else if (dr[b_ten] is DateTime)
                {
                    if (chuyen.OBJ_D(dr[b_ten]).Year >= 3000) b_dt.Rows.RemoveAt(j);
                }
                else if (dr[b_ten] is double || dr[b_ten] is int || dr[b_ten] is decimal)
                {
                    if (chuyen.OBJ_N(dr[b_ten]) == 0) b_dt.Rows.RemoveAt(j);
                }
                j--;
            }
            b_dt.AcceptChanges();

        }//end CleanupRows(ref DataTable b_dt, string b_ten)

        public static void CleanupRows(ref DataTable b_dt, string[] a_ten)
        {
            for (int i = 0; i < a_ten.Length; i++)
                CleanupRows(ref b_dt, a_ten[i]);
        }//end CleanupRows(ref DataTable b_dt, string[] a_ten)


        /// <summary>
        /// xom xet dk cac cot
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="a_ten"></param>
        public static void RemoveEmptyRowsByColumns(ref DataTable b_dt, string[] a_ten)
        {
            // Columns are checked in order. A non-empty string, a date before year 3000, or a
            // nonzero double, int or decimal keeps the row. A DBNull ends the check for that row
            // with the row marked for removal.
            int dong = b_dt.Rows.Count - 1;
            if (dong < 0) return;
            var j = dong;
            DataRow dr;
            bool kt;

            while (j > -1)
            {
                dr = b_dt.Rows[j];
                kt = true;
                for (int i = 0; i < a_ten.Length; i++)
                {
                    if (dr[a_ten[i]] is DBNull)
                    {
                        break;
                    }
                    else if (dr[a_ten[i]] is string)
                    {
                        if (chuyen.OBJ_S(dr[a_ten[i]]) != "")
                        {
                            kt=false;
                            break;
                        }
                    }
                    else if (dr[a_ten[i]] is DateTime)
                    {
                        if (chuyen.OBJ_D(dr[a_ten[i]]).Year < 3000)
                        {
                            kt = false;
                            break;
                        }
                    }
                    else if (dr[a_ten[i]] is double || dr[a_ten[i]] is int || dr[a_ten[i]] is decimal)
                    {
                        if (chuyen.OBJ_N(dr[a_ten[i]]) != 0)

                        {
                            kt = false;
                            break;
                        }
                    }
                }
                if(kt)  b_dt.Rows.RemoveAt(j);
              
                j--;
            }
            b_dt.AcceptChanges();

        }//end RemoveEmptyRowsByColumns(ref DataTable b_dt, string[] a_ten)

        public static void CleanupRows(ref DataTable b_dt)
        {
            for (int i = 0; i < b_dt.Columns.Count; i++)
            {
                var t = b_dt.Columns[i].ColumnName;

                // Only columns whose name has no lower-case letters are cleaned. For example "MA"
                // is used and "ma" is not. Each pass can drop rows before the next column is
                // checked.
                if (t == t.ToUpper()) CleanupRows(ref b_dt, t);

            }
        }//end CleanupRows(ref DataTable b_dt)


        /// <summary>
        /// tao moi
        /// </summary>
        /// <param name="a_ten"></param> danh sach ten truong
        /// <param name="b_kieu"></param> danh sach kieu du lieu
        /// <returns></returns>
        public static DataTable Fdt_TAO_BANG(string[] a_ten, string b_kieu)
        {
            DataTable out_dt = new DataTable();
            P_THEM_COL(ref out_dt, a_ten, b_kieu);
            out_dt.AcceptChanges();
            return out_dt;
        }//end Fdt_TAO_BANG(string[] a_ten, string b_kieu)


        /*===============================================================================================
        ** doi ten cot
        **===============================================================================================*/
        /// <summary>
        /// doi ten cot
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ten_c">ten cu</param>
        /// <param name="b_ten_m">ten moi</param>
        public static void P_DOI_TENCOL(ref DataTable b_dt, string b_ten_c, string b_ten_m)
        {
            // Does nothing when the old name is missing or the new name already exists, both
            // checked case-insensitively. Renaming "ma" to "MA" is therefore a no-op, because "MA"
            // is found as the existing "ma".
            int vt_c = Fi_TIM_COL(b_dt, b_ten_c);
            int vt_m = Fi_TIM_COL(b_dt, b_ten_m);
            if (vt_c < 0 || vt_m > -1) return;
            b_dt.Columns[vt_c].ColumnName = b_ten_m;
            b_dt.AcceptChanges();
        }//end P_DOI_TENCOL(ref DataTable b_dt, string b_ten_c, string b_ten_m)

        /// <summary>
        /// Swaps the positions of two columns, and each name stays with its own data. For example
        /// [A, B] becomes [B, A]. Values are exchanged first through the string column TEMP, and
        /// then the names are exchanged through TEMP_1.
        /// </summary>
        public static void SwapColumns(ref DataTable b_dt, string b_cot_1, string b_cot_2)
        {
            // TEMP is added as a string column, so both columns' values pass through text and must
            // convert back to the other column's type. The table must not already have a TEMP or
            // TEMP_1 column, because P_DOI_TENCOL skips a rename whose target name exists.
            b_dt.Columns.Add("TEMP");
            TableHelper.P_CH_GTRI(ref b_dt, b_cot_1, "TEMP");
            TableHelper.P_CH_GTRI(ref b_dt, b_cot_2, b_cot_1);
            TableHelper.P_CH_GTRI(ref b_dt, "TEMP", b_cot_2);
            TableHelper.P_DOI_TENCOL(ref b_dt, b_cot_1, "TEMP_1");
            TableHelper.P_DOI_TENCOL(ref b_dt, b_cot_2, b_cot_1);
            TableHelper.P_DOI_TENCOL(ref b_dt, "TEMP_1", b_cot_2);
            b_dt.Columns.Remove("TEMP");
        }
        public static void P_DOI_TENCOL(ref DataTable b_dt, string[] a_ten_c, string[] a_ten_m)
        {
            for (int i = 0; i < a_ten_c.Length; i++)
                P_DOI_TENCOL(ref b_dt, a_ten_c[i], a_ten_m[i]);
            b_dt.AcceptChanges();
        }//end P_DOI_TENCOL(ref DataTable b_dt, string[] a_ten_c, string[] a_ten_m)


        /*===============================================================================================
        ** thay gia tri
        **===============================================================================================*/
        /// <summary>
        /// thay gia tri xap thu tu
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ten"></param>
        /// <param name="b_gtri_c">gia tri cu</param>
        /// <param name="b_gtri_m">gia tri moi</param>
        public static void P_THAY_GTRI(ref DataTable b_dt, string b_ten, Object b_gtri_c, Object b_gtri_m)
        {
            foreach (DataRow dr in b_dt.Rows)
                if (dr[b_ten].ToString() == b_gtri_c.ToString()) dr[b_ten] = b_gtri_m;
            b_dt.AcceptChanges();
        }//end P_THAY_GTRI(ref DataTable b_dt, string b_ten, Object b_gtri_c, Object b_gtri_m)


        public static void P_THAY_GTRI(ref DataTable b_dt, string[] a_ten, Object[] a_gtri_c, Object[] a_gtri_m)
        {
            foreach (DataRow dr in b_dt.Rows)
                for (int i = 0; i < a_ten.Length; i++)
                    if (dr[a_ten[i]].ToString() == a_gtri_c[i].ToString()) dr[a_ten[i]] = a_gtri_m[i];
            b_dt.AcceptChanges();
        }//end P_THAY_GTRI(ref DataTable b_dt, string[] a_ten, Object[] a_gtri_c, Object[] a_gtri_m)

        /// <summary>
        /// thay gia tri theo dk
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ten"></param>
        /// <param name="b_gtri_m"></param>
        /// <param name="b_ten_c"></param>
        /// <param name="b_gtri_c"></param>
        public static void P_THAY_GTRI(ref DataTable b_dt, string b_ten, Object b_gtri_m, string b_ten_c, Object b_gtri_c)
        {
            foreach (DataRow dr in b_dt.Rows)
                if (dr[b_ten_c].ToString() == b_gtri_c.ToString()) dr[b_ten] = b_gtri_m;
            b_dt.AcceptChanges();
        }//end P_THAY_GTRI(ref DataTable b_dt, string b_ten, Object b_gtri_m, string b_ten_c, Object b_gtri_c)

        public static void P_THAY_GTRI(ref DataTable b_dt, string[] a_ten, Object[] a_gtri_m, string b_ten_c, Object b_gtri_c)
        {
            foreach (DataRow dr in b_dt.Rows)
            {
                if (dr[b_ten_c].ToString() == b_gtri_c.ToString())
                    for (int i = 0; i < a_ten.Length; i++)
                        dr[a_ten[i]] = a_gtri_m[i];
            }
            b_dt.AcceptChanges();
        }//end P_THAY_GTRI(ref DataTable b_dt, string[] a_ten, Object[] a_gtri_m, string b_ten_c, Object b_gtri_c)

        public static void P_THAY_GTRI(ref DataTable b_dt, string[] a_ten, Object[] a_gtri_m, string[] a_ten_c, Object[] a_gtri_c)
        {
            bool kt;
            foreach (DataRow dr in b_dt.Rows)
            {
                kt = true;
                for (int j = 0; j < a_ten_c.Length; j++)
                    if (dr[a_ten_c[j]].ToString() != a_gtri_c[j].ToString())
                    {
                        kt = false;
                        break;
                    }
                if (kt)
                {
                    for (int i = 0; i < a_ten.Length; i++)
                        dr[a_ten[i]] = a_gtri_m[i];
                }

            }
            b_dt.AcceptChanges();
        }//end P_THAY_GTRI(ref DataTable b_dt, string[] a_ten, Object[] a_gtri_m, string[] a_ten_c, Object[] a_gtri_c)

        public static void P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten)
        {
            int vt;
            for (int j = 0; j < b_dt_c.Rows.Count; j++)
            {
                // Every b_dt_m row with the same key text gets the other same-named columns of the
                // source row. If source keys repeat, the later source row wins. Skipping the key
                // is case-sensitive, while the column lookup is not.
                for (int i = 0; i < b_dt_m.Rows.Count; i++)
                    if (b_dt_m.Rows[i][b_ten].ToString() == b_dt_c.Rows[j][b_ten].ToString())
                        for (int k = 0; k < b_dt_c.Columns.Count; k++)
                        {
                            string name = b_dt_c.Columns[k].ColumnName;
                            if (name != b_ten)
                            {
                                vt = Fi_TIM_COL(b_dt_m, name);
                                if (vt > -1) b_dt_m.Rows[i][vt] = b_dt_c.Rows[j][k];
                            }
                        }
            }
            b_dt_m.AcceptChanges();
        }//end P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten)

        public static void P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten)
        {
            int vt;
            bool KT;
            for (int j = 0; j < b_dt_c.Rows.Count; j++)
            {
                for (int i = 0; i < b_dt_m.Rows.Count; i++)
                {
                    KT = true;
                    for (int k = 0; k < a_ten.Length; k++)
                        if (b_dt_m.Rows[i][a_ten[k]].ToString() != b_dt_c.Rows[j][a_ten[k]].ToString())
                        {
                            KT = false;
                            break;
                        }
                    if (KT)
                        for (int k = 0; k < b_dt_c.Columns.Count; k++)
                        {
                            string name = b_dt_c.Columns[k].ColumnName;
                            KT = true;
                            for (int l = 0; l < a_ten.Length; l++)
                                if (name == a_ten[l])
                                {
                                    KT = false;
                                    break;
                                }
                            if (KT)
                            {
                                vt = Fi_TIM_COL(b_dt_m, name);
                                if (vt > -1) b_dt_m.Rows[i][vt] = b_dt_c.Rows[j][k];
                            }

                        }
                }
            }
            b_dt_m.AcceptChanges();
        }//end P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten)

        public static void P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten, string[] a_cot)
        {
            for (int j = 0; j < b_dt_c.Rows.Count; j++)
            {
                for (int i = 0; i < b_dt_m.Rows.Count; i++)
                    if (b_dt_m.Rows[i][b_ten].ToString() == b_dt_c.Rows[j][b_ten].ToString())
                        for (int k = 0; k < a_cot.Length; k++)
                        {
                            // Only the listed columns are copied, and they must exist in both
                            // tables.
                            b_dt_m.Rows[i][a_cot[k]] = b_dt_c.Rows[j][a_cot[k]];
                        }
            }
            b_dt_m.AcceptChanges();
        }//end P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten, string[] a_cot)

        public static void P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten, string[] a_cot)
        {
            bool KT;
            for (int j = 0; j < b_dt_c.Rows.Count; j++)
            {
                for (int i = 0; i < b_dt_m.Rows.Count; i++)
                {

                    KT = true;
                    for (int k = 0; k < a_ten.Length; k++)
                        if (b_dt_m.Rows[i][a_ten[k]].ToString() != b_dt_c.Rows[j][a_ten[k]].ToString())
                        {
                            KT = false;
                            break;
                        }
                    if (KT)
                    {
                        for (int k = 0; k < a_cot.Length; k++)
                        {
                            b_dt_m.Rows[i][a_cot[k]] = b_dt_c.Rows[j][a_cot[k]];
                        }
                    }
                }
            }
            b_dt_m.AcceptChanges();
        }//end P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten, string[] a_cot)


        public static void P_DAT_GTRI(ref DataTable b_dt, string b_ten, Object b_gtri)
        {

            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_ten] = b_gtri;
            b_dt.AcceptChanges();
        }//end P_DAT_GTRI(ref DataTable b_dt, string b_ten, Object b_gtri)

        public static void P_DAT_GTRI(ref DataTable b_dt, string[] a_ten, Object[] a_gtri)
        {
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < a_ten.Length; j++)
                    b_dt.Rows[i][a_ten[j]] = a_gtri[j];
            }
            b_dt.AcceptChanges();
        }//end P_DAT_GTRI(ref DataTable b_dt,  string[] a_ten, Object[] a_gtri)
        public static void P_DAT_GTRI(ref DataTable b_dt, string b_ten, Object b_gtri, int b_hang)
        {

            b_dt.Rows[b_hang][b_ten] = b_gtri;
            b_dt.AcceptChanges();
        }//end P_DAT_GTRI(ref DataTable b_dt, string b_ten, Object b_gtri, int b_hang)
        public static void P_DAT_GTRI(ref DataTable b_dt, string[] a_ten, Object[] a_gtri, int b_hang)
        {
            for (int j = 0; j < a_ten.Length; j++)
                b_dt.Rows[b_hang][a_ten[j]] = a_gtri[j];
            b_dt.AcceptChanges();
        }//end P_DAT_GTRI(ref DataTable b_dt,  string[] a_ten, Object[] a_gtri, int b_hang)


        public static void P_DAT_GTRI(ref DataTable b_dt_m, DataTable b_dt_c)
        {
            int vt;
            for (int i = 0; i < b_dt_c.Columns.Count; i++)
            {
                vt = Fi_TIM_COL(b_dt_m, b_dt_c.Columns[i].ColumnName);
                if (vt > -1)
                {
                    for (int j = 0; j < b_dt_m.Rows.Count; j++)
                        b_dt_m.Rows[j][vt] = b_dt_c.Rows[0][i];
                }
            }
            b_dt_m.AcceptChanges();
        }//end P_DAT_GTRI(ref DataTable b_dt_m, DataTable b_dt_c)


        public static void P_DAT_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, int b_hang)
        {
            int vt;
            for (int i = 0; i < b_dt_c.Columns.Count; i++)
            {
                vt = Fi_TIM_COL(b_dt_m, b_dt_c.Columns[i].ColumnName);
                if (vt > -1)
                    b_dt_m.Rows[b_hang][vt] = b_dt_c.Rows[0][i];
            }
            b_dt_m.AcceptChanges();
        }//end P_DAT_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, int b_hang)

        public static void P_DAT_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten)
        {
            int vt;
            string name;
            for (int j = 0; j < b_dt_c.Rows.Count; j++)
            {
                for (int i = 0; i < b_dt_m.Rows.Count; i++)
                    if (b_dt_m.Rows[i][b_ten].ToString() == b_dt_c.Rows[j][b_ten].ToString())
                    {
                        for (int k = 0; k < b_dt_c.Columns.Count; k++)
                        {
                            name = b_dt_c.Columns[k].ColumnName;
                            if (name != b_ten)
                            {
                                vt = Fi_TIM_COL(b_dt_m, name);
                                if (vt > -1) b_dt_m.Rows[i][vt] = b_dt_c.Rows[j][k];
                            }
                        }
                    }
            }
            b_dt_m.AcceptChanges();
        }//end P_DAT_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten)


        public static void P_CH_GTRI(ref DataTable b_dt, string b_ten, string b_khac)
        {
            foreach (DataRow dr in b_dt.Rows)
                dr[b_khac] = dr[b_ten];
            b_dt.AcceptChanges();
        }//end P_CH_GTRI(ref DataTable b_dt, string b_ten, string b_khac)


        public static void PrefixUnicodeValue(ref DataTable b_dt, string b_cot)
        {
            string gtri;
            foreach (DataRow dr in b_dt.Rows)
            {
                if (dr[b_cot] is DBNull) dr[b_cot] = "";
                else
                {
                    gtri = chuyen.OBJ_S(dr[b_cot]);
                    // Non-empty values get the "N'" prefix once. A value already starting with it
                    // is left alone, so repeated calls do not stack. DBNull becomes "".
                    if (gtri != "" && gtri.IndexOf("N'") != 0) dr[b_cot] = "N'" + gtri;
                }
            }
            b_dt.AcceptChanges();
        }//end PrefixUnicodeValue(ref DataTable b_dt, string b_cot);


        public static void PrefixUnicodeValues(ref DataTable b_dt, string[] a_cot)
        {
            for (int i = 0; i < a_cot.Length; i++)
                PrefixUnicodeValue(ref b_dt, a_cot[i]);
            b_dt.AcceptChanges();

        }//end PrefixUnicodeValues(ref DataTable b_dt, string[] a_cot);
        public static void P_CH_BLANK(ref DataTable b_dt, string b_cot)
        {
            foreach (DataRow dr in b_dt.Rows)
            {
                // DBNull becomes a single space. Other values go through OBJ_S with " " as the
                // second argument.
                if (dr[b_cot] is DBNull) dr[b_cot] = " ";
                else dr[b_cot] = chuyen.OBJ_S(dr[b_cot], " ");
            }
            b_dt.AcceptChanges();
        }//end P_CH_BLANK(ref DataTable b_dt, string b_cot)


        public static void P_CH_BLANK(ref DataTable b_dt, string[] a_cot)
        {
            for (int i = 0; i < a_cot.Length; i++)
                P_CH_BLANK(ref b_dt, a_cot[i]);
            b_dt.AcceptChanges();
        }//end P_CH_BLANK(ref DataTable b_dt, string[] a_cot)

        public static void P_CH_BLANK(ref DataTable b_dt, string b_cot, string b_gtri)
        {
            foreach (DataRow dr in b_dt.Rows)
            {
                if (dr[b_cot] is DBNull) dr[b_cot] = b_gtri;
                else dr[b_cot] = chuyen.OBJ_S(dr[b_cot], b_gtri);
            }
            b_dt.AcceptChanges();
        }//end P_CH_BLANK(ref DataTable b_dt, string b_cot, string b_gtri)


        public static void P_CH_BLANK(ref DataTable b_dt, string[] a_cot, string[] a_gtri)
        {
            for (int i = 0; i < a_cot.Length; i++)
                P_CH_BLANK(ref b_dt, a_cot[i], a_gtri[i]);
            b_dt.AcceptChanges();
        }//end P_CH_BLANK(ref DataTable b_dt, string[] a_cot, string[] a_gtri)


        public static void ConvertNumericColumnToWords(ref DataTable b_dt, string b_cot)
        {
            // The empty clone keeps the original column order with b_cot switched to string. This
            // is allowed because the clone has no rows yet.
            DataTable dt = b_dt.Clone();
            dt.Columns[b_cot].DataType = typeof(string);
            string c_cot = b_cot + "_sss";
            P_DOI_TENCOL(ref b_dt, b_cot, c_cot);
            // The string column re-added under the old name goes to the end of b_dt. Copying by
            // name into the clone below puts it back in its original position.
            P_THEM_COL(ref b_dt, b_cot, "");
            foreach (DataRow dr in b_dt.Rows)
                dr[b_cot] = chuyen.SO_CNG((
                    int)chuyen.OBJ_N(dr[c_cot]));
            RemoveColumn(ref b_dt, c_cot);
            b_dt.AcceptChanges();
            P_THEM_HANG(ref dt, b_dt);
            // The caller's reference is replaced with the new table. Other references to the old
            // table still see the renamed, reordered columns.
            b_dt = dt;
        }//end ConvertNumericColumnToWords(ref DataTable b_dt, string b_cot)


        public static void ConvertWordsColumnToNumbers(ref DataTable b_dt, string b_cot)
        {

            foreach (DataRow dr in b_dt.Rows)
                dr[b_cot] = chuyen.CNG_SO(chuyen.OBJ_S(dr[b_cot]));
            b_dt.AcceptChanges();
        }//end ConvertWordsColumnToNumbers(ref DataTable b_dt, string b_cot)


        public static void ConvertNumberStringsToWords(ref DataTable b_dt, string b_cot)
        {

            foreach (DataRow dr in b_dt.Rows)
                dr[b_cot] = chuyen.CSO_CNG(chuyen.OBJ_S(dr[b_cot]));
            b_dt.AcceptChanges();
        }//end ConvertNumberStringsToWords(ref DataTable b_dt, string b_cot)

        public static void P_TENCOL_LOW(ref DataTable b_dt)
        {
            for (int i = 0; i < b_dt.Columns.Count; i++)
                b_dt.Columns[i].ColumnName = b_dt.Columns[i].ColumnName.ToLower();
            b_dt.AcceptChanges();
        }//end P_TENCOL_LOW(ref DataTable b_dt)

        /// <summary>
        /// chuyen unicode cac truong d lieu
        /// </summary>
        /// <param name="b_dt"></param>
        /// <param name="b_ttruong"></param>
        public static void P_CHUYEN_UNI(ref DataTable b_dt, string[] b_ttruong)
        {
            for (int i = 0; i < b_dt.Rows.Count; i++)
                for (int j = 0; j < b_ttruong.Length; j++)
                    b_dt.Rows[i][b_ttruong[j]] = "N'" + chuyen.OBJ_S(b_dt.Rows[i][b_ttruong[j]]);
            b_dt.AcceptChanges();
        }//end P_CHUYEN_UNI(DataTable b_dt, string[] b_ttruong)

     

    }//end class


}//end namespace
