/*
 * Keeps DataTables in XML files and edits them by reading the whole file, changing the table in
 * memory, and writing the whole file back with its schema. The one-argument P_XmlLKe loads the
 * file for AppendRow, ReplaceRow, P_MA_NH_DNS and DeleteRowByValue. TableHelper.Fi_TIM_ROW locates
 * rows by key, and WriteTable saves. Most methods catch every exception and throw a new one with a
 * fixed message, so callers see that message rather than the underlying cause. DeleteRowsMatching
 * and DeleteRowAt add no handler of their own.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
namespace Cthuvien
{
    public class XmlTableHelper
    {
        //*************************************************************************************
        public static void WriteTable(string b_file, DataTable b_dt)
        {
            try
            {
                // XmlWriteMode.WriteSchema stores the column definitions in the file, so a later
                // read restores column names and types, not only the values.
                b_dt.WriteXml(b_file, XmlWriteMode.WriteSchema);
            }
            catch (Exception A_ex)
            {
                // Any write failure is replaced by this fixed message.
                throw new Exception("Lỗi xóa số liệu");
            }
        }
        //*************************************************************************************
        public static void AppendRow(string b_file, string[] b_truong, string[] b_gtri)
        {
            try
            {
                // Loads through P_XmlLKe, so the file must hold at least one table, and the first
                // one is used.
                DataTable V_bang = P_XmlLKe(b_file);
                // b_truong and b_gtri are parallel, so b_gtri[ii] goes into column b_truong[ii]. A
                // name that is not a column, or a b_gtri shorter than b_truong, raises an
                // exception that ends as the message below. Columns that are not named keep their
                // defaults.
                DataRow V_row = V_bang.NewRow();
                //
                for (int ii = 0; ii < b_truong.Length; ii++)
                    V_row[b_truong[ii]] = b_gtri[ii];
                V_bang.Rows.Add(V_row);
                V_bang.AcceptChanges();
                // An exception from WriteTable is caught by this method's handler and rethrown
                // with this method's message.
                WriteTable(b_file, V_bang);
            }
            catch (Exception A_ex)
            {
                throw new Exception("Lỗi nhập số liệu");
            }
        }
        //*************************************************************************************
        public static void ReplaceRow(string b_file, string[] b_truong, string[] b_gtri, string[] b_tr_khoa, string[] b_gtr_khoa)
        {
            try
            {
                DataTable dt = P_XmlLKe(b_file);
                // Fi_TIM_ROW receives parallel key-name and key-value arrays; a negative result is
                // treated as no existing row.
                int i = TableHelper.Fi_TIM_ROW(dt, b_tr_khoa, b_gtr_khoa);
                if (i >= 0)
                {
                    // The match is removed and the new row appended, so a replaced record moves to
                    // the end of the file. Without a match this is a plain append.
                    dt.Rows.RemoveAt(i);
                    dt.AcceptChanges();
                }
                DataRow row = dt.NewRow();
                for (int ii = 0; ii < b_truong.Length; ii++)
                    row[b_truong[ii]] = b_gtri[ii];
                dt.Rows.Add(row);
                dt.AcceptChanges();
                WriteTable(b_file, dt);
            }
            catch (Exception A_ex)
            {
                throw new Exception("Lỗi nhập số liệu");
            }
        }
        //*************************************************************************************
        public static void P_MA_NH_DNS(string b_file, string[] b_truong, string[] b_gtri)
        {
            try
            {
                DataTable V_bang = P_XmlLKe(b_file);
                //
                int V_row = TableHelper.Fi_TIM_ROW(V_bang, b_truong[0], b_gtri[0]);
                // Only the first field/value pair acts as the key; the remaining pairs are stored
                // but not matched. For example, fields {"id","ten"} with values {"7","A"} replace
                // the row whose id is "7".
                if (V_row >= 0)
                {
                    V_bang.Rows.RemoveAt(V_row);
                    V_bang.AcceptChanges();
                }
                DataRow row = V_bang.NewRow();
                for (int ii = 0; ii < b_truong.Length; ii++)
                    row[b_truong[ii]] = b_gtri[ii];
                V_bang.Rows.Add(row);
                V_bang.AcceptChanges();
                WriteTable(b_file, V_bang);
            }
            catch (Exception A_ex)
            {
                throw new Exception("Lỗi nhập số liệu");
            }
        }
        //*************************************************************************************
        public static void DeleteRowByValue(string b_file, string b_truong, string b_gtri)
        {
            try
            {
                DataTable dt = P_XmlLKe(b_file);
                int V_row = TableHelper.Fi_TIM_ROW(dt, b_truong, b_gtri);
                // When no row matches, the method returns without rewriting the file.
                if (V_row < 0) return;
                //
                dt.Rows.RemoveAt(V_row);
                dt.AcceptChanges();
                WriteTable(b_file, dt);
            }
            catch (Exception A_ex)
            {
                throw new Exception("Lỗi xóa số liệu");
            }
        }
        //*************************************************************************************
        public static void DeleteRowAt(string b_file, ref DataTable b_dt, int b_i)
        {
            // Works on the caller's table instead of rereading the file, and writes that whole
            // table over the file; the caller's b_dt already shows the removal afterwards. A
            // negative index does nothing.
            if (b_i < 0) return;
            //
            b_dt.Rows.RemoveAt(b_i);
            b_dt.AcceptChanges();
            WriteTable(b_file, b_dt);
        }

        //*************************************************************************************
        public static void DeleteRowsMatching(string b_file, string[] b_truong, string[] b_gtri)
        {
            DataTable V_bang = new DataTable();
            // Reads with DataTable.ReadXml directly rather than through P_XmlLKe, so empty ma_ct
            // values are not turned into " " before comparison, and read errors propagate without
            // a fixed message.
            V_bang.ReadXml(b_file);

            //
            for (int ii = V_bang.Rows.Count - 1; ii > -1; ii--)
            {
                // A row is deleted only when, for every listed field, the chuyen.OBJ_S text equals
                // its value; a single mismatch keeps the row. The loop runs from the last row to
                // the first, so a row leaving the collection cannot shift rows still to be
                // visited.
                bool V_xoa = true;
                //
                for (int jj = 0; jj < b_truong.Length; jj++)
                    if (chuyen.OBJ_S(V_bang.Rows[ii][b_truong[jj]]) != b_gtri[jj]) V_xoa = false;
                //
                if (V_xoa) V_bang.Rows[ii].Delete();
            }
            // AcceptChanges drops the rows marked by Delete, so they are absent from the written
            // file.
            V_bang.AcceptChanges();
            WriteTable(b_file, V_bang);
        }
        //*************************************************************************************
        public static DataTable P_XmlLKe(string b_file)
        {
            try
            {
                // Reads into a DataSet so that files holding several tables load, but only
                // Tables[0] is returned. A file with no table fails on that index and surfaces as
                // the fixed read error.
                DataSet ds = new DataSet();
                ds.ReadXml(b_file);
                DataTable dt = ds.Tables[0];
                // Where a ma_ct column exists, values that chuyen.OBJ_S gives as empty are
                // replaced with a single space.
                if (dt.Columns["ma_ct"] != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                        if (chuyen.OBJ_S(dt.Rows[i]["ma_ct"]) == "") dt.Rows[i]["ma_ct"] = " ";
                }
                // Accepting the edits leaves the returned table with no pending changes, so the "
                // " substitutions look like loaded data.
                dt.AcceptChanges();
                return dt;
            }
            catch (Exception A_ex)
            {
                throw new Exception("Lỗi đọc dữ liệu");
            }
        }

        //*************************************************************************************
        public static object P_XmlLKe(string b_file, string[] b_truong, string[] b_gtri, int b_kieu)
        {
            try
            {
                // Filters without touching the file: it keeps rows where every field in b_truong
                // has the matching text in b_gtri, which is an AND of all pairs. With b_kieu 2 it
                // returns the first kept DataRow, or null when none remain; any other b_kieu
                // returns the filtered DataTable. Callers must cast the object accordingly.
                DataTable bang = new DataTable();
                bang.ReadXml(b_file);

                //
                for (int i = bang.Rows.Count - 1; i > -1; i--)
                {
                    bool xoa = true;
                    //
                    for (int j = 0; j < b_truong.Length; j++)
                        if (chuyen.OBJ_S(bang.Rows[i][b_truong[j]]) != b_gtri[j]) xoa = false;
                    //
                    if (!xoa) bang.Rows[i].Delete();
                }
                bang.AcceptChanges();
                //
                if (b_kieu == 2)
                {
                    if (bang.Rows.Count < 1) return null;
                    else return bang.Rows[0];
                }
                else return bang;
            }
            catch (Exception A_ex)
            {
                throw new Exception("Lỗi đọc dữ liệu");
            }
        }
        //*************************************************************************************
        public static object P_XmlLKe(string b_file, string b_truong, string[] b_gtri, int b_kieu)
        {
            try
            {
                // Tests one field against a list: a row is kept when its b_truong text equals any
                // entry in b_gtri. So {"A","B"} keeps rows holding "A" or "B", and an empty b_gtri
                // removes every row. b_kieu works as in the overload above.
                DataTable bang = new DataTable();
                bang.ReadXml(b_file);
                //
                for (int i = bang.Rows.Count - 1; i > -1; i--)
                {
                    bool xoa = true;
                    //
                    for (int j = 0; j < b_gtri.Length; j++)
                        if (chuyen.OBJ_S(bang.Rows[i][b_truong]) == b_gtri[j])
                        {
                            xoa = false;
                            break;
                        }
                    //
                    if (xoa) bang.Rows[i].Delete();
                }
                bang.AcceptChanges();
                //
                if (b_kieu == 2)
                {
                    if (bang.Rows.Count < 1) return null;
                    else return bang.Rows[0];
                }
                else return bang;
            }
            catch (Exception A_ex)
            {
                throw new Exception("Lỗi đọc dữ liệu");
            }
        }

        //*************************************************************************************
        public static string LamSachXML(string text)
        {
            // These two character references are removed as literal text, because the regular
            // expression below only sees actual characters, not escaped ones.
            text = text.Replace("&#x1F;", "");
            text = text.Replace("&#x2;", "");
            // Removes every character outside the class. The effect is that tab, line feed,
            // carriage return, U+0020 to U+D7FF and U+E000 to U+FFFD survive, and UTF-16 surrogate
            // code units are removed. Example: "a&#x2;b" followed by U+0001 becomes "ab".
            string pattern = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\u10000-\u10FFFF]";
            return Regex.Replace(text, pattern, "");
        }
        //*************************************************************************************
    }
}
