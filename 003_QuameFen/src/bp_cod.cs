using System.Data.SqlClient;
using System.Data.OleDb;
using Cthuvien;

/// <summary>
/// Những hàm sử dụng chung để tính cước
/// </summary>
public class bp_cod
{
    /// <summary>
    /// Tính dịch vụ [Thu hộ,phát hàng cod]
    /// </summary>
    /// <param name="nv">Mã nghiệp vụ</param>
    /// <param name="b_ngay">Ngày tác dụng của dịc vụ cộng - trừ</param>
    /// <param name="ptien">Phương thức tính theo tiền</param>
    /// <param name="b_cuoc">Kết quả tiền cước trả về</param>
    /// <param name="toithieu">Kết quả trả về</param>
    public static void PBP_GD_COD_CUOC(string nv, string b_ngay, string ptien,ref double b_cuoc,ref double toithieu)
    {
        // lấy thông tin người sử dụng, sử dụng thông qua cthuvien
        se.se_nsd nsd = se.Fse_KTRA();
        SqlConnection sqlcn = dbsql.Fcn_KNOI();
        try
        {

            SqlCommand sqlcm = dbsql.Fcmd_KHTAO("PBP_GD_COD_CUOC", sqlcn);
            dbsql.P_THEM_PAR(ref sqlcm,
                new string[] { "ma_dvi", "nsd", "pas", "nv", "ngay_ad", "ptien", "cuoc", "toithieu"}, "SSSSNSFF",
                "IIIIIIOO", new object[] { nsd.ma_dvi,nsd.nsd,nsd.pas,nv, chuyen.OBJ_N(chuyen.CNG_SO(b_ngay)), ptien, 0, 0 });
            try
            {
                sqlcm.ExecuteNonQuery();
                b_cuoc = chuyen.OBJ_N(sqlcm.Parameters["cuoc"].Value.ToString());
                toithieu = chuyen.OBJ_N(sqlcm.Parameters["toithieu"].Value.ToString());
            }
            finally
            {
                // xóa những tham số
                sqlcm.Parameters.Clear();
            }
        }
        finally { sqlcn.Close(); 
        }
    }

    /// <summary>
    /// Tính vụ thu tiền hàng
    /// </summary>
    /// <param name="b_ngay">Ngày áp dụng</param>
    /// <param name="b_tien">Tiền hàng</param>
    /// <returns>Phí tính về kết quả</returns>
    public static string PBP_GD_TCT_CUOC(string b_ngay, double b_tien)
    {
        // lấy thông tin người sử dụng, sử dụng thông qua cthuvien
        se.se_nsd nsd = se.Fse_KTRA();
        SqlConnection sqlcn = dbsql.Fcn_KNOI();
        try
        {
            SqlCommand sqlcm = dbsql.Fcmd_KHTAO("PBP_GD_TCT_CUOC", sqlcn);
            dbsql.P_THEM_PAR(ref sqlcm,
                new string[] { "ma_dvi", "nsd", "pas", "ngay_adung", "tien", "cuoc" }, "SSSNNF",
                "IIIIIO", new object[] { nsd.ma_dvi, nsd.nsd, nsd.pas, chuyen.OBJ_N(chuyen.CNG_SO(b_ngay)), b_tien, 0 });
            try
            {
                sqlcm.ExecuteNonQuery();
                return chuyen.OBJ_S(sqlcm.Parameters["cuoc"].Value.ToString());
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
    }
}
