using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Xml;
namespace Cthuvien
{
    /// <summary>
    /// SQL Server data access, the twin of dbora. The list and call forms (Fdt_LKE, Fds_LKE,
    /// P_GOIHAM, Fdt_LK_DR) put the session's ma_dvi, nsd and pas in front of the caller's values
    /// and bind them by position to the parameters that the server reports for the procedure;
    /// values beyond the procedure's inputs are ignored.
    /// </summary>
    public class dbsql
    {
        /// <summary>
        /// Opens the connection of the session's dns. Before the login has set dns (only ma_dvi is
        /// known then), the se.dns_c row of that ma_dvi is used.
        /// </summary>
        public static SqlConnection Fcn_KNOI()
        {
            se.se_nsd ttin = se.Fse_KTRA();
            DataRow dr_kn = kenh.Fdr_TSO_KNOI(ttin.dns);
            if (dr_kn == null && chuyen.OBJ_S(ttin.dns) == "")
            {
                int r = bang.Fi_TIM_ROW(se.dns_c, "ma_dvi", ttin.ma_dvi);
                if (r >= 0) dr_kn = se.dns_c.Rows[r];
            }
            if (dr_kn == null)
                throw new Exception("loi:Chưa khai báo mã kết nối:loi");

            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = chuyen.OBJ_S(dr_kn["kn_s"]);
            cn.Open();

            return cn;
        }

        public static SqlCommand Fcmd_KHTAO_PR(string b_ham, SqlConnection b_cn)
        {
            SqlCommand lenh = new SqlCommand(b_ham, b_cn);
            lenh.CommandType = CommandType.StoredProcedure;
            return lenh;
        }

        public static SqlCommand Fcmd_KHTAO(string b_ham, SqlConnection b_cn)
        {
            return Fcmd_KHTAO_PR(b_ham, b_cn);
        }

        public static SqlDbType F_KIEU(char b_kieu)
        {
            switch (b_kieu)
            {
                case 'D':
                case 'T':
                    return SqlDbType.DateTime;
                case 'N':
                case 'F':
                    return SqlDbType.Float;
                case 'I':
                    return SqlDbType.Int;
                case 'X':
                    return SqlDbType.Xml;
                case 'U':
                    return SqlDbType.NVarChar;
                default:
                    return SqlDbType.VarChar;
            }
        }

        /// <summary>
        /// One parameter per name: a_kieu gives the type letter and a_huong the direction letter
        /// ('I' input, else input-output), position by position.
        /// </summary>
        public static void P_THEM_PAR(ref SqlCommand b_lenh, string[] a_ten, string a_kieu, string a_huong, object[] a_gtri)
        {
            for (int i = 0; i < a_ten.Length; i++)
            {
                SqlParameter pr = new SqlParameter(a_ten[i], F_KIEU(a_kieu[i]));
                pr.Direction = a_huong[i] == 'I' ? ParameterDirection.Input : ParameterDirection.InputOutput;
                if (a_kieu[i] == 'S' || a_kieu[i] == 'U')
                    pr.Size = 4000;
                pr.Value = a_gtri[i];
                b_lenh.Parameters.Add(pr);
            }
        }

        /// <summary>
        /// The same for a command held by a using statement, which cannot be passed by ref.
        /// </summary>
        public static void P_THEM_PAR(SqlCommand b_lenh, string[] a_ten, string a_kieu, string a_huong, object[] a_gtri)
        {
            P_THEM_PAR(ref b_lenh, a_ten, a_kieu, a_huong, a_gtri);
        }

        public static DataSet F_TRA_DS(SqlCommand b_lenh)
        {
            DataSet ds = new DataSet();

            SqlDataAdapter da = new SqlDataAdapter(b_lenh);
            da.Fill(ds);

            return ds;
        }

        public static DataSet Fds_TRA(SqlCommand b_lenh)
        {
            return F_TRA_DS(b_lenh);
        }

        /// <summary>
        /// The table as XML rows (no schema), for an xml parameter.
        /// </summary>
        public static SqlXml Fxml_XML(DataTable b_dt)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(b_dt.Copy());
            StringWriter sw = new StringWriter();
            ds.WriteXml(sw, XmlWriteMode.IgnoreSchema);
            return new SqlXml(XmlReader.Create(new StringReader(sw.ToString())));
        }

        // Command of b_ham with the session values and a_obj bound by position.
        static SqlCommand Fcmd_GOI(SqlConnection cn, object[] a_obj, string b_ham)
        {
            se.se_nsd ttin = se.Fse_KTRA();
            SqlCommand lenh = Fcmd_KHTAO_PR(b_ham, cn);
            SqlCommandBuilder.DeriveParameters(lenh);
            object[] a_gtri = new object[3 + a_obj.Length];
            a_gtri[0] = ttin.ma_dvi; a_gtri[1] = ttin.nsd; a_gtri[2] = ttin.pas;
            a_obj.CopyTo(a_gtri, 3);
            int j = 0;
            foreach (SqlParameter p in lenh.Parameters)
                if ((p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput) && j < a_gtri.Length)
                    p.Value = a_gtri[j++] ?? DBNull.Value;
            return lenh;
        }

        static DataSet Fds_GOI(object[] a_obj, string b_ham)
        {
            SqlConnection cn = Fcn_KNOI();
            try
            {
                SqlCommand lenh = Fcmd_GOI(cn, a_obj, b_ham);
                try
                {
                    return F_TRA_DS(lenh);
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }
        }

        public static void P_GOIHAM(object b_obj, string b_ham)
        {
            P_GOIHAM(new object[] { b_obj }, b_ham);
        }

        public static void P_GOIHAM(object[] a_obj, string b_ham)
        {
            SqlConnection cn = Fcn_KNOI();
            try
            {
                SqlCommand lenh = Fcmd_GOI(cn, a_obj, b_ham);
                try
                {
                    lenh.ExecuteNonQuery();
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }
        }

        public static DataTable Fdt_LKE(string b_ham)
        {
            return Fdt_LKE(new object[0], b_ham);
        }

        public static DataTable Fdt_LKE(object b_obj, string b_ham)
        {
            return Fdt_LKE(new object[] { b_obj }, b_ham);
        }

        public static DataTable Fdt_LKE(object b_obj1, object b_obj2, string b_ham)
        {
            return Fdt_LKE(new object[] { b_obj1, b_obj2 }, b_ham);
        }

        public static DataTable Fdt_LKE(object[] a_obj, string b_ham)
        {
            return Fds_GOI(a_obj, b_ham).Tables[0].Copy();
        }

        public static DataSet Fds_LKE(string b_ham)
        {
            return Fds_GOI(new object[0], b_ham);
        }

        public static DataSet Fds_LKE(object b_obj, string b_ham)
        {
            return Fds_GOI(new object[] { b_obj }, b_ham);
        }

        public static DataSet Fds_LKE(object[] a_obj, string b_ham)
        {
            return Fds_GOI(a_obj, b_ham);
        }

        /// <summary>
        /// As Fdt_LKE, read through a SqlDataReader into the table.
        /// </summary>
        public static DataTable Fdt_LK_DR(object b_obj, string b_ham)
        {
            return Fdt_LK_DR(new object[] { b_obj }, b_ham);
        }

        public static DataTable Fdt_LK_DR(object[] a_obj, string b_ham)
        {
            DataTable b_dt = new DataTable();
            SqlConnection cn = Fcn_KNOI();
            try
            {
                SqlCommand lenh = Fcmd_GOI(cn, a_obj, b_ham);
                try
                {
                    using (SqlDataReader dr = lenh.ExecuteReader())
                        b_dt.Load(dr);
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_dt;
        }

        public static DataTable Fdt_LK_RD(string b_ham)
        {
            return Fdt_LK_DR(new object[0], b_ham);
        }
    }
}
