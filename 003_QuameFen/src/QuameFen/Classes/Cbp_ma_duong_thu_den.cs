/*
 * Keeps incoming route rows keyed by pt_ma and ma through PBP_MA_DUONG_THU_DEN_NH, with "N" to
 * write and "X" to delete. It lists them through PBP_MA_DUONG_THU_DEN_XEM, given a pt_ma value.
 * P_TIM lists with an empty pt_ma and searches both key columns in memory.
 */
using System.Data;
using System.Data.SqlClient;
using Cthuvien;


namespace QuameFen.Classes
{
    class Cbp_ma_duong_thu_den
    {
        public static void P_NHAP(string pt_ma, string ma, string ten, int gio_nhan, int tan_suat,string ghichu)
        {
            // gio_nhan and tan_suat are ints here and pass through chuyen.SO_CSO.
            dbsql.P_GOIHAM(new object[] { "N", pt_ma, ma, ten, chuyen.SO_CSO(gio_nhan), chuyen.SO_CSO(tan_suat), ghichu}, "PBP_MA_DUONG_THU_DEN_NH");
        }

        public static void P_XOA(string pt_ma, string ma  )
        {

            dbsql.P_GOIHAM(new object[] { "X",pt_ma, ma,"",0,0,"" }, "PBP_MA_DUONG_THU_DEN_NH");

        }

        public static DataTable Fdt_LKE(string ma_ptien)
        {
            DataTable dt_bg;
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_DUONG_THU_DEN_XEM", cnn);

                // ma_ptien is bound to the parameter named pt_ma.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "pt_ma" }, "SSSS", "IIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas , ma_ptien });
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
        public static DataRow P_TIM(string pt_ma , string b_ma)
        {
            // P_TIM passes an empty pt_ma and then matches pt_ma itself, along with ma, in memory.
            DataTable dt_lke = Fdt_LKE("");
            int i_tim = bang.Fi_TIM_ROW(dt_lke, new string[] { "pt_ma", "ma" }, new string[] { pt_ma, b_ma });
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;

        }

    }

}
