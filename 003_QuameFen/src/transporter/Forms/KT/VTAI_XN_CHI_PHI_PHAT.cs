/*
 * Lists cost records for a date range, a code chosen in ma_nvgn and a status, then lets the user
 * open one record and send a confirmed set of amounts back. Load fills the filters and calls
 * get_data. get_data runs VTAI_CHI_PHI_PHAT_XEM, binds the result to gr_ctu_xn, shows a count and
 * total, and clears the detail fields through P_moi. Clicking a grid cell copies the active row
 * into the requested fields and their _xn counterparts. ultraButton2 sends the _xn values under
 * VTAI_CHI_PHI_PHAT_XN and reloads when the first returned cell is "1". txtso_id is the shared
 * state: "0" means no record is selected.
 */
using Cthuvien;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class VTAI_XN_CHI_PHI_PHAT : fnhap
    {
        #region "KHAI BÁO CÁC BIẾN TOÀN CỤC"

        /// <summary>
        /// Start and end dates of the search, filled with today's date in dd/MM/yyyy on load and
        /// converted to integers by get_data.
        /// </summary>
        private MaskedTextBox ngay_d;
        private MaskedTextBox ngay_c;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        /// <summary>
        /// Status filter for the search, passed as the fourth query value; it is separate from
        /// dr_tt_xn, which holds the status that gets saved.
        /// </summary>
        private DR_nhapE trang_thai;
        private Infragistics.Win.Misc.UltraLabel lbl21;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        /// <summary>
        /// Grid of search results; its ActiveRow is the source for every detail field filled in
        /// gr_ctu_xn_ClickCell.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu_xn;
        /// <summary>
        /// Summary label; it shows the row count and the tong_ycau total, and is hidden when a
        /// search returns no rows.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbltong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// Code filter for the search, bound on load to a copy of b_dt_ma_kh with "ma" as the value
        /// and "ten" as the text.
        /// </summary>
        private DR_nhapW ma_nvgn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private nd txtlaixe;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private nd txtbienxe;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private nd txtngay_yc;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Panel panel1;
        private Panel panel2;
        private nd km_dau;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private TextBox txtnoidung;
        /// <summary>
        /// Status sent as the second value on save; P_moi sets it to "0", and ClickCell sets it
        /// from the row's trangthai column.
        /// </summary>
        private DR_nhapE dr_tt_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private TextBox txtnd_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private so txtluong_chuyen;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private so txtphi_khac;
        private so boc_xep_psinh;
        private so pho_cam;
        /// <summary>
        /// Id of the selected record. "0" means nothing is selected, and the save handler refuses
        /// to send in that case.
        /// </summary>
        private nd txtso_id;
        private Infragistics.Win.Misc.UltraLabel txttong_tien;
        private so cuoc_km;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private nd txt_ttai;
        private so txtcuoc_chuyen;
        private so txttong_xn;
        private so txttong_ycau;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private nd km_tinh_tien;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private nd km_cuoi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private so tien_dau;
        private so boc_xep;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private so luong_ngay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private so tien_dau_psinh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private so tien_ve;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private so tien_an;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private so tien_an_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private nd km_dau_xn;
        private so tien_ve_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private so tien_dau_psinh_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private so luong_ngay_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private so tien_dau_xn;
        private so boc_xep_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private Infragistics.Win.Misc.UltraLabel ultraLabel35;
        private so cuoc_km_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private so boc_xep_psinh_xn;
        private so pho_cam_xn;
        private so phi_khac_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel38;
        private so km_tinh_tien_xn;
        private so km_cuoi_xn;
        private so tong_phi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel39;
        private so tong_phi_xn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private so tam_ung;
        private Infragistics.Win.Misc.UltraLabel ultraLabel41;
        /// <summary>
        /// Designer component container; it is null until InitializeComponent assigns it, if it
        /// does.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion "KHAI BÁO CÁC BIẾN TOÀN CỤC"

        /// <summary>
        /// Builds the form; InitializeComponent must run first so every control field above exists
        /// before the Load handler touches it.
        /// </summary>
        public VTAI_XN_CHI_PHI_PHAT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the filters and runs the first search, so the grid is filled as soon as the
        /// form opens.
        /// </summary>
        private void VTAI_XN_CHI_PHI_PHAT_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1360, 618);
            // Both dates use dd/MM/yyyy, the text format get_data hands to chuyen.CNG_SO; with
            // today in both, the first search covers only the current day.
            ngay_d.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            ngay_c.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            // Copy gives the form its own table, so anything the ref helpers below do to dt_HH1
            // does not affect b_dt_ma_kh itself.
            DataTable dt_HH1 = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt_HH1, "loai", "1");
            // The column names are passed by ref together with the copy; the table that remains is
            // what the filter list binds to.
            bang.P_BO_COT(
                ref dt_HH1,
                new string[] {
                "ma_dvi",
                "dchi",
                "mst",
                "so_dt",
                "cmt",
                "ma_nh",
                "tk_nh",
                "ck",
                "ma_ct",
                "hoahong",
                "ten_npt",
                "bang_cuoc",
                "mabc",
                "giaonhan",
                "loai",
                "nnhan_hcm",
                "dchi_hcm",
                "dthoai_hcm",
                "nnhan_dng",
                "dchi_dng",
                "dthoai_dng",
                "lien_he",
                "kvuc",
                "ten_e",
                "ten_tat",
                "cong_no",
                "dchi_lh",
                "mat_khau",
                "di_dong",
                "dien_thoai",
                "email",
                "bhoat_dong",
                "nhom",
                "phong",
                "kt_truong",
                "an_cuoc"
                }
            );
            bang.P_DOI_VTRI(ref dt_HH1, "ma", "ten");
            // DataSource is assigned before DisplayMember and ValueMember, which then name the
            // "ten" and "ma" columns of the bound copy.
            ma_nvgn.DataSource = dt_HH1;

            ma_nvgn.DisplayMember = "ten";
            ma_nvgn.ValueMember = "ma";

            // Both status controls get their defaults before get_data runs, so the first query
            // uses status "2".
            trang_thai.Value = "2";

            dr_tt_xn.SelectedIndex = 0;

            get_data();
        }

        /// <summary>
        /// Clears the detail panel without querying again; the grid keeps its rows.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            P_moi();
        }

        /// <summary>
        /// Resets every requested and confirmed field. txtso_id goes back to "0", so the save
        /// button reports that no record is selected until a grid row is clicked again. get_data
        /// calls this after every reload, so values from a previous record never carry over.
        /// </summary>
        protected void P_moi()
        {
            txtso_id.Text = "0";
            km_cuoi_xn.Value = "0";
            km_tinh_tien_xn.Value = "0";
            cuoc_km_xn.Value = "0";
            luong_ngay_xn.Value = "0";
            boc_xep_psinh_xn.Value = "0";
            tien_dau_psinh_xn.Value = "0";
            tien_ve_xn.Value = "0";
            pho_cam_xn.Value = "0";
            tien_an_xn.Value = "0";
            phi_khac_xn.Value = "0";
            txtnd_xn.Text = "";
            txtluong_chuyen.Value = "0";
            tong_phi_xn.Value = "0";
            txttong_xn.Value = "0";
            km_dau_xn.Value = "0";
            txtbienxe.Text = "";
            // Resets the status to be saved to "0"; the Load default for dr_tt_xn uses
            // SelectedIndex 0 instead.
            dr_tt_xn.Value = "0";
            txtngay_yc.Text = "";
            txtlaixe.Text = "";
            km_dau.Value = "0";
            km_cuoi.Value = "0";
            km_tinh_tien.Value = "0";
            cuoc_km.Value = "0";
            tien_dau.Value = "0";
            boc_xep.Value = "0";
            luong_ngay.Value = "0";
            boc_xep_psinh.Value = "0";
            tien_dau_psinh.Value = "0";
            tien_ve.Value = "0";
            pho_cam.Value = "0";
            tien_an.Value = "0";
            txtphi_khac.Value = "0";
            txtnoidung.Text = "";
            txtcuoc_chuyen.Value = "0";
            tong_phi.Value = "0";
            txttong_ycau.Value = "0";
            tam_ung.Value = "0";
        }

        /// <summary>
        /// Runs the search again with the current filter values.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            get_data();
        }

        /// <summary>
        /// Runs the search with the four filters, binds the result, updates the summary label and
        /// clears the detail fields. The load handler, the search button and a successful save all
        /// call it.
        /// </summary>
        protected void get_data()
        {
            // Both dates are read from the masked text, so a changed range takes effect only when
            // this method runs again.
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);

            string ltt = trang_thai.Value.ToString();
            string mnvgn = "";
            // If no code is selected, ma_nvgn.Value can be null; ToString then throws, the empty
            // catch swallows it, and the empty string is sent as the code filter.
            try
            {
                mnvgn = ma_nvgn.Value.ToString();
            }
            catch { }
            // Values are positional: start date, end date, code, status. They must stay in the
            // order VTAI_CHI_PHI_PHAT_XEM expects.
            DataTable dt_search = dbsql.Fdt_LKE(new object[] { ngayd, ngayc, mnvgn, ltt }, "VTAI_CHI_PHI_PHAT_XEM");
            // The table goes through bang_ultra into ultraDataSource3, and that data source, not
            // the DataTable, becomes the grid's DataSource.
            bang.bang_ultra(ref ultraDataSource3, dt_search, 0);
            gr_ctu_xn.DataSource = ultraDataSource3;

            // The label is shown only when rows exist; with none it is hidden, so a stale summary
            // from an earlier search never stays on screen.
            if (dt_search.Rows.Count > 0)
            {
                // tong is the row count stored as a float, not a sum. phi_yc is the tong_ycau
                // total returned by Fn_TIM_TONG, parsed back from text with float.Parse.
                float tong = dt_search.Rows.Count, phi_yc = float.Parse(bang.Fn_TIM_TONG(dt_search, "tong_ycau").ToString());
                // "{0:0,0}" has two digit placeholders with grouping, so 3 rows show as "03". With
                // a comma-grouping culture, 1234567 shows as "1,234,567".
                lbltong.Text = "Tổng yêu cầu: " + string.Format("{0:0,0}", tong) + "   -   Tổng phí yêu cầu: " + string.Format("{0:0,0}", phi_yc);
                lbltong.Visible = true;
            }
            else
            {
                lbltong.Visible = false;
            }
            // Clearing after the grid is rebound means a row must be clicked again before anything
            // can be saved.
            P_moi();
        }

        /// <summary>
        /// Copies the active grid row into the detail fields by column name. Each number is parsed
        /// with float.Parse and shown with "{0:0,0}", so 1500000 shows as "1,500,000". If a column
        /// is missing, a value is null or a value fails to parse, the empty catch ends the copy at
        /// that point: fields set earlier hold the new row's values, and later ones keep what they
        /// had.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                txtso_id.Text = gr_ctu_xn.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                txtngay_yc.Text = gr_ctu_xn.ActiveRow.Cells["ngay_ht"].Value.ToString().Trim();
                txtlaixe.Text = gr_ctu_xn.ActiveRow.Cells["ten_bta"].Value.ToString().Trim();
                txtbienxe.Text = gr_ctu_xn.ActiveRow.Cells["bien_xe"].Value.ToString().Trim();
                // km_dau is shown twice, in the requested km_dau field and in the confirmed
                // km_dau_xn field.
                float km_dau = float.Parse(gr_ctu_xn.ActiveRow.Cells["km_dau"].Value.ToString().Trim());
                this.km_dau.Text = string.Format("{0:0,0}", km_dau);
                this.km_dau_xn.Text = string.Format("{0:0,0}", km_dau);

                float km_cuoi = float.Parse(gr_ctu_xn.ActiveRow.Cells["km_cuoi"].Value.ToString().Trim());
                this.km_cuoi.Text = string.Format("{0:0,0}", km_cuoi);

                float km_tinh_tien = float.Parse(gr_ctu_xn.ActiveRow.Cells["so_km"].Value.ToString().Trim());
                this.km_tinh_tien.Text = string.Format("{0:0,0}", km_tinh_tien);

                // The cuoc_km field is filled from the row's luong_chuyen column.
                float cuoc_km = float.Parse(gr_ctu_xn.ActiveRow.Cells["luong_chuyen"].Value.ToString().Trim());
                this.cuoc_km.Text = string.Format("{0:0,0}", cuoc_km);

                // luong_cban fills both txtcuoc_chuyen and txtluong_chuyen. txtluong_chuyen is the
                // one the save handler sends.
                float cuoc_chuyen = float.Parse(gr_ctu_xn.ActiveRow.Cells["luong_cban"].Value.ToString().Trim());
                this.txtcuoc_chuyen.Text = string.Format("{0:0,0}", cuoc_chuyen);
                this.txtluong_chuyen.Text = string.Format("{0:0,0}", cuoc_chuyen);

                float tien_dau = float.Parse(gr_ctu_xn.ActiveRow.Cells["tien_dau"].Value.ToString().Trim());
                this.tien_dau.Text = string.Format("{0:0,0}", tien_dau);

                float boc_xep = float.Parse(gr_ctu_xn.ActiveRow.Cells["phi_boc_xep"].Value.ToString().Trim());
                this.boc_xep.Text = string.Format("{0:0,0}", boc_xep);

                float luong_ngay = float.Parse(gr_ctu_xn.ActiveRow.Cells["luong_ngay"].Value.ToString().Trim());
                this.luong_ngay.Text = string.Format("{0:0,0}", luong_ngay);

                float boc_xep_psinh = float.Parse(gr_ctu_xn.ActiveRow.Cells["phi_boc_xep_psinh"].Value.ToString().Trim());
                this.boc_xep_psinh.Text = string.Format("{0:0,0}", boc_xep_psinh);

                float tien_dau_psinh = float.Parse(gr_ctu_xn.ActiveRow.Cells["tien_dau_psinh"].Value.ToString().Trim());
                this.tien_dau_psinh.Text = string.Format("{0:0,0}", tien_dau_psinh);

                float tien_ve = float.Parse(gr_ctu_xn.ActiveRow.Cells["tien_ve"].Value.ToString().Trim());
                this.tien_ve.Text = string.Format("{0:0,0}", tien_ve);

                float pho_cam = float.Parse(gr_ctu_xn.ActiveRow.Cells["pho_cam"].Value.ToString().Trim());
                this.pho_cam.Text = string.Format("{0:0,0}", pho_cam);

                float tien_an = float.Parse(gr_ctu_xn.ActiveRow.Cells["tien_an"].Value.ToString().Trim());
                this.tien_an.Text = string.Format("{0:0,0}", tien_an);

                float phi_khac = float.Parse(gr_ctu_xn.ActiveRow.Cells["khac"].Value.ToString().Trim());
                this.txtphi_khac.Text = string.Format("{0:0,0}", phi_khac);

                // tong_psinh and tong_ycau go to the requested totals tong_phi and txttong_ycau;
                // the confirmed totals come from tong_psinh_xn and tong_xn below.
                float txttong_phi = float.Parse(gr_ctu_xn.ActiveRow.Cells["tong_psinh"].Value.ToString().Trim());
                this.tong_phi.Text = string.Format("{0:0,0}", txttong_phi);
                float txttong_ycau = float.Parse(gr_ctu_xn.ActiveRow.Cells["tong_ycau"].Value.ToString().Trim());
                this.txttong_ycau.Text = string.Format("{0:0,0}", txttong_ycau);
                // The requested note is copied as plain text and trimmed.
                txtnoidung.Text = gr_ctu_xn.ActiveRow.Cells["ghi_chu"].Value.ToString().Trim();

                // From here on, the confirmed (_xn) columns fill the editable fields that
                // ultraButton2_Click reads back and sends.
                float km_cuoi_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["km_cuoi_xn"].Value.ToString().Trim());
                this.km_cuoi_xn.Text = string.Format("{0:0,0}", km_cuoi_xn);

                float cuoc_km_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["luong_chuyen_xn"].Value.ToString().Trim());
                this.cuoc_km_xn.Text = string.Format("{0:0,0}", cuoc_km_xn);

                float tien_dau_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["tien_dau_xn"].Value.ToString().Trim());
                this.tien_dau_xn.Text = string.Format("{0:0,0}", tien_dau_xn);

                float boc_xep_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["phi_boc_xep_xn"].Value.ToString().Trim());
                this.boc_xep_xn.Text = string.Format("{0:0,0}", boc_xep_xn);

                float luong_ngay_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["luong_ngay_xn"].Value.ToString().Trim());
                this.luong_ngay_xn.Text = string.Format("{0:0,0}", luong_ngay_xn);

                float boc_xep_psinh_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["phi_boc_xep_psinh_xn"].Value.ToString().Trim());
                this.boc_xep_psinh_xn.Text = string.Format("{0:0,0}", boc_xep_psinh_xn);

                float tien_dau_psinh_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["tien_dau_psinh_xn"].Value.ToString().Trim());
                this.tien_dau_psinh_xn.Text = string.Format("{0:0,0}", tien_dau_psinh_xn);

                float tien_ve_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["tien_ve_xn"].Value.ToString().Trim());
                this.tien_ve_xn.Text = string.Format("{0:0,0}", tien_ve_xn);

                float pho_cam_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["pho_cam_xn"].Value.ToString().Trim());
                this.pho_cam_xn.Text = string.Format("{0:0,0}", pho_cam_xn);

                float tien_an_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["tien_an_xn"].Value.ToString().Trim());
                this.tien_an_xn.Text = string.Format("{0:0,0}", tien_an_xn);

                // The local named phi_khac_xn holds tong_psinh_xn and fills tong_phi_xn.
                float phi_khac_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["tong_psinh_xn"].Value.ToString().Trim());
                this.tong_phi_xn.Text = string.Format("{0:0,0}", phi_khac_xn);

                float txttong_phi_xn = float.Parse(gr_ctu_xn.ActiveRow.Cells["tong_xn"].Value.ToString().Trim());
                this.txttong_xn.Text = string.Format("{0:0,0}", txttong_phi_xn);

                float tam_ung1 = float.Parse(gr_ctu_xn.ActiveRow.Cells["tam_ung"].Value.ToString().Trim());
                this.tam_ung.Text = string.Format("{0:0,0}", tam_ung1);

                txtnd_xn.Text = gr_ctu_xn.ActiveRow.Cells["ghi_chu_xn"].Value.ToString().Trim();
                // The stored status text goes into dr_tt_xn unchanged, so the value saved later is
                // the row's status unless the user changes it.
                dr_tt_xn.Value = gr_ctu_xn.ActiveRow.Cells["trangthai"].Value.ToString();
                txt_ttai.Text = gr_ctu_xn.ActiveRow.Cells["ttai"].Value.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends the confirmed amounts for the selected record. It reads every _xn field, removes
        /// "," group separators, turns empty values into "0", and passes 18 positional values under
        /// VTAI_CHI_PHI_PHAT_XN. On success it reloads through get_data, which also clears the
        /// detail fields, and then reports success.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string trang_thai = dr_tt_xn.Value.ToString();
            string txtso_id = this.txtso_id.Text;
            // Removing "," turns displayed text such as "1,500,000" back into "1500000" before it
            // is sent.
            string km_cuoi_xn = this.km_cuoi_xn.Value.ToString().Replace(",", "");
            string txtnd = this.txtnd_xn.Text;
            string km_tinh_tien_xn = this.km_tinh_tien_xn.Value.ToString().Replace(",", "");
            string cuoc_km_xn = this.cuoc_km_xn.Value.ToString().Replace(",", "");

            string tien_dau_xn = this.tien_dau_xn.Value.ToString().Replace(",", "");
            string boc_xep_xn = this.boc_xep_xn.Value.ToString().Replace(",", "");
            string luong_ngay_xn = this.luong_ngay_xn.Value.ToString().Replace(",", "");
            string boc_xep_psinh_xn = this.boc_xep_psinh_xn.Value.ToString().Replace(",", "");
            string tien_dau_psinh_xn = this.tien_dau_psinh_xn.Value.ToString().Replace(",", "");
            string tien_ve_xn = this.tien_ve_xn.Value.ToString().Replace(",", "");
            string pho_cam_xn = this.pho_cam_xn.Value.ToString().Replace(",", "");
            string tien_an_xn = this.tien_an_xn.Value.ToString().Replace(",", "");
            string phi_khac_xn = this.phi_khac_xn.Value.ToString().Replace(",", "");
            string tong_phi_xn = this.tong_phi_xn.Value.ToString().Replace(",", "");
            string txttong_xn = this.txttong_xn.Value.ToString().Replace(",", "");
            string tam_ung1 = this.tam_ung.Value.ToString().Replace(",", "");
            string txtluong_chuyen = this.txtluong_chuyen.Value.ToString().Replace(",", "");

            // "0" is the value P_moi leaves in txtso_id, so this check catches both a fresh form
            // and the state after any reload.
            if (txtso_id == "0")
            {
                MessageBox.Show("Chọn chuyến xe cần xác nhận!");
            }
            else
            {
                // An empty numeric field is sent as "0". The two note texts, txtnd and the status,
                // are not defaulted and go as read.
                if (km_cuoi_xn == "")
                {
                    km_cuoi_xn = "0";
                }
                if (km_tinh_tien_xn == "")
                {
                    km_tinh_tien_xn = "0";
                }
                if (cuoc_km_xn == "")
                {
                    cuoc_km_xn = "0";
                }
                if (tien_dau_xn == "")
                {
                    tien_dau_xn = "0";
                }
                if (boc_xep_xn == "")
                {
                    boc_xep_xn = "0";
                }
                if (luong_ngay_xn == "")
                {
                    luong_ngay_xn = "0";
                }
                if (boc_xep_psinh_xn == "")
                {
                    boc_xep_psinh_xn = "0";
                }
                if (tien_dau_psinh_xn == "")
                {
                    tien_dau_psinh_xn = "0";
                }
                if (tien_ve_xn == "")
                {
                    tien_ve_xn = "0";
                }
                if (pho_cam_xn == "")
                {
                    pho_cam_xn = "0";
                }
                if (tien_an_xn == "")
                {
                    tien_an_xn = "0";
                }
                if (phi_khac_xn == "")
                {
                    phi_khac_xn = "0";
                }
                if (tong_phi_xn == "")
                {
                    tong_phi_xn = "0";
                }
                if (txttong_xn == "")
                {
                    txttong_xn = "0";
                }
                if (txtluong_chuyen == "")
                {
                    txtluong_chuyen = "0";
                }
                if (tam_ung1 == "")
                {
                    tam_ung1 = "0";
                }

                // Order is positional and must match VTAI_CHI_PHI_PHAT_XN: id, status, km_cuoi_xn,
                // km_tinh_tien_xn, cuoc_km_xn, txtluong_chuyen, the eight cost fields,
                // phi_khac_xn, tong_phi_xn, note, tam_ung.
                object[] arr = { txtso_id, trang_thai, km_cuoi_xn, km_tinh_tien_xn, cuoc_km_xn, txtluong_chuyen, tien_dau_xn, boc_xep_xn, luong_ngay_xn, boc_xep_psinh_xn, tien_dau_psinh_xn, tien_ve_xn, pho_cam_xn, tien_an_xn, phi_khac_xn, tong_phi_xn, txtnd, tam_ung1 };

                string Proname = "VTAI_CHI_PHI_PHAT_XN";
                try
                {
                    DataTable dt_luu = dbsql.Fdt_LKE(arr, Proname);
                    // Success is signalled by "1" in the first cell of the first returned row; any
                    // other value shows no message and leaves the form as it is.
                    if (dt_luu.Rows[0][0].ToString() == "1")
                    {
                        // The reload runs before the message, so the grid already shows the saved
                        // state and the detail panel is cleared when the user sees the
                        // confirmation.
                        get_data();
                        MessageBox.Show("Xác nhận thành công!");
                    }
                }
                catch (SqlException ex)
                {
                    // Only SqlException is caught here; its message is shown with a "loi: "
                    // prefix, and the form is left unchanged.
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }
    }
}
