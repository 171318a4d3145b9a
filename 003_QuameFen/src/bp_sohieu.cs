using System.Data.SqlClient;
using System.Data.OleDb;
using Cthuvien;

public class bp_sohieu
{
    /// <summary>
    /// Tự động phát sinh số hiệu mới
    /// </summary>
    /// <returns>Số hiệu mới</returns>
    public static string P_SO_HIEU()
    {
        string so_hieu = "";
        // lấy thông tin người sử dụng, sử dụng thông qua cthuvien
        se.se_nsd nsd = se.Fse_KTRA();
        SqlConnection sqlcn = dbsql.Fcn_KNOI();
        try
        {

            SqlCommand sqlcm = dbsql.Fcmd_KHTAO("PHT_ID_SO_HIEU_MOI", sqlcn);
            dbsql.P_THEM_PAR(ref sqlcm,
                new string[] { "ma_dvi", "nsd", "pas", "so_id"}, "SSSS",
                "IIIO", new object[] { nsd.ma_dvi, nsd.nsd, nsd.pas, "" });
            try
            {
                sqlcm.ExecuteNonQuery();
                so_hieu = chuyen.OBJ_S(sqlcm.Parameters["so_id"].Value);
            }
            finally
            {
                // xóa những tham số
                sqlcm.Parameters.Clear();
            }
        }
        finally
        { sqlcn.Close();
        }
        return so_hieu;
    }

    /// <summary>
    /// kiểm tra số hiệu 
    /// </summary>
    /// <returns>Số hiệu nếu trùng</returns>
    public static string P_SO_HIEU_KT(string b_sh)
    {
        string so_hieu = "";
        // lấy thông tin người sử dụng, sử dụng thông qua cthuvien
        se.se_nsd nsd = se.Fse_KTRA();
        SqlConnection sqlcn = dbsql.Fcn_KNOI();
        try
        {

            SqlCommand sqlcm = dbsql.Fcmd_KHTAO("PHT_ID_SO_HIEU_KT", sqlcn);
            dbsql.P_THEM_PAR(ref sqlcm,
                new string[] { "ma_dvi", "nsd", "pas", "so_hieu" }, "SSSS",
                "IIIO", new object[] { nsd.ma_dvi, nsd.nsd, nsd.pas, b_sh });
            try
            {
                sqlcm.ExecuteNonQuery();
                so_hieu = chuyen.OBJ_S(sqlcm.Parameters["so_hieu"].Value);
            }
            finally
            {
                // xóa những tham số
                sqlcm.Parameters.Clear();
            }
        }
        finally
        { sqlcn.Close();
        }
        return so_hieu;
    }
}
