/*
 * Validates the columns of the active row in the entry grid gr_lke, one method per column, and
 * fills in the cells that depend on them. Each check reads a cell, compares it with shared session
 * tables (se.b_dt_tinh, se.b_dt_sp, se.b_dt_dv, se.dv_gt, se.cod) or with results from
 * dbsql.Fdt_LKE queries, and calls next_cell to move focus only when the value passes. On failure
 * it shows a MessageBox and focus stays where it is. ktra_lbp, ktra_bill_dtac and ktra_bs build
 * the cached code lists b_ma_sp and b_ma_dv that ktra_loai_bp and ktra_dv read, so they are meant
 * to run first. The province check also reloads the dr_huyen dropdown, and the district and ward
 * lists are keyed on the row's tinh cell.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using static Cthuvien.se;
using static Cthuvien.lenh;
using dbsql = Cthuvien.dbsql;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using System.Management;




namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix: fnhap
    {
        /// <summary>
        /// Checks the weight column. A blank or zero kluong_qd is first filled from kluong, and
        /// rows whose trang_thai is "Treo" skip every other check. When chk_dtac is ticked, a
        /// partner must be selected in ma_bcuoc. For unit codes other than "631", cuoc_chinh1 runs
        /// and focus advances only for the listed unit or customer codes or when cuoc_chinh is
        /// positive. Otherwise focus stays on the weight cell.
        /// </summary>
        void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se_nsd a = Fse_KTRA();
           


            // kiểm tra cân nặng quyết định bằng 0 thì lấy cân nặng
            string data_temp = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // Example: kluong_qd "0" and kluong "2.5" leave kluong_qd as "2.5" before any other
            // check runs.
            if (data_temp == "" || data_temp == "0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            //neu nhap de khai thuoc tinh thi bo qua khi giao dich
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }

            if (chk_dtac.Checked)
            {
                try
                {
                    // A null SelectedValue makes ToString throw here, and that sends control to
                    // the catch branch instead of the empty-selection message.
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: Chọn đối tác"); return;
                    }
                }
                catch
                {
                    // In the catch path, the entry may continue only when FQL_KTRA("khai_thac")
                    // returns "C"; any other value stops with a message.
                    if (FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return;
                    }
                }
            }
            try
            {
                //neu nhap de khai thuoc tinh thi bo qua khi giao dich
                if (trang_thai.Text == "Treo")
                {
                    next_cell(gr, b_so_cot);
                    return;
                }
                if (a.ma_dvi != "631")
                {
                    // cuoc_chinh1 is called before the branches below, so the cuoc_chinh cell they
                    // test is read after it returns.
                    cuoc_chinh1();
                    string b_th = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For unit "190", the customer code is passed through P_HOI_MA_kh before it is
                    // compared.
                    if (a.ma_dvi == "190") b_th = P_HOI_MA_kh(b_th);
                    // Unit "250" with one of these five customer codes advances without the charge
                    // test.
                    if (a.ma_dvi == "250" && (b_th == "TTHY" || b_th == "TTCM" || b_th == "TTHCM" || b_th == "TTBG" || b_th == "TTBN"))
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else if (a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "743" || a.ma_dvi == "150" || a.ma_dvi == "540" || a.ma_dvi == "330" || a.ma_dvi == "310" || a.ma_dvi == "631" || a.ma_dvi == "960" || a.ma_dvi == "961" || a.ma_dvi == "962" || a.ma_dvi == "963" || a.ma_dvi == "964" || a.ma_dvi == "700" || a.ma_dvi == "710" || a.ma_dvi == "720")
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, b_so_cot);
                    }

                }

                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch (System.Exception loi)
            {
                // Any exception in the charge path is reported with its message, and focus is not
                // moved.
                MessageBox.Show("lỗi: khối lượng " + loi.Message);

            }
        }
        /// <summary>
        /// Checks the receiver phone, looks up a stored customer by ma_kh and phone, and rebinds
        /// the province and destination dropdowns for domestic or international mode. Name, address
        /// and province are filled only where they are blank. Lookup errors are swallowed, and
        /// focus always advances unless the required-phone check returns early.
        /// </summary>
        void ktra_dthoai(UltraGrid gr, string b_cot)
        {



            try
            {
                // If FQL_KTRA throws, the exception is ignored and b_kieu_cty keeps its previous
                // value.
                if (lenh.FQL_KTRA("kieu_000") == "C") b_kieu_cty = "000";
            }
            catch
            {

            }
            // A receiver phone is mandatory only when b_kieu_cty is "000".
            if (b_kieu_cty == "000")
            {
                string dien_thoai1 = gr_lke.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
                if (dien_thoai1 == "") { MessageBox.Show("loi: Chưa nhập điện thoại người nhận :loi"); return; };
            }
            string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string dien_thoai = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            object[] b_mang = { ma_kh, dien_thoai };

            try
            {
                DataTable dt1 = dbsql.Fdt_LKE(b_mang, "CPN_DT_XEM");
                // Copy() gives an independent table, so the column removal and renaming below do
                // not alter the shared se.b_dt_tinh.
                DataTable dt_tinh_temp = se.b_dt_tinh.Copy();
                bang.P_BO_COT(ref dt_tinh_temp, new string[] { "ma", "kvuc" });
                bang.P_DOI_VTRI(ref dt_tinh_temp, "ma_tinh", "ten");
                // After this rename, the dropdown's "ma" column holds the values that came from
                // the ma_tinh column.
                bang.P_DOI_TENCOL(ref dt_tinh_temp, "ma_tinh", "ma");

                DataTable dt = dbsql.Fdt_LKE("CPN_NUOC_LKE");
                bang.P_DOI_VTRI(ref dt, "ma", "ten");

                // In "QT" mode, both dropdowns list countries from CPN_NUOC_LKE and show the name.
                // In any other mode they list provinces and show the code itself.
                if (tn_qt.Text == "QT")
                {
                    dr_tinh.DataSource = dt;


                    dr_tinh.DisplayMember = "ten";
                    dr_tinh.ValueMember = "ma";


                    dr_den.DataSource = dt;


                    dr_den.DisplayMember = "ten";
                    dr_den.ValueMember = "ma";
                }

                else
                {
                    dr_tinh.DisplayMember = "ma";

                    dr_tinh.ValueMember = "ma";
                    dr_tinh.DataSource = dt_tinh_temp;
                    dr_den.DataSource = dt_tinh_temp;
                    dr_den.DisplayMember = "ma";
                    dr_den.ValueMember = "ma";

                }

                // Only the first matching customer row is used, and cells the user has already
                // typed are never overwritten.
                if (dt1.Rows.Count > 0)
                {
                    //neu chua nhap ten thi tot
                    if (gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                        gr.ActiveRow.Cells["ten_kh"].Value = dt1.Rows[0]["ten"].ToString();

                    if (gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                        gr.ActiveRow.Cells["dchi"].Value = dt1.Rows[0]["dchi"].ToString();

                    if (gr.ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                        gr.ActiveRow.Cells["tinh"].Value = dt1.Rows[0]["tinh"].ToString();

                }

            }
            catch { }
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Chooses the domestic or international province check. When tn_qt is visible its text
        /// decides; when hidden, the currency decides, and VND means domestic. A blank currency is
        /// set to VND first, so a hidden tn_qt with no currency uses the domestic check. The
        /// district dropdown is then reloaded for the row's tinh value, whatever the check's
        /// outcome.
        /// </summary>
        void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "") ma_nt.Text = "VND";
            se_nsd a = Fse_KTRA();
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }

            else
            {
                if (ma_nt.Text == "VND")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }
            //load du lieu huyen xa CPN
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            object[] b_mang = { tinh };

            DataTable dt11 = dbsql.Fdt_LKE(b_mang, "VTAI_MA_HUYEN_XEM");
            bang.P_BO_COT(ref dt11, new string[] { "ma_tinh", "huyen" });
            bang.P_DOI_VTRI(ref dt11, "ma", "ten");
            dr_huyen.DataSource = dt11;

            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";
        }
        /// <summary>
        /// Returns the strings "true" or "false" rather than a bool. When b_nhap_file or b_xemlai
        /// is 1, k is forced to 1 and the result is "true" without any lookup. Otherwise b_huyen,
        /// uppercased, must exist in the "ma" column of the district list for b_tinh. The query
        /// runs in every case.
        /// </summary>
        string ktra_huyen_tinh(string b_tinh, string b_huyen)
        {
            object[] b_mang = { b_tinh };
            DataTable dt11 = dbsql.Fdt_LKE(b_mang, "VTAI_MA_HUYEN_XEM");
            int k = 0;
            if (b_nhap_file == 1)
            {
                k = 1;
            }
            else if (b_xemlai == 1)
            {
                k = 1;
            }
            else
            {
                k = bang.Fi_TIM_ROW(dt11, "ma", b_huyen.ToUpper());
            }
            if (k < 0) { return "false"; }
            return "true";
        }
        /// <summary>
        /// Validates the district name typed in quan_huyen against the district list for the row's
        /// province, matching on the uppercased "ten" column. A blank name only shows a message. An
        /// unknown name blocks in "TN" mode but advances in other modes without setting a code. A
        /// match writes that row's ma_huyen, uppercased, into the huyen cell and advances.
        /// </summary>
        void ktra_huyen()
        {
            //load du lieu xa calralix
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            object[] b_mang = { tinh };
            //kiem tra ma huyen
            DataTable dt11 = dbsql.Fdt_LKE(b_mang, "VTAI_MA_HUYEN_XEM");
            string huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            int k = bang.Fi_TIM_ROW(dt11, "ten", huyen.ToUpper());
            if (huyen == "")
            { MessageBox.Show("loi: Chưa nhập quận huyện :loi"); }
            else if (k < 0)
            {
                if (tn_qt.Text == "TN")
                {
                    MessageBox.Show("loi:Sai tên quận huyện :loi");
                    return;
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            else
            {
                // k indexes the matching row of dt11, so the stored code comes from the same row
                // whose name matched.
                string ma_tinh = dt11.Rows[k]["ma_huyen"].ToString();
                gr_lke.ActiveRow.Cells["huyen"].Value = ma_tinh.ToUpper();

                next_cell(gr_lke, b_so_cot);
            }
        }
        /// <summary>
        /// Rebinds dr_huyen to the district list for the current province cell. This is the same
        /// steps that close ktra_tinh, without any validation.
        /// </summary>
        void huyen_lke()
        {
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            object[] b_mang = { tinh };
            DataTable dt11 = dbsql.Fdt_LKE(b_mang, "VTAI_MA_HUYEN_XEM");
            bang.P_BO_COT(ref dt11, new string[] { "ma_tinh", "huyen" });
            bang.P_DOI_VTRI(ref dt11, "ma", "ten");


            dr_huyen.DataSource = dt11;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";
        }
        /// <summary>
        /// Loads the ward dropdown for the current province and district. If quan_huyen has no
        /// value, its ToString throws, the catch leaves huyen as "", and the query runs with an
        /// empty district.
        /// </summary>
        void xa_lke()
        {
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string huyen = "";
            try
            {
                huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch { }
            object[] b_mang = { tinh, huyen };
            DataTable dt = dbsql.Fdt_LKE(b_mang, "VTAI_MA_CALRALIX_XA_XEM");
            bang.P_DOI_VTRI(ref dt, "ma", "ten");


            dr_xa.DataSource = dt;


            dr_xa.DisplayMember = "ten";
            dr_xa.ValueMember = "ma";
        }
        /// <summary>
        /// Checks the xa_calralix cell by name against the ward list for the row's province and
        /// quan_huyen, the same way ktra_huyen checks districts. It does not write any code back,
        /// and every outcome except a blank entry or a "TN"-mode mismatch advances focus.
        /// </summary>
        void ktra_xa()
        {
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string xa = "";
            try
            {
                xa = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch { }
            object[] b_mang = { tinh, xa };
            DataTable dt = dbsql.Fdt_LKE(b_mang, "VTAI_MA_CALRALIX_XA_XEM");


            string data_xa = gr_lke.ActiveRow.Cells["xa_calralix"].Text.ToString().Trim();
            int k = bang.Fi_TIM_ROW(dt, "ten", data_xa.ToUpper());
            if (data_xa == "")
            { MessageBox.Show("loi: Chưa nhập xã phường :loi"); }
            else if (k < 0)
            {
                if (tn_qt.Text == "TN")
                {
                    MessageBox.Show("loi:Sai tên xã phường :loi");
                    return;
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            else
            {
                next_cell(gr_lke, b_so_cot);
            }
        }

        /// <summary>
        /// Looks up the typed province, uppercased, in the ma_tinh column of se.b_dt_tinh. On a
        /// match, it stores that row's "ma" in the ma_tinh cell, shows the name with a hint in
        /// ten_huyen, and advances only when b_enter is set. Otherwise it reports the province as
        /// undeclared and puts focus back on the tinh cell.
        /// </summary>
        void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string temp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int k = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", temp.ToUpper());
            if (k >= 0)
            {
                temp = se.b_dt_tinh.Rows[k]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = temp;
                ten_huyen.Text = se.b_dt_tinh.Rows[k]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                if (b_enter) next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Validates a country code. The code selected in dr_den takes priority; when nothing is
        /// selected, the exception is swallowed and the typed text is used. The rows of dr_tinh are
        /// scanned for an equal "ma". A match advances focus, shows the name and writes the code
        /// back into the cell.
        /// </summary>
        void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int ktra = 0;
            string temp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                temp = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }

            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == temp)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    ktra = 1;
                    break;
                }

            }
            if (ktra == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }

            else
            {
                gr.ActiveRow.Cells[b_cot].Value = temp;
            }
        }
        /// <summary>
        /// On the first call, while b_sp is empty, builds the product hint text "ma-ten; " for
        /// every row of se.b_dt_sp and appends each code to b_ma_sp. Example: starting from empty
        /// with codes A and B gives ",A,B,". Later calls reuse b_sp. This method never moves focus.
        /// </summary>
        void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable b_dt_sp = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt_sp.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_dt_sp.Rows[i]["ma"].ToString() + "-" + b_dt_sp.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + b_dt_sp.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }

                else
                {
                    ten_huyen.Text = b_sp;
                }
                se_nsd a = Fse_KTRA();
                // For these four unit codes, the hint is prefixed with the customer name whose
                // "ma" equals the row's ma_kh; if there is no match, nothing is added.
                if (a.ma_dvi == "610" || a.ma_dvi == "611" || a.ma_dvi == "590" || a.ma_dvi == "591")//phan co khac bang ma khac hang
                {
                    string bp = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int k = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", bp);

                    if (k >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[k]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");

            }
        }
        /// <summary>
        /// Builds or reuses the same product hint and b_ma_sp list as ktra_lbp, then advances
        /// focus.
        /// </summary>
        void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable b_dt_sp = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt_sp.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_dt_sp.Rows[i]["ma"].ToString() + "-" + b_dt_sp.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + b_dt_sp.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }

                else
                {
                    ten_huyen.Text = b_sp;
                }
                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");

            }
        }

        /// <summary>
        /// A blank value returns without a message and without advancing.
        /// </summary>
        void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string datb_cot = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (datb_cot == "") return;
                // The code is wrapped in commas before the search, so with b_ma_sp ",AB,C," the
                // entry "A" looks for ",A," and fails rather than matching inside "AB". This
                // relies on b_ma_sp having been filled, as ktra_lbp and ktra_bill_dtac do.
                if (b_ma_sp.Contains("," + datb_cot + ",") == false)
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                }
                else
                {
                    next_cell(gr, b_so_cot);

                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }
        /// <summary>
        /// Normalises the extra-service list by uppercasing it and removing both space characters
        /// listed, then writes it back. Example: " cod, ab " becomes "COD,AB" and splits into "COD"
        /// and "AB". Each code must be in b_ma_dv or among the se.dv_gt values for this so_hieu,
        /// and "COD" is accepted either way. The first unknown code stops with a message, before
        /// cuoc_bs1 runs.
        /// </summary>
        void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                //dat lai data den villa dung chu noa
                string data = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                data = data.Replace(" ", "").Replace("　","");
                gr.ActiveRow.Cells[b_cot].Value = data;


                string sohieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();

                //nếu có dữ liệu dịch vụ bổ sung rồi thì mới kiểm tra
                if (data.Trim() != "")
                {
                    string[] dt_tm;
                    dt_tm = Regex.Split(data, ",");
                    DataTable dtdv_gtri = new DataTable();
                    DataTable dtcod = new DataTable();
                    try
                    {
                        // If filtering throws, the empty table created above stays in place, so
                        // only b_ma_dv can accept a code.
                        dtdv_gtri = bang.Fdt_LOC(se.dv_gt, "so_hieu", sohieu);

                    }
                    catch { }
                    try
                    {
                        dtcod = bang.Fdt_LOC(se.cod, "so_hieu", sohieu);

                    }
                    catch { }

                    for (int i = 0; i < dt_tm.Length; i++)
                    {

                        if (dt_tm[i].Trim() != "")
                        {
                            // The same comma-wrapping as b_ma_sp: ",X," prevents partial matches
                            // inside longer service codes.
                            if (b_ma_dv.Contains(string.Format(",{0},", dt_tm[i])) == false)
                            {
                                if (bang.Fi_TIM_ROW(dtdv_gtri, "ma", dt_tm[i]) < 0)
                                {
                                    if (dt_tm[i] == "COD")
                                    {

                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo",dt_tm[i])); return;

                                    }
                                }

                            }
                        }
                    }

                    cuoc_bs1();

                }

                se_nsd a = Fse_KTRA();


                // Focus advances only if b_loi_dv is empty once the checks and cuoc_bs1 have run.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);

            }
            catch (System.Exception loi)
            {
                MessageBox.Show("Lỗi: dịch vụ " + loi.Message);
            }
        }
        /// <summary>
        /// Checks the COD amount. A blank value must be entered. "0" recomputes the surcharge
        /// without COD and clears the COD, invoice and related charge cells. Any other value has
        /// its thousands commas removed, is parsed as an int and passed to tinh_cuoc_cod. Parse
        /// failures, such as decimals or values beyond int range, are shown as "Lỗi: COD" and focus
        /// stays.
        /// </summary>
        void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {//neu cod bang 0 thi khong hoi
                    if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "") { MessageBox.Show("loi: Nhập cod bằng 0:loi"); return; }//neu khong nhap thi bat phai nhap cod
                    else
                    {
                        gr.ActiveRow.Cells[b_cot].Value = "0";

                        //neu cod=0 va la thu ho hang va la cod thi bang khong
                        if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "") //thu ho hang
                        {
                            b_tem_cuoc_cod = 0;
                            b_tem_cuoc_cod_dtac = 0;
                            cuoc_bs_temp();
                            double tam_goc = 0;
                            tam_goc += b_tem_cuoc_dv;
                            double tam_goc1 = 0;
                            tam_goc1 += b_tem_cuoc_dv_dtac;


                            gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tam_goc;
                            gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = tam_goc1;
                        }
                        else
                        {
                            // The text is "0" here after the normalisation above, so tinh_cuoc_cod
                            // receives 0.
                            int cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                            tinh_cuoc_cod(cod);

                            cuoc_bs_temp();

                            double tam_goc = 0;
                            double tam_goc1 = 0;
                            // The surcharge is the service charge plus the COD charge. Example:
                            // 5000 and 2000 give cuoc_bs 7000; cuoc_phat_bs uses the dtac pair the
                            // same way.
                            tam_goc = b_tem_cuoc_dv + b_tem_cuoc_cod;
                            tam_goc1 = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                            gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tam_goc;
                            gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = tam_goc1;
                        }

                        // These resets run in both zero-COD branches, so no COD number, invoice or
                        // COD charge from an earlier value is kept.
                        gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                        gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                        gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                        gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                        next_cell(gr_lke, b_so_cot);
                    }
                }

                else
                {

                    // Example: "1,500,000" becomes 1500000 before it is parsed.
                    int cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(cod);
                    next_cell(gr_lke, b_so_cot);

                }
            }
            catch (System.Exception loi)
            {

                MessageBox.Show("Lỗi: COD " + loi.Message);
            }
        }
        /// <summary>
        /// On the first call, while b_dv is empty, builds the service hint "ma-ten; " from
        /// se.b_dt_dv and appends each code to b_ma_dv, giving the ",X,Y," list that ktra_dv
        /// searches. Later calls only redisplay b_dv, and focus is never moved.
        /// </summary>
        void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable b_dt_dv = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt_dv.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_dt_dv.Rows[i]["ma"].ToString() + "-" + b_dt_dv.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv += "," + b_dt_dv.Rows[i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv += ",";
                }

                else
                {
                    ten_huyen.Text = b_dv;
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");

            }
        }
    }
}
