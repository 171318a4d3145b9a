/*
 * Loads a document's bill rows into the gr_lke grid and saves them back through a database call.
 * CHUYEN_HANG is reached from a click on gr_ctu. It fetches the document through P_CTU_CT, binds
 * its rows via ultraDataSource1, refreshes the session table Cthuvien.se.dv_gt and sets the header
 * controls, including trang_thai. button2_Click reads gr_lke back into a DataTable and, for
 * documents not marked "Treo", runs ktra_th_bp on it. It then serialises the rows and the service
 * table to XML and passes them, with the header values, to Cthuvien.dbsql.P_GOIHAM under the name
 * CPN_GD_BP_LUU_510. The two paths share form state: b_so_id_ctu identifies the loaded document
 * and is reset to "0" after a save, b_so_id_sdbs flags an edit, and trang_thai picks the save
 * type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Timers;
using ClosedXML.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Documents.Excel;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD {
    public partial class giao_dich_dropship : Cthuvien.fnhap {
        /// <summary>
        /// Checks every cell of b_dt by column name and returns 1 when all rows pass, or 0 at the
        /// first failure after showing a message. Most checks also activate
        /// gr_lke.Rows[i].Cells[j], so row and column positions in b_dt are assumed to match the
        /// grid. It also edits b_dt as it goes: ma_dvi and ma_dvi_htai are overwritten,
        /// out-of-range huyen values are replaced and empty cells become "0". These edits land in
        /// the same table button2_Click then serialises.
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt) {
            Cthuvien.se.se_nsd b_ptr_nsd = Cthuvien.se.Fse_KTRA();
            // The ma_dvi returned by Cthuvien.se.Fse_KTRA drives the unit-specific exemptions
            // below and is written into every ma_dvi cell.
            var madv = b_ptr_nsd.ma_dvi;
            //======kiem tra mã khách hàng
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
            {
                // Runs only when Cthuvien.se.b_dt_ma_kh has no rows, before the ma_kh and ng_nhan
                // lookups below read that table.
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            // Rows are the outer loop and columns the inner one, so a row is fully checked,
            // including the cost totals at the bottom, before the next row starts.
            for (int i = 0; i < b_dt.Rows.Count; i++) {
                for (int j = 0; j < b_dt.Columns.Count; j++) {
                    string s_cot = b_dt.Columns[j].ColumnName;
                    string s_gtri = b_dt.Rows[i][j].ToString();
                    switch (s_cot) {
                        
                        case "so_hieu": // bưu gửi
                            // A bill number that fails Cthuvien.kytu.P_KTRA_ASCII stops the whole
                            // check with the so_hieu cell active.
                            if (!Cthuvien.kytu.P_KTRA_ASCII(s_gtri))
                            {
                                MessageBox.Show("Sai ký tự bill");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "ma_kh":
                            string b_tim_kh;
                            int k = 0;
                            b_tim_kh = "K";
                            // Linear scan of the "ma" column of b_dt_ma_kh. Only the table side is
                            // trimmed, so a grid value "AB " does not match a stored "AB".
                            // b_tim_kh stays "K" unless a match sets it to "C".
                            while (k < Cthuvien.se.b_dt_ma_kh.Rows.Count)
                            {
                                if (s_gtri == Cthuvien.se.b_dt_ma_kh.Rows[k]["ma"].ToString().Trim())
                                {
                                    b_tim_kh = "C";
                                    break;
                                }
                                k++;
                            }
                            if (b_tim_kh == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
               
                            break;

                        case "bang_cuoc":  // tuyến phát
                            // A bang_cuoc of "0" is refused unless FQL_KTRA("khai_thac") returns
                            // "C"; button2_Click uses the same condition to decide whether to run
                            // its partner check.
                            if (s_gtri == "0")
                            {
                                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
             

                        case "kluong":
                            double b_kl = Cthuvien.chuyen.OBJ_N(s_gtri);
                            // A weight that OBJ_N turns into 0 is accepted only for ma_dvi 631,
                            // 160 and 720; every other unit gets the message.
                            if (b_kl == 0)
                            {
                                if (b_ptr_nsd.ma_dvi == "631" || b_ptr_nsd.ma_dvi == "160" || b_ptr_nsd.ma_dvi == "720")
                                {
                                }
                                else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        
                        case "tinh": // tỉnh thành
                            string b_tinh;
                            b_tinh = Cthuvien.chuyen.OBJ_S(s_gtri);
                            if (b_tinh == "" | b_tinh == "0")
                            {
                            }
                            break;
                        case "huyen":
                            string b_gtri;
                            b_gtri = Cthuvien.chuyen.OBJ_S(s_gtri);
                            // Any huyen other than "0" or "1" is rewritten to "0" rather than
                            // refused; a value of "2", for example, is stored as "0".
                            if (b_gtri != "0" & b_gtri != "1")
                            {
                                b_dt.Rows[i]["huyen"] = "0";    
                            }
                            break;
                        case "stt":
                            string s_stt;
                            s_stt = Cthuvien.chuyen.OBJ_S(s_gtri);
                            // Only checks that stt parses as an int, and the parsed value is
                            // discarded. The message reads stt from the grid cell, not from b_dt.
                            try
                            {
                                int stt = int.Parse(s_stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: "+gr_lke.Rows[i].Cells["stt"].Value);
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // Every row's ma_dvi is forced to the checked unit, whatever the grid
                            // held.
                            b_dt.Rows[i][j] = madv;
                            break;
                        case "ma_dvi_htai":
                            // Repeats what button2_Click already did: ma_dvi_htai follows the
                            // tinh_gui box.
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        
                        case "tong_cuoc":
                            string s_kh;
                            s_kh = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            // For ma_dvi 250, rows whose grid ma_kh text is one of the five listed
                            // codes skip the cost check entirely. Otherwise an empty or "0"
                            // tong_cuoc is refused, except for units 510, 511 and 512.
                            if (b_ptr_nsd.ma_dvi == "250" && (s_kh == "TTHY" || s_kh == "TTCM" || s_kh == "TTHCM" || s_kh == "TTBG" || s_kh == "TTBN")) ;
                            else
                                if ((s_gtri == "" || s_gtri == "0"))
                                {
                                    if (b_ptr_nsd.ma_dvi == "510" || b_ptr_nsd.ma_dvi == "511" || b_ptr_nsd.ma_dvi == "512") ;
                                    else
                                    {
                                        // The message shows the zero-based index i, so the first
                                        // row is reported as 0. The cell is then put into edit
                                        // mode so it can be corrected at once.
                                        MessageBox.Show("Lỗi: Chưa nhập cước " + i + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                        return 0;
                                    }
                                }
                        
                            break;
                        case "ng_nhan":
                            string b_pt;
                            // pt_tt is read straight from the row, so this check does not depend
                            // on column order. pt_tt values other than "T" and "P" get no ng_nhan
                            // check.
                            b_pt = b_dt.Rows[i]["pt_tt"].ToString();
                            if (b_pt == "T")
                            {
                                if (s_gtri == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                else
                                {
                                    int i_dong;
                                    // For "T", a non-empty value must also appear in the "ma"
                                    // column of Cthuvien.se.b_dt_cbo; a negative index from
                                    // Fi_TIM_ROW counts as not found.
                                    i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", s_gtri);
                                    if (i_dong < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                            }
                            else
                            {
                                if (b_pt == "P")
                                {
                                    // For "P", units in this list skip the check; all other units
                                    // must give a prefixed payer code in ng_nhan.
                                    if (!(b_ptr_nsd.ma_dvi == "650" || b_ptr_nsd.ma_dvi == "680" || b_ptr_nsd.ma_dvi == "681" || b_ptr_nsd.ma_dvi == "682" || b_ptr_nsd.ma_dvi == "683" || b_ptr_nsd.ma_dvi == "684" || b_ptr_nsd.ma_dvi == "685" || b_ptr_nsd.ma_dvi == "686" ||
                                        b_ptr_nsd.ma_dvi == "687" || b_ptr_nsd.ma_dvi == "688" || b_ptr_nsd.ma_dvi == "689" || b_ptr_nsd.ma_dvi == "690" || b_ptr_nsd.ma_dvi == "691" || b_ptr_nsd.ma_dvi == "694" ||
                                        b_ptr_nsd.ma_dvi == "160" || b_ptr_nsd.ma_dvi == "260" || b_ptr_nsd.ma_dvi == "261" || b_ptr_nsd.ma_dvi == "262" || b_ptr_nsd.ma_dvi == "710" || b_ptr_nsd.ma_dvi == "720" || b_ptr_nsd.ma_dvi == "630" || b_ptr_nsd.ma_dvi == "631" || 
                                        b_ptr_nsd.ma_dvi == "730" || b_ptr_nsd.ma_dvi == "740" || b_ptr_nsd.ma_dvi == "170" || b_ptr_nsd.ma_dvi == "171" || b_ptr_nsd.ma_dvi == "172" || b_ptr_nsd.ma_dvi == "685" || b_ptr_nsd.ma_dvi == "686" || b_ptr_nsd.ma_dvi == "687" || b_ptr_nsd.ma_dvi == "688" || b_ptr_nsd.ma_dvi == "689" || b_ptr_nsd.ma_dvi == "690" || b_ptr_nsd.ma_dvi == "691" || b_ptr_nsd.ma_dvi == "610" || b_ptr_nsd.ma_dvi == "611" || b_ptr_nsd.ma_dvi == "612" ||
                                        b_ptr_nsd.ma_dvi == "590" || b_ptr_nsd.ma_dvi == "613" || b_ptr_nsd.ma_dvi == "614" || b_ptr_nsd.ma_dvi == "760" || b_ptr_nsd.ma_dvi == "144" || b_ptr_nsd.ma_dvi == "141" || b_ptr_nsd.ma_dvi == "140" || 
                                        b_ptr_nsd.ma_dvi == "180" || b_ptr_nsd.ma_dvi == "181" || b_ptr_nsd.ma_dvi == "182" || b_ptr_nsd.ma_dvi == "183" || b_ptr_nsd.ma_dvi == "184" ||
                                        b_ptr_nsd.ma_dvi == "110" || b_ptr_nsd.ma_dvi == "120" || b_ptr_nsd.ma_dvi == "150" || b_ptr_nsd.ma_dvi == "190" || b_ptr_nsd.ma_dvi == "641" || b_ptr_nsd.ma_dvi == "280" || b_ptr_nsd.ma_dvi == "300" || b_ptr_nsd.ma_dvi == "260" || b_ptr_nsd.ma_dvi == "310" || b_ptr_nsd.ma_dvi == "320" || 
                                        b_ptr_nsd.ma_dvi == "330" || b_ptr_nsd.ma_dvi == "350" || b_ptr_nsd.ma_dvi == "642" || b_ptr_nsd.ma_dvi == "380" || b_ptr_nsd.ma_dvi == "390" || b_ptr_nsd.ma_dvi == "400" || b_ptr_nsd.ma_dvi == "290"
                                        || b_ptr_nsd.ma_dvi == "420" || b_ptr_nsd.ma_dvi == "430" || b_ptr_nsd.ma_dvi == "440" || b_ptr_nsd.ma_dvi == "460" || b_ptr_nsd.ma_dvi == "210" || b_ptr_nsd.ma_dvi == "500"
                                        || b_ptr_nsd.ma_dvi == "220" || b_ptr_nsd.ma_dvi == "340" || b_ptr_nsd.ma_dvi == "660" || b_ptr_nsd.ma_dvi == "550" || b_ptr_nsd.ma_dvi == "510" || b_ptr_nsd.ma_dvi == "511" || b_ptr_nsd.ma_dvi == "512" || b_ptr_nsd.ma_dvi == "513" || b_ptr_nsd.ma_dvi == "580" || b_ptr_nsd.ma_dvi == "240" || b_ptr_nsd.ma_dvi == "590"
                                        || b_ptr_nsd.ma_dvi == "570" || b_ptr_nsd.ma_dvi == "100" || b_ptr_nsd.ma_dvi == "820" || b_ptr_nsd.ma_dvi == "530" || b_ptr_nsd.ma_dvi == "531" || b_ptr_nsd.ma_dvi == "533" || b_ptr_nsd.ma_dvi == "534" || b_ptr_nsd.ma_dvi == "535" || b_ptr_nsd.ma_dvi == "480"))
                                {
                                    if (s_gtri != "" & s_gtri != "0")
                                    {
                                        string b_obj1;
                                        string b_obj2;
                                        b_obj1 = s_gtri;
                                        // The first character picks the lookup and the rest is the
                                        // code. "K123" looks up "123" in b_dt_ma_kh, "D123" looks
                                        // in b_dt_dvi and then falls back to b_dt_ma_kh, and any
                                        // other first letter is refused.
                                        b_obj2 = b_obj1.Substring(0, 1);
                                        b_obj1 = b_obj1.Substring(1);
                                        if (b_obj2 == "K")
                                        {
                                            int i_dong;
                                            i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_obj1);
                                            if (i_dong < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else
                                        {
                                            if (b_obj2 == "D")
                                            {
                                                int i_dong;
                                                i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", b_obj1);
                                                if (i_dong < 0)
                                                {
                                                    i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_obj1);
                                                    if (i_dong < 0)
                                                    {
                                                        MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[i].Cells["stt"].Value);
                                                return 0;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // An empty or "0" payer code is refused outright for units
                                        // outside the list.
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                        return 0;
                                    }
                                }
                                }
                            }
                            break;
                        case "ng_phat":
                            if (b_ptr_nsd.ma_dvi == "200") ;
                            break;
                        case "ma_tinh":
                            string b_ma_tinh;
                            b_ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                            // Only a length of exactly 3 is refused here, while button2_Click
                            // already refuses tinh values of length 3 or 4.
                            if (b_ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            
                            break;
                    }

                    // Runs after each column's own check, so any cell still empty, in any column,
                    // is stored as "0" before serialising.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }
                    double b_tong;
                    // Totals are recomputed for every column of the row, not once per row. A
                    // mismatch is therefore reported while j is still 0, before later columns of
                    // that row are checked or defaulted. Example: cuoc_chinh 10000, cuoc_bs 2000
                    // and p_phi 500 give 12500, and tong_cuoc must equal that exactly after the
                    // sum is rounded to 4 decimals.
                    b_tong = Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    b_tong = Math.Round(b_tong, 4);
                    double b_tong1;
                    if (b_tong != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]))
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"]);
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                    // Continuing the example, a vat of 1250 gives b_tong1 13750, which must equal
                    // dthu when ma_nt shows VND; units 610 and 590 skip this comparison.
                    b_tong1 = b_tong + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    if (b_ptr_nsd.ma_dvi == "610" || b_ptr_nsd.ma_dvi == "590") ;
                    else
                    {
                        if ((b_tong1) != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) && ma_nt.Text == "VND")

                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"]);
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // Both sides go through OBJ_N. Like the previous check, this applies only when
                    // ma_nt shows VND, so other currencies skip both.
                    if (Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) && ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"]);
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                    
                }
            }

            // Reached only when every row and column has passed.
            return 1;
        }
        /// <summary>
        /// Saves the rows in gr_lke as one document. It reads and normalises the grid, validates
        /// "D" documents with ktra_th_bp, builds XML for the rows and the service table, and calls
        /// CPN_GD_BP_LUU_510. On success the grid is emptied and P_LKE runs. On any refusal it
        /// returns early and gr_lke keeps its rows for correction.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            if (b_so_id_sdbs != "0")
            {
                if (trang_thai.Text != "Treo")
                {
                    if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                    {
                    }
                }
            }
            Cthuvien.se.se_nsd b_ptr_nsd = Cthuvien.se.Fse_KTRA();
            string loai_ctu = "D";
            // A "Treo" status, set by CHUYEN_HANG from ma_tke, saves as type "T" and skips
            // ktra_th_bp; any other status saves as "D".
            if (trang_thai.Text == "Treo") loai_ctu = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }


            // The rows of gr_lke as a DataTable; everything below edits and sends this table.
            DataTable grd_dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);

            for (var i = 0; i < grd_dt.Rows.Count; i++)
            {
                // Strips commas from kluong_qd, so "1,250" becomes "1250".
                grd_dt.Rows[i]["kluong_qd"] = grd_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                grd_dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                grd_dt.Rows[i]["ma_tinh"] = grd_dt.Rows[i]["tinh"].ToString();
                // tinh is copied to ma_tinh only for this check: a value of 3 or 4 characters
                // stops the save, and the message numbers rows from 1. ma_tinh is dropped again
                // before serialising.
                if (grd_dt.Rows[i]["ma_tinh"].ToString().Length==3 || grd_dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            if (chk_bill_td.Checked != true)
            {
                // Unless chk_bill_td is checked, the table goes through P_DON keyed on so_hieu
                // before any validation.
                Cthuvien.bang.P_DON(ref grd_dt, "so_hieu");
            }
            string s_bcuoc = "";
            
            {
                    // The whole block sits inside a catch-all. Any exception, such as ma_bcuoc
                    // having no SelectedValue, silently skips the partner check instead of
                    // stopping the save.
                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                        {
                            s_bcuoc = ma_bcuoc.SelectedValue.ToString();
                            if (loai_ctu == "D")
                            {
                                
                                Cthuvien.bang.P_DON(ref grd_dt, "bang_cuoc");
                                
                            }
                            // For a new "D" document (b_so_id_sdbs "0"), every row's bang_cuoc
                            // must equal the selected ma_bcuoc, and the first mismatch stops the
                            // save. A bad stt here only shows a message and the loop goes on;
                            // ktra_th_bp refuses it afterwards.
                            if (loai_ctu == "D" & b_so_id_sdbs == "0")
                            {
                                for (int i = 0; i < grd_dt.Rows.Count; i++)
                                {
                                    if (grd_dt.Rows[i]["bang_cuoc"].ToString() != s_bcuoc)
                                    {
                                        MessageBox.Show("Bill " + grd_dt.Rows[i]["so_hieu"] + " khác đối tác");
                                        gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                        return;
                                    }
                                    try
                                    {
                                        int stt = int.Parse(grd_dt.Rows[i]["stt"].ToString());
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Bill " + grd_dt.Rows[i]["so_hieu"] + " Stt không hợp lệ");
                                    }
                                }
                            }
                        }


                        
                    }
                    catch
                    {
                    }
                }
            

            DataTable b_dt_cd;
            b_dt_cd = new DataTable();
            try
            {
                // The service rows start as a copy of Cthuvien.se.dv_gt, which CHUYEN_HANG
                // refreshes from the loaded document. If copying throws, for example because dv_gt
                // is null, a one-column table with one empty row is used so the XML can still be
                // built.
                b_dt_cd = Cthuvien.se.dv_gt.Copy();
            }
            catch
            {
                b_dt_cd.Columns.Add();
                b_dt_cd.Rows.Add();
            }
            try
            {
                // Rows of b_dt_dv_cd are appended when present; errors here, including a null
                // b_dt_dv_cd, are ignored.
                if (b_dt_dv_cd.Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref   b_dt_cd, b_dt_dv_cd);
            }
            catch
            {
            }
            Cthuvien.bang.P_TENCOL_LOW(ref b_dt_cd);
            // Column names are lower-cased and the table is named kgia before bang_xml turns it
            // into s_dv_cd, the second value sent.
            b_dt_cd.TableName = "kgia";
            string s_dv_cd;
            s_dv_cd = Cthuvien.bang.bang_xml(b_dt_cd);

            DataTable b_dt_sk;
            b_dt_sk = new DataTable();
            try
            {
                // The session b_dt_sk table goes through the same copy-or-fallback pattern and is
                // named so_kien.
                b_dt_sk = Cthuvien.se.b_dt_sk.Copy();
            }
            catch
            {
                b_dt_sk.Columns.Add();
                b_dt_sk.Rows.Add();
            }
            try
            {
                Cthuvien.bang.P_BO_HANG(ref b_dt_sk, "so_id", "");
            }
            catch
            {
            }
            Cthuvien.bang.P_TENCOL_LOW(ref b_dt_sk);
            b_dt_sk.TableName = "so_kien";
            string s_sk;
            s_sk = Cthuvien.bang.bang_xml(b_dt_sk);


            string b_nsd;
            b_nsd = "";
            try
            {
                b_nsd = grd_dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch
            {
            }
            grd_dt.TableName = "bp";
            Cthuvien.bang.P_THEM_COL(ref grd_dt, new string[] { "kgia", "cuoc_kgia","cuoc_kgia_dtac","ma_dv" });
            string b_id_ctu;
            b_id_ctu = "";
            for (int i = 0; i < grd_dt.Rows.Count; i++)
            {
                 // Copies dthu into dthu_qd on every row before validation; ktra_th_bp compares
                 // the two for VND documents.
                 grd_dt.Rows[i]["dthu_qd"] = grd_dt.Rows[i]["dthu"].ToString();
                
            }
            Cthuvien.bang.P_DOI_VTRI(ref grd_dt, "kluong", "vung_sau");
            // ma_tinh and the helper columns added above are removed, together with knoi, so they
            // are neither validated nor serialised.
            Cthuvien.bang.P_BO_COT(ref grd_dt, new string[] { "ma_tinh" });
            Cthuvien.bang.P_BO_COT(ref grd_dt, new string[] { "kgia", "cuoc_kgia","cuoc_kgia_dtac","ma_dv", "knoi" });

            // An empty grid shows a message and nothing is sent.
            if (grd_dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
            }
            else
            {
                int b_ktra;
                b_ktra = 0;
                if (loai_ctu == "D")
                {
                    try
                    {
                        // An exception thrown inside ktra_th_bp is shown and leaves b_ktra at 0,
                        // so the save stops.
                        b_ktra = ktra_th_bp(ref grd_dt);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi:" + ex.Message);
                    }
                    
                }
                else
                {
                    if (loai_ctu == "T")
                    {
                        // Pending "T" documents skip validation, but still get two of the edits
                        // ktra_th_bp makes: empty cells become "0" and ma_dvi is set to the
                        // checked unit.
                        b_ktra = 1;
                        int i;
                        for (i = 0; i < grd_dt.Rows.Count; i++)
                        {
                            int j;
                            for (j = 0; j < grd_dt.Columns.Count; j++)
                            {
                                if (grd_dt.Rows[i][j].ToString() == "") grd_dt.Rows[i][j] = "0";
                            }
                            grd_dt.Rows[i]["ma_dvi"] = b_ptr_nsd.ma_dvi;
                        }
                    }
                }

                if (b_ktra == 0) return;
                string s_xml;

                string b_canh_bph = "K";
                if (chk_ngay.Checked & chk_ngay.Visible) b_canh_bph = "C";
                // huyen_xa is renamed xa only after validation, just before the XML is built.
                Cthuvien.bang.P_DOI_TENCOL(ref grd_dt, "huyen_xa", "xa");
                s_xml = Cthuvien.bang.bang_xml(grd_dt);

                int b_ngay_nh = 0;
                // Text containing a slash goes through CNG_SO on its first 10 characters.
                // Otherwise the text is taken as eight digits in DDMMYYYY order and rearranged to
                // YYYYMMDD for int.Parse. Non-digit or short text throws here, and this method
                // does not catch it.
                if (ngay_nh.Text.Contains("/")) b_ngay_nh = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else
                {
                    b_ngay_nh = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                int b_tui_so = 0;
                try
                {
                    // A blank or non-numeric tui_so is sent as 0.
                    b_tui_so = int.Parse(tui_so.Text);
                }
                catch
                {
                }
                string ma_nt1 = ma_nt.Text;
                string b_canh_nhap = "0";
                // b_canh_nhap is "1" when b_so_id_sdbs marks an edit of an existing document, and
                // "0" otherwise.
                if (b_so_id_sdbs != "0") b_canh_nhap = "1";
                // Values are handed over in this order: row XML, service XML, entry date, document
                // name, b_so_id_ctu, tui_so, currency, document type, edit flag, the empty
                // b_id_ctu, and entry time.
                object[] str = new object[]
                {
                    s_xml,
                    s_dv_cd,
                    b_ngay_nh,
                    ten_ctu.Text,
                    b_so_id_ctu,
                    b_tui_so,
                    ma_nt1,
                    loai_ctu,
                    b_canh_nhap,
                    b_id_ctu,
                    gio_nh.Text
                };
                object[] str1 = new object[]
                {
                    s_xml,
                    s_dv_cd,
                    s_sk,
                    b_ngay_nh,
                    ten_ctu.Text,
                    b_so_id_ctu,
                    b_tui_so,
                    ma_nt1,
                    loai_ctu,
                    b_canh_nhap,
                    b_id_ctu,
                    gio_nh.Text
                };
                object[] str2 = new object[]
                {
                    s_xml,
                    s_dv_cd,
                    b_ngay_nh,
                    ten_ctu.Text,
                    b_so_id_ctu,
                    b_tui_so,
                    ma_nt1,
                    loai_ctu,
                    b_canh_nhap,
                    b_id_ctu,
                    gio_nh.Text,
                    b_canh_bph
                };
                try
                {
                    
                      Cthuvien.dbsql.P_GOIHAM (str, "CPN_GD_BP_LUU_510");
                    
                    // After the call returns, the grid is rebound to the emptied ultraDataSource1,
                    // the session so_kien table is cleared, P_LKE runs and b_so_id_ctu goes back
                    // to "0". The next save therefore does not carry the previous document's id.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    Cthuvien.se.b_dt_sk = null;
                    P_LKE();
                    b_so_id_ctu = "0";
                    button5.Focus();
                }
                catch (System.Data.SqlClient.SqlException sql)
                {
                    // SQL errors and any other errors are shown, and the grid keeps its rows so
                    // the save can be retried.
                    MessageBox.Show("loi: " + sql.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }



        private void gr_ctu_Click(object sender, EventArgs e) {
            // Passing "0","0" tells CHUYEN_HANG to take so_id_ctu from the active row of gr_ctu.
            CHUYEN_HANG( "0","0");
        }

        /// <summary>
        /// Loads one document into gr_lke and the header controls. When b_id_ctu is "0", the id is
        /// read from gr_ctu's active row; otherwise b_id_ctu is used directly, and b_so_id goes to
        /// P_CTU_CT along with it. It resets b_so_id_sdbs to "0", so a save straight after loading
        /// is not flagged as an edit. Any exception, including no active row, is shown in full and
        /// may leave the form partly filled.
        /// </summary>
        private void CHUYEN_HANG( string b_id_ctu,string b_so_id) {
            Cthuvien.se.se_nsd b_ptr_nsd = Cthuvien.se.Fse_KTRA();
            Cthuvien.se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            if (b_ptr_nsd.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true;
                cod.Checked = true;

            }
            b_so_id_sdbs = "0";
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");

            int b_ng_nh = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // b_nhap_kh starts from FQL_KTRA("nhap_kh"). It is forced to "K" when the CNG_SO value
            // of ngay_nh is below the cutoff number, or when FQL_HOI_Q("CPN","NBO","M") returns
            // "C"; only a "C" at the end locks ma_kh and ten_ctu.
            if (b_ng_nh < 20140915) b_nhap_kh = "K";

            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") =="C")
            {
                b_nhap_kh = "K";
            }

            try
            {
                
                
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                // The returned DataSet is read by position: table 0 holds the bill rows, table 1
                // is copied and passed through P_DON on so_cod, and table 2, when it has rows,
                // replaces Cthuvien.se.dv_gt.
                DataSet b_dt_ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_dt;
                b_dt = b_dt_ds.Tables[0];

                try
                {
                    // The session result and service rows are cleared first, with errors ignored.
                    // A document without table 2 rows therefore leaves dv_gt empty, and
                    // button2_Click sends no service rows from an earlier document.
                    Cthuvien.se.ket_qua.Rows.Clear();
                }
                catch
                {
                }
                try
                {
                    Cthuvien.se.dv_gt.Rows.Clear();
                }
                catch
                {
                }
                DataTable b_dt_ctu;
                b_dt_ctu = b_dt_ds.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref b_dt_ctu, "so_cod");
                // The VAT box follows the first row only: a vat of "0" unchecks chk_vat. Units
                // 170, 171 and 640 always get it checked and locked.
                if (b_dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;

                if (b_ptr_nsd.ma_dvi == "170" | b_ptr_nsd.ma_dvi == "171" | b_ptr_nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }


                if (b_dt_ds.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = b_dt_ds.Tables[2].Copy();

                string ten_ctu1;

                ten_ctu1 = b_dt.Rows[0]["ten_ctu"].ToString();
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = b_dt.Rows[0]["ng_nhan"].ToString();
                }
                string ma_nt2 = "";
                try
                {
                    ma_nt2 = b_dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ma_nt2;
                }
                catch
                {
                }
                ma_nt.Enabled = false;
                // A first-row ma_tke other than "0" marks the document "Treo", which makes
                // button2_Click save it as type "T".
                if (b_dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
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
                Cthuvien.bang.P_BO_COT(ref b_dt, "ma_nt");
                Cthuvien.bang.P_BO_COT(ref b_dt, "gio_nh");

                // ma_nt and gio_nh have already been copied into controls and are dropped.
                // b_dt_temp keeps ma_tke for the row colouring below, and ma_tke is then dropped
                // from the bound table.
                DataTable b_dt_temp;
                b_dt_temp = b_dt.Copy();
                Cthuvien.bang.P_BO_COT(ref b_dt, "ma_tke");

                lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(b_dt.Rows[0]["nsd"]);
                // Only USD documents change the display format of the six money columns, and unit
                // 231 gets a different suffix from other units.
                if (ma_nt.Text == "USD")
                {
                    string s;
                    s = ".####";
                    if (b_ptr_nsd.ma_dvi == "231") s += ".##";
                    else s += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format= s;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = s;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = s;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = s;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = s;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = s;
                }
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    // ch_ct is reset to "0" on every row before binding.
                    b_dt.Rows[i]["ch_ct"] = "0";
                }
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, b_dt);

                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                for (int i = 0; i < b_dt_temp.Rows.Count; i++)
                {
                    // Rows whose ma_tke is not "0" are painted cyan; this relies on grid row i
                    // being table row i.
                    if (b_dt_temp.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                {
                    if (trang_thai.Text != "Treo")
                    {
                        // gr_sua is applied to the grid only when the document is not pending.
                        gr_sua(gr_lke);
                    }

                }
                // ngay_nh, ma_bcuoc and tui_so are enabled in both branches. With more than one
                // row, ma_nt, tu_dvi and tinh_gui are locked; a single-row document leaves them
                // editable.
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
                ten_ctu.Text = ten_ctu1;
                // tn_qt shows "QT" when the first row's tinh is two characters long, and "TN"
                // otherwise.
                if (b_dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
            

                ma_bcuoc.SelectedValue = b_dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is taken from ma_dvi_htai only when that value is neither "0" nor
                // blank. Otherwise the box keeps its current value, which button2_Click then
                // writes into every row.
                if (b_dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && b_dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = b_dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string ngay_nh1;
                ngay_nh1 = b_dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is taken as YYYYMMDD and shown as DDMMYYYY (characters 6-7, then 4-5,
                // then 0-3), the digit form button2_Click reverses. The same line also reloads
                // Cthuvien.se.b_dt_dv from BP_MA_TSC_XEM_CTIET.
                ngay_nh.Text = ngay_nh1.Substring(6, 2) + ngay_nh1.Substring(4, 2) +
                               ngay_nh1.Substring(0, 4); Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET"); 
                CT_TREO();
                if (b_ptr_nsd.ma_dvi == "520") {
                    AN_HIEN_520();
                }
                // Units 510, 511 and 512 get the field presets of AN_HIEN_740 after loading.
                if (b_ptr_nsd.ma_dvi == "510" || b_ptr_nsd.ma_dvi == "511" || b_ptr_nsd.ma_dvi == "512") {
                    AN_HIEN_740();
                }
                // When b_nhap_kh is "C", ma_kh cells become read-only, and ten_ctu is editable
                // only if FQL_HOI_Q("CPN","NBO","Q") returns "C".
                if(b_nhap_kh=="C")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


        }
        private void AN_HIEN_520() {
        }

        /// <summary>
        /// Checks bill_dtac, phong, dchi, cod and dthu, enables dthu and disables cuoc_chinh;
        /// CHUYEN_HANG calls it after loading for units 510, 511 and 512.
        /// </summary>
        private void AN_HIEN_740() {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
            dthu.Enabled = true;
            dthu.Checked = true;
        }

         private void AN_HIEN_510() {
             bill_dtac.Checked = true;
             phong.Checked = true;
             dchi.Checked = true;
             cod.Checked = true;
             cuoc_chinh.Enabled = false;
             dthu.Enabled = true;
             dthu.Checked = true;
        }
    }
}
