/*
 * Four static classes each give insert, delete, list and lookup calls for one code table, each
 * backed by database routines called by name. Inserts and deletes either build a command by hand
 * on a fresh connection or hand a value array to dbsql.P_GOIHAM. A hand-built command takes
 * parallel arrays of parameter names, one-letter type codes, direction codes and values. Lists
 * come from dbsql.Fdt_LKE or dbsql.F_TRA_DS. Lookups re-read the full list and scan it with
 * bang.Fi_TIM_ROW, returning null when nothing matches. Hand-built calls send se.Fse_KTRA's nsd
 * and pas first, and the Cht_ma_nsd calls send its ma_dvi ahead of them.
 */
using System.Data;
using System.Data.SqlClient;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cht_ma_dvi
    {
        /// <summary>
        /// Sends all 23 arguments to PHT_MA_DVI_NH behind the session's nsd and pas and the fixed
        /// flag "N", so the call carries 26 parameters; the names array, both code strings and the
        /// values array must stay the same length and order, since they are read side by side.
        /// </summary>
        public static void P_NHAP(string ma, string cap, string ten, string dchi, string ma_thue, string g_doc, string ktt, string ten_sv, string ten_db,
                                                        string ten_dbo, string ip, string url, string ma_tk, string nhang, string kvuc, string ma_ct,
                                                        string pas_di, string pas_den, string tt_hd, string loai, string vp, string ngay_bd, string ngay_kt)
        {
            se.se_nsd vsd_nsd = se.Fse_KTRA();
            SqlConnection vcnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand vcmd = dbsql.Fcmd_KHTAO("PHT_MA_DVI_NH", vcnn);
                dbsql.P_THEM_PAR(ref vcmd, new string[] { "nsd", "pas", "nx", "ma", "cap", "ten", "dchi",
                    "ma_thue","g_doc", "ktt", "ten_sv", "ten_db", "ten_dbo", "ip", "url", "ma_tk", "nhang", "kvuc", "ma_ct",
                /*20*/"pas_di", "pas_den", "tt_hd","loai","vp","ngay_bd","ngay_kt" }, "SSSSSUUSSSSSSSSSSSSSSSSSNN", "IIIIIIIIIIIIIIIIIIIIIIIIII",
                    new object[] { vsd_nsd.nsd, vsd_nsd.pas, "N" , ma, cap, ten, dchi, ma_thue, g_doc, ktt, ten_sv, ten_db, ten_dbo, ip, url, ma_tk,
                    nhang,kvuc,ma_ct,pas_di,pas_den,tt_hd,loai,vp,ngay_bd,ngay_kt});
                // The inner finally clears the command's parameters whether or not the execute
                // throws, and the outer finally then closes the connection, so a failure still
                // reaches the caller with the connection closed.
                try
                {
                    vcmd.ExecuteNonQuery();
                }
                finally { vcmd.Parameters.Clear(); }
            }
            finally { vcnn.Close(); }
        }

        public static void P_XOA(string ma)
        {
            se.se_nsd vsd_nsd = se.Fse_KTRA();
            SqlConnection vcnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand vcmd = dbsql.Fcmd_KHTAO("PHT_MA_DVI_X", vcnn);
                // Delete uses its own routine PHT_MA_DVI_X but still passes the flag "X" alongside
                // the code.
                dbsql.P_THEM_PAR(ref vcmd, new string[] { "nsd", "pas", "nx", "ma" }, "SSSS", "IIII", new object[] { vsd_nsd.nsd, vsd_nsd.pas, "X", ma });
                try
                {
                    vcmd.ExecuteNonQuery();
                }
                finally { vcmd.Parameters.Clear(); }
            }
            finally { vcnn.Close(); }
        }
        public static DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE("PHT_MA_DVI_XEM");
        }

        public static DataTable Fdt_LKE_DVI_BT()
        {
            return dbsql.Fdt_LKE("PHT_MA_DVI_BUUTA_XEM");
        }

        /// <summary>
        /// Re-reads the whole PHT_MA_DVI_XEM list on each call and returns the row Fi_TIM_ROW finds
        /// for this ma, or null when it reports a negative index.
        /// </summary>
        public static DataRow P_TIM(string ma)
        {
            DataTable vdt_dm = Fdt_LKE();
            int vrow = bang.Fi_TIM_ROW(vdt_dm, new string[] { "ma" }, new object[] { ma });
            if (vrow >= 0) return vdt_dm.Rows[vrow];
            return null;
        }
    }
    class Cht_ma_phong
    {
        public static void P_NHAP(string b_ma, string b_ma_ct, string b_ten)
        {
            // Insert and delete share PBP_MA_PHONG_NH; only the leading flag, "N" here and "X" in
            // P_XOA, tells them apart.
            dbsql.P_GOIHAM(new object[] { "N", b_ma, b_ma_ct, b_ten }, "PBP_MA_PHONG_NH");
        }

        public static void P_XOA(string b_ma)
        {
            // Empty strings fill the ma_ct and ten slots so the value array keeps the same four
            // positions as an insert.
            dbsql.P_GOIHAM(new object[] { "X", b_ma, "", "" }, "PBP_MA_PHONG_NH");
        }
        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_PHONG_XEM");
        }

        public static DataRow P_TIM(string b_ma)
        {
            DataTable vdt_dm = P_LKE();
            int vrow = bang.Fi_TIM_ROW(vdt_dm, "ma", b_ma);
            if (vrow >= 0) return vdt_dm.Rows[vrow];
            return null;
        }
    }
    class ht_ma_cb
    {
        public static void P_NHAP(string b_ma, string b_ten, double b_so_cmt, string b_phong, string b_cv)
        {
            // The double b_so_cmt is passed through chuyen.SO_CSO with 0 before sending; the other
            // values go as given, after the "N" flag.
            dbsql.P_GOIHAM(new object[] { "N", b_ma, b_ten, chuyen.SO_CSO(b_so_cmt, 0), b_phong, b_cv }, "PHT_MA_CB_NH");
        }

        public static void P_XOA(string b_ma)
        {
            // Placeholders "" and 0 keep the six-slot layout of P_NHAP, with 0 in the slot that
            // carries b_so_cmt on insert.
            dbsql.P_GOIHAM(new object[] { "X", b_ma, "", 0, "", "" }, "PHT_MA_CB_NH");
        }
        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PHT_MA_CB_XEM");
        }

        public static DataRow P_TIM(string b_ma)
        {
            DataTable vdt_dm = P_LKE();
            int vrow = bang.Fi_TIM_ROW(vdt_dm, "ma", b_ma);
            if (vrow >= 0) return vdt_dm.Rows[vrow];
            return null;
        }
    }
    class Cht_ma_nsd
    {
        /// <summary>
        /// Unlike the other inserts, the caller supplies the nx flag, and the session's ma_dvi
        /// leads the parameters; nv goes last with type code "X".
        /// </summary>
        public static void P_NHAP(string nx, string b_ma, string b_ten, string b_pas, string b_phong, System.Data.SqlTypes.SqlXml nv)
        {
            se.se_nsd vsd_nsd = se.Fse_KTRA();
            SqlConnection vcnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand vcmd = dbsql.Fcmd_KHTAO("PBP_HT_MA_NSD_NX", vcnn);
                dbsql.P_THEM_PAR(ref vcmd, new string[] { "ma_dvi", "nsd", "pas", "nx", "ma", "ten", "pas1", "phong", "nv" }, 
                                                      "SSSSSUSSX", "IIIIIIIII", new object[] { vsd_nsd.ma_dvi, vsd_nsd.nsd, vsd_nsd.pas, nx, b_ma, b_ten, b_pas, b_phong, nv });
                try
                {
                    vcmd.ExecuteNonQuery();
                }
                finally { vcmd.Parameters.Clear(); }
            }
            finally { vcnn.Close(); }
        }

        public static void P_XOA(string b_ma)
        {
            se.se_nsd vsd_nsd = se.Fse_KTRA();
            SqlConnection vcnn = dbsql.Fcn_KNOI();
            try
            {
                // Deletion goes to pht_ma_nsd_NH with flag "X", a different routine from the
                // PBP_HT_MA_NSD_NX used by P_NHAP.
                SqlCommand vcmd = dbsql.Fcmd_KHTAO("pht_ma_nsd_NH", vcnn);
                dbsql.P_THEM_PAR(ref vcmd, new string[] { "ma_dvi", "nsd", "pas", "nx", "ma" }, "SSSSS", "IIIII", 
                    new object[] { vsd_nsd.ma_dvi, vsd_nsd.nsd, vsd_nsd.pas, "X", b_ma });
                try
                {
                    vcmd.ExecuteNonQuery();
                }
                finally { vcmd.Parameters.Clear(); }
            }
            finally { vcnn.Close(); }
        }
        public static DataTable Fdt_LKE()
        {
            DataTable result;
            se.se_nsd vsd_nsd = se.Fse_KTRA();
            SqlConnection vcnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand vcmd = dbsql.Fcmd_KHTAO("pht_ma_nsd_XEM", vcnn);
                // An empty ma is sent alongside the session's ma_dvi, and only the first table of
                // the returned set is kept.
                dbsql.P_THEM_PAR(ref vcmd, new string[] { "ma_dvi", "ma" }, "SS", "II", new object[] { vsd_nsd.ma_dvi, "" });
                try
                {
                    // result is only assigned here; if F_TRA_DS throws, the exception leaves
                    // through both finally blocks and the return is never reached.
                    result = dbsql.F_TRA_DS(vcmd).Tables[0];
                    bang.P_TENCOL_LOW(ref result);
                }
                finally { vcmd.Parameters.Clear(); }
            }
            finally { vcnn.Close(); }
            return result;
        }
        public static DataTable Fdt_LKE_NV(string ma)
        {
            DataTable result;
            se.se_nsd vsd_nsd = se.Fse_KTRA();
            SqlConnection vcnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand vcmd = dbsql.Fcmd_KHTAO("pht_ma_nsd_nv_XEM", vcnn);
                // Same steps as Fdt_LKE, but the caller's ma is sent and the routine is
                // pht_ma_nsd_nv_XEM.
                dbsql.P_THEM_PAR(ref vcmd, new string[] { "ma_dvi", "ma" }, "SS", "II", new object[] { vsd_nsd.ma_dvi, ma });
                try
                {
                    result = dbsql.F_TRA_DS(vcmd).Tables[0];
                    bang.P_TENCOL_LOW(ref result);
                }
                finally { vcmd.Parameters.Clear(); }
            }
            finally { vcnn.Close(); }
            return result;
        }

        /// <summary>
        /// Searches the list returned by Cht_ma_phong.P_LKE; b_ma names the column to match and
        /// b_gtri the value, and null comes back when no row matches.
        /// </summary>
        public static DataRow Fdr_TIM(string b_ma, string b_gtri)
        {
            DataTable vdt_dm = Cht_ma_phong.P_LKE();
            int vrow = bang.Fi_TIM_ROW(vdt_dm, b_ma, b_gtri);
            if (vrow >= 0) return vdt_dm.Rows[vrow];
            return null;
        }
    }
}
