namespace QuameFen.Forms.GD
{
	using System;
	using System.Data;
	using System.Data.OleDb;
    using System.Linq;
    using ClosedXML.Excel;

    public partial class giao_dich_ds : Cthuvien.fnhap
    {
        /// <summary>
        /// Validates every cell of the batch against reference data and fills defaults in place.
        /// Returns 1 when all rows pass, 0 at the first failing cell after showing a message and
        /// activating that grid cell. Row and column indexes of b_dt are used directly on gr_lke,
        /// so the table must keep the grid's row order and column order.
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            string b_ma_dvi = se_nsd.ma_dvi;
            // The customer list is loaded into the session on first use; an empty list would
            // otherwise reject every customer code.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
            { Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION(); }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string b_column = b_dt.Columns[j].ColumnName;
                    string b_Gtri = b_dt.Rows[i][j].ToString();
                    switch (b_column)
                    {

                        case "ma_kh":
                            string b_ok = "K";
                            int i1 = 0;
                            while (i1 < Cthuvien.se.b_dt_ma_kh.Rows.Count)
                            {
                                // Codes in the session list are trimmed before comparison but the
                                // cell value is not, so a cell with surrounding spaces fails the
                                // match.
                                if (b_Gtri == Cthuvien.se.b_dt_ma_kh.Rows[i1]["ma"].ToString().Trim())
                                {
                                    b_ok = "C"; break;
                                }
                                i1++;
                            }
                            if (b_ok == "K")
                            {
                                System.Windows.Forms.MessageBox.Show("Mã khách hàng không hợp lệ");
                                this.gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            // A tariff of "0" is only accepted when the "khai_thac" permission
                            // check returns "C".
                            if (b_Gtri == "0")
                            {
                                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    this.gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }

                            break;

                        case "kluong":
                            double d_luong = Cthuvien.chuyen.OBJ_N(b_Gtri);
                            if (d_luong == 0)
                            {
                                // Zero weight is allowed only for branches 631, 160 and 720.
                                if (se_nsd.ma_dvi == "631" | se_nsd.ma_dvi == "160" | se_nsd.ma_dvi=="720")
                                { }
                                else { System.Windows.Forms.MessageBox.Show("Khối lượng không hợp lệ"); this.gr_lke.Rows[i].Cells[j].Activate(); return 0; }
                            }
                            break;
                        case "tinh":
                            string s_tinh = Cthuvien.chuyen.OBJ_S(b_Gtri);

                            if (s_tinh == "" || s_tinh == "0")
                            {
                                System.Windows.Forms.MessageBox.Show("Nơi đến không hợp lệ STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                this.gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string s_huyen = Cthuvien.chuyen.OBJ_S(b_Gtri);

                            // The district column only accepts the values "0" and "1".
                            if (s_huyen != "0" & s_huyen != "1")
                            {
                                System.Windows.Forms.MessageBox.Show("Huyện không hợp lệ STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                this.gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;

                        case "stt":

                            string s_stt = Cthuvien.chuyen.OBJ_S(b_Gtri);
                            {
                                try
                                {
                                    // Parsed only to prove the sequence number is an integer; the
                                    // parsed value is not used.
                                    int s_stt1 = int.Parse(s_stt);
                                }
                                catch
                                {
                                    System.Windows.Forms.MessageBox.Show("STT không hợp lệ -STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    this.gr_lke.Rows[i].Cells[j].Activate(); return 0;
                                }
                            }

                            break;
                        case "ma_dvi":
                            // The branch code and the current sending unit are overwritten from
                            // the session and the form, whatever the grid held.
                            b_dt.Rows[i][j] = b_ma_dvi; break;
                        case "ma_dvi_htai":

                            b_dt.Rows[i][j] = ((System.Windows.Forms.Control)tinh_gui).Text; break;

                        case "tong_cuoc":

                            string ma_kh = this.gr_lke.Rows[i].Cells["ma_kh"].Text;

                            // Branch 250 skips the missing-charge check for a fixed set of
                            // customer codes.
                            if (se_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh=="TTBN"))
                            { }
                            else
                            {
                                if (b_Gtri == "" || b_Gtri == "0")
                                {
                                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                    { }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + this.gr_lke.Rows[i].Cells["tinh"].Text);
                                        this.gr_lke.Rows[i].Cells[j].Activate();
                                        this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        return 0;
                                    }
                                }
                            }

                            break;

                        case "ng_nhan":
                            // The receiver column is checked according to the payment method in
                            // pt_tt: "T" needs a known staff code, "P" needs a payer code, and "C"
                            // is checked only for branch 640.
                            string pt_tt = b_dt.Rows[i]["pt_tt"].ToString();
                            if (pt_tt == "T")
                            {
                                if (b_Gtri == "")
                                {
                                    System.Windows.Forms.MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    this.gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                else
                                { int i_ktra = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_Gtri.ToUpper());
                                    if (i_ktra < 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                            }
                            else if (pt_tt == "P")
                            {

                                if (b_kieu_cty == "740" || b_kieu_cty == "200" | b_ma_dvi=="610")
                                { }
                                else
                                {
                                    // A payer code is a one-letter kind plus a code, for example
                                    // "K123" is looked up as customer "123" and "D123" as unit
                                    // "123". A single-character value leaves an empty code to look
                                    // up.
                                    if (b_Gtri != "" & b_Gtri != "0")
                                    {
                                        string s1_1 = b_Gtri;
                                        string s1_2 = s1_1.Substring(0, 1);
                                        string s1_3 = s1_1.Substring(1);
                                        if (s1_2 == "K")
                                        {
                                            int ik = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", s1_3);
                                            if (ik < 0)
                                            { System.Windows.Forms.MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo"); return 0; }
                                        }
                                        else if (s1_2 == "D")
                                        {
                                            // A "D" code that is not a known unit is also accepted
                                            // if it is a known customer code.
                                            int iDvi = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", s1_3);
                                            if (iDvi < 0)
                                            {
                                                iDvi = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", s1_3);
                                                if (iDvi < 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo"); return 0;
                                                }
                                            }
                                        }
                                        else { System.Windows.Forms.MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + this.gr_lke.Rows[i].Cells["stt"].Value.ToString()); return 0; }
                                    }
                                    else { System.Windows.Forms.MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng"); return 0; }
                                }
                            }
                            else if (pt_tt.ToUpper() == "C")
                            {
                                if (b_Gtri.Trim() != ""
                                   & b_Gtri.Trim() != "0" & se_nsd.ma_dvi == "640")
                                {
                                    int i_ktra = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_Gtri.ToUpper());
                                    if (i_ktra < 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                        this.gr_lke.Rows[i].Cells[j].Activate();
                                        this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode); return 0;
                                    }
                                }
                            }
                            break;
                        case "ma_tinh":
                            string ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                            // A province code of exactly three characters is rejected.
                            if (ma_tinh.Length == 3)
                            {
                                System.Windows.Forms.MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }

                            break;
                    }
                    // Empty cells become "0" after the column check, so the checks above see the
                    // original empty value but the saved XML does not.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }

                    // These totals are rechecked for every cell of the row, not once per row. Main
                    // charge plus extra charge plus fee, rounded to 4 places, must equal
                    // tong_cuoc, for example 10000 + 2000 + 500 = 12500. Branch 631 is exempt.
                    double dot = Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    dot = Math.Round(dot, 4);
                    if (dot != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]))
                    {
                        if (se_nsd.ma_dvi !="631")
                        { 
                        System.Windows.Forms.MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        this.gr_lke.Rows[i].Activate();
                        return 0;
                        }
                    }
                    // The total with VAT must match dthu when the currency is VND, except for
                    // branches 610, 590, 591 and 631.
                    double d_tong = (dot + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["vat"]));

                    if ((se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "590"||se_nsd.ma_dvi=="591") || se_nsd.ma_dvi == "631")
                    { }
                    else
                    {
                        if (d_tong != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ((System.Windows.Forms.Control)this.ma_nt).Text == "VND")
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            this.gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // For VND the converted revenue dthu_qd must equal dthu, except for branch
                    // 631.
                    if ((Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ((System.Windows.Forms.Control)this.ma_nt).Text == "VND"))
                    {
                        if (se_nsd.ma_dvi != "631")
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            this.gr_lke.Rows[i].Activate();

                            return 0;
                        }
                    }

                }
            }
            return 1;
        }
        /// <summary>
        /// Saves the batch. It copies the grid to a table, normalises and fills defaults, validates
        /// it (only in state "D"), turns it into XML and calls a branch-specific stored procedure.
        /// On success it clears the grid and reloads the list.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            if (b_file_bstt == 1)
            {
                System.Windows.Forms.MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            if (b_so_id_sdbs != "0" && ((System.Windows.Forms.Control)this.trang_thai).Text != "Treo")
            {

                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }
            // Any id shorter than 20 characters is treated as "no amendment".
            if (b_so_id_sdbs.Length < 20) { b_so_id_sdbs = "0"; }
            Cthuvien.se.se_nsd se_KTRA = Cthuvien.se.Fse_KTRA();
            // "T" is the held state, "D" is normal; only "D" runs full validation.
            string s_trang_thai = "D"; if (((System.Windows.Forms.Control)this.trang_thai).Text == "Treo") s_trang_thai = "T";
            if (((System.Windows.Forms.Control)this.ten_ctu).Text.ToString().Trim() == "")
            { System.Windows.Forms.MessageBox.Show("Nhập tên chứng từ"); ((System.Windows.Forms.Control)this.ten_ctu).Focus(); return; }
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(this.gr_lke);
            // Branch 190 maps each customer code through P_HOI_MA_kh before validation.
            if (se_KTRA.ma_dvi == "190")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ma_kh"] = P_HOI_MA_kh(dt.Rows[i]["ma_kh"].ToString());
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Thousands separators are removed from the converted weight, and spaces from
                // vung_sau, so the values read as plain numbers.
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = ((System.Windows.Forms.Control)tinh_gui).Text;
                dt.Rows[i]["vung_sau"] = dt.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }
            // Unless bill duplication is allowed, rows are filtered on so_hieu by P_DON before
            // saving.
            if (chk_bill_td.Checked == false)
            {
                Cthuvien.bang.P_DON(ref dt, "so_hieu");

            }
            string s_bcuoc = "";
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                {
                    s_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    if (s_trang_thai == "D") { Cthuvien.bang.P_DON(ref dt, "bang_cuoc"); }
                    // For a new normal batch every row's tariff must equal the one chosen in
                    // ma_bcuoc. The surrounding catch hides any failure here, including a missing
                    // selection, leaving s_bcuoc empty.
                    if (s_trang_thai == "D" & b_so_id_sdbs == "0")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["bang_cuoc"].ToString() != s_bcuoc)
                            {
                                System.Windows.Forms.MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                this.gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
                                int i_t = int.Parse(dt.Rows[i]["stt"].ToString());
                            }
                            catch { System.Windows.Forms.MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ"); }
                        }
                    }
                }
            }
            catch
            {
            }
            // When no tariff was chosen, some company types and branches get a fixed default
            // tariff code.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650")
            {
                if (s_bcuoc == "" || s_bcuoc == "0") s_bcuoc = "TUPHAT";
            }
            if (se_KTRA.ma_dvi == "530")
            { if (s_bcuoc == "" || s_bcuoc == "0") s_bcuoc = "VIPTP"; }
            if (se_KTRA.ma_dvi == "630")
            { if (s_bcuoc == "" || s_bcuoc == "0") s_bcuoc = "ASEAN"; }
            DataTable dt_gia = new DataTable();
            // If the session price table cannot be copied, a one-column, one-row placeholder is
            // used so the XML still has a table.
            try { dt_gia = Cthuvien.se.dv_gt.Copy(); }
            catch
            {
                dt_gia.Columns.Add();
                dt_gia.Rows.Add();
            }
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref dt_gia, b_dt_dv_cd);
            }
            catch { }
            // Column names are lower-cased and the table is named "kgia", which sets the element
            // names the procedure reads.
            Cthuvien.bang.P_TENCOL_LOW(ref dt_gia);
            dt_gia.TableName = "kgia";
            string xml_gia = Cthuvien.bang.bang_xml(dt_gia);
            DataTable dt_sk = new DataTable();
            try
            {
                dt_sk = Cthuvien.se.b_dt_sk.Copy();
            }
            catch { dt_sk.Columns.Add(); dt_sk.Rows.Add(); }
            try
            { Cthuvien.bang.P_BO_HANG(ref dt_sk, "so_id", ""); }
            catch { }
            Cthuvien.bang.P_TENCOL_LOW(ref dt_sk);
            dt_sk.TableName = "so_kien";
            string xml_sk = Cthuvien.bang.bang_xml(dt_sk);
            string ma_lhdv = "";
            // ma_lhdv stays empty when there are no rows.
            try
            { ma_lhdv = dt.Rows[0]["nsd"].ToString().Trim(); }
            catch
            { }
            dt.TableName = "bp";
            // These columns are added before the removals below; the tinh copy needs ma_tinh,
            // which is dropped right after.
            dt.Columns.Add("ma_tke", typeof(string));
            Cthuvien.bang.P_THEM_COL(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

            string s_knoi = "";
            try
            {
                s_knoi = knoi.SelectedValue.ToString();
            }
            catch { }
            // The listed branches get "C", which switches the province copy below from the VND
            // currency test to the TN test.
            if (se_KTRA.ma_dvi != "680" & se_KTRA.ma_dvi != "681" & se_KTRA.ma_dvi != "682" & se_KTRA.ma_dvi != "683"
                & se_KTRA.ma_dvi != "684" & se_KTRA.ma_dvi != "685" & se_KTRA.ma_dvi != "686" & se_KTRA.ma_dvi != "687"
                & se_KTRA.ma_dvi != "688" & se_KTRA.ma_dvi != "689" & se_KTRA.ma_dvi != "690" & se_KTRA.ma_dvi != "691"
                & se_KTRA.ma_dvi != "270" & se_KTRA.ma_dvi != "490"
                & se_KTRA.ma_dvi != "320" & se_KTRA.ma_dvi != "550" & se_KTRA.ma_dvi != "940" & se_KTRA.ma_dvi != "941" & se_KTRA.ma_dvi != "410"
                )
                b_cuoc_qt_vnd = "K";
            else
            {
                b_cuoc_qt_vnd = "C";
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (((System.Windows.Forms.Control)ma_nt).Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }
                if (((System.Windows.Forms.Control)tn_qt).Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }
                dt.Rows[i]["ma_tke"] = "0";

            }
            // Columns are reordered and helper columns dropped so the XML matches the columns the
            // procedure expects.
            Cthuvien.bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");
            Cthuvien.bang.P_BO_COT(ref dt, new string[] { "ma_tinh" });
            Cthuvien.bang.P_BO_COT(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" ,"knoi"});
            // This check comes after the table is reshaped, so an empty batch still passes through
            // the code above.
            if (dt.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            int i1 = 0;
            int i5;
            if (s_trang_thai == "D")
            {
                 try
                {

                     // An exception during validation leaves i1 at 0, so the save is skipped after
                     // the error message.
                     i1 = ktra_th_bp(ref dt);
                }
                catch(Exception L0) { System.Windows.Forms.MessageBox.Show("Lỗi:" + L0.Message); }
                i5 = 0;
                while (i5 < dt.Rows.Count)
                {
                    // Rows with no tariff take the batch default only after validation, so the "0"
                    // check in ktra_th_bp sees the original value.
                    if (dt.Rows[i5]["bang_cuoc"].ToString() == "" || dt.Rows[i5]["bang_cuoc"].ToString() == "0")
                    {
                        dt.Rows[i5]["bang_cuoc"] = s_bcuoc;
                    }
                    i5++;
                }
            }
            else if (s_trang_thai == "T")
            {
                // A held batch skips validation: empty cells become "0" and branch and tariff are
                // forced.
                i1 = 1;
                int iu = 0;

                while (iu < dt.Rows.Count)
                {
                    int ic = 0;
                    while (ic < dt.Columns.Count)
                    {
                        if (dt.Rows[iu][ic].ToString() == "") dt.Rows[iu][ic] = "0";
                        ic++;
                    }
                    dt.Rows[iu]["ma_dvi"] = se_KTRA.ma_dvi;
                    dt.Rows[iu]["bang_cuoc"] = s_bcuoc;
                    iu++;
                }
            }
            if (i1 == 0) return;
            string s_kieu_ng = "K";
            if (chk_ngay.Checked & ((System.Windows.Forms.Control)chk_ngay).Visible) s_kieu_ng = "C";
            string s_xml = Cthuvien.bang.bang_xml(dt);
            // Strips the unit-separator character entity from the XML.
            s_xml = s_xml.Replace("&#x1F;", "");
            int i2 = 0;
            // A date with slashes goes through CNG_SO; otherwise the text is read as ddMMyyyy and
            // turned into yyyyMMdd, for example "25122023" becomes 20231225.
            if(((System.Windows.Forms.Control)ngay_nh).Text.Contains("/")) i2 = Cthuvien.chuyen.CNG_SO(((System.Windows.Forms.Control)ngay_nh).Text.ToString().Substring(0, 10));
            else
            {
                i2 = int.Parse(((System.Windows.Forms.Control)ngay_nh).Text.Substring(4, 4) + ((System.Windows.Forms.Control)ngay_nh).Text.Substring(2, 2) + ((System.Windows.Forms.Control)ngay_nh).Text.Substring(0, 2));
            }
               
                int i3 = 0;
            // The bag number stays 0 when the text is not an integer.
            try { i3 = int.Parse(((System.Windows.Forms.Control)tui_so).Text); }
            catch { }
            string s_nt = ((System.Windows.Forms.Control)ma_nt).Text;
            string b_sdbs = "0";
            if (b_so_id_sdbs != "0") b_sdbs = "1";
            try
            {
                // The branch decides which procedure is called and which parameters it gets: 210
                // adds package XML and the date flag, the SK group adds package XML, and 330 adds
                // the date flag. Parameter order must match each procedure.
                if (se_KTRA.ma_dvi == "210")
                {
                    object[] v_param1 = new object[] { s_xml, xml_gia, xml_sk, i2, ((System.Windows.Forms.Control)ten_ctu).Text, this.b_so_id_ctu, ((int)i3), ((string)s_nt), ((string)s_trang_thai), ((string)b_sdbs), ((string)s_knoi), ((string)((System.Windows.Forms.Control)gio_nh).Text), s_kieu_ng };
                    Cthuvien.dbsql.P_GOIHAM(v_param1, "CPN_GD_BP_LUU_210_1");
                }
                else if (se_KTRA.ma_dvi == "540" || se_KTRA.ma_dvi == "682" ||se_KTRA.ma_dvi == "450"||se_KTRA.ma_dvi =="631" || se_KTRA.ma_dvi=="620")
                {
                    object[] v_param1 = new object[] { s_xml, xml_gia,xml_sk, i2, ((System.Windows.Forms.Control)ten_ctu).Text, this.b_so_id_ctu, ((int)i3), ((string)s_nt), ((string)s_trang_thai), ((string)b_sdbs), ((string)s_knoi), ((string)((System.Windows.Forms.Control)gio_nh).Text) };
                    Cthuvien.dbsql.P_GOIHAM(v_param1, "CPN_GD_BP_LUU_SK");
                }
                else if (se_KTRA.ma_dvi == "150")
                {
                    object[] v_param1 = new object[] { s_xml, xml_gia, i2, ((System.Windows.Forms.Control)ten_ctu).Text, this.b_so_id_ctu, ((int)i3), ((string)s_nt), ((string)s_trang_thai), ((string)b_sdbs), ((string)s_knoi), ((string)((System.Windows.Forms.Control)gio_nh).Text) };
                    Cthuvien.dbsql.P_GOIHAM(v_param1, "CPN_GD_BP_LUU_150");
                }
                else if (se_KTRA.ma_dvi == "330" )
                {
                    object[] v_param1 = new object[] { s_xml, xml_gia, i2, ((System.Windows.Forms.Control)ten_ctu).Text, this.b_so_id_ctu, i3, s_nt, s_trang_thai, b_sdbs, s_knoi, ((System.Windows.Forms.Control)gio_nh).Text, s_kieu_ng };
                    Cthuvien.dbsql.P_GOIHAM(v_param1, "CPN_GD_BP_LUU_330");
                }
                else
                {
                    object[] v_param1 = new object[] { s_xml, xml_gia, i2, ((System.Windows.Forms.Control)ten_ctu).Text, b_so_id_ctu, ((int)i3), ((string)s_nt), ((string)s_trang_thai), ((string)b_sdbs), ((string)s_knoi), ((string)((System.Windows.Forms.Control)gio_nh).Text) };
                    Cthuvien.dbsql.P_GOIHAM(v_param1, "CPN_GD_BP_LUU");
                }
                // The grid and package session data are cleared only after a successful call, so a
                // failed save keeps the entered rows for another try.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;

                Cthuvien.se.b_dt_sk = null;

                P_LKE();
                this.b_so_id_ctu = "0";
                button5.Focus();
            }
            catch (System.Data.SqlClient.SqlException ax) { System.Windows.Forms.MessageBox.Show("loi: " + ax.Message); }
            catch (System.Exception ay) { System.Windows.Forms.MessageBox.Show("loi: " + ay.Message); }
        }
        /// <summary>
        /// Clicking the document grid calls CHUYEN_HANG with "0" for both arguments.
        /// </summary>
        private void gr_ctu_Click(object sender, System.EventArgs e)
        {
            this.CHUYEN_HANG("0", "0");
        }
    }
    
}
