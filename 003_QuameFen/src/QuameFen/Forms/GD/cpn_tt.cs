/*
 * Loads and settles unpaid shipping bills for one key, built from the loai_dt value followed by
 * the ma_kh text. btntim checks that at least one charge type is ticked. P_MOI then clears the
 * previous state, P_LKE fills gr_lke through uds_no, and P_LKE_TT fills gr_tt with earlier
 * payments through uds_tt. The session's ma_dvi decides which stored procedure runs, and ticked
 * check boxes become "C"/"K" flags in the argument arrays. P_LKE_EXCEL and P_LKE_BILL are other
 * loaders for uds_no: one runs a query per listed bill, the other uses fixed date bounds. Clicking
 * a gr_lke cell toggles its chon mark and checks every row's tt against its ton.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using System.Collections.Generic;

namespace QuameFen.Forms.GD
{
    public partial class cpn_tt : Cthuvien.fnhap
    {
        /// <summary>
        /// Filled by P_NHOM; its SelectedValue goes to every list query as an integer through
        /// OBJ_I.
        /// </summary>
        /// <summary>
        /// Backs gr_lke with unpaid bills; P_MOI clears it and P_LKE, P_LKE_EXCEL or P_LKE_BILL
        /// refill it.
        /// </summary>
        /// <summary>
        /// Backs gr_tt with the payment rows loaded by P_LKE_TT.
        /// </summary>
        /// <summary>
        /// Its value prefixes every query key and picks the F1 lookup form in ma_kh_KeyDown.
        /// </summary>
        /// <summary>
        /// While visible, P_LKE switches to CPN_CN_TON_TP_KH and passes this text as an extra
        /// argument.
        /// </summary>
        /// <summary>
        /// Gives the tp flag, which is "C" only while the box is both visible and checked.
        /// </summary>

        /// <summary>
        /// P_MOI resets both ids to "0" before each search.
        /// </summary>
        public string b_so_id = "0", b_so_id_tt = "0";
        public double b_tong_tien_chon = 0;
        public string b_so_hieu_enter = "0";
        public DataTable b_dt_phat = new DataTable();

        public cpn_tt()
        {
            InitializeComponent();
        }

        private void hang_khong_tt_Load(object sender, EventArgs e)
        {
            Cthuvien.form.P_KTHUOC(this, 1366f, 768f);
            // The start date defaults to the first day of January of the current year, built as
            // text.
            ngay_d.Text = "01/01/" + DateTime.Now.ToString("yyyy");
            ma_kh.Focus();
            P_NHOM();
            pthuc.SelectedIndex = 0;
            loai_dt.SelectedIndex = 0;
            chon_kh();
            // Some controls are shown or made editable depending on the session's ma_dvi, read
            // through Fse_KTRA.
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            chk_tct.Visible = false;
            if (b_nsd.ma_dvi == "250")
                chk_tct.Visible = true;
            if (b_nsd.ma_dvi == "610")
                pthuc.ReadOnly = false;
            if (b_nsd.ma_dvi == "590")
            {
                // Only this unit gets chk_phi_phat made visible here; while the box stays hidden,
                // the phi_phat column below is hidden too.
                chk_phi_phat.Visible = true;
            }
            // A hidden money column gives its width to ten_kh, so the grid's total width stays the
            // same. With both boxes off, ten_kh grows by the cod and phi_phat widths together.
            if (chk_cod.Visible == false || chk_cod.Checked == false)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cod"].Hidden = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width;
            }
            if (chk_phi_phat.Visible == false || chk_phi_phat.Checked == false)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Hidden = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Width;
            }
        }

        #region table form P_TIM_KH_CH
        private void btntim_Click(object sender, EventArgs e)
        {
            // At least one charge type must be ticked; otherwise nothing is loaded and both grids
            // keep their content.
            if(chk_phi.Checked==false&& chk_cod.Checked == false && chk_phi_phat.Checked==false)
            {
                MessageBox.Show("loi:Chọn ít nhất một loại tiền:loi");
            }
            else
            {
                // Order matters: P_MOI clears uds_no and re-enables the type boxes before the two
                // loaders read the check boxes.
                P_MOI();
                P_LKE();
                P_LKE_TT();
                // so counts the ticked charge types. With phi and cod both ticked, so is 2 and the
                // ttoan cells become editable; with one type they keep their designer activation.
                int so=0;
                if (chk_phi.Checked == true)
                    so++;
                if (chk_phi_phat.Checked == true)
                    so++;
                if (chk_cod.Checked == true)
                    so++;
                if (so > 1)
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["ttoan"].CellActivation = Activation.AllowEdit;
                }
                // The type boxes stay disabled after a search, so the listed rows match the flags
                // they were loaded with. P_MOI, run by the next search, enables them again.
                chk_cod.Enabled = false;
                chk_phi.Enabled = false;
                chk_phi_phat.Enabled = false;
            }
        }
        /// <summary>
        /// Resets selection state, the amount fields and the unpaid list. It leaves uds_tt and
        /// gr_tt alone, because P_LKE_TT reloads them right after.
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
        #endregion
        #region Load bang_kh ban dau
        /// <summary>
        /// Loads payments already made for key ttt between nd and nc, and writes their sum into
        /// ten_kh. The arguments go in the order nd, nc, ttt, unlike the list queries, so each
        /// procedure's own parameter order must be kept.
        /// </summary>
        void P_LKE_TT()
        {
            string ttt = Cthuvien.chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;
            int nd = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int nc = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string ch = "K";
            if (chk_tct.Checked == true)
                ch = "C";
            string cod = "K";
            if(chk_cod.Checked==true)
                cod = "C";
            // The bill number is trimmed so stray spaces around so_hieu don't reach the procedure.
            string hbill = so_hieu.Text.Trim();
            object[] b_dt = { nd, nc, ttt,ch,cod,hbill};
            DataTable bt = Cthuvien.dbsql.Fdt_LK_DR(b_dt, "CPN_TT_XEM_1_1_1A");
            try
            {
                if (bt.Rows.Count > 0)
                {
                    // tien is rewritten through CH_CSO before it is summed and bound, so
                    // Fn_TIM_TONG and the grid both see the rewritten text.
                    P_CHUYEN_SOCHU(ref bt, "tien");
                    double tt = Cthuvien.bang.Fn_TIM_TONG(bt, "tien");
                    Cthuvien.bang.bang_ultra(ref uds_tt, bt);
                    // The name comes from Rows[0] of CPN_TT_XEM_1_2. If that throws, the empty
                    // catch takes it after uds_tt is refilled but before gr_tt is rebound.
                    DataTable bt_tt = Cthuvien.dbsql.Fdt_LK_DR(new object[] { ttt }, "CPN_TT_XEM_1_2");
                    ten_kh.Text = bt_tt.Rows[0]["ten"].ToString() + " đã thanh toán " + Cthuvien.chuyen.CH_CSO(tt.ToString(), 1) + " đồng";
                }
                else
                    uds_tt.Rows.Clear();
                gr_tt.DataSource = uds_tt;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Replaces every value of column b_cot with CH_CSO of its text, so the column must accept
        /// the returned string.
        /// </summary>
        private static void P_CHUYEN_SOCHU(ref DataTable b_dt, String b_cot)
        {
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                b_dt.Rows[i][b_cot] = Cthuvien.chuyen.CH_CSO(b_dt.Rows[i][b_cot].ToString(), 1);
            }
        }
        /// <summary>
        /// Fills dr_nhom with three fixed choices; the ma codes 0, 2 and 4 are what the list
        /// queries receive. AcceptChanges marks the rows unchanged before binding.
        /// </summary>
        private void P_NHOM()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow R0 = dt.NewRow();
            R0[0] = "0";
            R0[1] = "Toàn bộ";
            dt.Rows.Add(R0);
            DataRow R1 = dt.NewRow(); R1[0] = "2"; R1[1] = "Theo tháng"; dt.Rows.Add(R1);
            DataRow R3 = dt.NewRow(); R3[0] = "4"; R3[1] = "Theo năm"; dt.Rows.Add(R3);
            dt.AcceptChanges();
            dr_nhom.DataSource = dt;
            dr_nhom.DisplayMember = "ten"; dr_nhom.ValueMember = "ma";
        }
        #endregion
        /// <summary>
        /// Builds the unpaid list from the bill numbers in b_dt_excel. It runs one query per bill
        /// and stacks the results in b_bang_1. Every listed bill must then be found among the
        /// results, or nothing is shown.
        /// </summary>
        private void P_LKE_EXCEL(DataTable b_dt_excel)
        {
            int nd = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int nc = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string ttt = Cthuvien.chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;
            int tho = 0;
            if (chk_tho.Checked == true)
                tho = 1;
            string ch = "K";
            if (chk_tct.Checked == true)
                ch = "C";
            string cod = "K";
            if (chk_cod.Checked == true)
                cod = "C";
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            DataTable bt = new DataTable();
            DataTable b_bang_1 = new DataTable();
            string s_so_bill = "";
            // P_DON runs on so_bill before the loop, so the queries use the list as that call
            // leaves it.
            Cthuvien.bang.P_DON(ref b_dt_excel, "so_bill");
            for (int i = 0; i < b_dt_excel.Rows.Count; i++)
            {
                s_so_bill = b_dt_excel.Rows[i]["so_bill"].ToString();
                // The common filters are the same as in P_LKE, with s_so_bill in the slot where
                // P_LKE passes the so_hieu text.
                object[] b_dt = { ttt, nd, nc, Cthuvien.chuyen.OBJ_I(dr_nhom.SelectedValue), tho, s_so_bill,ch,cod };
                try
                {
                    // ma_dvi picks the procedure, and 590 and 300 get three extra flags. For any
                    // other unit no query runs and bt keeps its previous value.
                    if (b_nsd.ma_dvi == "370")
                    {
                        bt = Cthuvien.dbsql.Fdt_LKE(b_dt, "CPN_CN_TON");
                    }
                    else if (b_nsd.ma_dvi == "682")
                    {
                        bt = Cthuvien.dbsql.Fdt_LKE(b_dt, "CPN_CN_NHIEU_TON");
                    }
                    else if (b_nsd.ma_dvi == "590"||b_nsd.ma_dvi=="300")
                    {
                        string tp = "K";
                        if (tp_dtt.Visible)
                        {
                            if(tp_dtt.Checked)
                            {
                                tp = "C";
                            }
                        }
                        string phi_phat = "K";
                        if (chk_phi_phat.Visible & chk_phi_phat.Checked)
                            phi_phat = "C";
                        string phi = "K";
                        if (chk_phi.Visible & chk_phi.Checked)
                            phi = "C";
                        object[] b_dt1 = { ttt, nd, nc, Cthuvien.chuyen.OBJ_I(dr_nhom.SelectedValue), tho, s_so_bill, ch, cod, tp, phi, phi_phat };
                        bt = Cthuvien.dbsql.Fdt_LKE(b_dt1, "CPN_CN_TP_TT_CUOC_COD_TON_2");
                    }
                    // The first result is copied so that b_bang_1 gets its columns; later results
                    // are appended with P_THEM_HANG.
                    if (i == 0)
                    {
                        b_bang_1 = bt.Copy();
                    }
                    else
                    {
                        Cthuvien.bang.P_THEM_HANG(ref b_bang_1, bt);
                    }

                }
                catch (Exception ex)
                {
                    // A failing query stops the whole import. Rows gathered so far are dropped,
                    // and uds_no and label3 are not touched.
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            // excel is a scratch column on both tables that marks matched rows with "1". Each
            // listed bill is matched to the first result row with the same so_hieu.
            b_bang_1.Columns.Add("excel", typeof(string));
            b_dt_excel.Columns.Add("excel", typeof(string));
            for (int i = 0; i < b_dt_excel.Rows.Count; i++)
            {
                for (int j = 0; j < b_bang_1.Rows.Count; j++)
                {
                    // Example: listed bills 101 and 102, result rows 101 and 205. Row 101 and list
                    // entry 101 get "1"; entry 102 stays empty and fails the check below.
                    if (b_bang_1.Rows[j]["so_hieu"].ToString() == b_dt_excel.Rows[i]["so_bill"].ToString())
                    {
                        b_bang_1.Rows[j]["excel"] = "1";
                        b_dt_excel.Rows[i]["excel"] = "1";
                        break;
                    }
                }
            }
            // This check runs after all queries. The first unmatched bill is named, and the method
            // returns before uds_no or label3 change.
            for (int i = 0; i < b_dt_excel.Rows.Count; i++)
            {
                if (b_dt_excel.Rows[i]["excel"].ToString() == "")
                {
                    MessageBox.Show("Bill " + b_dt_excel.Rows[i]["so_bill"].ToString() + " không tồn");
                    return;
                }
            }
            // The scratch column is dropped after P_DON, so it never reaches the grid.
            Cthuvien.bang.P_DON(ref b_bang_1, "excel");
            b_bang_1.Columns.Remove("excel");
            // stt numbers the rows from 1 in their final order.
            b_bang_1.Columns.Add("stt", typeof(int));
            if (b_bang_1.Rows.Count > 0)
            {
                for (int i = 0; i < b_bang_1.Rows.Count; i++)
                {
                    // phi, ton and tt are rewritten through CH_CSO, and the ton total below is
                    // taken from these rewritten values.
                    b_bang_1.Rows[i]["phi"] = Cthuvien.chuyen.CH_CSO(b_bang_1.Rows[i]["phi"].ToString(), 1);
                    b_bang_1.Rows[i]["ton"] = Cthuvien.chuyen.CH_CSO(b_bang_1.Rows[i]["ton"].ToString(), 1);
                    b_bang_1.Rows[i]["tt"] = Cthuvien.chuyen.CH_CSO(b_bang_1.Rows[i]["tt"].ToString(), 1);
                    b_bang_1.Rows[i]["stt"] = i + 1;
                }
                Cthuvien.bang.bang_ultra(ref uds_no, b_bang_1);
            }
            else
                uds_no.Rows.Clear();
            gr_lke.DataSource = uds_no;
            // label3 shows the Fn_TIM_TONG result over ton, even when no rows were loaded.
            double td = Cthuvien.bang.Fn_TIM_TONG(b_bang_1, "ton");
            label3.Text = "Nợ phí: " + Cthuvien.chuyen.CH_CSO(td.ToString(), 1) + " đồng";
            gr_lke.Focus();
        }
        /// <summary>
        /// Main loader for gr_lke. Every variant gets the key, the date range, the dr_nhom code,
        /// the tho flag, the trimmed so_hieu and the ch and cod flags. The unit and the visible
        /// controls decide which extra arguments are added.
        /// </summary>
        private void P_LKE()
        {
            int nd = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int nc = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string ttt = Cthuvien.chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;
            int tho = 0;
            if (chk_tho.Checked == true)
                tho = 1;
            string ch = "K";
            if (chk_tct.Checked == true)
                ch = "C";
            string cod = "K";
            if (chk_cod.Checked == true)
                cod = "C";
            // tp is "C" only while tp_dtt is both visible and checked, so a hidden box never sends
            // "C".
            string tp = "K";
            if (tp_dtt.Visible)
            {
                if (tp_dtt.Checked)
                {
                    tp = "C";
                }
            }
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            object[] b_dt = { ttt, nd, nc, Cthuvien.chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), ch, cod };
            DataTable bt = new DataTable();
            try
            {
                // Unit 370 uses the eight-argument CPN_CN_KH_TP_TON. For other units, a visible
                // ma_kh_loc takes precedence over the charge-type flags.
                if (b_nsd.ma_dvi == "370")
                {
                    bt = Cthuvien.dbsql.Fdt_LKE(b_dt, "CPN_CN_KH_TP_TON");
                }
                else
                {
                    if (ma_kh_loc.Visible)
                    {
                        object[] b_dt1 = { ttt, nd, nc, Cthuvien.chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), ch, cod, ma_kh_loc.Text };
                        bt = Cthuvien.dbsql.Fdt_LKE(b_dt1, "CPN_CN_TON_TP_KH");
                    }
                    else
                    {
                        // phi_phat and phi follow the same visible-and-checked rule. ptc uses
                        // "1"/"0" instead of "C"/"K" and ignores visibility.
                        string phi_phat = "K";
                        if (chk_phi_phat.Visible & chk_phi_phat.Checked)
                            phi_phat = "C";
                        string phi = "K";
                        if (chk_phi.Visible & chk_phi.Checked)
                            phi = "C";
                        string ptc = "0";
                        if (chk_ptc.Checked == true)
                        {
                            ptc = "1";
                        }
                        object[] b_dt1 = { ttt, nd, nc, Cthuvien.chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), ch, cod, tp, phi, phi_phat, ptc };
                        bt = Cthuvien.dbsql.Fdt_LKE(b_dt1, "CPN_CN_TP_TT_CUOC_COD_TON_1");
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the method returns before binding. When called from btntim, uds_no was
                // just cleared by P_MOI, so gr_lke stays empty.
                MessageBox.Show(ex.Message);
                return;
            }
            // stt is added after the query, so rows are numbered 1, 2, 3 in the order the
            // procedure returned them.
            bt.Columns.Add("stt", typeof(int));
            if (bt.Rows.Count > 0)
            {
                for (int i = 0; i < bt.Rows.Count; i++)
                {
                    bt.Rows[i]["stt"] = i + 1;
                }
                Cthuvien.bang.bang_ultra(ref uds_no, bt);
            }
            else
                uds_no.Rows.Clear();
            gr_lke.DataSource = uds_no;
            double td = Cthuvien.bang.Fn_TIM_TONG(bt, "ton");
            label3.Text = "Nợ phí: " + Cthuvien.chuyen.CH_CSO(td.ToString(), 1) + " đồng";
            gr_lke.Focus();
        }

        /// <summary>
        /// A variant of the unpaid list that ignores the date pickers: fixed nd and nc bounds
        /// replace them. Units 590 and 300 use CPN_CN_TP_TT_CUOC_COD_TON; all others use
        /// CPN_CN_TON.
        /// </summary>
        private void P_LKE_BILL()
        {
            int nd = 20000101;
            int nc = 30000101;
            string ttt = Cthuvien.chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;
            int tho = 0;
            if (chk_tho.Checked == true)
                tho = 1;
            string ch = "K";
            if (chk_tct.Checked == true)
                ch = "C";
            string cod = "K";
            if (chk_cod.Checked == true)
                cod = "C";
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            object[] b_dt = { ttt, nd, nc, Cthuvien.chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), ch, cod };
            DataTable bt = new DataTable();
            try
            {
                if (b_nsd.ma_dvi == "370")
                {
                    bt = Cthuvien.dbsql.Fdt_LKE(b_dt, "CPN_CN_TON");
                }
                else if (b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "300")
                {
                    string tp = "K";
                    if (tp_dtt.Visible)
                    {
                        if (tp_dtt.Checked)
                        {
                            tp = "C";
                        }
                    }
                    string phi_phat = "K";
                    if (chk_phi_phat.Visible & chk_phi_phat.Checked)
                        phi_phat = "C";
                    string phi = "K";
                    if (chk_phi.Visible & chk_phi.Checked)
                        phi = "C";
                    object[] b_dt1 = { ttt, nd, nc, Cthuvien.chuyen.OBJ_I(dr_nhom.SelectedValue), tho, so_hieu.Text.Trim(), ch, cod, tp, phi, phi_phat };
                    bt = Cthuvien.dbsql.Fdt_LKE(b_dt1, "CPN_CN_TP_TT_CUOC_COD_TON");
                }
                else
                {
                    bt = Cthuvien.dbsql.Fdt_LKE(b_dt, "CPN_CN_TON");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Only when rows come back are phi, ton and tt rewritten, uds_no refilled with the
            // extra argument 1, and loai_dt and ma_kh made read-only so the key stays fixed. With
            // no rows, uds_no keeps its old content.
            if (bt.Rows.Count > 0)
            {
                for (int i = 0; i < bt.Rows.Count; i++)
                {
                    bt.Rows[i]["phi"] = Cthuvien.chuyen.CH_CSO(bt.Rows[i]["phi"].ToString(), 1);
                    bt.Rows[i]["ton"] = Cthuvien.chuyen.CH_CSO(bt.Rows[i]["ton"].ToString(), 1);
                    bt.Rows[i]["tt"] = Cthuvien.chuyen.CH_CSO(bt.Rows[i]["tt"].ToString(), 1);
                }
                Cthuvien.bang.bang_ultra(ref uds_no, bt,1);
                loai_dt.ReadOnly = true;
                ma_kh.ReadOnly = true;
            }
            gr_lke.DataSource = uds_no;
            // label3 is updated even when bt is empty.
            double td = Cthuvien.bang.Fn_TIM_TONG(bt, "ton");
            label3.Text = "Nợ phí: " + Cthuvien.chuyen.CH_CSO(td.ToString(), 1) + " đồng";
            so_hieu.Focus();
        }

        #region gr_bill
        /// <summary>
        /// Handles every cell click in the unpaid list: it toggles chon, builds a one-row payment
        /// summary, resets gr_th and then checks all rows' amounts.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                // Fi_TIM_ROW gives the row index r used for every lookup below. A row with an
                // empty so_id is neither toggled nor summarised.
                int r = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
                if (gr_lke.Rows[r].Cells["so_id"].Value.ToString() != "")
                {
                    string b_cot = gr_lke.ActiveCell.Column.Key;
                    // Only clicks in chon toggle the mark: "" becomes "X", "X" becomes "", and any
                    // other value stays.
                    if (b_cot == "chon")
                    {
                        if (gr_lke.Rows[r].Cells["chon"].Value.ToString() == "")
                        {
                            gr_lke.Rows[r].Cells["chon"].Value = "X";
                        }
                        else if (gr_lke.Rows[r].Cells["chon"].Value.ToString() == "X")
                        {
                            gr_lke.Rows[r].Cells["chon"].Value = "";
                        }
                    }
                    // b_dt holds one summary row. With a single grid row it takes that row's tt
                    // through CH_CSO; otherwise it takes the sum of tt over all rows.
                    DataTable b_dt = new DataTable();
                    b_dt.Columns.Add("ma_dvi", typeof(string));
                    b_dt.Columns.Add("pthuc", typeof(string));
                    b_dt.Columns.Add("ma_nt", typeof(string));
                    b_dt.Columns.Add("tien", typeof(string));
                    b_dt.Columns.Add("so_id_tt", typeof(string));
                    b_dt.Columns.Add("so_id", typeof(string));
                    if (gr_lke.Rows.Count < 2)
                    {
                        DataRow R1 = b_dt.NewRow();
                        R1[0] = (gr_lke.Rows[r].Cells["ma_dvi"].Value).ToString();
                        R1[1] = (gr_lke.Rows[r].Cells["pthuc"].Value).ToString();
                        R1[2] = (gr_lke.Rows[r].Cells["ma_nt"].Value).ToString();
                        R1[3] = Cthuvien.chuyen.CH_CSO((gr_lke.Rows[r].Cells["tt"].Value).ToString(), 1);
                        R1[4] = "";
                        R1[5] = (gr_lke.Rows[r].Cells["so_id"].Value).ToString();
                        b_dt.Rows.Add(R1);
                    }
                    else
                    {
                        // Commas are stripped before parsing: cells 1,000 and 2,500 make tien
                        // 3500, which CH_CSO then rewrites.
                        int tien = 0;
                        for (int i = 0; i < gr_lke.Rows.Count; i++)
                        {
                            tien = tien + int.Parse((gr_lke.Rows[i].Cells["tt"].Value).ToString().Replace(",", ""));
                        }
                        DataRow R1 = b_dt.NewRow();
                        R1[0] = (gr_lke.Rows[r].Cells["ma_dvi"].Value).ToString();
                        R1[1] = (gr_lke.Rows[r].Cells["pthuc"].Value).ToString();
                        R1[2] = (gr_lke.Rows[r].Cells["ma_nt"].Value).ToString();
                        R1[3] = Cthuvien.chuyen.CH_CSO(tien.ToString(), 1);
                        R1[4] = "";
                        R1[5] = (gr_lke.Rows[r].Cells["so_id"].Value).ToString();
                        b_dt.Rows.Add(R1);
                    }
                    // After every click on a row with so_id, gr_th is set to row 0 and its pthuc
                    // column made editable.
                    Cthuvien.grid2.P_DAT_HANG(gr_th, 0);
                    gr_th.DisplayLayout.Bands[0].Columns["pthuc"].CellActivation = Activation.AllowEdit;
                }
                // Validation scans every row, not only the clicked one; any row whose tt exceeds
                // ton raises a message.
                if (gr_lke.Rows.Count > 0)
                {
                    for (int k = 0; k < gr_lke.Rows.Count; k++)
                    {
                        int i_ton = int.Parse((gr_lke.Rows[k].Cells["ton"].Value).ToString().Replace(",", ""));
                        int i_tt = int.Parse((gr_lke.Rows[k].Cells["tt"].Value).ToString().Replace(",", ""));
                        if (i_tt > i_ton)
                        {
                            if (r <= gr_lke.Rows.Count)
                            {
                                string b_cot = gr_lke.ActiveCell.Column.Key;
                                // For the clicked row, the message is held back while the user is
                                // in tt itself. For another bad row, the message appears and
                                // P_DAT_HANG is called with its index k, once per bad row.
                                if (r == k && b_cot != "tt")
                                {
                                    MessageBox.Show("Số tiền thanh toán không hợp lệ!");
                                }
                                if (r != k)
                                {
                                    MessageBox.Show("Số tiền thanh toán không hợp lệ!");
                                    Cthuvien.grid2.P_DAT_HANG(gr_lke, k);
                                }
                            }

                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// F1 opens a lookup form chosen by loai_dt: ht_ma_nsd for C, HT_ma_dvi for D and
        /// BP_MA_CN_KH otherwise.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (Cthuvien.chuyen.OBJ_S(loai_dt.Value) == "C")
                {
                    // Ff_MO is asked for an open instance first; a new form is created only when
                    // it returns null.
                    ht_ma_nsd b_f = (ht_ma_nsd)Cthuvien.form2.Ff_MO("ht_ma_nsd");
                    if (b_f == null)
                        b_f = new ht_ma_nsd();
                    b_f.Owner = this;
                    b_f.Show();
                    b_f.Activate();
                }
                else if (Cthuvien.chuyen.OBJ_S(loai_dt.Value) == "D")
                {
                    HT_ma_dvi b_f = (HT_ma_dvi)Cthuvien.form2.Ff_MO("HT_ma_dvi");
                    if (b_f == null)
                        b_f = new HT_ma_dvi();
                    b_f.Owner = this;
                    b_f.Show();
                    b_f.Activate();
                }
                else
                {
                    // Unlike the other two lookup forms, this one gets no Owner.
                    BP_MA_CN_KH b_f = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (b_f == null)
                        b_f = new BP_MA_CN_KH();
                    b_f.Show();
                    b_f.Activate();
                }
            }
            // On Return, the text is replaced by the ma cell of the selected row; if that read
            // throws, the typed text stays.
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text.Trim() != "")
                {
                    try
                    {
                        ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Value.ToString();
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void ngay_d_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void ngay_c_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab calls gr_lke_Leave directly with the same sender and KeyEventArgs, so its work
            // runs before focus moves.
            if (e.KeyCode == Keys.Tab)
            {
                gr_lke_Leave(sender, e);
            }
        }
    }

}
