/*
 * Runs a voucher entry form that stores the record's id in b_so_id. Clicking a grid row loads that
 * record and sets b_so_id, and btn_moi resets it to "0". Save and delete both send b_so_id to
 * database procedures and then call P_LKE to refill the grid. Leaving some fields triggers
 * recalculation or lookups. P_TINH and ttoan_Leave recompute amounts from one another, l_ct_Leave
 * rebinds the counterpart list, and so_ct_Leave resolves bill numbers into b_dt_bill_id, which
 * btn_nhap_Click later sends with the save.
 */
using System;
using Cthuvien;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolTip;
using System.Text.RegularExpressions;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms
{
    public partial class cp_nh : Cthuvien.fnhap
    {
        /// <summary>
        /// Id of the voucher being edited; "0" means a new voucher. CHUYEN_HANG sets it, P_MOI
        /// resets it, and it is the first argument to PBP_CP_NH and the only argument to
        /// PBP_CP_XOA.
        /// </summary>
        public string b_so_id = "0";
        /// <summary>
        /// Result of the last bill lookup in so_ct_Leave, with so_id and so_bill columns; null
        /// until a lookup has run.
        /// </summary>
        public DataTable b_dt_bill_id = null;

        public cp_nh()
        {
            InitializeComponent();
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            P_LKE();
            DataTable dtBP1 = dbsql.Fdt_LKE("CPN_MA_CP_NHOM_XEM");
            l_ct.DisplayMember = "ten";
            l_ct.ValueMember = "ma";
            l_ct.DataSource = dtBP1;
            // Period choices for l_pb: N, T or Q. btn_nhap_Click falls back to "N" when nothing is
            // selected.
            DataTable dt_pb = new DataTable();
            dt_pb.Columns.Add("ma", typeof(string));
            dt_pb.Columns.Add("ten", typeof(string));
            dt_pb.Rows.Add();
            dt_pb.Rows[0]["ma"] = "N";
            dt_pb.Rows[0]["ten"] = "Theo ngày";
            dt_pb.Rows.Add();
            dt_pb.Rows[1]["ma"] = "T";
            dt_pb.Rows[1]["ten"] = "Theo tháng";
            dt_pb.Rows.Add();
            dt_pb.Rows[2]["ma"] = "Q";
            dt_pb.Rows[2]["ten"] = "Theo quý";
            l_pb.DataSource = dt_pb;
            l_pb.DisplayMember = "ten";
            l_pb.ValueMember = "ma";

            DataTable dt_ct = se.b_dt_cbo;
            bang.P_DOI_VTRI(ref dt_ct, "ma", "ten");
            ten.DataSource = dt_ct;

            var dvi = se.Fse_KTRA();
            String ma_dvi = dvi.ma_dvi;
            // For this unit code the counterpart label and field are hidden.
            if (ma_dvi == "740") { lbl_dt.Visible = false; ma_dt.Visible = false; }
            kieu_chi.SelectedIndex = 0;
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void chi_phi_Load(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void chi_phi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the active grid row into the form. The row's so_id goes into b_so_id before the
        /// detail query, so an empty result still retargets save and delete. Every failure is
        /// swallowed, including no active row, and the fields then stay as they were.
        /// </summary>
        private void CHUYEN_HANG()
        {
            try
            {
                b_so_id = gr_ctu.ActiveRow.Cells["so_id"].Value.ToString();
                DataTable dt1 = dbsql.Fdt_LKE(b_so_id, "PBP_CP_CT");
                DataRow r = dt1.Rows[0];
                form.P_ROW_TEXT(this, r, "l_ct,l_dt,ma_dt,so_ct,ngay_ct,ma_nt,tien,thue,ttoan,t_suat,nd,ten");
                // "CK" selects the second kieu_chi item (Chuyển khoản); any other value selects
                // "TM".
                if (dt1.Rows[0]["mau"].ToString() == "CK")
                {
                    kieu_chi.SelectedIndex = 1;
                }
                else
                    kieu_chi.SelectedIndex = 0;
            }
            catch { }
        }

        /// <summary>
        /// Saves the form through PBP_CP_NH, inserting when b_so_id is "0" and otherwise using the
        /// loaded id, then refreshes the list.
        /// </summary>
        private void btn_nhap_Click(object sender, EventArgs e)
        {
            try
            {
                #region

                if (so_ct.Text.ToString().Trim() == "")
                {
                    MessageBox.Show("loi:Nhập số chứng từ:loi");
                    so_ct.Focus();
                    return;
                }
                String s1 = chuyen.CNG_CSO(ngay_ht.Text);


                // The group sets a one-letter prefix in the hidden l_dt. For any other group, l_dt
                // keeps its current text, which is "C" from the designer.
                String f_1 = l_ct.SelectedValue.ToString();
                if (f_1 == "KETNOI") l_dt.Text = "K";
                if (f_1 == "KHACHHANG") l_dt.Text = "T";
                if (f_1 == "PHAT") l_dt.Text = "P";
                if (f_1 == "THUGOM") l_dt.Text = "C";
                if (f_1 == "VANPHONG") l_dt.Text = "D";
                // Example: group KHACHHANG with counterpart "ABC" gives "TABC".
                String ma_dt1 = l_dt.Text + ma_dt.Text;
                String s3 = chuyen.CNG_CSO(ngay_ct.Text);
                String f_pb = "N";
                String f_pbo = "C";
                if (chk_pbo.Checked == false) f_pbo = "K";
                // SelectedValue is null when nothing is chosen, so ToString throws, the catch runs
                // and f_pb stays "N".
                try
                {
                    f_pb = l_pb.SelectedValue.ToString();
                }
                catch { }
                // Joins bill ids with a trailing comma, e.g. "12,15,". The result is empty when no
                // lookup has run, because the null table throws and the error is caught.
                String f_bill_id = "";
                try
                {
                    for (int b1 = 0; b1 < b_dt_bill_id.Rows.Count; b1++)
                    {
                        f_bill_id = f_bill_id + b_dt_bill_id.Rows[b1]["so_id"].ToString() + ",";
                    }
                }
                catch { }
                // The procedure reads these values by position, so their order and count must stay
                // fixed.
                Object[] r1 = { b_so_id, s1, f_1, ma_dt1, so_ct.Text, s3, ma_nt.Text, tien.Value, thue.Value, t_suat.Value, kieu_chi.Value.ToString(), "", "", "", ten.Text, "", nd.Text, f_pb, f_bill_id };
                dbsql.P_GOIHAM(r1, "PBP_CP_NH");
                P_LKE();
                #endregion
            }
            catch (Exception ex)
            {
                form.P_LOI(this, ex.Message);
            }

        }

        /// <summary>
        /// Fills the grid from PBP_CP_LKE using the posting date as converted by chuyen.CNG_CSO and
        /// the k_lk value (T or N).
        /// </summary>
        private void P_LKE()
        {
            var ss = chuyen.CNG_CSO(ngay_ht.Text);
            var nhom = k_lk.Text;
            Object[] r1 = { ss, nhom };
            DataTable dt1 = dbsql.Fdt_LKE(r1, "PBP_CP_LKE");
            gr_ctu.DataSource = dt1;
        }

        /// <summary>
        /// Deletes the voucher whose id is in b_so_id. b_so_id is not reset afterwards.
        /// </summary>
        private void btn_xoa_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt1 = new DataTable();
                Object[] re = { b_so_id };
                dbsql.P_GOIHAM(re, "PBP_CP_XOA");
                P_LKE();
            }
            catch (Exception ex)
            {
                form.P_LOI(this, ex.Message);
            }

        }


        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }





        private void cp_nh_Load(object sender, EventArgs e)
        {
            kieu_chi.SelectedIndex = 0;
        }


        /// <summary>
        /// Derives tax and total from amount and rate using integer division, which truncates. With
        /// l_vat "C" (its designer value), the amount includes tax: 110000 at 10 gives tax
        /// 110000*10/110 = 10000 and total 110000. With any other value, tax is added on top: tax
        /// 11000 and total 121000.
        /// </summary>
        private void P_TINH()
        {
            int f_thue = 0;
            int f_tt = 0;

            if (t_suat.Value != "") f_thue = int.Parse(t_suat.Value.ToString());
            if (l_vat.Text == "C")
            {
                thue.Value = int.Parse(tien.Value.ToString()) * f_thue / (100 + f_thue);
                ttoan.Value = tien.Value;
            }
            else
            {
                thue.Value = int.Parse(tien.Value.ToString()) * f_thue / 100;
                ttoan.Value = int.Parse(tien.Value.ToString()) + int.Parse(thue.Value.ToString());
            }

            
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {

        }

        /// <summary>
        /// Clears the entry fields and sets b_so_id to "0", so the next save creates a new voucher.
        /// </summary>
        private void P_MOI()
        {
            so_ct.Text = "";
            tien.Value = 0;
            thue.Value = 0;
            ttoan.Value = 0;
            t_suat.Value = 0;
            nd.Text = "";
            b_so_id = "0";
        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void l_vat_Leave(object sender, EventArgs e)
        {
            P_TINH();
        }

        private void tien_Leave(object sender, EventArgs e)
        {
            P_TINH();
        }

        private void t_suat_Leave(object sender, EventArgs e)
        {
            P_TINH();
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        /// <summary>
        /// Works back from the total: total 110000 at rate 10 gives amount 110000*100/110 = 100000
        /// and tax 10000. A parse failure, such as an empty rate, leaves the fields unchanged.
        /// </summary>
        private void ttoan_Leave(object sender, EventArgs e)
        {
            try
            {
                tien.Value = int.Parse(ttoan.Value.ToString()) * 100 / (100 + int.Parse(t_suat.Value.ToString()));
                int s1 = 0;
                s1 = int.Parse(t_suat.Value.ToString());
                tien.Value = int.Parse(ttoan.Value.ToString()) * 100 / (100 + s1);
                thue.Value = int.Parse(ttoan.Value.ToString()) - int.Parse(tien.Value.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Replaces typed text with the selected row's ma. With no selected row, the exception is
        /// swallowed and the typed text is kept.
        /// </summary>
        private void ma_dt_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text;
            }
            catch { }
        }

        private void ma_dt_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// F1 opens a lookup form that depends on the group. Ff_MO returns an open instance when
        /// one exists, and otherwise a new form is created. Owner is set to this form.
        /// </summary>
        private void ma_dt_KeyDown(object sender, KeyEventArgs e)
        {
            String f_1 = l_ct.SelectedValue.ToString();
            if (e.KeyCode == Keys.F1 && f_1 == "KETNOI")
            {
                var ss = form2.Ff_MO("BP_MA_CN_KH");
                if (ss == null) ss = new BP_MA_CN_KH();
                ss.Owner = this;
                ss.Show();
                ss.Activate();
            }
            if (e.KeyCode == Keys.F1 && f_1 == "PHAT")
            {
                var ss = form2.Ff_MO("BP_MA_CN_KH");
                if (ss == null) ss = new BP_MA_CN_KH();
                ss.Owner = this;
                ss.Show();
                ss.Activate();
            }
            if (e.KeyCode == Keys.F1 && f_1 == "C")
            {
                var ss = form2.Ff_MO("ht_ma_nsd");
                if (ss == null) ss = new ht_ma_nsd();
                ss.Owner = this;
                ss.Show();
                ss.Activate();
            }
        }

        /// <summary>
        /// Copies whatever is written into the hidden ret_ma_kh text box into ma_dt.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_dt.Text = ret_ma_kh.Text;
        }

        /// <summary>
        /// Rebinds the counterpart drop-down for the chosen group. VANPHONG clears it. Groups not
        /// listed here leave the previous list bound.
        /// </summary>
        private void l_ct_Leave(object sender, EventArgs e)
        {
            String f_1 = l_ct.SelectedValue.ToString();
            if (f_1 == "KETNOI")
            {
                // Works on a copy, so dropping rows and columns does not alter the shared
                // se.b_dt_ma_kh. This branch keeps rows whose loai is neither 1 nor 2.
                DataTable htkh1 = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref htkh1, "loai", "1");
                bang.P_BO_HANG(ref htkh1, "loai", "2");
                bang.P_BO_COT(ref htkh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email" });
                bang.P_DOI_VTRI(ref htkh1, "ma", "ten_tat");
                ma_dt.DataSource = htkh1;
            }
            if (f_1 == "PHAT")
            {
                DataTable htkh1 = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref htkh1, "loai", "1");
                bang.P_BO_HANG(ref htkh1, "loai", "3");
                bang.P_BO_COT(ref htkh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email" });
                bang.P_DOI_VTRI(ref htkh1, "ma", "ten_tat");
                ma_dt.DataSource = htkh1;
            }
            if (f_1 == "THUGOM")
            {
                // Uses the shared se.b_dt_cbo table itself, not a copy. It is the same table the
                // constructor bound to ten.
                DataTable htkh1 = se.b_dt_cbo;
                bang.P_DOI_VTRI(ref htkh1, "ma", "ten");
                ma_dt.DataSource = htkh1;
            }
            if (f_1 == "VANPHONG")
            {
                ma_dt.DataSource = null;
                ma_dt.Text = "";
            }
            if (f_1 == "KHACHHANG")
            {

                DataTable htkh1 = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref htkh1, "loai", "3");
                bang.P_BO_HANG(ref htkh1, "loai", "2");
                bang.P_BO_COT(ref htkh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau" });
                bang.P_DOI_VTRI(ref htkh1, "ma", "ten_tat");
                ma_dt.DataSource = htkh1;
            }
        }

        /// <summary>
        /// Runs only when chk_bill is checked. Otherwise b_dt_bill_id keeps the result of any
        /// earlier lookup.
        /// </summary>
        private void so_ct_Leave(object sender, EventArgs e)
        {
            if (chk_bill.Checked == true)
            {
                var s1 = so_ct.Text.Replace(" ", "");
                DataTable dt_temp = new DataTable();
                dt_temp.Columns.Add("so_bill", typeof(string));
                // "B1, B2" becomes "B1" and "B2" once spaces are removed. Consecutive commas
                // produce empty entries.
                string[] s2 = Regex.Split(s1, ",");
                for (int x = 0; x < s2.Length; x++)
                {
                    dt_temp.Rows.Add();
                    dt_temp.Rows[x]["so_bill"] = s2[x];
                    dt_temp.AcceptChanges();
                }

                dt_temp.TableName = "bill";
                var xml = bang.bang_xml(dt_temp);
                // CPN_BILL_ID receives the bills as XML from a table named "bill".
                b_dt_bill_id = dbsql.Fdt_LKE(xml, "CPN_BILL_ID");
                for (int x = 0; x < b_dt_bill_id.Rows.Count; x++)
                {
                    // An so_id of "0" marks a bill that was not found. Only the first such bill is
                    // reported, and the list is still stored.
                    if (b_dt_bill_id.Rows[x]["so_id"].ToString() == "0")
                    {
                        MessageBox.Show("loi: bill " + b_dt_bill_id.Rows[x]["so_bill"].ToString() + " không tồn tại:loi");
                        break;
                    }
                }
            }
        }
    }
}
