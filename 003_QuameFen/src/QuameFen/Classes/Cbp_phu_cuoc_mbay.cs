/*
 * Maintains rows keyed by ngay_adung and ma, each saved together with a table of child rows sent
 * as XML. Reads come in three forms: a plain list, a list with the date column converted that
 * P_TIM searches, and a per-code list. The per-code list is fetched on a hand-built connection
 * that sends the session's ma_dvi, nsd and pas.
 */
using System;
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_phu_cuoc_mbay
    {
        public static void P_NHAP(string ngay_adung, string ma, double kluong_cong, string kluong_loai, double cuoc, DataTable b_dt_bc)
        {
            // b_dt_bc is converted to SqlXml, so the child rows reach the procedure in the same
            // call as the header values.
            System.Data.SqlTypes.SqlXml b_xml = dbsql.Fxml_XML(b_dt_bc);
            dbsql.P_GOIHAM(new object[] { "N", ngay_adung, ma, chuyen.SO_CSO(kluong_cong,0), kluong_loai, chuyen.SO_CSO(cuoc,0), b_xml }, "PBP_MA_PHU_CUOC_MB_NH");    
        }

        public static void P_XOA(string ngay_adung, string ma)
        {
            // Delete passes zeros in the numeric slots and empty strings elsewhere, including the
            // XML slot.
            dbsql.P_GOIHAM(new object[] { "X", ngay_adung, ma, 0, "", 0,"" }, "PBP_MA_PHU_CUOC_MB_NH");
        }

        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_PHU_CUOC_MB_XEM");
        }

        public static DataTable P_LKE_SP(string b_ma)
        {
            // dt starts as null so it is definitely assigned at the return. If F_TRA_DS throws,
            // the exception leaves the method after both finally blocks run.
            DataTable dt = null;
            se.se_nsd rnsd = se.Fse_KTRA();
            System.Data.SqlClient.SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_PHUCUOC_SP_XEM", cnn);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas","ma" }, "SSSS", "IIII", new Object[] { rnsd.ma_dvi, rnsd.nsd, rnsd.pas, b_ma });
                try
                {
                    dt = dbsql.F_TRA_DS(cmd).Tables[0];
                    bang.P_TENCOL_LOW(ref dt);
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
            return dt;
        }
        public static DataTable Fdt_LKE()
        {
            // Unlike P_LKE, this uses the two-argument Fdt_LKE with an empty first argument. It
            // also converts ngay_adung with bang.P_SO_CNG, which P_TIM needs for its date
            // comparison.
            DataTable dt = dbsql.Fdt_LKE("", "PBP_MA_PHU_CUOC_MB_XEM");
            bang.P_SO_CNG(ref dt, "ngay_adung");
            return dt;
        }

        public static DataRow P_TIM(string ngay_adung, string ma)
        {
            DataTable dt = Fdt_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, new string[] { "ngay_adung", "ma" }, new object[] { ngay_adung, ma });
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }

    }
}
