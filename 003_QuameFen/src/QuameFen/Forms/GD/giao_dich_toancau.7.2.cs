/*
 * Validates and saves a batch of waybill rows entered in the gr_lke grid of the giao_dich_toancau
 * form. button2_Click copies the grid into a DataTable, normalizes weight and area fields, picks a
 * rate table (bang_cuoc) and reshapes the columns. In "D" mode it then runs ktra_th_bp. Finally it
 * serializes the rows and two side tables to XML and passes them to one stored procedure, chosen
 * by the ma_dvi from Cthuvien.se.Fse_KTRA. ktra_th_bp checks cell by cell, writes some values back
 * into the table, and reaches the grid through the table's row index d, so table rows and grid
 * rows must line up. gr_ctu_Click only calls CHUYEN_HANG with "0", "0".
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks every cell of b_dt against a rule that depends on its column name. At the first
        /// failure it shows a message, usually activates the matching gr_lke cell, and returns 0.
        /// It returns 1 when every cell passes. The table is also changed in place: ma_dvi and
        /// ma_dvi_htai are overwritten, and empty cells become "0".
        /// </summary>
        private int ktra_th_bp(ref System.Data.DataTable b_dt)
        {
            se.se_nsd qh = null;
            qh = Cthuvien.se.Fse_KTRA();
            string VmaDvi = (string)qh.ma_dvi;
            double c2 = 0;
            int dr = 0;
            string loi = "";
            string tencot = "", giatri_moi;
            // When the session customer table has no rows, CHUAN_BI_SO_LIEU_SESSION is called
            // before the loop, because the ma_kh case below searches Cthuvien.se.b_dt_ma_kh.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
            {
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            ;
            // Rows form the outer loop and columns the inner loop, so the fee-total checks after
            // the switch run after every column of a row, not once per row.
            for (int d = 0; d < b_dt.Rows.Count; d++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    dr = 0;
                    loi = null;
                    double bt;
                    string qu;
                    string qv;
                    string qw;
                    string qx = null;
                    string qy = null;
                    string qz = null;
                    tencot = b_dt.Columns[j].ColumnName;
                    giatri_moi = b_dt.Rows[d][j].ToString();
                    // Columns not named in the switch get only the empty-to-"0" step and the total
                    // checks below it.
                    switch (tencot)
                    {
                        case "ma_kh":
                            {
                                // loi is a flag: it starts as "K" and the linear scan sets it to
                                // "C" when the trimmed "ma" of a session row equals the cell text.
                                // The cell text itself is not trimmed.
                                loi = "K";
                                dr = 0;
                                while (dr < Cthuvien.se.b_dt_ma_kh.Rows.Count)
                                {
                                    if (giatri_moi == Cthuvien.se.b_dt_ma_kh.Rows[dr]["ma"].ToString().Trim())
                                    {
                                        loi = "C";
                                        break;
                                    }
                                    dr = dr + 1;
                                }
                                if (loi == "K")
                                {
                                    MessageBox.Show("Mã khách hàng không hợp lệ");
                                    gr_lke.Rows[d].Cells[j].Activate();
                                    return 0;
                                }
                                break;
                            }
                        case "bang_cuoc":
                            {
                                // A bang_cuoc of "0" passes only when FQL_KTRA("khai_thac")
                                // returns "C"; any other value passes here.
                                if ((giatri_moi == "0"))
                                {
                                    if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                                    {
                                        MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                        gr_lke.Rows[d].Cells[j].Activate();
                                        return 0;
                                    }
                                }
                                break;
                            }
                        case "kluong":
                            {
                                // A weight that converts to 0 is rejected unless ma_dvi is 631,
                                // 160 or 720, which accept zero weight.
                                bt = Cthuvien.chuyen.OBJ_N(giatri_moi);
                                if ((bt == 0))
                                {
                                    if (qh.ma_dvi == "631" || qh.ma_dvi == "160" || qh.ma_dvi == "720")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show("Khối lượng không hợp lệ");
                                        gr_lke.Rows[d].Cells[j].Activate();
                                        return 0;
                                    }
                                }
                                break;
                            }
                        case "tinh":
                            {
                                // tinh must not be empty or "0"; the message adds the row's stt
                                // value, read from the grid rather than the table.
                                qu = Cthuvien.chuyen.OBJ_S(giatri_moi);
                                if ((qu == "" || qu == "0"))
                                {
                                    MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[d].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[d].Cells[j].Activate();
                                    return 0;
                                }
                                break;
                            }
                        case "huyen":
                            {
                                qv = Cthuvien.chuyen.OBJ_S(giatri_moi);
                                // huyen accepts exactly "0" or "1". For example, "2" or "" fails.
                                if (!(qv == "0" || qv == "1"))
                                {
                                    MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[d].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[d].Cells[j].Activate();
                                    return 0;
                                }
                                break;
                            }
                        case "stt":
                            {
                                qw = Cthuvien.chuyen.OBJ_S(giatri_moi);
                                // stt must parse as an int: "12" passes, while "12a" or an empty
                                // string throws and fails the row.
                                try
                                {
                                    int is1 = int.Parse(qw);
                                }
                                catch
                                {
                                    MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[d].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[d].Cells[j].Activate();
                                    return 0;
                                }

                                break;
                            }
                        case "ma_dvi":
                            {
                                // These columns are not checked. They are overwritten with the
                                // session ma_dvi and the tinh_gui text, so any value from the grid
                                // is replaced.
                                b_dt.Rows[d][j] = VmaDvi;
                                break;
                            }
                        case "ma_dvi_htai":
                            {
                                b_dt.Rows[d][j] = ""+tinh_gui.Text;
                                break;
                            }
                        case "tong_cuoc":
                            {
                                // ma_kh is read from the grid cell text, not from b_dt. For ma_dvi
                                // 250 and the five listed customer codes, any tong_cuoc is
                                // accepted. Otherwise an empty or "0" fee fails, unless b_kieu_cty
                                // is 740 or 200.
                                qx = gr_lke.Rows[d].Cells["ma_kh"].Text;
                                if (qh.ma_dvi == "250" && (qx == "TTHY" || qx == "TTCM" || qx == "TTHCM" || qx == "TTBG" || qx == "TTBN"))
                                {
                                }
                                else if (giatri_moi == "" || giatri_moi == "0")
                                {  if(b_kieu_cty !="740" && b_kieu_cty !="200")
                                    {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + (d).ToString() + " " + gr_lke.Rows[d].Cells["tinh"].Text);
                                    gr_lke.Rows[d].Cells[j].Activate();
                                    gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                                   return 0;
                                    }
                                   
                                  
                                }
                                break;
                            }
                        case "ng_nhan":
                            {
                                // Which check ng_nhan gets depends on the same row's pt_tt. "T"
                                // needs a non-empty code that is found, uppercased, in b_dt_cbo.
                                // "P" needs a prefixed code. "C" is checked only when ma_dvi is
                                // 640. Any other pt_tt is accepted.
                                qy = b_dt.Rows[d]["pt_tt"].ToString();
                                if (qy == "T")
                                {
                                    if (giatri_moi == "")
                                    {
                                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                        gr_lke.Rows[d].Cells[j].Activate();
                                        return 0;
                                    }
                                    int i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", giatri_moi.ToUpper());
                                    if (i_dong < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                                else if (qy == "P")
                                {
                                    if(b_kieu_cty == "740" || b_kieu_cty == "200")
                                    {
                                        
                                    }    
                                    else if (giatri_moi != "" & giatri_moi != "0")
                                    {
                                         
                                        // The first character selects the lookup table and the
                                        // rest is the key. For example, "K123" searches b_dt_ma_kh
                                        // for "123". "D123" searches b_dt_dvi first and falls back
                                        // to b_dt_ma_kh.
                                        string ma = giatri_moi;
                                        string dt = ma.Substring(0, 1);
                                        string ma1 = ma.Substring(1);
                                        if (dt == "K")
                                        {
                                            int i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma1);
                                            if (i_dong < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else if (dt == "D")
                                        {
                                            int i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", ma1);
                                            if (i_dong < 0)
                                            {
                                                i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma1);

                                                if (i_dong < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[d].Cells["stt"].Value.ToString());
                                            return 0;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                        return 0;
                                    }
                                }
                                else if (qy.ToUpper() == "C")
                                {
                                    // & evaluates all three operands; the lookup runs only when
                                    // the code is non-empty, not "0", and ma_dvi is 640.
                                    if (giatri_moi.Trim() != "" & giatri_moi.Trim() != "0" & qh.ma_dvi == "640")
                                    {
                                        int i_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", giatri_moi.ToUpper());
                                        if (i_dong < 0)
                                        {
                                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                            gr_lke.Rows[d].Cells[j].Activate();
                                            gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                                            return 0;
                                        }
                                    }
                                }
                                break;
                            }
                        case "ng_phat":
                            {
                                if (qh.ma_dvi == "200")
                                {
                                }
                                break;
                            }
                        case "ma_tinh":
                            {
                                qz = b_dt.Rows[d]["ma_tinh"].ToString();
                                if (qz.Length == 3)
                                {
                                    MessageBox.Show("Mã tỉnh không hợp lệ");
                                    return 0;
                                }
                                break;
                            }
                    }
                    // Empty cells become "0" only after the switch, so the column checks above saw
                    // the original empty string.
                    if (b_dt.Rows[d][j].ToString() == "" || b_dt.Rows[d][j] == null)
                    {
                        b_dt.Rows[d][j] = "0";
                    }
                    double cuoc_rt = 0;
                    // The main fee, the extra fee and p_phi are summed, rounded to 4 decimals, and
                    // must be within 1 of tong_cuoc. For example, 10000 + 500 + 200 = 10700
                    // against a tong_cuoc of 10701.5 differs by 1.5 and fails. ma_dvi 631 is
                    // exempt.
                    cuoc_rt = Cthuvien.chuyen.OBJ_N(b_dt.Rows[d]["cuoc_chinh"])
                                 + Cthuvien.chuyen.OBJ_N(b_dt.Rows[d]["cuoc_bs"]) 
                                 + Cthuvien.chuyen.OBJ_N(b_dt.Rows[d]["p_phi"]);
                    cuoc_rt = Math.Round(cuoc_rt, 4);
                    if (Math.Abs(cuoc_rt - Cthuvien.chuyen.OBJ_N(b_dt.Rows[d]["tong_cuoc"])) > 1)
                    {
                        if (qh.ma_dvi != "631" )
                        {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[d]["so_hieu"].ToString());
                        gr_lke.Rows[d].Activate();
                        return 0;
                        }
                    }
                    // The same sum plus vat must be within 1 of dthu. This applies only when ma_nt
                    // shows VND, and ma_dvi 610, 590, 591 and 631 skip it.
                    c2 = cuoc_rt + Cthuvien.chuyen.OBJ_N(b_dt.Rows[d]["vat"]);
                    if (qh.ma_dvi == "610" || qh.ma_dvi == "590" || qh.ma_dvi == "591" || qh.ma_dvi == "631")
                    {
                    }
                    else
                    {

                        if (Math.Abs(c2 - Cthuvien.chuyen.OBJ_N(b_dt.Rows[d]["dthu"])) > 1 & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[d]["so_hieu"].ToString());
                            gr_lke.Rows[d].Activate();
                            return 0;

                        }
                    }

                    // dthu_qd and dthu must also agree within 1 for VND, except for ma_dvi 631.
                    if (Math.Abs(Cthuvien.chuyen.OBJ_N(b_dt.Rows[d]["dthu_qd"]) - Cthuvien.chuyen.OBJ_N(b_dt.Rows[d]["dthu"])) > 1 & ma_nt.Text == "VND")
                    {
                        if (qh.ma_dvi != "631")
                        {
                            
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[d]["so_hieu"].ToString());
                        gr_lke.Rows[d].Activate();
                        return 0;
                        }
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// The save handler builds the "bp" table and the side tables, validates them, and calls a
        /// stored procedure. On success it clears the grid and reloads the list.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            
            // While b_file_bstt is 1, this button refuses to save and shows a message instead.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (this.gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {

                  
                }
            }
            // Any b_so_id_sdbs shorter than 20 characters is treated as none and reset to "0". The
            // later tests for smau and the rate-table match compare against "0".
            if (b_so_id_sdbs.Length < 20)
            {
                b_so_id_sdbs = "0";
            }
            // mthuc is "D" by default and becomes "T" when trang_thai shows "Treo". In "T" mode
            // ktra_th_bp is skipped and defaults are filled instead.
            string mthuc = "D";
            se.se_nsd qh = null;
            qh = Cthuvien.se.Fse_KTRA();
            if (trang_thai.Text == "Treo")
                mthuc = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }

            // All edits below work on this copy of the grid; the grid is used only to move focus
            // to a cell.
            System.Data.DataTable b_dt1 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            
              // For ma_dvi 190, every row's ma_kh is replaced by the value P_HOI_MA_kh returns for
              // it.
              if (qh.ma_dvi == "190")
            {
                for (int b = 0; b < b_dt1.Rows.Count; b++)
                {
                    b_dt1.Rows[b]["ma_kh"] = P_HOI_MA_kh(b_dt1.Rows[b]["ma_kh"].ToString());
                }
            }
            for (int d = 0; d < b_dt1.Rows.Count; d++)
            {

                // Thousands commas and zero-only decimals are stripped, with the longest suffix
                // removed first. For example, "1,250.000000" becomes "1250". If ".0" ran first,
                // "1.000000" would become "100000".
                b_dt1.Rows[d]["kluong_qd"] = b_dt1.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                b_dt1.Rows[d]["kluong_qd"] = b_dt1.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                b_dt1.Rows[d]["kluong_qd"] = b_dt1.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                b_dt1.Rows[d]["kluong_qd"] = b_dt1.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                b_dt1.Rows[d]["kluong_qd"] = b_dt1.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                b_dt1.Rows[d]["kluong_qd"] = b_dt1.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");
                
                b_dt1.Rows[d]["kluong"] = b_dt1.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                b_dt1.Rows[d]["kluong"] = b_dt1.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                b_dt1.Rows[d]["kluong"] = b_dt1.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                b_dt1.Rows[d]["kluong"] = b_dt1.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                b_dt1.Rows[d]["kluong"] = b_dt1.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                b_dt1.Rows[d]["kluong"] = b_dt1.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                // Empty kluong_qd and huyen are set to "0" before validation, so the huyen rule in
                // ktra_th_bp accepts them.
                if ((b_dt1.Rows[d]["kluong_qd"].ToString() == ""))
                {
                    b_dt1.Rows[d]["kluong_qd"] = "0";
                }
                if ((b_dt1.Rows[d]["huyen"].ToString() == ""))
                {
                    b_dt1.Rows[d]["huyen"] = "0";
                }
                b_dt1.Rows[d]["ma_dvi_htai"] = ""+tinh_gui.Text;
                // A ma_tinh of length 3 or 4 stops the save. The message shows the 1-based row
                // number d+1.
                if (b_dt1.Rows[d]["ma_tinh"].ToString().Length == 3 || b_dt1.Rows[d]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (d + 1).ToString() + ":loi");
                    return;
                }
                b_dt1.Rows[d]["vung_sau"] = b_dt1.Rows[d]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }
            // P_DON on so_hieu is applied only when chk_bill_td is not checked.
            if (chk_bill_td.Checked)
            {
            }
            else
            {
                Cthuvien.bang.P_DON(ref b_dt1, "so_hieu");
            }

           
            // bang_cuoc comes from ma_bcuoc only when FQL_KTRA("khai_thac") is not "C". The
            // surrounding try has an empty catch, so a failure there leaves bang_cuoc "" and skips
            // the per-row check.
            string bang_cuoc = "";
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                {

                    bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    if (mthuc == "D")
                    {
                        Cthuvien.bang.P_DON(ref b_dt1, "bang_cuoc");
                    }
                    // check phat tuyen
                    if (mthuc == "D" & b_so_id_sdbs == "0")
                    {
                        // For a new "D" batch, every row's bang_cuoc must equal the selected one.
                        // A bad stt here only shows a message, and the loop keeps going.
                        for (int dong = 0; dong < b_dt1.Rows.Count; dong++)
                        {
                            if (b_dt1.Rows[dong]["bang_cuoc"].ToString() != bang_cuoc)
                            {
                                MessageBox.Show("Bill " + b_dt1.Rows[dong]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[dong].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
                                int istt = int.Parse(b_dt1.Rows[dong]["stt"].ToString());
                            }catch
                            {
                                MessageBox.Show("Bill " + b_dt1.Rows[dong]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }    
                            
                        }
                    }
                }
            }
            catch
            {
            }
            // These defaults apply only when bang_cuoc is still empty or "0": TUPHAT for
            // b_kieu_cty 740, 200 or 650, VIPTP for ma_dvi 530, and ASEAN for 630. When more than
            // one matches, the later assignment wins.
            if(b_kieu_cty=="740"|| b_kieu_cty=="200" || b_kieu_cty=="650"){
                if (bang_cuoc == "" || bang_cuoc == "0")   bang_cuoc = "TUPHAT";
                 }
            if (qh.ma_dvi == "530")
            {
                if (bang_cuoc == "" || bang_cuoc == "0")   bang_cuoc = "VIPTP";
            }
            if (qh.ma_dvi == "630")
            {
                if (bang_cuoc == "" || bang_cuoc == "0") bang_cuoc = "ASEAN";
            }
            // If copying Cthuvien.se.dv_gt throws, a table with one empty column and one empty row
            // is used instead, so an XML string is still produced. Rows of b_dt_dv_cd are then
            // appended to it.
            DataTable dv_cd = new DataTable();
            try
            {
                dv_cd = Cthuvien.se.dv_gt.Copy();
            }
            catch
            {
                dv_cd.Columns.Add();
                dv_cd.Rows.Add();
            }
            try
            {
                
                if (b_dt_dv_cd.Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref dv_cd, b_dt_dv_cd);
            }
            catch
            {
            }
            // Column names are lowercased and the table is named "kgia" before it is serialized
            // into bang_kga.
            Cthuvien.bang.P_TENCOL_LOW(ref dv_cd);
            dv_cd.TableName = "kgia";
            string bang_kga = Cthuvien.bang.bang_xml(dv_cd);
            // The so_kien table is built the same way from Cthuvien.se.b_dt_sk, with the same
            // fallback to one empty column and row. P_BO_HANG is called with "so_id" and an empty
            // string.
            DataTable sknew = new DataTable();
            try
            {
                sknew = Cthuvien.se.b_dt_sk.Copy();

            }
            catch
            {
                sknew.Columns.Add();
                sknew.Rows.Add();
            }
            try
            {
                
                Cthuvien.bang.P_BO_HANG(ref sknew, "so_id", "");
            }
            catch
            { }
            Cthuvien.bang.P_TENCOL_LOW(ref sknew);
            sknew.TableName = "so_kien";
            string bang_sk = Cthuvien.bang.bang_xml(sknew);
            string gt_max = "";
            try
            {
                gt_max = b_dt1.Rows[0]["nsd"].ToString().Trim();
            }
            catch
            {

            }
            // The table is named "bp" and ma_tke is added. The four extra columns added here are
            // removed again at the second P_BO_COT below, together with knoi.
            b_dt1.TableName = "bp";
            b_dt1.Columns.Add("ma_tke", typeof(string));
            Cthuvien.bang.P_THEM_COL(ref b_dt1, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
            // knoi_tn stays "" when the knoi combo has no selected value.
            string knoi_tn = "";
            try
            {
                knoi_tn = knoi.SelectedValue.ToString();
            }
            catch
            {
            }
            // b_cuoc_qt_vnd is "C" for the listed ma_dvi codes and "K" for all others. It decides
            // when tinh is taken from ma_tinh below.
            if (qh.ma_dvi != "680" & qh.ma_dvi != "681" & qh.ma_dvi != "682" & qh.ma_dvi != "683" & qh.ma_dvi != "684" &
                qh.ma_dvi != "685" & qh.ma_dvi != "686" & qh.ma_dvi != "687" & qh.ma_dvi != "688" & qh.ma_dvi != "689" &
                qh.ma_dvi != "690" & qh.ma_dvi != "691" & qh.ma_dvi != "270" & qh.ma_dvi != "490" & qh.ma_dvi != "320" & qh.ma_dvi != "550" & qh.ma_dvi != "940" & qh.ma_dvi != "941" & qh.ma_dvi != "410"
                )
                 b_cuoc_qt_vnd = "K";
            else
            {
                b_cuoc_qt_vnd = "C";

            }
            for (int i = 0; i < b_dt1.Rows.Count; i++)
            {
                
                
            
                // tinh is set from ma_tinh when the currency is VND with "K", or when tn_qt is
                // "TN" with "C". ma_tinh is dropped right after, so this copy is its only use in
                // the output.
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd=="K")
                {
                    b_dt1.Rows[i]["tinh"] = b_dt1.Rows[i]["ma_tinh"].ToString();
                }
                
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd=="C")
                {
                    b_dt1.Rows[i]["tinh"] = b_dt1.Rows[i]["ma_tinh"].ToString();
                }
                b_dt1.Rows[i]["ma_tke"] = "0";
            }
            Cthuvien.bang.P_DOI_VTRI(ref b_dt1, "kluong", "vung_sau");
            Cthuvien.bang.P_BO_COT(ref b_dt1, new string[] { "ma_tinh"});
            Cthuvien.bang.P_BO_COT(ref b_dt1, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv","knoi" });

            // The empty check comes after the reshaping, so a batch with no rows still builds the
            // side tables before it stops.
            if (b_dt1.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }

            // The procedure call is reached only when kq is set to 1.
            int kq = 0;
            if (mthuc == "D")
            {
                try
                {

                    // An exception inside ktra_th_bp is shown and leaves kq at 0, so the save
                    // stops.
                    kq = ktra_th_bp(ref b_dt1);
                }
                catch (Exception es)
                {
                    MessageBox.Show("Lỗi:" + es.Message);
                }
                // Empty or "0" bang_cuoc cells receive the chosen rate table only after
                // validation, so ktra_th_bp checked the original value.
                for (int i= 0; i < b_dt1.Rows.Count; i++)
                {
                    if (b_dt1.Rows[i]["bang_cuoc"].ToString() == "" || b_dt1.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        b_dt1.Rows[i]["bang_cuoc"] =bang_cuoc;
                    }
                }
            }
            else if (mthuc == "T")
            {
                // "T" mode skips validation: every empty cell becomes "0", and ma_dvi and
                // bang_cuoc are overwritten on every row.
                kq = 1;
                for (int hang = 0; hang < b_dt1.Rows.Count; hang++)
                {
                    for (int c = 0; c < b_dt1.Columns.Count; c++)
                    {
                        if (b_dt1.Rows[hang][c].ToString() == "") b_dt1.Rows[hang][c] = "0";
                    }
                    b_dt1.Rows[hang]["ma_dvi"] = qh.ma_dvi;
                    b_dt1.Rows[hang]["bang_cuoc"] = bang_cuoc;
                }
            }
            if (kq == 0) return;
            string ntsd = "K";
            // ntsd is "C" only when chk_ngay is both checked and visible.
            if (chk_ngay.Checked & chk_ngay.Visible) ntsd = "C";

            string ofile = Cthuvien.bang.bang_xml(b_dt1);
            // The XML character reference for the control character U+001F is removed from the
            // serialized rows.
            ofile = ofile.Replace("&#x1F;", "");
            int ngaya = 0;
            // A date containing "/" goes to CNG_SO using its first 10 characters. Otherwise the
            // text is read as ddMMyyyy and rebuilt into a yyyyMMdd integer from positions 4-7, 2-3
            // and 0-1.
            if (ngay_nh.Text.Contains("/")) ngaya = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                ngaya = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            // A tui_so that does not parse leaves tuis at 0.
            int tuis = 0;
            try
            {
                tuis = int.Parse(tui_so.Text);
            }
            catch
            {
            }
            string mant = ma_nt.Text;
            string smau = "0";
           
            // smau is "1" only when an existing b_so_id_sdbs is being amended.
            if (b_so_id_sdbs != "0") smau = "1";
            
            // The four argument arrays differ only in whether bang_sk and ntsd are included. Each
            // procedure below receives the array that matches its parameter list.
            object[] oV = new object[] { ofile, bang_kga, ngaya, ten_ctu.Text, b_so_id_ctu, tuis, mant, mthuc, smau, knoi_tn, gio_nh.Text};

            object[] oV1 = new object[] { ofile, bang_kga,bang_sk, ngaya, ten_ctu.Text, b_so_id_ctu, tuis, mant, mthuc, smau, knoi_tn, gio_nh.Text};

            object[] oV2 = new object[] { ofile, bang_kga, ngaya, ten_ctu.Text, b_so_id_ctu, tuis, mant, mthuc, smau, knoi_tn, gio_nh.Text, ntsd };

            object[] oV3 = new object[] { ofile, bang_kga, bang_sk, ngaya, ten_ctu.Text, b_so_id_ctu, tuis, mant, mthuc, smau, knoi_tn, gio_nh.Text, ntsd };

            try
            {
               // The procedure is chosen by ma_dvi: oV3 for 210, oV1 for the listed "SK" units, oV
               // for 150, oV2 for 330 and for 640-642, and oV for all others.
               if(qh.ma_dvi=="210") Cthuvien.dbsql.P_GOIHAM(oV3,"CPN_GD_BP_LUU_210_1");
                else if (qh.ma_dvi == "540" || qh.ma_dvi == "682" || qh.ma_dvi=="450" || qh.ma_dvi == "631" || qh.ma_dvi == "620")
                {
                Cthuvien.dbsql.P_GOIHAM(oV1, "CPN_GD_BP_LUU_SK");
                }
                  else if (qh.ma_dvi == "150") Cthuvien.dbsql.P_GOIHAM(oV, "CPN_GD_BP_LUU_150");
                    else if (qh.ma_dvi == "330") Cthuvien.dbsql.P_GOIHAM(oV2, "CPN_GD_BP_LUU_330");
                    else if (qh.ma_dvi == "640" || qh.ma_dvi == "641" || qh.ma_dvi == "642") Cthuvien.dbsql.P_GOIHAM(oV2, "CPN_GD_BP_LUU_640");
                else Cthuvien.dbsql.P_GOIHAM(oV, "CPN_GD_BP_LUU");
                // After a successful call the grid is cleared, b_dt_sk is set to null, the list is
                // reloaded, b_so_id_ctu is reset to "0", and focus moves to button5. On an
                // exception only a message is shown and all of this state is kept.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                Cthuvien.se.b_dt_sk = null;
                P_LKE();
                b_so_id_ctu = "0";
                button5.Focus();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }
        private void gr_ctu_Click(object sender, System.EventArgs e)
        {
            // Calls CHUYEN_HANG with "0" for both arguments.
            CHUYEN_HANG("0", "0");
        }
    }
}
