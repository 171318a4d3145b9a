using System.Data;
using System.Data.SqlClient;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_cuoc_qt_chinh
    {
        /// <summary>
        /// Saves one international rate row through Pbp_ma_cuoc_qt_chinh_nh with action flag "N".
        /// The chosen regions travel as XML in the same call.
        /// </summary>
        public static void P_NHAP(string ngay_adung, string pt_ma, string ma_loai, string ma, double tren, double den, double cuoc, string ghichu, double kluong_cong, string kluong_loai, DataTable dt_vung)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("Pbp_ma_cuoc_qt_chinh_nh", cnn);
                string[] s_ct = { "ma_dvi", "nsd", "pas", "nx", "ngay_adung", "pt_ma", "ma_loai", "ma", "tren", "den", "cuoc", "ghichu", "kluong_cong", "kluong_loai", "vung" };
                string s_ld = "SSSSSSSSNNNUNSX";
                string s_st = "IIIIIIIIIIIIIII";
                object[] ob = { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, "N", ngay_adung, pt_ma, ma_loai, ma, chuyen.SO_CSO(tren), chuyen.SO_CSO(den), chuyen.SO_CSO(cuoc), ghichu, chuyen.SO_CSO(kluong_cong), kluong_loai, dbsql.Fxml_XML(dt_vung) };
                dbsql.P_THEM_PAR(ref cmd, s_ct, s_ld, s_st, ob);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Deletes through the same procedure as the save, with flag "X"; the key is date,
        /// transport mode, product type and code.
        /// </summary>
        public static void P_XOA(string ngay_adung, string pt_ma, string ma_loai, string ma)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("Pbp_ma_cuoc_qt_chinh_nh", cnn);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "nx", "ngay_adung", "pt_ma", "ma_loai", "ma" }, "SSSSSSSS", "IIIIIIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, "X", ngay_adung, pt_ma, ma_loai, ma });
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Lists the rates of one transport mode (all when pt_ma is empty), with lowercase column
        /// names and the date column converted for matching.
        /// </summary>
        public static DataTable Fdt_LKE(string pt_ma)
        {
            DataTable dt_bg = F_XEM("Pbp_ma_cuoc_qt_chinh_xem", "pt_ma", pt_ma);
            bang.P_SO_CNG(ref dt_bg, "ngay_adung");
            return dt_bg;
        }
        /// <summary>
        /// Lists the regions a rate code already has.
        /// </summary>
        public static DataTable P_LKE_VUNG(string ma)
        {
            return F_XEM("Pbp_ma_cuoc_qt_chinh_vung_xem", "ma", ma);
        }
        /// <summary>
        /// Searches the list of the given transport mode in memory; null when no row matches all
        /// four keys.
        /// </summary>
        public static DataRow P_TIM(string ngay_adung, string ma_loai, string pt_ma, string ma)
        {
            DataTable dt_lke = Fdt_LKE(pt_ma);
            int i_tim = bang.Fi_TIM_ROW(dt_lke, new string[] { "ngay_adung", "ma_loai", "pt_ma", "ma" }, new string[] { ngay_adung, ma_loai, pt_ma, ma });
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }
        private static DataTable F_XEM(string b_ham, string b_ten, string b_gtri)
        {
            DataTable dt_bg;
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO(b_ham, cnn);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", b_ten }, "SSSS", "IIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, b_gtri });
                try
                {
                    dt_bg = dbsql.F_TRA_DS(cmd).Tables[0];
                    bang.P_TENCOL_LOW(ref dt_bg);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
            finally
            {
                cnn.Close();
            }
            return dt_bg;
        }
    }
}
