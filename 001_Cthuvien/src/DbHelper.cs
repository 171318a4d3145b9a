/*
 * Builds SQL text for select, insert, update and delete on tables under b_kenh.Owner and runs it
 * through DataHelper. Most builders first call Fs_CTRUC to read the table's column names. When
 * that list holds ma_dvi, the statement is limited to the unit code of a new SessionUser, and
 * inserts fill ma_dvi, nsd and sometimes ngay_nh from the session when the caller left them out.
 * Reads run on the connection unless b_kenh.tran is set, while writes always pass b_kenh.tran.
 * Extra conditions, set clauses and insert values are handed by ref to dbtso helpers, and two
 * stream helpers download a URL and save a stream to a file.
 */
using System;
using System.Data;
using System.IO;
using Velnevel.ApplicationBlocks.Data;
using ckenh = Cthuvien.DnsChannel.ckenh;
using SessionUser = Cthuvien.Session.SessionUser;

namespace Cthuvien
{
    /// <summary>
    /// Holds no fields. Each public method is static and builds a new SessionUser whenever it needs
    /// the unit code or user name, so every call reads the session afresh.
    /// </summary>
    public class DbHelper
    {
        /// <summary>
        /// Builds a single-table select. The where clause is written only when the table has a
        /// ma_dvi column. b_xep always follows after one space, so an empty b_xep just leaves a
        /// trailing space.
        /// </summary>
        public static String Fs_LENH_LKE(ckenh b_kenh, String b_bang, String b_lke, String b_xep)
        {
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            String bc_lenh = "select " + b_lke + " from " + b_kenh.Owner + "." + b_bang;
            // For example, with unit code U the result reads "select <b_lke> from <Owner>.<b_bang>
            // where ma_dvi='U' <b_xep>". If the table has no ma_dvi column, no where clause is
            // written at all.
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_lenh += " where ma_dvi='" + new SessionUser().UnitCode + "'";
            bc_lenh += " " + b_xep;
            return bc_lenh;
        }
        /// <summary>
        /// Same as the first overload, but adds one field/value condition. The unit filter, if any,
        /// is placed first in bc_noi, and dbtso.P_WH then receives bc_noi by ref together with
        /// b_truong and b_gtri.
        /// </summary>
        public static String Fs_LENH_LKE(ckenh b_kenh, String b_bang, String b_lke, String b_truong, Object b_gtri, String b_xep)
        {
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            String bc_noi = "";
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_noi = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_noi, b_truong, b_gtri);
            // The where keyword is written unconditionally. The text after it comes only from the
            // unit filter and whatever dbtso.P_WH left in bc_noi.
            String bc_lenh = "select " + b_lke + " from " + b_kenh.Owner + "." + b_bang + " where " + bc_noi;
            bc_lenh += " " + b_xep;
            return bc_lenh;
        }
        /// <summary>
        /// Array form of the previous overload. a_truong and a_gtri go to dbtso.P_WH as a pair, so
        /// the way they line up is decided there.
        /// </summary>
        public static String Fs_LENH_LKE(ckenh b_kenh, String b_bang, String b_lke, String[] a_truong, Object[] a_gtri, String b_xep)
        {
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            String bc_noi = "";
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_noi = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_noi, a_truong, a_gtri);
            String bc_lenh = "select " + b_lke + " from " + b_kenh.Owner + "." + b_bang + " where " + bc_noi;
            bc_lenh += " " + b_xep;
            return bc_lenh;
        }
        /// <summary>
        /// Builds a select over several tables listed in a comma join. Each table is aliased by
        /// ValidationHelpers.LetterAt of its index. Every table that has a ma_dvi column gets its
        /// own alias-qualified unit filter, and b_noi is added last as free condition text.
        /// </summary>
        public static String Fs_LENH_LKE(ckenh b_kenh, String[] a_bang, String b_lke, String b_noi, String b_xep)
        {
            String bc_bang = "", bc_noi = "";
            String bc_dv = new SessionUser().UnitCode, bc_ctt, bc_lenh, bc_wh;
            for (Int32 li = 0; li < a_bang.Length; li++)
            {
                // bc_noi acts as the separator here. It is empty before the first table and a
                // comma afterwards, which gives "<Owner>.t0 <LetterAt(0)>,<Owner>.t1
                // <LetterAt(1)>".
                bc_bang += bc_noi + b_kenh.Owner + "." + a_bang[li] + " " + ValidationHelpers.LetterAt(li);
                bc_noi = ",";
            }
            bc_lenh = "select " + b_lke + " from " + bc_bang;
            bc_wh = "";
            // The same variable is reset so it can serve as the " and " separator between unit
            // filters in the second loop.
            bc_noi = "";
            for (Int32 li = 0; li < a_bang.Length; li++)
            {
                // Fs_CTRUC runs one schema query per table, so a list of n tables costs n extra
                // round trips before the select is even built.
                bc_ctt = Fs_CTRUC(b_kenh, a_bang[li]);
                if (TextHelpers.CodeInList(bc_ctt, "ma_dvi"))
                {
                    bc_wh = bc_wh + bc_noi + ValidationHelpers.LetterAt(li) + ".ma_dvi='" + bc_dv + "'";
                    bc_noi = " and ";
                }

            }
            // b_noi is joined with " and " only when unit filters already exist. With no filters
            // and an empty b_noi, the where keyword is left out entirely.
            if (b_noi != "")
            {
                if (bc_wh != "") bc_wh += " and ";
                bc_wh += b_noi;
            }
            if (bc_wh != "") bc_lenh += " where " + bc_wh;
            bc_lenh += " " + b_xep;
            return bc_lenh;
        }
        /// <summary>
        /// Multi-table form that, after the unit filters and b_noi, also passes the combined
        /// condition text by ref to dbtso.P_WH with one field and value.
        /// </summary>
        public static String Fs_LENH_LKE(ckenh b_kenh, String[] a_bang, String b_lke, String b_noi, String b_truong, Object b_gtri, String b_xep)
        {
            String bc_bang = "", bc_noi = "";
            String bc_dv = new SessionUser().UnitCode, bc_ctt, bc_lenh, bc_wh;
            for (Int32 li = 0; li < a_bang.Length; li++)
            {
                bc_bang += bc_noi + b_kenh.Owner + "." + a_bang[li] + " " + ValidationHelpers.LetterAt(li);
                bc_noi = ",";
            }
            bc_lenh = "select " + b_lke + " from " + bc_bang;
            bc_wh = "";
            bc_noi = "";
            for (Int32 li = 0; li < a_bang.Length; li++)
            {
                bc_ctt = Fs_CTRUC(b_kenh, a_bang[li]);
                if (TextHelpers.CodeInList(bc_ctt, "ma_dvi"))
                {
                    bc_wh = bc_wh + bc_noi + ValidationHelpers.LetterAt(li) + ".ma_dvi='" + bc_dv + "'";
                    bc_noi = " and ";
                }

            }
            if (b_noi != "")
            {
                if (bc_wh != "") bc_wh += " and ";
                bc_wh += b_noi;
            }
            // This runs after b_noi has been added, so whatever P_WH contributes comes after both
            // the unit filters and the caller's text.
            dbtso.P_WH(ref bc_wh, b_truong, b_gtri);
            if (bc_wh != "") bc_lenh += " where " + bc_wh;
            bc_lenh += " " + b_xep;
            return bc_lenh;
        }
        /// <summary>
        /// Multi-table form with arrays of fields and values handed to dbtso.P_WH after the unit
        /// filters and b_noi.
        /// </summary>
        public static String Fs_LENH_LKE(ckenh b_kenh, String[] a_bang, String b_lke, String b_noi, String[] a_truong, Object[] a_gtri, String b_xep)
        {
            String bc_bang = "", bc_noi = "";
            String bc_dv = new SessionUser().UnitCode, bc_ctt, bc_lenh, bc_wh;
            for (Int32 li = 0; li < a_bang.Length; li++)
            {
                bc_bang += bc_noi + b_kenh.Owner + "." + a_bang[li] + " " + ValidationHelpers.LetterAt(li);
                bc_noi = ",";
            }
            bc_lenh = "select " + b_lke + " from " + bc_bang;
            bc_wh = "";
            bc_noi = "";
            for (Int32 li = 0; li < a_bang.Length; li++)
            {
                bc_ctt = Fs_CTRUC(b_kenh, a_bang[li]);
                if (TextHelpers.CodeInList(bc_ctt, "ma_dvi"))
                {
                    bc_wh = bc_wh + bc_noi + ValidationHelpers.LetterAt(li) + ".ma_dvi='" + bc_dv + "'";
                    bc_noi = " and ";
                }

            }
            if (b_noi != "")
            {
                if (bc_wh != "") bc_wh += " and ";
                bc_wh += b_noi;
            }
            dbtso.P_WH(ref bc_wh, a_truong, a_gtri);
            if (bc_wh != "") bc_lenh += " where " + bc_wh;
            bc_lenh += " " + b_xep;
            return bc_lenh;
        }
        /// <summary>
        /// Returns the table's column names as one comma-joined string. The where 1=0 condition
        /// makes the query return no rows but still carries the column schema. For example, columns
        /// ma_dvi and ten give "ma_dvi,ten".
        /// </summary>
        public static String Fs_CTRUC(ckenh b_kenh, String b_bang)
        {
            String bc_lenh = "select * from " + b_kenh.Owner + "." + b_bang + " where 1=0";
            String bc_ng = "", bc_ctt = "";
            // Fobj_LKE type 3 returns the first DataTable. If that call yields null, reading
            // Columns here throws.
            DataTable bc_dt = (DataTable)Fobj_LKE(b_kenh, 3, bc_lenh);
            for (Int32 li = 0; li < bc_dt.Columns.Count; li++)
            {
                bc_ctt += bc_ng + bc_dt.Columns[li].ColumnName;
                bc_ng = ",";
            }
            return bc_ctt;
        }
        /// <summary>
        /// Same as above, but leaves out any column that TextHelpers.CodeInList finds in b_bo. The
        /// separator switches to a comma only once a column has actually been kept, so the result
        /// never starts with a comma.
        /// </summary>
        public static String Fs_CTRUC(ckenh b_kenh, String b_bang, String b_bo)
        {
            String bc_lenh = "select * from " + b_kenh.Owner + "." + b_bang + " where 1=0";
            String bc_ng = "", bc_ctt = "", bc_oi;
            DataTable bc_dt = (DataTable)Fobj_LKE(b_kenh, 3, bc_lenh);
            for (Int32 li = 0; li < bc_dt.Columns.Count; li++)
            {
                bc_oi = bc_dt.Columns[li].ColumnName;
                if (!TextHelpers.CodeInList(b_bo, bc_oi))
                {
                    bc_ctt += bc_ng + bc_oi;
                    bc_ng = ",";
                }
            }
            return bc_ctt;
        }

        /// <summary>
        /// Runs the query and picks the result by b_loai: 1 gives the first cell, 2 the first row,
        /// 3 the first table and 4 the whole DataSet. Any other value returns null.
        /// </summary>
        public static Object Fobj_LKE(ckenh b_kenh, Int32 b_loai, String b_lenh)
        {
            Object oj = null;
            DataSet bc_ds;
            // Reads use the open transaction when b_kenh.tran is set, so they can see uncommitted
            // writes made through the same channel. Otherwise they go straight to
            // b_kenh.Connection.
            if (b_kenh.tran == null) bc_ds = DataHelper.ExecuteDataset(b_kenh.Connection, CommandType.Text, b_lenh);
            else bc_ds = DataHelper.ExecuteDataset(b_kenh.tran, CommandType.Text, b_lenh);
            // Only the indexing sits inside the try. An empty result, such as no rows for type 1
            // or 2, becomes null, while errors from running the query itself still propagate.
            try
            {
                if (b_loai == 1) oj = bc_ds.Tables[0].Rows[0][0];
                else if (b_loai == 2) oj = bc_ds.Tables[0].Rows[0];
                else if (b_loai == 3) oj = bc_ds.Tables[0];
                else if (b_loai == 4) oj = bc_ds;
            }
            catch { oj = null; }
            return oj;
        }
        /// <summary>
        /// Each Fobj_LKE overload here builds its text with the matching Fs_LENH_LKE overload and
        /// then runs it through the base Fobj_LKE above, so the unit filtering rules are the same.
        /// </summary>
        public static Object Fobj_LKE(ckenh b_kenh, String b_bang, Int32 b_loai, String b_lke, String b_xep)
        {
            String bc_lenh = Fs_LENH_LKE(b_kenh, b_bang, b_lke, b_xep);
            return Fobj_LKE(b_kenh, b_loai, bc_lenh);
        }
        public static Object Fobj_LKE(ckenh b_kenh, String b_bang, Int32 b_loai, String b_lke, String b_truong, Object b_gtri, String b_xep)
        {
            String bc_lenh = Fs_LENH_LKE(b_kenh, b_bang, b_lke, b_truong, b_gtri, b_xep);
            return Fobj_LKE(b_kenh, b_loai, bc_lenh);
        }
        public static Object Fobj_LKE(ckenh b_kenh, String b_bang, Int32 b_loai, String b_lke, String[] a_truong, Object[] a_gtri, String b_xep)
        {
            String bc_lenh = Fs_LENH_LKE(b_kenh, b_bang, b_lke, a_truong, a_gtri, b_xep);
            return Fobj_LKE(b_kenh, b_loai, bc_lenh);
        }

        public static Object Fobj_LKE(ckenh b_kenh, String[] a_bang, Int32 b_loai, String b_lke, String b_noi, String b_xep)
        {
            String bc_lenh = Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, b_xep);
            return Fobj_LKE(b_kenh, b_loai, bc_lenh);
        }
        public static Object Fobj_LKE(ckenh b_kenh, String[] a_bang, Int32 b_loai, String b_lke, String b_noi, String b_truong, Object b_gtri, String b_xep)
        {
            String bc_lenh = Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, b_truong, b_gtri, b_xep);
            return Fobj_LKE(b_kenh, b_loai, bc_lenh);
        }
        public static Object Fobj_LKE(ckenh b_kenh, String[] a_bang, Int32 b_loai, String b_lke, String b_noi, String[] a_truong, Object[] a_gtri, String b_xep)
        {
            String bc_lenh = Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, a_truong, a_gtri, b_xep);
            return Fobj_LKE(b_kenh, b_loai, bc_lenh);
        }
  
        /// <summary>
        /// Runs caller-supplied SQL unchanged on b_kenh.tran, with no unit filter and no schema
        /// lookup.
        /// </summary>
        public static void P_LENH(ckenh b_kenh, String b_lenh)
        {
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, b_lenh);
        }
        /// <summary>
        /// Deletes from one table. When the table has no ma_dvi column, no where clause is built
        /// and the statement covers every row.
        /// </summary>
        public static void DeleteRows(ckenh b_kenh, String b_bang)
        {
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            String bc_noi = "";
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_noi = " where ma_dvi='" + new SessionUser().UnitCode + "'";
            String bc_lenh = "delete " + b_kenh.Owner + "." + b_bang + bc_noi;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
        /// <summary>
        /// The unit filter, if any, comes first, and dbtso.P_WH then adds the field/value condition
        /// to the same text. The where keyword is always written.
        /// </summary>
        public static void DeleteRows(ckenh b_kenh, String b_bang, String b_truong, Object b_ma)
        {
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            String bc_noi = "";
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_noi = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_noi, b_truong, b_ma);
            String bc_lenh = "delete " + b_kenh.Owner + "." + b_bang + " where " + bc_noi;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
        /// <summary>
        /// Array form of the keyed delete, with field and value arrays passed to dbtso.P_WH as a
        /// pair.
        /// </summary>
        public static void DeleteRows(ckenh b_kenh, String b_bang, String[] a_truong, Object[] a_ma)
        {
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            String bc_noi = "";
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_noi = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_noi, a_truong, a_ma);
            String bc_lenh = "delete " + b_kenh.Owner + "." + b_bang + " where " + bc_noi;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }


        /// <summary>
        /// b_up is inserted as the raw set clause. When the table has no ma_dvi column, bc_wh stays
        /// empty and the update reaches every row.
        /// </summary>
        public static void UpdateRows(ckenh b_kenh, String b_bang, String b_up)
        {
            String bc_lenh;
            String bc_wh = "";
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_wh = " where ma_dvi='" + new SessionUser().UnitCode + "'";
            bc_lenh = "update " + b_kenh.Owner + "." + b_bang + " set " + b_up + bc_wh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
        /// <summary>
        /// Like the unscoped form, but the where text is the unit filter followed by whatever
        /// dbtso.P_WH builds from b_tr_wh and b_ma_wh.
        /// </summary>
        public static void UpdateRows(ckenh b_kenh, String b_bang, String b_up, String b_tr_wh, Object b_ma_wh)
        {
            String bc_lenh;
            String bc_wh = "";
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_wh = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_wh, b_tr_wh, b_ma_wh);
            bc_lenh = "update " + b_kenh.Owner + "." + b_bang + " set " + b_up + " where " + bc_wh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
        public static void UpdateRows(ckenh b_kenh, String b_bang, String b_up, String[] a_tr_wh, Object[] a_ma_wh)
        {
            String bc_lenh;
            String bc_wh = "";
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_wh = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_wh, a_tr_wh, a_ma_wh);
            bc_lenh = "update " + b_kenh.Owner + "." + b_bang + " set " + b_up + " where " + bc_wh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }

        /// <summary>
        /// Builds the set clause from field/value pairs through dbtso.P_UP in a separate empty
        /// string. The set and where texts are therefore built independently of each other.
        /// </summary>
        public static void UpdateRows(ckenh b_kenh, String b_bang, String b_tr_up, Object b_ma_up, String b_tr_wh, Object b_ma_wh)
        {
            String bc_lenh;
            String bc_noi = "", bc_set = "";
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_noi = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_noi, b_tr_wh, b_ma_wh);
            dbtso.P_UP(ref bc_set, b_tr_up, b_ma_up);
            bc_lenh = "update " + b_kenh.Owner + "." + b_bang + " set " + bc_set + " where " + bc_noi;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
        /// <summary>
        /// The remaining update overloads differ only in whether the set side, the where side, or
        /// both use field and value arrays. The statement shape and unit filter stay the same.
        /// </summary>
        public static void UpdateRows(ckenh b_kenh, String b_bang, String b_tr_up, Object b_ma_up, String[] a_tr_wh, Object[] a_ma_wh)
        {
            String bc_lenh;
            String bc_noi = "", bc_set = "";
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_noi = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_noi, a_tr_wh, a_ma_wh);
            dbtso.P_UP(ref bc_set, b_tr_up, b_ma_up);
            bc_lenh = "update " + b_kenh.Owner + "." + b_bang + " set " + bc_set + " where " + bc_noi;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }

        public static void UpdateRows(ckenh b_kenh, String b_bang, String[] a_tr_up, Object[] a_ma_up, String b_tr_wh, Object b_ma_wh)
        {
            String bc_lenh;
            String bc_noi = "", bc_set = "";
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_noi = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_noi, b_tr_wh, b_ma_wh);
            dbtso.P_UP(ref bc_set, a_tr_up, a_ma_up);
            bc_lenh = "update " + b_kenh.Owner + "." + b_bang + " set " + bc_set + " where " + bc_noi;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }

        public static void UpdateRows(ckenh b_kenh, String b_bang, String[] a_tr_up, Object[] a_ma_up, String[] a_tr_wh, Object[] a_ma_wh)
        {
            String bc_lenh;
            String bc_noi = "", bc_set = "";
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi")) bc_noi = "ma_dvi='" + new SessionUser().UnitCode + "'";
            dbtso.P_WH(ref bc_noi, a_tr_wh, a_ma_wh);
            dbtso.P_UP(ref bc_set, a_tr_up, a_ma_up);
            bc_lenh = "update " + b_kenh.Owner + "." + b_bang + " set " + bc_set + " where " + bc_noi;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
   
  
        /// <summary>
        /// Inserts every row of b_dt, one statement per row, and executes nothing when b_dt has no
        /// rows. Only DataTable columns that also exist in the target table are written; any others
        /// are skipped.
        /// </summary>
        public static void InsertRows(ckenh b_kenh, String b_bang, DataTable b_dt)
        {
            SessionUser bc_ag = new SessionUser();
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            // A column is added only when the target table has it and b_dt lacks it. Fi_TIM_COL
            // below zero is the test for "lacks". Each added column takes the session unit code,
            // user name or current time.
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi") && TableHelper.Fi_TIM_COL(b_dt, "ma_dvi") < 0) TableHelper.P_THEM_COL(ref b_dt, "ma_dvi", bc_ag.UnitCode);
            if (TextHelpers.CodeInList(bc_ctt, "nsd") && TableHelper.Fi_TIM_COL(b_dt, "nsd") < 0) TableHelper.P_THEM_COL(ref b_dt, "nsd", bc_ag.UserName);
            if (TextHelpers.CodeInList(bc_ctt, "ngay_nh") && TableHelper.Fi_TIM_COL(b_dt, "ngay_nh") < 0) TableHelper.P_THEM_COL(ref b_dt, "ngay_nh", DateTime.Now);
            String bc_truong = "";
            String bc_noi = "";
            String bc_lenh;
            // The column list is built once. The value loop below applies the same CodeInList
            // filter in the same column order, so names and values stay aligned.
            for (Int32 li = 0; li < b_dt.Columns.Count; li++)
            {
                bc_lenh = b_dt.Columns[li].ColumnName;
                if (TextHelpers.CodeInList(bc_ctt, bc_lenh))
                {
                    bc_truong += bc_noi + bc_lenh;
                    bc_noi = ",";
                }
            }
            bc_truong = "insert into " + b_kenh.Owner + "." + b_bang + "(" + bc_truong + ") values(";
            for (Int32 li = 0; li < b_dt.Rows.Count; li++)
            {
                // bc_noi is reset for each row and filled by dbtso.P_IN one value at a time, then
                // wrapped as values(...).
                bc_noi = "";
                for (Int32 lj = 0; lj < b_dt.Columns.Count; lj++)
                {
                    bc_lenh = b_dt.Columns[lj].ColumnName;
                    if (TextHelpers.CodeInList(bc_ctt, bc_lenh)) dbtso.P_IN(ref bc_noi, b_dt.Rows[li][lj]);
                }
                bc_lenh = bc_truong + bc_noi + ")";
                DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
            }
        }
        /// <summary>
        /// Inserts one row from a field list and a matching value array. Missing ma_dvi, nsd and
        /// ngay_nh fields are appended when the table has them.
        /// </summary>
        public static void InsertRows(ckenh b_kenh, String b_bang, String b_lke, Object[] a_gtri)
        {
            SessionUser bc_ag = new SessionUser();
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi") && !TextHelpers.CodeInList(b_lke, "ma_dvi"))
            {
                // The field name and its value are appended in the same step, so for example "a,b"
                // with {1,2} becomes "a,b,ma_dvi" with {1,2,U}, keeping their positions paired.
                b_lke += ",ma_dvi";
                ArrayHelper.Extend(ref a_gtri, 1, (Object)bc_ag.UnitCode);
            }
            if (TextHelpers.CodeInList(bc_ctt, "nsd") && !TextHelpers.CodeInList(b_lke, "nsd"))
            {
                b_lke += ",nsd";
                ArrayHelper.Extend(ref a_gtri, 1, (Object)bc_ag.UserName);
            }
            if (TextHelpers.CodeInList(bc_ctt, "ngay_nh") && !TextHelpers.CodeInList(b_lke, "ngay_nh"))
            {
                b_lke += ",ngay_nh";
                ArrayHelper.Extend(ref a_gtri, 1, (Object)DateTime.Now);
            }

            String bc_noi = "";
            // The whole value array, including the session values just appended, is formatted by
            // dbtso.P_IN into bc_noi.
            dbtso.P_IN(ref bc_noi, a_gtri);
            String bc_lenh = "insert into " + b_kenh.Owner + "." + b_bang + "(" + b_lke + ") values(" + bc_noi + ")";
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
   
        /// <summary>
        /// Prefixes caller text with the insert header. b_lenh supplies everything after the column
        /// list, and nothing is filled from the session.
        /// </summary>
        public static void InsertRows(ckenh b_kenh, String b_bang, String b_truong, String b_lenh)
        {
            b_lenh = "insert into " + b_kenh.Owner + "." + b_bang + "(" + b_truong + ") " + b_lenh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, b_lenh);
        }
       
        /// <summary>
        /// Builds insert-from-select. The target table's schema decides whether ma_dvi and nsd are
        /// filled, while the source select gets its own unit filter from Fs_LENH_LKE on b_bang.
        /// </summary>
        public static void InsertRows(ckenh b_kenh, String b_bang_nhan, String b_truong_nhan, String b_bang, String b_lke, String b_xep)
        {
            SessionUser bc_ag = new SessionUser();
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang_nhan);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi") && !TextHelpers.CodeInList(b_truong_nhan, "ma_dvi"))
            {
                // ma_dvi is prepended and nsd appended to both lists, so with "a,b" and "x,y" the
                // result is "ma_dvi,a,b,nsd" over "'U',x,y,'N'". Here U is the unit code and N is
                // the user name. ngay_nh is not filled in this overload or in the other
                // insert-select overloads.
                b_truong_nhan = "ma_dvi," + b_truong_nhan;
                b_lke = "'" + bc_ag.UnitCode + "'," + b_lke;
            }
            if (TextHelpers.CodeInList(bc_ctt, "nsd") && !TextHelpers.CodeInList(b_truong_nhan, "nsd"))
            {
                b_truong_nhan += ",nsd";
                b_lke = b_lke + ",'" + bc_ag.UserName + "'";
            }

            String bc_lenh = Fs_LENH_LKE(b_kenh, b_bang, b_lke, b_xep);
            bc_lenh = "insert into " + b_kenh.Owner + "." + b_bang_nhan + "(" + b_truong_nhan + ") " + bc_lenh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
        /// <summary>
        /// Insert-select with a single field/value condition on the source select. The session
        /// columns are prepared exactly as in the unconditioned overload.
        /// </summary>
        public static void InsertRows(ckenh b_kenh, String b_bang_nhan, String b_truong_nhan, String b_bang, String b_lke, String b_truong, Object b_gtri, String b_xep)
        {
            SessionUser bc_ag = new SessionUser();
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang_nhan);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi") && !TextHelpers.CodeInList(b_truong_nhan, "ma_dvi"))
            {
                b_truong_nhan = "ma_dvi," + b_truong_nhan;
                b_lke = "'" + bc_ag.UnitCode + "'," + b_lke;
            }
            if (TextHelpers.CodeInList(bc_ctt, "nsd") && !TextHelpers.CodeInList(b_truong_nhan, "nsd"))
            {
                b_truong_nhan += ",nsd";
                b_lke = b_lke + ",'" + bc_ag.UserName + "'";
            }
            String bc_lenh = Fs_LENH_LKE(b_kenh, b_bang, b_lke, b_truong, b_gtri, b_xep);
            bc_lenh = "insert into " + b_kenh.Owner + "." + b_bang_nhan + "(" + b_truong_nhan + ") " + bc_lenh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
        /// <summary>
        /// Insert-select whose source condition uses field and value arrays.
        /// </summary>
        public static void InsertRows(ckenh b_kenh, String b_bang_nhan, String b_truong_nhan, String b_bang, String b_lke, String[] a_truong, Object[] a_gtri, String b_xep)
        {
            SessionUser bc_ag = new SessionUser();
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang_nhan);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi") && !TextHelpers.CodeInList(b_truong_nhan, "ma_dvi"))
            {
                b_truong_nhan = "ma_dvi," + b_truong_nhan;
                b_lke = "'" + bc_ag.UnitCode + "'," + b_lke;
            }
            if (TextHelpers.CodeInList(bc_ctt, "nsd") && !TextHelpers.CodeInList(b_truong_nhan, "nsd"))
            {
                b_truong_nhan += ",nsd";
                b_lke = b_lke + ",'" + bc_ag.UserName + "'";
            }
            String bc_lenh = Fs_LENH_LKE(b_kenh, b_bang, b_lke, a_truong, a_gtri, b_xep);
            bc_lenh = "insert into " + b_kenh.Owner + "." + b_bang_nhan + "(" + b_truong_nhan + ") " + bc_lenh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }

        /// <summary>
        /// Insert-select from a comma join of several source tables built by the multi-table
        /// Fs_LENH_LKE. Each source table is filtered by its own alias.
        /// </summary>
        public static void InsertRows(ckenh b_kenh, String b_bang_nhan, String b_truong_nhan, String[] a_bang, String b_lke, String b_noi, String b_xep)
        {
            SessionUser bc_ag = new SessionUser();
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang_nhan);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi") && !TextHelpers.CodeInList(b_truong_nhan, "ma_dvi"))
            {
                b_truong_nhan = "ma_dvi," + b_truong_nhan;
                b_lke = "'" + bc_ag.UnitCode + "'," + b_lke;
            }
            if (TextHelpers.CodeInList(bc_ctt, "nsd") && !TextHelpers.CodeInList(b_truong_nhan, "nsd"))
            {
                b_truong_nhan += ",nsd";
                b_lke = b_lke + ",'" + bc_ag.UserName + "'";
            }
            String bc_lenh = Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, b_xep);
            bc_lenh = "insert into " + b_kenh.Owner + "." + b_bang_nhan + "(" + b_truong_nhan + ") " + bc_lenh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
    
        /// <summary>
        /// Multi-table insert-select that also adds one field/value condition after b_noi.
        /// </summary>
        public static void InsertRows(ckenh b_kenh, String b_bang_nhan, String b_truong_nhan, String[] a_bang, String b_lke, String b_noi, String b_truong, Object b_gtri, String b_xep)
        {
            SessionUser bc_ag = new SessionUser();
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang_nhan);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi") && !TextHelpers.CodeInList(b_truong_nhan, "ma_dvi"))
            {
                b_truong_nhan = "ma_dvi," + b_truong_nhan;
                b_lke = "'" + bc_ag.UnitCode + "'," + b_lke;
            }
            if (TextHelpers.CodeInList(bc_ctt, "nsd") && !TextHelpers.CodeInList(b_truong_nhan, "nsd"))
            {
                b_truong_nhan += ",nsd";
                b_lke = b_lke + ",'" + bc_ag.UserName + "'";
            }
            String bc_lenh = Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, b_truong, b_gtri, b_xep);
            bc_lenh = "insert into " + b_kenh.Owner + "." + b_bang_nhan + "(" + b_truong_nhan + ") " + bc_lenh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }
        /// <summary>
        /// Multi-table insert-select that also adds field and value arrays after b_noi.
        /// </summary>
        public static void InsertRows(ckenh b_kenh, String b_bang_nhan, String b_truong_nhan, String[] a_bang, String b_lke, String b_noi, String[] a_truong, Object[] a_gtri, String b_xep)
        {
            SessionUser bc_ag = new SessionUser();
            String bc_ctt = Fs_CTRUC(b_kenh, b_bang_nhan);
            if (TextHelpers.CodeInList(bc_ctt, "ma_dvi") && !TextHelpers.CodeInList(b_truong_nhan, "ma_dvi"))
            {
                b_truong_nhan = "ma_dvi," + b_truong_nhan;
                b_lke = "'" + bc_ag.UnitCode + "'," + b_lke;
            }
            if (TextHelpers.CodeInList(bc_ctt, "nsd") && !TextHelpers.CodeInList(b_truong_nhan, "nsd"))
            {
                b_truong_nhan += ",nsd";
                b_lke = b_lke + ",'" + bc_ag.UserName + "'";
            }
            String bc_lenh = Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, a_truong, a_gtri, b_xep);
            bc_lenh = "insert into " + b_kenh.Owner + "." + b_bang_nhan + "(" + b_truong_nhan + ") " + bc_lenh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, bc_lenh);
        }


        /// <summary>
        /// Counts rows as count(*) through Fobj_LKE type 1 with an empty sort text, so the unit
        /// filter applies. chuyen.OBJ_I converts the single cell.
        /// </summary>
        public static Int32 Fi_KTRA(ckenh b_kenh, String b_bang)
        {
            return chuyen.OBJ_I(Fobj_LKE(b_kenh, b_bang, 1, "count(*)", ""));
        }
        public static Int32 Fi_KTRA(ckenh b_kenh, String b_bang, String b_truong, Object b_gtri)
        {
            return chuyen.OBJ_I(Fobj_LKE(b_kenh, b_bang, 1, "count(*)", b_truong, b_gtri, ""));
        }
        public static Int32 Fi_KTRA(ckenh b_kenh, String b_bang, String[] a_truong, Object[] a_gtri)
        {
            return chuyen.OBJ_I(Fobj_LKE(b_kenh, b_bang, 1, "count(*)", a_truong, a_gtri, ""));
        }

        /// <summary>
        /// Returns true when any comma-separated entry in b_ktra starts at least one value of
        /// b_truong. For example, "ab,,cd" runs at most two counts: the empty entry is skipped, and
        /// it stops at the first count above zero.
        /// </summary>
        public static Boolean Fb_KTRA(ckenh b_kenh, String b_bang, String b_truong, String b_ktra)
        {
            Int32 bc_i;
            String[] bc_a = TextHelpers.TrimOrEmpty(b_ktra).Split(',');
            for (Int32 li = 0; li < bc_a.Length; li++)
            {
                if (bc_a[li] != "")
                {
                    // The field text carries a trailing " like " and the value a trailing "%".
                    // dbtso.P_WH therefore receives a prefix pattern rather than an equality test.
                    bc_i = chuyen.OBJ_I(Fobj_LKE(b_kenh, b_bang, 1, "count(*)", b_truong + " like ", (Object)(bc_a[li] + "%"), ""));
                    if (bc_i > 0) return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Returns the first cell of b_kq for the row matching the key, or null when no row
        /// matches. This comes from the type 1 lookup through Fobj_LKE.
        /// </summary>
        public static Object Fobj_TEN(ckenh b_kenh, String b_bang, String b_kq, String b_truong, Object b_ma)
        {
            return Fobj_LKE(b_kenh, b_bang, 1, b_kq, b_truong, b_ma, "");
        }
        public static Object Fobj_TEN(ckenh b_kenh, String b_bang, String b_kq, String[] a_truong, Object[] a_ma)
        {
            return Fobj_LKE(b_kenh, b_bang, 1, b_kq, a_truong, a_ma, "");
        }
        /// <summary>
        /// Downloads the URL's bytes with WebClient and wraps them in a MemoryStream. Any
        /// exception, including a failed download, is swallowed and gives null.
        /// </summary>
        public static MemoryStream GetStreamFromUrl(string url)
        {
            byte[] imageData = null;
            MemoryStream ms = null;
            try
            {
                using (var wc = new System.Net.WebClient())
                {
                    imageData = wc.DownloadData(url);
                }
                ms = new MemoryStream(imageData);
            }
            catch (Exception) { }
            return ms;
        }

        /// <summary>
        /// A zero-length stream returns before File.Create, so no file is created or overwritten.
        /// Reading Length requires a stream that supports it.
        /// </summary>
        public static void SaveStreamToFile(string fileFullPath, Stream stream)
        {
            if (stream.Length == 0) return;

            // Create a FileStream object to write a stream to a file
            using (FileStream fileStream = System.IO.File.Create(fileFullPath, (int)stream.Length))
            {
                // Fill the bytes[] array with the stream data
                byte[] bytesInStream = new byte[stream.Length];
                // The whole stream is read into one buffer sized by Length, starting from the
                // stream's current position.
                stream.Read(bytesInStream, 0, (int)bytesInStream.Length);

                // Use FileStream object to write to the specified file
                fileStream.Write(bytesInStream, 0, bytesInStream.Length);
            }
        }
    }
}
