/*
 * Starts one SQL Server process from stubs/SqlServer, registers it with kenh under the channel
 * name TEST, and then drives dbsql's read, save and named-parameter calls against it. Mo keeps the
 * process and port in static fields so that other fixtures can call it again without starting a
 * second server. Each data test first sets se.nsd, either directly or through DangNhap, because
 * the calls take their unit and user from that session object.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using NUnit.Framework;
using Cthuvien;

namespace Tests
{
    // dbsql against the SQL Server stand-in (stubs/SqlServer, started here as a process on a free
    // port of 127.0.0.1): the login check, and the district list form's read and save procedures.
    [TestFixture]
    public class DbsqlTests
    {
        /// <summary>
        /// Static so that every instance shares one server: StartTests and WsDongboTests create
        /// their own DbsqlTests and call Mo, and the guard in Mo relies on this field.
        /// </summary>
        static Process may;
        static int cong;

        [OneTimeSetUp]
        public void Mo()
        {
            // A second call returns at once, so neither the server nor the TEST channel is set up
            // twice in one run.
            if (may != null) return;
            // Walks up from the test binaries one folder at a time until stubs/SqlServer appears;
            // if no ancestor holds it, GetDirectoryName ends at null and Path.Combine throws.
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs", "SqlServer"))) d = Path.GetDirectoryName(d);
            string thu_muc = Path.Combine(d, "stubs", "SqlServer");
            string exe = Path.Combine(thu_muc, "bin", "Debug", "SqlServer.exe");
            // The server project is built only when its exe is absent, and WaitForExit makes the
            // start below wait for that build to finish.
            if (!File.Exists(exe))
                Process.Start(new ProcessStartInfo("dotnet", "build -nologo -v q \"" + thu_muc + "\"") { UseShellExecute = false }).WaitForExit();
            may = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 0")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // The stand-in prints "listening 127.0.0.1,<port>" and stops when its input closes.
            cong = int.Parse(may.StandardOutput.ReadLine().Split(',')[1]);

            // se.dns_c gets an empty table with these columns before KENH_DNS is called with the
            // row below.
            DataTable dns_c = new DataTable("dns_c");
            foreach (string c in new[] { "dns", "ma_dvi", "loai", "kn_s", "dbo", "nsd" }) dns_c.Columns.Add(c);
            se.dns_c = dns_c;
            DataTable vao = new DataTable();
            foreach (string c in new[] { "dns", "ma_dvi", "loai", "dbo", "nsd", "pas", "ip", "port", "db" }) vao.Columns.Add(c);
            // The ip column carries host and port joined by a comma and the port column stays
            // empty; the dns name TEST is the one that DangNhap and the login window select later.
            vao.Rows.Add("TEST", "001", "MSSQL", "", "sa", "x", "127.0.0.1," + cong, "", "transporter4");
            kenh.KENH_DNS(vao);
        }

        /// <summary>
        /// Logs in in two steps: the check runs with only ma_dvi in the session, then the full user
        /// with dns TEST replaces it; any first cell other than "1" throws before a test reaches
        /// its data calls.
        /// </summary>
        static void DangNhap(string nsd, string pas)
        {
            // As the login does: only ma_dvi is known while the user is checked.
            se.nsd = new se.se_nsd { ma_dvi = "001" };
            DataTable dt = dbsql.Fdt_LKE(new object[] { "001", nsd, pas }, "CPN_NSD_TEST");
            if (dt.Rows[0][0].ToString() != "1") throw new Exception("cấm xâm nhập");
            se.nsd = new se.se_nsd { ma_dvi = "001", nsd = nsd, pas = pas, dns = "TEST" };
        }

        [Test]
        public void Login_check_answers_from_the_user_table()
        {
            se.nsd = new se.se_nsd { ma_dvi = "001" };
            // The check does not throw on a bad login; it answers with a code in the first cell:
            // "1" here, "0" for a wrong password, and "2" for the user khoa.
            Assert.AreEqual("1", dbsql.Fdt_LKE(new object[] { "001", "admin", "123" }, "CPN_NSD_TEST").Rows[0][0].ToString());
            Assert.AreEqual("0", dbsql.Fdt_LKE(new object[] { "001", "admin", "sai" }, "CPN_NSD_TEST").Rows[0][0].ToString());
            Assert.AreEqual("2", dbsql.Fdt_LKE(new object[] { "001", "khoa", "123" }, "CPN_NSD_TEST").Rows[0][0].ToString());
            // Fds_LKE returns every result set of the procedure, two tables here.
            DataSet ds = dbsql.Fds_LKE(new object[] { "001", "101", "101", "001", "admin" }, "CPN_NSD_XEM_TT");
            Assert.AreEqual(2, ds.Tables.Count);
            Assert.AreEqual("Quản trị", ds.Tables[0].Rows[0]["ten"]);
            Assert.AreEqual("Bưu cục 001", ds.Tables[1].Rows[0]["ten"]);
        }

        [Test]
        public void District_list_saves_reads_back_and_deletes()
        {
            DangNhap("admin", "123");
            // Mode "N" saves the district and answers "1"; mode "X" below removes it again, so the
            // test leaves the table as it found it.
            Assert.AreEqual("1", dbsql.Fdt_LKE(new object[] { "N", "002", "Hoàn Kiếm", "01", "HK" }, "PBP_MA_HUYEN_NH").Rows[0][0].ToString());
            DataTable dt = dbsql.Fdt_LKE("PBP_MA_HUYEN_XEM");
            // Fi_TIM_ROW gives the index of the matching row, or -1 when none matches, as the
            // check after the delete shows.
            int r = bang.Fi_TIM_ROW(dt, "ma", "002");
            Assert.IsTrue(r >= 0);
            Assert.AreEqual("Hoàn Kiếm", dt.Rows[r]["ten"]);
            Assert.AreEqual("01", dt.Rows[r]["tinh"]);

            dbsql.Fdt_LKE(new object[] { "X", "002", "", "01", "" }, "PBP_MA_HUYEN_NH");
            Assert.AreEqual(-1, bang.Fi_TIM_ROW(dbsql.Fdt_LK_DR(new object[0], "PBP_MA_HUYEN_XEM"), "ma", "002"));

            // A procedure's error reaches the caller as its message.
            Exception ex = Assert.Throws<System.Data.SqlClient.SqlException>(() =>
                dbsql.Fdt_LKE(new object[] { "N", "003", "Xã", "99", "X" }, "PBP_MA_HUYEN_NH"));
            // The procedure's own text arrives as the SqlException message, beginning with the
            // "loi:" prefix.
            StringAssert.StartsWith("loi:Mã tỉnh 99", ex.Message);
        }

        [Test]
        public void Named_parameters_through_Fcmd_KHTAO()
        {
            DangNhap("admin", "123");
            // The test opens this connection itself and closes it in finally, whether or not the
            // asserts pass.
            System.Data.SqlClient.SqlConnection cn = dbsql.Fcn_KNOI();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_TINH_XEM", cn);
                // Each of the two code strings has one character per parameter, matching the three
                // names and the three values.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas" }, "SSS", "III", new object[] { "001", "admin", "123" });
                Assert.AreEqual("Hà Nội", dbsql.F_TRA_DS(cmd).Tables[0].Rows[0]["ten"]);
                // Clearing first means the second call sends only the new three values, not six
                // parameters.
                cmd.Parameters.Clear();
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas" }, "SSS", "III", new object[] { "001", "admin", "sai" });
                Assert.Throws<System.Data.SqlClient.SqlException>(() => dbsql.F_TRA_DS(cmd));
            }
            finally { cn.Close(); }
        }
    }
}
