/*
 * Fills this form's input controls from one record fetched by id, binds its lookup lists, lists
 * records for a date in the grid, and computes charges. The charge path starts with
 * TINH_KLUONG_QD, which sets the chargeable weight. cuoc_chinh1 then sends that weight and the
 * chosen lookups to P_CUOC_CHINH and stores the returned charges in controls and the surcharge
 * percentage in the field b_phu_phi. It finishes by calling Get_cuoc_dvu and tong_cuoc1, which
 * derive the surcharge, VAT and totals. tong_cuoc1 relies on b_phu_phi set by an earlier
 * cuoc_chinh1 call, and it rewrites the fields b_vat and b_vat_dv each time it runs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Drawing2D;
namespace QuameFen
{
    public partial class frm_bill_le_hx : Cthuvien.fnhap
    {

        /// <summary>
        /// Loads the record whose so_id is b_so_id and copies its columns into the controls.
        /// Everything sits in one try with an empty catch. If no row comes back, reading Rows[0]
        /// throws and the controls keep whatever they held, with no message.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id)
        {
            // CHUYEN TIN VAO CAC O
            object[] pas = new object[] { (b_so_id) };
            DataTable dt = dbsql.Fdt_LKE( pas, "CPN_BP_HK_XEM_BY_ID");
            #region CHUYEN_DU_LIEU_KHI_CHON
            try
            {
                // chuyen anh
                string b_img = dt.Rows[0]["imageurl"].ToString();
                // An empty image field gets the placeholder address. A non-empty value shorter
                // than 50 characters is also swapped for that placeholder.
                if (b_img != "")
                {
                    if (b_img.Length < 50)
                    {
                        b_img = "http://media.example/assets/img/no_image.jpg";
                    }
                    Cthuvien.se.se_nsd _nsd = new Cthuvien.se.se_nsd();
                    // Only for the unit codes 141 and 148, every "2019" in the image path is
                    // replaced with "2018" before loading.
                    if (_nsd.ma_dvi == "141" || _nsd.ma_dvi == "148")
                    {
                        ptbimage.ImageLocation = b_img.Replace("2019", "2018");
                    }
                    else
                    {
                        ptbimage.ImageLocation = b_img;
                    }
                    // Sizes the picture box to its panel minus a 10-pixel margin, but only when a
                    // path was set in this branch.
                    ptbimage.Width = panel1.Width - 10;
                    ptbimage.Height = panel1.Height - 10;
                }
                else { ptbimage.ImageLocation = "http://media.example/assets/img/no_image.jpg"; }
                ptbimage.Visible = true;
                ma_kh.Value = dt.Rows[0]["ma_kh"].ToString();
                so_hieu.Text = dt.Rows[0]["so_hieu"].ToString();
                kh_gui.Text = dt.Rows[0]["kh_gui"].ToString();
                dthoai_gui.Text = dt.Rows[0]["dt_gui"].ToString();
                bill_dtac.Text = dt.Rows[0]["bill_dtac"].ToString();
                // This value is set again at the end, after the list is rebound for the currency.
                // The final value comes from tinh or noi_den.
                ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();
                kh_nhan.Text = dt.Rows[0]["nnhan_nhan"].ToString();
                dt_nhan.Text = dt.Rows[0]["dthoai_nhan"].ToString();
                string b_ma_hang = dt.Rows[0]["loai_bp"].ToString();
                // An empty loai_bp falls back to "0". Get_LoaiHang must have bound dr_hang first,
                // or SelectedValue has no list to match against.
                if (b_ma_hang != "") { dr_hang.SelectedValue =b_ma_hang; }
                else { dr_hang.SelectedValue = "0"; }
                // do dl vao cac o
                sokien.Value = dt.Rows[0]["so_kien"].ToString();
                kluong.Value = dt.Rows[0]["kluong"].ToString();
                dc_gui.Text = dt.Rows[0]["dchi_gui"].ToString();                
                dc_nhan.Text = dt.Rows[0]["dchi_nhan"].ToString();
                dvu.Text = dt.Rows[0]["dvu"].ToString();   
                soid.Text= dt.Rows[0]["so_id"].ToString();
                dr_phongban.Value = dt.Rows[0]["phong"].ToString();
                drhuyenxa.Value = dt.Rows[0]["huyen"].ToString();
                cuoc_dvu.Value = dt.Rows[0]["cuoc_bs"].ToString();
                ppnl.Value = dt.Rows[0]["p_phi"].ToString();
                vat.Value = dt.Rows[0]["vat"].ToString();
                gio_nhan.Text= dt.Rows[0]["gio"].ToString();
                // dthu and cod go through OBJ_I, while the size, weight and charge fields go
                // through CH_CSO with the argument 1.
                dthu.Value = chuyen.OBJ_I(dt.Rows[0]["dthu"].ToString());
                dai.Value = chuyen.CH_CSO(dt.Rows[0]["dai"].ToString(), 1);
                rong.Value = chuyen.CH_CSO(dt.Rows[0]["rong"].ToString(), 1);
                cao.Value = chuyen.CH_CSO(dt.Rows[0]["cao"].ToString(), 1);
                kluong_qd.Value = chuyen.CH_CSO(dt.Rows[0]["kluong_qd"].ToString(), 1);
                nd.Text = dt.Rows[0]["nd"].ToString();
                nv_gn.Text = dt.Rows[0]["nv_gn"].ToString();
                cod.Value = chuyen.OBJ_I(dt.Rows[0]["dvu_db"].ToString());
                tong_cuoc.Value = chuyen.CH_CSO(dt.Rows[0]["tien_tt"].ToString(), 1);
                cuoc_chinh.Value = chuyen.CH_CSO(dt.Rows[0]["cuoc_chinh"].ToString(), 1);
                ngay_adung.Text = dt.Rows[0]["ngay_adung"].ToString();
                // ma_tke "3" gives the first status text, and any other value gives the second.
                // Get_Data highlights the same ma_tke value in the grid.
                if (dt.Rows[0]["ma_tke"].ToString() == "3") trang_thai.Text = "Treo";// treo/hoàn thành             
                else trang_thai.Text = "Hoàn thành";
                // calralix thuc
                if (dt.Rows[0]["p_t"].ToString() == "T") pthuc.SelectedIndex = 0;
                else if (dt.Rows[0]["p_t"].ToString() == "P") pthuc.SelectedIndex = 1;
                else if (dt.Rows[0]["p_t"].ToString() == "C") pthuc.SelectedIndex = 2;
                // Tien te
                ma_nt.Value = dt.Rows[0]["ma_nt"].ToString();
                // Reads the displayed text of the currency control, which follows the value set
                // just above.
                string lama_nt = ma_nt.Text;
                if (lama_nt == "VND")
                {
                    // For VND the list is bound to rows keyed by ma_tinh and selected from the
                    // tinh column. Other currencies bind rows keyed by ma and select from noi_den.
                    DataTable dt2 = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                    ddl_noiphat.DataSource = dt2;
                    ddl_noiphat.DisplayMember = "ten";
                    ddl_noiphat.ValueMember = "ma_tinh";
                    ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();
                }
                else
                {
                    DataTable dt2 = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                    ddl_noiphat.DataSource = dt2;
                    ddl_noiphat.DisplayMember = "ten";
                    ddl_noiphat.ValueMember = "ma";
                    ddl_noiphat.Value = dt.Rows[0]["noi_den"].ToString();
                }
            }
            catch
            {
            }
            #endregion
        }


        /// <summary>
        /// Builds a fixed two-row list in memory rather than querying the database. The key "1" is
        /// the one tong_cuoc1 tests to base the surcharge on the main charge without cuoc_hx.
        /// </summary>
        private void Get_Huyenxa()
        {
            DataTable dt_tinh = new DataTable();
            dt_tinh.Columns.Add("ma", typeof(string));
            dt_tinh.Columns.Add("ten", typeof(string));
            DataRow rownew = dt_tinh.NewRow();
            rownew[0] = "0";
            rownew[1] = "Thành phố";
            dt_tinh.Rows.Add(rownew);

            DataRow rownew1 = dt_tinh.NewRow();
            rownew1[0] = "1";
            rownew1[1] = "Huyện xã";
            dt_tinh.Rows.Add(rownew1);

            // Marks the added rows as unchanged, so the table carries no pending row states into
            // the binding.
            dt_tinh.AcceptChanges();

            drhuyenxa.DataSource = dt_tinh;
            drhuyenxa.DisplayMember = "ten";
            drhuyenxa.ValueMember = "ma";
            // Starts every new entry on the "0" row.
            drhuyenxa.SelectedIndex = 0;
        }

        private void Get_LoaiHang()
        {
            // CHUYEN_HANG later sets this list's SelectedValue from loai_bp, and cuoc_chinh1 sends
            // SelectedValue to the charge procedure as b_loai_bp.
            DataTable dt_ls = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            dr_hang.DataSource = dt_ls;
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";
        }

        /// <summary>
        /// Filters the shared table Cthuvien.se.b_dt_phong_kh down to rows whose ma_kh equals
        /// b_ma_kh, then drops that column before binding.
        /// </summary>
        private void Get_Phongban(string b_ma_kh)
        {
            // tu form cha du lieu phong ban ở đây ,lọc theo mã khách hàng ;
            DataTable dt = bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma_kh);
            bang.P_BO_COT(ref dt, "ma_kh");// ma,ma_kh,ten
            dr_phongban.DataSource = dt;
            // The list shows the ma column and uses ten as its value. CHUYEN_HANG sets Value from
            // the record's phong field, so that field is matched against ten.
            dr_phongban.DisplayMember = "ma";
            dr_phongban.ValueMember = "ten";
        }

        /// <summary>
        /// Clears the controls for a new entry. soid "0" marks a record that is not yet saved.
        /// Quantities default to 1 piece and 0 weight, and the currency goes back to VND.
        /// </summary>
        private void P_MOI()  // ok 1 (LAP 1 BIEN LUU NGAY HIEN TAI DE LAY RA)
        {
            // reset text
            so_hieu.Text = "";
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
            // Fills nv_gn from the session returned by Fse_KTRA, not from a freshly constructed
            // se_nsd.
            Cthuvien.se.se_nsd _nsd = Cthuvien.se.Fse_KTRA();
            nv_gn.Text = _nsd.nsd;
            tong_cuoc.Value = "0";
            ppnl.Value = "0";
            cod.Value = "0";
            dr_trangthai.Value = 1;
            so_hieu.Focus();
            label17.Text = "Dịch vụ";
            bill_dtac.Text = "";
            dr_dichvu.Visible = true;
            // Stores the current time as HH:mm; for example, 14:05 becomes "14:05".
            String a1 = String.Format("{0:HH:mm}", DateTime.Now); ;
            gio_nhan.Text = a1;
            txtfileupload.Text = "";
            ptbimage.ImageLocation = "";
            dvu.Text = "";
            ma_nt.Value = "VND";
            Get_Tinh();
            txtkgia.Value = "0";
        }
        /// <summary>
        /// Spells a number out in Vietnamese words. It reads the integer string from its last digit
        /// in groups of three and prepends words, so the text builds from right to left. The "#"
        /// format rounds away any fraction, and zero formats to an empty string, which yields the
        /// word at index 0.
        /// </summary>
        public string ChuyenDoi(double number)
        {
            String s = number.ToString("#");
            String[] so = new String[] { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            String[] Rchu = new String[] { "", "nghìn", "triệu", "tỷ" };
            String chu = " ";
            Boolean am = false;
            Double bso = 0;
            try
            {
                // If parsing fails, bso stays 0, so a negative sign is lost and s is spelled as it
                // stands.
                bso = Convert.ToDouble(s.ToString());
            }
            catch
            {

            }
            if (bso < 0)
            {
                // For a negative value, s is rebuilt from the absolute value so no minus sign
                // reaches the digit loop. The sign word is added at the end.
                bso = -bso;
                s = bso.ToString();
                am = true;
            }
            var lg = s.Length;
            if (lg == 0) chu = so[0] + chu;
            else
            {
                var i = 0;
                while (lg > 0)
                {
                    // Takes the ones, tens and hundreds digit of the current group. A position
                    // before the start of the string is -1, which ends the group early.
                    var so1 = Convert.ToInt32(s.Substring(lg - 1, 1));
                    lg--;
                    int so2;
                    if (lg > 0) so2 = Convert.ToInt32(s.Substring(lg - 1, 1));
                    else so2 = -1;
                    lg--;
                    int so3;
                    if (lg > 0) so3 = Convert.ToInt32(s.Substring(lg - 1, 1));
                    else so3 = -1;
                    lg--;

                    // The group name is added when the group has a non-zero digit. When i is 3 it
                    // is added even for an all-zero group. i then cycles 1, 2, 3, so groups above
                    // the highest name reuse the same names.
                    if ((so1 > 0 || so2 > 0 || so3 > 0) || (i == 3)) chu = Rchu[i] + chu;
                    i++;
                    if (i > 3) i = 1;

                    // Tracing 215: so1=5, so2=1, so3=2. The 5 becomes "lăm" because a tens digit
                    // follows, the 1 adds "mười", and the 2 adds "hai trăm". The result is " hai
                    // trăm mười lăm  việt nam đồng".
                    if ((so1 == 1) && (so2 > 1)) chu = "một " + chu;
                    else
                        if ((so1 == 5) && (so2 > 0)) chu = "lăm " + chu;
                    else
                    if (so1 > 0) chu = so[so1] + " " + chu;

                    if (so2 < 0) break;
                    // A zero tens digit with a non-zero ones digit inserts "lẻ", so 105 reads "một
                    // trăm lẻ năm".
                    if ((so2 == 0) && (so1 > 0)) chu = "lẻ " + chu;
                    if (so2 == 1) chu = "mười " + chu;
                    if (so2 > 1) chu = so[so2] + " mươi " + chu;

                    if (so3 < 0) break;
                    // The hundreds word is written when any digit of the group is non-zero, so
                    // 5,005 includes "không trăm lẻ năm" for the lower group.
                    if ((so3 > 0) || (so2 > 0 || so1 > 0)) chu = so[so3] + " trăm " + chu;
                    chu = " " + chu;
                }
            }
            if (am) chu = "Âm " + chu;
            return chu + "việt nam đồng";
        }
        /// <summary>
        /// Loads the grid for the date in ngay_adung, the partner in ma_dtac and the status in
        /// dr_trangthai. The status falls back to "1" if it cannot be read.
        /// </summary>
        private void Get_Data()  // ok 1 ->> Check lại kiểu hiển thị date (CHAR hay DATETIME)
        {
            // tra cứu
            int b_ngay;
            if (ngay_adung.Text.Contains("/"))
            {
                // Text containing "/" is cut to its first 10 characters and converted with CNG_SO.
                b_ngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Eight digits in ddMMyyyy order are rearranged to yyyyMMdd; for example,
                // "15032022" becomes 20220315.
                b_ngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }
            Cthuvien.se.se_nsd _nsd = new Cthuvien.se.se_nsd();
            string b_ma_kh =(ma_dtac.Value).ToString();
            string b_ttrang = "1";
            try
            {
                b_ttrang = (dr_trangthai.Value).ToString();
            }
            catch
            {

            }
            object[] pas = new object[] { ( b_ngay.ToString()), b_ma_kh,b_ttrang };
            try
            {
                DataTable dt = dbsql.Fdt_LKE( pas, "CPN_BP_HK_XEM_2_1");
                // The result is copied into ultraDataSource1, and the grid is bound to that source
                // rather than directly to the table.
                bang.bang_ultra(ref this.ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                for (int i1 = 0; i1 < gr_lke.Rows.Count; i1++)
                {
                  // Colours rows with ma_tke "3" cyan. This is the same value CHUYEN_HANG shows
                  // with the first status text.
                  if (gr_lke.Rows[i1].Cells["ma_tke"].Value.ToString()=="3"){
                     gr_lke.DisplayLayout.Rows[i1].CellAppearance.BackColor = Color.Cyan;
                  }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message );
            }
                
        }

        #region  A00 - tinh cuoc chinh
        /// <summary>
        /// Chargeable weight is the larger of the entered weight and the size-based weight. The
        /// size-based weight is the product of the three sizes divided by 6000, rounded to one
        /// decimal and multiplied by the piece count. Example: 30×40×50/6000 = 10.0, times 2 pieces
        /// = 20. An entered weight of 15 therefore gives 20.
        /// </summary>
        private void TINH_KLUONG_QD()
        {
            try
            {
                double kich_thuoc = Math.Round(chuyen.OBJ_N(dai.Value) * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value) / 6000, 1) * chuyen.OBJ_N(sokien.Value);
                // The comparison is strict, so equal weights take the size-based value, which is
                // numerically the same.
                if (chuyen.OBJ_N(kluong.Value) > kich_thuoc)
                {
                    kluong_qd.Value = kluong.Value;
                }
                else
                {
                    kluong_qd.Value = kich_thuoc;
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs only when the weight is neither empty nor "0". Any exception not handled inside is
        /// swallowed by the outer empty catch.
        /// </summary>
        private void cuoc_chinh1()
        {
            if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
            {
                try
                {
                    DataTable dt;
                    string b_tinh = ddl_noiphat.Value.ToString();
                    string b_ma_kh = (ma_kh.Value).ToString();
                    double b_kl = chuyen.OBJ_N(kluong_qd.Value);
                    string b_ma_hang = dr_hang.SelectedValue.ToString();
                    Cthuvien.se.se_nsd _nsd = Cthuvien.se.Fse_KTRA();
                    int b_qte;
                    // The international flag b_qte is 1 for USD or when tn_qt shows "QT", and 0
                    // otherwise.
                    if (ma_nt.Text == "USD") b_qte = 1;
                    else b_qte = 0;
                    if (tn_qt.Text == "QT") b_qte = 1;
                    string b_huyen = "";
                    try
                    {
                        b_huyen = drhuyenxa.Text.ToString();
                    }
                    catch
                    {
                        MessageBox.Show("Lỗi: huyện không hợp lệ");
                        return;
                    }
                    string b_ma_dtac = "";
                    try
                    {
                        b_ma_dtac = (ma_dtac.Value).ToString();
                    }
                    catch
                    {
                        // If the partner cannot be read, "0" is sent.
                        b_ma_dtac = "0";


                    }
                    try
                    {
                        // When the khai_thac right returns "C", the partner is cleared, so the
                        // charge lookup runs without a partner code.
                        if (lenh.FQL_KTRA("khai_thac") == "C")
                        {
                            b_ma_dtac = "";
                        }
                    }
                    catch { }
                    // Clears the old main charge first, so a lookup that fails below does not
                    // leave a stale value.
                    cuoc_chinh.Value = 0;
                    string b_kvuc = _nsd.kvuc;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_adung.Text);
                    try
                    {
                        try
                        {
                            // Sends the chargeable weight, not the raw weight. If P_CUOC_CHINH
                            // hits an error, it shows the message and returns an empty table;
                            // reading Rows[0] then throws, and the general handler below reports
                            // it.
                            dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_dtac, b_ma_hang, b_kl.ToString(), b_tinh, b_huyen, b_qte, b_kvuc, b_ngay_ht);
                        }
                        catch (SqlException ex)
                        {
                            tong_cuoc.Value = 0;
                            vat.Value = 0;
                            dthu.Value = 0;
                            MessageBox.Show("loi: " + ex.Message);
                            return;
                        }
                        // For unit 250 with the listed ma_kh values, and for the listed unit
                        // codes, a zero main charge is accepted. Every other unit stops with the
                        // "chưa khai cước" message and zeroed totals.
                        if (_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                        {
                            // dkhong check ket qua tinh cuoc =0 hay chua
                        }
                        else if ((_nsd.ma_dvi == "520" || _nsd.ma_dvi == "720" || _nsd.ma_dvi == "740" || _nsd.ma_dvi == "741" || _nsd.ma_dvi == "150" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "320" || _nsd.ma_dvi == "540" || _nsd.ma_dvi == "330" || _nsd.ma_dvi == "310" || _nsd.ma_dvi == "631" || _nsd.ma_dvi == "620") || (_nsd.ma_dvi == "470"))
                        {
                        }
                        else if (dt.Rows[0][0].ToString() == "0")
                        {
                            tong_cuoc.Value = 0;
                            vat.Value = 0;
                            dthu.Value = 0;
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                        // cuoc_chinh xuất hiện ở đây 
                        cuoc_chinh.Value = dt.Rows[0][0].ToString();
                        // Column 0 is the main charge, column 1 goes to cuoc_phat and column 4 to
                        // cuoc_hx. Column 2 is the surcharge percentage that tong_cuoc1 reads from
                        // b_phu_phi.
                        cuoc_phat.Value = dt.Rows[0][1].ToString();
                        cuoc_hx.Value = dt.Rows[0][4].ToString();
                        b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());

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
                    string b_dvu = dvu.Text;
                    // The service charge must be refreshed before tong_cuoc1, which reads
                    // cuoc_dvu.
                    Get_cuoc_dvu(b_dvu);
                    tong_cuoc1();
                }
                catch
                {

                }
            }

        }
        #endregion
        /// <summary>
        /// Returns 0 for text that Double.Parse rejects, such as an empty string. Parsing follows
        /// the current culture.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_so;
            try
            {
                b_so = Double.Parse(b_bien);
            }
            catch
            {
                b_so = 0;
            }
            return b_so;
        }

        /// <summary>
        /// Derives the surcharge, VAT and totals from the charge controls and b_phu_phi. It writes
        /// tong_cuoc (before VAT), ppnl, vat, dthu (the amount due) and cuoc_dvu. Any exception
        /// blanks dthu.
        /// </summary>
        private void tong_cuoc1()  // ok
        {
            try
            {
                double b_cuoc_vat = chuyen_double(cuoc_chinh.Value.ToString());
                double b_cuoc_hx;
                b_cuoc_hx = chuyen_double(cuoc_hx.Value.ToString());
                // b_cuoc_chinh is the main charge without the cuoc_hx part. It is only used when
                // the surcharge is based on drhuyenxa "1".
                double b_cuoc_chinh = b_cuoc_vat - b_cuoc_hx;
                double b_cuoc_h = chuyen_double(cuoc_phat.Value.ToString());
                double cuoc_dvu1 = chuyen_double(cuoc_dvu.Value.ToString());
                string b_sohieu = so_hieu.Text;
                string b_huyenxa = "0";
                try
                {
                    b_huyenxa = (drhuyenxa.Value).ToString();
                }
                catch
                {
                    MessageBox.Show("Lỗi: huyện không hợp lệ");
                    return;
                }
                // cod
                double b_cod = chuyen_double(cod.Value.ToString());
                //ppnl
                double bc = b_cuoc_vat + cuoc_dvu1;
                double bk = b_cuoc_h;// round ngay tu chinh ko cam cai nay
                double ppnl1 = 0;
                double vat2 = 0;
                // The surcharge base depends on the rights. With ppnl_dv it is main plus service
                // charge, with the cod amount kept only under ppnl_cod. Otherwise it is the main
                // charge, which drops cuoc_hx for drhuyenxa "1" unless ppnl_hx is set. Example: a
                // base of 50,000 at 15% gives 7,500.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        // These branches round half away from zero, while the branches below use
                        // Math.Round's default half-to-even rounding.
                        ppnl1 = Math.Round((bc) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); // tinh ppnl sau khi cong dich vu cod
                    }
                    else ppnl1 = Math.Round((bc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); // tinh ppnl khi ko cong dich vu cod
                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        ppnl1 = Math.Round(b_cuoc_vat * b_phu_phi / 100);
                    }
                    else
                    {
                        if (b_huyenxa == "1")
                        {
                            ppnl1 = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                        }
                        else ppnl1 = Math.Round(b_cuoc_vat * b_phu_phi / 100);
                    }
                }
                // kiem tra thuế
                if (chuyen.CNG_SO(ngay_adung.Text) < 20220200 || chuyen.CNG_SO(ngay_adung.Text) > 20221231)
                {
                    b_vat = 10; b_vat_dv = 10;
                }
                else { b_vat = 8; b_vat_dv = 8; }
                double ty_le_vat = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0) vat2 = Math.Round((b_cuoc_vat + ppnl1) * ty_le_vat, 3, MidpointRounding.AwayFromZero) + Math.Round(cuoc_dvu1 /(10+ty_le_vat), 3, MidpointRounding.AwayFromZero) ;
                        else vat2 = Math.Round((bc + ppnl1) * ty_le_vat, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat2 = Math.Round((bc + ppnl1)/(10+ty_le_vat*10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else { 
                    // ngoai nuoc
                    ppnl1 = Math.Round(bc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat2 = Math.Round((bc + ppnl1) * ty_le_vat, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat2 = Math.Round((bc + ppnl1) / (10 + ty_le_vat * 10), 3, MidpointRounding.AwayFromZero);
                    }
                    
                }
                double thuhoho1 = bc + ppnl1;
                if (b_vat > 0)
                {
                    // When b_vat_dv is positive, the amount due is main plus service charge,
                    // surcharge and VAT.
                    if (b_vat_dv > 0) thuhoho1 += vat2;// do thue cong vao khach trong nuoc
                    else thuhoho1 = b_cuoc_vat + Math.Round(cuoc_dvu1 / 11 * 10, 0, MidpointRounding.AwayFromZero) + ppnl1 + vat2;
                }
                   // With chk_vat unchecked, VAT is dropped and the amount due equals the pre-VAT
                   // total. When b_vat is 0, the charges are first divided by 1.1 and rounded.
                   if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        // mac dinh hang ngheo tru vat
                        b_cuoc_vat = Math.Round(b_cuoc_vat / 1.1, 0, MidpointRounding.AwayFromZero);
                        cuoc_dvu1 = Math.Round(cuoc_dvu1 / 1.1, 0, MidpointRounding.AwayFromZero);
                        bc = b_cuoc_vat + cuoc_dvu1;
                        ppnl1 = Math.Round(ppnl1 / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    vat2 = 0;
                    thuhoho1 = bc + ppnl1;
                }
                tong_cuoc.Value = bc + ppnl1;
                ppnl.Value = ppnl1;
                vat.Value = vat2;
                dthu.Value = thuhoho1;
                cuoc_dvu.Value = cuoc_dvu1;
                // A zero main charge zeroes the total, VAT and amount due, even if a service
                // charge was entered.
                if (b_cuoc_vat == 0)
                {
                    tong_cuoc.Value = 0;
                    vat.Value = 0;
                    dthu.Value = 0;
                }
            }
            catch
            {
                dthu.Value = "";
            }
        }

        #region A0 - run cuoc chinh
        /// <summary>
        /// Passes the arguments in the procedure's parameter order. Any exception is shown in a
        /// message box and an empty table is returned instead of being rethrown.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, string b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] pas = new object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE( pas, "CPN_GTRI_CUOC_CHINH_TEN_HUYEN");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }
        #endregion
    }
}
