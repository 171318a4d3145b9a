/*
 * Validates and saves a batch of shipment rows entered in the gr_lke grid. button2_Click builds a
 * DataTable from the grid, normalizes weights, district and region fields, and picks a rate table
 * code. It also serializes the rows, the surcharge table and the parcel-count table to XML. In
 * normal mode it runs ktra_th_bp, which stops at the first bad cell and also writes some columns
 * in place; in on-hold mode it only zero-fills. The save goes to one of six stored procedures
 * chosen by the session unit code, each with its own argument list. A successful save sets
 * se.b_dt_sk to null, resets b_so_id_ctu and reloads the list through P_LKE.
 */
using System;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinDataSource;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Cthuvien;
using Infragistics.Win.UltraWinGrid.ExcelExport;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : Cthuvien.fnhap
    {

        /// <summary>
        /// Returns 1 when every row of b_dt passes and 0 at the first failure, after showing a
        /// message and usually activating the offending grid cell. Exceptions are left to the
        /// caller. Row n of b_dt is matched to gr_lke.Rows[n], so the table must keep the grid's
        /// row order. The table is also changed in place: ma_dvi and ma_dvi_htai are overwritten
        /// and empty cells become "0", even when validation later fails.
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt) // kiem tra thong tin bc
        {
            se.se_nsd f_se = se.Fse_KTRA();
            string ma_dvi = f_se.ma_dvi;
            // The ma_kh and payer checks below scan se.b_dt_ma_kh, so CHUAN_BI_SO_LIEU_SESSION is
            // called first whenever that table has no rows.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }

            for (int n = 0; n < b_dt.Rows.Count; n++)
            {
                for (int c = 0; c < b_dt.Columns.Count; c++)
                {
                    // Each cell is checked by its column name; columns with no case below only get
                    // the empty-to-"0" fill and the totals check.
                    string t_ten_col= b_dt.Columns[c].ColumnName.ToString();
                    string t_val = b_dt.Rows[n][c].ToString();
                    // OK starts as "C" (pass); only the ma_kh case uses it, setting "K" until a
                    // matching code is found.
                    string OK = "C";
                    switch (t_ten_col)
                    {
                        case "ma_kh":
                            // check ma khach hang
                            OK = "K";
                            for (int n1 = 0; n1 < se.b_dt_ma_kh.Rows.Count; n1++)
                            {
                                // Linear scan comparing the cell value as entered with each
                                // trimmed customer code.
                                if (t_val == se.b_dt_ma_kh.Rows[n1]["ma"].ToString().Trim())
                                {
                                    OK = "C";
                                    break;
                                }
                            }
                            if (OK == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                this.gr_lke.Rows[n].Cells[c].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc": // bang cuoc neu doi tac khai thac
                            // A rate table of "0" is accepted only when lenh.FQL_KTRA("khai_thac")
                            // returns "C"; otherwise a delivery route must have been chosen.
                            if (t_val == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {

                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    this.gr_lke.Rows[n].Cells[c].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "kluong": // ma khoi luong the tich
                            double t_kl = chuyen.OBJ_N(t_val); // gtri the tich quy doi
                            // A weight that converts to 0 is rejected except for units 631, 160
                            // and 720, which may save rows without weight.
                            if (t_kl == 0)
                            {
                                if (f_se.ma_dvi == "631" || f_se.ma_dvi == "160" || f_se.ma_dvi=="720")
                                {
                                }else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    this.gr_lke.Rows[n].Cells[c].Activate();
                                    return 0;
                                }
                                
                            }
                            break;
                        
                        case "tinh": // ma khu vuc chuyen phat
                            string ma_tinh = chuyen.OBJ_S(t_val);
                            // Empty and "0" both count as no destination; the message identifies
                            // the row by its stt value rather than its index.
                            if (ma_tinh == "" || ma_tinh== "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: "+ this.gr_lke.Rows[n].Cells["stt"].Value.ToString());
                                this.gr_lke.Rows[n].Cells[c].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string t_qh = chuyen.OBJ_S(t_val);
                            // District must be exactly "0" or "1"; any other text, including an
                            // empty string, fails.
                            if (t_qh !="0" & t_qh !="1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + this.gr_lke.Rows[n].Cells["stt"].Value.ToString());
                                this.gr_lke.Rows[n].Cells[c].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string so_th = chuyen.OBJ_S(t_val);
                            try
                            {
                                // Only checks that stt parses as an int; the parsed value is not
                                // kept.
                                int temp_stt = int.Parse(so_th);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + this.gr_lke.Rows[n].Cells["stt"].Value.ToString());
                                this.gr_lke.Rows[n].Cells[c].Activate();
                                return 0;
                            }

                            break;                        
                        case "ma_dvi":
                            // The unit column is always set to the session unit, whatever the grid
                            // held.
                            b_dt.Rows[n][c] = ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            // The sending unit comes from the tinh_gui box for every row.
                            string ma_tinh_dt = this.tinh_gui.Text;
                            b_dt.Rows[n][c] = ma_tinh_dt;
                            break;
                        case "tong_cuoc":
                            // Reads the customer code from the grid cell rather than from b_dt;
                            // for unit 250 these five customer codes may leave tong_cuoc empty.
                            string t_ngoai = this.gr_lke.Rows[n].Cells["ma_kh"].Text;
                            if (f_se.ma_dvi == "250" && (t_ngoai == "TTHY"|| t_ngoai == "TTCM" || t_ngoai == "TTHCM" || t_ngoai == "TTBG" || t_ngoai == "TTBN"))
                            {
                                //  check ngoai giao khong co ma gtri coi nhu ok
                            }
                            else if (t_val == "" || t_val== "0")
                            {
                                // Company types 740 and 200 skip the missing-charge check. Other
                                // types fail, and the message shows the zero-based index n, so the
                                // third row is reported as 2. The cell is then put into edit mode.
                                if (b_kieu_cty == "740" ||b_kieu_cty=="200")
                                {
                                    //  khong quan tam tinh cuoc o day
                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + n.ToString() + " " + this.gr_lke.Rows[n].Cells["tinh"].Text);

                                    this.gr_lke.Rows[n].Cells[c].Activate();
                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                    return 0;
                                }
                            }
                            break;
                        case "ng_nhan":
                            // The payer rule depends on pt_tt in the same row. T needs a known
                            // staff code, and P needs a payer code with a K or D prefix. C needs a
                            // known staff code only for unit 640 and only when filled. Any other
                            // pt_tt passes.
                            string pt_tt = b_dt.Rows[n]["pt_tt"].ToString();
                            if (pt_tt == "T")
                            {
                                if (t_val == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    this.gr_lke.Rows[n].Cells[c].Activate();
                                    return 0;
                                }
                                // Staff codes are matched upper-cased against se.b_dt_cbo; a
                                // negative index is treated as not found.
                                int temp_c = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", t_val.ToUpper());
                                if (temp_c < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else if(pt_tt == "P")
                            {
                                // Company types 740 and 200 skip the P payer check entirely.
                                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                {
                                }
                                else
                                {
                            
                                    // The first character picks the table and the rest is the
                                    // code: "K123" looks up 123 among customers, while "D123"
                                    // looks up 123 among units and then among customers. An empty
                                    // or "0" value fails.
                                    if (t_val != "" & t_val !="0")
                                    {
                                        string ma_ng = t_val;
                                        string ma_dt = ma_ng.Substring(0, 1);
                                        string ma_dt1 = ma_ng.Substring(1);
                                        if (ma_dt == "K")
                                        {
                                            int t_tim2 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_dt1);
                                            if (t_tim2 < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else if (ma_dt == "D")
                                        {
                                            int t_tim2 = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma_dt1);
                                            if (t_tim2 < 0)
                                            {
                                                t_tim2 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_dt1);
                                                if (t_tim2 < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                    return 0;
                                                }
                                            }

                                        }

                                        else
                                        {
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + this.gr_lke.Rows[n].Cells["stt"].Value.ToString());
                                            return 0;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                        return 0;
                                    }
                                }
                            }else if (pt_tt.ToUpper()=="C")
                            {
                                // Only unit 640 checks the staff code here, and an empty or "0"
                                // value is allowed.
                                if ((t_val.Trim() != ""& t_val.Trim() != "0") && f_se.ma_dvi=="640")
                                {
                                    string ma_ng = t_val;
                                    int temp_c = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ma_ng.ToUpper());
                                    if (temp_c < 0)
                                    {
                                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                        this.gr_lke.Rows[n].Cells[c].Activate();
                                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "ng_phat":
                            if (f_se.ma_dvi == "200")
                            {
                            }
                            break;
                        case "ma_tinh":
                            
                            string ma_tinh22 = b_dt.Rows[n]["ma_tinh"].ToString();
                            if (ma_tinh22.Length == 3)
                            {

                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;

                            }

                            break;
                    }
                    // Blank cells are written back as "0" after their check, so later columns and
                    // the saved XML see "0" instead of empty text.
                    if (b_dt.Rows[n][c].ToString() == "" || b_dt.Rows[n][c] == null)
                    {
                        b_dt.Rows[n][c] = "0";
                    }
                    // kiem tra myt so logic
                    
                    
                    double t_tong_c = chuyen.OBJ_N(b_dt.Rows[n]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[n]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[n]["p_phi"]);
                    // Main charge, supplementary charge and fee must sum to tong_cuoc within 1
                    // unit. For example, 10000 + 2000 + 500 = 12500 passes against 12500.5 but
                    // fails against 12502. Unit 631 is exempt. This block sits inside the column
                    // loop, so it runs after each column of the row.
                    t_tong_c = Math.Round(t_tong_c, 4);
                    if (Math.Abs(t_tong_c -chuyen.OBJ_N(b_dt.Rows[n]["tong_cuoc"]))> 1)
                    {
                        if (f_se.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[n]["so_hieu"].ToString());
                            this.gr_lke.Rows[n].Activate();
                            return 0;
                        }
                        
                    }
                    // Adds VAT to get the expected revenue: with charges of 12500 and VAT of 1250,
                    // dthu must lie within 1 of 13750. This is checked only when the currency box
                    // reads VND and the unit is not 610, 590, 591 or 631.
                    double temp_tt = t_tong_c + chuyen.OBJ_N(b_dt.Rows[n]["vat"]);

                    if (f_se.ma_dvi == "610" || f_se.ma_dvi == "590" || f_se.ma_dvi == "591" || f_se.ma_dvi == "631")
                    {
                        
                    }else
                    {
                        if ((Math.Abs(temp_tt - chuyen.OBJ_N(b_dt.Rows[n]["dthu"]))) > 1 & this.ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[n]["so_hieu"].ToString());
                            this.gr_lke.Rows[n].Activate();
                            return 0;
                        }
                    }
                    // For VND, the converted revenue dthu_qd must also equal dthu within 1; unit
                    // 631 is exempt.
                    if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[n]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[n]["dthu"]))>1 &  this.ma_nt.Text=="VND")
                    {
                        if (f_se.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[n]["so_hieu"].ToString());
                            this.gr_lke.Rows[n].Activate();
                            return 0;
                        }
                        
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Save button handler. The order matters: the grid table is built and normalized, the rate
        /// table code is chosen, and the surcharge and parcel XML are built. Columns are then
        /// reshaped, and validation (mode D) or zero-fill (mode T) runs before any procedure is
        /// called. Every early return leaves the grid exactly as entered.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // b_file_bstt=1 la bstt
            if (b_file_bstt == 1)
            {
                // Supplementary-info mode has its own save button, so this handler refuses to
                // save.
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }

                if (b_so_id_sdbs != "0" && this.trang_thai.Text != "Treo" )
                {

                    if (this.gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                    {  // ban sua bill

                    }

                }
                // An edit ID shorter than 20 characters is treated as no edit and becomes "0", so
                // sua_bp stays "0" below.
                if (b_so_id_sdbs.Length < 20)
                {
                    b_so_id_sdbs = "0";
                }
                se.se_nsd f_se = se.Fse_KTRA();

                // D is the normal save with full validation. T (status text "Treo") saves on hold,
                // skipping ktra_th_bp and forcing the unit and rate table on every row.
                string Temp_Mode = "D";
                if (this.trang_thai.Text == "Treo") Temp_Mode = "T";
                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    MessageBox.Show("Nhập tên chứng từ");
                    this.ten_ctu.Focus();
                    return;
                }

                // All later normalization and validation work on this table built from gr_lke by
                // grid2.Fdt_GRID_BANG.
                DataTable Temp_dt2 = grid2.Fdt_GRID_BANG(gr_lke);
                if (f_se.ma_dvi == "190")
                {
                    // For unit 190 each customer code is replaced by the result of P_HOI_MA_kh;
                    // col counts rows here.
                    for (int col = 0; col < Temp_dt2.Rows.Count; col++)
                    {
                        Temp_dt2.Rows[col]["ma_kh"] = P_HOI_MA_kh(Temp_dt2.Rows[col]["ma_kh"].ToString());
                    }

                }
                for (int n = 0; n < Temp_dt2.Rows.Count; n++)
                {
                    // Strips thousands commas, then decimal zero runs from longest to shortest.
                    // The order matters: "5.000" loses ".000" whole at the fourth step and becomes
                    // "5", while removing ".0" first would leave "500".
                    Temp_dt2.Rows[n]["kluong_qd"] = Temp_dt2.Rows[n]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                    Temp_dt2.Rows[n]["kluong_qd"] = Temp_dt2.Rows[n]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                    Temp_dt2.Rows[n]["kluong_qd"] = Temp_dt2.Rows[n]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                    Temp_dt2.Rows[n]["kluong_qd"] = Temp_dt2.Rows[n]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                    Temp_dt2.Rows[n]["kluong_qd"] = Temp_dt2.Rows[n]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                    Temp_dt2.Rows[n]["kluong_qd"] = Temp_dt2.Rows[n]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                    // The same stripping is applied to the actual weight.
                    Temp_dt2.Rows[n]["kluong"] = Temp_dt2.Rows[n]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                    Temp_dt2.Rows[n]["kluong"] = Temp_dt2.Rows[n]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                    Temp_dt2.Rows[n]["kluong"] = Temp_dt2.Rows[n]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                    Temp_dt2.Rows[n]["kluong"] = Temp_dt2.Rows[n]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                    Temp_dt2.Rows[n]["kluong"] = Temp_dt2.Rows[n]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                    Temp_dt2.Rows[n]["kluong"] = Temp_dt2.Rows[n]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                    // A weight or district left empty by the stripping or by the grid is sent as
                    // "0".
                    if (Temp_dt2.Rows[n]["kluong_qd"].ToString() == "")
                    {
                        Temp_dt2.Rows[n]["kluong_qd"] = "0";

                    }
                    if (Temp_dt2.Rows[n]["huyen"].ToString() == "")
                    {
                        Temp_dt2.Rows[n]["huyen"] = "0";
                    }
                    // Set here for every row; ktra_th_bp writes the same value again.
                    Temp_dt2.Rows[n]["ma_dvi_htai"] = tinh_gui.Text;
                    // Rejects three- or four-character province codes, reporting a one-based row
                    // number, so the first row is reported as 1.
                    if (Temp_dt2.Rows[n]["ma_tinh"].ToString().Length==3 || Temp_dt2.Rows[n]["ma_tinh"].ToString().Length==4)
                    {
                        MessageBox.Show("loi:sai ma tinh dòng " + (n+1).ToString() +":loi");
                        return;
                    }
                    // Removes spaces from vung_sau before it is serialized.
                    Temp_dt2.Rows[n]["vung_sau"] = Temp_dt2.Rows[n]["vung_sau"].ToString().Replace(" ", "").Replace(" ", ""); 
                    
                }
                if (chk_bill_td.Checked == false)
                {
                    // bang.P_DON on so_hieu runs only when chk_bill_td is unchecked.
                    bang.P_DON(ref Temp_dt2, "so_hieu");
                }

                string temp_bc = "";
                // Errors in this block are ignored. If ma_bcuoc has no selection,
                // SelectedValue.ToString() throws and temp_bc stays empty, to be filled by the
                // defaults below. A return inside the block still ends the handler.
                try
                {
                    // The rate table is taken from ma_bcuoc only when khai_thac is not "C".
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        temp_bc = this.ma_bcuoc.SelectedValue.ToString();
                        if (Temp_Mode == "D")
                        {
                            bang.P_DON(ref Temp_dt2, "bang_cuoc");
                        }
                        // For a new normal save, every row's bang_cuoc must equal the selected
                        // rate table, and the first mismatch activates that row's so_hieu cell and
                        // stops. A bad stt only shows a message and the loop goes on.
                        if (Temp_Mode == "D" &b_so_id_sdbs=="0")
                        {
                            for (int n = 0; n < Temp_dt2.Rows.Count; n++)
                            {
                                if (Temp_dt2.Rows[n]["bang_cuoc"].ToString() != temp_bc)
                                {
                                    MessageBox.Show("Bill " + Temp_dt2.Rows[n]["so_hieu"].ToString() + " khác đối tác");

                                    this.gr_lke.Rows[n].Cells["so_hieu"].Activate();
                                    return;
                                }
                                try
                                {
                                    int temp_stt= int.Parse(Temp_dt2.Rows[n]["stt"].ToString());
                                }
                                catch 
                                {
                                    MessageBox.Show("Bill " + Temp_dt2.Rows[n]["so_hieu"].ToString() + " Stt không hợp lệ");
                                }
                            }
                        }


                    }
                }
                catch
                {
                }
                // Fallback rate table codes, used only when none was chosen: TUPHAT for company
                // types 740, 200 and 650, then VIPTP for unit 530 and ASEAN for unit 630.
                if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650")
                {
                    if (temp_bc == "" || temp_bc == "0") temp_bc = "TUPHAT"; 
                    
                }
                if (f_se.ma_dvi == "530")
                {
                    if (temp_bc == "" || temp_bc == "0") temp_bc = "VIPTP";
                }
                if (f_se.ma_dvi == "630")
                {
                    if (temp_bc == "" || temp_bc == "0") temp_bc = "ASEAN";
                }
                /// dv cong them vao phía sau
                DataTable dt_kg = new DataTable();
                try
                {
                 
                    // If copying se.dv_gt throws, an empty one-column, one-row table is used
                    // instead, so the XML can still be built.
                    dt_kg = se.dv_gt.Copy();
                }
                catch
                {
                    dt_kg.Columns.Add();
                    dt_kg.Rows.Add();
                }
                try
                {
                    // Rows of b_dt_dv_cd, when there are any, are appended through
                    // bang.P_THEM_HANG; failures are ignored.
                    if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dt_kg, b_dt_dv_cd);
                }
                catch
                {
                }
                bang.P_TENCOL_LOW(ref dt_kg);
                // Each table is named (kgia, so_kien, bp) before bang.bang_xml serializes it.
                dt_kg.TableName = "kgia";
                string xml_kgia = bang.bang_xml(dt_kg);
                DataTable dt_so_kien = new DataTable();
                try
                {
                    // Parcel counts come from se.b_dt_sk. A successful save sets it to null, so
                    // the next save falls to the empty one-cell table unless se.b_dt_sk is filled
                    // again.
                    dt_so_kien = se.b_dt_sk.Copy();
                }
                catch
                {
                    dt_so_kien.Columns.Add();
                    dt_so_kien.Rows.Add();
                }
                try
                {
                    // bang.P_BO_HANG is called with so_id and an empty value; errors are ignored.
                    bang.P_BO_HANG(ref dt_so_kien, "so_id", "");
                }
                catch
                {
                }
              

                bang.P_TENCOL_LOW(ref dt_so_kien);
                dt_so_kien.TableName = "so_kien";
                string xml_sk = bang.bang_xml(dt_so_kien);
                string nsd_dn = "";
                try
                {

                    nsd_dn = Temp_dt2.Rows[0]["nsd"].ToString().Trim();


                }
                catch
                {
                }
                Temp_dt2.TableName = "bp";
                // ma_tke is added here and set to "0" per row below; the four columns added by
                // P_THEM_COL are removed again before serialization.
                Temp_dt2.Columns.Add("ma_tke",typeof(String));
                bang.P_THEM_COL(ref Temp_dt2, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac","ma_dv" });
                string nno_td = "";
                try
                {
                    // nno_td stays empty when knoi has no selection.
                    nno_td = this.knoi.SelectedValue.ToString();
                }
                catch
                {
                }
                // check quoc te tra ve VND gia tri cuoc
                if (f_se.ma_dvi != "680" & f_se.ma_dvi != "681" & f_se.ma_dvi != "682" & f_se.ma_dvi != "683" & f_se.ma_dvi != "684" & f_se.ma_dvi != "685" & f_se.ma_dvi != "686" & f_se.ma_dvi != "687" & f_se.ma_dvi != "688" & f_se.ma_dvi != "689" & f_se.ma_dvi != "690" & f_se.ma_dvi != "691" & f_se.ma_dvi != "270" & f_se.ma_dvi != "490" & f_se.ma_dvi != "320" & f_se.ma_dvi != "550" & f_se.ma_dvi != "940" & f_se.ma_dvi != "941" & f_se.ma_dvi != "410")
                {
                    // The flag is "C" only for the units listed in the condition and "K" for all
                    // others; it decides below when tinh is replaced by ma_tinh.
                    b_cuoc_qt_vnd = "K"; // cuoc qt tra ve vnd
                }
                else
                {
                    b_cuoc_qt_vnd = "C";
                } 
                for (int n = 0; n < Temp_dt2.Rows.Count; n++)
                {
                    // For K units the destination becomes ma_tinh when the currency is VND, and
                    // for C units when tn_qt reads TN. Otherwise tinh keeps its grid value.
                    if (this.ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                    {
                        Temp_dt2.Rows[n]["tinh"] =Temp_dt2.Rows[n]["ma_tinh"].ToString();
                    }
                    if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                    {
                        Temp_dt2.Rows[n]["tinh"] = Temp_dt2.Rows[n]["ma_tinh"].ToString();
                    }

                    Temp_dt2.Rows[n]["ma_tke"] = "0";
                 

                }
                bang.P_DOI_VTRI(ref Temp_dt2, "kluong", "vung_sau");
                // ma_tinh is dropped after being copied into tinh, so ktra_th_bp and the
                // procedures never see that column.
                bang.P_BO_COT(ref Temp_dt2, new string[] { "ma_tinh" });
                bang.P_BO_COT(ref Temp_dt2, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv","knoi" });

                // An empty batch is only detected here, after all the shaping above.
                if (Temp_dt2.Rows.Count == 0)
                {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                    return;
                }
                int temp_bstt = 0;
                if (Temp_Mode == "D")
                {


                    temp_bstt = 0;
                    try
                    {
                        // A thrown exception shows its message and leaves temp_bstt at 0, so the
                        // handler returns without saving.
                        temp_bstt = ktra_th_bp(ref Temp_dt2);
                    }
                    catch(Exception EX)
                    {
                        MessageBox.Show("Lỗi:"+EX.Message);
                    }
                    // Blank or "0" rate tables get the chosen code. This also runs after a failed
                    // validation, but the return below still stops the save.
                    for (int n = 0; n < Temp_dt2.Rows.Count; n++)
                    {
                        if (Temp_dt2.Rows[n]["bang_cuoc"].ToString() == "" ||
                            Temp_dt2.Rows[n]["bang_cuoc"].ToString() == "0")
                        {
                            Temp_dt2.Rows[n]["bang_cuoc"] = temp_bc;
                        }
                    }
                }
                else if (Temp_Mode == "T")
                {
                    // On-hold saves skip ktra_th_bp: every empty cell becomes "0", ma_dvi is the
                    // session unit and bang_cuoc is overwritten on every row.
                    temp_bstt = 1;
                    for (int n = 0; n < Temp_dt2.Rows.Count; n++)
                    {
                        for (int c = 0; c < Temp_dt2.Columns.Count; c++)
                        {
                            if (Temp_dt2.Rows[n][c].ToString() == "") Temp_dt2.Rows[n][c] = "0";
                        }
                        Temp_dt2.Rows[n]["ma_dvi"] = f_se.ma_dvi;
                        Temp_dt2.Rows[n]["bang_cuoc"] = temp_bc;
                    }
                }
                // temp_bstt is 1 only after validation passed or in mode T.
                if (temp_bstt == 0) return;
                string temp_ngay_nh = "K";
                // The date flag is "C" only when chk_ngay is both checked and visible.
                if (this.chk_ngay.Checked & this.chk_ngay.Visible) temp_ngay_nh = "C";
                string xml_bp = bang.bang_xml(Temp_dt2);
                // Removes the &#x1F; character reference from the serialized rows before they are
                // sent.
                xml_bp = xml_bp.Replace("&#x1F;", "");
                int temp_ngay;
                // Text with slashes passes its first 10 characters to chuyen.CNG_SO. Otherwise
                // text laid out as ddMMyyyy is reordered into the integer yyyyMMdd.
                if (ngay_nh.Text.Contains("/")) temp_ngay = chuyen.CNG_SO(this.ngay_nh.Text.ToString().Substring(0, 10));
                else
                {
                    temp_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                int temp_tui;
                try
                {
                    // A bag number that does not parse as an int is sent as 0.
                    temp_tui = int.Parse(tui_so.Text);
                }
                catch 
                {
                    temp_tui = 0;
                }
                string temp_loaitien = this.ma_nt.Text;

                string sua_bp = "0";
                // sua_bp is "1" only when an edit ID of 20 or more characters survived the check
                // above.
                if (b_so_id_sdbs !="0") sua_bp = "1";

                // The four lists share one order: list1 and list3 insert xml_sk after xml_kgia,
                // and list2 and list3 append temp_ngay_nh. Each list is paired with a procedure
                // below, so adding or moving an entry means changing the matching call.
                object[] Temp_list0 = { xml_bp, xml_kgia, temp_ngay, this.ten_ctu.Text, b_so_id_ctu, temp_tui, temp_loaitien, Temp_Mode, sua_bp,nno_td,gio_nh.Text};
                object[] Temp_list1 = { xml_bp, xml_kgia, xml_sk, temp_ngay, this.ten_ctu.Text, b_so_id_ctu, temp_tui, temp_loaitien, Temp_Mode, sua_bp, nno_td, gio_nh.Text };
                object[] Temp_list2 = { xml_bp, xml_kgia, temp_ngay, this.ten_ctu.Text, b_so_id_ctu, temp_tui, temp_loaitien, Temp_Mode, sua_bp, nno_td, gio_nh.Text, temp_ngay_nh };
                object[] Temp_list3 = { xml_bp, xml_kgia, xml_sk, temp_ngay, this.ten_ctu.Text, b_so_id_ctu, temp_tui, temp_loaitien, Temp_Mode, sua_bp, nno_td, gio_nh.Text, temp_ngay_nh };
                try
                {
                    // The procedure is chosen by session unit. Unit 210 sends everything, and the
                    // _SK units add parcel counts. Units 330 and 640 to 642 add the date flag,
                    // while 150 and all other units use the basic list.
                    if (f_se.ma_dvi== "210")
                    {
                        dbsql.P_GOIHAM(Temp_list3, "CPN_GD_BP_LUU_210_1");
                    }
                    else if (f_se.ma_dvi == "540" || f_se.ma_dvi == "682" || f_se.ma_dvi == "450" || f_se.ma_dvi == "631"||f_se.ma_dvi=="620")
                    {
                            dbsql.P_GOIHAM(Temp_list1, "CPN_GD_BP_LUU_SK");
                        
                        
                    }else if (f_se.ma_dvi == "150")
                    {
                        
                            dbsql.P_GOIHAM(Temp_list0, "CPN_GD_BP_LUU_150");
                    }
                    else if (f_se.ma_dvi == "330")
                    {
                        
                            dbsql.P_GOIHAM(Temp_list2, "CPN_GD_BP_LUU_330");
                    }else if (f_se.ma_dvi == "640" || f_se.ma_dvi == "641" || f_se.ma_dvi == "642")
                    {
                            dbsql.P_GOIHAM(Temp_list2, "CPN_GD_BP_LUU_640");
                    }
                    else
                            dbsql.P_GOIHAM(Temp_list0, "CPN_GD_BP_LUU");

                    // Runs only when the procedure call returned without throwing. The grid is
                    // emptied and rebound, parcel counts are cleared, the list is reloaded through
                    // P_LKE and the document ID is reset to "0".
                    ultraDataSource1.Rows.Clear();
                    this.gr_lke.DataSource = ultraDataSource1;
                    se.b_dt_sk = null;
                    P_LKE();
                    b_so_id_ctu = "0";
                    button5.Focus();

                }
                catch (SqlException ex)
                {
                    // On any failure the message is shown and the grid keeps its rows so they can
                    // be corrected and saved again.
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception f)
                {
                    MessageBox.Show("loi: " + f.Message);
                }

            

        }

        /// <summary>
        /// Clicking gr_ctu calls CHUYEN_HANG with "0" for both arguments.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
    }
}
