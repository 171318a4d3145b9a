/*
 * Builds the screen's reports from database procedures called through dbsql. Each routine turns
 * the ngay_d and ngay_c text into numbers with chuyen.CNG_SO, reads the filter controls and
 * fetches detail rows. It then packs them into a DataSet with a detail table named BK and a
 * one-row header table named CH that holds labels and formatted totals. The template name comes
 * from a PBP_KIEU_BC lookup, with a hard-coded fallback. A kind of "E" sends the DataSet to
 * c_excelmau.InputExcel with the .xml template, other kinds open a BC_KT viewer on the .rpt
 * template, and the detailed statement can instead bind to the gr_cn grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Daily collected-revenue summary. The filters start as dich_vu "-1" and empty tinh and
        /// giao_hang, and are read from the controls only while dich_vu is visible. With that
        /// control hidden, the procedure receives these defaults.
        /// </summary>
        private void tt_th_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtb = new DataTable();
            string dich_vu = "-1";
            string tinh = "";
            string giao_hang = "";
            try
            {
                // An exception here, such as a null Value, is swallowed, and whatever was not yet
                // assigned keeps its default; if dich_vu reads but tinh fails, dich_vu is set
                // while tinh stays empty.
                if (this.dich_vu.Visible)
                {
                    dich_vu = this.dich_vu.Value.ToString();
                    tinh    = this.tinh.Value.ToString();
                    // The codes HCM and DNG are replaced by the numeric codes passed to the
                    // procedure; any other tinh value is passed through unchanged.
                    if (tinh == "HCM")
                        tinh = "700000";
                    if (tinh == "DNG")
                        tinh = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // giao_hang is read again on its own, so it is still picked up when the block above
            // threw on dich_vu or tinh before reaching it.
            try {

                if (this.dich_vu.Visible)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }

            }
            catch
            {
            }
            // The array is positional, so its order must stay as written; dates go in as CNG_SO
            // numbers, ma_kh as text, and gio and loai_bp as raw control values.
            object[] lke = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), this.ma_kh.Text, tinh, this.gio.Value,dich_vu, this.loai_bp.Value , giao_hang };
            dt = dbsql.Fdt_LKE(lke, "CPN_BC_DT_TT_NGAY_TH");

            string gtri="";

            // Numbers the rows from 1 into stt and rewrites ngay_ht from yyyyMMdd to dd/MM/yyyy,
            // taking characters 6-7 as the day, 4-5 as the month and 0-3 as the year. A value
            // shorter than eight characters makes Substring throw, which is not caught and ends
            // the report.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i+1;
                gtri = dt.Rows[i]["ngay_ht"].ToString();
                dt.Rows[i]["ngay_ht"] = gtri.Substring(6, 2) + "/" + gtri.Substring(4, 2) + "/" + gtri.Substring(0, 4);
            }
            // BK is copied after the loop, so it carries the numbered rows and the reformatted
            // dates; dt stays in use for the totals below.
            dtb = dt.Copy();
            dtb.TableName = "BK";
            ds.Tables.Add(dtb);

            System.Data.DataTable dt_ch;

            // CH is filled by column index further down, so the order of these Add calls must
            // match those indexes; inserting a column in the middle shifts every later value into
            // the wrong field.
            dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));

            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_ch.Columns.Add("pp_vat", typeof(string));

            dt_ch.Columns.Add("giao_nhan", typeof(string));
            dt_ch.Columns.Add("gn_tt", typeof(string));
            dt_ch.Columns.Add("gn_ton", typeof(string));

            dt_ch.Columns.Add("chi_nhanh", typeof(string));
            dt_ch.Columns.Add("cn_tt", typeof(string));
            dt_ch.Columns.Add("cn_ton", typeof(string));

            dt_ch.Columns.Add("khcn", typeof(string));
            dt_ch.Columns.Add("kh_tt", typeof(string));
            dt_ch.Columns.Add("kh_ton", typeof(string));

            dt_ch.Columns.Add("gn_cl", typeof(string));
            dt_ch.Columns.Add("cn_cl", typeof(string));

            dt_ch.Rows.Add();

            // The session supplies ten_dvi for the header and, when exporting, the layout numbers
            // and the art.ten_sv argument.
            se.se_nsd art = se.Fse_KTRA();


            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = art.ten_dvi;

            // Each header total is the bang.Fn_TIM_TONG sum of the same-named column of dt, stored
            // as text formatted by chuyen.SO_CSO with flag 1, since every CH column is typed
            // string.
            dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);

            dt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);

            dt_ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt_ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt_ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);

            dt_ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);

            dt_ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dt_ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);

            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            // The template name defaults to TT_NGAY_TH and is replaced by ten_bc from the first
            // row that PBP_KIEU_BC returns for that key; an empty result or a failed call keeps
            // the default silently.
            string ten_bc = "TT_NGAY_TH";
            try
            {
                DataTable bcao = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                ten_bc = bcao.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }


            string file_c = "";

            // Only "E" exports; every other b_kieu, including an empty one, opens the viewer.
            if (b_kieu == "E")
            {
                try
                {
                                  
                    // excel_hang, excel_cot and excel_hang_bd are parsed in that order from the
                    // session strings ten_db, ten_dbo and ip; a parse failure leaves that value
                    // and the ones after it at 0.
                    float excel_hang = 0; float excel_cot = 0; float excel_hang_bd = 0; float excel_cot_bd = 0;
                    try
                    {
                        excel_hang = float.Parse(art.ten_db); excel_cot = float.Parse(art.ten_dbo); excel_hang_bd = float.Parse(art.ip);
                    }

                    catch { }
                    try
                    {
                        // file_c is passed by ref and not read afterwards; any exception from
                        // InputExcel is swallowed here, so a failed export shows no message.
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref file_c, art.ten_sv, excel_hang, excel_cot, excel_hang_bd, excel_cot_bd);
                    }
                    catch { }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // BC_KT receives the whole DataSet, so the .rpt template sees the tables by the
                // names BK and CH; Show is modeless and returns at once.
                BC_KT fmEdit = new BC_KT(ds, ten_bc + ".rpt", "");
                fmEdit.Show();
            }
            

        }

        /// <summary>
        /// Customer debt summary, filtered only by the date range and the ma_kh text. It has no
        /// service or province filters, and its header's ten_kh field holds the ma_kh control's
        /// Value rather than a unit name.
        /// </summary>
        private void th_no_kh(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtb = new DataTable();

            object[] lke = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), this.ma_kh.Text };
            dt = dbsql.Fdt_LKE(lke, "CPN_BC_DT_NO_KH");

            // dtb starts as an empty clone with dt's columns and is passed with dt to
            // bang.P_CHEN_HANG. The numbering loop then runs over whatever rows dtb holds, while
            // the header totals are still summed from dt.
            dtb = dt.Clone();
            bang.P_CHEN_HANG(ref dtb, dt, 0);

            string gtri = "";

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                dtb.Rows[i]["stt"] = i + 1;
            }

            dtb.TableName = "BK";
            ds.Tables.Add(dtb);

            System.Data.DataTable dt_ch;

            dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_kh", typeof(string));

            // This header keeps only the overall total, the two VAT columns and the khcn group; as
            // above, the Add order must match the indexes used for row 0.
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_ch.Columns.Add("pp_vat", typeof(string));

            dt_ch.Columns.Add("khcn", typeof(string));
            dt_ch.Columns.Add("kh_tt", typeof(string));
            dt_ch.Columns.Add("kh_ton", typeof(string));

            dt_ch.Rows.Add();

            se.se_nsd art = se.Fse_KTRA();


            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = this.ma_kh.Value;

            dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);

            dt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);

            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            // Falls back to TH_NO_KH when the PBP_KIEU_BC lookup yields nothing.
            string ten_bc = "TH_NO_KH";
            try
            {
                DataTable bcao = dbsql.Fdt_LKE("TH_NO_KH", "PBP_KIEU_BC");
                ten_bc = bcao.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string file_c = "";
            // "E" fills the .xml template with the same swallowed-error export as the daily
            // summary; anything else opens BC_KT on the .rpt template.
            if (b_kieu == "E")
            {
                try
                {

                    float excel_hang = 0; float excel_cot = 0; float excel_hang_bd = 0; float excel_cot_bd = 0;
                    try
                    {
                        excel_hang = float.Parse(art.ten_db); excel_cot = float.Parse(art.ten_dbo); excel_hang_bd = float.Parse(art.ip);
                    }

                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref file_c, art.ten_sv, excel_hang, excel_cot, excel_hang_bd, excel_cot_bd);
                    }
                    catch (Exception)
                    {
                        
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT fmEdit = new BC_KT(ds, ten_bc + ".rpt", "");
                fmEdit.Show();
            }
        }

        /// <summary>
        /// Monthly collected-revenue summary. Its filters, argument order and header layout match
        /// the daily summary; it differs in the procedure CPN_BC_DT_TT_THANG_TH and in how ngay_ht
        /// is rewritten.
        /// </summary>
        private void tt_th_thang(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtb = new DataTable();
            string dich_vu = "-1";
            string tinh = "";
            string giao_hang = "";
            try
            {
                if (this.dich_vu.Visible)
                {
                    dich_vu = this.dich_vu.Value.ToString();
                    tinh = this.tinh.Value.ToString();
                    if (tinh == "HCM")
                        tinh = "700000";
                    if (tinh == "DNG")
                        tinh = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            try
            {

                if (this.dich_vu.Visible)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }

            }
            catch
            {
            }
            object[] lke = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), this.ma_kh.Text, tinh, this.gio.Value, dich_vu, this.loai_bp.Value, giao_hang };
            dt = dbsql.Fdt_LKE(lke, "CPN_BC_DT_TT_THANG_TH");

            // ngay_ht is retyped to string on the empty clone before any rows arrive, because
            // ADO.NET allows a column's DataType to change only while the table holds no data.
            // This lets the loop below store the MM/yyyy text.
            dtb = dt.Clone();
            dtb.Columns["ngay_ht"].DataType = typeof(string);
            bang.P_CHEN_HANG(ref dtb, dt, 0);

            string gtri = "";
            // ngay_ht is read as yyyyMM, with characters 4-5 as the month and 0-3 as the year,
            // giving MM/yyyy; fewer than six characters make Substring throw.
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                dtb.Rows[i]["stt"] = i + 1;
                gtri = dtb.Rows[i]["ngay_ht"].ToString();
                dtb.Rows[i]["ngay_ht"] = gtri.Substring(4, 2) + "/" + gtri.Substring(0,4);
            }
            dtb.TableName = "BK";
            ds.Tables.Add(dtb);

            System.Data.DataTable dt_ch;

            dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));

            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_ch.Columns.Add("pp_vat", typeof(string));

            dt_ch.Columns.Add("giao_nhan", typeof(string));
            dt_ch.Columns.Add("gn_tt", typeof(string));
            dt_ch.Columns.Add("gn_ton", typeof(string));

            dt_ch.Columns.Add("chi_nhanh", typeof(string));
            dt_ch.Columns.Add("cn_tt", typeof(string));
            dt_ch.Columns.Add("cn_ton", typeof(string));

            dt_ch.Columns.Add("khcn", typeof(string));
            dt_ch.Columns.Add("kh_tt", typeof(string));
            dt_ch.Columns.Add("kh_ton", typeof(string));

            dt_ch.Columns.Add("gn_cl", typeof(string));
            dt_ch.Columns.Add("cn_cl", typeof(string));

            dt_ch.Rows.Add();

            se.se_nsd art = se.Fse_KTRA();


            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = art.ten_dvi;

            dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);

            dt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);

            dt_ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt_ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt_ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);

            dt_ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);

            dt_ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dt_ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);

            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            // The lookup key and the fallback are both TT_NGAY_TH, the same as in tt_th_ngay, so
            // both summaries resolve to the same template name.
            string ten_bc = "TT_NGAY_TH";
            try
            {
                DataTable bcao = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                ten_bc = bcao.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string file_c = "";
            if (b_kieu == "E")
            {
                try
                {

                    float excel_hang = 0; float excel_cot = 0; float excel_hang_bd = 0; float excel_cot_bd = 0;
                    try
                    {
                        excel_hang = float.Parse(art.ten_db); excel_cot = float.Parse(art.ten_dbo); excel_hang_bd = float.Parse(art.ip);
                    }

                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref file_c, art.ten_sv, excel_hang, excel_cot, excel_hang_bd, excel_cot_bd);
                    }
                    catch (Exception)
                    {
                        
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT fmEdit = new BC_KT(ds, ten_bc + ".rpt", "");
                fmEdit.Show();
            }
        }

        /// <summary>
        /// An empty b_kieu binds the detailed customer statement to gr_cn. Any other value goes to
        /// cn_kh_ct_excel, which exports for "E" and opens the viewer otherwise.
        /// </summary>
        private void cn_kh_ct(string b_kieu)
        {
            if (b_kieu == "") cn_kh_ct_xem("");
            else cn_kh_ct_excel(b_kieu);
        }


        /// <summary>
        /// Fills gr_cn with one customer's statement rows. The customer key is the loai_dtac text
        /// followed by the ma_kh text, so the procedure receives a single key built from both
        /// fields.
        /// </summary>
        private void cn_kh_ct_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_CN = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_tien_ung = new DataTable();

            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            string ma_kh = this.loai_dtac.Text + this.ma_kh.Text;

            se.se_nsd art = se.Fse_KTRA();
            // When the session's ma_dvi is "370" and nsd is "HCM", only the key "D371" may be
            // viewed. For any other key the method returns without touching the grid, so its
            // previous contents stay. The & evaluates both comparisons, but gives the same result
            // as &&.
            if (art.ma_dvi == "370")
            {
                if (art.nsd == "HCM" & ma_kh != "D371") return;
            }

            object[] lke_ms = { ma_kh, ngay_d, ngay_c };
            // Fds_LKE returns a DataSet, but only its first table is shown; that table is copied,
            // so renaming phi to dthu leaves the DataSet's own table unchanged.
            ds_CN = dbsql.Fds_LKE(lke_ms, "CPN_BP_CN_LKE");

            dt = ds_CN.Tables[0].Copy();            
            bang.P_DOI_TENCOL(ref dt, "phi", "dthu");

            // stt is written as text and ngay_ht is converted by chuyen.CSO_CNG; both columns are
            // retyped on the grid table below.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = (i + 1).ToString();
                dt.Rows[i]["ngay_ht"] = chuyen.CSO_CNG(dt.Rows[i]["ngay_ht"].ToString());
            }

            // bang.P_BO_COT is applied with this column list and flag 1 before cloning, so dt2
            // inherits whatever column set results.
            bang.P_BO_COT(ref dt, "stt,ngay_ht,ma_kh,so_hieu,bcuoc,dchi,kluong,dthu,ttoan,ton,tien_cod,ttoan_cod,ton_cod", 1);

            // The clone is retyped while empty, stt to int and ngay_ht to DateTime, because
            // DataType cannot change once rows exist. P_THEM_HANG then brings in dt's rows, whose
            // text values must convert to those types.
            DataTable dt2 = dt.Clone();

            dt2.Columns["stt"].DataType = typeof(int);
            dt2.Columns["ngay_ht"].DataType = typeof(DateTime);            

            bang.P_THEM_HANG(ref dt2, dt);

            // Each call replaces the grid's data source.
            this.gr_cn.DataSource = dt2;
        }

        /// <summary>
        /// Builds the same customer statement as a report, using the same combined key and the same
        /// access check as cn_kh_ct_xem. BK holds the renamed detail rows without the grid's
        /// numbering or date conversion. CH holds customer and company details, the report date and
        /// the totals.
        /// </summary>
        private void cn_kh_ct_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_CN = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_tien_ung = new DataTable();
            DataTable dta = new DataTable();

            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            string ma_kh = this.loai_dtac.Text + this.ma_kh.Text;

            se.se_nsd art = se.Fse_KTRA();
            if (art.ma_dvi == "370")
            {
                if (art.nsd == "HCM" & ma_kh != "D371") return;
            }

            object[] lke_ms = { ma_kh, ngay_d, ngay_c };
            ds_CN = dbsql.Fds_LKE(lke_ms, "CPN_BP_CN_LKE");

            dt = ds_CN.Tables[0].Copy();            
            bang.P_DOI_TENCOL(ref dt, "phi", "dthu");

            dta = dt.Copy();
            dta.TableName = "BK";
            ds.Tables.Add(dta);

            object[] lke_ctr = { ma_kh };
            DataTable bang_ma_kh = new DataTable();
            // CPN_MA_CN_CT is queried with the same combined key; its first row supplies ten,
            // ten_tat and dchi.
            bang_ma_kh = dbsql.Fdt_LKE(lke_ctr, "CPN_MA_CN_CT");

            DataTable ch = new DataTable();
            ch.Columns.Add("ngay_d",    typeof(string));
            ch.Columns.Add("ngay_c",    typeof(string));

            ch.Columns.Add("ma_kh",     typeof(string));
            ch.Columns.Add("ten_kh",    typeof(string));
            ch.Columns.Add("ten_tat",   typeof(string));
            ch.Columns.Add("dchi",      typeof(string));
            ch.Columns.Add("ngay_bc",   typeof(string));

            ch.Columns.Add("ten_cty",   typeof(string));
            ch.Columns.Add("dchi_cty",  typeof(string));

            ch.Columns.Add("kluong",    typeof(string));
            ch.Columns.Add("dthu",      typeof(string));
            ch.Columns.Add("ttoan",     typeof(string));
            ch.Columns.Add("ton",       typeof(string));
            ch.Columns.Add("tien_ung",  typeof(string));
            
            ch.Rows.Add();

            ch.Rows[0]["ngay_d"]    = this.ngay_d.Text;
            ch.Rows[0]["ngay_c"]    = this.ngay_c.Text;

            ch.Rows[0]["ma_kh"]     = ma_kh;
            // If the lookup returned no row, or any of the three reads fails, all three customer
            // fields are blanked together, so none is left partly filled.
            try
            {
                ch.Rows[0]["ten_kh"]    = bang_ma_kh.Rows[0]["ten"].ToString();
                ch.Rows[0]["ten_tat"]   = bang_ma_kh.Rows[0]["ten_tat"].ToString();
                ch.Rows[0]["dchi"]      = bang_ma_kh.Rows[0]["dchi"].ToString();
            }
            catch { ch.Rows[0]["ten_kh"] = ""; ch.Rows[0]["ten_tat"] = ""; ch.Rows[0]["dchi"] = ""; }
            // The report date is the machine's current date in dd/MM/yyyy, independent of the
            // chosen range.
            ch.Rows[0]["ngay_bc"]   = System.DateTime.Now.ToString("dd/MM/yyyy");

            ch.Rows[0]["ten_cty"]   = art.ten_dvi;
            ch.Rows[0]["dchi_cty"]  = art.dchi_dvi;

            // Totals sum dt's columns and are converted to text by chuyen.CH_CSO with flag 1.
            ch.Rows[0]["kluong"]    = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
            ch.Rows[0]["dthu"]      = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
            ch.Rows[0]["ttoan"]     = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
            ch.Rows[0]["ton"]       = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
            // tien_ung is the first cell of the procedure's second result table, passed through
            // unformatted. The procedure must return that table with at least one row, or this
            // line throws uncaught.
            ch.Rows[0]["tien_ung"]  = ds_CN.Tables[1].Rows[0][0].ToString();

            ch.AcceptChanges();
            ch.TableName = "CH";

            ds.Tables.Add(ch);


            
            // Both branches look up the template under the key CN_CT_PS_TON and differ only in the
            // fallback name and the output.
            if (b_kieu_in == "E")
            {
                string ten_bc = "cn_ct_ps_ton";
                try
                {
                    DataTable bcao = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bc = bcao.Rows[0]["ten_bc"].ToString();

                    // Keys not starting with K get the _1 variant; for example, a key beginning
                    // with D uses ten_bc + "_1". The suffix is added only after a successful
                    // lookup, so the fallback name never carries it.
                    if (ma_kh.Substring(0, 1) != "K")
                        ten_bc = ten_bc + "_1";
                }
                catch
                {
                }

                string file_c = "";
                try
                {

                    float excel_hang = 0; float excel_cot = 0; float excel_hang_bd = 0; float excel_cot_bd = 0;
                    try
                    {
                        excel_hang = float.Parse(art.ten_db); excel_cot = float.Parse(art.ten_dbo); excel_hang_bd = float.Parse(art.ip);
                    }

                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref file_c, art.ten_sv, excel_hang, excel_cot, excel_hang_bd, excel_cot_bd);
                    }
                    catch(Exception)
                    {
                        
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Same lookup and suffix rule as the export branch, with cong_no_ct as the
                // fallback when the lookup fails.
                string ten_bc = "cong_no_ct";
                try
                {
                    DataTable bcao = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bc = bcao.Rows[0]["ten_bc"].ToString();

                    if (ma_kh.Substring(0, 1) != "K")
                        ten_bc = ten_bc + "_1";
                }
                catch
                {
                }

                BC_KT fmEdit = new BC_KT(ds, ten_bc + ".rpt", "");
                fmEdit.Show();
            }
        }

        /// <summary>
        /// Bill summary for ma_kh over the date range, queried through CPN_BP_CN_TH_LKE with a
        /// channel flag. The key here is the ma_kh text alone, without the loai_dtac prefix. The
        /// header has the statement's fields except tien_ung.
        /// </summary>
        private void cn_th_bill(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dta = new DataTable();

            int ngay_d      = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c      = chuyen.CNG_SO(this.ngay_c.Text);

            // kenh_f is K by default and C when chk_tt is checked; it goes to the procedure as the
            // fourth argument.
            string kenh_f   = "K";
            if (this.chk_tt.Checked)
                kenh_f      = "C";

            string ma_kh    = this.ma_kh.Text;

            object[] lke_ms = { ma_kh, ngay_d, ngay_c, kenh_f };
            dt = dbsql.Fdt_LKE(lke_ms, "CPN_BP_CN_TH_LKE");

            se.se_nsd art = se.Fse_KTRA();

            // BK is a copy, and the header totals below still read dt.
            dta = dt.Copy();
            dta.TableName = "BK";
            ds.Tables.Add(dta);

            object[] lke_ctr = { this.ma_kh.Text };
            DataTable bang_ma_kh = new DataTable();
            bang_ma_kh = dbsql.Fdt_LKE(lke_ctr, "CPN_MA_CN_CT");

            DataTable ch = new DataTable();
            ch.Columns.Add("ngay_d",    typeof(string));
            ch.Columns.Add("ngay_c",    typeof(string));

            ch.Columns.Add("ma_kh",     typeof(string));
            ch.Columns.Add("ten_kh",    typeof(string));
            ch.Columns.Add("ten_tat",   typeof(string));
            ch.Columns.Add("dchi",      typeof(string));
            ch.Columns.Add("ngay_bc",   typeof(string));

            ch.Columns.Add("ten_cty",   typeof(string));
            ch.Columns.Add("dchi_cty",  typeof(string));

            ch.Columns.Add("kluong",    typeof(string));
            ch.Columns.Add("dthu",      typeof(string));
            ch.Columns.Add("ttoan",     typeof(string));
            ch.Columns.Add("ton",       typeof(string));
            ch.Rows.Add();

            ch.Rows[0]["ngay_d"]    = this.ngay_d.Text;
            ch.Rows[0]["ngay_c"]    = this.ngay_c.Text;

            ch.Rows[0]["ma_kh"]     = ma_kh;

            // As in the statement, a missing customer row blanks all three customer fields
            // together.
            try
            {
                ch.Rows[0]["ten_kh"]    = bang_ma_kh.Rows[0]["ten"].ToString();
                ch.Rows[0]["ten_tat"]   = bang_ma_kh.Rows[0]["ten_tat"].ToString();
                ch.Rows[0]["dchi"]      = bang_ma_kh.Rows[0]["dchi"].ToString();
            }
            catch { ch.Rows[0]["ten_kh"] = ""; ch.Rows[0]["ten_tat"] = ""; ch.Rows[0]["dchi"] = ""; }
            
            ch.Rows[0]["ngay_bc"]   = System.DateTime.Now.ToString("dd/MM/yyyy");

            ch.Rows[0]["ten_cty"]   = art.ten_dvi;
            ch.Rows[0]["dchi_cty"]  = art.dchi_dvi;

            ch.Rows[0]["kluong"]    = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
            ch.Rows[0]["dthu"]      = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
            ch.Rows[0]["ttoan"]     = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
            ch.Rows[0]["ton"]       = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
            
            ch.AcceptChanges();
            ch.TableName = "CH";

            ds.Tables.Add(ch);


            // Both branches use the key CN_TH, but only the viewer branch switches to the _1
            // template for keys not starting with K; the Excel branch uses the looked-up name as
            // it is.
            if (b_kieu_in == "E")
            {
                string ten_bc = "CN_TH";
                try
                {
                    DataTable bcao = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ten_bc = bcao.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }

                string file_c = "";
                try
                {

                    float excel_hang = 0; float excel_cot = 0; float excel_hang_bd = 0; float excel_cot_bd = 0;
                    try
                    {
                        excel_hang = float.Parse(art.ten_db); excel_cot = float.Parse(art.ten_dbo); excel_hang_bd = float.Parse(art.ip);
                    }


                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref file_c, art.ten_sv, excel_hang, excel_cot, excel_hang_bd, excel_cot_bd);
                    }
                    catch (Exception)
                    {
                        
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                string ten_bc = "CN_TH";
                try
                {
                    DataTable bcao = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ten_bc = bcao.Rows[0]["ten_bc"].ToString();

                    if (ma_kh.Substring(0, 1) != "K")
                        ten_bc = ten_bc + "_1";
                }
                catch
                {
                }

                BC_KT fmEdit = new BC_KT(ds, ten_bc + ".rpt", "");
                fmEdit.Show();
            }
        }
    }
}
