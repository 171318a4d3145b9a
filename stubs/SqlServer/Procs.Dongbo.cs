// Stand-in for the SQL Server data server (continued): the stored procedures that the web service
// 002_GardenixWS (wsDongbo) calls, written from its web methods and from the program's sync code
// (QuameFen.Classes.khaithac: the thirteen tables it pushes, the nine it reads back).
// Pushed rows are kept in tables "dongbo_<table>" with two more columns: bc_gui (the unit that
// pushed them) and bc_nhan (the unit they are for: the row's own bc_nhan, else the service's unit).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace SqlServerStandIn
{
    public partial class Kho
    {
        static readonly string[] BANG_DAY = { "chuyen_thu", "tui", "to", "bp", "nhan_ch", "cod", "kgia", "vat", "sc", "ct_mo", "tui_mo", "to_mo", "bp_mo" };

        partial void ThemDongbo()
        {
            const string NSD = "ma_dvi,nsd,pas";
            Them("CLR_TEST", "ma_dvi", a => new List<DataTable> { Loc("dvi", "ma", a["ma_dvi"]) });
            // The code tables a unit takes from the level above.
            Them("PBP_DONGBO_MA_XEM", NSD, a => { KtraNsd(a); return new List<DataTable> { Loc("tinh"), Loc("huyen") }; });
            // Trips that unit bc_gui sent to ma_dvi on ngay_ht, with their bags, bundles and items.
            Them("PBP_DONGBO_LAY_SL_CT", NSD + ",bc_gui,ngay_ht", a =>
            {
                KtraNsd(a);
                return LayDongbo(S(a["ma_dvi"]), S(a["ngay_ht"]), S(a["bc_gui"]), 4);
            });
            // A unit's push: thirteen tables as XML, saved for the units they are addressed to.
            string luu = "ma_dvi," + string.Join(",", BANG_DAY.Select(b => Xml(b))) + ",nh_ch,cod,kgia,vat,bc_nhan";
            Them("PBP_DONGBO_LUU_SL_CTREN_DKY", luu, a =>
            {
                foreach (string b in BANG_DAY)
                {
                    // The flags say which of the optional tables carry rows.
                    if ((b == "nhan_ch" || b == "cod" || b == "kgia" || b == "vat") && S(a[b == "nhan_ch" ? "nh_ch" : b]) == "0") continue;
                    LuuDongbo(b, S(a[Xml(b)]), S(a["ma_dvi"]), S(a["bc_nhan"]), "dongbo_");
                }
                return Mot("kq", "1");
            });
            // The nine tables a unit reads back for a day (cap, the unit's level, narrows nothing here).
            Them("PBP_DONGBO_LAY_SL_CTREN_DKY", "ma_dvi,ngay_ht,cap", a => LayDongbo(S(a["ma_dvi"]), S(a["ngay_ht"]), null, 9));
            // The unit's own data: its level (column 1), and the nine tables it pulled, kept as received.
            Them("PBP_TT_DVI", "ma_dvi", a => new List<DataTable> { Chon(Loc("dvi", "ma", a["ma_dvi"]), "ma,cap") });
            Them("PBP_DONGBO_LUU_SL_DVI_DKY", "ma_dvi," + string.Join(",", BANG_DAY.Take(9).Select(b => Xml(b))) + ",nh_ch,cod,kgia,vat", a =>
            {
                foreach (string b in BANG_DAY.Take(9))
                    LuuDongbo(b, S(a[Xml(b)]), "", S(a["ma_dvi"]), "nhan_");
                return Mot("kq", "1");
            });
        }

        // The parameter that carries a table's XML: xml_ct for chuyen_thu, xml_nh_ch for nhan_ch.
        static string Xml(string b) { return "xml_" + (b == "nhan_ch" ? "nh_ch" : b == "chuyen_thu" ? "ct" : b); }

        void LuuDongbo(string bang, string xml, string bc_gui, string bc_nhan, string kho)
        {
            if (xml == "") return;
            DataSet vao = new DataSet();
            vao.ReadXml(new StringReader(xml));
            if (!vao.Tables.Contains(bang)) return;
            DataTable den = ds.Tables[kho + bang] ?? ds.Tables.Add(kho + bang);
            foreach (string c in new[] { "so_id", "bc_gui", "bc_nhan" }.Concat(vao.Tables[bang].Columns.Cast<DataColumn>().Select(x => x.ColumnName)))
                if (!den.Columns.Contains(c)) den.Columns.Add(c, typeof(string));
            foreach (DataRow r in vao.Tables[bang].Rows)
            {
                // A row pushed again (same unit, same so_id) replaces the one kept before.
                if (r.Table.Columns.Contains("so_id") && bang == "chuyen_thu")
                    foreach (DataRow cu in den.Select().Where(x => S(x["bc_gui"]) == S(r.Table.Columns.Contains("bc_gui") ? r["bc_gui"] : bc_gui) && S(x["so_id"]) == S(r["so_id"])).ToList()) den.Rows.Remove(cu);
                DataRow m = den.NewRow();
                foreach (DataColumn c in r.Table.Columns) m[c.ColumnName] = S(r[c]);
                if (S(m["bc_gui"]) == "") m["bc_gui"] = bc_gui;
                if (S(m["bc_nhan"]) == "") m["bc_nhan"] = bc_nhan;
                den.Rows.Add(m);
            }
            den.AcceptChanges();
        }

        // The trips addressed to ma_dvi (of day ngay_ht where the row has the column, of sender bc_gui
        // when given), then the first n-1 other tables' rows that belong to those trips by so_id.
        List<DataTable> LayDongbo(string ma_dvi, string ngay_ht, string bc_gui, int n)
        {
            DataTable ct = Dongbo("chuyen_thu");
            foreach (DataRow r in ct.Select())
                if (S(r["bc_nhan"]) != ma_dvi || bc_gui != null && S(r["bc_gui"]) != bc_gui
                    || ct.Columns.Contains("ngay_ht") && S(r["ngay_ht"]) != ngay_ht) ct.Rows.Remove(r);
            ct.AcceptChanges();
            HashSet<string> so_id = new HashSet<string>(ct.Rows.Cast<DataRow>().Select(r => S(r["bc_gui"]) + "/" + S(r["so_id"])));
            List<DataTable> kq = new List<DataTable> { ct };
            foreach (string b in BANG_DAY.Skip(1).Take(n - 1))
            {
                DataTable t = Dongbo(b);
                foreach (DataRow r in t.Select())
                    if (!so_id.Contains(S(r["bc_gui"]) + "/" + S(r["so_id"]))) t.Rows.Remove(r);
                t.AcceptChanges();
                kq.Add(t);
            }
            return kq;
        }

        DataTable Dongbo(string bang)
        {
            DataTable t = ds.Tables["dongbo_" + bang];
            if (t != null) return t.Copy();
            t = new DataTable("dongbo_" + bang);
            foreach (string c in new[] { "so_id", "bc_gui", "bc_nhan" }) t.Columns.Add(c, typeof(string));
            return t;
        }
    }
}
