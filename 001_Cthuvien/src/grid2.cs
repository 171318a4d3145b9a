using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
    public partial class grid2
    {
        public static DataTable Fdt_NHAN_TT(UltraGrid b_grid)
        {
            int so = b_grid.DisplayLayout.Bands[0].Columns.Count;
            DataTable ve = new DataTable();
            TableHelper.P_THEM_COL(ref ve, new string[] { "tt", "ten", "caption", "rong" }, new object[] { so, "", "", so });
            for (int cot = 0; cot < so; cot++)
            {
                // Keys are stored in upper case because P_DING_DANG matches on the upper-cased key
                // in "ten".
                string ten = b_grid.DisplayLayout.Bands[0].Columns[cot].Key.ToUpper();
                string cap = b_grid.DisplayLayout.Bands[0].Columns[cot].Header.Caption;
                int rong = b_grid.DisplayLayout.Bands[0].Columns[cot].Width;
                ve.Rows.Add(cot, ten, cap, rong);
            }
            return ve;
        }
        public static void P_DING_DANG(ref GridControl b_grid, DataTable b_grid_luu)
        {
            int so = b_grid.DisplayLayout.Bands[0].Columns.Count;
            for (int cot = 0; cot < so; cot++)
            {
                string ten = b_grid.DisplayLayout.Bands[0].Columns[cot].Key.ToUpper();
                int inx_ten = TableHelper.Fi_TIM_ROW(b_grid_luu, "ten", ten);
                if (inx_ten >= 0)
                {
                    b_grid.DisplayLayout.Bands[0].Columns[cot].Header.Caption = b_grid_luu.Rows[inx_ten]["caption"].ToString();
                    // The cast requires "rong" to hold a boxed int.
                    b_grid.DisplayLayout.Bands[0].Columns[cot].Width = (int)b_grid_luu.Rows[inx_ten]["rong"];
                    b_grid.DisplayLayout.Bands[0].Columns[cot].Hidden = false;
                }
                else
                {
                    // A grid column with no saved entry is hidden. A column that has one is shown
                    // again with the saved caption and width.
                    b_grid.DisplayLayout.Bands[0].Columns[cot].Hidden = true;
                }
            }
        }
        public static void P_ENTER_TAB(UltraGrid b_grd)
        {
            foreach (GridKeyActionMapping actionMapping in b_grd.KeyActionMappings)
            {
                if (actionMapping.KeyCode == Keys.Tab)
                {
                    // Each Tab mapping is copied to Enter with the same states and modifier keys,
                    // so Enter performs the same grid actions as Tab. Existing Enter mappings
                    // remain, and each call adds another set.
                    GridKeyActionMapping tab_enter = new GridKeyActionMapping(Keys.Enter, actionMapping.ActionCode, actionMapping.StateDisallowed, actionMapping.StateRequired, actionMapping.SpecialKeysDisallowed, actionMapping.SpecialKeysRequired);
                    b_grd.KeyActionMappings.Add(tab_enter);
                };
            };
        }
        public static void RemoveColumnSorting(UltraGrid b_gd)
        {
            foreach (UltraGridColumn col in b_gd.DisplayLayout.Bands[0].Columns) col.SortIndicator = SortIndicator.None;
        }
        public static int Fi_TIM_COL(UltraGrid b_gr)
        {
            int i_col = b_gr.ActiveCell != null ? b_gr.ActiveCell.Column.Index : -1;
            return i_col;
        }
        public static int Fi_TIM_COL(UltraGrid b_gr, string b_ten)
        {
            // Keys are compared in upper case on both sides, so the name match ignores case.
            b_ten = b_ten.ToUpper();
            for (int i = 0; i < b_gr.DisplayLayout.Bands[0].Columns.Count; i++) if (b_gr.DisplayLayout.Bands[0].Columns[i].Key.ToUpper() == b_ten) return i;
            return -1;
        }
        public static object Fobj_TIM_GTRI(UltraGrid b_gr, string b_ten, int b_hang)
        {
            // null means an out-of-range row or an unknown column. A cell whose value is null
            // gives the same result.
            if (b_hang < 0 || b_hang >= b_gr.Rows.Count) return null;
            int col = Fi_TIM_COL(b_gr, b_ten);
            return col < 0 ? null : b_gr.Rows[b_hang].Cells[col].Value;
        }
        public static object Fobj_TIM_GTRI(UltraGrid b_gr, string b_ten)
        {
            int inx = Fi_TIM_ROW(b_gr);
            if (inx < 0) return null;
            int col = Fi_TIM_COL(b_gr, b_ten);
            return col < 0 ? null : b_gr.Rows[inx].Cells[col].Value;
        }

        public static int Fi_TIM_ROW(UltraGrid b_gr) { return b_gr.ActiveRow != null ? b_gr.ActiveRow.Index : -1; }
        public static int Fi_TIM_ROW_GOC(UltraGrid b_gr) { return b_gr.ActiveRow != null ? b_gr.ActiveRow.Index : -1; }

        public static int Fi_TIM_ROW(UltraGrid b_gr, string b_ten, object b_gtri, string b_dk)
        {
            if (b_gr.Rows.Count == 0) return -1;
            int col = Fi_TIM_COL(b_gr, b_ten);
            if (col < 0) return -1;
            string a_gtri = chuyen.OBJ_S(b_gtri), a_gtriDong, dau;
            int ss;
            for (int hang = 0; hang < b_gr.Rows.Count; hang++)
            {
                a_gtriDong = chuyen.OBJ_S(b_gr.Rows[hang].Cells[col].Value);
                // Comparison is on string forms with string.CompareTo, which is culture-aware, not
                // numeric: "10" sorts before "9", so a search for ">" 9 on a numeric column skips
                // 10.
                ss = a_gtriDong.CompareTo(a_gtri);
                if (ss < 0) dau = "<"; else if (ss > 0) dau = ">"; else dau = "=";
                // b_dk may hold any mix of "<", ">" and "=". For example, ">=" accepts rows equal
                // to or greater than the value. The first row that matches wins.
                if (b_dk.IndexOf(dau) > -1) return hang;
            }
            return -1;
        }
        public static int Fi_TIM_ROW(UltraGrid b_gr, string b_ten, object b_gtri) { return Fi_TIM_ROW(b_gr, b_ten, b_gtri, "="); }

        public static int Fi_TIM_ROW(UltraGrid b_gr, string[] a_ten, object[] a_gtri, string[] a_dk)
        {
            if (b_gr.Rows.Count == 0) return -1;
            int[] a_col = new int[a_ten.Length];
            string[] a_tri = new string[a_ten.Length];
            bool co;
            int ss;
            string gtri_dong, dau;
            for (int c = 0; c < a_ten.Length; c++)
            {
                a_col[c] = Fi_TIM_COL(b_gr, a_ten[c]);
                // One unknown column name makes the whole search return -1 before any row is read.
                // a_gtri and a_dk must be at least as long as a_ten.
                if (a_col[c] < 0) return -1;
                a_tri[c] = chuyen.OBJ_S(a_gtri[c]);
            }
            for (int h = 0; h < b_gr.Rows.Count; h++)
            {
                co = true;
                for (int c = 0; c < a_ten.Length; c++)
                {
                    gtri_dong = chuyen.OBJ_S(b_gr.Rows[h].Cells[a_col[c]].Value);
                    ss = gtri_dong.CompareTo(a_tri[c]);
                    if (ss < 0) dau = "<"; else if (ss > 0) dau = ">"; else dau = "=";
                    // Every condition must hold for the same row. The first column that fails ends
                    // the check for that row.
                    if (a_dk[c].IndexOf(dau) < 0) { co = false; break; }
                }
                if (co) return h;
            }
            return -1;
        }
        public static int Fi_TIM_ROW(UltraGrid b_gr, string[] a_ten, object[] a_gtri)
        {
            string[] a_dk = new string[a_ten.Length];
            for (int i = 0; i < a_ten.Length; i++) a_dk[i] = "=";
            return Fi_TIM_ROW(b_gr, a_ten, a_gtri, a_dk);
        }

        public static UltraGridRow Fgr_TIM_ROW(UltraGrid b_gr, string[] b_ma, string[] b_gtri)
        {
            int inx = Fi_TIM_ROW(b_gr, b_ma, b_gtri);
            return inx >= 0 ? b_gr.Rows[inx] : null;
        }
        public static UltraGridRow Fgr_TIM_ROW(UltraGrid b_gr, string b_key, string b_gtri)
        {
            // Matching uses the cell's display text, compared exactly and case-sensitively. The
            // column is looked up by key, not by position.
            for (int i = 0; i < b_gr.Rows.Count; i++) if (chuyen.OBJ_S(b_gr.Rows[i].Cells[b_key].Text) == b_gtri) return b_gr.Rows[i];
            return null;
        }
        public static UltraGridRow Fgr_TIM_ROW(UltraGrid b_gr, string b_gtri) { return Fgr_TIM_ROW(b_gr, "so_id", b_gtri); }
        public static UltraGridRow Fgr_TIM_ROW_MA(UltraGrid b_gr, string b_gtri) { return Fgr_TIM_ROW(b_gr, "ma", b_gtri); }

        public static bool Fb_TIM_CHON(UltraGrid b_gr)
        {
            bool co = false;
            for (int i = 0; i < b_gr.Rows.Count; i++)
                if (b_gr.Rows[i].Selected)
                {
                    co = true;
                    break;
                }

            return co;
        }

        public static void P_THEM_HANG(ref DataTable b_dt, UltraGrid b_gr, int b_hang)
        {
            int inx;
            string ten, gtri;
            Type t_cot;
            DataRow dong = b_dt.NewRow();
            for (int col = 0; col < b_gr.DisplayLayout.Bands[0].Columns.Count; col++)
            {
                ten = b_gr.DisplayLayout.Bands[0].Columns[col].Key;
                inx = TableHelper.Fi_TIM_COL(b_dt, ten);
                // Grid columns with no same-named column in the table are skipped, so the table
                // decides which values are copied.
                if (inx != -1)
                {
                    t_cot = b_dt.Columns[inx].DataType;
                    string kieu = b_gr.DisplayLayout.Bands[0].Columns[col].DataType.ToString().ToUpper();
                    object dulieu = b_gr.Rows[b_hang].Cells[col].Value;
                    gtri = chuyen.OBJ_S(dulieu);
                    // The target table's column type picks the conversion. If the grid column's
                    // own type already matches, the raw value is converted; otherwise the display
                    // string is parsed. Table types other than DateTime, double and int receive
                    // the string form.
                    if (t_cot == typeof(DateTime)) dong[inx] = kieu.IndexOf("DATE") > -1 ? chuyen.OBJ_D(dulieu) : chuyen.DisplayDateToDateTime(gtri);
                    else if (t_cot == typeof(double)) dong[inx] = kieu.IndexOf("DOUB") > -1 ? chuyen.OBJ_N(dulieu) : chuyen.TextToNumber(gtri);
                    else if (t_cot == typeof(int)) dong[inx] = kieu.IndexOf("INT") > -1 ? chuyen.OBJ_I(dulieu) : (int)chuyen.TextToNumber(gtri);
                    else dong[inx] = gtri;
                }
            }
            b_dt.Rows.Add(dong);
            // AcceptChanges after each row leaves every copied row Unchanged, so the table carries
            // no pending inserts.
            b_dt.AcceptChanges();
        }
        public static void P_THEM_HANG(ref DataTable b_dt, UltraGrid b_gr)
        {
            int inx = Fi_TIM_ROW(b_gr);
            if (inx > -1) P_THEM_HANG(ref b_dt, b_gr, inx);
        }
        public static void P_THEM_BANG(ref DataTable b_dt, UltraGrid b_gr)
        {
            for (int hang = 0; hang < b_gr.Rows.Count; hang++) P_THEM_HANG(ref b_dt, b_gr, hang);
        }
        public static void P_THEM_CHON(ref DataTable b_dt, UltraGrid b_gr)
        {
            for (int hang = 0; hang < b_gr.Rows.Count; hang++) if (b_gr.Rows[hang].Selected) P_THEM_HANG(ref b_dt, b_gr, hang);
        }

        public static DataTable Fdt_CTRUC_BANG(UltraGrid b_gr)
        {
            DataTable ve = new DataTable();
            string ten, kieu;
            for (int col = 0; col < b_gr.DisplayLayout.Bands[0].Columns.Count; col++)
            {
                ten = TextHelpers.TrimOrEmpty(b_gr.DisplayLayout.Bands[0].Columns[col].Key);
                if (ten != "")
                {
                    Type t_cot = null;
                    kieu = TextHelpers.TrimOrEmpty(b_gr.DisplayLayout.Bands[0].Columns[col].DataType.ToString()).ToUpper();
                    // Order matters: STRING is tested first, and INT is tested only after DOUBLE
                    // and DECI. Int16, Int32 and Int64 all become int, and Decimal becomes double.
                    // Grid columns of any other type get no table column and are dropped by every
                    // copy built on this structure.
                    if (kieu.IndexOf("STRING") > -1) t_cot = typeof(string);
                    else if (kieu.IndexOf("DOUBLE") > -1 || kieu.IndexOf("DECI") > -1) t_cot = typeof(double);
                    else if (kieu.IndexOf("INT") > -1) t_cot = typeof(int);
                    else if (kieu.IndexOf("BOOL") > -1) t_cot = typeof(bool);
                    else if (kieu.IndexOf("DATE") > -1) t_cot = typeof(DateTime);
                    if (t_cot != null) ve.Columns.Add(ten, t_cot);
                }
            }
            ve.AcceptChanges();
            return ve;
        }
        public static DataTable Fdt_CTRUC_BANG(UltraGrid b_gr, string b_ten)
        {
            DataTable ve = new DataTable();
            b_ten = b_ten.ToUpper();
            for (int col = 0; col < b_gr.DisplayLayout.Bands[0].Columns.Count; col++)
            {
                if (TextHelpers.TrimOrEmpty(b_gr.DisplayLayout.Bands[0].Columns[col].Key).ToUpper() == b_ten)
                {
                    Type t_cot = null;
                    string kieu = TextHelpers.TrimOrEmpty(b_gr.DisplayLayout.Bands[0].Columns[col].DataType.ToString()).ToUpper();
                    if (kieu.IndexOf("STRING") > -1) t_cot = typeof(string);
                    else if (kieu.IndexOf("DOUBLE") > -1 || kieu.IndexOf("DECI") > -1) t_cot = typeof(double);
                    else if (kieu.IndexOf("INT") > -1) t_cot = typeof(int);
                    else if (kieu.IndexOf("BOOL") > -1) t_cot = typeof(bool);
                    else if (kieu.IndexOf("DATE") > -1) t_cot = typeof(DateTime);
                    // Only the first grid column whose trimmed key matches is used. The table
                    // column is named with the upper-cased b_ten.
                    if (t_cot != null) ve.Columns.Add(b_ten, t_cot);
                    break;
                }
            }
            ve.AcceptChanges();
            return ve;
        }
        public static DataTable Fdt_CTRUC_BANG(UltraGrid b_gr, string[] a_ten)
        {
            DataTable ve = new DataTable();
            string ten, kieu;
            for (int col = 0; col < b_gr.DisplayLayout.Bands[0].Columns.Count; col++)
            {
                for (int i = 0; i < a_ten.Length; i++)
                {
                    ten = a_ten[i].ToUpper();
                    if (TextHelpers.TrimOrEmpty(b_gr.DisplayLayout.Bands[0].Columns[col].Key).ToUpper() == ten)
                    {
                        Type t_cot = null;
                        kieu = TextHelpers.TrimOrEmpty(b_gr.DisplayLayout.Bands[0].Columns[col].DataType.ToString()).ToUpper();
                        if (kieu.IndexOf("STRING") > -1) t_cot = typeof(string);
                        else if (kieu.IndexOf("DOUBLE") > -1 || kieu.IndexOf("DECI") > -1) t_cot = typeof(double);
                        else if (kieu.IndexOf("INT") > -1) t_cot = typeof(int);
                        else if (kieu.IndexOf("BOOL") > -1) t_cot = typeof(bool);
                        else if (kieu.IndexOf("DATE") > -1) t_cot = typeof(DateTime);
                        // The table column takes the upper-case name, and columns follow grid
                        // order rather than the order of a_ten.
                        if (t_cot != null) ve.Columns.Add(ten, t_cot);
                        break;
                    }
                }
            }
            ve.AcceptChanges();
            return ve;
        }

        public static DataTable Fdt_GRID_BANG(UltraGrid b_gr)
        {
            DataTable ve = Fdt_CTRUC_BANG(b_gr);
            P_THEM_BANG(ref ve, b_gr);
            return ve;
        }
        public static DataTable Fdt_GRID_HANG(UltraGrid b_gr)
        {
            DataTable ve = Fdt_CTRUC_BANG(b_gr);
            P_THEM_HANG(ref ve, b_gr);
            return ve;
        }
        public static DataTable Fdt_GRID_HANG(UltraGrid b_gr, int b_hang)
        {
            DataTable ve = Fdt_CTRUC_BANG(b_gr);
            P_THEM_HANG(ref ve, b_gr, b_hang);
            return ve;
        }
        public static DataTable Fdt_GRID_BANG(UltraGrid b_gr, string b_ten)
        {
            DataTable ve = Fdt_CTRUC_BANG(b_gr, b_ten);
            P_THEM_BANG(ref ve, b_gr);
            return ve;
        }
        public static DataTable Fdt_GRID_BANG(UltraGrid b_gr, string[] a_ten)
        {
            DataTable ve = Fdt_CTRUC_BANG(b_gr, a_ten);
            P_THEM_BANG(ref ve, b_gr);
            return ve;
        }

        public static void P_GRID_MOI(UltraGrid b_gr)
        {
            // Binding an empty table with the grid's structure clears all rows but keeps the
            // supported columns.
            DataTable bang = Fdt_CTRUC_BANG(b_gr);
            P_NHAN_BANG(bang, b_gr);
        }

        public static void P_DAT_HANG(UltraGrid b_gr, UltraGridRow b_r)
        {
            if (b_r == null)
            {
                // The active cell is cleared before the active row.
                b_gr.ActiveCell = null;
                b_gr.ActiveRow = null;
            }
            else b_r.Activate();
        }
        public static void P_DAT_HANG(UltraGrid b_gr, int b_hang)
        {
            int ix_max = b_gr.Rows.Count - 1;
            // An index past the end is clamped to the last row. On an empty grid ix_max is -1, so
            // any index clears the active row.
            if (b_hang > ix_max) b_hang = ix_max;
            if (b_hang < 0)
            {
                b_gr.ActiveCell = null;
                b_gr.ActiveRow = null;
            }
            else b_gr.Rows[b_hang].Activate();
        }
        public static void P_DAT_HANG(UltraGrid b_gr, string b_ten, object b_gtri)
        {
            int inx = Fi_TIM_ROW(b_gr, b_ten, b_gtri);
            P_DAT_HANG(b_gr, inx);
        }
        public static void P_DAT_HANG(UltraGrid b_gr, string b_ten, object b_gtri, string b_dk)
        {
            int inx = Fi_TIM_ROW(b_gr, b_ten, b_gtri, b_dk);
            P_DAT_HANG(b_gr, inx);
        }
        public static void P_DAT_HANG(UltraGrid b_gr, string[] a_ten, object[] a_gtri)
        {
            int inx = Fi_TIM_ROW(b_gr, a_ten, a_gtri);
            P_DAT_HANG(b_gr, inx);
        }
        public static void P_DAT_HANG(UltraGrid b_gr, string[] a_ten, object[] a_gtri, string[] a_dk)
        {
            int inx = Fi_TIM_ROW(b_gr, a_ten, a_gtri, a_dk);
            P_DAT_HANG(b_gr, inx);
        }

        public static void P_DAT_CELL(UltraGrid b_gr, int b_hang, int b_cot)
        {
            if (b_hang < 0 || b_cot < 0) return;
            for (int i = b_cot; i < b_gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (!b_gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                {
                    b_gr.Rows[b_hang].Cells[i].Activate();
                    return;
                }
            }
            // No visible column from b_cot onward means the search starts again from column 0.
            P_DAT_CELL(b_gr, b_hang, 0);
        }
        public static void P_DAT_CELL(UltraGrid b_gr, int b_hang, string b_ten)
        {
            int col = Fi_TIM_COL(b_gr, b_ten);
            P_DAT_CELL(b_gr, b_hang, col);
        }
        public static void P_DAT_CELL(UltraGrid b_gr, string b_ten)
        {
            int col = Fi_TIM_COL(b_gr, b_ten);
            int hang = b_gr.ActiveRow.Index;
            P_DAT_CELL(b_gr, hang, col);
        }
        public static void P_GTRI_CELL(UltraGrid b_gr, string b_ten, object b_obj, bool b_dat)
        {
            int col = Fi_TIM_COL(b_gr, b_ten);
            if (col > -1)
            {
                b_gr.ActiveRow.Cells[col].Value = b_obj;
                if (b_dat) b_gr.ActiveRow.Cells[col].Activate();
            }
        }
        public static void P_GTRI_CELL(UltraGrid b_gr, string b_ten, object b_obj)
        {
            P_GTRI_CELL(b_gr, b_ten, b_obj, true);
        }

        public static void P_NHAN_BANG(DataTable b_dt, UltraGrid b_gr, string b_ten)
        {
            b_dt.TableName = b_ten;
            b_gr.DataSource = b_dt;
            // DataBind runs after DataSource is assigned, so the grid rebuilds its rows from the
            // new table.
            b_gr.DataBind();
        }
        /// <summary>
        /// The table is named from the grid. For example, a grid named grdCT gives the table name
        /// "dt_grdCT".
        /// </summary>
        public static void P_NHAN_BANG(DataTable b_dt, UltraGrid b_gr) { P_NHAN_BANG(b_dt, b_gr, "dt_" + b_gr.Name); }
        public static void P_NHAN_BANG(DataTable b_dt, UltraGrid b_gr, int b_hang)
        {
            P_NHAN_BANG(b_dt, b_gr);
            P_DAT_HANG(b_gr, b_hang);
        }

        public static void P_CHUYEN_LEN(UltraGrid b_gr)
        {
            int hang = Fi_TIM_ROW(b_gr);
            // The first row cannot move up. The move rebuilds the whole table from the grid and
            // rebinds it, then follows the row to its new index.
            if (hang < 1) return;
            DataTable bang = Fdt_CTRUC_BANG(b_gr);
            P_THEM_BANG(ref bang, b_gr);
            if (hang > bang.Rows.Count - 1) return;
            TableHelper.Fb_CH_LEN(ref bang, hang);
            P_NHAN_BANG(bang, b_gr);
            P_DAT_HANG(b_gr, hang - 1);
        }
        public static void P_CHUYEN_XUONG(UltraGrid b_gr)
        {
            int hang = Fi_TIM_ROW(b_gr);
            if (hang < 0) return;
            DataTable bang = Fdt_CTRUC_BANG(b_gr);
            P_THEM_BANG(ref bang, b_gr);
            // The last row cannot move down. With 5 rows, only indexes 0 to 3 pass.
            if (hang > bang.Rows.Count - 2) return;
            TableHelper.Fb_CH_XUONG(ref bang, hang);
            P_NHAN_BANG(bang, b_gr);
            P_DAT_HANG(b_gr, hang + 1);
        }
        public static void P_CHEN_HANG(UltraGrid b_gr)
        {
            // cot is the active column index minus one. With no active cell, Fi_TIM_COL returns
            // -1, so cot is -2.
            int hang = Fi_TIM_ROW(b_gr), cot = Fi_TIM_COL(b_gr) - 1;
            if (hang < 0) return;
            DataTable bang = Fdt_CTRUC_BANG(b_gr);
            P_THEM_BANG(ref bang, b_gr);
            if (hang > bang.Rows.Count - 1) return;
            TableHelper.P_THEM_HANG(ref bang, hang, cot);
            P_NHAN_BANG(bang, b_gr);
            P_DAT_HANG(b_gr, hang);
        }

        public static void P_BO_CHON(UltraGrid b_gr, DataTable b_dt)
        {
            for (int i = 0; i < b_gr.Rows.Count; i++)
                if (!b_gr.Rows[i].Selected) P_THEM_HANG(ref b_dt, b_gr, i);
            P_NHAN_BANG(b_dt, b_gr);
        }
        public static void P_BO_CHON(UltraGrid b_gr)
        {
            DataTable bang = Fdt_CTRUC_BANG(b_gr);
            P_BO_CHON(b_gr, bang);
        }
        public static void P_BO_ACT(UltraGrid b_gr)
        {
            int hang = Fi_TIM_ROW(b_gr);
            if (hang < 0) return;
            DataTable bang = Fdt_GRID_BANG(b_gr);
            // The table is rebuilt from the grid, the active row is removed, and the table is
            // rebound. Re-activating the same index selects the row that moved up into that slot,
            // or the new last row if the last one was removed.
            bang.Rows.RemoveAt(hang);
            P_NHAN_BANG(bang, b_gr, hang);
        }
        public static void NumberRows(UltraGrid gr)
        {
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                // Numbers are 1-based and always go into column 0, whatever that column's key is.
                gr.Rows[i].Cells[0].Value = i + 1;
            }
        }
        public static void next_cell(UltraGrid gr)
        {
            int soCot = gr.DisplayLayout.Bands[0].Columns.Count;
            // ActiveCell and ActiveRow must both be set before this is called.
            int soThuTu = gr.ActiveCell.Column.Index;

            for (int i = soThuTu + 1; i < soCot; i++)// kiem tra tat ca cot
            {
                // Only visible columns after the current one that allow editing qualify. If none
                // qualify, the active cell stays where it is.
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting i to soCot ends the loop after the first cell found.
                        i=soCot;
                    }
                }
            }
        }
    }
}
