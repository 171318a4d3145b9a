/*
 * Maintains login accounts and their per-business rights, and signs users in. P_XOA and P_NH work
 * on ht_ma_nsd and ht_ma_nsd_nv through a ckenh channel: each opens it, checks who created the
 * target code, deletes or rewrites rows between BTRAN and KTRAN, and closes it in finally. The
 * login methods check a code and password against the database and, on success, build a se_nsd and
 * store it in the static se.nsd. Later calls such as P_NSD_NV_KT read se.nsd, so a login must come
 * first. P_NSD, P_NSD_TT, P_MA_DVI and P_NSD_NV are lookups that return rows from stored
 * procedures.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Cthuvien;
using static Cthuvien.se;
using static Cthuvien.kenh;
using System.Text.RegularExpressions;

/// <summary>
/// Kiểm tra,nhập nhật, hủy người sử dụng đăng nhập vào phần mềm
/// </summary>
public class c_htmansd
{
	/// <summary>
	/// Hủy một mã người sử dụng
	/// Nếu không phải là người sử dụng
	/// hoặc không xóa mã do người khác tạo
	/// </summary>
	/// <param name="b_ma">Mã cần hủy </param>
    public static void P_XOA(string b_ma)
    {
        // An empty code is ignored before any connection is opened.
        if (b_ma == "") return;
        se_nsd nsd = se.Fse_KTRA("ND", "3");
        ckenh kn = new ckenh();
        kn.dns = nsd.dns;
        kn.MO();
        try
        {
            // A user may delete their own code only when the count query on ht_ma_nsd returns 0;
            // otherwise the message says this code must be deleted last.
            if (nsd.nsd == b_ma)
            {
                int i = chuyen.OBJ_I(dbxly.Fobj_LKE(kn, "ht_ma_nsd", 1, "count(*)", ""));
                if (i != 0)
                    throw new Exception("loi:Mã " + b_ma + " phải xóa cuối cùng:loi");
            }
            else
            {
                // For another code, the nsd column, which holds the creator, is read; a code with
                // no row returns silently, and one created by someone else is refused.
                object o = dbxly.Fobj_LKE(kn, "ht_ma_nsd", 1, "nsd", "ma=", b_ma, "");
                if (o == null)
                    return;
                if (nsd.nsd != chuyen.OBJ_S(o))
                    throw new Exception("loi:Không xóa mã người khác tạo:loi");
            }
            // Rights rows in ht_ma_nsd_nv are deleted before the user row. An exception is not
            // rethrown but stored in kn.loi, and KTRAN runs in both cases, so how the transaction
            // ends depends on how KTRAN treats loi.
            kn.BTRAN();
            try
            {
                dbxly.P_XOA(kn, "ht_ma_nsd_nv","ma=", b_ma);
                dbxly.P_XOA(kn, "ht_ma_nsd","ma=", b_ma);
            }
            catch (Exception ex)
            {
                kn.loi = ex.ToString();
            }
            kn.KTRAN();
        }
        finally
        {
            // The channel is closed even when a check above throws.
            kn.DONG();
        }
    }
    /// <summary>
    /// Cập nhật tên nhóm chương trình,nhóm nghiệp vụ cho nsd
    /// </summary>
    /// <param name="b_dt">Thông tin người sử dụng và quyền theo nghiệp vụ</param>
    public static void P_NH(DataTable b_dt)
    {
        // b_dt is expected to hold one row: the user's fields plus one column per business code,
        // such as KT or VT, whose value is the requested rights level.
        string b_ma = chuyen.OBJ_S(b_dt.Rows[0]["ma"]);
        string ma_nsd_do = "";
        se_nsd nsdht = se.Fse_KTRA("ND", "3");
        int c, i;
        ckenh kn = new ckenh();
        string s_tc = "", v_tc;
        kn.dns = nsdht.dns;
        kn.MO();
        try
        {
            // Start-up rule: with no rows at all in ht_ma_nsd, the saved code gets level 3 for HT;
            // when the second count returns 0, it gets 2. In both cases every other listed
            // business gets 3.
            i = chuyen.OBJ_I(dbxly.Fobj_LKE(kn, 1, "select count(*) from ht_ma_nsd"));
            if (i == 0)
                s_tc = "3";
            else
            {
                i = chuyen.OBJ_I(dbxly.Fobj_LKE(kn, "ht_ma_nsd", 1, "count(*)", ""));
                if (i == 0)
                    s_tc = "2";
                else
                {
                    // For an existing code, a blank creator means only that code itself may change
                    // it, and a set creator must be the current user; a code not yet in the table
                    // counts as created by the current user.
                    object a = lenh.Fobj_TEN("ht_ma_nsd", "nsd", "ma=", b_ma) ;
                    if (a != null)
                    {
                        ma_nsd_do = chuyen.OBJ_S(a);
                        if (ma_nsd_do == "" && b_ma != nsdht.nsd ||
                            ma_nsd_do != "" && ma_nsd_do != nsdht.nsd)
                            throw new Exception("loi:Không thay đổi mã do người khác khai báo:loi");
                    }
                    else ma_nsd_do = nsdht.nsd;
                }
            }
            DataTable b;
            if (s_tc != "")
            {
                // The row added before the columns exist receives HT and s_tc through
                // bang.P_THEM_COL, and the nine other codes follow with level 3.
                b = new DataTable();
                b.Rows.Add(b.NewRow());
                bang.P_THEM_COL(ref b, new string[] { "nv", "tc" }, new object[] { "HT", s_tc });
                foreach (string nv in new string[] { "ND", "KT", "VT", "XD", "CN", "TT", "TV", "TS", "NB" })
                    b.Rows.Add(new object[] { nv, "3" });
            }
            else
            {            
                // Otherwise the granted rights start from the current user's own nv,tc rows,
                // walked from the end so RemoveAt does not shift rows not yet visited.
                b = (DataTable)dbxly.Fobj_LKE(kn, "ht_ma_nsd_nv", 3, "nv,tc", "ma=", nsdht.nsd, "");
                c = b.Rows.Count - 1;
                for (int j = c; j > -1; j--)
                {
                    DataRow r = b.Rows[j];
                    i = bang.Fi_TIM_COL(b_dt, chuyen.OBJ_S(r["nv"])); 
                    // A business the input has no column for, or leaves blank, is dropped; since
                    // the list started from the current user's rows, the saved user cannot get a
                    // business the current user lacks.
                    if (i < 0) b.Rows.RemoveAt(j);
                    else
                    {
                        s_tc = chuyen.OBJ_S(b_dt.Rows[0][i]);
                        if (s_tc == "") b.Rows.RemoveAt(j);
                        else
                        {
                            v_tc = chuyen.OBJ_S(r["tc"]);
                            // A requested level replaces the row's level only when the current
                            // user holds 3; otherwise the current user's level is kept. For
                            // example, current KT=3 with input 1 saves 1, and current KT=2 with
                            // input 3 saves 2.
                            if (v_tc == "3" && v_tc != s_tc) b.Rows[j]["tc"] = s_tc;
                        }
                    }
                }
            }

            kn.BTRAN();
            try
            {                
                // Saving deletes both the rights rows and the user row for b_ma before inserting,
                // so new and existing codes take the same path.
                dbxly.P_XOA(kn, "ht_ma_nsd_nv", "ma=", b_ma);
                dbxly.P_XOA(kn, "ht_ma_nsd", "ma=", b_ma);
                c = b_dt.Columns.Count - 1;
                // The rights columns are removed from b_dt so only user fields go into ht_ma_nsd;
                // codes that b_dt lacks are skipped.
                foreach (string s in new object[] { "HT","ND","KT","VT", "XD", "CN", "TT", "TV", "TS", "NB" })
                {
                    i = bang.Fi_TIM_COL(b_dt, s);
                    if (i == -1) continue;
                    b_dt.Columns.RemoveAt(i);
                }
                dbxly.P_NH(kn, "ht_ma_nsd", b_dt);
                // Each rights row is stamped with the saved code in column ma before it is
                // inserted.
                bang.P_THEM_COL(ref b, "ma", b_ma);
                dbxly.P_NH(kn, "ht_ma_nsd_nv", b);
            }
            catch (Exception ex)
            {
                // As in P_XOA, an exception is recorded in kn.loi and KTRAN still runs.
                kn.loi = ex.ToString();
            }
            kn.KTRAN();
        }
        finally
        {
            kn.DONG();
        }
    }

    /// <summary>
    /// Được sửa người sử dụng hay không?
    /// </summary>
    /// <param name="b_nsd">Mã người sử dụng</param>
    public static bool Fb_QSUA(string b_nsd)
    {
        // Returns true for an empty code or one equal to the nsd field of a newly constructed
        // se_nsd; se.nsd is not read here.
        se_nsd s = new se_nsd();
        return b_nsd == "" || b_nsd == s.nsd;
    }
    public static void P_LOGIN_THUTUC(string b_nsd, string b_pas, string ngay_kt, string ca_kt, string b_dns)
    {
        SqlConnection conn = new SqlConnection();
        // Lấy chuỗi kết nối phụ thuộc vào tham số đã chọn
        DataRow dr = kenh.Fdr_TSO_KNOI(b_dns);
        // The connection row for b_dns supplies the unit code and the connection string kn_s.
        string ma_dvi = chuyen.OBJ_S(dr["ma_dvi"]);
        conn.ConnectionString = chuyen.OBJ_S(dr["kn_s"]);

        // Takes the text between Initial Catalog= and the next semicolon as ip; e.g. Data
        // Source=s;Initial Catalog=abc;User ID=u gives abc. The string must contain Initial
        // Catalog=, or ini_inti[1] is out of range.
        string[] ini_inti = Regex.Split(conn.ConnectionString, "Initial Catalog=");
        string[] kq = Regex.Split(ini_inti[1], ";");
        string ip = kq[0].Replace(";", "");

        // A session holding only the unit and ip is placed in se.nsd before the checks, and it
        // stays there if a check below throws.
        se_nsd nsd = new se_nsd();
        nsd.ma_dvi = ma_dvi;
        nsd.ip = ip;
        se.nsd = nsd;

        object[] ad = new object[] { ma_dvi, b_nsd, b_pas };
        string tc = "CPN_NSD_TEST";
        DataTable dt = dbsql.Fdt_LKE(ad, tc);
        // The first cell from CPN_NSD_TEST decides access: 0 refuses, and 2 gives a maintenance
        // message for unit 550 and a locked-subscription message for any other unit. Other values
        // continue.
        if (dt.Rows[0][0].ToString() == "0")
            throw new Exception("cấm xâm nhập");
        if (dt.Rows[0][0].ToString() == "2"&ma_dvi=="550")
            throw new Exception("Hệ thống đang xử lý sự cố. Đề nghị quay lại sau.");
        if (dt.Rows[0][0].ToString() == "2")
            throw new Exception("Thuê bao đang tạm khóa");

        try
        {
            // P_NSD_TT returns null on any error; table 0 must hold the user row and table 1 the
            // unit row.
            DataSet ds = P_NSD_TT(b_dns, ma_dvi, b_nsd);

            DataRow r = ds.Tables[0].Rows[0];
            DataRow rDvi = ds.Tables[1].Rows[0];
            if (r == null)
                throw new Exception("cấm xâm nhập");
            
            nsd.nsd = chuyen.OBJ_S(r["ma"]);
            nsd.pas = chuyen.OBJ_S(r["pas"]);
            nsd.ten = chuyen.OBJ_S(r["ten"]);
            nsd.ma_dvi = chuyen.OBJ_S(r["ma_dvi"]);
            nsd.kt = chuyen.OBJ_S(r["kt"]);
            nsd.gd = chuyen.OBJ_S(r["gd"]);
            nsd.ht = chuyen.OBJ_S(r["ht"]);
            nsd.bc = chuyen.OBJ_S(r["bc"]);
            nsd.ten_db = ip;
            nsd.ngay_kt = ngay_kt; nsd.ca_kt = ca_kt;

            if (rDvi == null)
                throw new Exception("cấm xâm nhập");
            
            nsd.dns = chuyen.OBJ_S(b_dns);
            nsd.nv = "!";

            // The DEMO source gets a placeholder name and address, while ma_thue and the other
            // unit fields are still read from rDvi.
            if (b_dns == "DEMO")
            {
                nsd.ten_dvi = "DEMO";
                nsd.dchi_dvi = "DEMO";

            }
            else
            {
                nsd.ten_dvi = chuyen.OBJ_S(rDvi["ten"]);
                nsd.dchi_dvi = chuyen.OBJ_S(rDvi["dchi"]);

            }
            nsd.ma_thue = chuyen.OBJ_S(rDvi["ma_thue"]);
            nsd.dbo = "";
            // The session keeps the password as typed, replacing the value read from the user row.
            nsd.pas = b_pas;
            nsd.pas_di = chuyen.OBJ_S(rDvi["pas_di"]);
            nsd.ma_ct = chuyen.OBJ_S(rDvi["ma_ct"]);
            nsd.url = chuyen.OBJ_S(rDvi["url"]);
            nsd.kvuc = chuyen.OBJ_S(rDvi["kvuc"]);
            nsd.ten_sv = chuyen.OBJ_S(rDvi["ten_sv"]);
            nsd.ten_db = chuyen.OBJ_S(rDvi["ten_db"]);
            nsd.ten_dbo = chuyen.OBJ_S(rDvi["ten_dbo"]);
            nsd.ip = ip;
            // tso is a quoted argument list of unit, user and password, e.g. 'D1','u1','p1'.
            nsd.tso = "'" + nsd.ma_dvi + "','" + b_nsd + "','" + b_pas + "'";
            se.nsd = nsd;
        }
        catch (Exception ex)
        {
            throw ex;
        }        
    }
    /// <summary>
    /// Calls CPN_NSD_XEM with the fixed leading arguments 001, 101 and 101, then the unit and code;
    /// any error, including an empty result, gives null.
    /// </summary>
    public static DataRow P_NSD(string b_dns, string b_ma_dvi, string b_ma)
    {
        DataTable tb;
        DataRow r = null;
        try
        {
            object[] ad = new object[]{
            "001" ,
            "101" ,
            "101" ,
            b_ma_dvi ,
            b_ma};
            string tc = "CPN_NSD_XEM";
            tb=dbsql.Fdt_LKE(ad, tc);
            r = tb.Rows[0];
        }
        catch { }
        return r;
    }
    /// <summary>
    /// Follows the pattern of P_NSD but passes the unit code first and calls CPN_NSD_XEM_TT;
    /// returns the whole DataSet, or null on any error.
    /// </summary>
    public static DataSet P_NSD_TT(string b_dns,string b_ma_dvi, string b_ma)
    {
        DataSet ds = null;
        DataRow r = null;
        try
        {
            object[] ad = new object[]{
            b_ma_dvi ,
            "101" ,
            "101" ,
            b_ma_dvi ,
            b_ma};
            string tc = "CPN_NSD_XEM_TT";
            ds = dbsql.Fds_LKE(ad, tc);
        }
        catch { }
        return ds;
    }
    /// <summary>
    /// Opens its own connection from kn_s for b_dns and runs PHT_MA_DVI_TT with the code ma;
    /// returns the first row, or null when the first table has no rows.
    /// </summary>
    public static DataRow P_MA_DVI(string b_dns, string b_nsd, string b_pas, string b_ma)
    { 
        DataTable tb;
        DataRow r = null;
        SqlConnection conn = new SqlConnection();
        // Lấy chuỗi kết nối phụ thuộc vào tham số đã chọn
        DataRow dr = kenh.Fdr_TSO_KNOI(b_dns);
        conn.ConnectionString = chuyen.OBJ_S(dr["kn_s"]);
        conn.Open();
        try
        {
            SqlCommand cmd = new SqlCommand();

            cmd.Connection = conn;

            dbsql.P_THEM_PAR(ref cmd,

                new string[] { "ma" }, "S",

                "I", new object[] { b_ma });

            cmd.CommandText = "PHT_MA_DVI_TT";

            cmd.CommandType = CommandType.StoredProcedure;

            try
            {

                tb = dbsql.F_TRA_DS(cmd).Tables[0];

                if (tb != null) if (tb.Rows.Count > 0) r = tb.Rows[0];

            }

            finally
            {

                cmd.Parameters.Clear();

            }
        }

        finally
        {

            conn.Close(); ;

        }
         
        
        return r;
    }
    /// <summary>
    /// Runs pht_ma_nsd_nv_XEM with the unit and user code on a connection of its own and returns
    /// its first table; parameters are cleared and the connection is closed whatever happens.
    /// </summary>
    public static DataTable P_NSD_NV(string b_dns, string b_ma_dvi, string b_nsd)
    {
        DataTable tb = null; 
        SqlConnection conn = new SqlConnection();
        // Lấy chuỗi kết nối phụ thuộc vào tham số đã chọn
        DataRow dr = kenh.Fdr_TSO_KNOI(b_dns);
        conn.ConnectionString = chuyen.OBJ_S(dr["kn_s"]);
        conn.Open();
        se_nsd nsd = new se_nsd();
        try
        {
            SqlCommand cmd = new SqlCommand();

            cmd.Connection = conn;

            dbsql.P_THEM_PAR(ref cmd,
               new string[] { "ma_dvi", "ma" }, "SS",
               "II",new object[]{
                   b_ma_dvi ,
                   b_nsd});

            cmd.CommandText = "pht_ma_nsd_nv_XEM";

            cmd.CommandType = CommandType.StoredProcedure;
            try
            {

                tb = dbsql.F_TRA_DS(cmd).Tables[0];

            }

            finally
            {

                cmd.Parameters.Clear();

            }
        }
        finally { conn.Close(); }        
        return tb;
    }
    /// <summary>
    /// Đăng nhập vào phần mềm nghiệp vụ
    /// </summary>
    /// <param name="b_dns">Tên nguồn kết nối</param>
    /// <param name="b_nsd">Mã người sử dụng</param>
    /// <param name="b_pas">Mật khẩu</param>
    public static void P_LOGIN(string b_dns, string b_ma_dvi,  string b_nsd, string b_pas)
    {        
        se_nsd s = new se_nsd();
        ckenh kn = new ckenh();
        kn.dns = b_dns;
        kn.MO();
        try
        {
            // Returns one aggregate row: the count of matches, then the min of each column; a
            // count of 0 means the code does not exist in that unit. Fs_SQL doubles quotes in the
            // typed code and unit.
            DataRow r = (DataRow)dbxly.Fobj_LKE(kn, 2, "select count(*),min(pas),min(ma),min(ten),min(nsd),min(ma_dvi) from " + kn.dbo + ".ht_ma_nsd where ma='" + Fs_SQL(b_nsd) + "' and ma_dvi='"+Fs_SQL(b_ma_dvi)+"'");
            if (chuyen.OBJ_I(r[0]) == 0) 
                throw new Exception("loi:Cấm xâm nhập:loi");
            // The password is compared as exact, case-sensitive text with the stored value.
            if (chuyen.OBJ_S(r[1]) != b_pas)
                throw new Exception("loi:Sai Password:loi");
            s.nsd = chuyen.OBJ_S(r[2]);
            s.ten = chuyen.OBJ_S(r[3]);
            s.ma_dvi= chuyen.OBJ_S(r[5]);
            s.dns = chuyen.OBJ_S(b_dns);
            s.nv = "!";
            // Unit name, address and tax code come from ht_ma_dvi, using the unit read from the
            // user row.
            r = (DataRow)dbxly.Fobj_LKE(kn, 2, "select ten,dchi,ma_thue from " + kn.dbo + ".ht_ma_dvi where ma='"+s.ma_dvi+"'");
            s.ten_dvi = chuyen.OBJ_S(r["ten"]);
            s.dchi_dvi = chuyen.OBJ_S(r["dchi"]);
            s.ma_thue =chuyen.OBJ_S(r["ma_thue"]);
            s.dbo = kn.dbo;
            s.pas =b_pas;
            s.tso = "'" + s.ma_dvi + "','" + b_nsd + "','" + b_pas + "'";
            se.nsd = s;
        }
        finally
        {
            kn.DONG();
        }
    }

    /// <summary>
    /// Đăng nhập vào phần mềm nghiệp vụ
    /// </summary>
    /// <param name="b_dns">Tên nguồn kết nối</param>
    /// <param name="b_nsd">Mã người sử dụng</param>
    /// <param name="b_pas">Mật khẩu</param>
    public static void P_LOGIN(string b_dns, string b_nsd, string b_pas)
    {
        se_nsd s = new se_nsd();
        ckenh kn = new ckenh();
        kn.dns = b_dns;
        kn.MO();
        try
        {
            // With no unit filter, a code present in several units counts more than once, and each
            // min() is taken over all of its rows.
            DataRow r = (DataRow)dbxly.Fobj_LKE(kn, 2, "select count(*),min(pas),min(ma),min(ten),min(nsd),min(ma_dvi) from " + kn.dbo + ".ht_ma_nsd where ma='" + Fs_SQL(b_nsd) + "' ");
            if (chuyen.OBJ_I(r[0]) == 0)
                throw new Exception("loi:Cấm xâm nhập:loi");
            if (chuyen.OBJ_S(r[1]) != b_pas)
                throw new Exception("loi:Sai Password:loi");
            s.nsd = chuyen.OBJ_S(r[2]);
            s.ten = chuyen.OBJ_S(r[3]);
            s.ma_dvi = chuyen.OBJ_S(r[5]);
            s.dns = chuyen.OBJ_S(b_dns);
            s.nv = "!";

            s.dbo = kn.dbo;
            s.pas = b_pas;
            s.tso = "'" + s.ma_dvi + "','" + b_nsd + "','" + b_pas + "'";
            se.nsd = s;
        }
        finally
        {
            kn.DONG();
        }
    }


    public static void P_BT_LOGIN(string b_dns, string b_nsd, string b_pas)
    {
        se_nsd s = new se_nsd();
        ckenh kn = new ckenh();
        kn.dns = b_dns;
        kn.MO();
        try
        {
            // Customer login: matches CPN_MA_KH rows of the channel's unit with loai 2, reading
            // the password from column pass and the unit from index 4.
            DataRow r = (DataRow)dbxly.Fobj_LKE(kn, 2, "select count(*),min(pass),min(ma),min(ten),min(ma_dvi) from " + kn.dbo + ".CPN_MA_KH where ma_dvi='" + kn.ma_dvi + "' and loai='2' and ma='" + Fs_SQL(b_nsd) + "' ");
            if (chuyen.OBJ_I(r[0]) == 0)
                throw new Exception("loi:Cấm xâm nhập:loi");
            if (chuyen.OBJ_S(r[1]) != b_pas)
                throw new Exception("loi:Sai Password:loi");
            s.nsd = chuyen.OBJ_S(r[2]);
            s.ten = chuyen.OBJ_S(r[3]);
            s.ma_dvi = chuyen.OBJ_S(r[4]);
            s.dns = chuyen.OBJ_S(b_dns);
            s.nv = "!";

            s.dbo = kn.dbo;
            s.pas = b_pas;
            s.tso = "'" + s.ma_dvi + "','" + b_nsd + "','" + b_pas + "'";
            se.nsd = s;
        }
        finally
        {
            kn.DONG();
        }
    }
    public static string P_NSD_NV_KT(string b_nv)
    {
        string result = "";

        // se.nsd.nv is a comma list, and every entry containing b_nv adds its last character, e.g.
        // KT3,VT1 with KT gives 3. With the value ! set by the logins here, any non-empty b_nv
        // other than ! gives an empty result.
        string[] arr = se.nsd.nv.Split(new char[] { ',' });
        if (arr.Length > 0)
        {
            for (int i = 0; i < arr.Length;i++)
            {
                if(arr[i].IndexOf(b_nv) > -1)
                {
                   result += arr[i].Substring(arr[i].Length - 1, 1);
                }
            }
        }

        return result;

    }

    /// <summary>
    /// Đổi dấu nháy đơn để đưa giá trị vào câu lệnh SQL
    /// </summary>
    private static string Fs_SQL(string b_s)
    {
        // Turns null into an empty string and doubles each single quote, e.g. a'b becomes a''b,
        // for use inside a quoted SQL literal.
        return (b_s ?? "").Replace("'", "''");
    }
}
