/*
 * Lists pending costs for a party and date range, lets the user mark and prune rows, and saves an
 * allocation with the pbo column totalled into ttien. It also lists saved allocations and reloads
 * one for viewing, deleting or printing. Search runs P_MOI, then P_LKE, which fills uds_no behind
 * gr_lke, then P_LKE_PBO, which fills uds_tt behind gr_tt. Clicking a gr_tt row calls CHUYEN_HANG,
 * which stores the allocation id in b_so_id_pbo. Delete and print refuse to run until that field
 * holds something other than "0". Saving sends the gr_lke rows as compact XML to CPN_CP_PBO, then
 * resets the form and refreshes the saved list.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using Cthuvien;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinDataSource;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Documents.Excel;
using CrystalDecisions.Shared;
namespace QuameFen.Forms.GD
{
    public partial class cpn_pbo_cp : fnhap
    {
        /// <summary>
        /// Set to "0" by P_MOI together with b_so_id_pbo.
        /// </summary>
        public string b_so_id = "0";
        /// <summary>
        /// Id of the saved allocation currently shown, or "0" when none is loaded. CHUYEN_HANG sets
        /// it from a gr_tt row and P_MOI resets it. btnxoatt_Click and btn_in_Click stop with a
        /// message while it is "0", and btncapnhat_Click passes its current value to CPN_CP_PBO.
        /// </summary>
        public string b_so_id_pbo = "0";
        /// <summary>
        /// Sum of the ttoan column over the rows handled by P_DON on chon. gr_lke_ClickCell_1
        /// recomputes it from the whole grid on every toggle instead of adding or subtracting one
        /// row.
        /// </summary>
        public double b_tong_tien_chon = 0;
        public cpn_pbo_cp()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Scales the form through form.P_KTHUOC against a 1366x768 reference, then fills dr_nhom.
        /// Selecting index 0 of pthuc and loai_dt makes them start on "T" and "C", the first items
        /// listed in InitializeComponent, so the party prefix is "C" before the user changes it.
        /// </summary>
        private void hang_khong_tt_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this,1366, 768);
            // The start date becomes the first of January of the current year, built as text that
            // fits the dd/mm/yyyy input mask. ngay_c keeps the text it was given in
            // InitializeComponent.
            ngay_d.Text = "01/01/" + DateTime.Now.ToString("yyyy");
            ma_kh.Focus();
            P_NHOM();
            pthuc.SelectedIndex = 0;
            loai_dt.SelectedIndex = 0;
        }
        /// <summary>
        /// The order matters: P_MOI first forgets any loaded allocation and clears uds_no, then
        /// both lists are fetched again for the same party and date range.
        /// </summary>
        private void btntim_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE();
            P_LKE_PBO();

        }
        /// <summary>
        /// Resets the editing state: no allocation loaded, ttien at zero, payment method "T",
        /// pending grid emptied and the selected-total label blank. It leaves the date range, the
        /// party code and uds_tt untouched.
        /// </summary>
        private void P_MOI()
        {
            b_so_id =  "0";
            b_so_id_pbo = "0";
            ttien.Value = "0";
            pthuc.Value = "T";
            ma_thu_ho.Text = "";
            label3.Text = "Phí chưa phân bổ";
            uds_no.Rows.Clear();
            
            tien_chon.Text = "";

        }
        /// <summary>
        /// Loads the saved allocations for the party and range from CPN_CP_PBO_LKE into uds_tt. The
        /// party key is the loai_dt code followed by the ma_kh text, so "C" and "AB12" give
        /// "CAB12". Here the dates come first and the party last, which is the opposite order to
        /// P_LKE.
        /// </summary>
        private void P_LKE_PBO()


        {
            string b_ma_kh = chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            // The fetch and Copy run outside the try, so a database error here reaches the caller.
            // Only the binding below is inside the empty catch.
            object[] p_d ={ b_ngay_d,b_ngay_c, b_ma_kh }; DataSet ds_hoi = dbsql.Fds_LKE(p_d, "CPN_CP_PBO_LKE");
            DataTable dt = ds_hoi.Tables[0].Copy();
            
            try
            {
                if (dt.Rows.Count > 0)
                {
                    // The tien cells are rewritten as display text through CH_CSO before the table
                    // is summed and bound.
                    P_CHUYEN_SOCHU(ref dt, "tien");

                    double tong_ton = bang.Fn_TIM_TONG(dt, "tien");
                    bang.bang_ultra(ref uds_tt, dt);
                    // The label takes its name from the first row of the second result table. If
                    // that table or row is absent, the exception lands in the empty catch and the
                    // label keeps its previous text.
                    ten_kh.Text = "Đã phân bổ " + ds_hoi.Tables[1].Rows[0]["ten"].ToString() + " " + chuyen.CH_CSO(tong_ton.ToString(), 1) + " đồng";
                }else
                {
                    // With no rows the grid is emptied, so allocations from an earlier search do
                    // not stay on screen.
                    uds_tt.Rows.Clear();
                }
                

                gr_tt.DataSource = uds_tt;

            }
            catch
            {

            }
        }
        /// <summary>
        /// Rewrites each cell of column b_cot in place as CH_CSO(value, 1). An empty table leaves
        /// the loop without doing anything, and a missing column throws.
        /// </summary>
        private static void P_CHUYEN_SOCHU(ref DataTable b_dt, string b_cot)
        {
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                b_dt.Rows[i][b_cot] = chuyen.CH_CSO(b_dt.Rows[i][b_cot].ToString(), 1);
            }
        }
        /// <summary>
        /// Builds a fixed three-row code/name table ("0", "2", "4") and binds it to dr_nhom, which
        /// shows ten and returns ma. AcceptChanges marks the rows unchanged before binding.
        /// </summary>
        private void P_NHOM()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow row0 = dt.NewRow(); row0[0] = "0"; row0[1] = "Toàn bộ"; dt.Rows.Add(row0);
            DataRow row1 = dt.NewRow(); row1[0] = "2"; row1[1] = "Theo tháng"; dt.Rows.Add(row1);
            DataRow row2 = dt.NewRow(); row2[0] = "4"; row2[1] = "Theo năm"; dt.Rows.Add(row2);
            dt.AcceptChanges();
            dr_nhom.DataSource = dt;
            dr_nhom.DisplayMember = "ten"; dr_nhom.ValueMember = "ma";
        }
        /// <summary>
        /// Loads the pending costs from CPN_PBO_TON into uds_no, with parameters in the order party
        /// key, start date, end date. It then shows the summed ton in label3 and moves focus to
        /// gr_lke.
        /// </summary>
        private void P_LKE()
        {
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            string b_ma_kh = chuyen.OBJ_S(loai_dt.Value)+ma_kh.Text;

            object[] p_d ={b_ma_kh, b_ngay_d,b_ngay_c }; DataTable dt_lke_chung = dbsql.Fdt_LKE(p_d, "CPN_PBO_TON");

           
            if (dt_lke_chung.Rows.Count > 0)
            {
                for (int c = 0; c < dt_lke_chung.Rows.Count; c++)
                {
                    // The result must carry phi, ton and tt columns, otherwise this loop throws,
                    // since nothing here catches it. Each value is replaced by CH_CSO display
                    // text.
                    dt_lke_chung.Rows[c]["phi"] = chuyen.CH_CSO(dt_lke_chung.Rows[c]["phi"].ToString(), 1);
                    dt_lke_chung.Rows[c]["ton"] = chuyen.CH_CSO(dt_lke_chung.Rows[c]["ton"].ToString(), 1);
                    dt_lke_chung.Rows[c]["tt"] = chuyen.CH_CSO(dt_lke_chung.Rows[c]["tt"].ToString(), 1);
                }
                bang.bang_ultra(ref uds_no, dt_lke_chung);
            }else
            {
                uds_no.Rows.Clear();
            }

            
            gr_lke.DataSource = uds_no;
            // The total shown in label3 is computed from the ton column of the table fetched
            // above, not from the grid.
            double tong_ton = bang.Fn_TIM_TONG(dt_lke_chung, "ton");
           
            label3.Text = "Phí chờ phân bổ: " + chuyen.CH_CSO(tong_ton.ToString(), 1) + " đồng";



            gr_lke.Focus();
        }

        /// <summary>
        /// Toggles the chon cell of the clicked row between "" and "X", then builds a one-row table
        /// for the clicked row. After that it compares tt with ton on every row after removing
        /// thousands commas.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                // Fi_TIM_ROW gives the index of the active row, and every Rows[...] lookup below
                // uses that index.
                int row = grid2.Fi_TIM_ROW(gr_lke);
                if (gr_lke.Rows[row].Cells["so_id"].Value.ToString() != "")
                {
                    string active = gr_lke.ActiveCell.Column.Key;

                    if (active == "chon")
                    {
                        if (gr_lke.Rows[row].Cells["chon"].Value.ToString() == "")
                        {
                            gr_lke.Rows[row].Cells["chon"].Value = "X";
                        }
                        else if (gr_lke.Rows[row].Cells["chon"].Value.ToString() == "X")
                        {
                            gr_lke.Rows[row].Cells["chon"].Value = "";
                        }
                    }
                    DataTable dt = new DataTable();
                    dt.Columns.Add("ma_dvi", typeof(string));
                    dt.Columns.Add("pthuc", typeof(string));
                    dt.Columns.Add("ma_nt", typeof(string));
                    dt.Columns.Add("tien", typeof(string));
                    dt.Columns.Add("so_id_pbo", typeof(string));
                    dt.Columns.Add("so_id", typeof(string));

                    // With fewer than two rows the amount is the clicked row's tt. Otherwise it is
                    // the tt sum over all rows, so "1,000" and "2,500" give 3500 before
                    // formatting.
                    if (gr_lke.Rows.Count < 2)
                    {
                        DataRow row0 = dt.NewRow();
                        row0[0] = gr_lke.Rows[row].Cells["ma_dvi"].Value.ToString();
                        row0[1] = gr_lke.Rows[row].Cells["pthuc"].Value.ToString();
                        row0[2] = gr_lke.Rows[row].Cells["ma_nt"].Value.ToString();
                        row0[3] = chuyen.CH_CSO(gr_lke.Rows[row].Cells["tt"].Value.ToString(), 1);
                        row0[4] = "";
                        row0[5] = gr_lke.Rows[row].Cells["so_id"].Value.ToString();
                        dt.Rows.Add(row0);
                    }
                    else
                    {
                        int tong = 0;
                        for (int i = 0; i < gr_lke.Rows.Count; i++)
                        {
                            // int.Parse runs after commas are stripped, so "1,000" becomes 1000.
                            // An empty cell or a decimal such as "10.5" throws FormatException,
                            // and nothing here catches it.
                            tong = tong + int.Parse(gr_lke.Rows[i].Cells["tt"].Value.ToString().Replace(",", ""));
                        }
                        DataRow row0 = dt.NewRow();
                        row0[0] = gr_lke.Rows[row].Cells["ma_dvi"].Value.ToString();
                        row0[1] = gr_lke.Rows[row].Cells["pthuc"].Value.ToString();
                        row0[2] = gr_lke.Rows[row].Cells["ma_nt"].Value.ToString();
                        row0[3] = chuyen.CH_CSO(tong.ToString(), 1);
                        row0[4] = "";
                        row0[5] = gr_lke.Rows[row].Cells["so_id"].Value.ToString();
                        dt.Rows.Add(row0);
                    }
                    grid2.P_DAT_HANG(gr_th, 0);
                    gr_th.DisplayLayout.Bands[0].Columns["pthuc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;



                }
                // A warning appears for each row whose tt exceeds its ton. When the offending row
                // is not the clicked one, P_DAT_HANG also moves the grid to that row.
                if (gr_lke.Rows.Count > 0)
                {
                    for (int i = 0; i < gr_lke.Rows.Count; i++)
                    {
                        int ton = int.Parse(gr_lke.Rows[i].Cells["ton"].Value.ToString().Replace(",", ""));
                        int tt = int.Parse(gr_lke.Rows[i].Cells["tt"].Value.ToString().Replace(",", ""));


                        if (tt > ton)
                        {
                            if (row <= gr_lke.Rows.Count)
                            {
                                string active = gr_lke.ActiveCell.Column.Key;
                                if (row == i && active != "tt")
                                {
                                    MessageBox.Show("Số tiền thanh toán không hợp lệ!");
                                }
                                if (row != i)
                                {
                                    MessageBox.Show("Số tiền thanh toán không hợp lệ!");
                                    grid2.P_DAT_HANG(gr_lke, i);
                                }

                            }

                        }
                    }

                }
            }

        }


        /// <summary>
        /// F1 opens a lookup form chosen by the loai_dt code: "C" opens ht_ma_nsd, "D" opens
        /// HT_ma_dvi, and any other code opens BP_MA_CN_KH. An instance returned by form2.Ff_MO is
        /// reused, otherwise a new one is created. The first two are owned by this form; the third
        /// is shown without an owner.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (chuyen.OBJ_S(loai_dt.Value) == "C")
                {
                    ht_ma_nsd f = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                    if (f == null)
                        f = new ht_ma_nsd();
                    f.Owner = this;
                    f.Show(); f.Activate();
                }

                else if (chuyen.OBJ_S(loai_dt.Value) == "D")
                {
                    HT_ma_dvi f = (HT_ma_dvi)form2.Ff_MO("HT_ma_dvi");
                    if (f == null)
                        f = new HT_ma_dvi();
                    f.Owner = this;
                    f.Show(); f.Activate();
                }
                else
                {
                    BP_MA_CN_KH f = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null)
                        f = new BP_MA_CN_KH();
                    f.Show(); f.Activate();
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
            }
        }

        private void ngay_d_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void ngay_c_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Tab runs the same total recalculation as leaving the grid, so ttien is refreshed on Tab
        /// as well.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                gr_lke_Leave(sender, e);
            }
        }

        /// <summary>
        /// Reads so_id_pbo and pthuc from the active gr_tt row and sums tt over the gr_lke table.
        /// Fi_TIM_ROW is called twice on gr_tt, and only the second result is checked for being
        /// non-negative.
        /// </summary>
        private void gr_solan_Click(object sender, EventArgs e)
        {


            if (gr_tt.ActiveCell != null)
            {
                int row = grid2.Fi_TIM_ROW(gr_tt);
                if (gr_tt.Rows[row].Cells["so_id_pbo"].Value.ToString() != "")
                {
                    int c_gr_solan = grid2.Fi_TIM_ROW(gr_tt);
                    if (c_gr_solan >= 0)
                    {
                        string so_id_pbo = gr_tt.Rows[c_gr_solan].Cells["so_id_pbo"].Value.ToString();
                        DataTable dt = new DataTable();
                        dt.Columns.Add("ma_dvi", typeof(string));
                        dt.Columns.Add("pthuc", typeof(string));
                        dt.Columns.Add("ma_nt", typeof(string));
                        dt.Columns.Add("tien", typeof(string));
                        dt.Columns.Add("so_id_pbo", typeof(string));
                        dt.Columns.Add("so_id", typeof(string));
                        DataTable dt1 = new DataTable();
                        dt1 = grid2.Fdt_GRID_BANG(gr_lke);
                        DataRow row0 = dt.NewRow();
                        row0[0] = dt1.Rows[0]["ma_dvi"].ToString();
                        row0[1] = gr_tt.Rows[c_gr_solan].Cells["pthuc"].Value.ToString();
                        row0[2] = dt1.Rows[0]["ma_nt"].ToString();
                        row0[3] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt1, "tt").ToString(), 1);
                        row0[4] = gr_tt.Rows[c_gr_solan].Cells["so_id_pbo"].Value.ToString();
                        row0[5] = "";

                        dt.Rows.Add(row0);
                        grid2.P_DAT_HANG(gr_th, 0);
                        gr_th.DisplayLayout.Bands[0].Columns["pthuc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    }

                }


            }
        }
        /// <summary>
        /// Opens a saved allocation. It stores the id, which unlocks delete and print, and sets the
        /// posting date. It then calls CPN_CP_PBO_CT: the first table replaces uds_no with
        /// formatted phi, ton and pbo, and the second supplies ten_pbo for ten_tt.
        /// </summary>
        private void CHUYEN_HANG(string b_id_pbo, string b_tien, string b_ngay_ht)
        {

            b_so_id_pbo = b_id_pbo;
            ngayht.Text = b_ngay_ht;
            object[] p_d = { b_so_id_pbo };
            DataSet ds = dbsql.Fds_LKE(p_d, "CPN_CP_PBO_CT");
            DataTable dt = ds.Tables[0].Copy();

            // When the detail table is empty, uds_no and gr_lke keep whatever rows they already
            // showed.
            if (dt.Rows.Count > 0)

            {

                for (int c = 0; c < dt.Rows.Count; c++)
                {
                    dt.Rows[c]["phi"] = chuyen.CH_CSO(dt.Rows[c]["phi"].ToString(), 1);
                    dt.Rows[c]["ton"] = chuyen.CH_CSO(dt.Rows[c]["ton"].ToString(), 1);
                    dt.Rows[c]["pbo"] = chuyen.CH_CSO(dt.Rows[c]["pbo"].ToString(), 1);
                }

                bang.bang_ultra(ref uds_no, dt);
                gr_lke.DataSource = uds_no;
            }
           
            // Tables[1] is indexed directly, so the procedure must return at least two tables. If
            // it returns fewer, the exception reaches gr_tt_ClickCell, which does not catch it.
            DataTable dt_ctu = ds.Tables[1].Copy();
            if (dt_ctu.Rows.Count > 0)
            {
                ten_tt.Text = dt_ctu.Rows[0]["ten_pbo"].ToString();
            }
            else
            {
                ten_tt.Text = "";
            }
            // b_tien is the tien cell text from gr_tt, which P_LKE_PBO has already formatted with
            // CH_CSO.
            ttien.Value = b_tien;
            tien_chon.Text = "";
        }
        private void gr_solan_ClickCell(object sender, ClickCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Clears only the party code and puts the cursor there. The grids and dates stay as they
        /// are.
        /// </summary>
        private void btnmoi_Click(object sender, EventArgs e)
        {
            ma_kh.Text = "";
            ma_kh.Focus();
        }

        /// <summary>
        /// Calls CPN_BP_CN_TT_SC_XOA with the date, id and party code of the active gr_lke row. The
        /// success message depends on the procedure returning rows. P_LKE_PBO runs afterwards even
        /// when no row was active.
        /// </summary>
        private void btnxoa_Click(object sender, EventArgs e)
        {
            int c_gr_lke = grid2.Fi_TIM_ROW(gr_lke);

            if (c_gr_lke >= 0)
            {
                string ngay_ht = gr_lke.Rows[c_gr_lke].Cells["ngay_ht"].Value.ToString();
                string ma = gr_lke.Rows[c_gr_lke].Cells["ma_kh"].Value.ToString();
                string so_id = gr_lke.Rows[c_gr_lke].Cells["so_id"].Value.ToString();
                object[] p_d = { ngay_ht, so_id, ma };
                DataTable dt = dbsql.Fdt_LKE(p_d, "CPN_BP_CN_TT_SC_XOA");
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("Bạn đã xóa thành công!");

                }
            }
            P_LKE_PBO();

        }

        /// <summary>
        /// Takes the party code from the ma_kh box, or from the row's ma_kh cell when the box is
        /// empty. It rejects the entry when tt exceeds tong_ton; otherwise it calls CPN_BP_CN_TT_NH
        /// and then CPN_BP_CN_TT_CNH. Only the first call's result decides whether the success
        /// message appears.
        /// </summary>
        private void btnnhap_Click(object sender, EventArgs e)
        {
            int c_gr_lke = grid2.Fi_TIM_ROW(gr_lke);
            if (c_gr_lke >= 0)
            {
                string ngay_ht = gr_lke.Rows[c_gr_lke].Cells["ngay_ht"].Value.ToString();
                string ma = "";
                if (ma_kh.Text == "")
                {
                    ma = gr_lke.Rows[c_gr_lke].Cells["ma_kh"].Value.ToString();
                }
                else
                {
                    ma = ma_kh.Text;
                }
                string so_id = gr_lke.Rows[c_gr_lke].Cells["so_id"].Value.ToString();
                string pthuc = gr_lke.Rows[c_gr_lke].Cells["pthuc"].Value.ToString();
                string ma_nt = "";
                // tien_tra and tien_ctu both come from the same tt cell with commas removed, so
                // the two values sent are always equal.
                string tien_tra = gr_lke.Rows[c_gr_lke].Cells["tt"].Value.ToString().Replace(",", "");
                string tien_ctu = gr_lke.Rows[c_gr_lke].Cells["tt"].Value.ToString().Replace(",", "");
                string tong_ton = gr_lke.Rows[c_gr_lke].Cells["tong_ton"].Value.ToString().Replace(",", "");
                string nt = gr_lke.Rows[c_gr_lke].Cells["nt"].Value.ToString();
                // Only "USD" and "VND" pass through; any other nt value leaves ma_nt as an empty
                // string.
                if (nt == "USD")
                {
                    ma_nt = "USD";
                }
                else if (nt == "VND")
                {
                    ma_nt = "VND";
                }

                // Compared as whole numbers: tt "1,500" against tong_ton "1,200" gives 1500 >
                // 1200, so the entry is rejected and nothing is sent.
                if (int.Parse(tien_tra) > int.Parse(tong_ton))
                {
                    MessageBox.Show("Số tiền nhập không hợp lệ!");
                }
                else
                {
                    object[] p_d = { ngay_ht, so_id, ma, pthuc, ma_nt, tien_tra, tien_ctu };
                    DataTable dt = dbsql.Fdt_LKE(p_d, "CPN_BP_CN_TT_NH");
                    object[] p_d1 = { so_id, ma_nt };
                    DataTable dt1 = dbsql.Fdt_LKE(p_d1, "CPN_BP_CN_TT_CNH");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Bạn đã thanh toán thành công!");
                    }
                }

            }
            P_LKE_PBO();
        }

        /// <summary>
        /// Clicking a pt cell flips "T" to "P" and "P" to "T". Any other value is left unchanged,
        /// and clicks on other columns do nothing.
        /// </summary>
        private void gr_th_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_th.ActiveCell != null)
            {
                int row = grid2.Fi_TIM_ROW(gr_th);
                string active = gr_th.ActiveCell.Column.Key;
                if (active == "pt")
                {
                    if (gr_th.Rows[row].Cells["pt"].Value.ToString() == "T")
                    {
                        gr_th.Rows[row].Cells["pt"].Value = "P";
                    }
                    else if (gr_th.Rows[row].Cells["pt"].Value.ToString() == "P")
                    {
                        gr_th.Rows[row].Cells["pt"].Value = "T";
                    }

                }
            }
        }

        /// <summary>
        /// Deletes the loaded allocation through CPN_CP_PBO_XOA. A SqlException or any other error
        /// is shown as a message, and the loaded id and grids then stay as they were.
        /// </summary>
        private void btnxoatt_Click(object sender, EventArgs e)
        {
            if (b_so_id_pbo == "0")
            {
                MessageBox.Show("Lỗi: Chưa chọn phân bổ phí");
                return;
                
            }
            try
            {

                dbsql.P_GOIHAM(b_so_id_pbo, "CPN_CP_PBO_XOA");
                MessageBox.Show("Xóa phân bổ phí thành công!");

                // P_MOI runs before the reload so the deleted id is no longer held and cannot be
                // deleted or printed again.
                P_MOI();
                P_LKE_PBO();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the posting date, payment method, currency and total, and turns every gr_lke row
        /// into XML. It sends that with b_so_id_pbo, the date range, the party key and ten_tt to
        /// CPN_CP_PBO. On success P_MOI empties the pending grid and only the saved list is
        /// reloaded.
        /// </summary>
        private void btncapnhat_Click(object sender, EventArgs e)
        {
            int b_ngayht = chuyen.CNG_SO(ngayht.Text);
            string b_pthuc = chuyen.OBJ_S(pthuc.Value);
            string b_ma_nt = ma_nt.Text;
            string b_ttien = chuyen.OBJ_S(ttien.Value);
            DataTable dt = new DataTable();
            dt = grid2.Fdt_GRID_BANG(gr_lke);
            // The table name becomes the element name of each row in WriteXml, so every row is
            // written as a <pbo> element.
            dt.TableName = "pbo";
            bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "ngay", "ngay_ht", "ton", "so_hieu", "chon", "pthuc", "noi_den" });
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Removes group separators so the XML carries plain digits: "1,200,000" becomes
                // "1200000".
                dt.Rows[i]["phi"] = dt.Rows[i]["phi"].ToString().Replace(",", "");
                dt.Rows[i]["pbo"] = dt.Rows[i]["pbo"].ToString().Replace(",", "");
            }
            string bang_xml = this.bang_xml(dt);


            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);

            // Unlike P_LKE, this uses loai_dt.Value.ToString(), which throws when nothing is
            // selected. hang_khong_tt_Load selects index 0 to avoid that.
            string ma_dt = loai_dt.Value.ToString()+ma_kh.Text;
            string ten_pbo = ten_tt.Text;
            object[] p_d = { bang_xml, b_so_id_pbo, b_ngayht, b_ma_nt, b_ttien, b_ngay_d, b_ngay_c, ma_dt,ten_pbo} ;
            try
            {
                dbsql.P_GOIHAM(p_d, "CPN_CP_PBO");
                MessageBox.Show("Phan bo chi phi thanh cong!");
                
                P_MOI();
                P_LKE_PBO();
            }
            catch(SqlException exc)
            {
                MessageBox.Show(exc.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Writes the rows without a schema, then deletes every space and CRLF to get a single
        /// line. Spaces inside cell values are deleted too, so a value "A B" reaches the procedure
        /// as "AB".
        /// </summary>
        private string bang_xml(DataTable dt)
        {
            StringWriter theWriter = new StringWriter();
            dt.WriteXml(theWriter, XmlWriteMode.IgnoreSchema);
            string sSql = theWriter.ToString();
            sSql = sSql.Replace(" ", "");
            sSql = sSql.Replace("\r\n", "");
            return sSql;
        }

        private void dr_nhom_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds uds_no from the gr_lke table after bang.P_DON has run on it with the chon
        /// column, then rebinds and refocuses the grid.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt1 = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt1, "chon");
            bang.bang_ultra(ref uds_no, dt1);
            gr_lke.DataSource = uds_no;
            gr_lke.Focus();
        }

        /// <summary>
        /// Normalises pthuc when a different cell is activated: "T" and "P" are written back
        /// unchanged, and any other value becomes "T". ActiveCell is read without a null check.
        /// </summary>
        private void gr_th_AfterCellActivate(object sender, EventArgs e)
        {
            int row = grid2.Fi_TIM_ROW(gr_th);
            string active = gr_th.ActiveCell.Column.Key;
            if (active != "pthuc")
            {
                if (gr_th.Rows[row].Cells["pthuc"].Value.ToString() == "T")
                {
                    gr_th.Rows[row].Cells["pthuc"].Value = "T";
                }
                else if (gr_th.Rows[row].Cells["pthuc"].Value.ToString() == "P")
                {
                    gr_th.Rows[row].Cells["pthuc"].Value = "P";
                }
                else
                {
                    gr_th.Rows[row].Cells["pthuc"].Value = "T";
                }
            }
        }

        /// <summary>
        /// Puts the sum of pbo over all gr_lke rows into ttien, the total that btncapnhat_Click
        /// sends. Focus moves to gr_th first. Any exception is swallowed and ttien keeps its old
        /// value.
        /// </summary>
        private void gr_lke_Leave(object sender, EventArgs e)
        {
            try
            {
                gr_th.Focus();
                DataTable dt_no_chon = grid2.Fdt_GRID_BANG(gr_lke);
                double tong_chon = bang.Fn_TIM_TONG(dt_no_chon, "pbo");
                ttien.Value = tong_chon;
            }
            catch
            {

            }

        }

        /// <summary>
        /// Only clicks on the chon column matter. Each toggle between "" and "X" recomputes
        /// b_tong_tien_chon from the ttoan column of the table after bang.P_DON on chon. tien_chon
        /// shows the result through CH_CSO with -1.
        /// </summary>
        private void gr_lke_ClickCell_1(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int c_gr_lke = grid2.Fi_TIM_ROW(gr_lke);
                string active = gr_lke.ActiveCell.Column.Key;

                if (active == "chon")
                {
                    if (gr_lke.Rows[c_gr_lke].Cells["chon"].Value.ToString() == "")
                    {
                        gr_lke.Rows[c_gr_lke].Cells["chon"].Value = "X";

                        DataTable data_table = grid2.Fdt_GRID_BANG(gr_lke);
                        bang.P_DON(ref data_table, "chon");
                        b_tong_tien_chon = bang.Fn_TIM_TONG(data_table, "ttoan");
                        tien_chon.Text = chuyen.CH_CSO(b_tong_tien_chon.ToString(), -1);
                    }
                    else if (gr_lke.Rows[c_gr_lke].Cells["chon"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[c_gr_lke].Cells["chon"].Value = "";
                        DataTable data_table = grid2.Fdt_GRID_BANG(gr_lke);
                        bang.P_DON(ref data_table, "chon");
                        b_tong_tien_chon = bang.Fn_TIM_TONG(data_table, "ttoan");

                        tien_chon.Text = chuyen.CH_CSO(b_tong_tien_chon.ToString(), -1);
                    }
                }
            }
        }
        /// <summary>
        /// Sets label3, then loads the clicked allocation through CHUYEN_HANG using the row's
        /// so_id, tien and ngay_ht. Rows with an empty so_id, such as the blank placeholder row in
        /// uds_tt, load nothing.
        /// </summary>
        private void gr_tt_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_tt.ActiveCell != null)
            {
                int row = grid2.Fi_TIM_ROW(gr_tt); label3.Text = "Phí đã phân bổ";
                if (gr_tt.Rows[row].Cells["so_id"].Value.ToString() != "")
                {
                    int c_gr_solan = grid2.Fi_TIM_ROW(gr_tt);
                    if (c_gr_solan >= 0)
                    {
                        string b_id_pbo = chuyen.OBJ_S(gr_tt.Rows[c_gr_solan].Cells["so_id"].Value);
                        string b_tien = gr_tt.Rows[c_gr_solan].Cells["tien"].Value.ToString();
                        string b_ngay_ht = gr_tt.Rows[c_gr_solan].Cells["ngay_ht"].Value.ToString();
                        CHUYEN_HANG(b_id_pbo, b_tien, b_ngay_ht);

                    }

                }

            }
        }

        private void gr_tt_Click(object sender, EventArgs e)
        {

        }

        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        /// <summary>
        /// Stores the key name in a local that nothing reads; the handler has no other effect.
        /// </summary>
        private void loai_KeyDown(object sender, KeyEventArgs e)
        {
            string b = e.KeyCode.ToString();
        }

        /// <summary>
        /// Arrow keys toggle between "C" and "D". Pressing C or D sets the text from the key name,
        /// since Keys.C.ToString() is "C".
        /// </summary>
        private void loai_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (loai.Text == "C") loai.Text = "D";
                else loai.Text = "C";
            }
            else if (e.KeyCode == Keys.C || e.KeyCode == Keys.D)
            {
                loai.Text = e.KeyCode.ToString();
            }
        }

        private void loai_KeyDown_2(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (loai.Text == "C") loai.Text = "D";
                else loai.Text = "C";
            }
            else if (e.KeyCode == Keys.C || e.KeyCode == Keys.D)
            {
                loai.Text = e.KeyCode.ToString();
            }
        }

        /// <summary>
        /// This is the handler InitializeComponent attaches to loai. Any arrow key flips the text:
        /// "C" becomes "D", and any other text becomes "C".
        /// </summary>
        private void loai_KeyDown_3(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (loai.Text == "C") loai.Text = "D";
                else loai.Text = "C";
            }
        }

        /// <summary>
        /// Each click toggles the same way: "C" becomes "D", and anything else becomes "C".
        /// </summary>
        private void loai_Click(object sender, EventArgs e)
        {
            if (loai.Text == "C") loai.Text = "D";
            else loai.Text = "C";
        }

        
        /// <summary>
        /// F1 opens a lookup chosen by the pthuc code: "G" opens ht_ma_nsd and "D" opens HT_ma_dvi,
        /// each reused through form2.Ff_MO and owned by this form. Other codes open nothing.
        /// </summary>
        private void ma_thu_ho_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (chuyen.OBJ_S(pthuc.Value) == "G")
                {
                    ht_ma_nsd f = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                    if (f == null)
                        f = new ht_ma_nsd();
                    f.Owner = this;
                    f.Show(); f.Activate();
                }

                else if (chuyen.OBJ_S(pthuc.Value) == "D")
                {
                    HT_ma_dvi f = (HT_ma_dvi)form2.Ff_MO("HT_ma_dvi");
                    if (f == null)
                        f = new HT_ma_dvi();
                    f.Owner = this;
                    f.Show(); f.Activate();
                }
                


            }
        }

        /// <summary>
        /// Runs bang.P_BO_HANG on the gr_lke table with chon and "X", then rebinds uds_no so the
        /// grid shows the result.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)                   //Bỏ dòng đã chọn
        {
            DataTable data_table = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref data_table, "chon", "X");
            bang.bang_ultra(ref uds_no, data_table);
            gr_lke.DataSource = uds_no;
            gr_lke.Focus();
        }

        private void loai_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {

        }

        private void loai_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void ma1_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints the loaded allocation. The so_id and chon columns of gr_lke go as XML table "bp",
        /// with the party key and allocation id, to CPN_BP_CN_IN. Its first table, with phi renamed
        /// to dthu, becomes "BK". A one-row header table "CH" holds the range, the party, the
        /// address, today's date and the unit details from nsd. Both tables go to BC_KT with
        /// bke_cn_ct_chon.rpt.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            if (b_so_id_pbo == "0")
            {
                MessageBox.Show("chua chon thanh toan");
                return;
            }
            DataSet dataSet = new DataSet();
            DataTable dt_data = new DataTable();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();
            DataTable dt_no = new DataTable();
            DataTable dt_ten = new DataTable();
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            string b_ma_kh = ma_kh.Text;

            dt_no = grid2.Fdt_GRID_BANG(gr_lke, new[] { "so_id", "chon" });
            dt_no.TableName = "bp";

            string in_xml = bang.bang_xml(dt_no);
            string b_ma_dt = loai_dt.Value.ToString() + b_ma_kh;
            object[] p_d = { b_ma_dt, in_xml, b_so_id_pbo}; DataSet dsts = dbsql.Fds_LKE(p_d, "CPN_BP_CN_IN");
            string tendt;
            // The party name is the first cell of the second result table, so the procedure must
            // return that table with at least one row.
            tendt = dsts.Tables[1].Rows[0][0].ToString();
            dt_data = dsts.Tables[0].Copy();
            bang.P_DOI_TENCOL(ref dt_data, "phi", "dthu");
            se.se_nsd nsd = se.Fse_KTRA();
            dt_bk = dt_data.Copy();
            dt_bk.TableName = "BK";
                dataSet.Tables.Add(dt_bk);
            // Drops the first character of the ma_kh text, so "KAB12" becomes "AB12". An empty box
            // makes Substring(1, -1) throw ArgumentOutOfRangeException before the report opens.
            string ma_kh_h = ma_kh.Text.Substring(1, ma_kh.Text.Length - 1);
            
            object[] p_d1 = { ma_kh_h};
            dt_ten = dbsql.Fdt_LKE(p_d1, "CPN_MA_KH_CTIET");

            


                dt.Columns.Add("ngayd", typeof(string));
                dt.Columns.Add("ngayc", typeof(string));
                dt.Columns.Add("ma_kh", typeof(string));
                dt.Columns.Add("ten_kh", typeof(string));

                dt.Columns.Add("dchi", typeof(string));
                dt.Columns.Add("ngay_bc", typeof(string));
                dt.Columns.Add("ten_cty", typeof(string));
                dt.Columns.Add("dchi_cty", typeof(string));
                dt.Rows.Add();
                dt.Rows[0][0] = ngay_d.Text;
                dt.Rows[0][1] = ngay_c.Text;
                dt.Rows[0][2] = b_ma_kh;
                dt.Rows[0][3] = tendt;

                // When CPN_MA_KH_CTIET returns no row, or no dchi column, the address is left
                // blank instead of the print failing.
                try
                {
                    dt.Rows[0][4] = dt_ten.Rows[0]["dchi"].ToString();
                }
                catch
                {
                    dt.Rows[0][4] = "";
                }


                // The report date is today's date as dd/MM/yyyy, the same layout as the date
                // boxes.
                dt.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                dt.Rows[0][6] = nsd.ten_dvi;
                dt.Rows[0][7] = nsd.dchi_dvi;



                dt.AcceptChanges();

                dt.TableName = "CH";

                dataSet.Tables.Add(dt);


                 BC_KT frm_bc = new BC_KT(dataSet, "bke_cn_ct_chon.rpt", "");
                frm_bc.Show();
            
        }

        private void nut1_Click(object sender, EventArgs e)
        {

        }
    }
}
