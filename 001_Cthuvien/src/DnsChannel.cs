/*
 * Keeps a session-wide table of named database channels, each keyed by its dns name and holding a
 * unit code, a provider kind, an owner, a user and a ready-built connection string. KENH_DNS()
 * picks a source table (a remote service tried twice, then an XML cache file in the application
 * folder, then the built-in table) and passes it to KENH_DNS(DataTable), which fills Session.dns_c
 * from it. FindDnsRow reads Session.dns_c, loading it on first use and copying single missing keys
 * from the built-in table. The nested ckenh class resolves its dns through FindDnsRow in Open,
 * then BTRAN and KTRAN wrap a transaction and record the open connection in Session.dns_o, and
 * DONG closes it. CHUAN_BI_SO_LIEU_SESSION separately loads session lookup tables from one stored
 * procedure result.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using Cthuvien;
using kn_dl = Cthuvien.DnsChannel;


namespace Cthuvien
{
    /// <summary>
    /// Class DnsChannel - Quản lý kết nối CSDL và thông tin phiên
    /// </summary>
    public class DnsChannel
    {
        #region Khởi tạo và cache DNS

        /// <summary>
        /// Creates Session.dns_c and Session.dns_o when either is null or has no "dns" column, and
        /// otherwise leaves the existing table and its rows alone. Every public entry point here
        /// calls it first, so later Rows.Find, NewRow and column lookups always meet the schema
        /// built below. Calling it again is cheap and does not clear data.
        /// </summary>
        private static void DamBaoBangDnsKhoiTao()
        {
            // All text columns of both tables share this one type.
            Type ty = typeof(string);
            if (Session.dns_c == null || !Session.dns_c.Columns.Contains("dns"))
            {
                DataTable dt = new DataTable("dns_c");
                dt.Columns.Add("dns", ty);
                dt.Columns.Add("ma_dvi", ty);
                dt.Columns.Add("loai", ty);
                dt.Columns.Add("kn_s", ty);
                dt.Columns.Add("dbo", ty);
                dt.Columns.Add("nsd", ty);
                // The primary key on "dns" is what makes Rows.Find in KENH_DNS(DataTable) work and
                // keeps at most one row per key, because adding a second row with the same key
                // would throw a ConstraintException.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["dns"] };
                Session.dns_c = dt;
            }
            if (Session.dns_o == null || !Session.dns_o.Columns.Contains("dns"))
            {
                DataTable dt = new DataTable("dns_o");
                dt.Columns.Add("dns", ty);
                dt.Columns.Add("tg", ty);
                // This column holds the live connection object itself rather than a string, so the
                // row keeps a reference to it until the table is cleared.
                dt.Columns.Add("kn_c", typeof(IDbConnection));
                dt.PrimaryKey = new DataColumn[] { dt.Columns["dns"] };
                Session.dns_o = dt;
            }
        }

        /// <summary>
        /// Builds the path of dns_cache.xml inside a "BC" folder under the application base
        /// directory, creating the folder on first use. Any failure, such as a folder that cannot
        /// be created, returns an empty string, and callers read that as "no cache", skipping both
        /// the write and the read.
        /// </summary>
        private static string DuongDanFileCacheDns()
        {
            try
            {
                // The folder is relative to the application base directory, not the current
                // working directory, so the cache location does not depend on where the process
                // was started.
                string thu_muc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BC");
                if (!Directory.Exists(thu_muc))
                    Directory.CreateDirectory(thu_muc);
                return Path.Combine(thu_muc, "dns_cache.xml");
            }
            catch
            {
                // An empty path rather than an exception lets KENH_DNS carry on with the service
                // result or the built-in table.
                return "";
            }
        }

        /// <summary>
        /// Khởi tạo DNS từ WebService hoặc file cache
        /// </summary>
        public static void KENH_DNS()
        {
            // The session tables must exist before anything else, because KENH_DNS(DataTable)
            // clears and refills Session.dns_c directly.
            DamBaoBangDnsKhoiTao();
            DataTable b_dt = null;
            // The path is computed once and used both to save a fresh service result and to read
            // the cache when the service fails.
            string duong_dan = DuongDanFileCacheDns();

            // Thử kết nối webservice (2 lần)
            for (int attempt = 0; attempt < 2; attempt++)
            {
                try
                {
                    api_193.tracking b_wsv = new api_193.tracking();
                    // This timeout applies to each attempt separately, so the worst case before
                    // falling back is two full timeouts plus the pauses.
                    b_wsv.Timeout = 10000;
                    // The returned table must carry the columns dns, ma_dvi, loai, dbo, nsd, pas,
                    // ip, port and db that KENH_DNS(DataTable) reads. A row missing any of them is
                    // skipped there.
                    b_dt = b_wsv.danh_sach_dvi("YOUR_API_KEY");
                    if (b_dt != null && b_dt.Rows.Count > 0)
                    {
                        try
                        {
                            // DataTable.WriteXml throws when TableName is empty, so a default name
                            // is set before saving.
                            if (string.IsNullOrEmpty(b_dt.TableName)) b_dt.TableName = "dvi";
                            // WriteSchema embeds the column definitions, which the later
                            // DataTable.ReadXml into a fresh, column-less table needs, because a
                            // DataTable cannot infer a schema from plain XML.
                            if (!string.IsNullOrEmpty(duong_dan)) b_dt.WriteXml(duong_dan, XmlWriteMode.WriteSchema);
                        }
                        catch { }
                        // Leaving after a good result stops the second service call. A failed
                        // cache write is swallowed first, so it costs neither a retry nor the
                        // result.
                        break;
                    }
                }
                catch
                {
                    // Only thrown failures reach this pause. It spaces the two attempts slightly
                    // and is skipped after the last one as well as after empty results.
                    System.Threading.Thread.Sleep(300);
                }
            }

            // Fallback: đọc từ file cache
            if (b_dt == null || b_dt.Rows.Count == 0)
            {
                try
                {
                    // A missing file or an empty path from DuongDanFileCacheDns skips the read
                    // silently.
                    if (!string.IsNullOrEmpty(duong_dan) && File.Exists(duong_dan))
                    {
                        DataTable cache = new DataTable();
                        // This relies on the schema written alongside the data at save time. A
                        // file without it throws here, and the catch below drops the file.
                        cache.ReadXml(duong_dan);
                        // An existing but empty cache counts as no data, leaving b_dt as it was so
                        // the built-in table is used next.
                        if (cache.Rows.Count > 0)
                        {
                            b_dt = cache;
                        }
                    }
                }
                catch { }
            }

            // Fallback cuối: dùng bảng DNS tĩnh
            if (b_dt == null || b_dt.Rows.Count == 0)
            {
                // This last resort means KENH_DNS(b_dt) below always receives a table with rows,
                // whatever happened to the service and the file.
                b_dt = TaoBangDnsTinh();
            }

            // All three sources pass through the same loader, so the keying and connection-string
            // rules apply identically whichever one won.
            KENH_DNS(b_dt);
        }

        /// <summary>
        /// Khởi tạo DNS từ DataTable đầu vào
        /// </summary>
        public static void KENH_DNS(DataTable b_dt)
        {
            // The public overload can be called directly with any table, so it checks the session
            // tables itself instead of relying on KENH_DNS().
            DamBaoBangDnsKhoiTao();
            // A null or empty argument is replaced by the built-in table, so this method never
            // leaves Session.dns_c empty because of its input.
            if (b_dt == null || b_dt.Rows.Count == 0)
            {
                b_dt = TaoBangDnsTinh();
            }

            DataTable dts = Session.dns_c;
            // Session.dns_api keeps the whole source table, including the pas, ip, port and db
            // columns that are not copied into Session.dns_c.
            Session.dns_api = b_dt;
            // Clearing drops every row from an earlier load, including rows FindDnsRow copied in
            // from the built-in table. After this call only keys present in b_dt remain.
            dts.Clear();
            dts.AcceptChanges();
            int so_u = b_dt.Rows.Count;
            // Each source row is handled in its own try, so a row with a missing column or a bad
            // value is skipped silently while the others still load.
            for (int i = 0; i < so_u; i++)
            {
                try
                {
                    DataRow r = b_dt.Rows[i];
                    // Keys are trimmed, so "KV1 " and "KV1" become the same entry. FindDnsRow
                    // trims its argument the same way before looking up.
                    string v_key = chuyen.OBJ_S(r["dns"]).Trim();
                    // Rows with a blank key are ignored rather than stored under an empty key.
                    if (string.IsNullOrEmpty(v_key)) continue;

                    // Because the table was just cleared, a match here only happens when the
                    // source repeats a key. The later row then overwrites the earlier row's fields
                    // in place. For example, two rows keyed "A" with ma_dvi "1" and then "2" leave
                    // one row with ma_dvi "2".
                    DataRow dr = dts.Rows.Find(v_key);
                    bool insert_moi = (dr == null);
                    if (insert_moi)
                    {
                        dr = dts.NewRow();
                        dr["dns"] = v_key;
                    }

                    dr["ma_dvi"] = r["ma_dvi"];
                    string loai = chuyen.OBJ_S(r["loai"]).Trim();
                    // A blank provider kind defaults to "MSSQL", so source rows that omit loai
                    // still get a SQL Server connection string.
                    if (string.IsNullOrEmpty(loai)) loai = "MSSQL";
                    dr["loai"] = loai;
                    dr["dbo"] = r["dbo"];
                    dr["nsd"] = r["nsd"];

                    // The Oracle branch builds a TCP descriptor from nsd, pas, ip, port and db.
                    // With nsd "u", pas "p", ip "h", port "1521" and db "S", the result is "User
                    // ID=u; Password=p;Data
                    // Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=h)(PORT=1521))(CONNECT_DATA=(SID=S)))".
                    // The user comes from the value already copied into dr["nsd"].
                    if (loai == "ORA")
                    {
                        // This branch always adds the password, even when pas is empty, unlike the
                        // SQL Server branch below.
                        dr["kn_s"] =  "User ID="+dr["nsd"].ToString()+"; Password=" +r["pas"].ToString()+";";
                        dr["kn_s"] = dr["kn_s"].ToString()+"Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)";
                        dr["kn_s"] = dr["kn_s"].ToString() + "(HOST=" + r["ip"].ToString() + ")(PORT=" + r["port"].ToString() + "))";
                        dr["kn_s"] = dr["kn_s"].ToString()+"(CONNECT_DATA=(SID=" + r["db"].ToString() + ")))";
                    }
                    else if (loai == "MSSQL")
                    {
                        // The SQL Server form has no port field. With nsd "u", ip "h" and db "d",
                        // it gives "User ID =u; Data Source=h; Initial Catalog=d;". Whatever the
                        // ip column holds goes verbatim into Data Source.
                        dr["kn_s"] ="User ID =" + dr["nsd"].ToString() + "; Data Source=" + r["ip"].ToString() + "; Initial Catalog=" + r["db"].ToString() + ";";
                        // The password part is appended only when pas is non-empty, so "...Initial
                        // Catalog=d;" becomes "...Initial Catalog=d; Password=p;". Any loai other
                        // than "ORA" or "MSSQL" leaves kn_s unassigned by this loop.
                        if (chuyen.OBJ_S(r["pas"]) != "") dr["kn_s"] = dr["kn_s"].ToString()+" Password=" + r["pas"].ToString() + ";";
                    }
                     
                    // New rows are added only after all fields are set. Rows found by key were
                    // edited in place and must not be added twice.
                    if (insert_moi) dts.Rows.Add(dr);
                }
                catch { }
            }
            // One AcceptChanges at the end leaves every loaded row in the Unchanged state.
            dts.AcceptChanges();
        }

        /// <summary>
        /// Tạo bảng DNS tĩnh dự phòng
        /// </summary>
        private static DataTable TaoBangDnsTinh()
        {
            // Builds the built-in channel list. It has the same columns the service result
            // provides plus "ten", which KENH_DNS(DataTable) never reads. The table has no primary
            // key, so repeated keys would not fail here and would merge in KENH_DNS(DataTable).
            DataTable dt = new DataTable("dvi");
            // Column order matters, because each Rows.Add below fills values by position: dns,
            // ten, ma_dvi, ip, port, db, loai, dbo, nsd, pas.
            dt.Columns.Add("dns", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Columns.Add("ma_dvi", typeof(string));
            dt.Columns.Add("ip", typeof(string));
            dt.Columns.Add("port", typeof(string));
            dt.Columns.Add("db", typeof(string));
            dt.Columns.Add("loai", typeof(string));
            dt.Columns.Add("dbo", typeof(string));
            dt.Columns.Add("nsd", typeof(string));
            dt.Columns.Add("pas", typeof(string));

            // In these rows port and dbo are empty and loai is "MSSQL", so every one of them takes
            // the SQL Server connection-string branch, and Owner ends up empty after Open.
            dt.Rows.Add("KV1", "Local", "001", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("KV2", "Local", "002", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("KV3", "Local", "003", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THAINGUYEN", "Local", "040", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("247c", "Local", "247", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ANHSANG", "Local", "101", "203.0.113.3", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ANHSANG_HCM", "Local", "102", "203.0.113.3", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TTL", "Local", "111", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TTL_HCM", "Local", "112", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HONGHA", "Local", "121", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETPOST-MN", "Local", "141", "203.0.113.1", "", "transporter2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("BAMBOO", "Local", "150", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TDT", "Local", "103", "203.0.113.3", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TTH", "Local", "162", "203.0.113.5", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETPOST-MT", "Local", "142", "203.0.113.1", "", "transporter2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("GOLDPOST-HCM", "Local", "171", "203.0.113.6", "", "briberia3", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HL", "Local", "181", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("LV", "Local", "251", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETPOST-MB-CU", "Local", "143", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SPEEDEX", "Local", "200", "203.0.113.5", "", "briberia3", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MSC", "Local", "2600", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SPXHCM", "Local", "210", "203.0.113.7", "", "briberia10", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            // A blank ma_dvi is carried through as is, so a channel opened with this key gets an
            // empty UnitCode.
            dt.Rows.Add("HAIHA", "Local", "", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HONGHA_HN", "Local", "122", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HONGHA_DN", "Local", "123", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HONGHA_HCM", "Local", "124", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ASM", "Local", "230", "203.0.113.8", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("PERFECT", "Local", "240", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            // The ip value here has a comma-separated suffix. The SQL Server branch copies it
            // unchanged into Data Source, because this table never uses the separate port column.
            dt.Rows.Add("VIETJET", "Local", "270", "203.0.113.5,7412", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("OLYM", "Local", "280", "203.0.113.5,7412", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("AA", "Local", "2900", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TSV", "Local", "300_luu", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ACHAU", "Local", "3100", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TGV", "Local", "", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("CITI", "Local", "", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("PROPOST", "Local", "340", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("LIENKETSG", "Local", "360", "203.0.113.5", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("LKSG-HN", "Local", "361", "203.0.113.5", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("QUEEN", "Local", "370", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_370", "YOUR_DB_PASSWORD");
            // ma_dvi is not unique. Several keys share a unit code, and only the dns value
            // identifies a row.
            dt.Rows.Add("DEMO-AIR", "Local", "370", "203.0.113.5", "", "transporter5", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETLINH", "Local", "390_luu", "203.0.113.9", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("CTLINK-HCM_LUU", "Local", "361", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SUNSHINE", "Local", "231", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER_230", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MP-CT", "Local", "232", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER_230", "YOUR_DB_PASSWORD");
            dt.Rows.Add("QTV", "Local", "400", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("QTV-DN", "Local", "402", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("PHATVIET-CT", "Local", "392", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETPOST-MB-TEST", "Local", "143", "203.0.113.2", "", "transpoter2803", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("INTERLINK", "Local", "410", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("INTERLINK-HCM", "Local", "411", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TEST-MN", "Local", "412", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HAO-MB", "Local", "413", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HAO-MT", "Local", "414", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("BEN", "Local", "415", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("KHL", "Local", "420", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HLP", "Local", "430", "203.0.113.5,7412", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HLP-HN", "Local", "431", "203.0.113.5,7412", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MT", "Local", "417", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MN", "Local", "418", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ASEAX", "Local", "440", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("CTLINK-HD", "Local", "362", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HUONG-MB", "Local", "419", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HUONG-MN", "Local", "429", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DEMO_luu", "Local", "200", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGPT-HCM", "Local", "450", "203.0.113.5", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THIENVIET", "Local", "460", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HNDQ", "Local", "4700", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NOIBAIPOST", "Local", "480", "203.0.113.5,7412", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("BINHMINH", "Local", "490", "203.0.113.10", "", "briberia11", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("BINHMINH-HCM", "Local", "491", "203.0.113.10", "", "briberia11", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("IPOST", "Local", "500", "203.0.113.5", "", "briberia5", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DROPSHIP", "Local", "510", "203.0.113.6", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THANHDAT", "Local", "520", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETSHIP", "Local", "144", "203.0.113.5", "", "transporter", "MSSQL", "", "YOUR_DB_USER_141", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETPOST-DNB", "Local", "145", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER_141", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIPPOST", "Local", "530", "203.0.113.7", "", "transporter3", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TANVIET", "Local", "900", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETPOST-HDK", "Local", "147", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER_141", "YOUR_DB_PASSWORD");
            dt.Rows.Add("GLOBAL", "Local", "540", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER_540", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DRAGON---", "Local", "550", "203.0.113.8", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("AD", "Local", "560", "203.0.113.5", "", "transporter6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETSUN", "Local", "570", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MP-HN", "Local", "233", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER_230", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THUANPHAT", "Local", "250", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_250", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETPOST-MB", "Local", "148", "203.0.113.1", "", "transporter2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THUANPHAT-HY", "Local", "251", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_250", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THUANPHAT-HN", "Local", "252", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_250", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THUANPHAT-BN", "Local", "253", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_250", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THUANPHAT-HP", "Local", "254", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_250", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THUANPHAT-HCM", "Local", "255", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_250", "YOUR_DB_PASSWORD");
            dt.Rows.Add("247VN", "Local", "580", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIPPOST-HCM", "Local", "531", "203.0.113.7", "", "transporter3", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TASETCO", "Local", "590", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TASETCO-HCM", "Local", "591", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("247", "Local", "610", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_610", "YOUR_DB_PASSWORD");
            dt.Rows.Add("PHATVIET", "Local", "6200", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("247GL", "Local", "611", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_610", "YOUR_DB_PASSWORD");
            dt.Rows.Add("247LOC", "Local", "612", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_610", "YOUR_DB_PASSWORD");
            dt.Rows.Add("247TRI", "Local", "613", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER_610", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ASEAN", "Local", "630", "203.0.113.5", "", "briberia", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ASEAN-HCM", "Local", "631", "203.0.113.5", "", "briberia", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TOANCAU", "Local", "640", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TOANCAU-HCM", "Local", "642", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TOANCAU-HP", "Local", "641", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NAMDE", "Local", "660", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("247HY", "Local", "614", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-KV1", "Local", "680", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-KV3", "Local", "681", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-HCM", "Local", "682", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-BN", "Local", "683", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SSE", "Local", "130", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SAOVIET", "Local", "160", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("247PLUS-HCM", "Local", "261", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MSC-MN", "Local", "262", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETSUN-HCM", "Local", "571", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETSUN-DNG", "Local", "572", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("PHATDAT", "Local", "690", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("PHATDAT-HCM", "Local", "691", "203.0.113.2", "", "central_db_new", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DHA", "Local", "710", "203.0.113.1", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("PLUSPOST", "Local", "120", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEWPOSTTH", "Local", "720", "203.0.113.1", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ALPHA-CU", "Local", "480", "203.0.113.9", "", "briberia4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SPEEDEX-HP", "Local", "201", "203.0.113.6", "", "briberia3", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("QUANGCPN", "Local", "190", "203.0.113.4", "", "briberia9", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("FREESHIP", "Local", "730", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOPLUC", "Local", "740", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOPLUC-HCM", "Local", "741", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("GOLDPOST", "Local", "170_luu", "203.0.113.2", "", "briberia3", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIPPOST-NHN", "Local", "532", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-KV4", "Local", "684", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("CTLINK", "Local", "750", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-BD", "Local", "685", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("CPNINTERLINK", "Local", "760", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("KINGSHIP", "Local", "760", "203.0.113.9", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP", "Local", "689", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("GIAOHANG24H", "Local", "161", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THIENLOC-HP", "Local", "761", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-KV2", "Local", "688", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SS", "Local", "180_luu", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DAITIN-HNI", "Local", "180", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DAITIN-HCM", "Local", "181", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DAITIN-DNG", "Local", "182", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("PETRO", "Local", "110", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DAITIN-BDG", "Local", "183", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DAITIN-DNI", "Local", "184", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THANGLONG", "Local", "220", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TAMTHANH-VP", "Local", "641", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VINHTHANH", "Local", "541", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("GOLDPOST-HN", "Local", "172", "203.0.113.2", "", "briberia3", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOPPHAT", "Local", "", "203.0.113.9", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETMALINK", "Local", "260", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOANHAO", "Local", "300", "203.0.113.6", "", "briberia7", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOPNHAT", "Local", "310", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TRITAM", "Local", "320", "203.0.113.2", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TEC", "Local", "330", "203.0.113.5", "", "briberia4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DAITIN-TDC", "Local", "185", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ASEAN-TEST", "Local", "630", "203.0.113.5", "", "briberia", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-CG", "Local", "686", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-HK", "Local", "687", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-NA", "Local", "690", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-HP", "Local", "691", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-TH", "Local", "692", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NAPTHE", "Local", "390", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ACESCO", "Local", "350", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SKYLINES", "Local", "542", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETAN", "Local", "380", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NGUYENDAT", "Local", "290", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THUGOM", "Local", "100", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-TX", "Local", "693", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIPPOST-LUU", "Local", "530", "203.0.113.5", "", "transporter3", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ACS-HCM", "Local", "4700", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SHIPFAST", "Local", "186", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TS", "Local", "600", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VANTAI-DEMO", "Local", "235", "203.0.113.9", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TN", "Local", "620", "203.0.113.5", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEWPOSTSG", "Local", "800", "203.0.113.5", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ASHIPPER", "Local", "140", "203.0.113.5", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("QTV-HN", "Local", "401", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HTC", "Local", "470", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HNP", "Local", "810", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DTH", "Local", "820", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TRANGNAM-HN", "Local", "621", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MEGAPOST", "Local", "830", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("IPOST_LUU", "Local", "500", "203.0.113.8", "", "briberia2_1_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THANGLONG_LUU", "Local", "220", "203.0.113.9", "", "transporter1_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOPLUC_LUU", "Local", "740", "203.0.113.9", "", "briberia1_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DTH_LUU", "Local", "820", "203.0.113.9", "", "transporter1_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DAITIN_LUU", "Local", "181", "203.0.113.9", "", "transporter1_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOPNHAT_luu", "Local", "840", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DPA", "Local", "850", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOPNHAT_LUU1", "Local", "840", "203.0.113.9", "", "briberia2_1_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THANHCONG", "Local", "860", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THANHCONG-HN", "Local", "861", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TRANGNAM_LUU", "Local", "620", "203.0.113.9", "", "transporter_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIPPOST_LUU", "Local", "530", "203.0.113.9", "", "transporter1_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TRANGNAM-DNG", "Local", "622", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SPXHCM-LUU", "Local", "210", "203.0.113.9", "", "briberia2_1_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NOIBAI", "Local", "880", "203.0.113.6", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIPPOST-TXN", "Local", "533", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIPPOST-HBT", "Local", "534", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIPPOST-CGY", "Local", "535", "203.0.113.2", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MIBI", "Local", "743", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MAXXPOST", "Local", "100", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ASM_LUU", "Local", "230", "203.0.113.8", "", "briberia2_1_luu_20181015", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TPT", "Local", "890", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ACESCO-HCM", "Local", "351", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEWPOSTTN_cu", "Local", "910_", "203.0.113.8", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOPTIEN", "Local", "920", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("247HN", "Local", "930", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THIENAN", "Local", "940---", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THIENAN-MN", "Local", "941", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TLA", "Local", "801", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THK", "Local", "950", "203.0.113.2", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TTC", "Local", "960", "203.0.113.8", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TTC-HCM", "Local", "961", "203.0.113.8", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TTC-DNG", "Local", "962", "203.0.113.8", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THN", "Local", "650", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEXTPOST", "Local", "963", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEXTPOST-HCM", "Local", "964", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEXTPOST-NAN", "Local", "965", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEXTPOST-DNG", "Local", "966", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TCE", "Local", "170", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SKY", "Local", "970", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("TIENPHONG", "Local", "980", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-COD", "Local", "694", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("LUCEPOST", "Local", "700", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THN-HPG", "Local", "651", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DROPSHIP-YIWU", "Local", "511", "203.0.113.6", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DROPSHIP-CS", "Local", "512", "203.0.113.6", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DROPSHIP-US", "Local", "513", "203.0.113.6", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("BUUCHINHCONG", "Local", "550", "203.0.113.1", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-CL", "Local", "695", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-TB", "Local", "696", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-CGG", "Local", "701", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-Q7", "Local", "697", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-BL", "Local", "698", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-TD", "Local", "699", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("CTLINK-HCM", "Local", "751", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-KV3-DIEUVAN", "Local", "702", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SGP-KV2-DIEUVAN", "Local", "703", "203.0.113.4", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("FASTGO", "Local", "770_luu", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ATEX", "Local", "780", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HCE", "Local", "790", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DPA-HCM", "Local", "851", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HNP-HCM", "Local", "811", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NETVIET", "Local", "840", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NETVIET-HN", "Local", "841", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NETVIET-DN", "Local", "842", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("ASICO", "Local", "870", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SHANEX", "Local", "990", "203.0.113.6", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THIENAN-MT", "Local", "942", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THIENAN-KHOMB", "Local", "943", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THIENAN-KHOMT", "Local", "944", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THANHHUNG", "Local", "950", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MEGAPOST-HCM", "Local", "831", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VTS", "Local", "105", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEWPOSTTN", "Local", "802", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEWPOSTBG", "Local", "803", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEWPOSTHP", "Local", "804", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIPPOST-HP", "Local", "537", "203.0.113.7", "", "transporter3", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("LUCEPOST-NAM", "Local", "701", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THIENVIET-LCI", "Local", "461", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VIETLOG", "Local", "444", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SKY-HN", "Local", "971", "203.0.113.6", "", "transporter1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEWPOSTHD", "Local", "805", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("LIENMINH", "Local", "106", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HPD", "Local", "745", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HPD-VT", "Local", "746", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THANHTRI", "Local", "011", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NAMDINH", "Local", "041", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HAIDUONG", "Local", "043", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("THAIBINH", "Local", "044", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("LAOCAI", "Local", "045", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("LAICHAU", "Local", "046", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DIENBIEN", "Local", "047", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HOABINH", "Local", "048", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HAIPHONG", "Local", "049", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SOCSON", "Local", "012", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SONLA---", "Local", "042", "203.0.113.1", "", "transporter4", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NEWPOSTHY", "Local", "806", "203.0.113.4", "", "briberia6", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("PLUSPOST_LUU", "Local", "120", "203.0.113.1", "", "briberia1_luu", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HNSHIP", "Local", "655", "203.0.113.6", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("QUOCTE", "Local", "725", "203.0.113.6", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SAIGONTRANS", "Local", "615", "203.0.113.1", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("VFE", "Local", "991", "203.0.113.1", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MAVAN", "Local", "992", "203.0.113.6", "", "briberia8", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("SPT", "Local", "123", "203.0.113.11", "", "transporter5", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HQP", "Local", "205", "203.0.113.7", "", "transporter", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("NHATRANG", "Local", "102", "203.0.113.7", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("CAMRANH", "Local", "104", "203.0.113.7", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("MYCA", "Local", "105", "203.0.113.7", "", "briberia1", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("DPL-MB", "Local", "207", "203.0.113.11", "", "dpl", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");
            dt.Rows.Add("HLP-DN", "Local", "432", "203.0.113.5,7412", "", "briberia2", "MSSQL", "", "YOUR_DB_USER", "YOUR_DB_PASSWORD");

            // Marks every row as Unchanged, so the table matches a freshly loaded one when it is
            // cleared, searched or copied.
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Tìm DataRow trong DNS cho key
        /// </summary>
        public static DataRow FindDnsRow(string b_dns)
        {
            // Blank or whitespace-only keys return null at once, without triggering a load of the
            // channel table.
            if (string.IsNullOrWhiteSpace(b_dns)) return null;
            // Trimming matches the trimmed keys stored by KENH_DNS(DataTable).
            string key = b_dns.Trim();
            // Lazy first load. If the table is missing or empty, the full KENH_DNS() chain runs
            // here, including up to two service calls. Any exception from it is swallowed, and the
            // emptiness check below decides the outcome.
            if (Session.dns_c == null || Session.dns_c.Rows.Count == 0)
            {
                try { KENH_DNS(); }
                catch { }
            }
            DataTable dts = Session.dns_c;
            // Still empty after the load attempt means no channel can be resolved, so the caller
            // gets null.
            if (dts == null || dts.Rows.Count == 0) return null;
            // TableHelper.Fi_TIM_ROW returns a row index, and the code below treats a negative
            // value as not found.
            int i_row = TableHelper.Fi_TIM_ROW(dts, "dns", key);
            // On a miss, the built-in table is rebuilt and searched, so a key known there but
            // absent from the service or cache result can still be opened. The copied row stays in
            // Session.dns_c until the next KENH_DNS call clears it.
            if (i_row < 0)
            {
                try
                {
                    // The built-in table is rebuilt on every miss rather than kept, so unknown
                    // keys pay that cost each time they are looked up.
                    DataTable tinh = TaoBangDnsTinh();
                    int j = TableHelper.Fi_TIM_ROW(tinh, "dns", key);
                    if (j >= 0)
                    {
                        DataRow src = tinh.Rows[j];
                        DataRow drn = dts.NewRow();
                        drn["dns"] = src["dns"];
                        drn["ma_dvi"] = src["ma_dvi"];
                        drn["loai"] = src["loai"];
                        drn["dbo"] = src["dbo"];
                        drn["nsd"] = src["nsd"];
                        // This copy always builds the SQL Server form and always appends Password,
                        // whatever the source row's loai says. With nsd "u", ip "h", db "d" and
                        // pas "p", it gives "User ID =u; Data Source=h; Initial Catalog=d;
                        // Password=p;".
                        drn["kn_s"] = "User ID =" + drn["nsd"].ToString() + "; Data Source=" + src["ip"].ToString() + "; Initial Catalog=" + src["db"].ToString() + "; Password=" + src["pas"].ToString() + ";";
                        dts.Rows.Add(drn);
                        // Accepting right away keeps the added row in the same Unchanged state as
                        // the rows loaded by KENH_DNS(DataTable).
                        dts.AcceptChanges();
                        return drn;
                    }
                }
                catch { }
            }
            // Reached on a direct hit, or when the built-in table also lacks the key or the copy
            // threw, in which case null is returned.
            return (i_row >= 0) ? dts.Rows[i_row] : null;
        }

        /// <summary>
        /// Khởi tạo dữ liệu session từ CSDL
        /// </summary>
        public static void CHUAN_BI_SO_LIEU_SESSION()
        {
            // The user object is used only further down, to decide whether result table 8 is also
            // stored as b_dt_ma_kh_thop.
            Session.SessionUser nsd = Session.Fse_KTRA();
            DataSet b_ds = null;
            try
            {
                // A missing CustomerCodeTable counts as zero rows.
                int row_kh = Session.CustomerCodeTable != null ? Session.CustomerCodeTable.Rows.Count : 0;
                // Already-loaded customer codes end the method, so the procedure runs once per
                // session. Emptying CustomerCodeTable makes the next call reload everything.
                if (row_kh > 0) return;
                // If this procedure throws, the catch retries with CPN_CBI_SL_LOGIN. If that also
                // fails, b_ds stays null and the method returns without changing any session
                // table.
                b_ds = dbsql.Fds_LKE("CPN_CBI_SL_LOGIN_1");
            }
            catch
            {
                try { b_ds = dbsql.Fds_LKE("CPN_CBI_SL_LOGIN"); }
                catch { }
            }

            // An empty result leaves every session table as it was.
            if (b_ds == null || b_ds.Tables.Count == 0) return;
            // Tables are mapped by position, so the procedure's result-set order defines what each
            // session table holds, and a shorter result simply leaves the later tables unassigned.
            if (b_ds.Tables.Count > 0) Session.CustomerCodeTable = b_ds.Tables[0];
            if (b_ds.Tables.Count > 1) Session.b_dt_phong_kh = b_ds.Tables[1];
            if (b_ds.Tables.Count > 2) Session.b_dt_tinh = b_ds.Tables[2];
            if (b_ds.Tables.Count > 3) Session.ProductTable = b_ds.Tables[3];
            // Assignments from table 4 on share one try, so a failure there keeps tables 0 to 3
            // and any earlier assignments in this block that already succeeded.
            try
            {
                if (b_ds.Tables.Count > 4) Session.ComboTable = b_ds.Tables[4];
                if (b_ds.Tables.Count > 5) Session.UnitTable = b_ds.Tables[5];
                if (b_ds.Tables.Count > 6) Session.b_dt_phong = b_ds.Tables[6];
                if (b_ds.Tables.Count > 7) Session.b_dt_ma_kh_tong = b_ds.Tables[7];
                if (b_ds.Tables.Count > 8)
                {
                    // ServiceTable and b_dt_huyen get the same DataTable instance, so a change
                    // made through one is visible through the other.
                    Session.ServiceTable = b_ds.Tables[8];
                    Session.b_dt_huyen = b_ds.Tables[8];
                    // Only a user whose UnitCode is "530" also gets table 8 as b_dt_ma_kh_thop.
                    // For other users that table keeps whatever it held before.
                    if (nsd.UnitCode == "530")  
                    {
                        Session.b_dt_ma_kh_thop = b_ds.Tables[8];
                    }
                }
                // Table 9 is assigned only when the result has ten or more tables.
                if (b_ds.Tables.Count > 9) Session.b_dt_tinh_vtai = b_ds.Tables[9];
            }
            catch { }
        }

        #endregion

        #region Class ckenh - Quản lý kết nối CSDL
        /// <summary>
        /// One database channel. Set dns, call Open, then optionally BTRAN before the work and
        /// KTRAN after it, and finish with DONG. UnitCode, loai and Owner are filled by Open from
        /// the channel row, and ErrorMessage decides whether KTRAN commits or rolls back.
        /// </summary>
        public class ckenh
        {
            /// <summary>
            /// The channel key passed to FindDnsRow. It is trimmed there, and a blank value makes
            /// Open fail.
            /// </summary>
            public string dns = "";
            public string UnitCode = "";
            public string loai = "";
            public string Owner = "";
            /// <summary>
            /// Cleared by BTRAN. A non-empty value when KTRAN runs causes a rollback, and the value
            /// is then rethrown as the exception message.
            /// </summary>
            public string ErrorMessage = "";
            /// <summary>
            /// Set by BTRAN and left null when loai matches neither provider.
            /// </summary>
            public IDbTransaction tran = null;
            /// <summary>
            /// Created by Open for the provider named in loai and released only by DONG.
            /// </summary>
            public IDbConnection Connection = null;

            /// <summary>
            /// Bắt đầu giao dịch
            /// </summary>
            public void BTRAN()
            {
                // BTRAN needs an opened channel. Without a connection it throws the "not
                // connected" message before any session state is touched.
                if (Connection == null || loai == null) throw new Exception(ValidationHelpers.ReadErrorMessage("LOI_HT_TAO_PHIEN_CHUA_KN"));
                try
                {
                    // Starting a transaction resets the error state, so a message left from an
                    // earlier transaction cannot force a rollback of this one.
                    ErrorMessage = "";
                    DamBaoBangDnsKhoiTao();
                    DataTable dts = Session.dns_o;
                    // Session.dns_o is shared by the whole session and cleared here, so it holds a
                    // single entry under key "W". A second channel calling BTRAN replaces the
                    // first channel's entry.
                    dts.Clear();
                    DataRow dr = dts.NewRow();
                    dr["dns"] = "W";
                    dr["kn_c"] = Connection;
                    // The timestamp is local time formatted as fourteen digits, from year down to
                    // second.
                    dr["tg"] = DateTime.Now.ToString("yyyyMMddHHmmss");
                    dts.Rows.Add(dr);
                    dts.AcceptChanges();
                    // The connection is cast to the concrete provider type named by loai before
                    // starting the transaction. For any other loai no transaction is started, tran
                    // stays null, and KTRAN has nothing to commit.
                    if (loai == "ORA") tran = ((System.Data.OracleClient.OracleConnection)Connection).BeginTransaction();
                    else if (loai == "MSSQL") tran = ((System.Data.SqlClient.SqlConnection)Connection).BeginTransaction();
                }
                catch
                {
                    // Any failure here, including a failed cast or BeginTransaction error, is
                    // reported with the generic "session creation" message.
                    throw new Exception(ValidationHelpers.ReadErrorMessage("LOI_HT_TAO_PHIEN"));
                }
            }

            /// <summary>
            /// Kết thúc giao dịch (commit/rollback)
            /// </summary>
            public void KTRAN()
            {
                // The outcome depends only on ErrorMessage: empty commits, anything else rolls
                // back. An exception from Commit or Rollback is swallowed and does not change
                // ErrorMessage.
                try
                {
                    try
                    {
                        if (tran != null)
                        {
                            if (ErrorMessage != "") tran.Rollback();
                            else tran.Commit();
                        }
                    }
                    catch { }
                }
                finally
                {
                    // The transaction is disposed whether or not the commit or rollback succeeded.
                    // The connection itself stays open until DONG.
                    if (tran != null)
                    {
                        try { tran.Dispose(); }
                        catch { }
                    }
                }
                // The session-wide entry written by BTRAN is cleared even when no transaction was
                // started.
                if (Session.dns_o != null)
                {
                    DataTable dts = Session.dns_o;
                    dts.Clear();
                    dts.AcceptChanges();
                }
                // The error is rethrown only after cleanup, so the caller sees the failure while
                // the transaction is already finished. The caller must still call DONG to close
                // the connection.
                if (ErrorMessage != "") throw new Exception(ErrorMessage);
            }

            /// <summary>
            /// Mở kết nối đến database
            /// </summary>
            public void Open()
            {
                try
                {
                    // Resolving the key may trigger the full channel load inside FindDnsRow on the
                    // first call of a session.
                    DataRow dr = DnsChannel.FindDnsRow(dns);
                    // This message does not reach the caller, because the catch below replaces it
                    // with the generic "open connection" message.
                    if (dr == null) throw new Exception(ValidationHelpers.ReadErrorMessage("LOI_HT_CHUA_MA_KN"));
                    // These three fields are refreshed on every Open, so reusing a ckenh instance
                    // with a new dns picks up the new channel's values.
                    UnitCode = chuyen.OBJ_S(dr["ma_dvi"]);
                    loai = chuyen.OBJ_S(dr["loai"]);
                    Owner = chuyen.OBJ_S(dr["dbo"]);
                    // The provider class is chosen by loai. Any other value creates no new
                    // connection, and the next line then fails inside the try and is reported like
                    // any other open failure.
                    if (loai == "ORA") Connection = new System.Data.OracleClient.OracleConnection();
                    else if (loai == "MSSQL") Connection = new System.Data.SqlClient.SqlConnection();
                    Connection.ConnectionString = chuyen.OBJ_S(dr["kn_s"]);
                    // Oracle connections get "Unicode = true;" prepended to the stored string at
                    // open time. The string stored in Session.dns_c stays without it.
                    if (loai == "ORA") Connection.ConnectionString = "Unicode = true;" + Connection.ConnectionString;
                    Connection.Open();
                }
                catch (Exception)
                {
                    // Every failure in Open, including a missing channel key, a bad connection
                    // string or a refused login, surfaces as this single message.
                    throw new Exception(ValidationHelpers.ReadErrorMessage("LOI_HT_MO_KN_DB"));
                }
            }

            /// <summary>
            /// Đóng kết nối đến database
            /// </summary>
            public void DONG()
            {
                // Close and Dispose each run in their own try, so a failing Close still leads to
                // Dispose. A null connection makes this a no-op, and the field keeps its reference
                // afterwards.
                if (Connection != null)
                {
                    try { Connection.Close(); }
                    catch { }
                    try { Connection.Dispose(); }
                    catch { }
                }
            }
        }
        #endregion
    }
}
