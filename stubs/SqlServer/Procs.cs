// Stand-in for the SQL Server data server: its data (tables loaded from data.xml at start, kept in
// memory) and the stored procedures that the program calls, written from the program's callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SqlServerStandIn
{
    public partial class Kho
    {
        DataSet ds = new DataSet(), ban_luu;
        readonly object khoa = new object();
        // name -> (parameters in order, body); every parameter is nvarchar(4000).
        readonly Dictionary<string, Tuple<string[], Func<Dictionary<string, object>, List<DataTable>>>> thu_tuc =
            new Dictionary<string, Tuple<string[], Func<Dictionary<string, object>, List<DataTable>>>>(StringComparer.OrdinalIgnoreCase);

        public Kho(string tep)
        {
            // The data is read once from the file here and nothing writes it back, so changes last
            // only while the process runs, unlike a SQL Server database.
            ds.ReadXml(tep);
            const string NSD = "ma_dvi,nsd,pas,";
            Them("CPN_NSD_TEST", NSD + "ma_dvi_k,nsd_k,pas_k", a =>
            {
                DataRow r = Tim("nsd", "ma_dvi", a["ma_dvi_k"], "ma", a["nsd_k"], "pas", a["pas_k"]);
                return Mot("kq", r == null ? "0" : S(r["tt"]));
            });
            Them("CPN_NSD_XEM", NSD + "ma_dvi_x,nsd_x,pas_x,ma_dvi_k,ma", a => new List<DataTable> { Loc("nsd", "ma_dvi", a["ma_dvi_k"], "ma", a["ma"]) });
            Them("CPN_NSD_XEM_TT", NSD + "ma_dvi_x,nsd_x,pas_x,ma_dvi_k,ma", a => new List<DataTable>
                { Loc("nsd", "ma_dvi", a["ma_dvi_k"], "ma", a["ma"]), Loc("dvi", "ma", a["ma_dvi_k"]) });
            Them("PBP_MA_TINH_XEM", NSD.TrimEnd(','), a => { KtraNsd(a); return new List<DataTable> { Loc("tinh") }; });
            Them("PBP_MA_HUYEN_XEM", NSD.TrimEnd(','), a => { KtraNsd(a); return new List<DataTable> { Loc("huyen") }; });
            Them("PBP_MA_HUYEN_NH", NSD + "nx,ma,ten,tinh,ten_tat", a =>
            {
                KtraNsd(a);
                DataTable b = ds.Tables["huyen"];
                DataRow r = Tim("huyen", "ma", a["ma"]);
                if (S(a["nx"]) == "X")
                {
                    if (r == null) throw new Exception("loi:Mã huyện " + S(a["ma"]) + " chưa có:loi");
                    b.Rows.Remove(r);
                }
                else
                {
                    if (S(a["ma"]) == "" || S(a["ten"]) == "") throw new Exception("loi:Thiếu mã hoặc tên:loi");
                    if (Tim("tinh", "ma", a["tinh"]) == null) throw new Exception("loi:Mã tỉnh " + S(a["tinh"]) + " chưa có:loi");
                    if (r == null) { r = b.NewRow(); r["ma"] = S(a["ma"]); b.Rows.Add(r); }
                    r["ten"] = S(a["ten"]); r["tinh"] = S(a["tinh"]); r["ten_tat"] = S(a["ten_tat"]);
                }
                b.AcceptChanges();
                return Mot("kq", "1");
            });
            // Rights: an empty answer allows; the user's grants for a module (md) and task (nv) list the rights letters.
            Them("CPN_MA_NSD_HOI_Q", NSD + "md,nv,quyen", a =>
            {
                DataRow r = Tim("nsd_q", "ma_dvi", a["ma_dvi"], "nsd", a["nsd"], "md", a["md"], "nv", a["nv"]);
                return Mot("kq", r != null && S(a["quyen"]) != "" && S(r["quyen"]).Contains(S(a["quyen"])) ? "" : "loi:Không có quyền:loi");
            });
            Them("CPN_MA_LOAI_SP_XEM", NSD.TrimEnd(','), a => { KtraNsd(a); return new List<DataTable> { Loc("sp") }; });
            // The session's lookup tables: customers, customer departments, provinces, products.
            Them("CPN_CBI_SL_LOGIN", NSD.TrimEnd(','), a => { KtraNsd(a); return new List<DataTable> { Loc("kh"), Loc("phong_kh"), Loc("tinh"), Loc("sp") }; });
            Them("CPN_TRACKING_TT_BILL", NSD + "so_hieu", a => { KtraNsd(a); return new List<DataTable> { Chon(Loc("tracking", "so_hieu", a["so_hieu"]), "stt,ngay,trang_thai,nsd") }; });
            // COD fee tiers: listed by rate table, zone, product and service; saved ("N", so_id 0 adds) or deleted ("X").
            const string COD = "so_id,ma_bcuoc,ma_nt,th_pt,th_tthieu,tien_d,tien_c,pt,tthieu,tien_tt,phi_tt,ngay_hl,ma_vung,pt_tt,ma_sp,loai";
            Them("CPN_MA_COD_CT_XEM_2", NSD + "ma_bcuoc,ma_vung,ma_sp,loai", a =>
            {
                KtraNsd(a);
                DataTable b = Loc("cod_ct", "ma_bcuoc", a["ma_bcuoc"], "ma_vung", a["ma_vung"], "ma_sp", a["ma_sp"], "loai", a["loai"]);
                return new List<DataTable> { Chon(b, "so_id,ma_bcuoc,th_pt,th_tthieu,tien_d,tien_c,pt,tthieu,tien_tt,phi_tt,ma_vung,pt_tt,ma_sp,loai") };
            });
            Them("CPN_MA_COD_CT_NH", NSD + "nx," + COD, a =>
            {
                KtraNsd(a);
                DataTable b = ds.Tables["cod_ct"];
                DataRow r = Tim("cod_ct", "so_id", a["so_id"]);
                if (S(a["nx"]) == "X")
                {
                    if (r == null) throw new Exception("loi:Mức " + S(a["so_id"]) + " chưa có:loi");
                    b.Rows.Remove(r);
                }
                else
                {
                    if (r == null)
                    {
                        r = b.NewRow();
                        a["so_id"] = (b.Rows.Cast<DataRow>().Select(x => int.Parse(S(x["so_id"]))).DefaultIfEmpty(0).Max() + 1).ToString();
                        b.Rows.Add(r);
                    }
                    foreach (string c in COD.Split(',')) r[c] = S(a[c]);
                }
                b.AcceptChanges();
                return Mot("kq", "1");
            });
            ThemDongbo();
        }

        // The procedures of the web service 002_GardenixWS (Procs.Dongbo.cs).
        partial void ThemDongbo();

        void Them(string ten, string ts, Func<Dictionary<string, object>, List<DataTable>> than)
        {
            thu_tuc[ten] = Tuple.Create(ts.Split(','), than);
        }

        public List<DataTable> Goi(string ten, List<ThamSo> ds_ts)
        {
            string ngan = ten.Split('.').Last().Trim('[', ']');
            // Every call, from any connection, runs under this one lock, so procedures run
            // strictly one at a time, whereas SQL Server runs calls from different sessions side
            // by side.
            lock (khoa)
            {
                if (ngan.StartsWith("sp_procedure_params", StringComparison.OrdinalIgnoreCase))
                    return new List<DataTable> { MoTa(S(ds_ts.First(p => p.ten.ToLower() == "procedure_name").gtri)) };
                Tuple<string[], Func<Dictionary<string, object>, List<DataTable>>> tt;
                if (!thu_tuc.TryGetValue(ngan, out tt))
                    throw new Exception("Could not find stored procedure '" + ngan + "'.");
                // A parameter the caller leaves out stays null here and the body still runs,
                // whereas SQL Server stops with an error when a parameter that has no default is
                // not supplied.
                Dictionary<string, object> a = tt.Item1.ToDictionary(x => x, x => (object)null);
                for (int i = 0; i < ds_ts.Count; i++)
                {
                    string k = string.IsNullOrEmpty(ds_ts[i].ten) && i < tt.Item1.Length ? tt.Item1[i] : ds_ts[i].ten.ToLower();
                    if (!a.ContainsKey(k)) throw new Exception("Procedure or function " + ngan + " has too many arguments specified.");
                    a[k] = ds_ts[i].gtri is DBNull ? null : ds_ts[i].gtri;
                }
                return tt.Item2(a);
            }
        }

        // The answer to SqlCommandBuilder.DeriveParameters: one row per parameter.
        DataTable MoTa(string ten)
        {
            DataTable b = new DataTable();
            foreach (string c in "PARAMETER_NAME,TYPE_NAME,TYPE_CATALOG_NAME,TYPE_SCHEMA_NAME,XML_CATALOGNAME,XML_SCHEMANAME,XML_SCHEMACOLLECTIONNAME".Split(','))
                b.Columns.Add(c, typeof(string));
            foreach (string c in "PARAMETER_TYPE,MANAGED_DATA_TYPE,DATA_TYPE,NUMERIC_PRECISION,NUMERIC_SCALE".Split(','))
                b.Columns.Add(c, typeof(short));
            b.Columns.Add("CHARACTER_MAXIMUM_LENGTH", typeof(int));
            b.Columns.Add("ORDINAL_POSITION", typeof(int));
            Tuple<string[], Func<Dictionary<string, object>, List<DataTable>>> tt;
            if (!thu_tuc.TryGetValue(ten.Split('.').Last().Trim('[', ']'), out tt)) return b;
            b.Rows.Add("@RETURN_VALUE", "int", null, null, null, null, null, (short)4, (short)SqlDbType.Int, (short)3, (short)10, (short)0, DBNull.Value, 0);
            for (int i = 0; i < tt.Item1.Length; i++)
                b.Rows.Add("@" + tt.Item1[i], "nvarchar", null, null, null, null, null, (short)1, (short)SqlDbType.NVarChar, (short)130, DBNull.Value, DBNull.Value, 4000, i + 1);
            return b;
        }

        void KtraNsd(Dictionary<string, object> a)
        {
            if (Tim("nsd", "ma_dvi", a["ma_dvi"], "ma", a["nsd"], "pas", a["pas"]) == null)
                throw new Exception("loi:Người sử dụng không hợp lệ:loi");
        }

        DataRow Tim(string bang, params object[] dk)
        {
            foreach (DataRow r in ds.Tables[bang].Rows)
            {
                bool dung = true;
                for (int i = 0; i < dk.Length; i += 2) dung &= S(r[(string)dk[i]]) == S(dk[i + 1]);
                if (dung) return r;
            }
            return null;
        }

        DataTable Loc(string bang, params object[] dk)
        {
            DataTable b = ds.Tables[bang].Clone();
            foreach (DataRow r in ds.Tables[bang].Rows.Cast<DataRow>().OrderBy(x => S(x[0]), StringComparer.Ordinal))
            {
                bool dung = true;
                for (int i = 0; i < dk.Length; i += 2) dung &= S(r[(string)dk[i]]) == S(dk[i + 1]);
                if (dung) b.ImportRow(r);
            }
            return b;
        }

        // The columns a procedure selects, in its order.
        static DataTable Chon(DataTable b, string cot) { return b.DefaultView.ToTable(false, cot.Split(',')); }

        static List<DataTable> Mot(string cot, string gtri)
        {
            DataTable b = new DataTable(); b.Columns.Add(cot, typeof(string)); b.Rows.Add(gtri);
            return new List<DataTable> { b };
        }

        static string S(object o) { return o == null || o is DBNull ? "" : Convert.ToString(o).Trim(); }

        // Transactions: begin keeps a copy of the data, rollback puts it back.
        public void BatDau() { lock (khoa) ban_luu = ds.Copy(); }
        public void Ghi() { lock (khoa) ban_luu = null; }
        /// <summary>
        /// One saved copy serves the whole store. A rollback puts back the data as it was at the
        /// last begin from any connection, which also undoes other connections' changes. A second
        /// begin replaces the copy. SQL Server undoes only the rolled-back transaction's own work.
        /// </summary>
        public void HoanTac() { lock (khoa) if (ban_luu != null) { ds = ban_luu; ban_luu = null; } }
    }
}
