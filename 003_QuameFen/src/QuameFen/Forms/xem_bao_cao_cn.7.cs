/*
 * Builds report data for this form from the filter controls, in four separate routines. Each
 * routine calls a listing through dbsql, reshapes or totals the rows, and adds a one-row header
 * table of totals and labels. The result either opens in a BC_KT viewer with an .rpt template or,
 * in two routines, is exported through c_excelmau with an .xml template. Three of the listings use
 * a two-column layout that puts the first half of the rows beside the second half. The session
 * record from se.Fse_KTRA decides which unit-specific columns, partner checks and template names
 * bd3_doitac uses.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.OracleClient;

using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using ClosedXML.Excel;
using transporter;
using transporter.Classes;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Drawing.Printing;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the partner listing. b_kieu_in "E" exports to Excel and any other value opens the
        /// viewer. b_so_cot 2 gives the two-column layout, and b_so_cot 1 gives one column plus
        /// extra columns for certain units.
        /// </summary>
        void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            string s_tu_ngay = "", s_den_ngay = "", s_doi_tac = "";
            // Session record: ma_dvi and nsd pick the unit-specific branches, ten_dvi goes into
            // the header, ten_db and ten_dbo give the Excel page size, and ten_sv is passed to the
            // export.
            se.se_nsd sltt = se.Fse_KTRA();
            int i_tui_so = 0;
            // "0" means no listing number was typed. When a listing number is used instead, both
            // dates become "0".
            string s_so_bke = "0";
            DataSet ds1, ds2;
            DataTable dt, dt1;
            // A filled listing-number box takes priority over the date, partner and bag fields.
            if (so_bke.Text.Trim() != "")
            {
                try
                {
                    // Text starting with the current four-digit year is split as a composite code.
                    // Characters 0–3 and 8–11 are each appended to the year to make the two date
                    // values, and everything from character 8 on is the partner code. Any
                    // Substring out of range jumps to the catch.
                    if (so_bke.Text.Trim().Substring(0, 4) == DateTime.Now.ToString("yyyy"))

                    {
                        s_tu_ngay = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(0, 4);
                        s_den_ngay = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(8, 4);
                        s_doi_tac = so_bke.Text.Substring(8);
                    }
                    else if (so_bke.Text.Trim() != "")
                    {
                        s_so_bke = so_bke.Text.Trim();
                        s_tu_ngay = "0";
                        s_den_ngay = "0";
                    }
                }
                catch
                {
                    // Text too short for that split (fewer than 4 trimmed characters, or fewer
                    // than 12 overall) lands here and is used whole as the listing number.
                    s_so_bke = so_bke.Text.Trim();
                    s_tu_ngay = "0";
                    s_den_ngay = "0";
                }
            }
            else
            {
                // Without a listing number, the date range comes from ngay_d and ngay_c converted
                // by CNG_CSO, and the partner comes from ma_dtac.
                s_tu_ngay = chuyen.CNG_CSO(ngay_d.Text);

                s_den_ngay = chuyen.CNG_CSO(ngay_c.Text);
                s_doi_tac = ma_dtac.Text;
                try
                {
                    // A blank or non-numeric bag number leaves i_tui_so at 0.
                    i_tui_so = int.Parse(tui_so.Text);
                }
                catch
                {

                }
            }

            // These unit and user pairs may list only one fixed partner. Any other partner code
            // stops here with a message, before the database is queried.
            if (sltt.ma_dvi == "200" & sltt.nsd == "HCM")
            {
                if (s_doi_tac != "SPXHCM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");

                    return;
                }
            }
            if (sltt.ma_dvi == "210" & sltt.nsd == "HANOI")
            {
                if (s_doi_tac != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");

                    return;
                }
            }
            if (sltt.ma_dvi == "210" & sltt.nsd == "BINHMINH")
            {
                if (s_doi_tac != "BM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");

                    return;
                }
            }

            ds1 = new DataSet();
            ds2 = new DataSet();
            dt = new DataTable();

            dt1 = new DataTable();

            string s_ma_khm = "";
            // The new-customer code is sent only while its box is visible; otherwise it is sent
            // empty.
            if (ma_kh_moi.Visible)
            {
                s_ma_khm = ma_kh_moi.Text;
            }
            string s_dvu = dvu.Text;
            // A non-blank service code is wrapped as "%," + code + "%". A blank one is sent as
            // entered.
            if (s_dvu.Trim() != "")
                s_dvu = "%," + s_dvu + "%";
            // Positional parameters for CPN_DTAC_BK_CT_1. Their order has to match what the
            // procedure expects.
            Object[] plTK1 = { s_doi_tac, s_tu_ngay, s_den_ngay, i_tui_so, ma_nv.Text, kvuc.Value, s_dvu, s_so_bke, s_ma_khm };
            
            try
            {
                // Table 0 holds the detail rows. An optional second table carries a partner code
                // in its first cell.
                ds2 = dbsql.Fds_LKE(plTK1, "CPN_DTAC_BK_CT_1");

                dt = ds2.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                try
                {
                    // The returned partner code fills ma_dtac only when the user left it blank. A
                    // missing second table or row is ignored. The later lookups read ma_dtac.Text,
                    // so this fill changes their results.
                    if (ds2.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim() == "")
                        {
                            ma_dtac.Text = ds2.Tables[1].Rows[0][0].ToString();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message);
                return;
            }
            // The six base columns always come first, because every row below is filled by column
            // position.
            DataTable bdau = new DataTable();
            bdau.Columns.Add("stt", typeof(string));
            bdau.Columns.Add("so_hieu", typeof(string));
            bdau.Columns.Add("ma_kh", typeof(string));
            bdau.Columns.Add("kluong", typeof(string));
            bdau.Columns.Add("tinh", typeof(string));
            bdau.Columns.Add("ghi_chu", typeof(string));
            // The 18 extra columns take positions 6–23, which the single-column loop fills by
            // index for the listed units.
            if (b_so_cot == 1)
            {
                if (
                    (sltt.ma_dvi == "200" || sltt.ma_dvi == "141" || sltt.ma_dvi == "148" || sltt.ma_dvi == "210" || sltt.ma_dvi == "230" || sltt.ma_dvi == "250" || sltt.ma_dvi == "251" || sltt.ma_dvi == "490" || sltt.ma_dvi == "610" || sltt.ma_dvi == "630" || sltt.ma_dvi == "631" || sltt.ma_dvi == "101" || sltt.ma_dvi == "102" || sltt.ma_dvi == "590" || sltt.ma_dvi == "640" || sltt.ma_dvi == "530" || sltt.ma_dvi == "160" || sltt.ma_dvi == "260" || sltt.ma_dvi == "261" || sltt.ma_dvi == "262")
                    || sltt.ma_dvi == "540"
                    
                    )
                {
                    bdau.Columns.Add("bill_dtac", typeof(string));
                    bdau.Columns.Add("dchi", typeof(string));
                    bdau.Columns.Add("dvu", typeof(string));
                    bdau.Columns.Add("loai_bp", typeof(string));
                    bdau.Columns.Add("ngay_ht", typeof(string));
                    bdau.Columns.Add("ten_kh", typeof(string));
                    bdau.Columns.Add("ngay_phat", typeof(string));
                    bdau.Columns.Add("gio_phat", typeof(string));
                    bdau.Columns.Add("dtac", typeof(string));
                    bdau.Columns.Add("cod", typeof(string));
                    bdau.Columns.Add("nguoi_nhan", typeof(string));
                    bdau.Columns.Add("ttdn", typeof(string));
                    bdau.Columns.Add("phong", typeof(string));
                    bdau.Columns.Add("dt_gui", typeof(string));
                    bdau.Columns.Add("dchi_kh", typeof(string));
                    bdau.Columns.Add("nvgn", typeof(string));
                    bdau.Columns.Add("so_kien", typeof(int));
                    bdau.Columns.Add("mo_ta", typeof(string));
                }
            }
            // Right-hand copies of the six base columns, at positions 6–11.
            if (b_so_cot == 2)
            {
                bdau.Columns.Add("stt_1", typeof(string));
                bdau.Columns.Add("so_hieu_1", typeof(string));
                bdau.Columns.Add("ma_kh_1", typeof(string));
                bdau.Columns.Add("kluong_1", typeof(string));
                bdau.Columns.Add("tinh_1", typeof(string));
                bdau.Columns.Add("ghi_chu_1", typeof(string));
            }


            if (b_so_cot == 2)
            {
                // The first floor(n/2) rows go on the left and the next floor(n/2) rows on the
                // right of the same line. Example with 5 rows: dAA = 2.5 and iAA = 2, so the lines
                // pair rows 0/2 and 1/3, numbered 1/3 and 2/4.
                double dAA = dt.Rows.Count / 2.0; // tinh so dong cua bang                 
                int iAA = (int)Math.Floor(dAA); // tinh phan nguyen
                for (int kiAA = 0; kiAA < iAA; kiAA++)
                {
                    DataRow dr = bdau.NewRow();
                    dr[0] = kiAA + 1;
                    // Source column 0 is not copied; source columns 1–5 fill base columns 1–5.
                    dr[1] = dt.Rows[kiAA][1].ToString();

                    dr[2] = dt.Rows[kiAA][2].ToString();
                    dr[3] = dt.Rows[kiAA][3].ToString();
                    dr[4] = dt.Rows[kiAA][4].ToString();
                    dr[5] = dt.Rows[kiAA][5].ToString();
                    // cot 2
                    dr[6] = kiAA + iAA + 1;
                    dr[7] = dt.Rows[kiAA + iAA][1].ToString();
                    dr[8] = dt.Rows[kiAA + iAA][2].ToString();
                    dr[9] = dt.Rows[kiAA + iAA][3].ToString();
                    dr[10] = dt.Rows[kiAA + iAA][4].ToString();
                    dr[11] = dt.Rows[kiAA + iAA][5].ToString();
                    
                    
                    bdau.Rows.Add(dr);
                    bdau.AcceptChanges();
                }
                // With an odd count, the last source row sits alone in the right half of one extra
                // line, numbered n, and the left half stays empty. With 5 rows this is row 4,
                // numbered 5.
                if (iAA < Math.Ceiling(dAA))//neu du 1 giay ghi cuoi cung vao dong cuoi va ghi 1 giay rong
                {
                    DataRow dr = bdau.NewRow();
                    dr[6] = dt.Rows.Count;
                    dr[7] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                    dr[8] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                    dr[9] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                    dr[10] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                    dr[11] = dt.Rows[dt.Rows.Count - 1][5].ToString();
                    bdau.Rows.Add(dr);
                    bdau.AcceptChanges();

                }
            }
            else
            {
                // kk holds the row count once. Each source row becomes one line, numbered from 1.
                for (int kk = dt.Rows.Count, iAA = 0; iAA < kk; iAA++)
                {
                    DataRow dr = bdau.NewRow();
                    dr[0] = iAA + 1;
                    dr[1] = dt.Rows[iAA][1].ToString();
                    dr[2] = dt.Rows[iAA][2].ToString();
                    dr[3] = dt.Rows[iAA][3].ToString();
                    dr[4] = dt.Rows[iAA][4].ToString();
                    dr[5] = dt.Rows[iAA][5].ToString();

                    // Only units in this list get the extra columns copied. Other units keep just
                    // the six base values.
                    if (
                        (sltt.ma_dvi == "200" || sltt.ma_dvi == "210" || sltt.ma_dvi == "230" || sltt.ma_dvi == "141" || sltt.ma_dvi == "148" || sltt.ma_dvi == "250" || sltt.ma_dvi == "251"||sltt.ma_dvi == "490" || sltt.ma_dvi == "610" || sltt.ma_dvi == "630" || sltt.ma_dvi == "631" || sltt.ma_dvi == "101" || sltt.ma_dvi == "102" || sltt.ma_dvi == "590" || sltt.ma_dvi == "640" || sltt.ma_dvi == "160" || sltt.ma_dvi == "260" || sltt.ma_dvi == "261" || sltt.ma_dvi == "262")
                        || sltt.ma_dvi == "540"
                        
                        )
                    {
                        // Source columns 6–20 are copied one to one into positions 6–20.
                        dr[6] = dt.Rows[iAA][6].ToString(); // bill dtac
                        dr[7] = dt.Rows[iAA][7].ToString();
                        dr[8] = dt.Rows[iAA][8].ToString();
                        dr[9] = dt.Rows[iAA][9].ToString();
                        dr[10] = dt.Rows[iAA][10].ToString();
                        dr[11] = dt.Rows[iAA][11].ToString();
                        dr[12] = dt.Rows[iAA][12].ToString();
                        dr[13] = dt.Rows[iAA][13].ToString();
                        dr[14] = dt.Rows[iAA][14].ToString();
                        dr[15] = dt.Rows[iAA][15].ToString();
                        dr[16] = dt.Rows[iAA][16].ToString();
                        dr[17] = dt.Rows[iAA][17].ToString();
                        dr[18] = dt.Rows[iAA][18].ToString();
                        dr[19] = dt.Rows[iAA][19].ToString();
                        dr[20] = dt.Rows[iAA][20].ToString();
                        // Source column 21 is skipped, and columns 22–24 land in positions 21–23.
                        // If the source has fewer columns, the exception is swallowed and any
                        // assignments already made are kept.
                        try
                        {
                            dr[21] = dt.Rows[iAA][22].ToString();
                            dr[22] = dt.Rows[iAA][23].ToString();
                            dr[23] = dt.Rows[iAA][24].ToString();
                        }
                        catch
                        {
                        }
                    }
                    bdau.Rows.Add(dr);
                    bdau.AcceptChanges();
                }
            }
            // Unit 560 bypasses bdau. The raw rows, with column 0 overwritten by a running number
            // 1..n, become the detail table.
            if (sltt.ma_dvi == "560")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i][0] = (i + 1).ToString();
                }
                dt1 = dt.Copy();
            }
            else dt1 = bdau.Copy();
            // The detail table is added as "BK", alongside the header table "CH" added later.
            dt1.TableName = "BK";
            ds1.Tables.Add(dt1);
            // Partner name lookup by ma_dtac. Its first cell becomes the header's tinh value.
            DataTable dt2 = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");
            // The header has exactly one row. Because its columns are added conditionally,
            // positions 5 and up hold different fields depending on the unit.
            DataTable dt3 = new DataTable();
            dt3.TableName = "CH";
            dt3.Columns.Add("tinh", typeof(string));
            dt3.Columns.Add("tong", typeof(string));
            dt3.Columns.Add("ngay_ht", typeof(string));
            dt3.Columns.Add("ten_dvi", typeof(string));
            dt3.Columns.Add("ten_bc", typeof(string));
            // Units 200 and 210 get nv_phat and dtac at positions 5 and 6.
            if (sltt.ma_dvi == "200" ||sltt.ma_dvi == "210")
            {
                dt3.Columns.Add("nv_phat", typeof(string));
                dt3.Columns.Add("dtac", typeof(string));
            }
            // Units in this list, with b_so_cot 1, get so_bke, tong_kl, tong_sl, dtac and cod at
            // positions 5–9. The list contains neither 200 nor 210, so this group and the one
            // above never both apply.
            if (((sltt.ma_dvi == "560" || sltt.ma_dvi == "141" || sltt.ma_dvi == "148" || sltt.ma_dvi == "142" || sltt.ma_dvi == "230" || sltt.ma_dvi == "250" || sltt.ma_dvi == "251" || sltt.ma_dvi == "610" || sltt.ma_dvi == "630" || sltt.ma_dvi == "631" || sltt.ma_dvi == "101" || sltt.ma_dvi == "102" || sltt.ma_dvi == "590" || sltt.ma_dvi == "640" || sltt.ma_dvi == "530" || sltt.ma_dvi == "160" || sltt.ma_dvi == "260"|| sltt.ma_dvi == "261") || sltt.ma_dvi=="262") && b_so_cot == 1)
            {
                dt3.Columns.Add("so_bke", typeof(string));
                dt3.Columns.Add("tong_kl", typeof(string));
                dt3.Columns.Add("tong_sl", typeof(string));
                dt3.Columns.Add("dtac", typeof(string));
                dt3.Columns.Add("cod", typeof(string));
            }
            dt3.Columns.Add("barcode", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0][0] = dt2.Rows[0][0].ToString();
            // tong is the number of query rows, not the number of printed lines; in the two-column
            // layout that is about twice the line count.
            dt3.Rows[0][1] = dt.Rows.Count;
            dt3.Rows[0][2] = ngay_d.Text;
            dt3.Rows[0][3] = sltt.ten_dvi;
            dt3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Only unit 200 fills nv_phat and dtac here. For unit 210 those two columns stay
            // unset.
            if (sltt.ma_dvi == "200"|| sltt.ma_dvi == "200")
            {
                if (ma_nv.Text != "")
                {
                    dt3.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text;
                }
                else
                    dt3.Rows[0][5] = "";
                try
                {
                    // The partner detail lookup uses ma_dtac prefixed with "K". Any failure,
                    // including no rows, leaves the name empty.
                    Object[] plTK = { "K" + ma_dtac.Text };
                    DataTable lke = new DataTable();
                    lke = dbsql.Fdt_LKE(plTK, "CPN_MA_CN_CT");
                    dt3.Rows[0][6] = lke.Rows[0]["ten"].ToString();
                }
                catch
                {
                    dt3.Rows[0][6] = "";
                }
            }
            if (((sltt.ma_dvi == "560" || sltt.ma_dvi == "141" || sltt.ma_dvi == "142" || sltt.ma_dvi == "148" || sltt.ma_dvi == "230" || sltt.ma_dvi =="251" || sltt.ma_dvi == "250" || sltt.ma_dvi == "610" || sltt.ma_dvi == "631" || sltt.ma_dvi == "630" || sltt.ma_dvi == "101" || sltt.ma_dvi == "102" || sltt.ma_dvi == "590" || sltt.ma_dvi == "640" || sltt.ma_dvi == "530" || sltt.ma_dvi == "160" || sltt.ma_dvi == "260" || sltt.ma_dvi == "261") || sltt.ma_dvi == "262") && b_so_cot == 1)
            {
                // These five units print the typed listing number. The others build it from
                // characters 4–7 of the two converted dates followed by the partner code, which is
                // the same string the barcode carries.
                if (sltt.ma_dvi == "141" || sltt.ma_dvi == "142" || sltt.ma_dvi == "148" || sltt.ma_dvi == "251" || sltt.ma_dvi == "250")
                {
                    dt3.Rows[0][5] = so_bke.Text;
                }
                else
                {
                    dt3.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + s_doi_tac;
                }
                // Total weight is summed by Fn_TIM_TONG over kluong of the raw query rows, and
                // tong_sl repeats the row count.
                dt3.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                dt3.Rows[0][7] = dt.Rows.Count;
                Object[] plTK = { "K" + ma_dtac.Text };
                DataTable lke = new DataTable();
                // If this lookup fails, dtac is left unset.
                try
                {
                    lke = dbsql.Fdt_LKE(plTK, "CPN_MA_CN_CT");
                    dt3.Rows[0][8] = lke.Rows[0]["ten"].ToString();
                }
                catch
                {
                }
            }

            // The barcode wraps the composite code in asterisks. It is built from ngay_d and
            // ngay_c even when a listing number was typed.
            dt3.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + s_doi_tac + "*";
            try
            {
                // The COD total is formatted by CH_CSO. Only units in the list above have a cod
                // column, so for other units the column lookup throws and the catch skips the
                // step.
                dt3.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "cod").ToString(), 1);
            }
            catch { }
            ds1.Tables.Add(dt3);
            // The template name starts at the default, is replaced by the PBP_KIEU_BC entry keyed
            // BD3_DTAC, then gets "_" plus the dr_mau value when that is non-empty. A failure at
            // any step keeps the name from before it.
            string ten_bc = "bd3_dtac";
            try
            {
                DataTable kt = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = kt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
    
            try
            {
                string hthuc = dr_mau.Value.ToString();
                if (hthuc != "")
                {
                    ten_bc = ten_bc + "_" + hthuc;
                }
            }
            catch
            {
            }
            // Unit 210 always uses this fixed name, which discards both the lookup result and the
            // dr_mau suffix.
            if (sltt.ma_dvi == "210")
                ten_bc = "BD3_DTAC_210_1";
            string ten_file_out = "";
            // "E" fills an .xml template through c_excelmau. Any other value opens the .rpt
            // template in BC_KT.
            if (b_kieu_in == "E")
            {
                try
                {
                    float _height = 0;
                    float _width = 0;
                    try
                    {
                        // Page height and width come from the session fields ten_db and ten_dbo. A
                        // value that fails to parse stays 0, and a height parsed before a failing
                        // width is kept.
                        _height = float.Parse(sltt.ten_db);
                        _width = float.Parse(sltt.ten_dbo);
                    }
                    catch
                    {

                    }
                    // ten_file_out receives the output file name by ref; it is not read again in
                    // this method.
                    c_excelmau.InputExcel(ds1, ten_bc + ".xml", "output/", ref ten_file_out, sltt.ten_sv, _height, _width);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                // Form.Show is not modal, so the method ends while the viewer stays open.
                BC_KT mnu3 = new BC_KT(ds1, ten_bc + ".rpt", "");
                mnu3.Show();
            }

        }
        /// <summary>
        /// Lists waybills with notes for the ngay_d–ngay_c range. b_kieu "E" exports the raw rows
        /// to Excel; any other value prints the two-column table.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            int i_tui_so = 0;
            try
            {
                i_tui_so = int.Parse(tui_so.Text);
            }
            catch
            {

            }
            string ma_tinh = TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
            // These dates are converted with CNG_SO, not with CNG_CSO as in bd3_doitac.
            Object[] plTK1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            try
            {
                ds1 = dbsql.Fds_LKE(plTK1, "CPN_GHI_CHU_CT");
                dt = ds1.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message);
                return;
            }
            // Twelve fixed columns: the left half at 0–5 and the right half at 6–11. Only the
            // print branch uses them.
            DataTable bdau = new DataTable();
            bdau.Columns.Add("stt", typeof(string));
            bdau.Columns.Add("ngay_ht", typeof(string));             
            bdau.Columns.Add("so_hieu", typeof(string));           
               bdau.Columns.Add("kluong", typeof(string));            
                bdau.Columns.Add("dthu", typeof(string));          
            bdau.Columns.Add("ghi_chu", typeof(string));
            bdau.Columns.Add("stt_1", typeof(string));
            bdau.Columns.Add("ngay_ht_1", typeof(string));
            bdau.Columns.Add("so_hieu_1", typeof(string));
            bdau.Columns.Add("kluong_1", typeof(string));
            bdau.Columns.Add("dthu_1", typeof(string));
            bdau.Columns.Add("ghi_chu_1", typeof(string));
                    double dAA = dt.Rows.Count / 2.0; // tinh so dong cua bang                 
                    int iAA = (int)Math.Floor(dAA); // tinh phan nguyen
                    for (int kiAA = 0; kiAA < iAA; kiAA++)
                    {
                        DataRow dr = bdau.NewRow();
                        dr[0] = kiAA + 1;
                        dr[1] = dt.Rows[kiAA][0].ToString();
                        dr[2] = dt.Rows[kiAA][1].ToString();                               
                           dr[3] = dt.Rows[kiAA][2].ToString();                            
                            dr[4] = dt.Rows[kiAA][3].ToString();                            
                        dr[5] = dt.Rows[kiAA][4].ToString();
                        // cot 2
                        dr[6] = kiAA + iAA + 1;
                        dr[7] = dt.Rows[kiAA + iAA][0].ToString();
                        dr[8] = dt.Rows[kiAA + iAA][1].ToString();
                        dr[9] = dt.Rows[kiAA + iAA][2].ToString();
                        dr[10] = dt.Rows[kiAA + iAA][3].ToString();
                        dr[11] = dt.Rows[kiAA + iAA][4].ToString();
                   
                        bdau.Rows.Add(dr);
                        bdau.AcceptChanges();
                    }
                    if (iAA < Math.Ceiling(dAA))//neu du 1 giay ghi cuoi cung vao dong cuoi va ghi 1 giay rong
                    {
                        DataRow dr = bdau.NewRow();
                        dr[6] = dt.Rows.Count;
                        dr[7] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                        dr[8] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                        dr[9] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                        dr[10] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                        dr[11] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                        bdau.Rows.Add(dr);
                        bdau.AcceptChanges();

                    }
                

            dt2 = bdau.Copy();
            if (b_kieu == "E")
            {
                // Excel gets the raw rows, with STT appended as the last column and numbered from
                // 1. The two-column table is not used in this case.
                dt1 = dt.Copy();
                dt1.TableName = "BK";
                dt1.Columns.Add("STT");
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dt1.Rows[i]["STT"] = i + 1;
                }
                ds.Tables.Add(dt1);
            }
            else
            ds.Tables.Add(dt2);
            DataTable dt3 = new DataTable();
            dt3.TableName = "CH";
            dt3.Columns.Add("tinh", typeof(string));
            dt3.Columns.Add("tong", typeof(string));
            dt3.Columns.Add("ngay_ht", typeof(string));
            dt3.Columns.Add("ten_dvi", typeof(string));
            dt3.Columns.Add("ten_bc", typeof(string));

            dt3.Rows.Add();
            dt3.Rows[0][0] = "";
            dt3.Rows[0][1] = dt.Rows.Count;
            // The header date shows the range as typed, as "from-to".
            dt3.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se.se_nsd sltt = se.Fse_KTRA();
            dt3.Rows[0][3] = sltt.ten_dvi;
            dt3.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            
            ds.Tables.Add(dt3);
            string ten_bc = "bd3_gchu";

            try
            {
                // The template name is replaced by the PBP_KIEU_BC entry keyed BD3_GCHU; a failure
                // keeps "bd3_gchu". No dr_mau suffix is added here.
                DataTable dt4 = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                ten_bc = dt4.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string ten_file_out = "";
            if (b_kieu == "E")
            {
                try
                {
                    float _height = 0;
                    float _width = 0;
                    try
                    {
                        _height = float.Parse(sltt.ten_db);
                        _width = float.Parse(sltt.ten_dbo);
                    }
                    catch
                    {

                    }
                    // Same export path and page-size handling as bd3_doitac.
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref ten_file_out, sltt.ten_sv, _height, _width);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                BC_KT mnu3 = new BC_KT(ds, ten_bc + ".rpt", "");
                mnu3.Show();
            }
        }
        /// <summary>
        /// Lists shipments of the customer in ma_kh and always prints through BD3_KH.rpt.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            Object[] plTK1 = { ma_kh.Text, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_d.Text) };
            try
            {
                ds1 = dbsql.Fds_LKE(plTK1, "CPN_KH_BP_NGAY");
                dt = ds1.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message);
                return;
            }
            // Eight columns: left half 0–3 and right half 4–7, filled from source columns 0–2,
            // with the same half split as above.
            DataTable bdau = new DataTable();
            bdau.Columns.Add("stt", typeof(string));
            bdau.Columns.Add("so_hieu", typeof(string));
            bdau.Columns.Add("kluong", typeof(string));
            bdau.Columns.Add("tinh", typeof(string));
            bdau.Columns.Add("stt_1", typeof(string));
            bdau.Columns.Add("so_hieu_1", typeof(string));
            bdau.Columns.Add("kluong_1", typeof(string));
            bdau.Columns.Add("tinh_1", typeof(string));
            double dAA = dt.Rows.Count / 2.0; // tinh so dong cua bang                 
            int iAA = (int)Math.Floor(dAA); // tinh phan nguyen
            for (int kiAA = 0; kiAA < iAA; kiAA++)
            {
                DataRow dr = bdau.NewRow();
                dr[0] = kiAA + 1;
                dr[1] = dt.Rows[kiAA][0].ToString();
                dr[2] = dt.Rows[kiAA][1].ToString();
                dr[3] = dt.Rows[kiAA][2].ToString();
                // cot 2
                dr[4] = kiAA + iAA + 1;
                dr[5] = dt.Rows[kiAA + iAA][0].ToString();
                dr[6] = dt.Rows[kiAA + iAA][1].ToString();
                dr[7] = dt.Rows[kiAA + iAA][2].ToString();

                bdau.Rows.Add(dr);
                bdau.AcceptChanges();
            }
            // With an odd count, the last row fills only the right half (positions 4–7), numbered
            // n.
            if (iAA < Math.Ceiling(dAA))//neu du 1 giay ghi cuoi cung vao dong cuoi va ghi 1 giay rong
            {
                DataRow dr = bdau.NewRow();
                dr[4] = dt.Rows.Count;
                dr[5] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                dr[6] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                dr[7] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                bdau.Rows.Add(dr);
                bdau.AcceptChanges();

            }
            DataTable dt2 = bdau.Copy();
            ds.Tables.Add(dt2);
            // Customer name lookup. Its first cell fills both tinh and ten_kh in the header.
            DataTable khach = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");
            // The header table here is given no name, unlike "CH" in the other listings.
            DataTable dt3 = new DataTable();
            dt3.Columns.Add("tinh", typeof(string));
            dt3.Columns.Add("tong", typeof(string));
            dt3.Columns.Add("ngay_ht", typeof(string));
            dt3.Columns.Add("ten_dvi", typeof(string));
            dt3.Columns.Add("ten_kh", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0][0] = khach.Rows[0][0].ToString();
            dt3.Rows[0][1] = dt.Rows.Count;
            dt3.Rows[0][2] = ngay_d.Text;
            se.se_nsd sltt = se.Fse_KTRA();
            dt3.Rows[0][3] = sltt.ten_dvi;
            dt3.Rows[0][4] = khach.Rows[0][0].ToString();
            ds.Tables.Add(dt3);
            BC_KT mnu3 = new BC_KT(ds, "BD3_KH.rpt", "");
            mnu3.Show();
        }
        /// <summary>
        /// Builds the debt summary. There is no error handling here, so a database failure
        /// propagates to the caller.
        /// </summary>
        void cong_no_th_ttinh()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            // The third parameter is always the string "0".
            Object[] plTK1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), "0" };            
            ds1 = dbsql.Fds_LKE(plTK1, "CPN_TINH_DOANH_THU_TH_TAT");
            // The raw rows are copied as-is into the report set, with no renumbering or layout
            // change.
            dt = ds1.Tables[0];            
            dt1 = dt.Copy();
            ds.Tables.Add(dt1);
            DataTable dt3 = new DataTable();
            dt3.Columns.Add("ngay_d", typeof(string));
            dt3.Columns.Add("ngay_c", typeof(string));
            dt3.Columns.Add("tong_1", typeof(string));
            dt3.Columns.Add("tong_2", typeof(string));
            dt3.Columns.Add("tong_3", typeof(string));
            dt3.Columns.Add("tong_4", typeof(string));
            dt3.Columns.Add("tong", typeof(string));
            dt3.Columns.Add("tong_5", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0][0] = ngay_d.Text;
            dt3.Rows[0][1] = ngay_c.Text;
            // Totals mapping: sluong1–3 go to tong_1–3, so_du to tong_4, tien to tong, and tong to
            // tong_5. Column positions and names do not follow the same order.
            dt3.Rows[0][2] = bang.Fn_TIM_TONG(dt, "sluong1");
            dt3.Rows[0][3] = bang.Fn_TIM_TONG(dt, "sluong2");
            dt3.Rows[0][4] = bang.Fn_TIM_TONG(dt, "sluong3");
            dt3.Rows[0][5] = bang.Fn_TIM_TONG(dt, "so_du");
            dt3.Rows[0][6] = bang.Fn_TIM_TONG(dt, "tien");
            dt3.Rows[0][7] = bang.Fn_TIM_TONG(dt, "tong");
            dt3.AcceptChanges();
            ds.Tables.Add(dt3);
            // The template name is fixed; there is no PBP_KIEU_BC lookup or Excel path here.
            BC_KT mnu3 = new BC_KT(ds, "cong_no_th_ttinh.rpt", "");
            mnu3.Show();         

        }
    }
}
