/*
 * Checks and saves a batch of bills entered in the gr_lke grid as one document. button2_Click
 * copies the grid into a DataTable, cleans up the weight text, and chooses a rate-table code
 * (ma_bc). It builds XML strings from the session tables se.dv_gt and se.b_dt_sk and reshapes the
 * columns. For status "D" it then calls ktra_th_bp to check every cell. The data goes to a stored
 * procedure chosen by the session's unit code (ma_dvi). ktra_th_bp depends on the session lookup
 * tables in se, and on success the handler clears the grid and the se.b_dt_sk table, then reloads
 * the list through P_LKE.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.SqlClient;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        #region ktra thong tin luoi
        /// <summary>
        /// Walks every row and every column of b_dt and checks each cell according to its column
        /// name. At the first failure it shows a message, usually activates the gr_lke cell at the
        /// same row and column index, and returns 0. It returns 1 only when every row passes. It
        /// also changes b_dt in place: it overwrites ma_dvi and ma_dvi_htai and turns empty cells
        /// into "0", so the caller serialises the changed table.
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd se1 = se.Fse_KTRA();
            string ma_dvi = se1.ma_dvi;
            // The ma_kh and ng_nhan checks search se.b_dt_ma_kh, so the session lookup data is
            // loaded here whenever the customer table is still empty.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }

            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int col = 0; col < b_dt.Columns.Count; col++)
                {
                    string b_cot = b_dt.Columns[col].ColumnName;
                    // b_gtri is the cell's text. A DBNull cell gives "", which the switch cases
                    // below treat as an empty entry.
                    string b_gtri = b_dt.Rows[i][col].ToString();
                    double n_gtri;
                    string b_ktra_kh;
                    switch (b_cot)
                    {
                        case "ma_kh":
                            b_ktra_kh = "K";
                            // Linear search on the trimmed "ma" column. b_gtri itself is not
                            // trimmed, so an entry "AB " does not match a stored "AB" and is
                            // rejected.
                            for (int r1 = 0; r1 < se.b_dt_ma_kh.Rows.Count; r1++)
                            {
                                if (b_gtri == se.b_dt_ma_kh.Rows[r1]["ma"].ToString().Trim())
                                {
                                    b_ktra_kh = "C";
                                    break;
                                }
                            }
                            if (b_ktra_kh == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[col].Activate();
                                return 0;
                            }
                            break;

                        case "bang_cuoc":
                            // A rate table of "0" means none was chosen for this row. It is
                            // accepted only when lenh.FQL_KTRA("khai_thac") returns "C".
                            if (b_gtri == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[col].Activate();
                                    return 0;
                                }
                            }
                            break;

                        case "kluong":
                            // A zero weight (including an empty cell, which is still "" at this
                            // point) is rejected unless the session unit is one of the three
                            // listed codes.
                            n_gtri = chuyen.OBJ_N(b_gtri);
                            //16/04/12 bo an toan khong cho kluong=0
                            if (n_gtri == 0)
                            {
                                if (se1.ma_dvi == "631" || se1.ma_dvi == "160" || (se1.ma_dvi == "720"))
                                { }
                                else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i].Cells[col].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "tinh":
                            string ten_tinh = chuyen.OBJ_S(b_gtri);
                            // The destination province must be neither empty nor "0". The message
                            // quotes the row's stt cell so the user can find the bill.
                            if ((ten_tinh == "") || (ten_tinh == "0"))
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[col].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string ten_huyen = chuyen.OBJ_S(b_gtri);
                            // The district flag must be exactly "0" or "1". Any other text,
                            // including an empty cell, fails.
                            if ((ten_huyen != "0") & (ten_huyen != "1"))
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[col].Activate(); return 0;
                            }
                            break;
                        case "stt":
                            string b_stt = chuyen.OBJ_S(b_gtri);
                            try
                            {
                                // Parsed only to test that it is an integer. "12" passes, while
                                // "12a" or "" fail. Empty cells are turned into "0" only after
                                // their own check, so an empty stt is rejected here.
                                int stt = int.Parse(b_stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: "+ gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[col].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // Every row is stamped with the logged-in unit, whatever the grid
                            // held.
                            b_dt.Rows[i][col] = ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][col] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            // The customer code is read from the grid text for the same row. For
                            // unit "250" and the five listed customers, a missing total charge is
                            // allowed.
                            string kh_ma = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            if ((se1.ma_dvi == "250" && (kh_ma == "TTHY" || kh_ma == "TTCM" || kh_ma == "TTHCM" || kh_ma == "TTBG" || kh_ma == "TTBN"))) 
                            {

                            }
                            else if (b_gtri == "" || b_gtri == "0")
                            {
                                //khong hien thong bao hoan/tu phat 740 và 200
                                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                { }
                                else
                                {
                                    // An empty or "0" total charge is rejected unless b_kieu_cty
                                    // is "740" or "200". The grid row is committed before the
                                    // method returns.
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                    gr_lke.Rows[i].Cells[col].Activate();
                                    this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);
                                    return 0;
                                }
                            }
                            break;
                        case "ng_nhan":
                            // Which check applies to ng_nhan depends on the payment method pt_tt
                            // in the same row. "T" needs a code that exists in se.b_dt_cbo. "P"
                            // needs a prefixed payer code. Other methods are not checked.
                            string pt_tt = b_dt.Rows[i]["pt_tt"].ToString();
                            if (pt_tt == "T")
                            {
                                if (b_gtri == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[col].Activate();
                                    return 0;
                                }
                                else
                                {
                                    //kiem tra neu trong danh muc be phan
                                    int row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_gtri);
                                    if (row < 0)
                                    {
                                        // This failure returns without activating a grid cell, so
                                        // the focus stays where it was.
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                            }
                            //Sua cong ng_phat voi ng_nhan khi thu ho (P-postage)
                            else if (pt_tt == "P")
                            {
                                //bo qua kiem tra ng_nhan ng_phat
                                if (b_kieu_cty == "740" || b_kieu_cty == "200"){}
                                else{
                                // The first character picks the lookup table and the rest is the
                                // code. For example, "KAB12" splits into "K" and "AB12", and
                                // "AB12" is searched in se.b_dt_ma_kh. An empty value or "0" skips
                                // the check entirely.
                                if (b_gtri != "" & b_gtri != "0")
                                {
                                    string lhinh1 = b_gtri;
                                    // Substring(0, 1) is safe here only because b_gtri is known to
                                    // be non-empty. A lone "K" gives an empty ma2, which is then
                                    // looked up as "".
                                    string ma1 = lhinh1.Substring(0, 1);
                                    string ma2 = lhinh1.Substring(1);
                                    if (ma1 == "K")
                                    {
                                        int row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma2);
                                        if (row < 0)
                                        {
                                            MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                            return 0;
                                        }
                                    }
                                    else if (ma1 == "D")
                                    {
                                        // With prefix "D" the code is searched in the unit table
                                        // first and then in the customer table. It is rejected
                                        // only when neither table has it.
                                        int row = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma2);
                                        if (row < 0)
                                        {
                                            row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma2);
                                            if (row < 0)
                                            {
                                                MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                return 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:"+ gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                        return 0;
                                    }
                                }
                            }
                        }
                            break;
                        //07/08/2012 kiem tra ma_tinh do user nhap trên bill
                        //16/04/12 thanh ham, khong dùng truy van sql ton thoi gian
                        case "ma_tinh":
                            // Reads ma_tinh by name from the same row, so the column must exist in
                            // b_dt. A code of exactly three characters is rejected.
                            string ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                            if (ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                    }
                    //18/05/2012 Tra ve chuoi "0" voi cac gia tri trong
                    if (b_dt.Rows[i][col].ToString() == "" || b_dt.Rows[i][col] == null)
                    {
                        b_dt.Rows[i][col] = "0";
                    }
                    //Kiem tra cuoc bang cong thuc Cuoc=cuoc_chinh+cuoc_bs+p_phi
                    //27/03/2012 Round cuoc cho dung 
                    double n_cuoc_tren_dong = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    n_cuoc_tren_dong = Math.Round(n_cuoc_tren_dong, 4);
                    if (n_cuoc_tren_dong != chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]))
                    {
                        // Unit "631" skips the charge-sum check entirely.
                        if (se1.ma_dvi != "631") //CHI SUA BO KIEM TRA CUOC BAN MA TREN LUOI DANG NHAP
                        {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                        }
                    }
                    //Kiem tra cuoc sau thue
                    double n_cuoc_st_tren_dong = n_cuoc_tren_dong + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    if (se1.ma_dvi == "610" || se1.ma_dvi == "590" || se1.ma_dvi == "591" || se1.ma_dvi=="631" )
                    { }
                    else  //cac don vi khac ta kiem tra
                    {
                        //Kiem tra voi dthu=cuoc+vat
                        if ((n_cuoc_st_tren_dong != chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) && (ma_nt.Text == "VND"))
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate(); return 0;
                        }
                    }


                    //20130828: Kiem tra tien chua quy doi sau thue phai bang voi tien quy doi trong VND
                    //Neu ngoai te khac VND thi khong kiem tra
                    if ((chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) != chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) && ma_nt.Text == "VND")
                    {
                        if (se1.ma_dvi != "631") //CHI SUA BO KIEM TRA CUOC KHI SUA BILL
                        {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate(); return 0;
                        }
                    }
                }
            }
            // Reached only when every cell of every row passed the checks above.
            return 1;
        }
        #endregion

        /// <summary>
        /// Save handler. The status shown as "Treo" is sent as "T", and every other status is sent
        /// as "D". Only "D" runs the full ktra_th_bp validation. Nothing happens beyond a prompt
        /// while the document name ten_ctu is blank.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            se.se_nsd ses = se.Fse_KTRA();
            string trang_thai1 = "D";
            if (trang_thai.Text == "Treo")
                trang_thai1 = "T";

            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
            }
            else
            {
                #region LAY THONG TIN CUA LUOI VAO TABLE
                // Takes the grid contents as a DataTable. All later edits work on this table, not
                // on the grid itself.
                DataTable b_dt_t = grid2.Fdt_GRID_BANG(gr_lke);
                // For unit "190", every customer code is replaced by the value P_HOI_MA_kh returns
                // for it.
                if (ses.ma_dvi == "190")
                {
                    for (int i = 0; i < b_dt_t.Rows.Count; i++)
                    {
                        b_dt_t.Rows[i]["ma_kh"] = P_HOI_MA_kh(b_dt_t.Rows[i]["ma_kh"].ToString());
                    }
                }
                //20/05/13 cap nhat kluong=kluong_qd ma khong rang buoc voi truong ma_tke=1
                    for (int i = 0; i < b_dt_t.Rows.Count; i++)
                    {
                        // Strips thousands separators and a run of trailing zero decimals from the
                        // weight text. The longest suffix is tried first, so "1,200.000000"
                        // becomes "1200" in the first call and the later calls find nothing to
                        // replace.
                        b_dt_t.Rows[i]["kluong_qd"] = b_dt_t.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                        b_dt_t.Rows[i]["kluong_qd"] = b_dt_t.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                        b_dt_t.Rows[i]["kluong_qd"] = b_dt_t.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                        b_dt_t.Rows[i]["kluong_qd"] = b_dt_t.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");                        
                        b_dt_t.Rows[i]["kluong_qd"] = b_dt_t.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                        b_dt_t.Rows[i]["kluong_qd"] = b_dt_t.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                        b_dt_t.Rows[i]["kluong"] = b_dt_t.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                        b_dt_t.Rows[i]["kluong"] = b_dt_t.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                        b_dt_t.Rows[i]["kluong"] = b_dt_t.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                        b_dt_t.Rows[i]["kluong"] = b_dt_t.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                        b_dt_t.Rows[i]["kluong"] = b_dt_t.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                        b_dt_t.Rows[i]["kluong"] = b_dt_t.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");

                        //Cap nhat luc nhap moi sua bb
                        b_dt_t.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;

                        // A province code of 3 or 4 characters stops the whole save. The message
                        // shows the one-based row number.
                        if ((b_dt_t.Rows[i]["ma_tinh"].ToString().Length == 3) || (b_dt_t.Rows[i]["ma_tinh"].ToString().Length == 4))
                        {
                            MessageBox.Show("loi:sai ma tinh dòng " + (i+1).ToString() + ":loi");
                            return;   
                        }
                    }
                // Unless chk_bill_td is checked, the table is passed to bang.P_DON keyed on
                // so_hieu.
                if (chk_bill_td.Checked == false)
                    bang.P_DON(ref b_dt_t, "so_hieu");
                #endregion
               
                #region XAY KIEU CONG VAN
                string ma_bc = "";

                try
                {
                // ma_bc comes from the ma_bcuoc combo only when khai_thac is not "C". The whole
                // block sits inside a try with an empty catch, so an error here, such as no
                // selected value, leaves ma_bc as "" and the save continues.
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    ma_bc = ma_bcuoc.SelectedValue.ToString();
                    if (trang_thai1 == "D")
                        bang.P_DON(ref b_dt_t, "bang_cuoc");
                    //12/06/12 khong cho hoan_sua nhieu bu cuc
                    if (trang_thai1 == "D" & b_so_id_sdbs == "0")
                    {
                        // For a "D" document with b_so_id_sdbs "0", every row's bang_cuoc must
                        // equal the chosen ma_bc, and the first mismatch ends the handler. A bad
                        // stt only shows a warning; it does not stop the loop.
                        for (int i = 0; i < b_dt_t.Rows.Count; i++)
                            if (b_dt_t.Rows[i]["bang_cuoc"].ToString() != ma_bc)
                            {
                                MessageBox.Show("Bill " + b_dt_t.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                this.gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                return;
                            }
                            else
                            {
                                try
                                {
                                    int so_thu_tu = int.Parse(b_dt_t.Rows[i]["stt"].ToString());
                                }
                                catch
                                {
                                    MessageBox.Show("Bill " + b_dt_t.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                                }
                            }
                    }
                }
                }
                catch { }
             
                // When no rate table was chosen, or it is "0", a fixed default code is used
                // depending on b_kieu_cty or the session unit. A later match overrides an earlier
                // one.
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {
                    if (ma_bc == "" || ma_bc == "0") ma_bc = "TUPHAT";
                }
                if (ses.ma_dvi == "530")
                {
                    if (ma_bc == "" || ma_bc == "0") ma_bc = "VIPTP";
                }
                if (ses.ma_dvi == "630")
                {
                    if (ma_bc == "" || ma_bc == "0") ma_bc = "ASEAN";
                }

                //-------------------------------------------
                //2012/07/09 Them dau gia tri dao dich van
                DataTable b_dt_gt = new DataTable();
                try
                {
                    // Copy() on a missing session table throws. In that case the fallback is a
                    // table with one blank column and one blank row, so bang_xml still has
                    // something to serialise.
                    b_dt_gt = se.dv_gt.Copy();
                }
                catch
                {
                    b_dt_gt.Columns.Add();
                    b_dt_gt.Rows.Add();
                }
                //11/08/2012 Bo sung them dich vu cong don
                try
                {
                    // Rows from b_dt_dv_cd are appended to the price table when it has any. Errors
                    // in this step are ignored.
                    if (b_dt_dv_cd.Rows.Count > 0)
                        bang.P_THEM_HANG(ref b_dt_gt, b_dt_dv_cd);
                }
                catch { }
                bang.P_TENCOL_LOW(ref b_dt_gt);
                // The table name is set before bang.bang_xml turns the table into the kgia string
                // passed to the stored procedure.
                b_dt_gt.TableName = "kgia";                

                string kgia = bang.bang_xml(b_dt_gt);

                DataTable b_dt_sk = new DataTable();
                try
                {
                    // Same fallback as the price table above, applied to se.b_dt_sk.
                    b_dt_sk = se.b_dt_sk.Copy();
                }
                catch
                {
                    b_dt_sk.Columns.Add();
                    b_dt_sk.Rows.Add();
                }
                try
                {
                    // The table goes to bang.P_BO_HANG with column so_id and value "". Any error
                    // is ignored.
                    bang.P_BO_HANG(ref b_dt_sk, "so_id", "");
                }
                catch { }
                bang.P_TENCOL_LOW(ref b_dt_sk);
                b_dt_sk.TableName = "so_kien";
              
                string p_sk = bang.bang_xml(b_dt_sk);

                // Names the bill table "bp" and adds ma_tke. Four extra columns are added here and
                // are removed again before serialising.
                b_dt_t.TableName = "bp";
                //17/05/2012 Them mac dinh va bo so tke
                b_dt_t.Columns.Add("ma_tke", typeof(string));
                bang.P_THEM_COL(ref b_dt_t, new String[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
                #endregion
                //'-------------------------------------------

                string knoi1 = "";
                try
                {
                    // knoi1 stays "" when the knoi combo has no selected value.
                    knoi1 = knoi.SelectedValue.ToString();
                }
                catch
                {
                }

                // For units outside this list, b_cuoc_qt_vnd is forced to "K". For listed units
                // the field keeps its current value.
                if (ses.ma_dvi != "680" & ses.ma_dvi != "681" & ses.ma_dvi != "682" & ses.ma_dvi != "683" & ses.ma_dvi != "684" & ses.ma_dvi != "685" &
                    ses.ma_dvi != "686" & ses.ma_dvi != "687" & ses.ma_dvi != "688" & ses.ma_dvi != "689" & ses.ma_dvi != "690" & ses.ma_dvi != "691"
                    & ses.ma_dvi != "270" & ses.ma_dvi != "490" & ses.ma_dvi != "320" & ses.ma_dvi != "550") b_cuoc_qt_vnd = "K";
                for (int i = 0; i < b_dt_t.Rows.Count; i++)
                {
                    #region Sua:voi cac don vi cuoc quoc te 18/05/2012
                    // tinh is overwritten with ma_tinh for VND documents when the flag is "K", or
                    // for tn_qt "TN" documents when the flag is "C". In every other case tinh
                    // keeps its grid value.
                    if ((ma_nt.Text == "VND") & (b_cuoc_qt_vnd == "K"))
                    {
                        b_dt_t.Rows[i]["tinh"] = b_dt_t.Rows[i]["ma_tinh"].ToString();
                    }
                    if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                    {
                        b_dt_t.Rows[i]["tinh"] = b_dt_t.Rows[i]["ma_tinh"].ToString();
                    }
                    #endregion

                    // Every row is given ma_tke "0".
                    b_dt_t.Rows[i]["ma_tke"] = "0";
                }
                // The table goes to bang.P_DOI_VTRI with kluong and vung_sau before columns are
                // dropped, so the resulting column layout is what reaches ktra_th_bp and the XML.
                bang.P_DOI_VTRI(ref b_dt_t, "kluong", "vung_sau");

                // ma_tinh and the added columns are dropped, so they do not appear in the
                // serialised ctu.
                bang.P_BO_COT(ref b_dt_t, new String[] {"ma_tinh"});    
                bang.P_BO_COT(ref b_dt_t, new String[] {"kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi"});    //Vi khong co dich vu go

                // With no rows left, nothing is saved.
                if (b_dt_t.Rows.Count == 0)
                {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                }  
             else
                {
                    #region ktra
                    int bko = 0;
                   
                    if (trang_thai1 == "D")
                    {

                        try
                        {
                            // If validation throws, the exception is shown and bko stays 0, so the
                            // save stops a few lines below.
                            bko = ktra_th_bp(ref b_dt_t);
                        }
                        catch (Exception vvv)
                        {
                          
                            MessageBox.Show("Lỗi:" + vvv.Message);
                        }
                        // After validation, any blank or "0" rate table on a row is filled with
                        // the document-level ma_bc.
                        for (int i = 0; i < b_dt_t.Rows.Count; i++)
                        {
                            if ((b_dt_t.Rows[i]["bang_cuoc"].ToString() == "") ||
                                (b_dt_t.Rows[i]["bang_cuoc"].ToString() == "0"))
                            {
                                b_dt_t.Rows[i]["bang_cuoc"] = ma_bc;
                            }
                        }
                    }
                    else if (trang_thai1 == "T")
                    {
                        // A held ("T") document skips validation. Blanks become "0", and every row
                        // gets the session unit and ma_bc, overwriting any rate table already set
                        // on the row.
                        bko = 1;
                        
                        for (int i = 0; i < b_dt_t.Rows.Count; i++)
                        {
                            for (int j = 0; j < b_dt_t.Columns.Count; j++)
                            {
                                if (b_dt_t.Rows[i][j].ToString() == "")
                                    b_dt_t.Rows[i][j] = "0";
                            }
                            b_dt_t.Rows[i]["ma_dvi"] = ses.ma_dvi;
                            b_dt_t.Rows[i]["bang_cuoc"] = ma_bc;
                        }
                    }
                    // Stops the save here when validation failed or threw.
                    if (bko == 0) return; //ket thuc khi co lỗi qua antoan
                    #endregion

                    #region LAY BIEN THAM SO
                    //Hóa đơn số
                    string ktra_hd = "K";
                    // Sent as ktra_hd "C" only when chk_ngay is both checked and visible. Only two
                    // of the stored procedure calls receive it.
                    if (chk_ngay.Checked & chk_ngay.Visible) ktra_hd = "C";
                 
                    string ctu = bang.bang_xml(b_dt_t);
                    // Removes the XML character reference for U+001F from the serialised text.
                    ctu = ctu.Replace("&#x1F;", ""); //bo dau ve
              
                    //11/08/12 Xet ngay vao
                    int ngay = 0;
                    // A date with "/" goes to chuyen.CNG_SO using its first 10 characters.
                    // Otherwise the text is read as ddMMyyyy and rearranged into a yyyyMMdd
                    // integer: characters 4–7, then 2–3, then 0–1.
                    if (ngay_nh.Text.Contains("/"))
                        ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                    else
                        ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));

                    //15/08/2012 Cho tui so co the de trong: n_ttuc
                    int n_ttuc1 = 0;
                    try
                    {
                        // An empty or non-numeric tui_so leaves n_ttuc1 at 0.
                        n_ttuc1 = int.Parse(tui_so.Text);
                    }
                    catch
                    {
                    }
                    String ma_nt1 = ma_nt.Text;

                    //Luu chung tu tac nghiep
                    string n_cd = "0";
                    //Hoan doan bo sung o day
                    string b_gio = DateTime.Now.ToString("HH:mm");
                    // n_cd is "1" when b_so_id_sdbs is set. b_gio, the current clock time, is used
                    // only by p_s1; the other argument arrays use gio_nh.Text.
                    if (b_so_id_sdbs != "0")
                        n_cd = "1";
                    //chuoi
                    object[] p_s1 = 
                    new object[] {
                                    ctu,//1
                                    kgia,//2
                                    ngay,//3                                    
                                    ten_ctu.Text,//4
                                    this.b_so_id_ctu,//5
                                    n_ttuc1,//6
                                    ma_nt1,//7
                                    trang_thai1,//8
                                    n_cd,//9
                                    knoi1,//10
                                    b_gio
                    };
                    //chuoi
                    object[] p_s_sk = 
                    new object[] {
                                    ctu,//1
                                    kgia,//2
                                    p_sk,//3                                    
                                    ngay,//4
                                    ten_ctu.Text,//5
                                    this.b_so_id_ctu,//6
                                    n_ttuc1,//7
                                    ma_nt1,//8
                                    trang_thai1,//9
                                    n_cd,//10
                                    knoi1,//11
                                    gio_nh.Text
                    };
                    // The four arrays carry the same values in different orders and counts. The
                    // "sk" arrays insert p_sk as the third argument, and p_s2 and p_s_sk1 add
                    // ktra_hd at the end. Each array's order must match the parameters of the
                    // stored procedure it is passed to.
                    object[] p_s2 = 
                    new object[] {
                                    ctu,//1
                                    kgia,//2
                                    ngay,//3                                    
                                    ten_ctu.Text,//4
                                    this.b_so_id_ctu,//5
                                    n_ttuc1,//6
                                    ma_nt1,//7
                                    trang_thai1,//8
                                    n_cd,//9
                                    knoi1,//10
                                    gio_nh.Text,
                                    ktra_hd
                    };
                    //chuoi
                    object[] p_s_sk1 = 
                    new object[] {
                                    ctu,//1
                                    kgia,//2
                                    p_sk,//3                                    
                                    ngay,//4
                                    ten_ctu.Text,//5
                                    this.b_so_id_ctu,//6
                                    n_ttuc1,//7
                                    ma_nt1,//8
                                    trang_thai1,//9
                                    n_cd,//10
                                    knoi1,//11
                                    gio_nh.Text,
                                    ktra_hd
                    };
                    #endregion

               
                    try
                    {

                        // The procedure and its argument array are chosen by session unit. "210"
                        // uses p_s_sk1. The five listed units use p_s_sk. "150" and every other
                        // unit use p_s1, with different procedure names. "330" uses p_s2.
                        if (ses.ma_dvi =="210"){
                            dbsql.P_GOIHAM(p_s_sk1, "CPN_GD_BP_LUU_210_1");
                            }
                        
                        else if (ses.ma_dvi == "540" || ses.ma_dvi == "682" || ses.ma_dvi == "450" || ses.ma_dvi=="631" || ses.ma_dvi == "620")
                        {
                            dbsql.P_GOIHAM(p_s_sk, "CPN_GD_BP_LUU_SK");
                        }
                            
                        else if (ses.ma_dvi == "150")
                            dbsql.P_GOIHAM(p_s1, "CPN_GD_BP_LUU_150");
                        else if (ses.ma_dvi == "330")
                            dbsql.P_GOIHAM(p_s2, "CPN_GD_BP_LUU_330");
                        else
                            dbsql.P_GOIHAM(p_s1, "CPN_GD_BP_LUU");


                        // Runs only after the call succeeds. It clears the grid and se.b_dt_sk,
                        // resets the time, reloads the list, and sets b_so_id_ctu back to "0" so
                        // the next save is treated as a new document.
                        ultraDataSource1.Rows.Clear();
                        this.gr_lke.DataSource = ultraDataSource1;
                        Cthuvien.se.b_dt_sk = null;
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        P_LKE();
                        b_so_id_ctu = "0";
                        this.button5.Focus();
                    }
                    catch (SqlException ex)
                    {
                        // SQL errors and other errors both only show their message and leave the
                        // grid unchanged, so the user can correct the data and save again.
                        MessageBox.Show("loi: " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                    }
                }
            }
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            // Calls CHUYEN_HANG with "0" for both arguments.
            CHUYEN_HANG("0", "0");
        }
    }
}
