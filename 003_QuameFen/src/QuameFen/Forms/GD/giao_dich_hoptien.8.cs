/*
 * A voucher entry screen. It loads a saved voucher's parcels into gr_lke and saves that grid back
 * to the database. On save, button2_Click checks the rows, fills in a default tariff, and
 * serializes three tables to XML: the parcels, the pricing rows taken from se.dv_gt, and the piece
 * rows taken from se.b_dt_sk. It then picks a save procedure by the user's unit code. CHUYEN_HANG
 * fills the grid, the header controls and se.dv_gt from a saved voucher, and sets trang_thai,
 * tn_qt and b_so_id_ctu, which the next save reads. button6_Click deletes the voucher held in
 * b_so_id_ctu, and the grids' delete handlers decide which row deletions are allowed.
 */
using Cthuvien;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        /// <summary>
        /// Saves the voucher in gr_lke. A trang_thai of "Treo", set by CHUYEN_HANG, saves in mode
        /// "T" and anything else in mode "D". Every failed check shows a message and returns before
        /// the database call.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }

            // nsd.ma_dvi, the user's unit code, picks the default tariff below and the stored
            // procedure used for the save.
            se.se_nsd nsd = se.Fse_KTRA();

            string b_cdo = "D";
            if (trang_thai.Text == "Treo")
            {
                b_cdo = "T";
            }
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }

            // Each pass rewrites the weight columns as plain digits. Commas are removed and a
            // whole-number fraction is cut, so "1,250.000000" becomes "1250". The longest zero
            // pattern is replaced first: running ".0" first would turn "1.000000" into "100000".
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                // Every row is stamped with the sending unit taken from tinh_gui.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;

                // A province code of 3 or 4 characters rejects the whole save and reports the row
                // number counted from 1.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            if (chk_bill_td.Checked == false)
            {
                bang.P_DON(ref dt, "so_hieu");
            }
            string b_ma_bcuoc = "";

            try
            {
                // Tariff checks run only when the user lacks the "khai_thac" right. The
                // surrounding empty catch means a failure here, such as no selected tariff, leaves
                // b_ma_bcuoc empty and lets the save go on.
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    if (b_cdo == "D")
                    {
                        bang.P_DON(ref dt, "bang_cuoc");
                    }

                    // A new voucher in mode "D" needs every row's bang_cuoc to match the selected
                    // tariff. On the first mismatch the cell at the same index in gr_lke is
                    // activated, which relies on dt rows matching grid rows one to one.
                    if (b_cdo == "D" & b_so_id_sdbs == "0")
                    {
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["bang_cuoc"].ToString() != b_ma_bcuoc)
                            {
                                MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                return;
                            }

                            // A non-numeric stt only shows a warning. The loop and the save
                            // continue.
                            try
                            {
                                int b_stt = int.Parse(dt.Rows[i]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // For these units an empty or "0" tariff falls back to "TUPHAT". The two checks after
            // this one do the same for units 530 and 630 with their own tariff codes.
            if (nsd.ma_dvi == "650" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681"
                || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261"
             || nsd.ma_dvi == "262" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740"
              || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685"
               || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "144"
              || nsd.ma_dvi == "141" || nsd.ma_dvi == "180"
             || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "110"
              || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280"
               || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620"
                || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380"
                 || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420"
                  || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220"
                   || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550"
                    || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591"
                     || nsd.ma_dvi == "850")
            {
                if (b_ma_bcuoc == "" || b_ma_bcuoc == "0")
                {
                    b_ma_bcuoc = "TUPHAT";
                }
            }
            if (nsd.ma_dvi == "530")
            {
                if (b_ma_bcuoc == "" || b_ma_bcuoc == "0")
                {
                    b_ma_bcuoc = "VIPTP";
                }
            }
            if (nsd.ma_dvi == "630")
            {
                if (b_ma_bcuoc == "" || b_ma_bcuoc == "0")
                {
                    b_ma_bcuoc = "ASEAN";
                }
            }
            // The pricing table sent as b_kgia starts as a copy of se.dv_gt, which CHUYEN_HANG
            // loads from a saved voucher. If that copy throws, a one-column, one-row placeholder
            // is sent instead, and rows from b_dt_dv_cd are appended when present.
            DataTable a_ck = new DataTable();
            try
            {
                a_ck = se.dv_gt.Copy();
            }
            catch
            {
                a_ck.Columns.Add();
                a_ck.Rows.Add();
            }
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0)
                    bang.P_THEM_HANG(ref a_ck, b_dt_dv_cd);
            }
            catch
            {
            }
            // Column names are lowercased and the table is named "kgia" before bang.bang_xml
            // serializes it for the procedure.
            bang.P_TENCOL_LOW(ref a_ck);
            a_ck.TableName = "kgia";

            string b_kgia = bang.bang_xml(a_ck);

            // The piece table is built the same way from se.b_dt_sk and serialized under the name
            // "so_kien". It is passed only to the procedures that take b_sokien.
            DataTable avp = new DataTable();
            try
            {
                avp = se.b_dt_sk.Copy();
            }
            catch
            {
                avp.Columns.Add();
                avp.Rows.Add();
            }
            try
            {
                bang.P_BO_HANG(ref avp, "so_id", "");
            }
            catch
            {
            }

            bang.P_TENCOL_LOW(ref avp);
            avp.TableName = "so_kien";

            string b_sokien = bang.bang_xml(avp);

            string b_nsd = "";
            try
            {
                b_nsd = dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch
            {
            }
            // The parcel table is serialized under the name "bp". ma_tke is added here and set to
            // "0" on every row in the loop below.
            dt.TableName = "bp";
            dt.Columns.Add("ma_tke", typeof(string));

            bang.P_THEM_COL(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

            string b_noi = "";
            try
            {
                b_noi = knoi.SelectedValue.ToString();
                
            }
            catch
            {

            }
           
            // b_cuoc_qt_vnd is forced to "K" for every unit outside this list. Units in the list
            // keep the value the field already holds.
            if (nsd.ma_dvi != "680" & nsd.ma_dvi != "681" & nsd.ma_dvi != "682" & nsd.ma_dvi != "683" & nsd.ma_dvi != "684"
              & nsd.ma_dvi != "685" & nsd.ma_dvi != "686" & nsd.ma_dvi != "687" & nsd.ma_dvi != "688" & nsd.ma_dvi != "689"
              & nsd.ma_dvi != "690" & nsd.ma_dvi != "691" & nsd.ma_dvi != "270" & nsd.ma_dvi != "490" & nsd.ma_dvi != "320"
              & nsd.ma_dvi != "550" & nsd.ma_dvi != "533")
            {
                b_cuoc_qt_vnd = "K";
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {


                // tinh is copied from ma_tinh in two cases: a VND voucher when b_cuoc_qt_vnd is
                // "K", or a "TN" voucher when it is "C". Otherwise tinh keeps its grid value.
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }

                dt.Rows[i]["ma_tke"] = "0";
            }

            // The column layout is changed before serialization. ma_tinh and the five pricing and
            // route columns are dropped, so the XML carries none of them.
            bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");
            bang.P_BO_COT(ref dt, new string[] { "ma_tinh" });
            bang.P_BO_COT(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });


            // The empty check comes after the column changes, so a voucher with no parcels still
            // passes the checks above and stops only here.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            int a_th = 0;
            // In mode "D", ktra_th_bp must return non-zero. If it throws, a_th stays 0 and the
            // save ends quietly after the error message. Rows with an empty or "0" tariff then
            // take b_ma_bcuoc.
            if (b_cdo == "D")
            {
                try
                {
                    a_th = ktra_th_bp(ref dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi:" + ex.Message);
                }

                for (var ik = 0; ik < dt.Rows.Count; ik++)
                {
                    if (dt.Rows[ik]["bang_cuoc"].ToString() == "" || dt.Rows[ik]["bang_cuoc"].ToString() == "0")
                    {
                        dt.Rows[ik]["bang_cuoc"] = b_ma_bcuoc;
                    }
                }
            }
            else if (b_cdo == "T")
            {
                // In mode "T" the check is skipped. Every empty cell becomes "0", and every row's
                // unit and tariff are overwritten with the user's unit and b_ma_bcuoc.
                a_th = 1;
                for (var ik = 0; ik < dt.Rows.Count; ik++)
                {
                    for (int jk = 0; jk < dt.Columns.Count; jk++)
                    {
                        if (dt.Rows[ik][jk].ToString() == "")
                            dt.Rows[ik][jk] = "0";
                    }
                    dt.Rows[ik]["ma_dvi"] = nsd.ma_dvi;
                    dt.Rows[ik]["bang_cuoc"] = b_ma_bcuoc;
                }
            }
            if (a_th == 0)
                return;

           
            string b_giua = "K";
            // b_giua is "C" only when chk_ngay is both checked and visible. Only the procedures
            // for units 330, 300 and 920 receive it.
            if (chk_ngay.Checked & chk_ngay.Visible)
            {
                b_giua = "C";
            }

            string b_bp = bang.bang_xml(dt);
            // The XML text is stripped of the "&#x1F;" character reference before it is sent.
            b_bp = b_bp.Replace("&#x1F;", "");

            int b_ngay_nh = 0;
            // A date with "/" goes through chuyen.CNG_SO using its first 10 characters. Otherwise
            // the text is taken as ddMMyyyy and rearranged to yyyyMMdd, so "15092014" becomes
            // 20140915.
            if (ngay_nh.Text.Contains("/"))
                b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                b_ngay_nh = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            // A bag number that does not parse is sent as 0.
            int b_tui = 0;
            try
            {
                b_tui = int.Parse(tui_so.Text);
            }
            catch
            {
            }
            string b_loai = ma_nt.Text;
            string b_ctkh = "0";
            // b_ctkh is "1" only while b_so_id_sdbs is not "0".
            if (b_so_id_sdbs != "0")
                b_ctkh = "1";
            // The three parameter arrays share one positional order. a_dbsql1 inserts b_sokien
            // after b_kgia, and a_dbsql2 appends b_giua. Each array must match the parameter order
            // of the procedure it is paired with below.
            object[] a_dbsql = { b_bp,b_kgia,b_ngay_nh, ten_ctu.Text, b_so_id_ctu, b_tui, b_loai, b_cdo, b_ctkh,b_noi,gio_nh.Text};
            object[] a_dbsql1 = { b_bp, b_kgia, b_sokien, b_ngay_nh, ten_ctu.Text, b_so_id_ctu, b_tui, b_loai, b_cdo, b_ctkh,b_noi,gio_nh.Text };
            object[] a_dbsql2 = { b_bp, b_kgia, b_ngay_nh, ten_ctu.Text, b_so_id_ctu, b_tui, b_loai, b_cdo, b_ctkh,b_noi,gio_nh.Text,b_giua };
            try
            {
                // Units 210, 540, 682, 450, 631 and 620 save with the piece table. Units 150, 330,
                // 300 and 920 have their own procedures. Every other unit uses CPN_GD_BP_LUU.
                if (nsd.ma_dvi == "210")
                {
                    dbsql.P_GOIHAM(a_dbsql1, "CPN_GD_BP_LUU_210");
                }
                else if (nsd.ma_dvi == "540" || nsd.ma_dvi == "682"
                    || nsd.ma_dvi == "450" || nsd.ma_dvi == "631" || nsd.ma_dvi == "620")
                {
                    dbsql.P_GOIHAM(a_dbsql1, "CPN_GD_BP_LUU_SK");
                }
                else if (nsd.ma_dvi == "150")
                {
                    dbsql.P_GOIHAM(a_dbsql, "CPN_GD_BP_LUU_150");
                }
                else if (nsd.ma_dvi == "330")
                {
                    dbsql.P_GOIHAM(a_dbsql2, "CPN_GD_BP_LUU_330");
                }
                else if (nsd.ma_dvi == "300")
                {
                    dbsql.P_GOIHAM(a_dbsql2, "CPN_GD_BP_LUU_300");
                }
                else if (nsd.ma_dvi == "920")
                {
                    dbsql.P_GOIHAM(a_dbsql2, "CPN_GD_BP_LUU_920");
                }
                else
                    dbsql.P_GOIHAM(a_dbsql, "CPN_GD_BP_LUU");

                // These steps run only after the procedure returns without error. On failure the
                // grid keeps its rows so the user can correct and retry.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                se.b_dt_sk = null;
                P_LKE();
                // Resetting b_so_id_ctu to "0" means the next save passes "0" as the voucher id
                // unless CHUYEN_HANG loads a voucher again.
                b_so_id_ctu = "0";
                gio_nh.Text = DateTime.Now.ToString("HH:mm");

                button5.Focus();
                
            }
            catch (SqlException wd)
            {
                MessageBox.Show("loi: " + wd.Message);
            }
            catch (Exception k)
            {
                MessageBox.Show("loi: " + k.Message);
            }
        }

        /// <summary>
        /// Clicking the voucher list loads the voucher in its active row. Passing "0" makes
        /// CHUYEN_HANG read the id from gr_ctu.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
        /// <summary>
        /// Loads voucher b_id_ctu, or the active gr_ctu row when it is "0", into the grid and
        /// header controls. It also sets the state that the next button2_Click reads. Any
        /// exception, including a first table with no rows, is caught and shown in full.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd nsd = se.Fse_KTRA();
                                    
            se.b_dt_sk = null;
            // Loading a voucher clears b_so_id_sdbs and se.b_dt_sk so that nothing left from the
            // previous voucher reaches the next save.
            b_id_dong_moi = 10001;
            
            if (nsd.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // This reads the date in ngay_nh before it is replaced by the loaded voucher's date
            // further down. A date before 20140915 turns b_nhap_kh off, and so does the CPN/NBO/M
            // right.
            int bank_kh = chuyen.CNG_SO(ngay_nh.Text);
            if (bank_kh < 20140915) b_nhap_kh = "K";
            
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }

            try
            {
                gr_lke.Enabled = true;

                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                // Table 0 holds the parcel rows with header fields repeated on each row, table 1
                // holds the rows copied into dt2, and table 2 holds the pricing rows.
                DataSet b = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = b.Tables[0];
                try
                {
                    se.ket_qua.Rows.Clear();
                }
                catch
                {
                }
                try
                {
                    // se.dv_gt is emptied first and replaced only when table 2 has rows. A voucher
                    // without pricing rows therefore leaves it empty, and that is what
                    // button2_Click serializes as kgia.
                    se.dv_gt.Rows.Clear();
                }
                catch
                {
                }
                DataTable dt2 = b.Tables[1].Copy();
                bang.P_DON(ref dt2,"so_cod");
                if (dt.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else chk_vat.Checked = true;
                // Units 170, 171 and 640 always get the VAT box checked and locked, whatever the
                // voucher holds.
                if (nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (b.Tables[2].Rows.Count > 0)
                    se.dv_gt = b.Tables[2].Copy();
                string b_ctu = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value=(chuyen.OBJ_N(dt.Rows[0]["tui_so"]));

                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue=(dt.Rows[0]["ng_nhan"].ToString());
                }
                try
                {
                    string b_nt = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text=(b_nt);                   
                }
                catch
                {
                }
                ma_nt.Enabled=(false);
                // A first-row ma_tke other than "0" marks the voucher "Treo". button2_Click then
                // saves it in mode "T".
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text=("Treo");
                }
                else trang_thai.Text=("Hoàn thành");
                try
                {
                    knoi.SelectedValue = (dt.Rows[0]["knoi"].ToString());
                }
                catch
                {
                }

                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch
                {
                }
               
                

                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                // dt1 keeps ma_tke for the row colouring below, because ma_tke is dropped from dt
                // before the grid is bound.
                DataTable dt1 = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text=( "NSD "+chuyen.OBJ_S (dt.Rows[0]["nsd"]));
               
                // For USD vouchers the money columns get four decimal places, or two for unit 231.
                if (ma_nt.Text == "USD")
                {
                    string b_dinh_dang = "###.###.###";
                    if (nsd.ma_dvi == "231")
                        b_dinh_dang += ".##";
                    else
                        b_dinh_dang += ".####";

                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format= b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_dinh_dang;
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"]="0";
                }
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Grid row i is coloured from dt1 row i. This relies on the binding keeping the
                // order of the table rows.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    if (dt1.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
               
                        if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                    
                }

                // With more than one parcel, the currency, source unit and sending province are
                // locked. A single-parcel voucher leaves them editable.
                if (dt.Rows.Count > 1)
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


                ten_ctu.Text=(b_ctu);
                // A two-character tinh on the first row marks the voucher "QT", any other length
                // "TN". This value feeds the tinh copying rule in button2_Click.
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }                
                ma_bcuoc.SelectedValue=(dt.Rows[0]["bang_cuoc"].ToString());
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text=( dt.Rows[0]["ma_dvi_htai"].ToString());
                }
               
                chung_tu_tong(gr_lke);
                string b_ngay;

                b_ngay = dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is yyyyMMdd and is shown as ddMMyyyy. For example, "20140915" becomes
                // "15092014", the form that button2_Click parses back when the date has no "/".
                ngay_nh.Text=(b_ngay.Substring(6, 2) + b_ngay.Substring(4, 2) + b_ngay.Substring(0, 4));

                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // Unit 920 calls AN_HIEN_520. That call also sets b_nhap_kh to "C", so for this
                // unit the customer-entry block below always runs.
                if (nsd.ma_dvi == "920")
                {
                    AN_HIEN_520();
                }

                if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }

                // With customer entry on, the voucher name stays editable only for holders of the
                // CPN/NBO/Q right, and ma_kh can no longer be edited in the grid.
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
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Without the CPN/NBO/Q right, the seven price columns in the grid and the three matching
        /// input controls are disabled. b_nhap_kh is set to "C" whether or not the right is held.
        /// </summary>
        private void AN_HIEN_520()
        {
            
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.Disabled;

                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;
                
            }
            b_nhap_kh = "C";
        }

        /// <summary>
        /// Pre-checks five option boxes and disables cuoc_chinh. HIEN_CHK enables it again when
        /// another voucher is loaded for a unit other than 520.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            ma_can.Checked = true;
            cuoc_chinh.Enabled = false;
        }

        /// <summary>
        /// Re-enables the option and input controls, including the cuoc_chinh, cuoc_bs and dthu
        /// inputs that AN_HIEN_520 or AN_HIEN_740 may have disabled.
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
            ma_can.Enabled = true;
        }
       
        /// <summary>
        /// Arrow keys load the neighbouring voucher, clamped to the list bounds. Pressing Down on
        /// the last row therefore reloads the same voucher.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int b_hang = gr_ctu.ActiveRow.Index;
                int b_th = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (b_hang < b_th)
                        b_hang++;
                }
                else
                {
                    if (b_hang > 0)
                        b_hang--;
                }
                b_so_id_ctu = gr_ctu.Rows[b_hang].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        /// <summary>
        /// After confirmation, deletes every parcel of the voucher in b_so_id_ctu through
        /// CPN_CTU_XOA. An id of "0" means no voucher is loaded, and nothing is sent.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ",
                     MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0")
                        return;
                    DataTable b = new DataTable();

                    object[] a_dbsql = { b_so_id_ctu };

                    try
                    {
                        dbsql.P_GOIHAM(a_dbsql, "CPN_CTU_XOA");
                        // The voucher list is refreshed and the parcel grid cleared only after the
                        // procedure succeeds. Both failure paths return with the grid unchanged.
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: " );
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// When the entry date is left, a CNG_SO result of 30000101 is rejected and focus returns
        /// to the field. Any other date refreshes the voucher list and reloads se.b_dt_dv and
        /// se.b_dt_dv_gt, the latter for that date.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            else
            {
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int a = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { a, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        /// <summary>
        /// Replaces the grid's own delete prompt. A b_xoa_dong of "K" blocks deletion silently;
        /// otherwise the rows go only after a Yes on a prompt that shows the row count.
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
            DialogResult  b =System.Windows.Forms.DialogResult.No;
                       
                b = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
           
            if (System.Windows.Forms.DialogResult.No == b)
                e.Cancel = true;

        }

        /// <summary>
        /// Rows are never deleted from the voucher list grid directly; a whole voucher is removed
        /// only through button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
    }
}
