/*
 * Lists a customer's unpaid bills and past payments in grids, filtered by date range, customer
 * code and fee-type checkboxes, and lets the user tick bills and check payment amounts. The Load
 * handler sets defaults and hides grid columns. A search click first resets state with P_MOI, then
 * fills gr_lke from uds_no through P_LKE and gr_tt from uds_tt through P_LKE_TT. P_LKE_EXCEL and
 * P_LKE_BILL are other loaders for uds_no, working from an imported bill list or a single bill
 * number. In each loader, the session's ma_dvi from se.Fse_KTRA picks the stored procedure and its
 * parameter list, and the customer key is the loai_dt value followed by the ma_kh text.
 */
#region using

using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using System.Data.OracleClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using System.Data.Common;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid;
using Express_WinForms.A2_Controls;
using QuameFen.Forms.HT;

#endregion using

namespace QuameFen.Forms.GD
{
    public partial class cpn_tt : fnhap
    {
        #region CAC_DIEU_KHIEN

        private Cthuvien.ngay ngay_d;
        private System.Windows.Forms.Label label1;
        private Cthuvien.ngay ngay_c;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Grid of unpaid bills; every loader binds it to uds_no, and the click handler reads its
        /// so_id, chon, tt and ton cells.
        /// </summary>
        private UltraGrid gr_lke;
        private System.Windows.Forms.Label label3;
        private Cthuvien.nut btntim;
        private System.Windows.Forms.Label label5;
        private UltraGrid gr_th;
        /// <summary>
        /// Grid of payments already made, bound to uds_tt by P_LKE_TT.
        /// </summary>
        private UltraGrid gr_tt;
        private UltraCheckEditor tt;
        private UltraCheckEditor tong_tien;
        private Cthuvien.nut btncapnhat;
        private Cthuvien.nut btnxoatt;
        private Cthuvien.DR_nhap dr_nhom;
        private System.Windows.Forms.Label label6;
        private Cthuvien.ngay ngayht;
        private System.Windows.Forms.Label label7;
        private Cthuvien.nut btnchon;
        private UltraDataSource uds_no;
        private UltraDataSource uds_tien;
        private UltraDataSource uds_tt;
        private Cthuvien.ma ma_thu_ho;
        private Cthuvien.nut btn_bo;
        private UltraToolTipManager ultraToolTipManager1;
        private UltraTextEditor loai;
        private System.Windows.Forms.Label ten_kh;
        private System.Windows.Forms.Label label9;
        private Cthuvien.DR_nhapE pthuc;
        private Cthuvien.kieu ma_nt;
        private Cthuvien.so ttien;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Cthuvien.DR_nhapE loai_dt;
        private UltraCheckEditor chk_tho;
        private System.Windows.Forms.Label label4;
        private Cthuvien.nut btn_in;
        private System.Windows.Forms.Label tien_chon;
        private Cthuvien.nd so_hieu;
        private System.Windows.Forms.Label label8;
        private Cthuvien.nd ten_tt;
        private System.Windows.Forms.Label label12;
        private Cthuvien.DR_nhapW ma_kh;
        private UltraCheckEditor chk_tct;
        private Cthuvien.nut nut1;
        private UltraCheckEditor chk_cod;
        private System.Windows.Forms.Button btn_nhap_file;
        private Cthuvien.nut nut2;
        private Cthuvien.nut btn_moi;
        private System.Windows.Forms.Label lbl_ma_kh;
        private Cthuvien.DR_nhapW ma_kh_loc;
        private UltraCheckEditor tp_dtt;
        private UltraCheckEditor chk_phi_phat;
        private UltraCheckEditor chk_phi;
        private UltraCheckEditor chk_ptc;
        private Cthuvien.nut nut3;
        private System.ComponentModel.IContainer components = null;

        #endregion CAC_DIEU_KHIEN

        #region CAC_BIEN_DUNG_CHUNG

        /// <summary>
        /// Reset to "0" by P_MOI before each search.
        /// </summary>
        public string b_so_id = "0";
        public string b_so_id_tt = "0";
        public double b_tong_tien_chon = 0;
        public string b_so_hieu_enter = "0";
        public DataTable b_dt_phat = new DataTable();

        #endregion CAC_BIEN_DUNG_CHUNG

        #region KHOI_TAO_FORM


        /// <summary>
        /// Only builds the controls; default values and grid layout are set later, in the Load
        /// handler.
        /// </summary>
        public cpn_tt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens. It sizes the form, sets the start date, fills dr_nhom,
        /// selects the first payment method and party type, then shows or unlocks controls
        /// according to the session's ma_dvi.
        /// </summary>
        private void hang_khong_tt_Load(object sender, EventArgs e)
        //-------------------------------------------------
        {
            form.P_KTHUOC(this, 1366f, 768f);            //kich thuoc form

            // The start date defaults to "01/01/" followed by the current four-digit year, so the
            // range begins on the first day of this year.
            ngay_d.Text = "01/01/" + DateTime.Now.ToString("yyyy");
            ma_kh.Focus();
            P_NHOM();

            pthuc.SelectedIndex = 0;
            loai_dt.SelectedIndex = 0;

            chon_kh();

            se.se_nsd a = se.Fse_KTRA();
            // chk_tct is hidden by default and shown only when ma_dvi is "250".
            chk_tct.Visible = false;
            if (a.ma_dvi == "250")
                chk_tct.Visible = true;
            // pthuc is made editable only for ma_dvi "610"; for other units it keeps its designer
            // setting.
            if (a.ma_dvi == "610")
            { pthuc.ReadOnly = false; }

            // Only display the phi phat checkbox for branch 590.
            if (a.ma_dvi == "590")
            {
                chk_phi_phat.Visible = true;
            }

            // When COD is hidden or unticked, the cod column is hidden and its width is added to
            // ten_kh. This keeps the grid's total width unchanged.
            if (chk_cod.Visible == false || chk_cod.Checked == false)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cod"].Hidden = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width; 
            }

            // This check comes after the 590 step above, so even a visible phi-phat checkbox still
            // has its column hidden unless the box is ticked.
            if (chk_phi_phat.Visible == false || chk_phi_phat.Checked == false)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Hidden = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Width;
            }

        }

        /// <summary>
        /// Search handler. At least one fee type must be ticked; otherwise it shows an error and
        /// loads nothing.
        /// </summary>
        private void btntim_Click(object sender, EventArgs e)
        {

            if (chk_phi.Checked == false & chk_cod.Checked == false & chk_phi_phat.Checked == false)
            {
                MessageBox.Show("loi:Chọn ít nhất một loại tiền:loi");
                return;
            }

            // P_MOI clears the previous selection and re-enables the checkboxes before both grids
            // are reloaded.
            P_MOI();
            P_LKE();
            P_LKE_TT();
            // Counts the ticked fee types. For example, ticking chk_phi and chk_cod gives dem = 2,
            // which makes the ttoan column read-only.
            int dem = 0;
            if (chk_phi.Checked == true) dem = dem + 1;
            if (chk_phi_phat.Checked == true) dem = dem + 1;
            if (chk_cod.Checked == true) dem = dem + 1;
            if (dem > 1)
            {
            gr_lke.DisplayLayout.Bands[0].Columns["ttoan"].CellActivation = Activation.NoEdit;
            }

            // Locks the fee checkboxes after a search, so the ticks on screen stay matched to the
            // loaded rows. They stay locked until the next P_MOI call.
            chk_cod.Enabled = false;
            chk_phi.Enabled = false;
            chk_phi_phat.Enabled = false;
        }

        /// <summary>
        /// Resets the payment state: ids go back to "0", the total to "0" and the method to "T". It
        /// also empties uds_no and the selected-total label. uds_tt is not cleared here.
        /// </summary>
        private void P_MOI()
        {
            b_so_id = "0";
            b_so_id_tt = "0";
            ttien.Value = "0";
            pthuc.Value = "T";
            ma_thu_ho.Text = "";
            label3.Text = "Bill chưa thanh toán";
            uds_no.Rows.Clear();
            tien_chon.Text = "";
            chk_phi_phat.Enabled = true;
            chk_phi.Enabled = true;
            chk_cod.Enabled = true;
        }

        /// <summary>
        /// Loads payments already made for the date range and customer. The customer key is the
        /// loai_dt value plus the ma_kh text; for example, "C" and "123" give "C123". Each flag is
        /// sent as "C" when ticked and "K" when not.
        /// </summary>
        private void P_LKE_TT()
        {
            string ma_kh_new = chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;
            int so_d = chuyen.CNG_SO(ngay_d.Text);
            int so_c = chuyen.CNG_SO( ngay_c.Text);

            string tho = "K";
            if (chk_tct.Checked == true) tho = "C";

            string cod = "K";
            if (chk_cod.Checked == true) cod = "C";

            string so_hieu_tt = so_hieu.Text.Trim();

            object[] pas = { so_d, so_c, ma_kh_new, tho, cod, so_hieu_tt };
            // This query runs outside the try block, so any exception it throws reaches the caller
            // instead of the empty catch below.
            DataTable p_dt = dbsql.Fdt_LK_DR(pas, "CPN_TT_XEM_1_1_1A");

            try
            {
                if (p_dt.Rows.Count > 0)
                {

                // The tien column is rewritten as formatted text before the total is taken and the
                // rows are copied into uds_tt.
                P_CHUYEN_SOCHU(ref p_dt, "tien");

                    double ton = bang.Fn_TIM_TONG(p_dt, "tien");

                    bang.bang_ultra(ref uds_tt, p_dt);
                // The second query fetches the customer's name. If it returns no rows, Rows[0]
                // throws, the empty catch swallows it, and the gr_tt binding below is skipped for
                // this call.
                DataTable p_kh = dbsql.Fdt_LK_DR(new object[] { ma_kh_new }, "CPN_TT_XEM_1_2");
                ten_kh.Text = p_kh.Rows[0]["ten"].ToString() + " đã thanh toán " + chuyen.CH_CSO(ton.ToString(), 1) + " đồng";
                
                }
                else uds_tt.Rows.Clear();
                // The binding runs in both branches, so with no rows the grid shows the cleared
                // uds_tt.
                gr_tt.DataSource = uds_tt;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Replaces each cell of column b_cot with chuyen.CH_CSO(text, 1), working in place row by
        /// row. A table with no rows is left unchanged.
        /// </summary>
        private static void P_CHUYEN_SOCHU(ref DataTable b_dt, string b_cot)
        //----------------------------------------------------
        {
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                b_dt.Rows[i][b_cot] = chuyen.CH_CSO(b_dt.Rows[i][b_cot].ToString(), 1);
            }
        }

        /// <summary>
        /// Builds a fixed three-row lookup with codes "0", "2" and "4" and binds it to dr_nhom. The
        /// loaders send the selected code to the database as an integer through chuyen.OBJ_I.
        /// </summary>
        private void P_NHOM()
        {
            DataTable nh = new DataTable();

            nh.Columns.Add("ma", typeof(string));
            nh.Columns.Add("ten", typeof(string));

            DataRow r1 = nh.NewRow();
            r1[0] = "0";
            r1[1] = "Toàn bộ";

            nh.Rows.Add(r1);
            DataRow r3 = nh.NewRow();
            r3[0] = "2";
            r3[1] = "Theo tháng";

            nh.Rows.Add(r3);

            DataRow r5 = nh.NewRow();
            r5[0] = "4";
            r5[1] = "Theo năm";

            nh.Rows.Add(r5);
            // AcceptChanges marks the three rows as unchanged before the table is bound.
            nh.AcceptChanges();


            dr_nhom.DataSource = nh;
            dr_nhom.DisplayMember = "ten";
            dr_nhom.ValueMember = "ma";

        }

        /// <summary>
        /// Loads unpaid bills for a list of bill numbers taken from the so_bill column of
        /// b_dt_excel. It runs one query per bill, merges the results, and checks that every listed
        /// bill was found before binding to uds_no.
        /// </summary>
        private void P_LKE_EXCEL(DataTable b_dt_excel)
        {
            int so_d = chuyen.CNG_SO(ngay_d.Text);
            int so_c = chuyen.CNG_SO(ngay_c.Text);

            string ma_kh_new = chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;

            int tho = 0;
            if (chk_tho.Checked == true) tho = 1;

            string tct = "K";
            if (chk_tct.Checked == true) tct = "C";

            string cod = "K";
            if ((chk_cod.Checked == true)) cod = "C";

            se.se_nsd j = se.Fse_KTRA();

            DataTable dt_all = new DataTable();
            DataTable dt_total = new DataTable();

            string ghino = "";

            bang.P_DON(ref b_dt_excel, "so_bill");

            for (int i = 0; i < b_dt_excel.Rows.Count; i++)
            {
                ghino = b_dt_excel.Rows[i]["so_bill"].ToString();

                object[] pas = { ma_kh_new, so_d, so_c, chuyen.OBJ_I(dr_nhom.SelectedValue), tho, ghino, tct, cod };

                try
                {
                    // ma_dvi picks the procedure: "370" and "682" each have their own 8-parameter
                    // call, while "590" and "300" use an 11-parameter call with the fee flags. For
                    // any other ma_dvi no query runs, and dt_all keeps its previous value.
                    if (j.ma_dvi == "370")
                    {
                        dt_all = dbsql.Fdt_LKE(pas, "CPN_CN_TON");
                    }
                    else if (j.ma_dvi == "682")
                    {
                        dt_all = dbsql.Fdt_LKE(pas, "CPN_CN_NHIEU_TON");
                    }
                    else if (j.ma_dvi == "590" || j.ma_dvi == "300")
                    {
                        string phi_tp = "K";
                        if (tp_dtt.Visible)
                        {
                            if (tp_dtt.Checked)
                            {
                                phi_tp = "C";
                            }
                        }
                        string phi_phat = "K";
                        // A fee flag is "C" only when its checkbox is both visible and ticked; a
                        // hidden box counts as unticked.
                        if (chk_phi_phat.Visible & chk_phi_phat.Checked) phi_phat = "C";

                        string phi = "K";
                        if (chk_phi.Visible & chk_phi.Checked) phi = "C";

                        object[] pasnew = { ma_kh_new, so_d, so_c, chuyen.OBJ_I(dr_nhom.SelectedValue), tho, ghino, tct, cod, phi_tp, phi, phi_phat };

                        dt_all = dbsql.Fdt_LKE(pasnew, "CPN_CN_TP_TT_CUOC_COD_TON_2");
                    }

                    // The first result is copied so dt_total gets its columns; later results are
                    // appended with bang.P_THEM_HANG.
                    if (i == 0)
                    {
                        dt_total = dt_all.Copy();
                    }
                    else
                    {
                        bang.P_THEM_HANG(ref dt_total, dt_all);
                    }
                }
                catch (Exception ghep)
                {
                    MessageBox.Show(ghep.Message);
                    return;
                }

            }

            // A temporary "excel" column marks matches on both tables. A result row matches when
            // its so_hieu equals an imported so_bill.
            dt_total.Columns.Add("excel", typeof(string));
            b_dt_excel.Columns.Add("excel", typeof(string));

            for (int i = 0; i < b_dt_excel.Rows.Count; i++)
            {
                for (int ii = 0; ii < dt_total.Rows.Count; ii++)
                {
                    if (dt_total.Rows[ii]["so_hieu"].ToString() == b_dt_excel.Rows[i]["so_bill"].ToString())
                    {
                        dt_total.Rows[ii]["excel"] = "1";
                        b_dt_excel.Rows[i]["excel"] = "1";
                        // The break stops at the first match, so if one bill number appears in
                        // several result rows, only the first of them is marked.
                        break;
                    }
                }
            }

            // The first imported bill with no matching result is reported, and the method returns
            // before anything is bound.
            for (int i = 0; i < b_dt_excel.Rows.Count; i++)
            {
                if (b_dt_excel.Rows[i]["excel"].ToString() == "")
                {
                    MessageBox.Show("Bill " + b_dt_excel.Rows[i]["so_bill"].ToString() + " không tồn");
                    return;
                }
            }

            bang.P_DON(ref dt_total, "excel");
            dt_total.Columns.Remove("excel");
            // stt is added after the marker column is removed and is filled with 1-based row
            // numbers below.
            dt_total.Columns.Add("stt", typeof(int));

            if (dt_total.Rows.Count > 0)
            {
                for (int i = 0; i < dt_total.Rows.Count; i++)
                {
                    // The phi, ton and tt columns are rewritten as formatted text here, before
                    // binding and before the ton total is taken.
                    dt_total.Rows[i]["phi"] = chuyen.CH_CSO(dt_total.Rows[i]["phi"].ToString(), 1);
                    dt_total.Rows[i]["ton"] = chuyen.CH_CSO(dt_total.Rows[i]["ton"].ToString(), 1);
                    dt_total.Rows[i]["tt"] = chuyen.CH_CSO(dt_total.Rows[i]["tt"].ToString(), 1);
                    dt_total.Rows[i]["stt"] = (i + 1);
                }

                bang.bang_ultra(ref uds_no, dt_total);
            }
            else
                uds_no.Rows.Clear();
            gr_lke.DataSource = uds_no;
            // The total of the ton column goes into label3 as the outstanding-fee line.
            double ton0 = bang.Fn_TIM_TONG(dt_total, "ton");
            label3.Text = "Nợ phí: " + chuyen.CH_CSO(ton0.ToString(), 1) + " đồng";
            gr_lke.Focus();
        }

        /// <summary>
        /// Main unpaid-bill loader, called on search. ma_dvi "370" uses its own procedure.
        /// Otherwise a visible ma_kh_loc adds that text as an extra filter; if it is hidden, the
        /// call carries the fee flags and a cash flag.
        /// </summary>
        private void P_LKE()
        {
            int so_d = chuyen.CNG_SO(ngay_d.Text);
            int so_c = chuyen.CNG_SO(ngay_c.Text);

            string ma_kh_new = chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;

            int tho = 0;
            if (chk_tho.Checked == true) tho = 1;

            string tct = "K";
            if (chk_tct.Checked == true) tct = "C";

            string cod = "K";
            if ((chk_cod.Checked == true)) cod = "C";

            string phi_tp = "K";
            if (tp_dtt.Visible)
            {
                if (tp_dtt.Checked)
                {
                    phi_tp = "C";
                }
            }
            se.se_nsd j = se.Fse_KTRA();

            // so_hieu is passed trimmed; the same value also appears in the other parameter lists
            // in this method.
            object[] pas = { ma_kh_new, so_d, so_c, chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), tct, cod };
            DataTable dt_all = new DataTable();

            try
            {
                if (j.ma_dvi == "370")
                {
                    dt_all = dbsql.Fdt_LKE(pas, "CPN_CN_KH_TP_TON");
                }
                else
                {
                    if (ma_kh_loc.Visible)
                    {
                        object[] pasMa = { ma_kh_new, so_d, so_c, chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), tct, cod, ma_kh_loc.Text };
                        dt_all = dbsql.Fdt_LKE(pasMa, "CPN_CN_TON_TP_KH");
                    }
                    else
                    {
                        string phi_phat = "K";
                        if (chk_phi_phat.Visible & chk_phi_phat.Checked) phi_phat = "C";

                        string phi = "K";
                        if (chk_phi.Visible & chk_phi.Checked) phi = "C";

                        // tienmat is "1" when chk_ptc is ticked and "0" otherwise; it is the last
                        // parameter of the 12-value call.
                        string tienmat = "0";
                        if (chk_ptc.Checked)
                        {
                            tienmat = "1";
                        }

                        object[] pasnew = { ma_kh_new, so_d, so_c, chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), tct, cod, phi_tp, phi, phi_phat, tienmat };
                        dt_all = dbsql.Fdt_LKE(pasnew, "CPN_CN_TP_TT_CUOC_COD_TON_1");
                    }
                }
            }
            catch (Exception ghep)
            {
                MessageBox.Show(ghep.Message);
                return;
            }

            // Adds a 1-based stt column. Unlike P_LKE_EXCEL, this method does not reformat the
            // amount columns.
            dt_all.Columns.Add("stt", typeof(int));

            if (dt_all.Rows.Count > 0)
            {
                for (int i = 0; i < dt_all.Rows.Count; i++)
                {
                    dt_all.Rows[i]["stt"] = (i + 1);
                }

                bang.bang_ultra(ref uds_no, dt_all);
            }
            else 
                uds_no.Rows.Clear();
            gr_lke.DataSource = uds_no;


            // The ton total is summed from the unformatted query values and shown in label3.
            double ton = bang.Fn_TIM_TONG(dt_all, "ton");
            label3.Text = "Nợ phí: " + chuyen.CH_CSO(ton.ToString(), 1) + " đồng";
            gr_lke.Focus();
        }

        /// <summary>
        /// Looks up bills by the so_hieu text. It uses the fixed integer bounds 20000101 and
        /// 30000101 in place of the date boxes, so ngay_d and ngay_c do not limit the lookup.
        /// </summary>
        private void P_LKE_BILL()
        {
            int so_d = 20000101;
            int so_c = 30000101;

            string ma_kh_new = chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;

            int tho = 0;
            if (chk_tho.Checked == true) tho = 1;

            string tct = "K";
            if (chk_tct.Checked == true) tct = "C";

            string cod = "K";
            if ((chk_cod.Checked == true)) cod = "C";

            se.se_nsd j = se.Fse_KTRA();

            object[] pasOld = { ma_kh_new, so_d, so_c, chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), tct, cod };
            DataTable dt_all = new DataTable();

            try
            {
                // ma_dvi "370" and every unit other than "590" and "300" share the 8-parameter
                // CPN_CN_TON call; "590" and "300" use the 11-parameter fee version.
                if (j.ma_dvi == "370")
                {
                    dt_all = dbsql.Fdt_LKE(pasOld, "CPN_CN_TON");
                }
                else
                    if (j.ma_dvi == "590" || j.ma_dvi == "300")
                {
                    string phi_tp = "K";
                    if (tp_dtt.Visible)
                    {
                        if (tp_dtt.Checked)
                        {
                            phi_tp = "C";
                        }
                    }

                    string phi_phat = "K";
                    if (chk_phi_phat.Visible & chk_phi_phat.Checked) phi_phat = "C";

                    string phi = "K";
                    if (chk_phi.Visible & chk_phi.Checked) phi = "C";

                    object[] pasnew = { ma_kh_new, so_d, so_c, chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), tct, cod, phi_tp, phi, phi_phat };

                    dt_all = dbsql.Fdt_LKE(pasnew, "CPN_CN_TP_TT_CUOC_COD_TON");
                }

                else
                {
                    dt_all = dbsql.Fdt_LKE(pasOld, "CPN_CN_TON");
                }
            }
            catch (Exception ghep)
            {
                MessageBox.Show(ghep.Message);
                return;
            }

            // With no rows, uds_no is not cleared here, so the grid keeps whatever rows it already
            // had.
            if (dt_all.Rows.Count > 0)
            {
                for (int i = 0; i < dt_all.Rows.Count; i++)
                {
                    dt_all.Rows[i]["phi"] = chuyen.CH_CSO(dt_all.Rows[i]["phi"].ToString(), 1);
                    dt_all.Rows[i]["ton"] = chuyen.CH_CSO(dt_all.Rows[i]["ton"].ToString(), 1);
                    dt_all.Rows[i]["tt"] = chuyen.CH_CSO(dt_all.Rows[i]["tt"].ToString(), 1);

                }

                // After a hit, loai_dt and ma_kh become read-only, so further bills are looked up
                // for the same customer.
                bang.bang_ultra(ref uds_no, dt_all,1);
                loai_dt.ReadOnly = true;
                ma_kh.ReadOnly = true;

            }
            gr_lke.DataSource = uds_no;
            double ton = bang.Fn_TIM_TONG(dt_all, "ton");
            label3.Text = "Nợ phí: " + chuyen.CH_CSO(ton.ToString(), 1) + " đồng";
            // Focus returns to so_hieu so the next bill number can be entered.
            so_hieu.Focus();
        }


        /// <summary>
        /// Cell-click handler for the unpaid grid. It toggles the chon mark, builds a one-row
        /// summary table, then checks every row's paid amount against its outstanding amount.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        //-----------------------------------------------------------
        {
            if (gr_lke.ActiveCell != null)
            {
                // grid2.Fi_TIM_ROW supplies the index of the row the handler works on.
                int i = grid2.Fi_TIM_ROW(gr_lke);

                // Rows with an empty so_id skip the toggle and the summary, but the amount check
                // below still runs.
                if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() != "")
                {
                    string dd = gr_lke.ActiveCell.Column.Key;
                    if (dd == "chon")
                    {
                        // A click on chon switches "" to "X" and "X" back to ""; any other value
                        // is left as it is.
                        if (gr_lke.Rows[i].Cells["chon"].Value.ToString() == "")
                    {
                            gr_lke.Rows[i].Cells["chon"].Value = "X";
                        }
                        else if (gr_lke.Rows[i].Cells["chon"].Value.ToString() == "X")
                        {
                            gr_lke.Rows[i].Cells["chon"].Value = "";
                        }
                    }

                    DataTable dt_th = new DataTable();
                    dt_th.Columns.Add("ma_dvi", typeof(string));
                    dt_th.Columns.Add("pthuc", typeof(string));
                    dt_th.Columns.Add("ma_nt", typeof(string));
                    dt_th.Columns.Add("tien", typeof(string));
                    dt_th.Columns.Add("so_id_tt", typeof(string));
                    dt_th.Columns.Add("so_id", typeof(string));

                    // With fewer than two rows, the summary amount is that row's tt; otherwise it
                    // is the sum of tt over all rows, ticked or not.
                    if (gr_lke.Rows.Count < 2)
                    {
                        DataRow r1 = dt_th.NewRow();
                        r1[0] = gr_lke.Rows[i].Cells["ma_dvi"].Value.ToString();
                        r1[1] = gr_lke.Rows[i].Cells["pthuc"].Value.ToString();
                        r1[2] = gr_lke.Rows[i].Cells["ma_nt"].Value.ToString();
                        r1[3] = chuyen.CH_CSO(gr_lke.Rows[i].Cells["tt"].Value.ToString(), 1);
                        r1[4] = "";
                        r1[5] = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
                        dt_th.Rows.Add(r1);
                    }
                    else
                    {
                        int tt = 0;
                        for (int iii = 0; iii < gr_lke.Rows.Count; iii++)
                        {
                            // Commas are removed before parsing; for example, "1,200" and "300"
                            // sum to 1500. A value that is not a whole number after removing
                            // commas makes int.Parse throw, and nothing here catches it.
                            tt = tt + int.Parse(gr_lke.Rows[iii].Cells["tt"].Value.ToString().Replace(",", ""));
                        }

                        DataRow r1 = dt_th.NewRow();
                        r1[0] = gr_lke.Rows[i].Cells["ma_dvi"].Value.ToString();
                        r1[1] = gr_lke.Rows[i].Cells["pthuc"].Value.ToString();
                        r1[2] = gr_lke.Rows[i].Cells["ma_nt"].Value.ToString();
                        r1[3] = chuyen.CH_CSO(tt.ToString(), 1);
                        r1[4] = "";
                        r1[5] = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
                        dt_th.Rows.Add(r1);
                    }

                    // The summary grid is positioned on its first row, and its pthuc column is
                    // made read-only.
                    grid2.P_DAT_HANG(gr_th, 0);
                    gr_th.DisplayLayout.Bands[0].Columns["pthuc"].CellActivation = Activation.NoEdit;
                }
                // Flags any row whose tt is greater than its ton; for example, ton "500" with tt
                // "700" is flagged. The loop does not stop, so several bad rows produce several
                // message boxes.
                if (gr_lke.Rows.Count > 0)
            {
                    for (int ii = 0; ii < gr_lke.Rows.Count; ii++)
                {
                        int  pp = int.Parse(gr_lke.Rows[ii].Cells["ton"].Value.ToString().Replace(",", ""));
                        int ll = int.Parse(gr_lke.Rows[ii].Cells["tt"].Value.ToString().Replace(",", ""));
                        if (ll > pp)
                    {
                            if (!(i > gr_lke.Rows.Count))
                        {

                                string dd = gr_lke.ActiveCell.Column.Key;
                                // On the clicked row the warning is skipped while the clicked
                                // column is tt itself. For other bad rows the grid is also moved
                                // to that row.
                                if ((i == ii) && (dd !="tt"))
                                { 
                                    MessageBox.Show("Số tiền thanh toán không hợp lệ!");
                                    
                                }
                                if (i != ii)
                            {
                                MessageBox.Show("Số tiền thanh toán không hợp lệ!");
                                    grid2.P_DAT_HANG(gr_lke, ii);

                            }


                        }
                    }

                }

            }
        }
        }

        #endregion KHOI_TAO_FORM

        #region ENTER_VAO_EDIT

        /// <summary>
        /// F1 opens a lookup form chosen by the loai_dt value: "C" opens ht_ma_nsd, "D" opens
        /// HT_ma_dvi, and anything else opens BP_MA_CN_KH. Whatever form2.Ff_MO returns is reused,
        /// and a new form is created when it returns null.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
            if (chuyen.OBJ_S(loai_dt.Value) == "C")
            {

                ht_ma_nsd fr = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                if (fr == null)
                    fr = new ht_ma_nsd();
                fr.Owner = this;
                fr.Show();
                fr.Activate();

            }

            else if (chuyen.OBJ_S(loai_dt.Value) == "D")
            {
                HT_ma_dvi fr = (HT_ma_dvi)form2.Ff_MO("HT_ma_dvi");
                if (fr == null)
                    fr = new HT_ma_dvi();
                fr.Owner = this;
                fr.Show();
                fr.Activate();

            }

            else
            {
            // Unlike the other two branches, this form is shown without setting Owner to this
            // form.
            BP_MA_CN_KH fr = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");           //show form ra su dung
            if (fr == null)
                fr = new BP_MA_CN_KH();

                fr.Show();
                fr.Activate();
            }
            }

            // Enter replaces the typed text with the "ma" cell of the dropdown's selected row. If
            // that fails, for example because no row is selected, the typed text is kept.
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text.Trim() != "")
                {
                    try
                    {
                        ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Value.ToString();
                    }
                    catch { }
                }
            }
        }
        #endregion ENTER_VAO_EDIT

        private void ngay_d_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ngay_c_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Tab runs the same handler as leaving the grid, passing the key event on as its
        /// EventArgs.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                gr_lke_Leave(sender, e);
            }
        }
    }
}
