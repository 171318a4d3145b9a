/*
 * Saves a record under ma and ten together with two tables, each turned into SqlXml before the
 * positional call to PBP_MA_DUONGTHU_BUUTA_NH. Reads go through two list procedures:
 * PBP_MA_DUONGTHU_BUUTA_XEM for the records and PBP_MA_DUONGTHU_BUUCUC_XEM for rows tied to one
 * ma. P_TIM searches the list from Fdt_LKE by ma. PBP_MA_DUONGTHU_BUUTA_XEM returns the whole
 * DataSet for callers that need more than the first table.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_duongthu_buuta
    {
        public static void P_NHAP(string ma, string ten, DataTable b_dt_bc,DataTable b_dt_bt )
        {
            
            // Both tables are converted before the call, so the object array holds SqlXml values
            // in its fourth and fifth slots.
            SqlXml dt_bc = dbsql.Fxml_XML(b_dt_bc);
            SqlXml dt_bt = dbsql.Fxml_XML(b_dt_bt);

            dbsql.P_GOIHAM(new object[] { "N", ma, ten, dt_bc, dt_bt }, "PBP_MA_DUONGTHU_BUUTA_NH");
        }
        public static void P_XOA(string ma)
        {
            dbsql.P_GOIHAM(new object[] { "X", ma, "","" }, "PBP_MA_DUONGTHU_BUUTA_NH");
        }
        public static void P_XOA_BC(string ten_bc)
        {
            // ten_bc goes in the second slot, the one P_XOA fills with ma.
            dbsql.P_GOIHAM(new object[] { "X",ten_bc , "","","" }, "PBP_MA_DUONGTHU_BUUTA_NH");
        }
      
        
        public static DataTable P_LKE_BUUTA(string b_ma)
        {
            // Passes b_ma as the single query argument.
            return dbsql.Fdt_LKE((object)b_ma, "PBP_MA_DUONGTHU_BUUTA_XEM");
        }

        public static DataTable P_LKE_BUUCUC(string b_ma)
        {
            // Starts as null and is replaced only once F_TRA_DS returns; an exception propagates
            // after both finally blocks run.
            DataTable dt_bg = null;
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_DUONGTHU_BUUCUC_XEM", cnn);

                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ma" }, "SSSS", "IIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas , b_ma });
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
        public static DataTable Fdt_LKE(string b_ma )
        {
            // The query argument is an empty string whatever b_ma is; P_TIM then picks the row by
            // ma.
            return dbsql.Fdt_LKE((object)"", "PBP_MA_DUONGTHU_BUUTA_XEM");
        }

        public static DataRow P_TIM(string b_ma)
        {
            DataTable dt_lke = Fdt_LKE(b_ma);
            int i_tim = bang.Fi_TIM_ROW(dt_lke, "ma", b_ma);
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }

        /// <summary>
        /// Unlike the list methods, this returns every table of the result, with no column-name
        /// processing.
        /// </summary>
        public static DataSet PBP_MA_DUONGTHU_BUUTA_XEM(string ma)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_DUONGTHU_BUUTA_XEM", cnn);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ma" }, "SSSS", "IIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, ma });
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
    }
}
