/*
 * Loads the shipments on one partner handover list through a stored procedure and pairs them with
 * a one-row header table whose columns depend on the session's ma_dvi and on b_so_cot. The steps
 * run in a fixed order: choose the procedure, fetch and check the rows, copy them as table "BK",
 * define the columns of table "CH", fill its single row, resolve the template name, then dispatch
 * on b_kieu_in. Part of the header row is filled by column position, so the order of the
 * Columns.Add calls and the indexed writes must stay in step. "E" fills an xlsx template, "I"
 * prints from an xml template, and any other value opens a Crystal Reports viewer on an rpt file
 * with the same base name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using Infragistics.Win.UltraWinGrid;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using System.Net.Http;

namespace transporter.Forms.KT
{
    public partial class bke_di_920 : fnhap
    {
        /// <summary>
        /// b_kieu_in picks the output. b_so_cot == 1 turns on the extended header columns for the
        /// listed ma_dvi values. b_so_bke is the list number; it is sent to the procedure and
        /// written into the header and barcode.
        /// </summary>
        private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // Every branch below reads mangpq: ma_dvi picks the layout, ten_dvi goes into the
            // header, and ten_db, ten_dbo and ten_sv are used for printing.
            se.se_nsd mangpq = se.Fse_KTRA();
            DataSet ds = new DataSet();

            DataSet ds_rp = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_rp = new DataTable();

            string s_tu_ngay = ten_ctu.Text;
            // This value ends up in the header's ngay_dk_den column.
            string s_den_ngay = ngay_dk_den.Text;

            // The procedure reads these parameters by position. Only the last one carries input
            // from this method, the list number.
            object[] _p = new object[]
            {
                "", "0", "0", "0", "", "1",
           "",
                b_so_bke
            };
            try
            {
                string _sql = "CPN_DTAC_BK_CT";
                // For ma_dvi "210" the procedure also depends on dr_mau. Index 0 keeps
                // CPN_DTAC_BK_CT_210, and any other index switches to _211; for example,
                // SelectedIndex 2 gives "2", which is not "0", so _211 is used. All other ma_dvi
                // use CPN_DTAC_BK_CT.
                if (mangpq.ma_dvi == "210")
                {
                    _sql = "CPN_DTAC_BK_CT_210";
                    string kieu = dr_mau.SelectedIndex.ToString();
                    if (kieu != "0")
                    {
                        _sql = "CPN_DTAC_BK_CT_211";
                    }
                }
                // Tables[0] holds the list rows. Later steps read Tables[1] (ma_dvi 330/331) and
                // Tables[2] (ma_dvi 210) from the same result.
                ds_rp = dbsql.Fds_LKE(_p, _sql);
                dt = ds_rp.Tables[0];
                // If the result is empty, or the call throws, a message is shown and the method
                // returns, so no file or report is produced.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception oE)
            {
                MessageBox.Show("Lỗi: " + oE.Message);
                return;
            }
            // A DataTable can belong to only one DataSet, so the rows are copied before being
            // renamed "BK" and added to ds.
            dt_rp = dt.Copy();
            dt_rp.TableName = "BK";
            ds.Tables.Add(dt_rp);


            string ma_bc = ma_dtac.Text;
            DataTable dt0 = new DataTable();
            // The header table always holds exactly one row. Its first five columns are always at
            // positions 0–4, and the indexed writes below depend on that.
            dt0.TableName = "CH";
            dt0.Columns.Add("tinh", typeof(string));
            dt0.Columns.Add("tong", typeof(string));
            dt0.Columns.Add("ngay_ht", typeof(string));
            dt0.Columns.Add("ten_dvi", typeof(string));
            dt0.Columns.Add("ten_bc", typeof(string));
            // For ma_dvi 200 and 210, nv_phat takes position 5, which moves every column added
            // after it one place to the right.
            if (mangpq.ma_dvi == "200" || mangpq.ma_dvi =="210")
            {
                dt0.Columns.Add("nv_phat", typeof(string));
            }

            // The non-short-circuit & still gives the same result as &&. The fill step further
            // down repeats an almost identical ma_dvi test. A value that passes here but not
            // there, such as "643", gets these columns without the indexed writes; for "643" the
            // by-name writes further down still fill tong_kl and tong_sl.
            if ((mangpq.ma_dvi == "560" || mangpq.ma_dvi == "141" || mangpq.ma_dvi == "230" || mangpq.ma_dvi == "148" || mangpq.ma_dvi == "142"
                ||mangpq.ma_dvi == "250" || mangpq.ma_dvi == "251" || mangpq.ma_dvi == "252" || mangpq.ma_dvi == "253" || mangpq.ma_dvi == "254"
                || mangpq.ma_dvi == "255"
                ||mangpq.ma_dvi == "531" ||mangpq.ma_dvi == "530"
                || mangpq.ma_dvi == "610" || mangpq.ma_dvi == "611" || mangpq.ma_dvi == "630" || mangpq.ma_dvi == "631" || mangpq.ma_dvi == "650" || mangpq.ma_dvi == "651"
                ||mangpq.ma_dvi == "260" ||mangpq.ma_dvi == "261" ||mangpq.ma_dvi == "262"
                ||mangpq.ma_dvi == "570" || mangpq.ma_dvi == "571" || mangpq.ma_dvi == "572" || mangpq.ma_dvi == "710"
                ||mangpq.ma_dvi == "550"
                ||mangpq.ma_dvi == "720" ||mangpq.ma_dvi == "590" ||mangpq.ma_dvi == "730" ||mangpq.ma_dvi == "740" ||mangpq.ma_dvi == "741" ||mangpq.ma_dvi == "743"
                ||mangpq.ma_dvi == "680" ||mangpq.ma_dvi == "681" ||mangpq.ma_dvi == "682" ||mangpq.ma_dvi == "683" ||mangpq.ma_dvi == "684" ||mangpq.ma_dvi == "685"
                ||mangpq.ma_dvi == "150"||mangpq.ma_dvi == "260" || mangpq.ma_dvi == "300" || mangpq.ma_dvi == "460" || mangpq.ma_dvi == "360" || mangpq.ma_dvi == "300" || mangpq.ma_dvi == "642"
                || mangpq.ma_dvi == "320" || mangpq.ma_dvi == "620" || mangpq.ma_dvi == "470" || mangpq.ma_dvi == "380"
                || mangpq.ma_dvi == "390" || mangpq.ma_dvi == "400" || mangpq.ma_dvi == "401" || mangpq.ma_dvi == "402" || mangpq.ma_dvi == "290" || mangpq.ma_dvi == "420" || mangpq.ma_dvi == "430"
                || mangpq.ma_dvi == "310" || mangpq.ma_dvi == "450" || mangpq.ma_dvi == "460" || mangpq.ma_dvi == "190"
                || mangpq.ma_dvi == "500" || mangpq.ma_dvi == "330" || mangpq.ma_dvi == "331" || mangpq.ma_dvi == "332" || mangpq.ma_dvi == "280"
                || mangpq.ma_dvi == "340" || mangpq.ma_dvi == "510"
                || mangpq.ma_dvi == "660" || mangpq.ma_dvi == "460" || mangpq.ma_dvi == "850" || mangpq.ma_dvi == "210" || mangpq.ma_dvi == "920" || mangpq.ma_dvi == "900"
                || mangpq.ma_dvi == "910" || mangpq.ma_dvi == "890"
                ||mangpq.ma_dvi == "510"
                || mangpq.ma_dvi == "350" || mangpq.ma_dvi == "351"
                || mangpq.ma_dvi == "930" || mangpq.ma_dvi == "130" || mangpq.ma_dvi == "950" || mangpq.ma_dvi == "490"
                || mangpq.ma_dvi == "640" || mangpq.ma_dvi == "641" || mangpq.ma_dvi == "642" || mangpq.ma_dvi == "650" || mangpq.ma_dvi == "651" || mangpq.ma_dvi == "520"
                || mangpq.ma_dvi == "160" || mangpq.ma_dvi == "170" || mangpq.ma_dvi == "120" || mangpq.ma_dvi == "710" || mangpq.ma_dvi =="550" || b_kieu_cty=="740"
                ||mangpq.ma_dvi == "990" ||mangpq.ma_dvi == "780" ||mangpq.ma_dvi == "700" ||mangpq.ma_dvi == "840" ||mangpq.ma_dvi == "841"  ||mangpq.ma_dvi == "842"
                ||mangpq.ma_dvi == "860" ||mangpq.ma_dvi == "861" ||mangpq.ma_dvi == "643")
                & b_so_cot == 1)
            {
                dt0.Columns.Add("so_bke", typeof(string));
                dt0.Columns.Add("tong_kl", typeof(string));
                dt0.Columns.Add("tong_sl", typeof(string));
                dt0.Columns.Add("dtac", typeof(string));
                dt0.Columns.Add("barcode", typeof(string));
                // For ma_dvi 620 these two columns follow barcode, at positions 10 and 11.
                if (mangpq.ma_dvi == "620")
                {
                    dt0.Columns.Add("tong_cod", typeof(string));
                    dt0.Columns.Add("tong_kien", typeof(string));
                }
            }
            // These columns are typed as strings here, while ma_dvi 640–643 get float columns of
            // the same names.
            if (mangpq.ma_dvi == "650" || mangpq.ma_dvi == "651")
            {
                dt0.Columns.Add("tong_thu", typeof(string));
                dt0.Columns.Add("tong_cod", typeof(string));
            }
            if (mangpq.ma_dvi == "640" || mangpq.ma_dvi == "641" || mangpq.ma_dvi == "642" || mangpq.ma_dvi == "643")
            {
                dt0.Columns.Add("tong_thu", typeof(float));
                dt0.Columns.Add("tong_cod", typeof(float));
            }

            // These columns, and every column added after them, are filled by name, so their
            // position does not matter.
            dt0.Columns.Add("ten_bke", typeof(string));
            dt0.Columns.Add("ngay_dk_den", typeof(string));
            dt0.Columns.Add("nsd", typeof(string));

            // These four columns are filled from the first row of the procedure's third result
            // table.
            if (mangpq.ma_dvi == "210")
            {
                dt0.Columns.Add("bill_cod", typeof(int));
                dt0.Columns.Add("bill_ht", typeof(int));
                dt0.Columns.Add("bill_th", typeof(int));
                dt0.Columns.Add("kvuc_bta", typeof(string));
            }

            if (mangpq.ma_dvi == "750")
            {
                dt0.Columns.Add("ghi_chu", typeof(string));
            }

            DataRow _r;
            // The row is added before it is filled. The assignments still reach the table because
            // _r refers to the row stored in dt0.
            _r = dt0.NewRow();
            dt0.Rows.Add(_r);
            _r[0] = ma_bc;
            // The tong column holds the number of shipment rows; for example, 37 detail rows give
            // 37.
            _r[1] = dt.Rows.Count;
            _r[2] = ngay_ht.Text;
            _r[3] = mangpq.ten_dvi;
            _r[4] = "BẢN KÊ ĐỐI TÁC";
            // For ma_dvi 330/331 the title is replaced by ten_nsd from the second result table. If
            // that table or row is missing, the empty catch keeps the default title.
            try
            {
                if (mangpq.ma_dvi == "330" || mangpq.ma_dvi == "331")
                {
                    _r[4] = ds_rp.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            {
            }
            if ((mangpq.ma_dvi == "560" || mangpq.ma_dvi == "141" || mangpq.ma_dvi == "230" || mangpq.ma_dvi == "142" || mangpq.ma_dvi == "148"
                ||mangpq.ma_dvi == "251" || mangpq.ma_dvi == "250" ||mangpq.ma_dvi == "252" ||mangpq.ma_dvi == "253" ||mangpq.ma_dvi == "254"
                ||mangpq.ma_dvi == "255"
                ||mangpq.ma_dvi == "530" || mangpq.ma_dvi == "531"
                ||mangpq.ma_dvi == "610" ||mangpq.ma_dvi == "611" ||mangpq.ma_dvi == "630" || mangpq.ma_dvi == "631" || mangpq.ma_dvi == "650" || mangpq.ma_dvi == "651"
                ||mangpq.ma_dvi == "260" || mangpq.ma_dvi == "261" || mangpq.ma_dvi == "262"
                ||mangpq.ma_dvi == "570" ||mangpq.ma_dvi == "571" ||mangpq.ma_dvi == "572"
                ||mangpq.ma_dvi == "720" || mangpq.ma_dvi == "590" || mangpq.ma_dvi == "730" || mangpq.ma_dvi == "740" || mangpq.ma_dvi == "741" || mangpq.ma_dvi == "743"
                ||mangpq.ma_dvi == "680" || mangpq.ma_dvi == "681" || mangpq.ma_dvi == "682" || mangpq.ma_dvi == "683" || mangpq.ma_dvi == "684" || mangpq.ma_dvi == "685"
                ||mangpq.ma_dvi == "150" ||mangpq.ma_dvi == "260" || mangpq.ma_dvi == "300" || mangpq.ma_dvi == "460" || mangpq.ma_dvi == "360" || mangpq.ma_dvi == "642"
                ||mangpq.ma_dvi == "320" || mangpq.ma_dvi == "620" || mangpq.ma_dvi == "470" || mangpq.ma_dvi == "380"
                || mangpq.ma_dvi == "390" || mangpq.ma_dvi == "400" || mangpq.ma_dvi == "401" || mangpq.ma_dvi == "402" || mangpq.ma_dvi == "290" || mangpq.ma_dvi == "420" || mangpq.ma_dvi == "430"
                || mangpq.ma_dvi == "310" || mangpq.ma_dvi == "450" || mangpq.ma_dvi == "190"
                || mangpq.ma_dvi == "500" || mangpq.ma_dvi == "330" || mangpq.ma_dvi == "331" || mangpq.ma_dvi == "332" || mangpq.ma_dvi == "280"
                || mangpq.ma_dvi == "340"
                ||mangpq.ma_dvi == "660" || mangpq.ma_dvi == "460" || mangpq.ma_dvi == "850" || mangpq.ma_dvi == "210" || mangpq.ma_dvi == "900" || mangpq.ma_dvi == "920"
                || mangpq.ma_dvi == "910" || mangpq.ma_dvi == "890"
                || mangpq.ma_dvi == "510"
                || mangpq.ma_dvi == "350" || mangpq.ma_dvi == "351"
                || mangpq.ma_dvi == "930" || mangpq.ma_dvi == "130" || mangpq.ma_dvi == "950" || mangpq.ma_dvi == "490"
                || mangpq.ma_dvi == "640" || mangpq.ma_dvi == "641" || mangpq.ma_dvi == "642" || mangpq.ma_dvi == "650" || mangpq.ma_dvi == "651" || mangpq.ma_dvi == "520"
                || mangpq.ma_dvi == "160" || mangpq.ma_dvi == "170" || mangpq.ma_dvi == "120" || mangpq.ma_dvi == "710" || mangpq.ma_dvi == "550" || b_kieu_cty=="740"
                ||mangpq.ma_dvi == "990" ||mangpq.ma_dvi == "780" ||mangpq.ma_dvi == "700" ||mangpq.ma_dvi == "860" ||mangpq.ma_dvi == "861" ||mangpq.ma_dvi == "840"||mangpq.ma_dvi == "841"
                ||mangpq.ma_dvi == "842")
              &  b_so_cot == 1)
            {
                // These writes go by position. For a ma_dvi without nv_phat, such as "560",
                // indexes 5–9 are so_bke, tong_kl (the sum of kluong), tong_sl (the row count),
                // dtac and barcode.
                _r[5] = b_so_bke;
                _r[6] = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
                _r[7] = dt.Rows.Count;
                // If columns 8 or 9 do not exist, the catch skips these two writes and leaves the
                // rest of the row as it is. The barcode value wraps the list number in asterisks,
                // so "123" becomes "*123*".
                try
                {
                    _r[8] = ma_bc;
                    _r[9] = "*" + b_so_bke + "*";
                }
                catch
                { }
                // Only when ma_dvi is 620 are cash-on-delivery and piece totals written, at
                // positions 10 and 11.
                if (mangpq.ma_dvi == "620")
                {

                    _r[10] = Cthuvien.bang.Fn_TIM_TONG(dt, "tien_cod");
                    _r[11] = Cthuvien.bang.Fn_TIM_TONG(dt, "sokien");
                }

            }
            // ten_bke takes the text of the same control that was read into s_tu_ngay at the
            // start.
            _r["ten_bke"] = ten_ctu.Text;
            _r["ngay_dk_den"] = s_den_ngay;
            try
            {
                // nsd is taken from the first shipment row. If that column is missing, the empty
                // catch leaves the header value unset.
                _r["nsd"] = dt.Rows[0]["nsd"].ToString();
            }
            catch
            {
            }
            // No catch surrounds these reads. If the result has no third table or that table has
            // no row, the exception escapes the method.
            if (mangpq.ma_dvi == "210")
            {
                _r["bill_cod"] = ds_rp.Tables[2].Rows[0]["bill_cod"].ToString();
                _r["bill_ht"] = ds_rp.Tables[2].Rows[0]["bill_ht"].ToString();
                _r["bill_th"] = ds_rp.Tables[2].Rows[0]["bill_th"].ToString();
                _r["kvuc_bta"] = ds_rp.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }

            if (mangpq.ma_dvi == "750")
            {
                // For ma_dvi 750 the note text is set only when the partner value is "EMS"; every
                // other partner gets an empty note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    _r["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    _r["ghi_chu"] = "";
                }
            }
            // For ma_dvi 640–643 these totals are written by name, so they land in the right
            // columns whatever positions they hold.
            if (mangpq.ma_dvi == "640" || mangpq.ma_dvi == "641" || mangpq.ma_dvi == "642" || mangpq.ma_dvi == "643")
            {
                _r["tong_kl"] = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
                _r["tong_sl"] = dt.Rows.Count;
                _r["tong_thu"] = Cthuvien.bang.Fn_TIM_TONG(dt, "dthu");
                _r["tong_cod"] = Cthuvien.bang.Fn_TIM_TONG(dt, "tien_cod");

            }

            // Both table names, "BK" for the rows and "CH" for the header, are what the template
            // and report outputs receive.
            ds.Tables.Add(dt0);

            // "bd3_dtac" is only a fallback. The name from the PBP_KIEU_BC lookup replaces it, and
            // a failed lookup keeps the fallback.
            string ten_bc = "bd3_dtac";
            try
            {
                DataTable dt_bc = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
             }
            catch
            { }
            // A non-zero template choice adds a suffix to the name; for example, base "bd3_dtac"
            // with index 1 gives "bd3_dtac_1", which becomes "bd3_dtac_1.xlsx" or ".rpt".
            if (dr_mau.Visible)
            {
                try
                {
                    string kieu = dr_mau.SelectedIndex.ToString();
                    if (kieu!="0")
                    {
                        ten_bc = ten_bc + "_" + kieu;
                    }
                }
                catch
                {
                }
            }
             string filePath = "";

            // The Excel branch passes ds with ten_bc plus ".xlsx" and the "output/" folder, and
            // filePath receives the result by ref. Any error is shown in a message box.
            if (b_kieu_in == "E")
            {
                try
                {
                    float so_ngay = 0, so_ngayo = 0;
                    try
                    {
                        so_ngay = float.Parse(mangpq.ten_db);
                        so_ngayo = float.Parse(mangpq.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel_goc_NoExcel(ds, ten_bc + ".xlsx", "output/", ref filePath);
                }
                catch (Exception oE)
                {
                    MessageBox.Show(oE.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                // The print branch passes the server name and the two parsed numbers to
                // PrintExcel. If either parse fails, the empty catch leaves its value at 0.
                try
                {
                    float so_ngay = 0, so_ngayo = 0;
                    try
                    {
                        so_ngay = float.Parse(mangpq.ten_db);
                        so_ngayo = float.Parse(mangpq.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.PrintExcel(ds, ten_bc + ".xml", "output/", ref filePath, mangpq.ten_sv, so_ngay, so_ngayo,0f,0f);
                }
                catch (Exception oE)
                {
                    MessageBox.Show(oE.Message);
                }
            }
            else
            {
                // Any other b_kieu_in opens the report non-modally, so this method returns while
                // the viewer stays open.
                QuameFen.BC_KT f = new QuameFen.BC_KT(ds, ten_bc + ".rpt", "");
                f.Show();
            }

        }
    }
}
