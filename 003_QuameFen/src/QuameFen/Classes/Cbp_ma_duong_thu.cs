/*
 * Maintains route records keyed by ma and pt_ma, each carrying a table that is sent to the
 * database as XML. Writes go positionally through PBP_MA_DUONG_THU_NH. Reads use
 * PBP_MA_DUONG_THU_XEM, whose result holds the list in its first table and, for a given key, the
 * linked rows in its second. P_TIM checks the key against the full list first and only then
 * fetches the linked rows, returning both together. PBP_KT_BUU_CUC is a separate check that hands
 * back a code and a name through ref arguments.
 */
using System.Data;
using System.Data.SqlClient;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_duong_thu
    {
        public static void P_NHAP(string b_ma, string pt_ma, string b_ten, double gio_qua , double tan_suat, string loai, DataTable b_dt_bc)
        {
            // b_dt_bc is serialized by dbsql.Fxml_XML into the last slot.
            dbsql.P_GOIHAM(new object[] { "N", b_ma,pt_ma, b_ten, chuyen.SO_CSO(gio_qua), chuyen.SO_CSO(tan_suat) , loai,dbsql.Fxml_XML(b_dt_bc) }, "PBP_MA_DUONG_THU_NH");
        }
        public static void P_XOA(string b_ma)
        {
            DataTable dt = new DataTable();
            // Even a delete fills the last slot with an XML value, so an empty DataTable is
            // serialized for it.
            dbsql.P_GOIHAM(new object[] { "X", b_ma, "", "",0,0,"",dbsql.Fxml_XML( dt) }, "PBP_MA_DUONG_THU_NH");
        }
        public static DataTable P_LKE(string b_ma)
        {
            return dbsql.Fdt_LKE((object)"", "PBP_MA_DUONG_THU_XEM");
        }

        public static DataTable P_LKE(string b_ma, string pt_ma)
        {
            object [] obj = { b_ma, pt_ma };
            return dbsql.Fdt_LKE(obj, "PBP_MA_DUONG_THU_XEM");
        }
        public static object[] P_TIM(string b_ma ,string pt_ma)
        {
            // Empty ma and pt_ma are sent, and the row search runs on Tables[0] of that result.
            DataTable dt_lke = PBP_MA_DUONG_THU_XEM("","").Tables[0];
            int i_tim = bang.Fi_TIM_ROW(dt_lke, new string[] { "ma", "pt_ma" }, new string[] { b_ma, pt_ma });
            if (i_tim >= 0)
            {
                // A second call with the exact key fetches the linked rows, taken from Tables[1].
                DataTable dt_bc = PBP_MA_DUONG_THU_XEM(b_ma, pt_ma).Tables[1];
                // Callers get an object array with the DataRow at index 0 and the DataTable at
                // index 1, or null when the key is absent. They must cast each element.
                return new object[] { dt_lke.Rows[i_tim], dt_bc } ;
            }
            else 
                return null;

        }

        public static DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_DUONG_THU_XEM");
        }
        public static DataSet PBP_MA_DUONG_THU_XEM(string ma, string pt_ma)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_DUONG_THU_XEM", cnn);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ma" ,"pt_ma" }, "SSSSS", "IIIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, ma ,pt_ma});
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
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
            return ds;
        }
        public static void PBP_KT_BUU_CUC(string loai, string ma_bc, ref int kt, ref string  ten)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_KT_BUU_CUC", cnn);
                // The two names marked O in the direction string, kt and ten, are the ones read
                // back; 0 and "" are only their starting values.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "loai", "ma_bc", "kt","ten" }, "SSSSSIS", "IIIIIOO", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, loai, ma_bc, 0,"" });
                try
                {
                    cmd.ExecuteNonQuery();
                    // These are read inside the try because the finally clears the parameters. If
                    // the call throws, the caller's kt and ten keep their old values.
                    kt = chuyen.OBJ_I(cmd.Parameters["kt"].Value);
                    ten = chuyen.OBJ_S(cmd.Parameters["ten"].Value);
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

    }
}
