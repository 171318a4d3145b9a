/*
 * A single-bill entry form: it takes one shipment's sender, receiver, weight, size and service
 * details, prices it through database procedures, saves or deletes it, and prints a receipt.
 * Changing the customer reloads its department list, and pressing Enter in dai recomputes the
 * volumetric weight. cuoc_chinh1 fetches the base rate, then Get_cuoc_dvu prices the extra
 * service, and tong_cuoc1 turns those into surcharge, VAT and total. Those steps pass values
 * through the form's fields and the shared fields b_phu_phi, b_vat and b_vat_dv. btn_luu_Click
 * reads the computed fields back and sends them to a save procedure, and P_MOI resets the form
 * afterwards.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win;
using System.Data.SqlClient;
using System.Net.Http;
namespace QuameFen
{
    public partial class frm_bill_le : Cthuvien.fnhap
    {
        /// <summary>
        /// Fills the department drop-down with the rows of se.b_dt_phong_kh that belong to customer
        /// b_ma_kh.
        /// </summary>
        private void Get_Phongban(string b_ma_kh)
        {
            // Keeps only the rows whose ma_kh column equals the given customer code.
            DataTable dt = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma_kh);

            // The filter column is dropped before binding because every remaining row has the same
            // ma_kh.
            bang.P_BO_COT(ref dt, "ma_kh");
            dr_phongban.DataSource = dt;
            dr_phongban.DisplayMember = "ma";
            // The bound value is the "ten" column, and that is what btn_luu_Click reads from
            // dr_phongban.Value as the department.
            dr_phongban.ValueMember = "ten";
        }
        // bill le
        private void P_MOI()
        {
            // Clears every input for a new bill.
            so_hieu.Text = "";
            // soid "0" is the value bill_a5 rejects with "Chưa chọn bưu phẩm!", so no receipt can
            // be printed until a saved bill is loaded.
            soid.Text = "0";
            kh_gui.Text = "";
            dthoai_gui.Text = "";
            kh_nhan.Text = "";
            dt_nhan.Text = "";
            sokien.Value = "1";
            kluong.Value = "0";
            dthu.Value = 0;

            dc_gui.Text = "";
            dc_nhan.Text = "";

            cuoc_chinh.Value = "0";
            vat.Value = "0";
            dai.Value = "0";
            rong.Value = "0";
            cao.Value = "0";
            kluong_qd.Value = "0";
            nd.Text = "";
            dthu.ReadOnly = false;
            trang_thai.Text = "Hoàn thành";
            // The delivery staff field defaults to the logged-in user taken from the session
            // check.
            se.se_nsd se_nsd = se.Fse_KTRA();
            nv_gn.Text = se_nsd.nsd;
            tong_cuoc.Value = "0";
            ppnl.Value = "0";
            cod.Value = "0";
            dr_trangthai.Value = 1;
            so_hieu.Focus();
            label17.Text = "Dịch vụ";
            bill_dtac.Text = "";
            dr_dichvu.Visible = true;
            // The "hh" format gives hours on a 12-hour clock, so the receive time is written
            // without AM/PM.
            string b_gio = string.Format("{0:hh:mm}", DateTime.Now);
            
            gio_nhan.Text = b_gio;
            txtfileupload.Text = "";
            ptbimage.ImageLocation = "";
            dvu.Text = "";
            ma_nt.Value = "VND";
            Get_Tinh();
        }
        /// <summary>
        /// Spells a number out in Vietnamese words, three digits at a time from the right, and ends
        /// the text with "việt nam đồng".
        /// </summary>
        public string ChuyenDoi(double number)
        {
            // With the "#" format, zero gives an empty string, so 0 takes the i2 == 0 branch and
            // returns "không việt nam đồng".
            string s = number.ToString("#");
            string[] i = new string[] { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            string[] i1 = new string[] { "", "nghìn", "triệu", "tỷ" };
            int i2, k, n, s1, s2;
            string money = " ";
            bool hasNegative = false;
            double so = 0;
            // A failed conversion leaves so at 0, so the sign test below is skipped.
            try { so = System.Convert.ToDouble(s.ToString()); } catch { };
            if (so < 0)
            {
                so = -so;
                // A negative number is re-rendered without its minus sign, so every character
                // parsed below is a digit.
                s = so.ToString();
                hasNegative = true;
            }
            // i2 counts digits still unread from the right. Each loop pass reads the units digit
            // n, the tens digit s1 and the hundreds digit s2 of one group, and uses -1 for a digit
            // that is not there.
            i2 = s.Length;
            if (i2 == 0)
                money = i[0] + money;
            else
            {
                k = 0;
                while (i2 > 0)
                {
                    // Example for 15: n=5, s1=1, s2=-1. The loop builds "lăm", then "mười lăm",
                    // and stops at the missing hundreds digit, giving "mười lăm  việt nam đồng".
                    n = System.Convert.ToInt32(s.Substring(i2 - 1, 1));
                    i2--;
                    if (i2 > 0)
                        s1 = System.Convert.ToInt32(s.Substring(i2 - 1, 1));
                    else
                        s1 = -1;
                    i2--;
                    if (i2 > 0)
                        s2 = System.Convert.ToInt32(s.Substring(i2 - 1, 1));
                    else
                        s2 = -1;
                    i2--;
                    // The group word is added only when the group has a non-zero digit, except
                    // "tỷ" (k == 3), which is always written.
                    if ((n > 0 || s1 > 0 || s2 > 0) || (k == 3))
                        money = i1[k] + money;
                    k++;
                    // After "tỷ" the scale words start again at "nghìn", so a fourth group reads
                    // "nghìn tỷ".
                    if (k > 3) k = 1;
                    // A units 1 after a tens digit of 2 or more is read as "một".
                    if ((n == 1) && (s1 > 1))
                        money = "một " + money;
                    else
                    {
                        // A units 5 after a non-zero tens digit is read as "lăm", not "năm".
                        if ((n == 5) && (s1 > 0))
                            money = "lăm " + money;
                        else if (n > 0)
                            money = i[n] + " " + money;
                    }
                    if (s1 < 0)
                        break;
                    else
                    {
                        // A zero tens digit before a non-zero units digit is read as "lẻ", as in
                        // "một trăm lẻ năm" for 105.
                        if ((s1 == 0) && (n > 0)) money = "lẻ " + money;
                        if (s1 == 1) money = "mười " + money;
                        if (s1 > 1) money = i[s1] + " mươi " + money;
                    }
                    if (s2 < 0)
                        break;
                    else
                    {
                        // The hundreds word, including "không trăm", is written only when some
                        // digit of the group is non-zero, so groups that are all zeros stay
                        // silent.
                        if ((s2 > 0) || (s1 > 0) || (n > 0))
                            money = i[s2] + " trăm " + money;
                    }
                    money = " " + money;
                }
            }
            // A negative input gets the prefix "Âm".
            if (hasNegative) money = "Âm " + money;
            return money + "việt nam đồng";
        }
        /// <summary>
        /// Loads the bill list for the working date, partner and status filter into gr_lke.
        /// </summary>
        private void Get_Data()
        {
            int so_ngay_ht = 0;
            // Dates typed with slashes go through chuyen.CNG_SO. Otherwise the eight digits are
            // read as day, month, year and rebuilt in year-month-day order, so "DDMMYYYY" becomes
            // the number YYYYMMDD.
            if (ngay_adung.Text.Contains("/"))
            {
                so_ngay_ht = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                // This needs at least eight characters in ngay_adung, or Substring throws before
                // the try below.
                so_ngay_ht = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }
            se.se_nsd v_se_nsd = new se.se_nsd();
            string ma_dtac_mdi = ma_dtac.Value.ToString();
            string tkiem = "1";
            try { tkiem = dr_trangthai.Value.ToString(); } catch { }
            // tkiem falls back to "1" when no status is selected.
            object[] p = { so_ngay_ht.ToString(), ma_dtac_mdi,tkiem };
            try
            {
                // The rows are copied into ultraDataSource1 and the grid is bound to that source,
                // not to the DataTable itself.
                DataTable dt = dbsql.Fdt_LKE(p, "CPN_BP_HK_XEM_2_1");
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    // Rows whose ma_tke is "3" are painted cyan. "3" is the value btn_luu_Click
                    // sends for bills saved with status "Treo".
                    if (gr_lke.Rows[i].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        // tinh kg qui doi
        private void TINH_KLUONG_QD()
        {
            try
            {
                // The volumetric weight per piece is length × width × height / 6000, rounded to
                // one decimal, then multiplied by the piece count. Example: 30×20×10 gives 1.0, so
                // 2 pieces give 2.0.
                double kl_qd = Math.Round((chuyen.OBJ_N(dai.Value) * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value)) / 6000, 1) * chuyen.OBJ_N(sokien.Value);
                // The larger of actual and volumetric weight is kept, and a tie takes the
                // volumetric value. With kluong 1.5 and 2.0 above, kluong_qd becomes 2.0. Any
                // failure leaves kluong_qd unchanged.
                if (chuyen.OBJ_N(kluong.Value) > kl_qd)
                {
                    kluong_qd.Value = kluong.Value;
                }
                else
                {
                    kluong_qd.Value = kl_qd;
                }
            }
            catch
            {
            }
        }
        // tinh cuoc chinh
        private void cuoc_chinh1()
        {
            // Runs only when an actual weight other than "0" is entered. Pricing itself uses
            // kluong_qd, so TINH_KLUONG_QD should have run first.
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {
                try
                {
                    string b_noi_phat = ddl_noiphat.Value.ToString();
                    string ma_bg = ma_kh.Value.ToString();
                    double kl = chuyen.OBJ_N(kluong_qd.Value);
                    string b_lhang = dr_hang.SelectedValue.ToString();

                    se.se_nsd v_se_nsd = se.Fse_KTRA();

                    // qte is 1 for a USD currency or an international (QT) bill, and 0 otherwise.
                    int qte = 0;
                    if (ma_nt.Text == "USD") qte = 1;
                    else
                        qte = 0;

                    if (tn_qt.Text == "QT") qte = 1;

                    int b_huyen = 0;
                    try
                    {
                        // A district value that cannot be converted stops pricing with a message.
                        b_huyen = chuyen.OBJ_I(((object)drhuyenxa.Value).ToString());
                    }
                    catch
                    {
                        MessageBox.Show("Lỗi: huyện không hợp lệ");
                        return;
                    }

                    string ma_dtac_moi = "";
                    // A missing partner becomes "0". Users who have the "khai_thac" permission
                    // always price with an empty partner code.
                    try { ma_dtac_moi = ma_dtac.Value.ToString(); } catch { ma_dtac_moi = "0"; }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C")
                        {
                            ma_dtac_moi = "";
                        }
                    }
                    catch { }
                    // cuoc_chinh is zeroed before the lookup, so an error return leaves the base
                    // rate at 0, not at a stale price.
                    cuoc_chinh.Value = 0;
                    string gu_tu = v_se_nsd.kvuc;
                    int ngay_adung1 = chuyen.CNG_SO(ngay_adung.Text);
                    try
                    {
                        // If the lookup failed, P_CUOC_CHINH has already shown the error and
                        // returned an empty table. Rows[0] then throws, and the general catch
                        // below shows a second message and returns.
                        DataTable dt_cuoc = P_CUOC_CHINH(1, ma_bg, ma_dtac_moi, b_lhang, kl.ToString(), b_noi_phat, b_huyen, qte, gu_tu, ngay_adung1);
                        // For the listed unit codes, and for unit 250 with the listed customer
                        // codes, a zero base rate is accepted. All other units stop with "chưa
                        // khai cước".
                        if (v_se_nsd.ma_dvi == "250" && ((ma_bg == "TTHY") || (ma_bg == "TTCM") || (ma_bg == "TTHCM") || (ma_bg == "TTBG") || (ma_bg == "TTBN")))
                        {
                        }
                        else if ((v_se_nsd.ma_dvi == "520" || v_se_nsd.ma_dvi == "720" || v_se_nsd.ma_dvi == "740" || v_se_nsd.ma_dvi == "741" ||
                            v_se_nsd.ma_dvi == "150" || v_se_nsd.ma_dvi == "641" || v_se_nsd.ma_dvi == "320" || v_se_nsd.ma_dvi == "540" ||
                            v_se_nsd.ma_dvi == "330" || v_se_nsd.ma_dvi == "310" || v_se_nsd.ma_dvi == "631" || v_se_nsd.ma_dvi == "620")
                            || v_se_nsd.ma_dvi == "470")
                        {
                        }
                        else if (dt_cuoc.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                        // Result columns are read by position: 0 is the base rate, 1 the
                        // surcharge, 4 the amount stored in cuoc_hx, and 2 the surcharge
                        // percentage.
                        cuoc_chinh.Value = dt_cuoc.Rows[0][0].ToString();
                        cuoc_phat.Value = dt_cuoc.Rows[0][1].ToString();
                        cuoc_hx.Value = dt_cuoc.Rows[0][4].ToString();
                        // b_phu_phi is kept in a field because tong_cuoc1 reads it as a percentage
                        // when it recomputes the surcharge.
                        b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }

                    // Get_cuoc_dvu also calls tong_cuoc1 when a service is priced, so totals can
                    // be computed twice, and the second pass uses the final service charge.
                    Get_cuoc_dvu();
                    tong_cuoc1();
                }
                catch { }

            }
        }
        /// <summary>
        /// Returns 0 for any text double.Parse rejects, such as "" or "abc", so blank fields count
        /// as zero in the totals.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_tra;
            try
            {
                b_tra = double.Parse(b_bien);

            }
            catch
            {
                b_tra = 0;
            }
            return b_tra;
        }
        /// <summary>
        /// Computes surcharge, VAT and grand total from the base rate, service charge and
        /// b_phu_phi, and writes them to tong_cuoc, ppnl, vat, dthu and cuoc_dvu.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                double b_cuoc_chinh = chuyen_double(cuoc_chinh.Value.ToString());
                double b_cuoc_hx = chuyen_double(cuoc_hx.Value.ToString());
                // This is the base rate minus cuoc_hx. It is used only as the surcharge base when
                // the district value is "1".
                double b_cuoc_chinh_cthue = b_cuoc_chinh - b_cuoc_hx;

                double b_cuoc_phat = chuyen_double(cuoc_phat.Value.ToString());
                double b_cuoc_dvu = chuyen_double(cuoc_dvu.Value.ToString());
                string so_hieu1 = so_hieu.Text;

                // The district value is also the switch for the surcharge base below. An
                // unreadable value stops the calculation with a message.
                string co_cod = "0"; try { co_cod = drhuyenxa.Value.ToString(); } catch { MessageBox.Show("Lỗi: huyện không hợp lệ"); return; }
                double b_cod = chuyen_double(cod.Value.ToString());
                // The freight before surcharge and VAT is the base rate plus the service charge.
                double b_tong_cuoc = b_cuoc_chinh + b_cuoc_dvu;
                double b_cuoc_phat_tinh_thue = b_cuoc_phat;
                double vat_rate = 0;
                double b_vat_cuoc_ok = 0;
                // Permission flags choose the surcharge base. With "ppnl_dv" it is base plus
                // service, minus COD unless "ppnl_cod" is also set. Otherwise it is the base rate
                // only (with "ppnl_hx" or a district value other than "1") or base minus cuoc_hx
                // (district value "1"). Example: base 100000 at 20% gives 20000.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_cuoc_phat = Math.Round(b_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_cuoc_phat = Math.Round((b_tong_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); // ppnl cod 
                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        // Math.Round without a mode rounds halves to the even neighbour, unlike
                        // the AwayFromZero rounding in the "ppnl_dv" branch.
                        b_cuoc_phat = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        if (co_cod == "1")
                        {
                            b_cuoc_phat = Math.Round(b_cuoc_chinh_cthue * b_phu_phi / 100); /// below cod
                        }
                        else
                            b_cuoc_phat = Math.Round(b_cuoc_chinh * b_phu_phi / 100); // ppnl gia chuyen
                    }
                }

                // The VAT fields b_vat and b_vat_dv are overwritten on every run: 8 when the
                // numeric date from chuyen.CNG_SO falls within the fixed range, 10 otherwise.
                if (chuyen.CNG_SO(ngay_adung.Text) >= 20220200 && chuyen.CNG_SO(ngay_adung.Text) <= 20221231)
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                else
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                // The rate is kept as a fraction. 10 gives 0.1.
                vat_rate = b_vat / 100;
                // tinh vat 
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        // VAT is charged on freight plus surcharge. Example: 100000 + 20000 at 0.1
                        // gives 12000.
                        if (b_vat_dv == 0)
                            b_vat_cuoc_ok = Math.Round((b_cuoc_chinh + b_cuoc_phat) * vat_rate, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_dvu / (10 + vat_rate), 3, MidpointRounding.AwayFromZero);
                        else
                            b_vat_cuoc_ok = Math.Round((b_tong_cuoc + b_cuoc_phat) * vat_rate, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_cuoc_ok = Math.Round((b_tong_cuoc + b_cuoc_phat) / (10 + vat_rate * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For other currencies the surcharge is always recomputed on base plus
                    // service, with three decimals. VAT is rounded to four decimals.
                    b_cuoc_phat = Math.Round(b_tong_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_vat_cuoc_ok = Math.Round((b_tong_cuoc + b_cuoc_phat) * vat_rate, 4, MidpointRounding.AwayFromZero);
                    }

                    else
                    {
                        b_vat_cuoc_ok = Math.Round((b_tong_cuoc + b_cuoc_phat) / (10 + vat_rate * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // tong tien
                double b_tong = b_tong_cuoc + b_cuoc_phat;
                if (b_vat > 0)
                {
                    // When b_vat_dv is positive, the total is freight + surcharge + VAT, so the
                    // example gives 120000 + 12000 = 132000.
                    if (b_vat_dv > 0)
                        b_tong = b_tong + b_vat_cuoc_ok;
                    else
                        b_tong = b_cuoc_chinh + Math.Round(b_cuoc_dvu / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_cuoc_phat + b_vat_cuoc_ok;
                }
                // With chk_vat unchecked, VAT is dropped and the total is freight plus surcharge
                // only, which is 120000 in the example.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_dvu = Math.Round(b_cuoc_dvu / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc = b_cuoc_chinh + b_cuoc_dvu;
                        b_cuoc_phat = Math.Round(b_cuoc_phat / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat_cuoc_ok = 0;
                    b_tong = b_tong_cuoc + b_cuoc_phat;
                }
                // tong_cuoc shows freight plus surcharge without VAT, and dthu shows the amount to
                // collect.
                tong_cuoc.Value = b_tong_cuoc + b_cuoc_phat;
                ppnl.Value = b_cuoc_phat;
                vat.Value = b_vat_cuoc_ok;
                dthu.Value = b_tong;
                cuoc_dvu.Value = b_cuoc_dvu;
            }
            catch
            {
                // Any failure blanks dthu. btn_luu_Click parses dthu, so it cannot save until the
                // total is recomputed.
                dthu.Value = "";
            }
        }
        /// <summary>
        /// Passes the pricing inputs, in this order, to CPN_GTRI_CUOC_CHINH_1. On error it shows
        /// the message and returns an empty table.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] p;
            p = new object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return dt;
        }
        /// <summary>
        /// Prices the extra service whose code is in dvu, as the twin forms do, unless the weight
        /// is "0". This form has no declared-value field, so "0" is sent for it. A loi row zeroes
        /// cuoc_dvu, shows the message and moves focus to dai.
        /// </summary>
        private void Get_cuoc_dvu()
        {
            string b_madvu = dvu.Text.Trim();
            if (kluong.Value.ToString() == "0") return;
            try
            {
                DataTable dt = new DataTable();
                if (b_madvu != "" && b_madvu != "0")
                {
                    // Uses the same international rule as cuoc_chinh1: USD or QT gives 1.
                    int d_qte = (ma_nt.Text == "USD" || tn_qt.Text == "QT") ? 1 : 0;
                    se.se_nsd b_user = new se.se_nsd();
                    // Unlike cuoc_chinh1, this call sends the actual weight kluong and the
                    // district text. The base rate is sent with its commas stripped.
                    object[] p = { 2, ma_kh.Value.ToString(), "", b_madvu, kluong.Value.ToString(), ddl_noiphat.Value.ToString(), drhuyenxa.Text, d_qte, "0", cuoc_chinh.Text.Trim().Replace(",", ""), b_user.kvuc };
                    try { dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_DV_TEN_HUYEN"); }
                    catch (Exception ex) { dt.Columns.Add("loi"); dt.Rows.Add(ex.Message); }
                }
                // The error text is read only when the result actually has a "loi" column.
                string d_loi = (dt.Rows.Count > 0 && dt.Columns.Contains("loi")) ? dt.Rows[0]["loi"].ToString() : "";
                if (dt.Rows.Count == 0) cuoc_dvu.Value = "0";
                else if (d_loi == "")
                {
                    // The service charge is the sum of the "cuoc" column over all returned rows.
                    cuoc_dvu.Value = bang.Fn_TIM_TONG(dt, "cuoc");
                    tong_cuoc1();
                }
                else
                {
                    cuoc_dvu.Value = "0";
                    MessageBox.Show(d_loi);
                    dai.Focus();
                }
            }
            catch (Exception) { cuoc_dvu.Value = 0; }
        }
        /// <summary>
        /// Validates the form, saves the bill through one of two procedures, then refreshes the
        /// list and clears the form.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            se.se_nsd v_se_nsd = new se.se_nsd();
            // The checks run in order and only the first failure is reported: customer code, then
            // a weight for completed bills (unit 130 excepted), then delivery staff for payment
            // method "P".
            if (ma_kh.Text == "")
            {
                MessageBox.Show("loi:Nhập mã khách hàng:loi");
                so_hieu.Focus();
            }
            else if (trang_thai.Text == "Hoàn thành" && v_se_nsd.ma_dvi != "130" &&
                (kluong.Value.ToString() == "" || kluong.Value.ToString() == "0"))
            {
                MessageBox.Show("loi:Nhập khối lượng:loi");
                kluong.Focus();
            }
            else if (pthuc.SelectedValue.ToString() == "P" & nv_gn.Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
            }

            else
            {
                string b_noi_trinh = ddl_noiphat.Value.ToString();
                string ma_dvi = v_se_nsd.ma_dvi;
                string b_kluong = kluong.Value.ToString();
                string b_loai_bp = dr_hang.SelectedValue.ToString();
                // These fields must hold numeric text, as tong_cuoc1 writes them. double.Parse
                // throws otherwise, and that happens before the try below.
                double b_cuoc_chinh = double.Parse(cuoc_chinh.Value.ToString());
                double b_vat = double.Parse(vat.Value.ToString());
                double b_tong_thu = double.Parse(dthu.Value.ToString());
                double b_tong_cuoc = double.Parse(tong_cuoc.Value.ToString());
                double b_cuoc_dvu = double.Parse(cuoc_dvu.Value.ToString());
                double b_cuoc_phat = double.Parse(ppnl.Value.ToString());
                int b_so_kien = 0;
                // An empty piece count is saved as 1.
                if (sokien.Value.ToString() != "")
                {
                    b_so_kien = int.Parse(sokien.Value.ToString());
                }
                else { b_so_kien = 1; }

                string b_phong_ban = "";
                // With no department selected, an empty string is saved.
                try { b_phong_ban = dr_phongban.Value.ToString(); } catch { }

                string b_huyen = drhuyenxa.Value.ToString();
                string gio_nhan1 = gio_nhan.Text;
                try
                {
                    string fileDestPath = txtfileupload.Text;
                    string hinhbc = v_se_nsd.dns + "-" + so_hieu.Text + ".jpg";

                    // A photo is uploaded only when a file was chosen. It is stored as the image
                    // in ptbimage, named from the session's dns and the bill number, and any
                    // upload error is ignored so the save still goes ahead.
                    if (fileDestPath != "") // anh hang nhan
                    {
                        try
                        {
                            byte[] b_byte_image1 = null;

                            ImageConverter imgcon = new ImageConverter();
                            b_byte_image1 = (byte[])imgcon.ConvertTo(ptbimage.Image, System.Type.GetType("System.Byte[]"));

                            Express.tracking.tracking v_track = new Express.tracking.tracking();

                            string b_id = soid.Text;
                            string et = v_track.CAP_NHAT_ANH_HANG_NHAN(v_se_nsd.ma_dvi, v_se_nsd.nsd, v_se_nsd.pas, b_byte_image1, hinhbc);
                        }
                        catch (Exception) { }
                    }

                    // The status code is "3" for a "Treo" bill and "0" for any other.
                    string tkiem = "0";
                    if (trang_thai.Text == "Treo")
                    {
                        tkiem = "3";
                    }
                    string dvuc = dvu.Text;

                    string kieu_000 = "";
                    try { if (lenh.FQL_KTRA("kieu_000") == "C") { kieu_000 = "000"; } } catch { }
                    // Unit 130, or users with the "kieu_000" permission, save through
                    // CPN_BP_KL_NH_130_1. That call also sends the sender phone, sender name and
                    // image name. Everyone else uses CPN_BP_KL_NH_2 with the shorter list.
                    if (v_se_nsd.ma_dvi == "130" || kieu_000 == "000")
                    {
                        // Weight, volumetric weight and COD have both "," and "." removed before
                        // conversion, so the text "2,000" reaches OBJ_N as "2000".
                        object[] parameters = new object[]{"N",soid.Text,so_hieu.Text,b_loai_bp,chuyen.CNG_SO(ngay_adung.Text),
                                                      ma_kh.Value,dc_gui.Text,kh_nhan.Text,dc_nhan.Text,dt_nhan.Text,
                                                      b_so_kien, chuyen.OBJ_N(kluong.Value.ToString().Replace(",","").Replace(".","")) ,
                                                        ddl_noiphat.Value,dvuc,b_huyen,pthuc.SelectedValue.ToString(),ma_nt.Text,
                                                         dai.Value,rong.Value,cao.Value,chuyen.OBJ_N(kluong_qd.Value.ToString().Replace(",","").Replace(".","")),
                                                         nd.Text,b_phong_ban,nv_gn.Text,chuyen.OBJ_N(cod.Value.ToString().Replace(",","").Replace(".","")),
                                                         b_cuoc_chinh,b_cuoc_dvu,b_cuoc_phat,b_tong_cuoc,b_vat ,
                                                        b_tong_thu,gio_nhan1, tkiem,ma_dtac.Value.ToString(),bill_dtac.Text,dthoai_gui.Text,kh_gui.Text,hinhbc};
                        dbsql.P_GOIHAM(parameters, "CPN_BP_KL_NH_130_1");
                    }
                    else
                    {
                        object[] parameters = new object[]{"N",soid.Text,so_hieu.Text,b_loai_bp,chuyen.CNG_SO(ngay_adung.Text),
                                                      ma_kh.Value,dc_gui.Text,kh_nhan.Text,dc_nhan.Text,dt_nhan.Text,
                                                      b_so_kien, chuyen.OBJ_N(kluong.Value.ToString().Replace(",","").Replace(".","")) ,
                                                        ddl_noiphat.Value,dvuc,b_huyen,pthuc.SelectedValue.ToString(),ma_nt.Text,
                                                         dai.Value,rong.Value,cao.Value,chuyen.OBJ_N(kluong_qd.Value.ToString().Replace(",","").Replace(".","")),
                                                         nd.Text,b_phong_ban,nv_gn.Text,chuyen.OBJ_N(cod.Value.ToString().Replace(",","").Replace(".","")),
                                                         b_cuoc_chinh,b_cuoc_dvu,b_cuoc_phat,b_tong_cuoc,b_vat ,
                                                        b_tong_thu,gio_nhan1, tkiem,ma_dtac.Value.ToString(),bill_dtac.Text};
                        dbsql.P_GOIHAM(parameters, "CPN_BP_KL_NH_2");
                    }

                    // The list refreshes only after a successful save.
                    MessageBox.Show("Lưu số liệu thành công!");
                    Get_Data();
                }
                catch (Exception b_loi)
                {
                    // A failed save returns before P_MOI, so the entered data stays on screen for
                    // correction.
                    MessageBox.Show(b_loi.Message);
                    return;
                }
                P_MOI();
                so_hieu.Focus();
            }
        }
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            so_hieu.Focus();
        }
        /// <summary>
        /// Builds the receipt data for the loaded bill and either shows it ("xem") or creates the
        /// report with third argument "1".
        /// </summary>
        private void bill_a5(string b_kieu)
        {

            DataSet tso = new DataSet();
            DataTable dt_o_la = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt_ct = new DataTable();
            DataSet vso = new DataSet();
            // soid "0" is the value P_MOI leaves, so a bill has to be saved or loaded first.
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                se.se_nsd v_se_nsd = se.Fse_KTRA();
                string so_id = soid.Text;
                object[] p = { so_id };
                string hs = "CPN_PHIEU_THU";
                // Unit 300 reads receipt data from its own procedure. The other units use
                // CPN_PHIEU_THU.
                if (v_se_nsd.ma_dvi == "300") hs = "CPN_PHIEU_THU_300";
                dt1 = dbsql.Fdt_LKE(p, hs);
                if (v_se_nsd.ma_dvi == "682" || v_se_nsd.ma_dvi == "850")
                {
                    // For units 682 and 850, the amount in tien_chu is replaced by its wording
                    // from chuyen.Fs_SO_CHU.
                    dt1.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt1.Rows[0]["tien_chu"].ToString(), "đồng");
                }

                if (v_se_nsd.ma_dvi == "130")
                {
                    // For unit 130 the upper-cased bill number is encoded as Code 128 set B text
                    // and written into the barcode column.
                    string so_hieu1 = dt1.Rows[0]["so_hieu"].ToString().ToUpper();
                    string barcodes = "";
                     barcodes = GetCode128B(so_hieu1);
                     dt1.Rows[0]["barcode"] = barcodes;
                   
                }

                // The table is named "TSO" before being copied into the DataSet handed to BC_KT.
                dt1.TableName = "TSO";
                vso.Tables.Add(dt1.Copy());
                string hs1 = "phieu_thu";
                try
                {
                    // The report file name comes from PBP_KIEU_BC and falls back to "phieu_thu" if
                    // that lookup fails. The unit-specific names below override either.
                    DataTable dt = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    hs1 = dt.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                if (v_se_nsd.ma_dvi == "250" || v_se_nsd.ma_dvi == "251" || v_se_nsd.ma_dvi == "252" || v_se_nsd.ma_dvi == "253"
                    || v_se_nsd.ma_dvi == "254" || v_se_nsd.ma_dvi == "255")
                {
                    hs1 = "phieu_thu_250_1";
                }

                if (v_se_nsd.ma_dvi == "300")
                {
                    hs1 = "phieu_thu_300_2";
                }

                if (b_kieu == "xem" & (v_se_nsd.ma_dvi == "700" || v_se_nsd.ma_dvi == "701"))
                {
                    hs1 = "phieu_thu_700_xem";
                }
                if (b_kieu == "xem")
                {
                    BC_KT f7 = new BC_KT(vso, hs1 + ".rpt", "");
                    f7.Show();
                }
                else
                {
                    // BC_KT is only constructed on this path. Show is not called here.
                    BC_KT f8 = new BC_KT(vso, hs1 + ".rpt", "1");
                }
            }
        }
        /// <summary>
        /// Frames the input with characters 204 and 206 around the data and a Code 128 set B check
        /// character.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string ret = "";
            // The checksum starts from the set B start value 104. Each character adds its code
            // value times its 1-based position.
            int sum = 104; // B start value
            int weight = 1;
            // Calculate checksum
            for (int i = 0; i < inputData.Length; i++)
            {
                // A character from 32 up is worth its code minus 32. A control character is worth
                // its code plus 64.
                if (inputData[i] >= 32)
                    sum += (inputData[i] - 32) * (i + 1);
                else
                    sum += (inputData[i] + 64) * (i + 1);
            }
            // Example for "A": 104 + 33×1 = 137, and 137 mod 103 = 34. That is below 95, so it
            // maps to 34 + 32 = 66, the character 'B'.
            sum %= 103;

            // Lookup character code
            if (sum < 95) sum += 32; else sum += 100;

            ret = Convert.ToChar(204) + inputData + Convert.ToChar(sum) + Convert.ToChar(206);
            return ret;
        }
        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }

        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }

        private void btn_huy_Click(object sender, EventArgs e)
        {
            // Deletes the loaded bill only after the Yes/No confirmation. On success it refreshes
            // the list and clears the form. On failure it shows the message and keeps the form as
            // it is.
            if (MessageBox.Show("Lưu ý: Bạn có chắc chắn hủy bill không", "Xóa bill",
                 MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    object[] p = { soid.Text };
                    // The bill is identified only by soid. With soid still "0", the procedure
                    // receives "0".
                    dbsql.P_GOIHAM(p, "CPN_BILL_XOA");
                    MessageBox.Show("Xóa bưu phẩm thành công");
                    Get_Data();
                    P_MOI();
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

        private void ma_kh_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                string ma_kh1 = "";
                // The department list and customer address are reloaded only for a non-empty
                // customer code. Errors from either are ignored.
                if (ma_kh.Value.ToString() != "")
                {
                    ma_kh1 = ma_kh.Value.ToString();
                    Get_Phongban(ma_kh1);
                    get_dchi_kh();
                }
            }
            catch { }
        }

        /// <summary>
        /// Enter in the length field recomputes the volumetric weight and moves focus to the width
        /// field.
        /// </summary>
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TINH_KLUONG_QD();
                rong.Focus();
            }
        }
    }
}
