/*
 * Handles entry of expense vouchers. The constructor fills the lookup lists and calls P_LKE, which
 * loads the grid of vouchers for the posting date. Clicking a grid row runs CHUYEN_HANG, which
 * copies that voucher into the editors and sets b_so_id. Nhập sends every field to "PBP_CP_NH" and
 * Xóa sends b_so_id to "PBP_CP_XOA", and both then reload the grid. Leaving the amount, rate or
 * total field recomputes tax and totals. When chk_bill is ticked, leaving so_ct resolves the typed
 * bill numbers into b_dt_bill_id, and Nhập later reads that table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Text.RegularExpressions;


namespace QuameFen.Forms
{
    public partial class cp_nh : fnhap
    {
        /// <summary>
        /// Id of the voucher being edited. "0" means none is loaded. CHUYEN_HANG sets it, P_MOI
        /// resets it, and btn_nhap and btn_xoa both send it.
        /// </summary>
        public string b_so_id = "0";
        /// <summary>
        /// Set only by so_ct_Leave. While it is null, the loop in btn_nhap throws, the catch
        /// swallows the error, and the bill list sent is "".
        /// </summary>
        public DataTable b_dt_bill_id = null;
        public cp_nh()
        {
            InitializeComponent();
            // P_LKE reads ngay_ht.Text to build its query, so the date must be set before the call
            // below.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            P_LKE();

            DataTable dt;
            // The ma values of this list are the group codes (KETNOI, PHAT, THUGOM, VANPHONG,
            // KHACHHANG) that btn_nhap and l_ct_Leave compare against.
            dt = dbsql.Fdt_LKE("CPN_MA_CP_NHOM_XEM");
            l_ct.DisplayMember = "ten";
            l_ct.ValueMember = "ma";
            l_ct.DataSource = dt;


            // Fixed allocation-period choices built locally: N, T and Q. btn_nhap reads the
            // selected code as pha_bo.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ma", typeof(System.String));
            dt1.Columns.Add("ten", typeof(System.String));

            dt1.Rows.Add(new object[] { });
            dt1.Rows[0]["ma"] = "N";
            dt1.Rows[0]["ten"] = "Theo ngày";

            dt1.Rows.Add(new object[] { });
            dt1.Rows[1]["ma"] = "T";
            dt1.Rows[1]["ten"] = "Theo tháng";

            dt1.Rows.Add(new object[] { });
            dt1.Rows[2]["ma"] = "Q";
            dt1.Rows[2]["ten"] = "Theo quý";

            l_pb.DataSource = dt1;
            l_pb.DisplayMember = "ten";
            l_pb.ValueMember = "ma";

            DataTable dt2 = se.b_dt_cbo;
            bang.P_DOI_VTRI(ref dt2, "ma", "ten");
            ten.DataSource = dt2;

            se.se_nsd nsd = se.Fse_KTRA();
            // For unit "740" the object picker and its label are hidden, so ma_dt keeps whatever
            // text it already holds.
            if (nsd.ma_dvi == "740")
            {
                lbl_dt.Visible = false;
                ma_dt.Visible = false;
            }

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
        /// Loads the active grid row's voucher by so_id through "PBP_CP_CT" and copies the first
        /// result row into the listed controls. b_so_id is assigned before the fetch, so it points
        /// at the clicked row even if the fetch fails. Any exception, such as no active row or an
        /// empty result, is swallowed and the editors stay as they were.
        /// </summary>
        private void CHUYEN_HANG()
        {
            try
            {

                b_so_id = gr_ctu.ActiveRow.Cells["so_id"].Value.ToString();

                DataTable dt = dbsql.Fdt_LKE(b_so_id, "PBP_CP_CT");

                DataRow dr = dt.Rows[0];

                form.P_ROW_TEXT(this,dr, "l_ct,l_dt,ma_dt,so_ct,ngay_ct,ma_nt,tien,thue,ttoan,t_suat,nd,ten");


                // Column mau "CK" selects index 1 (Chuyển khoản). Any other value selects index 0
                // (Tiền mặt).
                if (dt.Rows[0]["mau"].ToString() == "CK")
                {
                    kieu_chi.SelectedIndex = 1;
                }
                else
                {
                    kieu_chi.SelectedIndex = 0;
                }
                
                
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Saves the voucher. A blank so_ct stops here with a message. Otherwise the values are
        /// gathered in the fixed positional order of the array p and sent to "PBP_CP_NH".
        /// </summary>
        private void btn_nhap_Click(object sender, EventArgs e)
        {
            try
            {         

                if (so_ct.Text.ToString().Trim()=="")
                {
                    MessageBox.Show("loi:Nhập số chứng từ:loi");
                    so_ct.Focus();
                    return;
                }

                string ma_ct = chuyen.CNG_CSO(ngay_ht.Text);

                string nhom = l_ct.SelectedValue.ToString();

                // Each group maps to a one-letter prefix for the object code. Example: group
                // "PHAT" with ma_dt "ABC" gives ma_dt1 "PABC". Any other group leaves l_dt with
                // its previous letter, which starts as "C".
                if(nhom=="KETNOI") l_dt.Text = "K";

                if (nhom == "KHACHHANG") l_dt.Text = "T";

                if (nhom == "PHAT") l_dt.Text = "P";

                if (nhom == "THUGOM") l_dt.Text = "C";

                if (nhom == "VANPHONG") l_dt.Text = "D";


                string ma_dt1 = l_dt.Text + ma_dt.Text;              

                string ma_ngay = chuyen.CNG_CSO(ngay_ct.Text);

                // pha_bo defaults to "N" and becomes l_pb's selected value unless reading it
                // throws.
                string pha_bo = "N";

                string pbo = "C";

                if(chk_pbo.Checked==false) pbo = "K";

                try
                {
                    pha_bo = l_pb.SelectedValue.ToString();
                }
                catch
                {

                }

                // Bill ids are joined with a trailing comma. Ids 12 and 15 give "12,15,".
                string s_bill = "";

                try
                {
                    for (int i=0;i<b_dt_bill_id.Rows.Count;i++)
                    {
                        s_bill = s_bill + b_dt_bill_id.Rows[i]["so_id"].ToString() + ",";

                    }

                }
                catch
                {

                }

                // The routine reads these values by position, so the order, including the
                // empty-string slots, must stay as is. kieu_chi.Value is "TM" or "CK".
                object[] p =
                {
                     b_so_id,ma_ct,nhom,ma_dt1,so_ct.Text,ma_ngay,
                     ma_nt.Text,tien.Value,thue.Value,t_suat.Value,kieu_chi.Value.ToString(),"","","",ten.Text,"",nd.Text,pha_bo,s_bill

                };

                dbsql.P_GOIHAM(p, "PBP_CP_NH");

                // Only the grid is refreshed. The editors and b_so_id are kept, so pressing Nhập
                // again sends the same b_so_id.
                P_LKE();


            }
            catch (Exception ex)
            {
                form.P_LOI(this, ex.Message);
            }

        }

        /// <summary>
        /// Lists vouchers for the posting-date code and the k_lk filter ("T" or "N") through
        /// "PBP_CP_LKE". The result is bound straight to the grid and replaces the designer's
        /// ultraDataSource2.
        /// </summary>
        private void P_LKE()
        {
            string ma_ct = chuyen.CNG_CSO(ngay_ht.Text);
            string ma_nv = k_lk.Text;

            object[] p = { ma_ct, ma_nv };

            DataTable dt = dbsql.Fdt_LKE(p, "PBP_CP_LKE");

            gr_ctu.DataSource = dt;
        }

        /// <summary>
        /// Sends the current b_so_id to "PBP_CP_XOA" even when it is "0", then reloads the grid.
        /// </summary>
        private void btn_xoa_Click(object sender, EventArgs e)
        {
            try
            {


                DataTable dt = new DataTable();
                object[] p = { b_so_id };
                dbsql.P_GOIHAM(p, "PBP_CP_XOA");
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
        /// Whole-number tax math. With l_vat "C" the amount already includes tax: tien 110000 at
        /// rate 10 gives thue 11000000/110 = 10000 and ttoan 110000. With any other value the tax
        /// is added: tien 100000 at rate 10 gives thue 10000 and ttoan 110000. Integer division
        /// truncates, so tien 1000 at rate 8 gives 8000/108 = 74.
        /// </summary>
        private void P_TINH()
        {
            int thue1ss = 0;
            int tien2 = 0;

            if (!(t_suat.Value == ""))  thue1ss = int.Parse(t_suat.Value.ToString());

            if (l_vat.Text == "C")
            {
                thue.Value = int.Parse(tien.Value.ToString()) * thue1ss / (100 + thue1ss);
                ttoan.Value = tien.Value;
            }
            else
            {
                thue.Value = int.Parse(tien.Value.ToString()) * thue1ss / 100;
                ttoan.Value = int.Parse(tien.Value.ToString()) + int.Parse(thue.Value.ToString());
            }
        }

        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {

        }

        /// <summary>
        /// Clears the entry fields and resets b_so_id to "0", so the next Nhập sends 0 instead of
        /// the last loaded id. Group, object, currency and payment type are kept.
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
        /// Works backward from the total. ttoan 110000 at rate 10 gives tien 11000000/110 = 100000
        /// and thue 110000 - 100000 = 10000. Any parse failure leaves the fields partly or wholly
        /// unchanged with no message.
        /// </summary>
        private void ttoan_Leave(object sender, EventArgs e)
        {
            try
            {
                tien.Value = int.Parse(ttoan.Value.ToString()) * 100 / (100 + int.Parse(t_suat.Value.ToString()));

                int thue1 = 0;

                thue1 = int.Parse(t_suat.Value.ToString());

                tien.Value = int.Parse(ttoan.Value.ToString()) * 100 / (100 + thue1);

                thue.Value = int.Parse(ttoan.Value.ToString()) - int.Parse(tien.Value.ToString());
            }
            catch
            {
            }
        }

        private void ma_dt_Leave(object sender, EventArgs e)
        {
            try
            {
                // Replaces the shown text with the ma cell of the selected dropdown row. With no
                // selected row the exception is swallowed and the text stays.
                ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
            
        }

        private void ma_dt_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// On F1, opens a lookup form that depends on the group: BP_MA_CN_KH for KETNOI or PHAT,
        /// ht_ma_nsd for "C". An instance already open through form2.Ff_MO is reused, otherwise a
        /// new one is created, and this form becomes its owner.
        /// </summary>
        private void ma_dt_KeyDown(object sender, KeyEventArgs e)
        {
            string nhom = l_ct.SelectedValue.ToString();

            if(e.KeyCode==Keys.F1 && nhom=="KETNOI")
            {
                BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (f == null) f = new BP_MA_CN_KH();
                f.Owner = this;
                f.Show();
                f.Activate();
            }

            if (e.KeyCode == Keys.F1 && nhom == "PHAT")
            {
                BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (f == null) f = new BP_MA_CN_KH();
                f.Owner = this;
                f.Show();
                f.Activate();
            }

            if (e.KeyCode == Keys.F1 && nhom == "C")
            {
                ht_ma_nsd f = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                if (f == null) f = new ht_ma_nsd();
                f.Owner = this;
                f.Show();
                f.Activate();
            }
        }

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Text written into the hidden ret_ma_kh is mirrored into ma_dt.
            ma_dt.Text = ret_ma_kh.Text;
        }

        /// <summary>
        /// Rebinds ma_dt's list to match the chosen group. A group code not handled below leaves
        /// the previous list in place.
        /// </summary>
        private void l_ct_Leave(object sender, EventArgs e)
        {
            string nhom = l_ct.SelectedValue.ToString();

            if (nhom == "KETNOI")
            {
                // Copy() keeps the shared se.b_dt_ma_kh untouched while rows and columns are
                // pruned. KETNOI passes loai "1" and "2", PHAT passes "1" and "3", and KHACHHANG
                // passes "3" and "2".
                DataTable dt3 = se.b_dt_ma_kh.Copy();
                
                bang.P_BO_HANG(ref dt3, "loai", "1");
                bang.P_BO_HANG(ref dt3, "loai", "2");
                bang.P_BO_COT(ref dt3, new string[] { "ma_dvi", "dchi", "mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt","bang_cuoc","mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                    "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no","dchi_lh","mat_khau","di_dong","dien_thoai","email"});
                bang.P_DOI_VTRI(ref dt3, "ma", "ten_tat");
                ma_dt.DataSource = dt3;
            }

            if (nhom == "PHAT")
            {
                DataTable dt3 = se.b_dt_ma_kh.Copy();
               
                bang.P_BO_HANG(ref dt3, "loai", "1");
                bang.P_BO_HANG(ref dt3, "loai", "3");
                bang.P_BO_COT(ref dt3, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                    "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no","dchi_lh","mat_khau","di_dong","dien_thoai","email"});
                bang.P_DOI_VTRI(ref dt3, "ma", "ten_tat");
                ma_dt.DataSource = dt3;
            }

            if (nhom == "THUGOM")
            {
                // Unlike the other branches, this binds se.b_dt_cbo directly without Copy(), just
                // as the constructor does for ten.
                DataTable dt3 = se.b_dt_cbo;                
                bang.P_DOI_VTRI(ref dt3, "ma", "ten");
                ma_dt.DataSource = dt3;
            }

            if (nhom == "VANPHONG")
            {
                // VANPHONG has no object list, so both the binding and the typed code are cleared.
                ma_dt.DataSource = null;
                ma_dt.Text = "";
            }

            if (nhom == "KHACHHANG")
            {
                DataTable dt3 = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt3, "loai", "3");
                bang.P_BO_HANG(ref dt3, "loai", "2");
                // This drop list omits di_dong, dien_thoai and email, so those columns stay in the
                // KHACHHANG list.
                bang.P_BO_COT(ref dt3, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                    "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no","dchi_lh","mat_khau"});
                bang.P_DOI_VTRI(ref dt3, "ma", "ten_tat");
                ma_dt.DataSource = dt3;
            }


        }

        /// <summary>
        /// Active only when chk_bill is ticked. For example, "B1, B2" becomes "B1,B2" and then rows
        /// B1 and B2 in table "bill". The table is converted to XML by bang.bang_xml and resolved
        /// through "CPN_BILL_ID" into so_bill/so_id rows. When unticked, b_dt_bill_id keeps its
        /// earlier value.
        /// </summary>
        private void so_ct_Leave(object sender, EventArgs e)
        {
            if (chk_bill.Checked)
            {
                
                string bills = so_ct.Text.Replace(" ", "");

                DataTable dt = new DataTable();
                dt.Columns.Add("so_bill", typeof(string));

                string[] words = Regex.Split(bills, ",");

                for (int i=0;i<words.Length;i++)
                {
                    dt.Rows.Add();
                    dt.Rows[i]["so_bill"] = words[i];
                    dt.AcceptChanges();
                }
                dt.TableName = "bill";
                string xml_id = bang.bang_xml(dt);

                b_dt_bill_id = dbsql.Fdt_LKE(xml_id, "CPN_BILL_ID");

                // An so_id of "0" marks an unknown bill. Only the first one is reported, and the
                // table is still kept, so btn_nhap would include that 0 in its list.
                for(int i=0;i<b_dt_bill_id.Rows.Count;i++)
                {
                    if(b_dt_bill_id.Rows[i]["so_id"].ToString()=="0")
                    {
                        MessageBox.Show("loi: bill "+ b_dt_bill_id.Rows[i]["so_bill"].ToString() + " không tồn tại:loi");
                        break;
                    }
                }


            }
        }
    }
}
