/*
 * Builds a partner handover manifest as a DataSet with two tables. Table "BK" holds the shipment
 * rows that a stored procedure returns for one manifest number. Table "CH" holds a single header
 * row with the count, date and unit name, plus totals, manifest number and barcode text for the
 * listed units. The logged-in unit code from se.Fse_KTRA decides both the procedure and which
 * header columns exist, and the template name comes from a config lookup plus the dr_mau
 * selection. The finished set goes to an Excel template (export or print) or to a Crystal report
 * preview, depending on the print kind.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using QuameFen;
using transporter.Forms.PRT19;
using Cthuvien;



namespace transporter.Forms.KT
{
    public partial class bke_di_660 : fnhap
    {
        /// <summary>
        /// b_kieu_in picks the output: "E" exports to Excel, "I" prints through Excel, and any
        /// other value, including null, opens the report preview. When b_so_cot is 1, the listed
        /// units get the extra manifest, totals and barcode columns, and b_so_bke is the manifest
        /// number being printed.
        /// </summary>
        private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd f_kt = se.Fse_KTRA();
            DataSet d_kq = new DataSet();
            DataSet d_dc = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_kq = new DataTable();
            string b_ten_ctu = this.ten_ctu.Text;
            string b_ngay_dk_den = this.ngay_dk_den.Text;
            // Positional parameters for Fds_LKE; only the last slot carries the manifest number,
            // and the order must match what the procedure expects.
            string[] arr = { "", "0", "0", "0", "", "1", "", b_so_bke };

            try
            {
                string ps_store = "CPN_DTAC_BK_CT";
                // Unit 210 uses its own procedure. Any dr_mau index other than 0 switches it to
                // the _211 variant, and that includes -1 when nothing is selected, because -1
                // becomes "-1".
                if (f_kt.ma_dvi == "210")
                {
                    ps_store = "CPN_DTAC_BK_CT_210";
                    string ps_thu_gom = dr_mau.SelectedIndex.ToString();
                    if (ps_thu_gom != "0")
                    {
                        ps_store = "CPN_DTAC_BK_CT_211";
                    }
                }
                // Table 0 holds the shipments. Later code also reads Tables[1] (ten_nsd for
                // 330/331) and Tables[2] (bill counts for 210) from this same result.
                d_dc = dbsql.Fds_LKE(arr, ps_store);
                dt = d_dc.Tables[0];
                // An empty result or any exception shows a message and ends the method, so nothing
                // is exported, printed or previewed.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            // A DataTable can belong to only one DataSet and dt still belongs to d_dc, so it is
            // copied before being renamed "BK" and added to d_kq.
            dt_kq = dt.Copy();
            dt_kq.TableName = "BK";
            d_kq.Tables.Add(dt_kq);

            // The partner text from ma_dtac is written to header column 0 and, for the listed
            // units, to column 8.
            string ps_so_bk = ma_dtac.Text;
            //detail
            DataTable dt_shop = new DataTable();
            dt_shop.TableName = "CH";

            // These first five columns sit at positions 0–4 and are filled by index at the lines
            // below, so their order must not change.
            dt_shop.Columns.Add("tinh", typeof(string));
            dt_shop.Columns.Add("tong", typeof(string));
            dt_shop.Columns.Add("ngay_ht", typeof(string));
            dt_shop.Columns.Add("ten_dvi", typeof(string));
            dt_shop.Columns.Add("ten_bc", typeof(string));

            // For 200 and 210, nv_phat goes at position 5, ahead of any columns added by the block
            // below.
            if (f_kt.ma_dvi == "200" || f_kt.ma_dvi == "210")
            {
                dt_shop.Columns.Add("nv_phat", typeof(string));
            }

            if ((f_kt.ma_dvi == "560" || f_kt.ma_dvi == "141" || f_kt.ma_dvi == "230" || f_kt.ma_dvi == "148" ||
                    f_kt.ma_dvi == "142" || f_kt.ma_dvi == "250" || f_kt.ma_dvi == "251" || f_kt.ma_dvi == "252" ||
                    f_kt.ma_dvi == "253" || f_kt.ma_dvi == "254" || f_kt.ma_dvi == "255" || f_kt.ma_dvi == "531" ||
                    f_kt.ma_dvi == "530" || f_kt.ma_dvi == "610" || f_kt.ma_dvi == "611" || f_kt.ma_dvi == "630" ||
                    f_kt.ma_dvi == "631" || f_kt.ma_dvi == "650" || f_kt.ma_dvi == "651" || f_kt.ma_dvi == "260" ||
                    f_kt.ma_dvi == "261" || f_kt.ma_dvi == "262" || f_kt.ma_dvi == "570" || f_kt.ma_dvi == "571" ||
                    f_kt.ma_dvi == "572" || f_kt.ma_dvi == "710" || f_kt.ma_dvi == "550" || f_kt.ma_dvi == "720" ||
                    f_kt.ma_dvi == "590" || f_kt.ma_dvi == "730" || f_kt.ma_dvi == "740" || f_kt.ma_dvi == "741" ||
                    f_kt.ma_dvi == "743" || f_kt.ma_dvi == "680" || f_kt.ma_dvi == "681" || f_kt.ma_dvi == "682" ||
                    f_kt.ma_dvi == "683" || f_kt.ma_dvi == "684" || f_kt.ma_dvi == "685" || f_kt.ma_dvi == "150" ||
                     f_kt.ma_dvi == "260" || f_kt.ma_dvi == "300" || f_kt.ma_dvi == "460" || f_kt.ma_dvi == "360" || 
                    f_kt.ma_dvi == "300" || f_kt.ma_dvi == "642" || f_kt.ma_dvi == "320" || f_kt.ma_dvi == "620" || 
                    f_kt.ma_dvi == "470" || f_kt.ma_dvi == "380" || f_kt.ma_dvi == "390" || f_kt.ma_dvi == "400" || f_kt.ma_dvi == "401" || 
                    f_kt.ma_dvi == "402" || f_kt.ma_dvi == "290" ||
                    f_kt.ma_dvi == "420" || f_kt.ma_dvi == "430" || f_kt.ma_dvi == "310" || f_kt.ma_dvi == "450" ||
                    f_kt.ma_dvi == "460" || f_kt.ma_dvi == "190" || f_kt.ma_dvi == "500" || f_kt.ma_dvi == "330" || f_kt.ma_dvi == "331" ||
                    f_kt.ma_dvi == "332" ||
                    f_kt.ma_dvi == "280" || f_kt.ma_dvi == "340" || f_kt.ma_dvi == "510" || f_kt.ma_dvi == "660" || 
                    f_kt.ma_dvi == "460" || f_kt.ma_dvi == "850" || f_kt.ma_dvi == "210" ||
                    f_kt.ma_dvi == "920" || f_kt.ma_dvi == "900" || f_kt.ma_dvi == "910" || f_kt.ma_dvi == "890" ||
                    f_kt.ma_dvi == "510" || f_kt.ma_dvi == "350" || f_kt.ma_dvi == "351" || f_kt.ma_dvi == "930" || 
                    f_kt.ma_dvi == "130" ||
                    f_kt.ma_dvi == "950" || f_kt.ma_dvi == "490" || f_kt.ma_dvi == "640" || f_kt.ma_dvi == "641" || f_kt.ma_dvi == "642" ||
                    f_kt.ma_dvi == "650" || f_kt.ma_dvi == "651" || f_kt.ma_dvi == "520" || f_kt.ma_dvi == "160" || f_kt.ma_dvi == "170" || f_kt.ma_dvi == "120"
                    || f_kt.ma_dvi == "710" || f_kt.ma_dvi == "550" || b_kieu_cty == "740" || f_kt.ma_dvi == "990" || f_kt.ma_dvi == "780" ||
                    f_kt.ma_dvi == "700" || f_kt.ma_dvi == "860" || f_kt.ma_dvi == "861" ||
                    f_kt.ma_dvi == "840" || f_kt.ma_dvi == "841" || f_kt.ma_dvi == "842" || f_kt.ma_dvi == "643") & b_so_cot == 1)
            {
                dt_shop.Columns.Add("so_bke", typeof(string));
                dt_shop.Columns.Add("tong_kl", typeof(string));
                dt_shop.Columns.Add("tong_sl", typeof(string));
                dt_shop.Columns.Add("dtac", typeof(string));
                dt_shop.Columns.Add("barcode", typeof(string));
                if (f_kt.ma_dvi == "620")
                {
                    dt_shop.Columns.Add("tong_cod", typeof(string));
                    dt_shop.Columns.Add("tong_kien", typeof(string));
                }
            }

            // For 650/651 the extra totals are string columns, added after the positional block so
            // that block's indexes do not shift.
            if (f_kt.ma_dvi == "650" || f_kt.ma_dvi == "651")
            {
                dt_shop.Columns.Add("tong_thu", typeof(string));
                dt_shop.Columns.Add("tong_cod", typeof(string));
            }

            if (f_kt.ma_dvi == "640" || f_kt.ma_dvi == "641" || f_kt.ma_dvi == "642" || f_kt.ma_dvi == "643")
            {
                dt_shop.Columns.Add("tong_thu", typeof(float));
                dt_shop.Columns.Add("tong_cod", typeof(float));
            }

            // These three columns always exist and are written by name, so their position does not
            // matter.
            dt_shop.Columns.Add("ten_bke", typeof(string));
            dt_shop.Columns.Add("ngay_dk_den", typeof(string));
            dt_shop.Columns.Add("nsd", typeof(string));

            if (f_kt.ma_dvi == "210")
            {
                dt_shop.Columns.Add("bill_cod", typeof(int));
                dt_shop.Columns.Add("bill_ht", typeof(int));
                dt_shop.Columns.Add("bill_th", typeof(int));
                dt_shop.Columns.Add("kvuc_bta", typeof(string));
            }
            if (f_kt.ma_dvi == "750")
            {
                dt_shop.Columns.Add("ghi_chu", typeof(string));
            }

            // The header always has exactly one row, and every write below targets row 0.
            dt_shop.Rows.Add();
            dt_shop.Rows[0][0] = ps_so_bk;
            // This is the shipment count; for example, 37 returned rows store "37" in the string
            // column tong.
            dt_shop.Rows[0][1] = dt.Rows.Count;
            dt_shop.Rows[0][2] = ngay_ht.Text;
            dt_shop.Rows[0][3] = f_kt.ten_dvi;
            // Default title. For 330/331 it is replaced by ten_nsd from the second result table,
            // and if that table or row is missing the empty catch keeps the default.
            dt_shop.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                if (f_kt.ma_dvi == "330" || f_kt.ma_dvi == "331")
                {
                    dt_shop.Rows[0][4] = d_dc.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch { }

            if ((f_kt.ma_dvi == "560" || f_kt.ma_dvi == "141" || f_kt.ma_dvi == "230" ||
                       f_kt.ma_dvi == "142" || f_kt.ma_dvi == "148" || f_kt.ma_dvi == "251" ||
                       f_kt.ma_dvi == "250" || f_kt.ma_dvi == "252" || f_kt.ma_dvi == "253" ||
                       f_kt.ma_dvi == "254" || f_kt.ma_dvi == "255" || f_kt.ma_dvi == "530" ||
                       f_kt.ma_dvi == "531" || f_kt.ma_dvi == "610" || f_kt.ma_dvi == "611" ||
                       f_kt.ma_dvi == "630" || f_kt.ma_dvi == "631" || f_kt.ma_dvi == "650" ||
                       f_kt.ma_dvi == "651" || f_kt.ma_dvi == "260" || f_kt.ma_dvi == "261" ||
                       f_kt.ma_dvi == "262" || f_kt.ma_dvi == "570" || f_kt.ma_dvi == "571" ||
                       f_kt.ma_dvi == "572" || f_kt.ma_dvi == "720" || f_kt.ma_dvi == "590" ||
                       f_kt.ma_dvi == "730" || f_kt.ma_dvi == "740" || f_kt.ma_dvi == "741" ||
                       f_kt.ma_dvi == "743" || f_kt.ma_dvi == "680" || f_kt.ma_dvi == "681" ||
                       f_kt.ma_dvi == "682" || f_kt.ma_dvi == "683" || f_kt.ma_dvi == "684" ||
                       f_kt.ma_dvi == "685" || f_kt.ma_dvi == "150" || f_kt.ma_dvi == "260" ||
                       f_kt.ma_dvi == "300" || f_kt.ma_dvi == "460" || f_kt.ma_dvi == "360" ||
                       f_kt.ma_dvi == "642" || f_kt.ma_dvi == "320" || f_kt.ma_dvi == "620" || f_kt.ma_dvi == "470" ||
                       f_kt.ma_dvi == "380" || f_kt.ma_dvi == "390" || f_kt.ma_dvi == "400" ||
                       f_kt.ma_dvi == "401" || f_kt.ma_dvi == "402" || f_kt.ma_dvi == "290" ||
                       f_kt.ma_dvi == "420" || f_kt.ma_dvi == "430" || f_kt.ma_dvi == "310" ||
                       f_kt.ma_dvi == "450" || f_kt.ma_dvi == "190" || f_kt.ma_dvi == "500" || f_kt.ma_dvi == "330" ||
                       f_kt.ma_dvi == "331" || f_kt.ma_dvi == "332" ||
                       f_kt.ma_dvi == "280" || f_kt.ma_dvi == "340" || f_kt.ma_dvi == "660" || f_kt.ma_dvi == "460" ||
                       f_kt.ma_dvi == "850" || f_kt.ma_dvi == "210" || f_kt.ma_dvi == "900" ||
                       f_kt.ma_dvi == "920" || f_kt.ma_dvi == "910" || f_kt.ma_dvi == "890" ||
                       f_kt.ma_dvi == "510" || f_kt.ma_dvi == "350" || f_kt.ma_dvi == "351" ||
                       f_kt.ma_dvi == "930" || f_kt.ma_dvi == "130" || f_kt.ma_dvi == "950" || f_kt.ma_dvi == "490" ||
                       f_kt.ma_dvi == "640" || f_kt.ma_dvi == "641" || f_kt.ma_dvi == "642" ||
                       f_kt.ma_dvi == "650" || f_kt.ma_dvi == "651" || f_kt.ma_dvi == "520" || f_kt.ma_dvi == "160" || f_kt.ma_dvi == "170" || 
                       f_kt.ma_dvi == "120" || f_kt.ma_dvi == "710" || f_kt.ma_dvi == "550" || b_kieu_cty == "740" || f_kt.ma_dvi == "990" || f_kt.ma_dvi == "780" || f_kt.ma_dvi == "700" ||
                       f_kt.ma_dvi == "860" || f_kt.ma_dvi == "861" || f_kt.ma_dvi == "840" || 
                       f_kt.ma_dvi == "841" || f_kt.ma_dvi == "842") & b_so_cot == 1)
            {
                // Writes by position and assumes so_bke, tong_kl, tong_sl, dtac and barcode are at
                // indexes 5–9. tong_kl is the bang.Fn_TIM_TONG result over the kluong column.
                dt_shop.Rows[0][5] = b_so_bke;
                dt_shop.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                dt_shop.Rows[0][7] = dt.Rows.Count;
                // If columns 8 or 9 are absent, the empty catch skips the partner and barcode
                // values.
                try
                {
                    dt_shop.Rows[0][8] = ps_so_bk;
                    // The barcode text is the manifest number wrapped in asterisks; for example,
                    // BK001 becomes *BK001*.
                    dt_shop.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch
                {
                }
                if (f_kt.ma_dvi == "620")
                {
                    // Only 620 has positions 10 and 11, which hold the tien_cod and sokien results
                    // in that order.
                    dt_shop.Rows[0][10] = bang.Fn_TIM_TONG(dt, "tien_cod");
                    dt_shop.Rows[0][11] = bang.Fn_TIM_TONG(dt, "sokien");
                }
            }
            dt_shop.Rows[0]["ten_bke"] = this.ten_ctu.Text;
            dt_shop.Rows[0]["ngay_dk_den"] = b_ngay_dk_den;
            // nsd is copied from the first shipment row. If the column is missing, the empty catch
            // leaves the value blank.
            try
            {
                dt_shop.Rows[0]["nsd"] = dt.Rows[0]["nsd"].ToString();
            }
            catch
            {
            }
            // Outside a try, so the procedure for 210 must return a third table with at least one
            // row, or the method throws here.
            if (f_kt.ma_dvi == "210")
            {
                dt_shop.Rows[0]["bill_cod"] = d_dc.Tables[2].Rows[0]["bill_cod"].ToString();
                dt_shop.Rows[0]["bill_ht"] = d_dc.Tables[2].Rows[0]["bill_ht"].ToString();
                dt_shop.Rows[0]["bill_th"] = d_dc.Tables[2].Rows[0]["bill_th"].ToString();
                dt_shop.Rows[0]["kvuc_bta"] = d_dc.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            if (f_kt.ma_dvi == "750")
            {
                // Only partner value EMS gets the VAT note; every other partner gets an empty
                // note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    dt_shop.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    dt_shop.Rows[0]["ghi_chu"] = "";
                }
            }
            if (f_kt.ma_dvi == "640" || f_kt.ma_dvi == "641" || f_kt.ma_dvi == "642" || f_kt.ma_dvi == "643")
            {
                dt_shop.Rows[0]["tong_kl"] = bang.Fn_TIM_TONG(dt, "kluong");
                dt_shop.Rows[0]["tong_sl"] = dt.Rows.Count;
                dt_shop.Rows[0]["tong_thu"] = bang.Fn_TIM_TONG(dt, "dthu");
                dt_shop.Rows[0]["tong_cod"] = bang.Fn_TIM_TONG(dt, "tien_cod");
            }
            // d_kq now holds BK and CH, the table names the templates and the report bind to.
            d_kq.Tables.Add(dt_shop);

            //export excel or preview crystal report
            string ps_file_name = "bd3_dtac";
            try
            {
                // If the config lookup fails, or returns no rows, the default name bd3_dtac is
                // kept.
                DataTable dt_config = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ps_file_name = dt_config.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // A non-zero dr_mau index is appended to the name. For example, ten_bc "bd3_dtac" with
            // index 2 gives "bd3_dtac_2", so the file becomes bd3_dtac_2.xml or bd3_dtac_2.rpt.
            if (dr_mau.Visible)
            {
                try
                {
                    string ps_tinh = dr_mau.SelectedIndex.ToString();
                    if (ps_tinh != "0")
                    {
                        ps_file_name = ps_file_name + "_" + ps_tinh;
                    }
                }
                catch { }
            }
            string ps_path_file = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Border thickness and header height are parsed from f_kt.ten_db and ten_dbo
                    // with the current culture; text that is not numeric leaves both at 0.
                    float BorderThinkness = 0;
                    float HeaderHeight = 0;
                    try
                    {
                        BorderThinkness = float.Parse(f_kt.ten_db);
                        HeaderHeight = float.Parse(f_kt.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Fills the .xml template into the output folder and returns the resulting
                    // file path through ps_path_file. Failures only show a message.
                    c_excelmau.InputExcel(d_kq, ps_file_name + ".xml", "output/", ref ps_path_file, f_kt.ten_sv, BorderThinkness, HeaderHeight, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float BorderThinkness = 0;
                    float HeaderHeight = 0;
                    try
                    {
                        BorderThinkness = float.Parse(f_kt.ten_db);
                        HeaderHeight = float.Parse(f_kt.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Same inputs as the export branch, but the template is sent to print instead
                    // of only written out.
                    c_excelmau.PrintExcel(d_kq, ps_file_name + ".xml", "output/", ref ps_path_file, f_kt.ten_sv, BorderThinkness, HeaderHeight, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The preview loads the .rpt file of the same base name, so an .rpt must exist
                // alongside every .xml template name.
                QuameFen.BC_KT f_bc = new QuameFen.BC_KT(d_kq, ps_file_name + ".rpt", "");
                f_bc.Show();
            }
        }

    }
}
