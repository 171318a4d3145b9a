/*
 * Handles saving, loading and deleting a document of grid rows for the giao_dich_850 form.
 * CHUYEN_HANG loads a document chosen in gr_ctu, through P_CTU_CT, into gr_lke and the header
 * controls. button2_Click reads gr_lke back, normalises and checks each row, serialises it and the
 * shared se.dv_gt and se.b_dt_sk tables to XML, and passes everything to a stored procedure picked
 * from the user's ma_dvi. The form fields b_so_id_ctu and b_so_id_sdbs carry the loaded document
 * between these handlers, and "0" means none. button6_Click deletes the whole loaded document, and
 * the BeforeRowsDeleted handlers control row deletion in the two grids.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Messaging;
using Infragistics.Documents.Excel;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : fnhap
    {
        #region NAp_LKE
        #endregion
        #region button1 click : LUU        
        /// <summary>
        /// Save handler. It validates, builds the row table and the service tables, then calls one
        /// save procedure. On success it resets the form for a new document. Any early return
        /// leaves the grid unchanged so the user can correct it.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }
            // rsd.ma_dvi read here later picks the default price table and the save procedure.
            se.se_nsd rsd = se.Fse_KTRA();
            string tttt = "D";
            // "Treo" status, which CHUYEN_HANG sets when a row has a non-"0" ma_tke, switches the
            // whole save to the lighter "T" path below.
            if (trang_thai.Text == "Treo") tttt = "T";
            #region chung tu            
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }
            #endregion
            #region bp
            // b_bp starts as a table copy of the gr_lke rows and is reshaped in place before
            // serialisation.
            DataTable b_bp = grid2.Fdt_GRID_BANG(gr_lke);
            for (int i = 0; i < b_bp.Rows.Count; i++)
            {
                #region kg phai so
                // Longest patterns run first, so "2.000000" loses ".000000" and becomes "2". If
                // ".0" ran first it would give "200000". A value such as "2.50" matches none of
                // the patterns and stays as it is. Commas are dropped on every step.
                b_bp.Rows[i]["kluong_qd"] = b_bp.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                b_bp.Rows[i]["kluong_qd"] = b_bp.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                b_bp.Rows[i]["kluong_qd"] = b_bp.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                b_bp.Rows[i]["kluong_qd"] = b_bp.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                b_bp.Rows[i]["kluong_qd"] = b_bp.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                b_bp.Rows[i]["kluong_qd"] = b_bp.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                b_bp.Rows[i]["kluong"] = b_bp.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                b_bp.Rows[i]["kluong"] = b_bp.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                b_bp.Rows[i]["kluong"] = b_bp.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                b_bp.Rows[i]["kluong"] = b_bp.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                b_bp.Rows[i]["kluong"] = b_bp.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                b_bp.Rows[i]["kluong"] = b_bp.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                #endregion
                // Every row takes the sending location from tinh_gui, which CHUYEN_HANG fills from
                // the loaded ma_dvi_htai.
                b_bp.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of exactly 3 or 4 characters stops the save and reports the 1-based
                // row number.
                if (b_bp.Rows[i]["ma_tinh"].ToString().Length == 3 || b_bp.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1) + ":loi");
                    return;
                }
                // Session data is read again for each row. Only ma_dvi 570 rejects a vung_sau
                // containing the substring "01,13".
                se.se_nsd rsd570 = se.Fse_KTRA();
                if (rsd570.ma_dvi == "570")
                {
                    if (b_bp.Rows[i]["vung_sau"].ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + b_bp.Rows[i]["vung_sau"].ToString());
                        return;
                    }
                }
            }
            // P_DON on so_hieu is skipped when chk_bill_td is checked.
            if (chk_bill_td.Checked == false)
            {
                bang.P_DON(ref b_bp, "so_hieu");
            }
            string bieucuoc = "";
            #region ktra loi ktra
            // Any exception in this block, for example from a null ma_bcuoc.SelectedValue, lands
            // in the empty catch. Saving then continues without the per-row price-table checks.
            try
            {
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    bieucuoc = ma_bcuoc.SelectedValue.ToString();
                    if (tttt == "D")
                    {
                        bang.P_DON(ref b_bp, "bang_cuoc");
                    }

                    // Only a new, non-"Treo" document (b_so_id_sdbs "0") requires each row's
                    // bang_cuoc to equal the selected ma_bcuoc.
                    if (tttt == "D" & b_so_id_sdbs == "0")
                    {
                        for (int io = 0; io < b_bp.Rows.Count; io++)
                        {
                            if (b_bp.Rows[io]["bang_cuoc"].ToString() != bieucuoc)
                            {
                                MessageBox.Show("Bill " + b_bp.Rows[io]["so_hieu"].ToString() + " khác đối tác");
                                // The row index io is used for both b_bp and gr_lke because b_bp
                                // was built from the grid in grid order.
                                gr_lke.Rows[io].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
                                int so_tt = int.Parse(b_bp.Rows[io]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + b_bp.Rows[io]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            #endregion
            // bieucuoc is "TUPHAT" from here on. It is the value written into rows with an empty
            // or "0" bang_cuoc, and into every row on the "T" path.
            bieucuoc = "TUPHAT";
            if (rsd.ma_dvi == "530" || rsd.ma_dvi == "533" || rsd.ma_dvi == "534" || rsd.ma_dvi == "535")
            {
                if (bieucuoc == "" || bieucuoc == "0") bieucuoc = "VIPTP";
            }
            if (rsd.ma_dvi == "630")
            {
                if (bieucuoc == "" || bieucuoc == "0") bieucuoc = "ASEAN";
            }
            #endregion
            #region dvcd
            // If se.dv_gt cannot be copied, for example when it is null, a one-column, one-row
            // placeholder is serialised instead. b_dt_dv_cd rows are appended when present.
            DataTable dt_dv_cd = new DataTable();
            try
            {
                dt_dv_cd = se.dv_gt.Copy();
            }
            catch
            {
                dt_dv_cd.Columns.Add();
                dt_dv_cd.Rows.Add();
            }
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dt_dv_cd, b_dt_dv_cd);
            }
            catch
            {
            }
            bang.P_TENCOL_LOW(ref dt_dv_cd);
            // Table names are set before bang.bang_xml serialises each table.
            dt_dv_cd.TableName = "kgia";
            string dichvucd = bang.bang_xml(dt_dv_cd);
            #endregion
            #region dichvucd
            // Same fallback for se.b_dt_sk. P_BO_HANG is then applied with "so_id" and an empty
            // string before serialising.
            DataTable b_dt_sk = new DataTable();
            try
            {
                b_dt_sk = se.b_dt_sk.Copy();
            }
            catch
            {
                b_dt_sk.Columns.Add();
                b_dt_sk.Rows.Add();
            }
            try
            {
                bang.P_BO_HANG(ref b_dt_sk, "so_id", "");
            }
            catch
            {
            }
            bang.P_TENCOL_LOW(ref b_dt_sk);
            b_dt_sk.TableName = "so_kien";
            string dichvusk = bang.bang_xml(b_dt_sk);
            #endregion
            #region ctu
            string mann = "";
            #region get nsd
            // mann takes the first row's nsd and stays "" when b_bp has no rows or no such column.
            try
            {
                mann = b_bp.Rows[0]["nsd"].ToString().Trim();
            }
            catch
            {
            }
            #endregion bp
            b_bp.TableName = "bp";
            b_bp.Columns.Add("ma_tke", typeof(string));
            bang.P_THEM_COL(ref b_bp, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac","ma_dv"});
            #endregion
            #region chuyen cot
            string so_knoi = "";
            try
            {
                // so_knoi stays "" when knoi has no selection.
                so_knoi = knoi.SelectedValue.ToString();
            }
            catch
            {
            }
            // b_cuoc_qt_vnd is set to "C" immediately before the loop, so the loop copies columns
            // by tn_qt alone. "TN" copies ma_tinh into tinh, and "QT" copies tinh into ma_tinh.
            b_cuoc_qt_vnd = "C";
            for (int i = 0; i < b_bp.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    b_bp.Rows[i]["tinh"] = b_bp.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    b_bp.Rows[i]["tinh"] = b_bp.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C")
                {
                    b_bp.Rows[i]["ma_tinh"] = b_bp.Rows[i]["tinh"].ToString();
                }
                // ma_tke is "0" for every row saved through this handler.
                b_bp.Rows[i]["ma_tke"] = "0";
            }

            bang.P_DOI_VTRI(ref b_bp, "kluong", "vung_sau");
            // Dropping ma_tinh leaves tinh as the only location column, which is why the loop
            // above synchronised the two.
            bang.P_BO_COT(ref b_bp, new string[] { "ma_tinh"});
            bang.P_BO_COT(ref b_bp, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv","knoi" });
            #endregion
            #region kiem tra du lieu     
            // Emptiness is checked after the reshaping, so a save with no grid rows stops here.
            if (b_bp.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            int ktra_dong = 0;
            if (tttt == "D")
            {
                #region KTRA
                try
                {
                    ktra_dong = ktra_th_bp(ref b_bp);
                }
                catch (Exception lo)
                {
                    MessageBox.Show("Lỗi:" + lo.Message);
                }
                #endregion
                #region gan bieu cuoc
                for (int i = 0; i < b_bp.Rows.Count; i++)
                {
                    if (b_bp.Rows[i]["bang_cuoc"].ToString() == "" || b_bp.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        b_bp.Rows[i]["bang_cuoc"] = bieucuoc;                        
                    }
                }
                #endregion
            }
            else if (tttt == "T")
            {
                // The "T" path skips ktra_th_bp. It replaces every empty cell with "0" and forces
                // ma_dvi and bang_cuoc on each row.
                ktra_dong = 1;
                for (int i = 0; i < b_bp.Rows.Count; i++)
                {
                    for (int c = 0; c < b_bp.Columns.Count; c++)
                        if(b_bp.Rows[i][c].ToString()=="")b_bp.Rows[i][c]="0";
                    b_bp.Rows[i]["ma_dvi"] =rsd.ma_dvi;
                    b_bp.Rows[i]["bang_cuoc"] = bieucuoc;
                }
            }
            if (ktra_dong == 0) return;
            #endregion

            string lv="K";
            // lv is "C" only when chk_ngay is both checked and visible. It is sent only to the
            // procedures that take b_mangsk_lv.
            if (chk_ngay.Checked & chk_ngay.Visible) lv = "C";
            string b_bp_string = bang.bang_xml(b_bp);
            int ngay = 0;
            if (ngay_nh.Text.Contains("/")) ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            int tui_so2 = 0;
            try
            {
                // A non-numeric tui_so leaves tui_so2 at 0.
                tui_so2 = int.Parse(tui_so.Text);
            }
            catch
            {
            }
            string ma_tien = ma_nt.Text;
            string ma_bc = "0";
            // ma_bc is "1" when b_so_id_sdbs is set.
            if (b_so_id_sdbs != "0") ma_bc = "1";
            // The three argument arrays differ only in position. b_mangsk inserts dichvusk after
            // dichvucd, and b_mangsk_lv also appends lv. Each procedure below receives the array
            // whose shape it is called with.
            object[] b_mangdv = { b_bp_string, dichvucd, ngay, ten_ctu.Text, b_so_id_ctu, tui_so2, ma_tien, tttt, ma_bc, so_knoi, gio_nh.Text };
            object[] b_mangsk = { b_bp_string, dichvucd, dichvusk, ngay, ten_ctu.Text, b_so_id_ctu, tui_so2, ma_tien, tttt, ma_bc, so_knoi, gio_nh.Text };
            object[] b_mangsk_lv = { b_bp_string, dichvucd, dichvusk, ngay, ten_ctu.Text, b_so_id_ctu, tui_so2, ma_tien, tttt, ma_bc, so_knoi, gio_nh.Text,lv };
            try
            {
                // ma_dvi is tested first and b_kieu_cty only after every ma_dvi case fails. For
                // example, ma_dvi "530" calls CPN_GD_BP_LUU_530 with 13 arguments. An unlisted
                // ma_dvi with a b_kieu_cty other than "560" falls to CPN_GD_BP_LUU with 11.
                if (rsd.ma_dvi == "210") //TẠM TH
                {
                    dbsql.P_GOIHAM(b_mangsk, "CPN_GD_BP_LUU_210");
                }
                else if (rsd.ma_dvi == "540" || rsd.ma_dvi == "682" || rsd.ma_dvi == "450" || rsd.ma_dvi == "631") 
                {
                    dbsql.P_GOIHAM(b_mangsk, "CPN_GD_BP_LUU_SK");
                }
                else if (rsd.ma_dvi == "150")
                {
                    dbsql.P_GOIHAM(b_mangdv, "CPN_GD_BP_LUU_150");
                }
                else if (rsd.ma_dvi == "330")
                {
                    dbsql.P_GOIHAM(b_mangsk_lv, "CPN_GD_BP_LUU_330");
                }
                else if (rsd.ma_dvi == "530" || rsd.ma_dvi == "533" || rsd.ma_dvi == "531" || rsd.ma_dvi == "534"
                        || rsd.ma_dvi == "535")
                {
                    dbsql.P_GOIHAM(b_mangsk_lv, "CPN_GD_BP_LUU_530");
                }
                else if (rsd.ma_dvi == "570")
                {
                    dbsql.P_GOIHAM(b_mangsk_lv, "CPN_GD_BP_LUU_570");
                }
                else if (rsd.ma_dvi == "850" || rsd.ma_dvi == "851" || rsd.ma_dvi == "841" || rsd.ma_dvi == "840" || rsd.ma_dvi == "842"|| rsd.ma_dvi == "860"|| rsd.ma_dvi == "861" || rsd.ma_dvi == "780")
                {
                    dbsql.P_GOIHAM(b_mangsk_lv, "CPN_GD_BP_LUU_850_SK");
                }
                else if (b_kieu_cty == "560")
                {
                    dbsql.P_GOIHAM(b_mangsk_lv, "CPN_GD_BP_LUU_560");
                }else dbsql.P_GOIHAM(b_mangdv, "CPN_GD_BP_LUU");
                // These steps run only after the procedure returns without throwing. They empty
                // the grid, drop se.b_dt_sk, reload the list and set b_so_id_ctu to "0", so the
                // next save starts a new document.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                se.b_dt_sk = null;
                P_LKE();
                b_so_id_ctu = "0";
                button5.Focus();
            }
            catch (System.Data.SqlClient.SqlException k)
            {
                MessageBox.Show("loi: " + k.Message);
            }
            catch (Exception k)
            {
                MessageBox.Show("loi: " + k.Message);
            }
        }
        #endregion
        #region CT
        /// <summary>
        /// "0", "0" makes CHUYEN_HANG take the document id from the active gr_ctu row.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
        /// <summary>
        /// Loads document b_id_ctu into the form, or the active gr_ctu row when b_id_ctu is "0". It
        /// resets the shared session tables, fills header controls from the first row, binds
        /// gr_lke, then locks controls according to ma_dvi and permissions.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd rsd = se.Fse_KTRA();
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            if (rsd.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true; cod.Checked = true;
            }

            // A loaded document always starts with b_so_id_sdbs "0", so button2_Click treats it as
            // ma_bc "0".
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngy = chuyen.CNG_SO(ngay_nh.Text);
            // A ngay_nh before the yyyyMMdd cutoff here, or the NBO "M" permission, turns
            // b_nhap_kh off.
            if (ngy < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;

                #region hien th


                #region b_dt, hang               
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim(); else b_so_id_ctu = b_id_ctu;
                // ds.Tables[0] holds the rows, Tables[1] the cod rows and Tables[2] the
                // replacement se.dv_gt when it has rows.
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_dt = ds.Tables[0];
                try
                {
                    // Clearing is skipped silently when the session table does not exist.
                    se.ket_qua.Rows.Clear();
                }
                catch
                {
                }
                try
                {
                    se.dv_gt.Rows.Clear();
                }
                catch
                {
                }
                DataTable dt_cod = ds.Tables[1].Copy(); bang.P_DON(ref dt_cod, "so_cod");
                // All header values come from row 0, so a document with no rows throws here and
                // the catch at the end shows the exception.
                if (b_dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false; else chk_vat.Checked = true;
                // For these ma_dvi values VAT is forced on and cannot be changed.
                if (rsd.ma_dvi == "170" || rsd.ma_dvi == "171" || rsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (ds.Tables[2].Rows.Count > 0) se.dv_gt = ds.Tables[2].Copy();
                string b_ten_ctu = b_dt.Rows[0]["ten_ctu"].ToString();
                DataTable b_bp;

                #endregion

                #region giao_nhan , gun
                tui_so.Value = chuyen.OBJ_N(b_dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = b_dt.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    string ggiua = b_dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ggiua;
                }
                catch
                {
                }
                ma_nt.Enabled = false;
                #endregion
                #region tthai
                // Status depends on the first row only. Any non-"0" ma_tke there makes the
                // document "Treo".
                if (b_dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                #endregion
                try
                {
                    knoi.SelectedValue = b_dt.Rows[0]["knoi"].ToString();
                }
                catch
                {

                }
                try
                {
                    gio_nh.Text = b_dt.Rows[0]["gio_nh"].ToString();
                }
                catch
                {

                }
                // ngay_ht is read before the column removals. Row 0 values are read later, after
                // b_dt has been changed.
                string b_ngay_nh = b_dt.Rows[0]["ngay_ht"].ToString();
                bang.P_BO_COT(ref b_dt, "ma_nt");
                bang.P_BO_COT(ref b_dt, "gio_nh");
                // b_bp keeps ma_tke, which is removed from b_dt next, so rows can still be
                // coloured after binding.
                b_bp = b_dt.Copy();
                bang.P_BO_COT(ref b_dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(b_dt.Rows[0]["nsd"]);
                if (ma_nt.Text == "USD")
                {
                    // The USD pattern gets 2 decimals for ma_dvi 231 and 4 for the others, on the
                    // six money columns.
                    string mayle = "###.###.###";
                    if (rsd.ma_dvi == "231") mayle += ".##"; else mayle += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = mayle;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = mayle;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = mayle;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = mayle;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = mayle;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = mayle;
                }
                // stt is renumbered 1..n, which keeps the int.Parse check on stt in button2_Click
                // passing for loaded rows.
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    b_dt.Rows[i]["ch_ct"] = "0";
                    b_dt.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, b_dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Row i in b_bp lines up with grid row i because both come from the same b_dt in
                // the same order.
                for (int i = 0; i < b_bp.Rows.Count; i++)
                {
                    if (b_bp.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor =Color.Cyan;
                    }
                }
                #region Luu_TRANG THAI
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                #endregion
                #region Khoa tf
                if (b_dt.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                else
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = true;
                    tu_dvi.Enabled = true;
                    tinh_gui.Enabled = true;
                }
                #endregion

                ten_ctu.Text = b_ten_ctu;
                // A two-character tinh marks the document "QT", otherwise "TN". tn_qt decides how
                // button2_Click copies between tinh and ma_tinh on save.
                if (b_dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = b_dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is only overwritten when the stored ma_dvi_htai is neither "0" nor
                // blank, so a previous value can remain.
                if (b_dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && b_dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = b_dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                ngay_nh.Text = b_ngay_nh.Substring(6, 2) + b_ngay_nh.Substring(4, 2) + b_ngay_nh.Substring(0, 4);
                #region ma
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                #endregion
                CT_TREO();


                #endregion
                // AN_HIEN_520 runs before the b_nhap_kh check and always sets it to "C", so for
                // ma_dvi 520 the ma_kh column is always locked.
                if (rsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if (rsd.ma_dvi == "740" || rsd.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
                // ten_ctu stays editable only with the NBO "Q" permission. ma_kh becomes read-only
                // in the grid either way.
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else
                    {
                        ten_ctu.ReadOnly = true;
                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        /// <summary>
        /// Without the NBO "Q" permission, the money columns and their editor controls are
        /// disabled.
        /// </summary>
        private void AN_HIEN_520()
        {
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C") //sua cuoc chinh
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.Disabled;
                this.cuoc_chinh.Enabled = false;
                this.dthu.Enabled = false;
                this.cuoc_bs.Enabled = false;
            }
            b_nhap_kh = "C";
        }
        /// <summary>
        /// Forces these four options on and stops editing of cuoc_chinh for ma_dvi 740/741.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        /// <summary>
        /// Re-enables the input controls that AN_HIEN_520 and AN_HIEN_740 may have disabled for a
        /// previous document.
        /// </summary>
        private void HIEN_CHK()
        {
            bill_dtac.Enabled = true;
            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;
            kluong.Enabled = true;
            vung_sau.Enabled = true;
            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;
            dthu.Enabled = true;
            cod.Enabled = true;
        }
        /// <summary>
        /// Works out the neighbouring row from the active index itself, clamped to the first and
        /// last rows, and loads it. Example: with 3 rows and index 2 active, Down keeps k at 2 and
        /// reloads the same document.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int k = gr_ctu.ActiveRow.Index;
                int soong = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (k < soong) k++;
                }
                else
                {
                    if (k > 0) k--;
                }
                b_so_id_ctu = gr_ctu.Rows[k].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        #endregion

        #region button5
        #endregion
        #region button2
        #endregion
        #region button6
        /// <summary>
        /// Deletes the loaded document and all its rows through CPN_CTU_XOA, after a Yes answer.
        /// With no document loaded (b_so_id_ctu "0"), nothing is sent.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable dt = new DataTable();
                    object[] sendmang = { b_so_id_ctu};

                    try
                    {
                        dbsql.P_GOIHAM(sendmang, "CPN_CTU_XOA");
                        // The list is reloaded and the row grid emptied only after the procedure
                        // succeeds.
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (System.Data.SqlClient.SqlException k)
                    {

                        MessageBox.Show("loi: " + k.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception r)
                {
                    MessageBox.Show(r.Message);
                }
            }
            else
            {
            }
        }
        #endregion
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Rejects a date whose CNG_SO result equals the value compared here and returns focus to
        /// the field. Otherwise it reloads the document list and the date-dependent lookup tables.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int ngay_nhap = chuyen.CNG_SO(ngay_nh.Text);
                // The price lookup table is fetched for the new date, passed as a yyyyMMdd
                // integer.
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay_nhap, 2 }, "BP_MA_KGIA_LKE");
            }
        }
        /// <summary>
        /// Replaces the grid's own prompt with a Yes/No showing the row count. b_xoa_dong "K"
        /// blocks deletion without asking.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            DialogResult kq = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == kq) e.Cancel = true;
        }
        /// <summary>
        /// Deletion is always cancelled in gr_ctu, so documents are removed only through
        /// button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
    }
}
