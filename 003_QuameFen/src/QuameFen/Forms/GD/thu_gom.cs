/*
 * Runs a data-entry screen for collected shipments. The user picks a customer, enters weight,
 * dimensions and payment, and the screen computes the freight; Nhập saves the bill through
 * CPN_BP_HK_NH_1, and Xóa sends an "X" request to the same procedure. Freight is computed in one
 * direction: dimensions and piece count feed TINH_KLUONG_QD, which sets kluong_qd, and TINH_CUOC
 * turns kluong_qd into cuoc_chinh, dthu and tien_tt, keeping the unrounded total in b_tong_cuoc.
 * Get_Data fills the grid for the chosen day, and clicking or moving in it runs CHUYEN_HANG to
 * copy a row back into the inputs. soid holds "0" while no saved bill is loaded, and the delete
 * and A5 print paths refuse to run in that state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ClosedXML.Excel;
using Infragistics.Documents.Excel;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;
using CrystalDecisions.Shared;

namespace QuameFen.Forms.GD
{
    public partial class thu_gom : Cthuvien.fnhap
    {
        /// <summary>
        /// Holds the last total from TINH_CUOC (base fee plus DVDB) before rounding to thousands.
        /// tien_tt_Leave writes it back into dthu when the payment is cleared to zero, so it must
        /// be refreshed by TINH_CUOC before that handler runs.
        /// </summary>
        public double b_tong_cuoc = 0;
        public thu_gom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the pick lists first, then builds the payment-method table in the order G, P, T.
        /// CHUYEN_HANG maps a row's p_t back to SelectedIndex 0, 1 and 2, so reordering these rows
        /// would load the wrong method.
        /// </summary>
        private void thu_gom_Load(object sender, EventArgs e)
        {
            Get_Tinh();
            Get_LoaiHang();
            Get_Dichvu();
            Get_Giaonhan();
            pt_tt.Text = "T";
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow dr = dt.NewRow();
            dr["ma"] = "G";
            dr["ten"] = "Tiền mặt";
            dt.Rows.Add(dr);

            DataRow dr2 = dt.NewRow();
            dr2["ma"] = "P";
            dr2["ten"] = "NN thanh toán";
            dt.Rows.Add(dr2);


            DataRow dr1 = dt.NewRow();
            dr1["ma"] = "T";
            dr1["ten"] = "Công nợ";
            dt.Rows.Add(dr1);

            dt.AcceptChanges();
            this.pthuc.DataSource = dt;
            this.pthuc.DisplayMember = "ten";
            this.pthuc.ValueMember = "ma";
            // Index 0 makes cash ("G") the default; btn_luu then requires a non-empty nv_gn before
            // saving.
            this.pthuc.SelectedIndex = 0;


            // The customer drop-down gets a copy of the session customer table with most columns
            // removed, and ma and ten_tat swapped by P_DOI_VTRI. ma_kh_lhe still reads addresses
            // and phones from the full session table, matching on the same ma value.
            DataTable dtkh = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_COT(ref dtkh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau");
            Cthuvien.bang.P_DOI_VTRI(ref dtkh, "ma", "ten_tat");
            this.ma_kh.DataSource = dtkh;


            // Selects the first gio entry, whose value is "1". btn_luu rejects a gio value of "0".
            gio.SelectedIndex = 0;
            // nv_gn defaults to the logged-in user. CPN_MA_NSD_QU, called with that user and fixed
            // codes, decides whether the user may type another staff code: a first cell of "C"
            // unlocks the field and anything else locks it. An empty result would throw at
            // Rows[0].
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            nv_gn.Text = b_nsd.nsd;
            DataTable b_tabu;
            object[] b_int_bangtk = new object[] {
                        b_nsd.nsd,
                        "CPN",
                        "NHK",
                        "M"
                         };

            b_tabu = Cthuvien.dbsql.Fdt_LKE(b_int_bangtk, "CPN_MA_NSD_QU");
            if (b_tabu.Rows[0][0].ToString() == "C")
            {
                nv_gn.ReadOnly = false;

            }
            else
            {
                nv_gn.ReadOnly = true;

            }
        }
        private void btn_in_Click(object sender, EventArgs e)
        {
            in_phieu_thu();
        }
        /// <summary>
        /// Builds the full-size receipt from CPN_BC_HK, keyed by print date, so_hieu and ma_kh. Its
        /// guard tests so_hieu for "0", while bill_a5 tests soid.
        /// </summary>
        private void in_phieu_thu()
        {
            DataSet b_ds = new DataSet();
            DataTable dt_bc = new DataTable();
            DataTable dt_tp = new DataTable();
            DataTable dt_ma_nh = new DataTable();
            DataSet b_ds_view = new DataSet();
            if (this.so_hieu.Text == "0")
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
                return;

            }
            else
            {
                // ngay_in becomes a yyyymmdd integer. Text with slashes goes through CNG_SO on its
                // first 10 characters. Bare digits are read as ddmmyyyy and reordered: characters
                // 4–7 give the year, 2–3 the month and 0–1 the day.
                int ngay_in = 0;
                if (ngay_adung.Text.Contains("/"))
                {
                    ngay_in = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
                }
                else
                {
                    ngay_in = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));

                }
                object[] int_bangtk = new object[]
                     {ngay_in.ToString(),
                this.so_hieu.Text,
                this.ma_kh.Text
                     };
                dt_bc = Cthuvien.dbsql.Fdt_LKE(int_bangtk, "CPN_BC_HK");

                if (dt_bc.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_bc.Rows.Count; i++)
                    {
                        // The date part is sliced from fixed positions, so ngay_adung must hold at
                        // least 10 characters in dd/mm/yyyy form, or Substring throws.
                        dt_bc.Rows[i]["ngay_thang"] = this.gio.Text + ", " + ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(3, 2) + "/" + ngay_adung.Text.Substring(6, 4);
                        // The report's ten_kh and dchi columns are reused to carry the formatted
                        // dthu_qd and tien_tt amounts, and tien_chu gets dthu_qd spelled out by
                        // Fs_SO_CHU.
                        dt_bc.Rows[i]["ten_kh"] = Cthuvien.chuyen.CH_CSO(dt_bc.Rows[i]["dthu_qd"].ToString(), 1);
                        dt_bc.Rows[i]["dchi"] = Cthuvien.chuyen.CH_CSO(dt_bc.Rows[i]["tien_tt"].ToString(), 1);
                        dt_bc.Rows[i]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_bc.Rows[i]["dthu_qd"].ToString(), "đồng");
                        // A p_t of "T" prints as paid only when tien_tt equals phi; every other
                        // p_t prints as paid by the receiver. The comparison uses the raw numbers,
                        // which is why tien_tt and dthu_qd are overwritten with formatted text
                        // only afterward.
                        if (dt_bc.Rows[i]["p_t"].ToString() == "T")
                        {
                            if (Cthuvien.chuyen.OBJ_N(dt_bc.Rows[i]["tien_tt"].ToString()) == Cthuvien.chuyen.OBJ_N(dt_bc.Rows[i]["phi"].ToString()))
                            {
                                dt_bc.Rows[i]["ht_tt"] = "Đã thanh toán";

                            }
                            else
                            {
                                dt_bc.Rows[i]["ht_tt"] = "Chưa thanh toán";
                            }

                        }
                        else
                        {
                            dt_bc.Rows[i]["ht_tt"] = "Đầu nhận thanh toán";
                        }
                        dt_bc.Rows[i]["tien_tt"] = Cthuvien.chuyen.CH_CSO(dt_bc.Rows[i]["tien_tt"].ToString(), 1);
                        dt_bc.Rows[i]["dthu_qd"] = Cthuvien.chuyen.CH_CSO(dt_bc.Rows[i]["dthu_qd"].ToString(), 1);

                    }
                }

                // The report file reads its data from a table named "TSO", so this name must match
                // what the .rpt expects.
                dt_bc.TableName = "TSO";
                b_ds_view.Tables.Add(dt_bc.Copy());
                BC_KT bcse;
                bcse = new BC_KT(b_ds_view, "phieu_thu_hang_khong_370.rpt", "");
                bcse.Show();

            }
        }

        private void Get_Tinh()
        {
            try
            {
                // Index 2 is the third destination in the designer list. The empty catch lets the
                // form finish loading if the list has fewer items.
                this.ddl_noiphat.SelectedIndex = 2;

            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds the four fixed services with codes "1"–"4". TINH_CUOC may pass the selected code
        /// as b_qte.
        /// </summary>
        private void Get_Dichvu()
        {
            DataTable soid = new DataTable();
            soid.Columns.Add("ma", typeof(string));
            soid.Columns.Add("ten", typeof(string));
            DataRow dr = soid.NewRow();
            dr["ma"] = "1";
            dr["ten"] = "Bay nhanh";
            soid.Rows.Add(dr);
            DataRow dr1 = soid.NewRow();
            dr1["ma"] = "2";
            dr1["ten"] = "Bay đảm bảo";
            soid.Rows.Add(dr1);

            DataRow dr2 = soid.NewRow();
            dr2["ma"] = "3";
            dr2["ten"] = "Bay thường";
            soid.Rows.Add(dr2);

            DataRow dr3 = soid.NewRow();
            dr3["ma"] = "4";
            dr3["ten"] = "Đường bộ";
            soid.Rows.Add(dr3);

            soid.AcceptChanges();
            this.dr_dichvu.DataSource = soid;
            this.dr_dichvu.DisplayMember = "ten";
            this.dr_dichvu.ValueMember = "ma";
            // Index 3 preselects the entry with ma "4".
            this.dr_dichvu.SelectedIndex = 3;
        }
        /// <summary>
        /// Builds the three delivery choices with codes "1"–"3". No default is selected, so
        /// SelectedValue stays unset until the user picks one or CHUYEN_HANG loads a row.
        /// </summary>
        private void Get_Giaonhan()
        {
            DataTable soid = new DataTable();
            soid.Columns.Add("ma", typeof(string));
            soid.Columns.Add("ten", typeof(string));
            DataRow dr = soid.NewRow();
            dr["ma"] = "1";
            dr["ten"] = "Văn phòng";
            soid.Rows.Add(dr);
            DataRow dr1 = soid.NewRow();
            dr1["ma"] = "2";
            dr1["ten"] = "Sân bay";
            soid.Rows.Add(dr1);

            DataRow dr2 = soid.NewRow();
            dr2["ma"] = "3";
            dr2["ten"] = "Địa chỉ khách hàng";
            soid.Rows.Add(dr2);

            soid.AcceptChanges();
            this.dr_giaonhan.DataSource = soid;
            this.dr_giaonhan.DisplayMember = "ten";
            this.dr_giaonhan.ValueMember = "ma";
        }
        private void Get_LoaiHang()
        {
            // Goods types come from CPN_MA_LOAI_SP_XEM. The table must expose "ma" and "ten"
            // columns for the value and display bindings below.
            DataTable soid = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            this.dr_hang.DataSource = soid;
            this.dr_hang.DisplayMember = "ten";
            this.dr_hang.ValueMember = "ma";


        }
        /// <summary>
        /// Derives a tariff zone code. It first builds a zone key by comparing the origin region
        /// with the destination region, then resolves that key through CPN_MA_VUNG_CUOC_HK together
        /// with the goods type and customer. The first cell of the last query is returned.
        /// </summary>
        private string cuoc_vung(string bc_goc, string bc_phat, int b_qte)
        {
            string b_kvuc = "";

            object[] int_bangtk = new object[]
                 { bc_goc};

            DataTable dtse = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KVUC_DVI");
            string b_kvuc_goc = dtse.Rows[0][0].ToString();



            object[] int_bangtk1 = new object[]
                 { bc_phat};
            string b_kvuc_den = "";
            DataTable dtse1 = new DataTable();
            // b_qte of 0 resolves the destination region by province; any other value resolves it
            // by country.
            if (b_qte == 0)
            {
                dtse1 = Cthuvien.dbsql.Fdt_LKE(int_bangtk1, "CPN_MA_KVUC_TINH");
                b_kvuc_den = dtse1.Rows[0][0].ToString();
            }
            else
            {
                dtse1 = Cthuvien.dbsql.Fdt_LKE(int_bangtk1, "CPN_MA_KVUC_NUOC");
                b_kvuc_den = dtse1.Rows[0][0].ToString();
            }

            // Equal regions give "NOIVUNG", or "NOITINH" when origin and destination codes are
            // also equal. Otherwise the key is the two regions joined by a dash; for example,
            // regions A and B give "A-B".
            if (b_kvuc_goc == b_kvuc_den)
            {
                b_kvuc = "NOIVUNG";
                if (bc_goc == bc_phat)
                    b_kvuc = "NOITINH";
            }
            else
            {
                b_kvuc = b_kvuc_goc + "-" + b_kvuc_den;
            }

            object[] int_bangtk2 = new object[]
                 { this.dr_hang.SelectedValue.ToString(),
                         b_kvuc,
                         this.ma_kh.Text,
                 };


            DataTable dtse2 = Cthuvien.dbsql.Fdt_LKE(int_bangtk2, "CPN_MA_VUNG_CUOC_HK");
            string b_ma_vung = dtse2.Rows[0][0].ToString();

            return b_ma_vung;

        }
        /// <summary>
        /// Validates in order (customer, flight hour, staff for cash, payment amount) and stops at
        /// the first failure, focusing the offending field.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            if(ma_kh.Text=="")
            {
                System.Windows.Forms.MessageBox.Show("loi:Nhập mã khách hàng:loi");
                ma_kh.Focus();
                return;
            }
            if (gio.Value.ToString() == "0")
            {
                System.Windows.Forms.MessageBox.Show("loi:Chọn giờ bay:loi");
                gio.Focus();
                return;
            }
            // Only cash ("G") requires a staff code in nv_gn.
            if (pthuc.SelectedValue.ToString() == "G" & nv_gn.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
                return;
            }
            // Payment may not exceed the total minus the discount. For example, dthu 120000 and
            // giamgia 20000 allow tien_tt up to 100000.
            if (chuyen.OBJ_N(tien_tt.Value) > chuyen.OBJ_N(dthu.Value) - chuyen.OBJ_N(giamgia.Value))
            {
                System.Windows.Forms.MessageBox.Show("loi:Thanh toan qua so tien:loi");
                tien_tt.Focus();
                return;
            }

         
            string b_noiphat = ddl_noiphat.Value.ToString();
            Cthuvien.se.se_nsd b_nsd = new Cthuvien.se.se_nsd();
            string b_ma_dvi = b_nsd.ma_dvi;
            string b_kluong = kluong.Value.ToString();

            // When kluong's text has a comma, its integer part is taken and the grams value rounds
            // up to the next kilo: "2,5" gives 2 and 3000. Without a comma, "3" gives 3 and 3000.
            string[] b_mang = b_kluong.Split(new char[] { ',' });
            int i_kluong = 0;
            int i_kluong_qd =0;
            if (b_mang.Length > 1)
            {
                i_kluong = int.Parse(b_mang[0]);
                i_kluong_qd = (i_kluong + 1) * 1000;
            }
            else
            {
                i_kluong = int.Parse(b_kluong);
                i_kluong_qd = i_kluong * 1000;
            }
            int b_noinhan = 0;

            string b_loai = dr_hang.SelectedValue.ToString();
            int b_cuoc = chuyen.OBJ_I(cuoc_chinh.Value);
            int b_cgia = chuyen.OBJ_I(giamgia.Value);

            int b_tt = chuyen.OBJ_I(tien_tt.Value);
            int b_gtt = chuyen.OBJ_I(dthu.Value);
            int b_k_v = 0;
            if(sokien.Value.ToString()!="")
                 b_k_v = int.Parse(sokien.Value.ToString());
            // at_cuoc is the amount after discount. It fills two consecutive slots of the save
            // call.
            int at_cuoc = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            string b_so_nguyen = ChuyenDoi(b_tt);
            int b_ttke = 0;
            // Status "Cắt lại" is stored as ma_tke 3. Get_Data colours such rows cyan, and
            // CHUYEN_HANG maps 3 back to "Cắt lại".
            if (trang_thai.Text == "Cắt lại")
                b_ttke = 3;
          
            try
            {
                // Parameters are positional, so their order must match CPN_BP_HK_NH_1 exactly. The
                // leading "N" marks a save, and btn_huy sends "X" in the same layout. soid "0" is
                // sent for a bill not yet stored.
                object[] pas_int = new object[]
                {"N",
                this.soid.Text,
                this.so_hieu.Text,
                        b_loai,
                        Cthuvien.chuyen.CNG_SO(ngay_adung.Text),
                        this.ma_kh.Text.Trim(),
                        this.kh_gui.Text,
                        this.dc_gui.Text,
                        this.dthoai_gui.Text,
                        this.kh_nhan.Text,
                        this.dc_nhan.Text,
                        this.dt_nhan.Text,
                        sokien.Value,
                        kluong.Value,
                        ddl_noiphat.Value,
                        ddl_noiphat.Text,
                        dr_dichvu.SelectedValue.ToString(),
                        dr_giaonhan.SelectedValue.ToString(),
                        pthuc.SelectedValue.ToString(),
                        "VND",
                        b_tt,
                        at_cuoc,
                        at_cuoc,
                        b_gtt,
                        b_cgia,
                        dai.Value,
                        rong.Value,
                        cao.Value,
                        chuyen.OBJ_N(kluong_qd.Value),
                        nd.Text,
                        gio.Value.ToString(),
                        nv_gn.Text,
                        chuyen.OBJ_N(dvu_db.Value),
                        cuoc_chinh.Value,
                        b_ttke,
                        };
                Cthuvien.dbsql.P_GOIHAM(pas_int, "CPN_BP_HK_NH_1");
                MessageBox.Show("Lưu số liệu thành công!");
                // The grid is reloaded before P_MOI clears the inputs. On an exception the method
                // returns early, so the user's entries stay on screen for correction.
                Get_Data();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            P_MOI();
            ma_kh.Focus();
        }
        /// <summary>
        /// Resets the entry fields for a new bill. nv_gn goes back to the logged-in user, and
        /// trang_thai returns to "Gốc".
        /// </summary>
        private void P_MOI()
        {
            this.so_hieu.Text = "";
            // "0" in soid is the no-bill marker checked by btn_huy and bill_a5.
            this.soid.Text = "0";
            this.ma_kh.Text = "";
            this.kh_gui.Text = "";
            this.dthoai_gui.Text = "";
            this.kh_nhan.Text = "";
            this.dt_nhan.Text = "";
            // A new bill starts with one piece, so TINH_KLUONG_QD multiplies by 1 rather than 0.
            this.sokien.Value = "1";
            this.kluong.Value = "0";
            this.tien_tt.Value = 0;
            this.dc_gui.Text = "";
            this.dc_nhan.Text = "";
            this.cuoc_chinh.Value = "0";
            this.giamgia.Value = "0";
            dai.Value = "0";
            rong.Value = "0";
            cao.Value = "0";
            kluong_qd.Value = "0";
            nd.Text = "";
            this.tien_tt.ReadOnly = false;
            this.trang_thai.Text = "Gốc";
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            this.nv_gn.Text = b_nsd.nsd;
            this.dthu.Value = "0";

        }
      
        /// <summary>
        /// Spells a whole amount in Vietnamese words. It walks the digits from the right in groups
        /// of three (units, tens, hundreds) and prepends words, so the text is built back to front.
        /// </summary>
        public string ChuyenDoi(double number)
        {
            // Format "#" turns 0 into an empty string. That empty string reaches the Leg == 0
            // branch and yields "không".
            string Nums = number.ToString("#");
            string[] Lso = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            string[] Dvi = { "", "nghìn", "triệu", "tỷ" };
            int Leg, Mhay, Hangdv, Hangtr, Hangch;
            string KQuaTemp = " ";
            bool Am = false;
            double So = 0;
            try
            {
                So = Convert.ToDouble(Nums.ToString());

            }
            catch
            {
            }
            // A negative input is made positive for the digit walk, and the result gets an "Âm"
            // prefix at the end.
            if (So < 0)
            {
                So = -So;
                Nums = So.ToString();
                Am = true;
            }
            Leg = Nums.Length;
            if (Leg == 0)
                KQuaTemp = Lso[0] + KQuaTemp;
            else
            {
                Mhay = 0;
                while (Leg > 0)
                {
                    Hangdv = Convert.ToInt32(Nums.Substring(Leg - 1, 1));
                    Leg--;
                    // Missing tens or hundreds digits are marked -100. The break checks below rely
                    // on this marker to stop at the leftmost digit.
                    if (Leg > 0) Hangtr = Convert.ToInt32(Nums.Substring(Leg - 1, 1));
                    else Hangtr = -100;
                    Leg--;
                    if (Leg > 0) Hangch = Convert.ToInt32(Nums.Substring(Leg - 1, 1));
                    else Hangch = -100;
                    Leg--;
                    // The group name (nghìn, triệu, tỷ) is added only when the group has a
                    // non-zero digit, except "tỷ", which is always written.
                    if ((Hangdv > 0) || (Hangtr > 0) || (Hangch > 0) || (Mhay == 3))
                        KQuaTemp = Dvi[Mhay] + KQuaTemp;
                    // After "tỷ" the index wraps to 1, so higher groups reuse nghìn and triệu.
                    Mhay++; if (Mhay > 3) Mhay = 1;
                    // Units take special forms: 1 after tens above 1 becomes "một", and 5 after
                    // non-zero tens becomes "lăm". For example, 15 traces to units 5 and tens 1,
                    // giving "mười lăm".
                    if ((Hangdv == 1) && (Hangtr > 1))
                        KQuaTemp = "một " + KQuaTemp;
                    else
                    {
                        if ((Hangdv == 5) && (Hangtr > 0))
                            KQuaTemp = "lăm " + KQuaTemp;
                        else if (Hangdv > 0)
                            KQuaTemp = Lso[Hangdv] + " " + KQuaTemp;
                    }
                    if (Hangtr < 0) break; else
                    {
                        // A zero tens digit before non-zero units inserts "lẻ", as in 105 → "một
                        // trăm lẻ năm".
                        if ((Hangtr == 0) && (Hangdv > 0)) KQuaTemp = "lẻ " + KQuaTemp;
                        if (Hangtr == 1) KQuaTemp = "mười " + KQuaTemp;
                        if (Hangtr > 1) KQuaTemp = Lso[Hangtr] + " mươi " + KQuaTemp;
                    }
                    if (Hangch < 0) break;
                    else
                    {
                        // Hundreds are spoken even when zero ("không trăm") if any digit in the
                        // group is non-zero.
                        if ((Hangch > 0) || (Hangtr > 0) || (Hangdv > 0))
                            KQuaTemp = Lso[Hangch] + " trăm " + KQuaTemp;
                    }
                    KQuaTemp = ' ' + KQuaTemp;
                }
            }
            if (Am) KQuaTemp = "Âm " + KQuaTemp;
            // The currency words are appended after the built number.
            return KQuaTemp + "việt nam đồng";
        }
      

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            ma_kh.Focus();
        }
        
        /// <summary>
        /// Deletes the loaded bill after confirmation. Nothing happens while soid is "0".
        /// </summary>
        private void btn_huy_Click(object sender, EventArgs e)
        {
            if (this.soid.Text == "0")
            {
                MessageBox.Show("loi:Chưa chọn bill:loi");
                return;
            }
            Cthuvien.se.se_nsd b_nsd = new Cthuvien.se.se_nsd();
            int b_ttke = 0;
            if (trang_thai.Text == "Cắt lại")
                b_ttke = 3;
            DialogResult rc = System.Windows.Forms.MessageBox.Show("Bạn có muốn xóa bưu phẩm này không?", "Hủy bưu phẩm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            // Answering No closes the whole form rather than just cancelling the delete.
            if (rc == System.Windows.Forms.DialogResult.No)
            {
                this.Close();
                return;
            }
            try
            {
                // The "X" request reuses the save layout with amounts zeroed, but passes pt_tt's
                // text where the save passes pthuc.
                object[] pas_int = new object[]
                {
                              "X",
                this.soid.Text,
                this.so_hieu.Text,
                       "",
                        Cthuvien.chuyen.CNG_SO(this.ngay_adung.Text),
                        this.ma_kh.Text,
                        this.kh_gui.Text,
                        this.dc_gui.Text,
                        this.dthoai_gui.Text,
                        this.kh_nhan.Text,
                        this.dc_nhan.Text,
                        this.dt_nhan.Text,
                        this.sokien.Value,
                        this.kluong.Value.ToString(),
                        this.ddl_noiphat.Value.ToString(),
                        this.ddl_noiphat.Text.ToString(),
                        this.dr_dichvu.SelectedValue.ToString(),
                        this.dr_giaonhan.SelectedValue.ToString(),
                        this.pt_tt.Text,
                        "VND",
                        "0",
                        "0",
                        "0",
                        this.cuoc_chinh.Value.ToString().Replace(",", ""),
                         "0",
                         this.dai.Value,
                         this.rong.Value,
                         this.cao.Value,
                        this.kluong_qd.Value,
                        this.nd.Text,
                        "1",
                        "",
                        0,0,
                        b_ttke
                };
                Cthuvien.dbsql.P_GOIHAM(pas_int, "CPN_BP_HK_NH_1");
                MessageBox.Show("Hủy số liệu thành công!");
                Get_Data();
                P_MOI();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Reloads the grid for the date in ngay_adung and the destination in ddl_noiphat, then
        /// highlights re-cut bills.
        /// </summary>
        private void Get_Data()
        {
            int ngay_in = 0;
            if (ngay_adung.Text.Contains("/"))
            {
                ngay_in = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                ngay_in = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));

            }
            Cthuvien.se.se_nsd b_nsd = new Cthuvien.se.se_nsd();
            int ma_nsd = 1;
            // chon "N" sends 0 in the last parameter and any other value sends 1. The designer
            // describes the two choices as all records or the current user's.
            if (chon.Text == "N")
                ma_nsd = 0;
            object[] int_bangtk = new object[]
                 {ngay_in.ToString(),
                this.ddl_noiphat.Value.ToString(),
               0,
               ma_nsd
                };
            try
            {
                DataTable dt = Cthuvien.dbsql.Fdt_LKE(int_bangtk, "CPN_BP_HK_XEM");
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                this.gr_lke.DataSource = ultraDataSource1;

                // Rows with ma_tke "3" (saved as "Cắt lại") are painted cyan.
                for (int i = 0; i < this.gr_lke.Rows.Count; i++)
                {
                    if (this.gr_lke.Rows[i].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        this.gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sets kluong_qd to the larger of actual weight and volumetric weight. For example,
        /// 50×40×30/6000 = 10.0 per piece, times 2 pieces gives 20, so a kluong of 15 yields
        /// kluong_qd 20.
        /// </summary>
        private void TINH_KLUONG_QD()
        {
            // Any conversion error is swallowed and kluong_qd keeps its previous value.
            try
            {
                double b_kl = chuyen.OBJ_N(dai.Value)
                    * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value) / 6000;

                // Each piece's volume weight is rounded to one decimal before multiplying by
                // sokien.
                double b_kltt = System.Math.Round(b_kl, 1) * chuyen.OBJ_N(sokien.Value);
                // On a tie the volumetric value is written, which is numerically the same.
                if (chuyen.OBJ_N(this.kluong.Value) > b_kltt)
                {
                    kluong_qd.Value = this.kluong.Value;
                }
                else
                {
                    kluong_qd.Value = b_kltt;
                }
               
            }
            catch
            {
                
            }
            

        }

        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void ngay_adung_Leave(object sender, EventArgs e)
        {
          
        }

      
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
        /// <summary>
        /// Copies the selected grid row into every input. Fi_TIM_ROW returns a negative index when
        /// no row is active, and the method then does nothing.
        /// </summary>
        private void CHUYEN_HANG()
        {
            int b_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (b_row < 0)
                return;
            this.ma_kh.Text = this.gr_lke.Rows[b_row].Cells["ma_kh"].Value.ToString();
            this.so_hieu.Text = this.gr_lke.Rows[b_row].Cells["so_hieu"].Value.ToString();
            this.kh_gui.Text = this.gr_lke.Rows[b_row].Cells["kh_gui"].Value.ToString();
            this.dthoai_gui.Text = this.gr_lke.Rows[b_row].Cells["dt_gui"].Value.ToString();
            this.ddl_noiphat.Value = this.gr_lke.Rows[b_row].Cells["tinh"].Value.ToString();
            this.kh_nhan.Text = this.gr_lke.Rows[b_row].Cells["nnhan_nhan"].Value.ToString();
            this.dt_nhan.Text = this.gr_lke.Rows[b_row].Cells["dthoai_nhan"].Value.ToString();
            // Assigning dr_hang and dr_dichvu can raise their SelectedIndexChanged handlers, which
            // run TINH_CUOC on partly loaded fields. tien_tt, dthu and cuoc_chinh are set after
            // these lines, so the stored amounts overwrite what that recalculation wrote.
            this.dr_hang.SelectedValue = this.gr_lke.Rows[b_row].Cells["loai_bp"].Value.ToString();
            this.sokien.Value = this.gr_lke.Rows[b_row].Cells["so_kien"].Value.ToString();
            this.kluong.Value = this.gr_lke.Rows[b_row].Cells["kluong"].Value.ToString();
            this.dc_gui.Text = this.gr_lke.Rows[b_row].Cells["dchi_gui"].Value.ToString();
            this.dc_nhan.Text = this.gr_lke.Rows[b_row].Cells["dchi_nhan"].Value.ToString();
            this.dr_dichvu.SelectedValue = this.gr_lke.Rows[b_row].Cells["dvu"].Value.ToString();
            this.soid.Text = this.gr_lke.Rows[b_row].Cells["so_id"].Value.ToString();
            this.dr_giaonhan.SelectedValue = this.gr_lke.Rows[b_row].Cells["giao_nhan"].Value.ToString();
            // tien_tt and dvu_db are loaded as integers, while the other amounts go through CH_CSO
            // formatting.
            this.tien_tt.Value = chuyen.OBJ_I(this.gr_lke.Rows[b_row].Cells["tien_tt"].Value);
            this.giamgia.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["giamgia"].Value.ToString(), 1);
            dai.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["dai"].Value.ToString(), 1);
            rong.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["rong"].Value.ToString(), 1);
            cao.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["cao"].Value.ToString(), 1);
            kluong_qd.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["kluong_qd"].Value.ToString(), 1);
            nd.Text = this.gr_lke.Rows[b_row].Cells["nd"].Value.ToString();
            this.gio.Value = this.gr_lke.Rows[b_row].Cells["gio"].Value.ToString();
            this.nv_gn.Text = this.gr_lke.Rows[b_row].Cells["nv_gn"].Value.ToString();
            this.dvu_db.Value = chuyen.OBJ_I(this.gr_lke.Rows[b_row].Cells["dvu_db"].Value);
            this.dthu.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["dthu"].Value.ToString(),1);
            this.cuoc_chinh.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["cuoc_chinh"].Value.ToString(),1);
            this.ngay_adung.Text = this.gr_lke.Rows[b_row].Cells["ngay_adung"].Value.ToString();
            if (this.gr_lke.Rows[b_row].Cells["ma_tke"].Value.ToString() == "3") this.trang_thai.Text = "Cắt lại";
            else this.trang_thai.Text = "Gốc";
            // p_t codes map to pthuc indexes in the order built in thu_gom_Load: G→0, P→1, T→2.
            // Any other code leaves pthuc unchanged.
            if (this.gr_lke.Rows[b_row].Cells["p_t"].Value.ToString() == "T") this.pthuc.SelectedIndex = 2;
            else if (this.gr_lke.Rows[b_row].Cells["p_t"].Value.ToString() == "P") this.pthuc.SelectedIndex = 1;
            else if (this.gr_lke.Rows[b_row].Cells["p_t"].Value.ToString() == "G") this.pthuc.SelectedIndex = 0;

        }
     
        /// <summary>
        /// Click, cell click, key down and key up on the grid all reload the row, so arrow-key
        /// movement keeps the inputs in step.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
             CHUYEN_HANG();
        }

        private void kluong_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Return)
            {
            }
        }

        /// <summary>
        /// F1 opens the customer maintenance form, reusing an already open instance if Ff_MO finds
        /// one. Enter fills contact details for a non-empty code.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {

                Form frm = Cthuvien.form2.Ff_MO("BP_MA_CN_KH");

                if (frm == null)
                {
                    frm = new BP_MA_CN_KH();
                }
                frm.Owner = this;
                frm.Show();
                frm.Activate();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (this.ma_kh.Text != "")
                {
                    ma_kh_lhe();
                }
            }
        }
        /// <summary>
        /// Fills sender and receiver details from the session customer row whose ma equals ma_kh.
        /// Receiver columns depend on the destination: 700000 reads the *_hcm columns and 550000
        /// the *_dng columns. Any other destination, or an unknown code, leaves the fields
        /// untouched.
        /// </summary>
        private void ma_kh_lhe()
        {
            int b_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", this.ma_kh.Text);
            if (b_row > -1)
            {
                if (this.ddl_noiphat.Value.ToString() == "700000")
                {
                    dc_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dchi"].ToString();
                    dthoai_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["so_dt"].ToString();
                    kh_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["nnhan_hcm"].ToString();
                    dc_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dchi_hcm"].ToString();
                    dt_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dthoai_hcm"].ToString();
                    kh_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["ten_tat"].ToString();
                }
                else
                    if (this.ddl_noiphat.Value.ToString() == "550000")
                    {
                        dc_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dchi"].ToString();
                        dthoai_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["so_dt"].ToString();
                        kh_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["nnhan_dng"].ToString();
                        dc_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dchi_dng"].ToString();
                        dt_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dthoai_dng"].ToString();
                        kh_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["ten_tat"].ToString();
                    }
                    else
                    {

                    }
            }
        }
        /// <summary>
        /// Toggles pt_tt between "T" and "P" on each click; any other text is left as it is.
        /// </summary>
        private void pt_tt_Click(object sender, EventArgs e)
        {
            String b_pt_td = pt_tt.Text;
            if (b_pt_td == "T")
            {
                pt_tt.Text = "P";
            }
            else if (b_pt_td == "P")
            {
                pt_tt.Text = "T";
            }
        }

        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            TINH_CUOC();
     
        }
        /// <summary>
        /// Prices the shipment from kluong_qd through CPN_GTRI_CUOC_CHINH_HK_1. When kluong_qd is
        /// empty or 0, it only zeroes the amounts for a "Cắt lại" bill.
        /// </summary>
        private void TINH_CUOC()
        {
            if (this.kluong_qd.Value.ToString() != "" & this.kluong_qd.Value.ToString() != "0")
            {
                string b_noi_phat = this.ddl_noiphat.Value.ToString();
                double b_kl = chuyen.OBJ_N(this.kluong_qd.Value);
                // Weight is sent in thousandths, so a kluong_qd of 2.5 becomes 2500.
                int b_kl1 = chuyen.OBJ_I(b_kl * 1000);
                int b_noi_nhan = 0;

                string b_loai = this.dr_hang.SelectedValue.ToString();
                int b_qte = 0;
                int b_nn = chuyen.CNG_SO(ngay_adung.Text);
                // The service code is sent as b_qte only when the "hang_khong" setting returns
                // "C"; otherwise 0 is sent.
                if (Cthuvien.lenh.FQL_KTRA("hang_khong") == "C")
                    b_qte = chuyen.OBJ_I(this.dr_dichvu.SelectedValue);
                object[] int_bangtk = new object[]
                 { ma_kh.Text,
                         b_loai,
                         b_kl1,
                         b_qte,
                         b_noi_phat,
                         b_noi_nhan,
                         b_nn
                 };
                DataTable dt = new DataTable();
                dt = Cthuvien.dbsql.Fdt_LKE(int_bangtk, "CPN_GTRI_CUOC_CHINH_HK_1");
                String bs_gtri = dt.Rows[0][0].ToString();
                // A comma in the returned value is treated as a fraction and the integer part is
                // bumped by one, so "45000,5" gives 45001. A parse failure leaves the base at 0.
                String[] mang = bs_gtri.Split(new char[] { ',' });
                int b_cuoc_goc = 0;
                try
                {
                    if (mang.Length > 1)
                    {
                        b_cuoc_goc = int.Parse(mang[0]);
                        b_cuoc_goc++;
                    }
                    else
                        b_cuoc_goc = int.Parse(bs_gtri);
                }
                catch
                {

                }

                int b_cuoc = b_cuoc_goc + chuyen.OBJ_I(dvu_db.Value);
                b_tong_cuoc = b_cuoc;
                
                // The total is rounded to the nearest thousand, with halves going up. For example,
                // base 45001 plus DVDB 10000 gives 55001, which becomes 55000, while 55500 becomes
                // 56000.
                double b_cuoc_qd = System.Math.Round(b_cuoc / 1000.00, MidpointRounding.AwayFromZero) * 1000.00;
                this.cuoc_chinh.Value = b_cuoc_goc;
                // For cash or receiver payment, dthu takes the rounded total and tien_tt copies
                // it. For debt ("T"), dthu keeps the unrounded total and nothing is collected now.
                if (pthuc.SelectedValue.ToString() != "T")
                {
                    this.dthu.Value = b_cuoc_qd;
                    this.tien_tt.Value = this.dthu.Value;
                }
                else
                {
                    this.dthu.Value = b_tong_cuoc;
                    this.tien_tt.Value = 0;
                }

            }
            else
            {
                if (this.trang_thai.Text == "Cắt lại")
                {
                    this.cuoc_chinh.Value = 0;
                    this.dthu.Value = 0;
                    this.giamgia.Value = 0;
                    this.tien_tt.Value = 0;
                    this.dvu_db.Value = 0;
                }

            }
        }

        /// <summary>
        /// Recalculates whenever kluong is non-empty; TINH_CUOC itself skips pricing when kluong_qd
        /// is zero.
        /// </summary>
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            if (this.kluong.Value.ToString() != "" )
            {
                TINH_CUOC();
            }
        }

        /// <summary>
        /// Recalculates on a goods-type change only when a non-zero weight is present.
        /// </summary>
        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.kluong.Value.ToString() != "" & this.kluong.Value.ToString() != "0")
            {
                TINH_CUOC();
            }
        }

     

        private void ma_kh_Leave(object sender, EventArgs e)
        {
           

            if (this.ma_kh.Text != "")
            {
                ma_kh_lhe();
            }

        }

        /// <summary>
        /// A non-zero weight first refreshes kluong_qd and then prices it; the order matters
        /// because TINH_CUOC reads kluong_qd. A zero weight clears all amounts instead.
        /// </summary>
        private void kluong_Leave(object sender, EventArgs e)
        {
            if(this.kluong.Value.ToString() !="0")
            {
                TINH_KLUONG_QD();
                TINH_CUOC();
            }
            else
            {
                this.cuoc_chinh.Value = 0;
                this.dthu.Value = 0;
                this.giamgia.Value = 0;
                this.tien_tt.Value = 0;
            }
        }

       
        /// <summary>
        /// For original bills only, rejects a payment above dthu minus giamgia and keeps focus on
        /// the field.
        /// </summary>
        private void tien_tt_Leave(object sender, EventArgs e)
        {
            if (this.trang_thai.Text == "Gốc")
            {
                if (chuyen.OBJ_I(tien_tt.Value) > chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value))
                {
                    MessageBox.Show("loi:Tổng cước thanh toán không hợp lệ:loi");
                    tien_tt.Focus();
                    return;
                }
                else
                    if (chuyen.OBJ_I(tien_tt.Value) == 0)
                {
                    // Clearing the payment restores dthu to the unrounded b_tong_cuoc from the
                    // last TINH_CUOC.
                    dthu.Value = this.b_tong_cuoc;
                }
            }
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            CHUYEN_HANG();
        }

        private void gr_lke_KeyUp(object sender, KeyEventArgs e)
        {
            CHUYEN_HANG();
        }

        /// <summary>
        /// Debt ("T") locks tien_tt at 0. Other methods set it to total minus discount; for
        /// example, 120000 − 20000 gives 100000.
        /// </summary>
        private void giamgia_Leave(object sender, EventArgs e)
        {
            try
            {
                if (pthuc.SelectedValue.ToString() == "T")
                {
                    tien_tt.ReadOnly = true;
                    tien_tt.Value = 0;
                }
                else
                    tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            }
            catch
            {
                
            }
        }

        private void btnbosung_Click(object sender, EventArgs e)
        {
            
        }
        private void hang_khong_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Text placed in the hidden ret_ma_kh box is copied into ma_kh.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            this.ma_kh.Text = this.ret_ma_kh.Text;
        }

        private void ddl_noiphat_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ddl_noiphat_Leave(object sender, EventArgs e)
        {

        }

        private void ma1_ValueChanged(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Enter in a dimension box refreshes kluong_qd only; the fee is recalculated later from
        /// sokien, kluong_qd or pthuc.
        /// </summary>
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void rong_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void cao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        /// <summary>
        /// Enter in kluong_qd prices the weight typed there directly, without recomputing it from
        /// the dimensions.
        /// </summary>
        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
            }
        }

        /// <summary>
        /// Receiver payment ("P") derives tien_tt from cuoc_chinh minus giamgia and locks the
        /// field.
        /// </summary>
        private void pthuc_ValueChanged(object sender, EventArgs e)
        {
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(cuoc_chinh.Value) - chuyen.OBJ_I(giamgia.Value);
                this.tien_tt.ReadOnly = true;
            }
        }

        private void pthuc_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

     

        private void tien_tt_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dr_kh1_ValueChanged(object sender, EventArgs e)
        {

           
        }

        /// <summary>
        /// Takes the code from the drop-down's selected row. The empty catch covers the case of no
        /// selected row, after which the typed text is used for the lookup.
        /// </summary>
        private void dr_kh1_Leave(object sender, EventArgs e)
        {
             try
            {
               this.ma_kh.Text          = this.ma_kh.SelectedRow.Cells["ma"].Text;
                
            }
            catch
            {   
            }
           
            if (this.ma_kh.Text != "")
            {
                ma_kh_lhe();
            }
        }

        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.ma_kh.Text != "")
                {
                }
            }
        }

        /// <summary>
        /// Enter on the piece count refreshes kluong_qd and then prices it, in that order.
        /// </summary>
        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                TINH_CUOC();
            }
        }

     

        private void label28_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks a typed staff code with CPN_NSD_KTRA. A first cell of "0" shows an error and
        /// keeps focus; query errors are ignored. Otherwise focus moves on to nd.
        /// </summary>
        private void nv_gn_Leave(object sender, EventArgs e)
        {
            if (nv_gn.Text.Trim() != "")
            {
                DataTable b_tabu;
                try
                {
                    b_tabu = Cthuvien.dbsql.Fdt_LKE(nv_gn.Text, "CPN_NSD_KTRA");
                    if (b_tabu.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: cán bộ chưa khai báo");
                        nv_gn.Focus();
                        return;
                    }
                }
                catch
                {
                }


            }
            nd.Focus();
        }

        private void dvu_db_Leave(object sender, EventArgs e)
        {
            TINH_CUOC();
        }
        private void cu(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaving kluong_qd moves focus to dvu_db, whose Leave runs TINH_CUOC again.
        /// </summary>
        private void kluong_qd_Leave(object sender, EventArgs e)
        {
            dvu_db.Focus();
        }

        private void sokien_ValueChanged(object sender, EventArgs e)
        {

        }

        private void nv_gn_TextChanged(object sender, EventArgs e)
        {

        }

        private void sokien_Leave(object sender, EventArgs e)
        {
            
        }

     

        /// <summary>
        /// The print button and the preview button share bill_a5 and differ only in the mode
        /// string.
        /// </summary>
        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }
        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");

        }
        /// <summary>
        /// Builds the A5 receipt from CPN_BC_HK, keyed by soid rather than so_hieu. Row formatting
        /// follows in_phieu_thu, except that p_t "G" prints as paid.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet b_ds = new DataSet();
            DataTable dt_bc = new DataTable();
            DataTable dt_tp = new DataTable();
            DataTable dt_ma_nh = new DataTable();
            DataSet b_ds_view = new DataSet();
            if (this.soid.Text == "0")
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
                return;

            }
            else
            {
                int ngay_in = 0;
                if (ngay_adung.Text.Contains("/"))
                {
                    ngay_in = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
                }
                else
                {
                    ngay_in = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));

                }
                object[] int_bangtk = new object[]
                     {ngay_in.ToString(),
                this.soid.Text,
                this.ma_kh.Text
                     };
                dt_bc = Cthuvien.dbsql.Fdt_LKE(int_bangtk, "CPN_BC_HK");

                if (dt_bc.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_bc.Rows.Count; i++)
                    {
                        dt_bc.Rows[i]["ngay_thang"] = this.gio.Text + ", " + ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(3, 2) + "/" + ngay_adung.Text.Substring(6, 4);
                        dt_bc.Rows[i]["ten_kh"] = Cthuvien.chuyen.CH_CSO(dt_bc.Rows[i]["dthu_qd"].ToString(), 1);
                        dt_bc.Rows[i]["dchi"] = Cthuvien.chuyen.CH_CSO(dt_bc.Rows[i]["tien_tt"].ToString(), 1);
                        dt_bc.Rows[i]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_bc.Rows[i]["dthu_qd"].ToString(), "đồng");
                        if (dt_bc.Rows[i]["p_t"].ToString() == "T")
                        {
                            if (Cthuvien.chuyen.OBJ_N(dt_bc.Rows[i]["tien_tt"].ToString()) == Cthuvien.chuyen.OBJ_N(dt_bc.Rows[i]["phi"].ToString()))
                            {
                                dt_bc.Rows[i]["ht_tt"] = "Đã thanh toán";

                            }
                            else
                            {
                                dt_bc.Rows[i]["ht_tt"] = "Chưa thanh toán";
                            }

                        }
                        else
                        {
                            if (dt_bc.Rows[i]["p_t"].ToString() == "P")
                            {
                                dt_bc.Rows[i]["ht_tt"] = "Đầu nhận thanh toán";
                            }
                            else
                                dt_bc.Rows[i]["ht_tt"] = "Đã thanh toán";
                        }
                        dt_bc.Rows[i]["tien_tt"] = Cthuvien.chuyen.CH_CSO(dt_bc.Rows[i]["tien_tt"].ToString(), 1);
                        dt_bc.Rows[i]["dthu_qd"] = Cthuvien.chuyen.CH_CSO(dt_bc.Rows[i]["dthu_qd"].ToString(), 1);

                    }
                }
                // p_t is dropped once ht_tt has been derived, and a "lien" column is added with
                // the copy label for the report.
                Cthuvien.bang.P_BO_COT(ref dt_bc, "p_t");
                Cthuvien.bang.P_THEM_COL(ref dt_bc, "lien", "Liên 1: Lưu");

                dt_bc.TableName = "TSO";
                b_ds_view.Tables.Add(dt_bc.Copy());
                // "xem" opens a preview window. Any other mode constructs BC_KT with "3" and does
                // not call Show.
                if (b_kieu == "xem")
                {
                    BC_KT bcse;
                    bcse = new BC_KT(b_ds_view, "phieu_thu_hang_khong_370_a5.rpt", "");
                    bcse.Show();
                }
                else
                {
                    BC_KT bcse1;
                    bcse1 = new BC_KT(b_ds_view, "phieu_thu_hang_khong_370_a5.rpt", "3");
                }

            }
        }
      

        /// <summary>
        /// Recalculates the fee, then sets tien_tt by method. "P" gets total minus discount,
        /// read-only. "T" gets 0, read-only. Cash stays editable.
        /// </summary>
        private void pthuc_Leave(object sender, EventArgs e)
        {
            TINH_CUOC();
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                this.tien_tt.ReadOnly = true;
            }
           else if (pthuc.SelectedValue.ToString() == "T")
            {
              tien_tt.ReadOnly = true;
                tien_tt.Value = 0;
            }
            else tien_tt.ReadOnly = false;
        }

        /// <summary>
        /// Leaving the delivery choice jumps focus to the weight field.
        /// </summary>
        private void dr_giaonhan_Leave(object sender, EventArgs e)
        {
            kluong.Focus();
        }

      

        private void giamgia_ValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Leaving the record filter reloads the grid with the new choice and clears the inputs.
        /// </summary>
        private void chon_Leave(object sender, EventArgs e)
        {
            Get_Data();
            P_MOI();
        }

        private void gio_ValueChanged(object sender, EventArgs e)
        {

        }

        private void gio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
        }

        private void gio_SelectionChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Changing the destination reprices the shipment, because the destination is a TINH_CUOC
        /// parameter.
        /// </summary>
        private void ddl_noiphat_SelectionChanged(object sender, EventArgs e)
        {
            TINH_CUOC();
        }

        private void gio_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Enter on the date reloads that day's bills and clears the entry fields.
        /// </summary>
        private void ngay_adung_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Get_Data();
                P_MOI();
            }
        }

        /// <summary>
        /// Enter on the destination refills receiver details, since ma_kh_lhe picks its columns by
        /// destination.
        /// </summary>
        private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ma_kh_lhe();
            }
        }
    }
}
