/*
 * Static helpers for the first band (Bands[0]) of an Infragistics UltraGrid: they find columns,
 * rows and cell values, copy grid rows into DataTables, and bind DataTables back to the grid.
 * Fdt_CTRUC_BANG builds an empty table from the grid's column keys and types, and P_THEM_HANG
 * fills it one grid row at a time. The move, insert and delete operations all follow the same
 * cycle: rebuild a full table from the grid, change that table, rebind it with P_NHAN_BANG, then
 * reactivate a row with P_DAT_HANG. Row searches turn cell values into strings with chuyen.OBJ_S
 * and compare them as text.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
namespace Cthuvien {
    public partial class grid2 {
        #region Truong
        /// <summary>
        /// Returns one row per first-band column, in column index order, holding the index, the
        /// upper-cased key, the header caption and the width; P_DING_DANG reads this shape back.
        /// </summary>
        static public DataTable Fdt_NHAN_TT(UltraGrid b_grid) {
            int n = b_grid.DisplayLayout.Bands[0].Columns.Count;
            DataTable dt = new DataTable();
            bang.P_THEM_COL(ref dt, new string[] { "tt", "ten", "caption", "rong" }, new object[] { n, "", "", n });
            for (int i = 0; i < n; i++) {
                String ten = b_grid.DisplayLayout.Bands[0].Columns[i].Key.ToUpper();
                String caption = b_grid.DisplayLayout.Bands[0].Columns[i].Header.Caption;
                int rong = b_grid.DisplayLayout.Bands[0].Columns[i].Width;
                dt.Rows.Add(new Object[] { i, ten, caption, rong });
            }
            return dt;
        }
        /// <summary>
        /// Applies a saved layout table back to the grid by matching each upper-cased column key
        /// against its "ten" column. A match restores the caption and width and shows the column;
        /// no match hides it, so columns missing from the saved table disappear.
        /// </summary>
        static public void P_DING_DANG(ref GR_lke b_grid, DataTable b_grid_luu) {
            int n = b_grid.DisplayLayout.Bands[0].Columns.Count;
            for (int i = 0; i < n; i++) {
                String ten = b_grid.DisplayLayout.Bands[0].Columns[i].Key.ToUpper();
                int hang = bang.Fi_TIM_ROW(b_grid_luu, "ten", ten);
                if (hang >= 0) {
                    b_grid.DisplayLayout.Bands[0].Columns[i].Header.Caption = b_grid_luu.Rows[hang]["caption"].ToString();
                    // The cast is an unboxing, so the stored "rong" value must be a boxed int or
                    // it throws InvalidCastException.
                    b_grid.DisplayLayout.Bands[0].Columns[i].Width = ((int)b_grid_luu.Rows[hang]["rong"]);
                    b_grid.DisplayLayout.Bands[0].Columns[i].Hidden = false;
                } else {
                    b_grid.DisplayLayout.Bands[0].Columns[i].Hidden = true;
                }
            }
        }
        /// <summary>
        /// For every Tab mapping, adds a copy bound to Return with the same action, states and
        /// modifier rules, so Enter moves through the grid as Tab does.
        /// </summary>
        static public void P_ENTER_TAB(UltraGrid b_grd) {
            GridKeyActionMapping mapping;
            foreach (GridKeyActionMapping mapping2 in b_grd.KeyActionMappings) {
                if (mapping2.KeyCode == System.Windows.Forms.Keys.Tab) {
                    mapping = new GridKeyActionMapping(System.Windows.Forms.Keys.Return, mapping2.ActionCode, mapping2.StateDisallowed, mapping2.StateRequired, mapping2.SpecialKeysDisallowed, mapping2.SpecialKeysRequired);
                    b_grd.KeyActionMappings.Add(mapping);
                }
            }
        }
        /// <summary>
        /// Clears the sort indicator on every column of the first band.
        /// </summary>
        static public void P_BO_XEP(UltraGrid b_gd) {
            foreach (UltraGridColumn col in b_gd.DisplayLayout.Bands[0].Columns) col.SortIndicator = SortIndicator.None;
        }
        #endregion

        #region Tim
        #region Col
        /// <summary>
        /// Index of the active cell's column, or -1 when no cell is active.
        /// </summary>
        static public int Fi_TIM_COL(UltraGrid b_gr) {
            int ipos = b_gr.ActiveCell == null ? -1 : b_gr.ActiveCell.Column.Index;
            return ipos;
        }
        /// <summary>
        /// Case-insensitive: both sides are upper-cased, the first matching key wins, and -1 means
        /// no such column; a null b_ten throws.
        /// </summary>
        static public int Fi_TIM_COL(UltraGrid b_gr, string b_ten) {
            b_ten = b_ten.ToUpper();
            for (int i = 0; i < b_gr.DisplayLayout.Bands[0].Columns.Count; i++)
                if (b_gr.DisplayLayout.Bands[0].Columns[i].Key.ToUpper() == b_ten) return i;
            return -1;
        }
        #endregion

        #region Gtri
        /// <summary>
        /// Returns null when the row index is outside the top-level Rows collection or the column
        /// is unknown.
        /// </summary>
        static public object Fobj_TIM_GTRI(UltraGrid b_gr, string b_ten, int b_hang) {
            if (b_hang < 0 || b_hang >= b_gr.Rows.Count) return null;
            int i = Fi_TIM_COL(b_gr, b_ten);
            return (i < 0 ? null : b_gr.Rows[b_hang].Cells[i].Value);
        }
        /// <summary>
        /// Same lookup on the active row; null when no row is active.
        /// </summary>
        static public object Fobj_TIM_GTRI(UltraGrid b_gr, string b_ten) {
            int i = Fi_TIM_ROW(b_gr);
            if (i < 0) return null;
            int j = Fi_TIM_COL(b_gr, b_ten);
            return (j < 0) ? null : b_gr.Rows[i].Cells[j].Value;
        }
        #endregion

        #region Row
        /// <summary>
        /// Index of the active row, or -1 when none is active.
        /// </summary>
        static public int Fi_TIM_ROW(UltraGrid b_gr) {
            return (b_gr.ActiveRow != null) ? b_gr.ActiveRow.Index : -1;
        }
        /// <summary>
        /// Gives the same result as Fi_TIM_ROW(UltraGrid).
        /// </summary>
        static public int Fi_TIM_ROW_GOC(UltraGrid b_gr) {
            return (b_gr.ActiveRow != null) ? b_gr.ActiveRow.Index : -1;
        }
        /// <summary>
        /// Returns the first row whose cell in column b_ten compares to b_gtri in a way listed in
        /// b_dk, which may hold any mix of "&lt;", "&gt;" and "=". Values are compared as strings,
        /// so numbers sort as text: with b_gtri 5 and b_dk "&gt;", a cell of 10 gives
        /// "10".CompareTo("5") &lt; 0, which is "&lt;", so that row is skipped.
        /// </summary>
        static public int Fi_TIM_ROW(UltraGrid b_gr, string b_ten, object b_gtri, string b_dk) {
            if (b_gr.Rows.Count == 0) return -1;
            int n = Fi_TIM_COL(b_gr, b_ten);
            if (n < 0) return -1;
            String stri = chuyen.OBJ_S(b_gtri);
            String sdk;
            for (int i = 0; i < b_gr.Rows.Count; i++) {
                String str = chuyen.OBJ_S(b_gr.Rows[i].Cells[n].Value);
                int j = str.CompareTo(stri);
                if (j < 0) sdk = "<";
                else if (j > 0) sdk = ">";
                else sdk = "=";
                // Every row is tested, and the result is -1 when none matches, when the column is
                // missing or when the grid is empty.
                if (b_dk.IndexOf(sdk) > -1) return i;
            }
            return -1;
        }
        /// <summary>
        /// Exact string equality, meaning the comparison result is "=".
        /// </summary>
        static public int Fi_TIM_ROW(UltraGrid b_gr, string b_ten, object b_gtri) {
            return (Fi_TIM_ROW(b_gr, b_ten, b_gtri, "="));
        }
        /// <summary>
        /// A row matches only if every listed column meets its own condition, so the conditions are
        /// combined with AND. a_gtri and a_dk must be at least as long as a_ten or indexing throws.
        /// Any unknown column name makes the whole search return -1 before any row is checked.
        /// </summary>
        static public int Fi_TIM_ROW(UltraGrid b_gr, String[] a_ten, object[] a_gtri, string[] a_dk) {
            if (b_gr.Rows.Count == 0) return -1;
            int[] n = new int[a_ten.Length];
            String[] b_gt = new String[a_ten.Length];
            bool bTrue;
            for (int i = 0; i < a_ten.Length; i++) {
                n[i] = Fi_TIM_COL(b_gr, a_ten[i]);
                if (n[i] < 0) return -1;
                b_gt[i] = chuyen.OBJ_S(a_gtri[i]);
            }
            int j;
            String sdk, str;
            for (int i = 0; i < b_gr.Rows.Count; i++) {
                bTrue = true;
                for (int k = 0; k < a_ten.Length; k++) {
                    str = chuyen.OBJ_S(b_gr.Rows[i].Cells[n[k]].Value);
                    j = str.CompareTo(b_gt[k]);
                    if (j < 0) sdk = "<";
                    else if (j > 0) sdk = ">";
                    else sdk = "=";
                    // Stops at the first failing condition and moves on to the next row.
                    if (a_dk[k].IndexOf(sdk) < 0) {
                        bTrue = false;
                        break;
                    }
                }
                if (bTrue) return i;
            }
            return -1;
        }
        /// <summary>
        /// Treats every condition as an equality test.
        /// </summary>
        static public int Fi_TIM_ROW(UltraGrid b_gr, String[] a_ten, object[] a_gtri) {
            string[] a_dk = new string[a_ten.Length];
            for (int i = 0; i < a_ten.Length; i++) a_dk[i] = "=";
            return Fi_TIM_ROW(b_gr, a_ten, a_gtri, a_dk);
        }
        /// <summary>
        /// The string[] is passed as object[] through array covariance; returns null when no row
        /// matches.
        /// </summary>
        static public UltraGridRow Fgr_TIM_ROW(UltraGrid b_gr, string[] b_ma, string[] b_gtri) {
            int i = Fi_TIM_ROW(b_gr, b_ma, b_gtri);
            if (i >= 0) return b_gr.Rows[i];
            else return null;
        }
        /// <summary>
        /// Compares the cell's display Text rather than its Value, using exact case-sensitive ==,
        /// so formatting affects whether a row matches.
        /// </summary>
        static public UltraGridRow Fgr_TIM_ROW(UltraGrid b_gr, string b_key, string b_gtri) {
            for (int i = 0; i < b_gr.Rows.Count; i++)
                if (chuyen.OBJ_S(b_gr.Rows[i].Cells[b_key].Text) == b_gtri) return b_gr.Rows[i];
            return null;
        }
        /// <summary>
        /// Looks up the row by the "so_id" column.
        /// </summary>
        static public UltraGridRow Fgr_TIM_ROW(UltraGrid b_gr, string b_gtri) {
            return Fgr_TIM_ROW(b_gr, "so_id", b_gtri);
        }
        /// <summary>
        /// Looks up the row by the "ma" column.
        /// </summary>
        static public UltraGridRow Fgr_TIM_ROW_MA(UltraGrid b_gr, string b_gtri) {
            return Fgr_TIM_ROW(b_gr, "ma", b_gtri);
        }
        #endregion

        #region Chon
        /// <summary>
        /// True as soon as any top-level row is selected.
        /// </summary>
        static public bool Fb_TIM_CHON(UltraGrid b_gr) {
            bool bTrue = false;
            for (int i = 0; i < b_gr.Rows.Count; i++)
                if (b_gr.Rows[i].Selected) {
                    bTrue = true;
                    break;
                }
            return bTrue;
        }
        #endregion
        #endregion

        #region Them
        #region Hang
        /// <summary>
        /// Copies grid row b_hang into a new row of b_dt, skipping grid columns that
        /// bang.Fi_TIM_COL cannot find in the table. Each table column left unset keeps its
        /// default. The conversion depends on the table column's type and on whether the grid
        /// column's type name already contains DATE, DOUB or INT. For example, a Double table
        /// column fed by a System.Decimal grid column goes through CSO_SO on the string form,
        /// because "SYSTEM.DECIMAL" does not contain "DOUB".
        /// </summary>
        static public void P_THEM_HANG(ref DataTable b_dt, UltraGrid b_gr, int b_hang) {
            int n; String ten, st, sk;
            Type kt; object ob;
            DataRow dr = b_dt.NewRow();
            for (int i = 0; i < b_gr.DisplayLayout.Bands[0].Columns.Count; i++) {
                ten = b_gr.DisplayLayout.Bands[0].Columns[i].Key;
                n = bang.Fi_TIM_COL(b_dt, ten);
                if (n == -1) continue;
                kt = b_dt.Columns[n].DataType;
                sk = b_gr.DisplayLayout.Bands[0].Columns[i].DataType.ToString().ToUpper();
                ob = b_gr.Rows[b_hang].Cells[i].Value;
                st = chuyen.OBJ_S(ob);
                if (kt == typeof(DateTime)) dr[n] = sk.IndexOf("DATE") > -1 ? chuyen.OBJ_D(ob) : chuyen.CNG_NG(st);
                else if (kt == typeof(Double)) dr[n] = sk.IndexOf("DOUB") > -1 ? chuyen.OBJ_N(ob) : chuyen.CSO_SO(st);
                else if (kt == typeof(int)) dr[n] = sk.IndexOf("INT") > -1 ? chuyen.OBJ_I(ob) : (int)chuyen.CSO_SO(st);
                else dr[n] = st;
            }
            b_dt.Rows.Add(dr);
            // Called after every added row, this marks all rows Unchanged, so RowState cannot show
            // which rows came from the grid.
            b_dt.AcceptChanges();
        }
        /// <summary>
        /// Copies only the active row and does nothing when no row is active.
        /// </summary>
        static public void P_THEM_HANG(ref DataTable b_dt, UltraGrid b_gr) {
            int ihang;
            ihang = Fi_TIM_ROW(b_gr);
            if (ihang > -1) P_THEM_HANG(ref b_dt, b_gr, ihang);
        }
        #endregion
        #region Bang
        /// <summary>
        /// Appends every top-level row in grid order.
        /// </summary>
        static public void P_THEM_BANG(ref DataTable b_dt, UltraGrid b_gr) {
            for (int i = 0; i < b_gr.Rows.Count; i++) P_THEM_HANG(ref b_dt, b_gr, i);
        }
        #endregion
        #region Chon
        /// <summary>
        /// Appends only selected rows, keeping their grid order.
        /// </summary>
        static public void P_THEM_CHON(ref DataTable b_dt, UltraGrid b_gr) {
            for (int i = 0; i < b_gr.Rows.Count; i++)
                if (b_gr.Rows[i].Selected) P_THEM_HANG(ref b_dt, b_gr, i);
        }
        #endregion
        #endregion

        #region Tao
        #region Ctruc
        /// <summary>
        /// Creates one typed column per first-band column whose key is non-empty. Types are tested
        /// by name in the order STRING, DOUBLE/DECI, INT, BOOL, DATE. "SYSTEM.DECIMAL" maps to
        /// double and "SYSTEM.INT64" to int, while types such as Object get no column, which makes
        /// P_THEM_HANG skip them.
        /// </summary>
        static public DataTable Fdt_CTRUC_BANG(UltraGrid b_gr) {
            DataTable dt = new DataTable();
            String ten, sk;
            Type kt;
            for (int i = 0; i < b_gr.DisplayLayout.Bands[0].Columns.Count; i++) {
                ten = kytu.C_NVL(b_gr.DisplayLayout.Bands[0].Columns[i].Key);
                if (ten != "") {
                    kt = null;
                    sk = kytu.C_NVL(b_gr.DisplayLayout.Bands[0].Columns[i].DataType.ToString()).ToUpper();
                    if (sk.IndexOf("STRING") > -1) kt = typeof(String);
                    else if (sk.IndexOf("DOUBLE") > -1 || sk.IndexOf("DECI") > -1) kt = typeof(double);
                    else if (sk.IndexOf("INT") > -1) kt = typeof(int);
                    else if (sk.IndexOf("BOOL") > -1) kt = typeof(bool);
                    else if (sk.IndexOf("DATE") > -1) kt = typeof(DateTime);
                    if (kt != null) dt.Columns.Add(ten, kt);
                }
            }
            dt.AcceptChanges();
            return dt;
        }
        /// <summary>
        /// Builds a table with at most one column, named with the upper-cased b_ten, from the first
        /// key that matches; when nothing matches the table has no columns.
        /// </summary>
        static public DataTable Fdt_CTRUC_BANG(UltraGrid b_gr, string b_ten) {
            DataTable dt = new DataTable();
            b_ten = b_ten.ToUpper();
            String sk;
            Type kt;
            for (int i = 0; i < b_gr.DisplayLayout.Bands[0].Columns.Count; i++) {
                if (kytu.C_NVL(b_gr.DisplayLayout.Bands[0].Columns[i].Key).ToUpper() == b_ten) {
                    kt = null;
                    sk = kytu.C_NVL(b_gr.DisplayLayout.Bands[0].Columns[i].DataType.ToString()).ToUpper();
                    if (sk.IndexOf("STRING") > -1) kt = typeof(String);
                    else if (sk.IndexOf("DOUBLE") > -1 || sk.IndexOf("DECI") > -1) kt = typeof(double);
                    else if (sk.IndexOf("INT") > -1) kt = typeof(int);
                    else if (sk.IndexOf("BOOL") > -1) kt = typeof(bool);
                    else if (sk.IndexOf("DATE") > -1) kt = typeof(DateTime);
                    if (kt != null) dt.Columns.Add(b_ten, kt);
                    break;
                }
            }
            dt.AcceptChanges();
            return dt;
        }
        /// <summary>
        /// Columns follow the grid's column order, not the order of a_ten, and are named in upper
        /// case. The break means each grid column is added at most once.
        /// </summary>
        static public DataTable Fdt_CTRUC_BANG(UltraGrid b_gr, string[] a_ten) {
            DataTable dt = new DataTable();
            String ten, sk;
            Type kt;
            for (int i = 0; i < b_gr.DisplayLayout.Bands[0].Columns.Count; i++) {
                for (int k = 0; k < a_ten.Length; k++) {
                    ten = a_ten[k].ToUpper();
                    if (kytu.C_NVL(b_gr.DisplayLayout.Bands[0].Columns[i].Key).ToUpper() == ten) {
                        kt = null;
                        sk = kytu.C_NVL(b_gr.DisplayLayout.Bands[0].Columns[i].DataType.ToString()).ToUpper();
                        if (sk.IndexOf("STRING") > -1) kt = typeof(String);
                        else if (sk.IndexOf("DOUBLE") > -1 || sk.IndexOf("DECI") > -1) kt = typeof(double);
                        else if (sk.IndexOf("INT") > -1) kt = typeof(int);
                        else if (sk.IndexOf("BOOL") > -1) kt = typeof(bool);
                        else if (sk.IndexOf("DATE") > -1) kt = typeof(DateTime);
                        if (kt != null) dt.Columns.Add(ten, kt);
                        break;
                    }
                }
            }
            dt.AcceptChanges();
            return dt;
        }
        #endregion

        #region Grid
        /// <summary>
        /// Snapshot of the whole grid as a new typed table.
        /// </summary>
        static public DataTable Fdt_GRID_BANG(UltraGrid b_gr) {
            DataTable dt = Fdt_CTRUC_BANG(b_gr);
            P_THEM_BANG(ref dt, b_gr);
            return dt;
        }
        /// <summary>
        /// Table holding only the active row, or just the structure when no row is active.
        /// </summary>
        static public DataTable Fdt_GRID_HANG(UltraGrid b_gr) {
            DataTable dt = Fdt_CTRUC_BANG(b_gr);
            P_THEM_HANG(ref dt, b_gr);
            return dt;
        }
        /// <summary>
        /// Table holding only row b_hang.
        /// </summary>
        static public DataTable Fdt_GRID_HANG(UltraGrid b_gr, int b_hang) {
            DataTable dt = Fdt_CTRUC_BANG(b_gr);
            P_THEM_HANG(ref dt, b_gr, b_hang);
            return dt;
        }
        /// <summary>
        /// Table holding every row for the single column b_ten.
        /// </summary>
        static public DataTable Fdt_GRID_BANG(UltraGrid b_gr, string b_ten) {
            DataTable dt = Fdt_CTRUC_BANG(b_gr, b_ten);
            P_THEM_BANG(ref dt, b_gr);
            return dt;
        }
        /// <summary>
        /// Table holding every row for the listed columns only.
        /// </summary>
        static public DataTable Fdt_GRID_BANG(UltraGrid b_gr, params string[] a_ten) {
            DataTable dt = Fdt_CTRUC_BANG(b_gr, a_ten);
            P_THEM_BANG(ref dt, b_gr);
            return dt;
        }
        /// <summary>
        /// Rebinds the grid to an empty table with the same structure, which clears all its rows.
        /// </summary>
        static public void P_GRID_MOI(UltraGrid b_gr) {
            DataTable dt = grid2.Fdt_CTRUC_BANG(b_gr);
            grid2.P_NHAN_BANG(dt, b_gr);
        }
        #endregion
        #endregion

        #region Dat
        #region Hang
        /// <summary>
        /// A null row clears both the active cell and the active row.
        /// </summary>
        static public void P_DAT_HANG(UltraGrid b_gr, UltraGridRow b_r) {
            if (b_r == null) { b_gr.ActiveCell = null; b_gr.ActiveRow = null; } else b_r.Activate();
        }
        /// <summary>
        /// Clamps the index to the last row. With 3 rows, 7 becomes 2. On an empty grid n is -1, so
        /// any index becomes negative and activation is cleared.
        /// </summary>
        static public void P_DAT_HANG(UltraGrid b_gr, int b_hang) {
            int n = b_gr.Rows.Count - 1;
            if (b_hang > n) b_hang = n;
            if (b_hang < 0) { b_gr.ActiveCell = null; b_gr.ActiveRow = null; } else b_gr.Rows[b_hang].Activate();
        }
        /// <summary>
        /// Activates the first row equal to b_gtri; when none matches, the -1 result clears
        /// activation.
        /// </summary>
        static public void P_DAT_HANG(UltraGrid b_gr, string b_ten, object b_gtri) {
            int i = Fi_TIM_ROW(b_gr, b_ten, b_gtri);
            P_DAT_HANG(b_gr, i);
        }
        static public void P_DAT_HANG(UltraGrid b_gr, string b_ten, object b_gtri, string b_dk) {
            int i = Fi_TIM_ROW(b_gr, b_ten, b_gtri, b_dk);
            P_DAT_HANG(b_gr, i);
        }
        static public void P_DAT_HANG(UltraGrid b_gr, string[] a_ten, object[] a_gtri) {
            int i = Fi_TIM_ROW(b_gr, a_ten, a_gtri);
            P_DAT_HANG(b_gr, i);
        }
        static public void P_DAT_HANG(UltraGrid b_gr, string[] a_ten, object[] a_gtri, string[] a_dk) {
            int i = Fi_TIM_ROW(b_gr, a_ten, a_gtri, a_dk);
            P_DAT_HANG(b_gr, i);
        }
        #endregion
        #region Cot
        /// <summary>
        /// Activates the first visible column at or after b_cot in row b_hang; when none is visible
        /// to the right, it starts again from column 0. Only negative indexes are rejected.
        /// </summary>
        static public void P_DAT_CELL(UltraGrid b_gr, int b_hang, int b_cot) {
            if (b_hang < 0 || b_cot < 0) return;
            for (int i = b_cot; i < b_gr.DisplayLayout.Bands[0].Columns.Count; i++) {
                if (!b_gr.DisplayLayout.Bands[0].Columns[i].Hidden) {
                    b_gr.Rows[b_hang].Cells[i].Activate();
                    return;
                }
            }
            P_DAT_CELL(b_gr, b_hang, 0);
        }
        /// <summary>
        /// An unknown column name gives -1, so nothing is activated.
        /// </summary>
        static public void P_DAT_CELL(UltraGrid b_gr, int b_hang, string b_ten) {
            int i = Fi_TIM_COL(b_gr, b_ten);
            P_DAT_CELL(b_gr, b_hang, i);
        }
        static public void P_DAT_CELL(UltraGrid b_gr, String b_ten) {
            // Needs an active row, since ActiveRow.Index is read directly.
            int n = Fi_TIM_COL(b_gr, b_ten), m = b_gr.ActiveRow.Index;
            P_DAT_CELL(b_gr, m, n);
        }
        #endregion
        #region Gtri
        /// <summary>
        /// Writes to the named cell of the active row and optionally activates it; an unknown
        /// column does nothing, but a missing active row throws.
        /// </summary>
        static public void P_GTRI_CELL(UltraGrid b_gr, String b_ten, object b_obj, bool b_dat) {
            int i = Fi_TIM_COL(b_gr, b_ten);
            if (i > -1) {
                b_gr.ActiveRow.Cells[i].Value = b_obj;
                if (b_dat) b_gr.ActiveRow.Cells[i].Activate();
            }
        }
        static public void P_GTRI_CELL(UltraGrid b_gr, String b_ten, object b_obj) {
            P_GTRI_CELL(b_gr, b_ten, b_obj, true);
        }
        #endregion
        #endregion

        #region Nhan
        /// <summary>
        /// Names the table, then assigns it as DataSource and calls DataBind, replacing whatever
        /// the grid showed before.
        /// </summary>
        static public void P_NHAN_BANG(DataTable b_dt, UltraGrid b_gr, string b_ten) {
            b_dt.TableName = b_ten;
            b_gr.DataSource = b_dt;
            b_gr.DataBind();

        }
        static public void P_NHAN_BANG(DataTable b_dt, UltraGrid b_gr) {
            // Default table name is "dt_" followed by the grid's Name.
            P_NHAN_BANG(b_dt, b_gr, "dt_" + b_gr.Name);
        }

        static public void P_NHAN_BANG(DataTable b_dt, UltraGrid b_gr, int b_hang) {
            P_NHAN_BANG(b_dt, b_gr);
            // Activates row b_hang after binding, clamped by P_DAT_HANG.
            P_DAT_HANG(b_gr, b_hang);
        }
        #endregion
        #region Chuyen
        /// <summary>
        /// Moves the active row up by rebuilding the table from the grid, passing it to
        /// bang.Fb_CH_LEN and rebinding, then activates ihang - 1 so the selection follows the row.
        /// The first row (index 0) returns early.
        /// </summary>
        static public void P_CHUYEN_LEN(UltraGrid b_gr) {
            int ihang = Fi_TIM_ROW(b_gr);
            if (ihang < 1) return;
            DataTable dt = grid2.Fdt_CTRUC_BANG(b_gr);
            P_THEM_BANG(ref dt, b_gr);
            // Stops when the rebuilt table has fewer rows than the active index implies.
            if (ihang > dt.Rows.Count - 1) return;
            bang.Fb_CH_LEN(ref dt, ihang);
            grid2.P_NHAN_BANG(dt, b_gr);
            grid2.P_DAT_HANG(b_gr, ihang - 1);
        }
        /// <summary>
        /// Mirror of P_CHUYEN_LEN: the last row cannot move down because ihang must be at most
        /// Count - 2, and the selection moves to ihang + 1.
        /// </summary>
        static public void P_CHUYEN_XUONG(UltraGrid b_gr) {
            int ihang = Fi_TIM_ROW(b_gr);
            if (ihang < 0) return;
            DataTable dt = grid2.Fdt_CTRUC_BANG(b_gr);
            grid2.P_THEM_BANG(ref dt, b_gr);
            if (ihang > dt.Rows.Count - 2) return;
            bang.Fb_CH_XUONG(ref dt, ihang);
            P_NHAN_BANG(dt, b_gr);
            P_DAT_HANG(b_gr, ihang + 1);
        }
        #endregion

        #region Chen
        static public void P_CHEN_HANG(UltraGrid b_gr) {
            // icot is the active column index minus one, which is -2 when no cell is active; it
            // goes unchanged to bang.P_THEM_HANG.
            int ihang = Fi_TIM_ROW(b_gr), icot = Fi_TIM_COL(b_gr) - 1;
            if (ihang < 0) return;
            DataTable dt = grid2.Fdt_CTRUC_BANG(b_gr);
            grid2.P_THEM_BANG(ref dt, b_gr);
            // After rebinding, the row at the old active index is reactivated.
            if (ihang > dt.Rows.Count - 1) return;
            bang.P_THEM_HANG(ref dt, ihang, icot);
            P_NHAN_BANG(dt, b_gr);
            P_DAT_HANG(b_gr, ihang);
        }
        #endregion

        #region Bo
        #region Chon
        /// <summary>
        /// Appends every unselected row to b_dt and binds b_dt to the grid, so selected rows vanish
        /// from the grid. Rows already in b_dt stay in front of them.
        /// </summary>
        static public void P_BO_CHON(UltraGrid b_gr, DataTable b_dt) {
            for (int i = 0; i < b_gr.Rows.Count; i++)
                if (!b_gr.Rows[i].Selected) P_THEM_HANG(ref b_dt, b_gr, i);
            P_NHAN_BANG(b_dt, b_gr);
        }
        /// <summary>
        /// Starts from an empty table shaped like the grid.
        /// </summary>
        static public void P_BO_CHON(UltraGrid b_gr) {
            DataTable dt = Fdt_CTRUC_BANG(b_gr);
            P_BO_CHON(b_gr, dt);
        }
        #endregion
        #region Act
        /// <summary>
        /// Deletes the active row from a fresh snapshot and rebinds. Reactivating the same index,
        /// clamped by P_DAT_HANG, selects the following row, or the new last row when the last was
        /// deleted, and clears activation when the grid becomes empty.
        /// </summary>
        static public void P_BO_ACT(UltraGrid b_gr) {
            int ihang = Fi_TIM_ROW(b_gr);
            if (ihang < 0) return;
            DataTable dt = Fdt_GRID_BANG(b_gr);
            dt.Rows.RemoveAt(ihang);
            P_NHAN_BANG(dt, b_gr, ihang);
        }
        #endregion
        #endregion

        #region Util
        /// <summary>
        /// Overwrites the first column (Cells[0]) of every top-level row with a 1-based sequence
        /// number.
        /// </summary>
        static public void P_DAT_STT(UltraGrid gr) {
            for (int i = 0; i < gr.Rows.Count; i++) {
                gr.Rows[i].Cells[0].Value = i + 1;
            }
        }

        /// <summary>
        /// Moves to the next column to the right of the active cell that allows editing and is
        /// visible, then enters edit mode. If there is none, nothing changes. ActiveCell and
        /// ActiveRow must both be set.
        /// </summary>
        static public void next_cell(UltraGrid gr) {
            int sl = gr.DisplayLayout.Bands[0].Columns.Count;
            string ten = gr.ActiveCell.Column.Key;
            int hien_tai = gr.ActiveCell.Column.Index;

            for (int i = hien_tai + 1; i < sl; i++) {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit) {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden) {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting i to sl ends the loop after the first cell is activated.
                        i = sl;
                    }
                }
            }
        }
        #endregion
    }
}
