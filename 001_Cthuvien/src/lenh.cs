/*
 * Static helpers for database lookups, saves and deletes, code-table upkeep, label printing
 * through an HTTP backend, PDF merging, and printing files through the shell or Excel. Each helper
 * that calls dbxly builds its own kenh.ckenh channel from the dns of the value that se.Fse_KTRA
 * returns, calls MO before a try and DONG in its finally, and then forwards the call. The write
 * helpers (P_XOA, P_NH, Exec) wrap the work in BTRAN and KTRAN and store any exception text in
 * dbc.loi instead of throwing. Most lookups through dbsql fall back to a fixed default when the
 * first row can't be read. P_MA_NH, P_MA_XOA and Fdt_MA_XEM add parent-code checks and ordering on
 * top of Fi_KTRA, P_NH, P_XOA and Fdt_XEM.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Runtime.InteropServices;


using System.Drawing.Printing;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;

namespace Cthuvien
{
    public class lenh
    {
        private Word.Application MSdoc;

        private object Unknown = Type.Missing;

        #region tct trong xy, ht
        /*--- tct trong xy ---*/

        public static int Fi_KTRA(string b_bang)
        {
            // The channel lives for this one call only: MO runs before the try and DONG sits in
            // finally, so DONG runs even when dbxly throws, and that exception still reaches the
            // caller.
            int Fi_KTRA = 0;

            se.se_nsd ct = se.Fse_KTRA();
            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fi_KTRA = dbxly.Fi_KTRA(dbc, b_bang);
            }
            finally
            {
                dbc.DONG();
            }

            return Fi_KTRA;
        }

        /// <summary>
        /// b_truong carries its comparison operator, as P_MA_NH and P_MA_XOA show by passing
        /// strings such as "MA=" for field MA. Those callers read 0 as no matching row and any
        /// other value as found.
        /// </summary>
        public static int Fi_KTRA(string b_bang, string b_truong, object b_gtri)
        {
            int Fi_KTRA = 0;

            se.se_nsd ct = se.Fse_KTRA();
            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fi_KTRA = dbxly.Fi_KTRA(dbc, b_bang, b_truong, b_gtri);
            }
            finally
            {
                dbc.DONG();
            }
            return Fi_KTRA;
        }

        /// <summary>
        /// Parallel-array form where a_truong[i] pairs with a_gtri[i]; both arrays go to dbxly as
        /// given.
        /// </summary>
        public static int Fi_KTRA(string b_bang, string[] a_truong, object[] a_gtri)
        {
            int Fi_KTRA = 0;

            se.se_nsd ct = se.Fse_KTRA();
            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fi_KTRA = dbxly.Fi_KTRA(dbc, b_bang, a_truong, a_gtri);
            }
            finally
            {
                dbc.DONG();
            }

            return Fi_KTRA;
        }

        /// <summary>
        /// The Boolean result comes straight from dbxly.Fb_KTRA on a fresh channel, and nothing
        /// here catches, so a database error reaches the caller.
        /// </summary>
        public static Boolean Fb_KTRA(string b_bang, string b_truong, string b_ktra)
        {
            Boolean Fb_KTRA = false;

            se.se_nsd ct = se.Fse_KTRA();
            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fb_KTRA = dbxly.Fb_KTRA(dbc, b_bang, b_truong, b_ktra);
            }
            finally
            {
                dbc.DONG();
            }

            return Fb_KTRA;
        }


        public static string FQL_KTRA(string b_tso)
        {
            // "K" is returned whenever Fdt_LKE, the row search or the row access throws, because
            // the catch leaves this default in place.
            string fql = "K";
            try
            {
                DataTable dt;
                dt = dbsql.Fdt_LKE("BP_KIEU_QL_XEM");

                // The row whose NV column matches b_tso is located, and its KIEU column is the
                // answer.
                int idx = bang.Fi_TIM_ROW(dt, "NV", (object)b_tso);

                fql = dt.Rows[idx]["KIEU"].ToString();
            }
            catch
            {
                ;
            }
            finally
            {
                ;
            }
            return fql;
        }


        public static double FQL_HOI(string b_tso, string b_kieu, string b_bcuoc, string b_ma_vung, string b_sp)
        {
            // Stays 0 when the first row's gt can't be read or converted. The outer block has only
            // a finally, so unlike FQL_KTRA, an exception from dbsql.Fdt_LKE itself reaches the
            // caller.
            double fql_hoi = 0;
            try
            {
                DataTable dt;
                // The five arguments go to BP_KIEU_QL_HOI in this order. The array is a string[]
                // held as object[], so only strings can be stored in it.
                object[] heso = new string[] { b_tso, b_kieu, b_bcuoc, b_ma_vung, b_sp };
                dt = dbsql.Fdt_LKE(heso, "BP_KIEU_QL_HOI");
                try
                {
                    // Only row 0 is read; with no rows, Rows[0] throws and the inner catch keeps
                    // 0.
                    fql_hoi = chuyen.OBJ_N(dt.Rows[0]["gt"].ToString());
                }
                catch { ;}
            }
            finally
            {
                ;
            }
            return fql_hoi;
        }

        public static string FQL_HOI_S(string b_tso, string b_kieu, string b_bcuoc, string b_ma_vung, string b_sp)
        {
            // Same query as FQL_HOI, but the raw gt text comes back with no numeric conversion,
            // and "0" is returned when row 0 is absent.
            string fql_hoi = "0";
            try
            {
                DataTable dt;
                object[] heso = new string[] { b_tso, b_kieu, b_bcuoc, b_ma_vung, b_sp };
                dt = dbsql.Fdt_LKE(heso, "BP_KIEU_QL_HOI");
                try
                {
                    fql_hoi = dt.Rows[0]["gt"].ToString();
                }
                catch
                {
                    ;
                }
            }
            finally
            {
                ;
            }
            return fql_hoi;
        }


        public static string FQL_HOI_Q(string b_md, string b_nv, string b_quyen)
        {
            DataTable dt = new DataTable();
            // The result is "C" only when the first cell of the first row gives an empty string (a
            // database null also prints as "" through ToString) and "K" otherwise. There is no
            // catch, so an empty result throws from Rows[0] into the caller.
            string fql_hoi = "K";
            try
            {
                object[] heso = new string[] { b_md, b_nv, b_quyen };
                dt = dbsql.Fdt_LKE(heso, "CPN_MA_NSD_HOI_Q");
                if (dt.Rows[0][0].ToString() == "") { fql_hoi = "C"; }
            }
            finally { ;}
            return fql_hoi;
        }



        public static string FHOI_THAMSO(string b_kieu, string b_tso)
        {
            string fql_hoi = "";
            try {
                // b_kieu selects one of three lookups. The literals differ, so at most one branch
                // runs, and an unrecognised b_kieu returns "". Each branch takes cell [0,0] and
                // keeps "" when there is no row.
                if (b_kieu == "bang_cuoc")
                {
                    DataTable dt = dbsql.Fdt_LKE((object)b_tso, "CPN_KH_BCUOC");
                    try { fql_hoi = dt.Rows[0][0].ToString(); } catch { ;}
                }
                if (b_kieu == "ktra_vat")
                {
                    DataTable dt = dbsql.Fdt_LKE((object)b_tso, "CPN_KH_KTRA_VAT");
                    try { fql_hoi = dt.Rows[0][0].ToString(); } catch { ;}
                }
                if (b_kieu == "bang_cuoc_phat")
                {
                    DataTable dt = dbsql.Fdt_LKE((object)b_tso, "CPN_DTAC_BCUOC");
                    try { fql_hoi = dt.Rows[0][0].ToString(); } catch { ;}
                }
            }
            finally { ;}
            return fql_hoi;
        }


        /// <summary>
        /// Shorthand for FHOI_THAMSO("bang_cuoc", b_tso): the same CPN_KH_BCUOC lookup with the
        /// same "" fallback.
        /// </summary>
        public static string FHOI_THAMSO(string b_tso)
        {
            string fql_hoi = "";
            try
            {
                DataTable dt = dbsql.Fdt_LKE((object)b_tso, "CPN_KH_BCUOC");
                try { fql_hoi = dt.Rows[0][0].ToString(); }
                catch { ;}
            }
            finally
            {
                ;
            }
            return fql_hoi;
        }



        public static object Fobj_TEN(string b_bang, string b_kq, string b_truong, object b_ma)
        {
            // Stays null when dbxly.Fobj_TEN returns null; Fobj_TRA relies on that null to raise
            // LOI_MA_CHUA_DKY.
            object Fobj_TEN = null;
            se.se_nsd ct = se.Fse_KTRA();
            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fobj_TEN = dbxly.Fobj_TEN(dbc, b_bang, b_kq, b_truong, b_ma);
            }
            finally
            {
                dbc.DONG();
            }

            return Fobj_TEN;
        }

        public static object Fobj_TEN(string b_bang, string b_kq, string[] a_truong, object[] a_ma)
        {
            object Fobj_TEN = null;
            se.se_nsd ct = se.Fse_KTRA();
            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                // The array form goes through dbxly.Fobj_LKE with the literal 1 and an empty
                // trailing string rather than through dbxly.Fobj_TEN, and the result is returned
                // uncast.
                Fobj_TEN = dbxly.Fobj_LKE(dbc, b_bang, 1, b_kq, a_truong, a_ma, "");
            }
            finally
            {
                dbc.DONG();
            }

            return Fobj_TEN;
        }

        public static object Fobj_TRA(string b_bang, string b_kq, string b_truong, object b_ma)
        {
            // Strict lookup: a null from Fobj_TEN becomes an exception carrying the khac.Fs_LOI
            // text for LOI_MA_CHUA_DKY, so a caller never receives null.
            object Fobj_TRA = Fobj_TEN(b_bang, b_kq, b_truong, b_ma);
            if (Fobj_TRA == null) throw new Exception(khac.Fs_LOI("LOI_MA_CHUA_DKY"));
            return Fobj_TRA;
        }

        public static object Fobj_TRA(string b_bang, string b_kq, string[] a_truong, object[] a_ma)
        {
            object Fobj_TRA = Fobj_TEN(b_bang, b_kq, a_truong, a_ma);
            if (Fobj_TRA == null) throw new Exception(khac.Fs_LOI("LOI_MA_CHUA_DKY"));
            return Fobj_TRA;
        }

        public static DataTable Fdt_XEM(string b_nv, string b_qu, string b_lenh)
        {
            DataTable Fdt_XEM = null;
            // Unlike the checks above, the session value here comes from se.Fse_KTRA(b_nv, b_qu).
            // The result of dbxly.Fobj_LKE is cast to DataTable, so a result of any other type
            // throws InvalidCastException.
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fdt_XEM = (DataTable)dbxly.Fobj_LKE(dbc, 3, b_lenh);
            }
            finally
            {
                dbc.DONG();
            }

            return Fdt_XEM;
        }

        public static DataTable Fdt_XEM(string b_nv, string b_qu, string b_bang, string b_lke, string b_xep)
        {
            DataTable Fdt_XEM = null;
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                // b_lke is the column list (Fdt_MA_XEM passes "*"), and b_xep is a whole clause
                // such as " order by MA", or "" for none.
                Fdt_XEM = (DataTable)dbxly.Fobj_LKE(dbc, b_bang, 3, b_lke, b_xep);
            }
            finally
            {
                dbc.DONG();
            }

            return Fdt_XEM;
        }

        public static DataTable Fdt_XEM(string b_nv, string b_qu, string b_bang, string b_lke, string b_truong, object b_gtri, string b_xep)
        {
            DataTable Fdt_XEM = null;
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fdt_XEM = (DataTable)dbxly.Fobj_LKE(dbc, b_bang, 3, b_lke, b_truong, b_gtri, b_xep);
            }
            finally
            {
                dbc.DONG();
            }

            return Fdt_XEM;
        }

        public static DataTable Fdt_XEM(string b_nv, string b_qu, string b_bang, string b_lke, string[] a_truong, object[] a_gtri, string b_xep)
        {
            DataTable Fdt_XEM = null;
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fdt_XEM = (DataTable)dbxly.Fobj_LKE(dbc, b_bang, 3, b_lke, a_truong, a_gtri, b_xep);
            }
            finally
            {
                dbc.DONG();
            }

            return Fdt_XEM;
        }

        public static DataTable Fdt_XEM(string b_nv, string b_qu, string[] a_bang, int b_loai, string b_lke, string b_noi, string b_xep)
        {
            DataTable Fdt_XEM = null;
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                // Here b_loai is forwarded as given, where the other Fdt_XEM overloads pass the
                // literal 3.
                Fdt_XEM = (DataTable)dbxly.Fobj_LKE(dbc, a_bang, b_loai, b_lke, b_noi, b_xep);
            }
            finally
            {
                dbc.DONG();
            }

            return Fdt_XEM;
        }

        public static DataTable Fdt_LKE(string b_nv, string b_qu, string[] a_bang, int b_loai, string b_lke, string b_noi, string b_truong, object b_gtri, string b_xep)
        {
            DataTable Fdt_LKE = null;
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fdt_LKE = (DataTable)dbxly.Fobj_LKE(dbc, a_bang, 3, b_lke, b_noi, b_truong, b_gtri, b_xep);
            }
            finally
            {
                dbc.DONG();
            }

            return Fdt_LKE;
        }

        /// <summary>
        /// Parallel-array filter form; a_truong[i] pairs with a_gtri[i].
        /// </summary>
        public static DataTable Fdt_LKE(string b_nv, string b_qu, string[] a_bang, int b_loai, string b_lke, string b_noi, string[] a_truong, object[] a_gtri, string b_xep)
        {
            DataTable Fdt_LKE = null;
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                Fdt_LKE = (DataTable)dbxly.Fobj_LKE(dbc, a_bang, b_loai, b_lke, b_noi, a_truong, a_gtri, b_xep);
            }
            finally
            {
                dbc.DONG();
            }

            return Fdt_LKE;
        }

        public static void P_XOA(string b_nv, string b_qu, string b_bang, string b_truong, object b_ma)
        {
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                // The delete runs between BTRAN and KTRAN. An exception from dbxly.P_XOA is caught
                // and kept in dbc.loi, so KTRAN still runs and this method does not rethrow it.
                dbc.BTRAN();
                try
                {
                    // b_truong must already hold its operator. P_MA_XOA passes b_tr_ma + "=" here,
                    // whereas P_NH appends "=" itself.
                    dbxly.P_XOA(dbc, b_bang, b_truong, b_ma);
                }
                catch (Exception ex)
                {
                    // The full ex.ToString() text, stack trace included, is what ends up in
                    // dbc.loi.
                    dbc.loi = ex.ToString();
                }
                dbc.KTRAN();
            }
            finally
            {
                dbc.DONG();
            }
        }

        public static void P_XOA(string b_nv, string b_qu, string b_bang, string[] a_truong, object[] a_ma)
        {
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            try
            {
                dbc.BTRAN();
                try
                {
                    dbxly.P_XOA(dbc, b_bang, a_truong, a_ma);
                }
                catch (Exception ex)
                {
                    dbc.loi = ex.ToString();
                }
                dbc.KTRAN();
            }
            finally
            {
                dbc.DONG();
            }
        }

        public static void P_NH(string b_nv, string b_qu, string b_bang, string b_truong, DataTable b_dt)
        {
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            // Only row 0's b_truong value decides which stored rows are deleted; every row of b_dt
            // is then inserted.
            object b_gtri = b_dt.Rows[0][b_truong];
            try
            {
                dbc.BTRAN();
                try
                {
                    // The delete followed by the insert replaces all stored rows with that key,
                    // and both steps share one BTRAN/KTRAN pair. If the delete throws, the insert
                    // is skipped. Example: b_truong "MA" with row 0 holding MA "A1" deletes on
                    // "MA=" and "A1", then inserts b_dt.
                    dbxly.P_XOA(dbc, b_bang, b_truong + "=", b_gtri);
                    dbxly.P_NH(dbc, b_bang, b_dt);
                }
                catch (Exception ex)
                {
                    dbc.loi = ex.ToString();
                }
                dbc.KTRAN();
            }
            finally
            {
                dbc.DONG();
            }
        }

        public static void P_NH(string b_nv, string b_qu, string b_bang, string[] a_truong, DataTable b_dt)
        {
            se.se_nsd ct = se.Fse_KTRA(b_nv, b_qu);

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();

            int m = a_truong.Length;
            object[] a_gtri = new object[m];
            string[] a_noi = new string[m];
            // Builds the delete filter from row 0. For a_truong {"NHOM","MA"} with row 0 values
            // "N1" and "A1", a_noi becomes {"NHOM=","MA="} and a_gtri becomes {"N1","A1"}.
            for (int i = 0; i < m; i++)
            {
                a_gtri[i] = b_dt.Rows[0][a_truong[i]];
                a_noi[i] = a_truong[i] + "=";
            }
            try
            {
                dbc.BTRAN();
                try
                {
                    dbxly.P_XOA(dbc, b_bang, a_noi, a_gtri);
                    dbxly.P_NH(dbc, b_bang, b_dt);
                }
                catch (Exception ex)
                {
                    dbc.loi = ex.ToString();
                }
                dbc.KTRAN();
            }
            finally
            {
                dbc.DONG();
            }
        }

        public static void FBC_NHAP_FILE(string b_loai_bc, string b_ten_bc, string b_ten_file)
        {
            try
            {
                // The whole file is read into memory and passed to BP_FILE_BC_NH with the type and
                // name. Any exception from the read or the call is caught with nothing done, so
                // the method returns normally either way.
                byte[] rData = System.IO.File.ReadAllBytes(b_ten_file);
                dbsql.P_GOIHAM(new object[] { b_loai_bc, b_ten_bc, rData }, "BP_FILE_BC_NH");
            }
            catch (Exception ex){;}
            finally { ;}
        }
        public static byte[] FBC_LAY_FILE(string b_loai_bc, string b_ten_bc)
        {
            byte[] rData;
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(new object[] { b_loai_bc, b_ten_bc }, "BP_FILE_BC_XEM");
                // The file comes back as the first cell of the first row of BP_FILE_BC_XEM, cast
                // to byte[].
                rData = (byte[])dt.Rows[0][0];
            }
            catch (Exception ex) { rData = (byte[])dt.Rows[0][0];
            }
            finally { ;}
            return rData;
        }

        public static DataTable Fdt_MA_XEM(string b_bang, string b_tr_ma, string b_tr_ma_ct)
        {
            // Chooses ordering in SQL or through bang.P_XEP. With a parent field, the query has no
            // order clause and b_dt then goes to P_XEP by ref; with no code field, there is no
            // ordering at all. Example: b_tr_ma "MA" with b_tr_ma_ct "" gives " order by MA",
            // while b_tr_ma_ct "MA_CT" gives "" and then P_XEP(ref b_dt, "MA", "MA_CT").
            string b_xep = (b_tr_ma == "" || b_tr_ma_ct != "") ? "" : " order by " + b_tr_ma;
            DataTable b_dt = lenh.Fdt_XEM("", "", b_bang, "*", b_xep);
            if (b_tr_ma_ct != "") bang.P_XEP(ref b_dt, b_tr_ma, b_tr_ma_ct);
            return b_dt;
        }

        public static DataTable Fdt_MA_XEM(string b_bang, string b_tr_nhom, string b_tr_ma, string b_tr_ma_ct)
        {
            // The grouped form orders by group, then code, for example " order by NHOM,MA". It
            // does not test b_tr_ma for empty the way the first overload does.
            string b_xep = (b_tr_ma_ct != "") ? "" : " order by " + b_tr_nhom + "," + b_tr_ma;
            DataTable b_dt = lenh.Fdt_XEM("", "", b_bang, "*", b_xep);
            if (b_tr_ma_ct != "") bang.P_XEP(ref b_dt, b_tr_nhom, b_tr_ma, b_tr_ma_ct);
            return b_dt;
        }

        public static DataTable Fdt_MA_XEM(string b_bang, string b_truong, object b_gtri, string b_tr_ma, string b_tr_ma_ct)
        {
            string b_xep = (b_tr_ma == "" || b_tr_ma_ct != "") ? "" : " order by " + b_tr_ma;
            DataTable b_dt = lenh.Fdt_XEM("", "", b_bang, "*", b_truong, b_gtri, b_xep);
            if (b_tr_ma_ct != "") bang.P_XEP(ref b_dt, b_tr_ma, b_tr_ma_ct);
            return b_dt;
        }

        public static DataTable Fdt_MA_XEM(string b_bang, string b_truong, object b_gtri, string b_tr_nhom, string b_tr_ma, string b_tr_ma_ct)
        {
            // The SQL order here uses b_tr_ma alone; b_tr_nhom reaches only bang.P_XEP, and only
            // when a parent field is given.
            string b_xep = (b_tr_ma == "" || b_tr_ma_ct != "") ? "" : " order by " + b_tr_ma;
            DataTable b_dt = lenh.Fdt_XEM("", "", b_bang, "*", b_truong, b_gtri, b_xep);
            if (b_tr_ma_ct != "") bang.P_XEP(ref b_dt, b_tr_nhom, b_tr_ma, b_tr_ma_ct);
            return b_dt;
        }

        public static void P_MA_NH(string b_nv, string b_qu, string b_bang, string b_tr_ma, string b_tr_ma_ct, DataTable b_dt)
        {
            // Checks a row before saving it. A parent code, when present, must differ from the
            // row's own code and must already exist as a code in b_bang. Example: MA "A1" with
            // MA_CT "A" passes only if Fi_KTRA(b_bang, "MA=", "A") is nonzero, while MA_CT "A1"
            // fails with LOI_MA_KHAC_MA_CT.
            string b_ma = chuyen.OBJ_S(b_dt.Rows[0][b_tr_ma]);
            // An empty b_tr_ma_ct means no parent field is used; this and an empty parent value
            // both skip the checks.
            string b_ma_ct = (b_tr_ma_ct != "") ? chuyen.OBJ_S(b_dt.Rows[0][b_tr_ma_ct]) : "";
            if (b_ma_ct != "")
            {
                if (b_ma_ct == b_ma) throw new Exception(khac.Fs_LOI("LOI_MA_KHAC_MA_CT"));
                if (lenh.Fi_KTRA(b_bang, b_tr_ma + "=", b_ma_ct) == 0) throw new Exception(khac.Fs_LOI("LOI_MA_CT_CHUA_NHAP"));
            }
            // The save goes through P_NH's delete-then-insert keyed on the code field, so an
            // existing row with the same code is replaced.
            lenh.P_NH(b_nv, b_qu, b_bang, b_tr_ma, b_dt);
        }

        public static void P_MA_NH(string b_nv, string b_qu, string b_bang, string b_tr_nhom, string b_tr_ma, string b_tr_ma_ct, DataTable b_dt)
        {
            string b_nhom = chuyen.OBJ_S(b_dt.Rows[0][b_tr_nhom]);
            string b_ma = chuyen.OBJ_S(b_dt.Rows[0][b_tr_ma]);
            string b_ma_ct = (b_tr_ma_ct != "") ? chuyen.OBJ_S(b_dt.Rows[0][b_tr_ma_ct]) : "";
            if (b_ma_ct != "")
            {
                if (b_ma_ct == b_ma) throw new Exception(khac.Fs_LOI("LOI_MA_KHAC_MA_CT"));
                // The parent must exist within the same group: the check pairs b_nhom with the
                // parent code, and the save keys on group plus code.
                if (lenh.Fi_KTRA(b_bang, new string[] { b_tr_nhom + "=", b_tr_ma + "=" }, new object[] { b_nhom, b_ma_ct }) == 0)
                    throw new Exception(khac.Fs_LOI("LOI_MA_CT_CHUA_NHAP"));
            }
            lenh.P_NH(b_nv, b_qu, b_bang, new string[] { b_tr_nhom, b_tr_ma }, b_dt);
        }

        public static void P_MA_XOA(string b_nv, string b_qu, string b_bang, string b_tr_ma, string b_ma, string b_tr_ma_ct)
        {
            // Blocks deleting a code while any row still names it as parent. For b_ma "A", a row
            // with MA_CT "A" makes Fi_KTRA nonzero, and LOI_MA_CO_MA_CD is thrown before anything
            // is deleted.
            if (b_tr_ma_ct != "")
                if (lenh.Fi_KTRA(b_bang, b_tr_ma_ct + "=", b_ma) != 0) throw new Exception(khac.Fs_LOI("LOI_MA_CO_MA_CD"));
            lenh.P_XOA(b_nv, b_qu, b_bang, b_tr_ma + "=", b_ma);
        }

        public static void P_MA_XOA(string b_nv, string b_qu, string b_bang, string b_tr_nhom, string b_nhom, string b_tr_ma, string b_ma, string b_tr_ma_ct)
        {
            // Same guard, limited to group b_nhom; the delete then matches group and code
            // together.
            if (b_tr_ma_ct != "")
                if (lenh.Fi_KTRA(b_bang, new string[] { b_tr_nhom + "=", b_tr_ma_ct + "=" }, new object[] { b_nhom, b_ma }) != 0) throw new Exception(khac.Fs_LOI("LOI_MA_CO_MA_CD"));
            lenh.P_XOA(b_nv, b_qu, b_bang, new string[] { b_tr_nhom + "=", b_tr_ma + "=" }, new object[] { b_nhom, b_ma });
        }
        #endregion tct trong xy, ht

        /// <summary>
        /// Hàm gọi Backend API để sinh PDF
        /// </summary>
        public static async System.Threading.Tasks.Task InTemMaVach(DataTable dtIn, string b_ma_dvi, string b_nsd, string b_pas, string b_ten_file, string b_db)
        {
            // Posts the data as JSON, and on a 2xx status saves the returned bytes as a PDF in the
            // temp folder and opens it. Every outcome, exceptions included, is shown through
            // MessageBox; nothing is returned to the caller.
            try
            {
                // 1. Khởi tạo đối tượng ẩn danh trùng khớp với DTO C#
                var apiRequest = new
                {
                    MaDvi = b_ma_dvi,
                    Nsd = b_nsd,
                    Pas = b_pas,
                    TenFile = b_ten_file,
                    Db = b_db,
                    DuLieuIn = dtIn
                };

                // 2. Chuyển đổi thành chuỗi JSON
                string jsonPayload = JsonConvert.SerializeObject(apiRequest);

                // 3. Khởi tạo HttpClient và Gửi POST Request
                using (HttpClient client = new HttpClient())
                {
                    // URL API của Backend
                    string apiUrL = "http://203.0.113.10:5000/api/print/export-batch-detail";

                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Gửi request tới Backend
                    HttpResponseMessage response = await client.PostAsync(apiUrL, content);

                    // 4. Xử lý kết quả trả về
                    if (response.IsSuccessStatusCode)
                    {
                        // Lấy dữ liệu trả về dưới dạng mảng Byte (PDF)
                        byte[] pdfBytes = await response.Content.ReadAsByteArrayAsync();

                        // Lưu vào thư mục Temp
                        string tempPath = Path.Combine(Path.GetTempPath(), $"TemIn_Ghep_{DateTime.Now:yyyyMMddHHmmss}.pdf");
                        // The file name carries the time to the second, so two runs within the
                        // same second write the same path and the later one overwrites the
                        // earlier.
                        File.WriteAllBytes(tempPath, pdfBytes);

                        // Mở file PDF lên màn hình
                        if (File.Exists(tempPath))
                        {
                            // UseShellExecute lets Windows pick the program registered for .pdf,
                            // and "open" runs that program's default action.
                            ProcessStartInfo pInfo = new ProcessStartInfo(tempPath) { UseShellExecute = true, Verb = "open" };
                            Process.Start(pInfo);
                        }
                        else
                        {
                            MessageBox.Show("Đã nhận được dữ liệu nhưng không thể lưu file PDF xuống máy!", "Lỗi hệ thống");
                        }
                    }
                    else
                    {
                        // On a non-success status, the response body text is shown together with
                        // the status code.
                        string errorMsg = await response.Content.ReadAsStringAsync();
                        MessageBox.Show($"Lỗi API ({response.StatusCode}): {errorMsg}", "Lỗi hệ thống");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Có lỗi xảy ra khi gọi API in tem: " + ex.Message, "Thông báo");
            }
        }

        public static async Task<(bool ThanhCong, string ThongBao)> InDetailMaVachA5(DataTable dtIn, string b_ma_dvi, string b_nsd, string b_pas, string b_ten_file, string b_db)
        {
            // Same request shape as InTemMaVach, sent to another endpoint with no MessageBox. The
            // work runs on a thread-pool thread through Task.Run, and the outcome comes back as
            // (ThanhCong, ThongBao) with an empty message on success, so the caller decides how to
            // report errors.
            return await Task.Run(async () =>
            {
                try
                {
                    var apiRequest = new
                    {
                        MaDvi = b_ma_dvi,
                        Nsd = b_nsd,
                        Pas = b_pas,
                        TenFile = b_ten_file,
                        Db = b_db,
                        DuLieuIn = dtIn
                    };
                    string jsonPayload = JsonConvert.SerializeObject(apiRequest);


                    using (HttpClient client = new HttpClient())
                    {
                        string apiUrL = "http://203.0.113.10:5000/api/export-sieu-toc";
                        var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");
                        HttpResponseMessage response = await client.PostAsync(apiUrL, content);

                        if (response.IsSuccessStatusCode)
                        {
                            byte[] pdfBytes = await response.Content.ReadAsByteArrayAsync();

                            string tempPath = Path.Combine(Path.GetTempPath(), $"TemIn_Ghep_{DateTime.Now:yyyyMMddHHmmss}.pdf");
                            File.WriteAllBytes(tempPath, pdfBytes);

                            if (File.Exists(tempPath))
                            {
                                ProcessStartInfo pInfo = new ProcessStartInfo(tempPath) { UseShellExecute = true, Verb = "open" };
                                Process.Start(pInfo);

                                // Success is reported once the file exists and the viewer has been
                                // started; there is no wait for the viewer.
                                return (true, "");
                            }
                            else
                            {
                                return (false, "Đã nhận được dữ liệu nhưng không thể lưu file PDF xuống máy!");
                            }
                        }
                        else
                        {
                            string errorMsg = await response.Content.ReadAsStringAsync();
                            return (false, $"Lỗi API ({response.StatusCode}): {errorMsg}");
                        }
                    }
                }
                catch (Exception ex)
                {
                    return (false, "Lỗi khi gọi API in tem: " + ex.Message);
                }
            });
        }




        #region xly file
        /*-------- xly file ----------*/
        public static void PrintPDF(string b_file, string b_printer)
        {
            // The shell "print" verb hands b_file to the program registered for its type, which
            // prints to the default printer. The method returns right after Start without waiting.
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = new System.Diagnostics.ProcessStartInfo() { CreateNoWindow = true, Verb = "print", FileName = b_file };
            proc.Start();
        }

        public static bool ghep_PDF(List<string> InFiles, string OutFile, string b_size, string b_giong)
        {

            // Builds OutFile from the first page of each input, in InFiles order, on zero-margin
            // A4 or landscape A5 pages. With b_giong "giong", each page is added twice. Any
            // exception, including a b_size other than "A4" or "A5" that leaves fr_doc null, makes
            // the result false.
            bool fb_ghep = true;
            try
            {
                // Every input is opened before the output stream exists, so an unreadable input
                // fails before OutFile is created.
                List<PdfReader> lstReader = new List<PdfReader>();
                foreach (string sTmpFile in InFiles)
                {
                    // Khởi tạo file Reader
                    PdfReader rdr = new PdfReader(sTmpFile);
                    // Add vào list
                    lstReader.Add(rdr);
                }

                // Khởi tạo TaiLieu kết quả sau khi merge các file
                Document fr_doc = null;

                if (b_size == "A4")
                {
                    fr_doc = new Document(PageSize.A4, 0, 0, 0, 0);
                }
                if (b_size == "A5")
                {
                    fr_doc = new Document(PageSize.A5.Rotate(), 0, 0, 0, 0);
                }

                // FileMode.Create overwrites an existing OutFile.
                PdfWriter writer = PdfWriter.GetInstance(fr_doc, new FileStream(OutFile, FileMode.Create));
                fr_doc.Open();

                foreach (PdfReader item in lstReader)
                {
                    PdfReader.AllowOpenWithFullPermissions = true;
                    for (int i = 1; i <= item.NumberOfPages; i++)
                    {
                        // The loop visits every page, but only i == 1 is used; pages 2 and up are
                        // not copied.
                        if (i == 1)
                        {
                            PdfImportedPage page1 = writer.GetImportedPage(item, i);
                            // Wrapping the imported page in an Image lets Document.Add place it in
                            // the document flow.
                            fr_doc.Add(Image.GetInstance(page1));
                            if (b_giong == "giong")
                            {
                                fr_doc.Add(Image.GetInstance(page1));
                            }
                        }

                    }
                }


                // Đóng file sau khi merge
                fr_doc.Close();

                // Clear resource của các reader
                foreach (PdfReader item in lstReader)
                {
                    // Readers are closed only after fr_doc.Close has written the output, because
                    // the imported pages draw on them until then.
                    item.Close();
                }

            }
            catch (Exception ex)
            {
                fb_ghep = false;
            }


            return fb_ghep;
        }// end of ghep_PDF


        private static void Print(string printerName, string fileName)
        {
            try
            {
                // In lệnh vào biến startInfo
                ProcessStartInfo startInfo = new ProcessStartInfo();
                // PrintTo passes the printer name to the program registered for the file so it
                // prints there. The quotes keep a name with spaces as one argument.
                startInfo.Verb = "PrintTo";
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.FileName = fileName;
                startInfo.Arguments = "\"" + printerName + "\"";
                // Dùng process để kích hoạt Acorbat Reader in ấn
                Process printProcess = System.Diagnostics.Process.Start(startInfo);
                // Nếu acorbat vẫn còn mở thì tắt đi
                if (!printProcess.HasExited)
                {
                    // HasExited is checked right after Start, so a handler still running at that
                    // moment is terminated.
                    printProcess.Kill();
                }
                printProcess.EnableRaisingEvents = true;
                printProcess.Close();
            }
            catch (Exception ex)
            {
            }
        }

        public static void PrintA5(string fileName, string printerName)
        {
            // Sets landscape and, where available, A5 on a PrintDocument, then prints through
            // Print, which receives only the printer name and fileName.
            PrintDocument doc = new PrintDocument();
            doc.DefaultPageSettings.PrinterSettings.PrinterName = printerName;
            // Xem tài liệu theo hướng ngang
            doc.DefaultPageSettings.Landscape = true;
            // Takes the first paper entry whose PaperKind name is "A5"; if none matches, the
            // printer's default size stays.
            for (int i = 0; i < doc.PrinterSettings.PaperSizes.Count - 1; i++)
            {
                // Kiểm tra xem kích thước giấy có phải là A5 hay không.
                if (doc.PrinterSettings.PaperSizes[i].Kind.ToString() == "A5")
                {

                    doc.DefaultPageSettings.PaperSize = doc.PrinterSettings.PaperSizes[i];
                    break;
                }
            }
            Print(doc.PrinterSettings.PrinterName, fileName);
        }

        public static bool ghep_PDF(List<string> InFiles, string OutFile, string b_size)
        {
            // Ghep file PDF
            bool fb_ghep = true;
            // Same merge as the four-argument ghep_PDF, with each first page added once.
            try
            {
                // Khởi tạo nguồn file PDF input
                List<PdfReader> lstReader = new List<PdfReader>();
                foreach (string sTmpFile in InFiles)
                {
                    // Khởi tạo file Reader
                    PdfReader rdr = new PdfReader(sTmpFile);
                    // Add vào list
                    lstReader.Add(rdr);
                }

                // Khởi tạo TaiLieu kết quả sau khi merge các file
                Document fr_doc = null;
                if (b_size == "A4")
                {
                    fr_doc = new Document(PageSize.A4, 0, 0, 0, 0);
                }
                if (b_size == "A5")
                {
                    fr_doc = new Document(PageSize.A5.Rotate(), 0, 0, 0, 0);
                }

                PdfWriter writer = PdfWriter.GetInstance(fr_doc, new FileStream(OutFile, FileMode.Create));
                fr_doc.Open();

                foreach (PdfReader item in lstReader)
                {
                    PdfReader.AllowOpenWithFullPermissions = true;
                    for (int i = 1; i <= item.NumberOfPages; i++)
                    {
                        if (i == 1)
                        {
                            PdfImportedPage page1 = writer.GetImportedPage(item, i);
                            fr_doc.Add(Image.GetInstance(page1));
                        }

                    }
                }


                // Đóng file sau khi merge
                fr_doc.Close();

                // Clear resource của các reader
                foreach (PdfReader item in lstReader)
                {
                    item.Close();
                }

            }
            catch (Exception ex)
            {
                fb_ghep = false;
            }
            return fb_ghep;
        }// end of ghep_PDF

        private void SendToPrinter(string b_file, string b_printer)
        {
            // Prints through PrintTo, waits for the handler to go idle, allows three seconds, then
            // asks its main window to close. CloseMainWindow returns false when there is no main
            // window or the message can't be sent, and the process is then killed.
            // WaitForInputIdle throws InvalidOperationException for a process without a graphical
            // interface.
            ProcessStartInfo info = new ProcessStartInfo();
            info.Verb = "PrintTo";
            info.Arguments = "\"" + b_printer + "\"";

            info.FileName = b_file;
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;

            Process p = new Process();
            p.StartInfo = info;
            p.Start();

            p.WaitForInputIdle();
            Thread.Sleep(3000);
            if (false == p.CloseMainWindow())
                p.Kill();
        }

        public static void PrintExcelFile(string b_file)
        {
            // Starts a separate Excel instance through COM and prints the first worksheet
            // (Worksheets is 1-based) to the default printer. It then closes the workbook without
            // saving and quits Excel.
            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook excelWorkBook = excelApp.Workbooks.Open(b_file);

            Excel.Worksheet excelWorkSheet = excelWorkBook.Worksheets[1];

            excelWorkSheet.PrintOut();

            //clean up stuffs
            GC.Collect();
            // Pending finalizers run first so leftover runtime wrappers from the calls above are
            // freed. The objects are then released child first: sheet, workbook, application, with
            // Close and Quit called before their own release so Excel can exit.
            GC.WaitForPendingFinalizers();
            Marshal.FinalReleaseComObject(excelWorkSheet);
            excelWorkBook.Close(false, Missing.Value, Missing.Value);
            Marshal.FinalReleaseComObject(excelWorkBook);
            excelApp.Quit();
            Marshal.FinalReleaseComObject(excelApp);
        }

        #endregion xly file

        /// <summary>
        /// The bill printing pair lives in ReportHelper; 003 calls it through lenh.
        /// </summary>
        public static void XuatVaGhepPdf(DataTable b_dt_bill, string b_bc, string kieuInLayout)
        { ReportHelper.XuatVaGhepPdf(b_dt_bill, b_bc, kieuInLayout); }

        /// <summary>
        /// Forwards unchanged; an omitted b_printer is passed on as the empty string.
        /// </summary>
        public static void InTrucTiep(DataTable b_dt_bill, string b_bc, string kieuInLayout, string b_printer = "")
        { ReportHelper.InTrucTiep(b_dt_bill, b_bc, kieuInLayout, b_printer); }

        /// <summary>
        /// Inserts one row into b_bang: b_truong and b_gtri are '#'-separated lists, value i going
        /// to field i. Runs in its own transaction like P_NH; a failure is kept in the channel's loi.
        /// </summary>
        public static void Exec(string b_nv, string b_bang, string b_truong, string b_gtri)
        {
            se.se_nsd ct = se.Fse_KTRA();

            kenh.ckenh dbc = new kenh.ckenh();
            dbc.dns = ct.dns;
            dbc.MO();
            // Values come from splitting on '#' and stay strings. b_gtri "A1#Ten#5" gives
            // {"A1","Ten","5"}, and b_truong "MA#TEN#SO" reaches dbxly as "MA,TEN,SO". The two
            // counts are not compared here.
            object[] a_gtri = Array.ConvertAll(b_gtri.Split('#'), x => (object)x);
            try
            {
                dbc.BTRAN();
                try
                {
                    dbxly.P_NH(dbc, b_bang, b_truong.Replace('#', ','), a_gtri);
                }
                catch (Exception ex)
                {
                    dbc.loi = ex.ToString();
                }
                dbc.KTRAN();
            }
            finally
            {
                dbc.DONG();
            }
        }
    }
}
