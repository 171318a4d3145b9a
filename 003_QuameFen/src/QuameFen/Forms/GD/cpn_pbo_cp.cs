/*
 * Lists the pending charges for one counterpart and lets staff allocate them. A search first
 * resets the form state. It then loads pending charges into gr_lke through uds_no and earlier
 * allocations into gr_tt through uds_tt, both keyed by the loai_dt value joined to the ma_kh text.
 * Clicking an allocation in gr_tt loads its lines into gr_lke and stores its id in b_so_id_pbo,
 * which save, delete and print all share. Saving sends the gr_lke rows as XML, with b_so_id_pbo
 * and the header fields, to CPN_CP_PBO; deleting and printing stop while b_so_id_pbo is still "0".
 * After a successful save or delete, P_MOI clears the state and the allocation list is reloaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinToolTip;
namespace QuameFen.Forms.GD
{
    public partial class cpn_pbo_cp : fnhap
    {
        public cpn_pbo_cp()
        {
            InitializeComponent();
        }
        public string b_so_id = "0"; 
        /// <summary>
        /// Id of the allocation opened from gr_tt, or "0" when none is open. CHUYEN_HANG sets it
        /// and P_MOI resets it. btnxoatt_Click and btn_in_Click stop when it is "0", and
        /// btncapnhat_Click sends it as it stands to CPN_CP_PBO.
        /// </summary>
        public string b_so_id_pbo = "0";
        /// <summary>
        /// Total of the ttoan column over the rows left after P_DON on chon. It is recomputed on
        /// every tick or untick in gr_lke_ClickCell_1 and shown in tien_chon.
        /// </summary>
        public double b_tong_tien_chon = 0;
        /// <summary>
        /// Runs once when the form loads. The start date becomes the first of January of the
        /// current year, while ngay_c keeps its designer text. The first item of pthuc (T) and of
        /// loai_dt (C) is selected, so a search with nothing changed uses type C.
        /// </summary>
        private void hang_khong_tt_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366, 768);
            // Builds the text from day 01, month 01 and the four-digit current year, which fits
            // the dd/mm/yyyy input mask of ngay_d.
            ngay_d.Text = "01/01/" + DateTime.Now.ToString("yyyy");
            ma_kh.Focus();
            P_NHOM();
            pthuc.SelectedIndex=0;
            loai_dt.SelectedIndex = 0;
        }
    
        /// <summary>
        /// P_MOI runs before both listings so that an allocation opened earlier is forgotten.
        /// Without it, a later save would still carry that allocation's id in b_so_id_pbo.
        /// </summary>
        private void btntim_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE();
            P_LKE_PBO();
        }
        /// <summary>
        /// Returns the form to the state with no allocation open: both ids go back to "0", the
        /// amount to zero, the method to T, and the pending grid is emptied through its data
        /// source. It reloads nothing, so callers follow it with P_LKE or P_LKE_PBO.
        /// </summary>
        private void P_MOI()
        {
            b_so_id = "0";
            b_so_id_pbo = "0";
            ttien.Value ="0";
            pthuc.Value = "T";
            ma_thu_ho.Text = "";
            label3.Text = "Phí chưa phân bổ";
            uds_no.Rows.Clear();
            tien_chon.Text = "";
        }
        /// <summary>
        /// Lists the allocations already made for the counterpart and date range into gr_tt. It
        /// also writes a summary line into ten_kh from the second result table's ten and the total
        /// of the tien column.
        /// </summary>
        private void P_LKE_PBO()
        {
            // The key is the type code followed by the typed code, so C and AB12 give CAB12; an
            // empty ma_kh sends just the type letter.
            string f_ma = chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            // Parameters are positional. Here the dates come first and the key last, while P_LKE
            // sends the key first, so swapping entries changes what the procedure receives.
            object[] p ={ ngayd,ngayc,f_ma };
            DataSet ds = dbsql.Fds_LKE(p, "CPN_CP_PBO_LKE");
            // Copy detaches the table from the returned DataSet, so its tien cells can be
            // rewritten below without touching ds.
            DataTable dt = ds.Tables[0].Copy();
            try
            {
                if (dt.Rows.Count > 0)
                {
                    // tien is rewritten through CH_CSO before the total is taken and before
                    // binding, so the grid and the total both read the rewritten values.
                    P_CHUYEN_SOCHU(ref dt, "tien");
                    double tong_tien = bang.Fn_TIM_TONG(dt, "tien");
                    bang.bang_ultra(ref uds_tt, dt);
                    // Needs a row in the second result table. If it has none, the exception falls
                    // to the empty catch below and ten_kh keeps its old text.
                    ten_kh.Text = "Đã phân bổ " + ds.Tables[1].Rows[0]["ten"].ToString() + " " + chuyen.CH_CSO(tong_tien.ToString(), 1) + " đồng";
                }
                else
                    uds_tt.Rows.Clear();
                // Both branches end by binding gr_tt to uds_tt. When there are no allocations the
                // rows were cleared first, so the previous counterpart's list does not stay on
                // screen.
                gr_tt.DataSource = uds_tt;

            }
            catch
            {
            }

        }
        /// <summary>
        /// Rewrites one column of every row through CH_CSO with mode 1; a table with no rows is
        /// left as it is.
        /// </summary>
        static private void P_CHUYEN_SOCHU(ref DataTable b_dt, string b_cot)
        {
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                b_dt.Rows[i][b_cot] = chuyen.CH_CSO(b_dt.Rows[i][b_cot].ToString(),1);
            }
        }

        /// <summary>
        /// Builds a fixed three-row list with codes 0, 2 and 4 and their captions. It binds the
        /// list to dr_nhom, with ma as the value and ten as the shown text; AcceptChanges leaves
        /// the rows in the Unchanged state.
        /// </summary>
        private void P_NHOM()
        {
            DataTable bang = new DataTable();
            bang.Columns.Add("ma", typeof(string));
            bang.Columns.Add("ten", typeof(string));
            DataRow r1 = bang.NewRow(); r1[0] = "0"; r1[1] = "Toàn bộ";
            bang.Rows.Add(r1);
            DataRow r2 = bang.NewRow(); r2[0] = "2"; r2[1] = "Theo tháng";
            bang.Rows.Add(r2);
            DataRow r3 = bang.NewRow(); r3[0] = "4"; r3[1] = "Theo năm";
            bang.Rows.Add(r3);
            bang.AcceptChanges();
            dr_nhom.DataSource = bang; dr_nhom.DisplayMember = "ten"; dr_nhom.ValueMember = "ma";
        }
        /// <summary>
        /// Lists the pending charges for the counterpart and range into gr_lke, rewriting the phi,
        /// ton and tt columns through CH_CSO. It shows the total of ton in label3. An empty result
        /// clears uds_no, and the total line is still written.
        /// </summary>
        private void P_LKE()
        {
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            string f_ma = chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;
            object[] p ={f_ma, ngayd, ngayc};
            DataTable dt = dbsql.Fdt_LKE(p, "CPN_PBO_TON");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["phi"] = chuyen.CH_CSO(dt.Rows[i]["phi"].ToString(), 1);
                    dt.Rows[i]["ton"] = chuyen.CH_CSO(dt.Rows[i]["ton"].ToString(), 1);
                    dt.Rows[i]["tt"] = chuyen.CH_CSO(dt.Rows[i]["tt"].ToString(), 1);
                }
                bang.bang_ultra(ref uds_no, dt);
            }
            else
                uds_no.Rows.Clear();
            gr_lke.DataSource = uds_no;
            double tong_ton = bang.Fn_TIM_TONG(dt, "ton");
            label3.Text = "Phí chờ phân bổ: " + chuyen.CH_CSO(tong_ton.ToString(), 1) + " đồng";
            gr_lke.Focus();
        }
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int i = grid2.Fi_TIM_ROW(gr_lke);
                if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() != "")
                {
                    string key = gr_lke.ActiveCell.Column.Key;
                    if (key == "chon")
                    {
                        if (gr_lke.Rows[i].Cells["chon"].Value.ToString() == "")
                        {
                            gr_lke.Rows[i].Cells["chon"].Value = "X";
                        }
                        else if (gr_lke.Rows[i].Cells["chon"].Value.ToString() == "X")
                        {
                            gr_lke.Rows[i].Cells["chon"].Value = "";
                        }                        
                    }

                    DataTable bang = new DataTable();
                    bang.Columns.Add("ma_dvi", typeof(string));
                    bang.Columns.Add("pthuc", typeof(string));
                    bang.Columns.Add("ma_nt", typeof(string));
                    bang.Columns.Add("tien", typeof(string));
                    bang.Columns.Add("so_id_pbo", typeof(string));
                    bang.Columns.Add("so_id", typeof(string));
                    if (gr_lke.Rows.Count < 2)
                    {
                        DataRow r = bang.NewRow();
                        r[0] = gr_lke.Rows[i].Cells["ma_dvi"].Value.ToString();
                        r[1] = gr_lke.Rows[i].Cells["pthuc"].Value.ToString();
                        r[2] = gr_lke.Rows[i].Cells["ma_nt"].Value.ToString();
                        r[3] = chuyen.CH_CSO(gr_lke.Rows[i].Cells["tt"].Value.ToString(), 1);
                        r[4] = "";
                        r[5] = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
                        bang.Rows.Add(r);
                    }
                    else
                    {
                        //tinh tong chon; 

                        int tong_chon = 0;
                        for (int j = 0; j < gr_lke.Rows.Count; j++)
                        {
                            tong_chon = tong_chon + int.Parse(gr_lke.Rows[j].Cells["tt"].Value.ToString().Replace(",", ""));
                        }

                        DataRow r = bang.NewRow();
                        r[0] = gr_lke.Rows[i].Cells["ma_dvi"].Value.ToString();
                        r[1] = gr_lke.Rows[i].Cells["pthuc"].Value.ToString();
                        r[2] = gr_lke.Rows[i].Cells["ma_nt"].Value.ToString();
                        r[3] = chuyen.CH_CSO(tong_chon.ToString(), 1);
                        r[4] = "";
                        r[5] = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
                        bang.Rows.Add(r);
                    }
                     grid2.P_DAT_HANG(gr_th, 0);
                     gr_th.DisplayLayout.Bands[0].Columns["pthuc"].CellActivation=Activation.NoEdit;
                   }

                if (gr_lke.Rows.Count > 0)
                {
                    for (int k = 0; k < gr_lke.Rows.Count; k++)
                    {
                        int ton = int.Parse(gr_lke.Rows[k].Cells["ton"].Value.ToString().Replace(",", ""));
                        int thanh_tien = int.Parse (gr_lke.Rows[k].Cells["tt"].Value.ToString().Replace(",",""));
                        if (thanh_tien > ton)
                        {
                            if (i <= gr_lke.Rows.Count)
                            {
                                string key = gr_lke.ActiveCell.Column.Key;
                                if ((i == k)&&(key!="tt"))
                                {
                                    MessageBox.Show("Số tiền thanh toán không hợp lệ!");                                    
                                }
                                if (i != k)
                                {
                                    MessageBox.Show("Số tiền thanh toán không hợp lệ!");
                                     grid2.P_DAT_HANG(gr_lke, k);                                    
                                }
                            }
                        }
                    }
                }
            }
        }
      

        /// <summary>
        /// F1 opens a lookup form chosen by loai_dt: C opens ht_ma_nsd and D opens HT_ma_dvi, each
        /// owned by this form, and K, P or any other value opens BP_MA_CN_KH. form2.Ff_MO is asked
        /// first, and a new form is created only when it returns null.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                 if (chuyen.OBJ_S(loai_dt.Value) == "C")
                {
                    ht_ma_nsd fht_ma_nsd = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                    if (fht_ma_nsd == null)
                        fht_ma_nsd = new ht_ma_nsd();
                    fht_ma_nsd.Owner = this;
                    fht_ma_nsd.Show();
                    fht_ma_nsd.Activate();
                }                
                 else if (chuyen.OBJ_S(loai_dt.Value) == "D")
                {
                    HT_ma_dvi fHT_ma_dvi = (HT_ma_dvi)form2.Ff_MO("HT_ma_dvi");
                    if (fHT_ma_dvi == null)
                        fHT_ma_dvi = new HT_ma_dvi();
                    fHT_ma_dvi.Owner = this;
                    fHT_ma_dvi.Show();
                    fHT_ma_dvi.Activate();
                }  
                 else
                {
                    BP_MA_CN_KH fBP_MA_CN_KH = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (fBP_MA_CN_KH == null)
                        fBP_MA_CN_KH = new BP_MA_CN_KH();
                    fBP_MA_CN_KH.Show();
                    fBP_MA_CN_KH.Activate();
                }
            }
        }

        private void ngay_d_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ngay_c_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Tab runs the same code as leaving the grid, so ttien is totalled and focus moves to
        /// gr_th at once.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                gr_lke_Leave(sender, e);
            }
        }

        private void gr_solan_Click(object sender, EventArgs e)
        {
            if (gr_tt.ActiveCell != null)
            {
                int i = grid2.Fi_TIM_ROW(gr_tt);
                if (gr_tt.Rows[i].Cells["so_id_pbo"].Value.ToString() != "")
                {
                    int r = grid2.Fi_TIM_ROW(gr_tt);
                    if (r < 0) return;
                    string so_id = gr_tt.Rows[r].Cells["so_id_pbo"].Value.ToString();

                    DataTable bang = new DataTable();
                    bang.Columns.Add("ma_dvi", typeof(string));
                    bang.Columns.Add("pthuc", typeof(string));
                    bang.Columns.Add("ma_nt", typeof(string));
                    bang.Columns.Add("tien", typeof(string));
                    bang.Columns.Add("so_id_pbo", typeof(string));
                    bang.Columns.Add("so_id", typeof(string));
                    DataTable dt = new DataTable();
                    dt = grid2.Fdt_GRID_BANG(gr_lke);

                    DataRow r1 = bang.NewRow();
                    r1[0] = dt.Rows[0]["ma_dvi"].ToString();
                    r1[1] = gr_tt.Rows[r].Cells["pthuc"].Value.ToString();
                    r1[2] = dt.Rows[0]["ma_nt"].ToString();
                    r1[3] = chuyen.CH_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "tt").ToString(), 1);
                    r1[4] = gr_tt.Rows[r].Cells["so_id_pbo"].Value.ToString();
                    r1[5] = "";
                    bang.Rows.Add(r1);

                    grid2.P_DAT_HANG(gr_th, 0);
                    gr_th.DisplayLayout.Bands[0].Columns["pthuc"].CellActivation = Activation.NoEdit;
                }
            }
        }
        /// <summary>
        /// Opens one saved allocation. It stores the allocation's id in b_so_id_pbo and its date in
        /// ngayht, loads its lines from CPN_CP_PBO_CT into gr_lke and its name into ten_tt, and
        /// puts the given amount into ttien. After this, a save, delete or print acts on this
        /// allocation.
        /// </summary>
        private void CHUYEN_HANG(string b_id_pbo, string b_tien,string b_ngay_ht)
        {
            b_so_id_pbo = b_id_pbo;
            ngayht.Text = b_ngay_ht;
            object[] p ={ b_so_id_pbo };
            DataSet ds = dbsql.Fds_LKE(p, "CPN_CP_PBO_CT");
            DataTable dt = ds.Tables[0].Copy();
            // When the allocation has no lines, gr_lke is not cleared and keeps whatever rows it
            // showed before.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["phi"] = chuyen.CH_CSO(dt.Rows[i]["phi"].ToString(), 1);
                    dt.Rows[i]["ton"] = chuyen.CH_CSO(dt.Rows[i]["ton"].ToString(), 1);
                    dt.Rows[i]["pbo"] = chuyen.CH_CSO(dt.Rows[i]["pbo"].ToString(), 1);                    
                }
                bang.bang_ultra(ref uds_no, dt);
                gr_lke.DataSource = uds_no;
            }
            // The second result table gives ten_pbo for ten_tt. With no row the field is blanked,
            // so a previous allocation's name does not stay.
            DataTable dt_ten = ds.Tables[1].Copy();
            if (dt_ten.Rows.Count > 0)
            {
                ten_tt.Text = dt_ten.Rows[0]["ten_pbo"].ToString();
            }
            else
            {
                ten_tt.Text = "";
            }
            // The amount comes from the clicked gr_tt row, not from a sum over the loaded lines.
            ttien.Value = b_tien; 
            tien_chon.Text = "";
        }

        private void gr_solan_ClickCell(object sender, ClickCellEventArgs e)
        {

        }

        private void btnmoi_Click(object sender, EventArgs e)
        {
            ma_kh.Text = "";
            ma_kh.Focus();
        }

        private void btnxoa_Click(object sender, EventArgs e)
        {
            int r = grid2.Fi_TIM_ROW(gr_lke);
            if (r >= 0)
            {
                string ngay_ht = gr_lke.Rows[r].Cells["ngay_ht"].Value.ToString();
                string ma_thuho = gr_lke.Rows[r].Cells["ma_kh"].Value.ToString();
                string so_id = gr_lke.Rows[r].Cells["so_id"].Value.ToString();
                object[] p ={ ngay_ht, so_id, ma_thuho };
                DataTable dt = dbsql.Fdt_LKE(p, "CPN_BP_CN_TT_SC_XOA");
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("Bạn đã xóa thành công!");
                }
            }

            P_LKE_PBO();
        }

        private void btnnhap_Click(object sender, EventArgs e)
        {
            int r = grid2.Fi_TIM_ROW(gr_lke);
            if (r >= 0)
            {
                string ngay_ht = gr_lke.Rows[r].Cells["ngay_ht"].Value.ToString();
                string ma_thu_ho = "";
                if (ma_kh.Text == "") { ma_thu_ho = gr_lke.Rows[r].Cells["ma_kh"].Value.ToString(); }
                else { ma_thu_ho = ma_kh.Text; }
                string so_id = gr_lke.Rows[r].Cells["so_id"].Value.ToString();
                string pthuc = gr_lke.Rows[r].Cells["pthuc"].Value.ToString();
                string ma_nt = "";
                string tien = gr_lke.Rows[r].Cells["tt"].Value.ToString().Replace(",", "");
                string tien_tt = gr_lke.Rows[r].Cells["tt"].Value.ToString().Replace(",", "");
                string tong_ton = gr_lke.Rows[r].Cells["tong_ton"].Value.ToString().Replace(",", "");

                string nt_tkhoan = gr_lke.Rows[r].Cells["nt"].Value.ToString();
                if (nt_tkhoan == "USD")
                {
                    ma_nt = "USD";
                }
                else if (nt_tkhoan == "VND")
                {
                    ma_nt = "VND";
                }
                if (int.Parse(tien) > int.Parse(tong_ton))
                {
                    MessageBox.Show("Số tiền nhập không hợp lệ!");
                }
                else
                {
                    object[] p ={ ngay_ht, so_id, ma_thu_ho, pthuc, ma_nt, tien,tien_tt };
                    DataTable dt = dbsql.Fdt_LKE(p, "CPN_BP_CN_TT_NH");
                    object[] pp ={ so_id, ma_nt };
                    DataTable dtt = dbsql.Fdt_LKE(pp, "CPN_BP_CN_TT_CNH");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Bạn đã thanh toán thành công!");
                    }
                }
            }
            P_LKE_PBO();
        }
    
        /// <summary>
        /// Clicking the pt cell of gr_th flips it between T and P. Any other value, including
        /// empty, is left unchanged.
        /// </summary>
        private void gr_th_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_th.ActiveCell != null)
            {
                int i = grid2.Fi_TIM_ROW(gr_th);
                string key = gr_th.ActiveCell.Column.Key;
                if (key  == "pt")
                {
                    if (gr_th.Rows[i].Cells["pt"].Value.ToString() == "T") 
                    {
                        gr_th.Rows[i].Cells["pt"].Value = "P";
                    }
                    else if (gr_th.Rows[i].Cells["pt"].Value.ToString() == "P")
                    {
                        gr_th.Rows[i].Cells["pt"].Value = "T";
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the opened allocation through CPN_CP_PBO_XOA; with b_so_id_pbo at "0" it stops
        /// with a message before calling the database. On success the form state is reset and the
        /// allocation list is reloaded. Any exception is only shown, which leaves b_so_id_pbo set
        /// so the user can try again.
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
        /// Saves the allocation shown in gr_lke. The grid rows become XML, and CPN_CP_PBO receives
        /// it together with b_so_id_pbo, the posting date as the number from CNG_SO, the currency,
        /// the amount, the date range, the counterpart key and the ten_tt text. When no allocation
        /// has been opened, the id sent is "0".
        /// </summary>
        private void btncapnhat_Click(object sender, EventArgs e)
        {
            int ngay_ht = chuyen.CNG_SO(ngayht.Text);
            string pt = chuyen.OBJ_S(pthuc.Value);
            string ma_nt_tt = ma_nt.Text;
            string ttien_nop = chuyen.OBJ_S(ttien.Value);
            DataTable bang_chi = new DataTable();
            bang_chi = grid2.Fdt_GRID_BANG(gr_lke);
            // TableName sets the element name of each row that WriteXml writes, so every row
            // becomes a pbo element.
            bang_chi.TableName = "pbo";
            // The listed columns are handed to P_BO_COT before the XML is built; phi and pbo are
            // not in the list and are still read below.
            bang.P_BO_COT(ref bang_chi, new string[] { "ma_dvi", "ngay", "ngay_ht", "ton", "so_hieu", "chon", "pthuc", "noi_den" }); 
            // Thousands separators are stripped from phi and pbo, so 1,250,000 becomes 1250000 and
            // the XML holds plain digits.
            for (int j = 0; j < bang_chi.Rows.Count; j++)
            {
                bang_chi.Rows[j]["phi"] = bang_chi.Rows[j]["phi"].ToString().Replace(",", "");
                bang_chi.Rows[j]["pbo"] = bang_chi.Rows[j]["pbo"].ToString().Replace(",", "");
            }            
            string ban_so = bang_xml(bang_chi);
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            string f_ma = loai_dt.Value.ToString() + ma_kh.Text;
            string f_ten = ten_tt.Text;
            // Positional parameters: the XML first, then the id, posting date, currency, amount,
            // range start, range end, key and document name. The order must stay as it is.
            object[] b_p ={ ban_so, b_so_id_pbo, ngay_ht, ma_nt_tt, ttien_nop, ngayd, ngayc, f_ma, f_ten };
            try
            {
                dbsql.P_GOIHAM(b_p, "CPN_CP_PBO");
                MessageBox.Show("Phan bo chi phi thanh cong!");
                // On success the state is reset and the allocations are listed again. P_MOI leaves
                // the pending grid empty until the next search.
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
        /// Writes the table to XML without a schema through a StringWriter, then removes every
        /// space and every CRLF pair. Spaces inside cell values are removed too, so a value such as
        /// A B arrives as AB.
        /// </summary>
        private string bang_xml(DataTable dt)
        {
            StringWriter writer = new StringWriter();
            dt.WriteXml(writer, XmlWriteMode.IgnoreSchema);
            string xml = writer.ToString();

            xml = xml.Replace(" ", "");
            xml = xml.Replace("\r\n", "");

            return xml;
        }

        private void dr_nhom_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Reads gr_lke back into a table, runs bang.P_DON on the chon column and rebinds the
        /// result through uds_no. The grid then shows whatever P_DON returns.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "chon");
            bang.bang_ultra(ref uds_no, dt);
            gr_lke.DataSource = uds_no;
            gr_lke.Focus();
        }

        private void gr_th_AfterCellActivate(object sender, EventArgs e)
        {
            int i = grid2.Fi_TIM_ROW(gr_th);
            string key = gr_th.ActiveCell.Column.Key;
            if(key != "pthuc")
            {
                if (gr_th.Rows[i].Cells["pthuc"].Value.ToString() == "T")
                {
                    gr_th.Rows[i].Cells["pthuc"].Value ="T";
                }
                else if (gr_th.Rows[i].Cells["pthuc"].Value.ToString() == "P")
                {
                    gr_th.Rows[i].Cells["pthuc"].Value = "P";
                }
                else
                {
                    gr_th.Rows[i].Cells["pthuc"].Value = "T";
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves gr_lke, or on Tab. It moves focus to gr_th and puts the total of
        /// the pbo column into ttien. Any error is ignored, and ttien then keeps its previous
        /// value.
        /// </summary>
        private void gr_lke_Leave(object sender, EventArgs e)
        {
            try
            {
                gr_th.Focus();
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                double tong = bang.Fn_TIM_TONG(dt, "pbo");
                ttien.Value = tong;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles the chon cell of the clicked row between empty and X; other values are left
        /// alone. After each toggle the grid is read back and passed through P_DON on chon. The
        /// total of ttoan is then stored in b_tong_tien_chon and shown in tien_chon with CH_CSO
        /// mode -1.
        /// </summary>
        private void gr_lke_ClickCell_1(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int i = grid2.Fi_TIM_ROW(gr_lke);
                string key = gr_lke.ActiveCell.Column.Key;
                if (key == "chon")
                {
                    if (gr_lke.Rows[i].Cells["chon"].Value.ToString() == "")
                    {
                        gr_lke.Rows[i].Cells["chon"].Value = "X";
                        DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                        bang.P_DON(ref dt, "chon");
                        b_tong_tien_chon = bang.Fn_TIM_TONG(dt, "ttoan");
                        tien_chon.Text = chuyen.CH_CSO(b_tong_tien_chon.ToString(),-1);
                    }
                    else if (gr_lke.Rows[i].Cells["chon"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[i].Cells["chon"].Value = "";
                        DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                        bang.P_DON(ref dt, "chon");
                        b_tong_tien_chon = bang.Fn_TIM_TONG(dt, "ttoan");
                        tien_chon.Text = chuyen.CH_CSO(b_tong_tien_chon.ToString(), -1);
                    }
                }
            }
        }

        /// <summary>
        /// Clicking any cell of an allocation row relabels the pending area. For a row with a
        /// so_id, it opens that allocation through CHUYEN_HANG with the row's tien and ngay_ht.
        /// </summary>
        private void gr_tt_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_tt.ActiveCell != null)
            {
                int i = grid2.Fi_TIM_ROW(gr_tt);
                label3.Text = "Phí đã phân bổ";
                if (gr_tt.Rows[i].Cells["so_id"].Value.ToString() != "")
                {
                    int r = grid2.Fi_TIM_ROW(gr_tt);
                    // When Fi_TIM_ROW gives a negative index, the method stops before reading any
                    // cells.
                    if (r < 0) return;
                    // The so_id column of gr_tt holds the allocation id that is passed on as
                    // so_id_pbo.
                    string so_id_pbo = chuyen.OBJ_S(gr_tt.Rows[r].Cells["so_id"].Value);
                    string tien = gr_tt.Rows[r].Cells["tien"].Value.ToString();
                    string ngay = gr_tt.Rows[r].Cells["ngay_ht"].Value.ToString();
                    CHUYEN_HANG(so_id_pbo, tien, ngay);
                }
            }
        }

        private void gr_tt_Click(object sender, EventArgs e)
        {
           
        }

        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void loai_KeyDown(object sender, KeyEventArgs e)
        {
            string k = e.KeyCode.ToString();
        }

        private void loai_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (loai.Text == "C")
                {
                    loai.Text = "D";
                    
                }
                else
                    loai.Text = "C";
                   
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
                if (loai.Text == "C")
                    loai.Text = "D";
                else
                    loai.Text = "C";
            }
            else if ( e.KeyCode == Keys.C || e.KeyCode == Keys.D)
            {
                loai.Text = e.KeyCode.ToString();
            }
        }

        /// <summary>
        /// Arrow keys flip loai between C and D, and any text other than C becomes C; other keys do
        /// nothing here.
        /// </summary>
        private void loai_KeyDown_3(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (loai.Text == "C")
                {
                    loai.Text = "D";
                }
                else
                    loai.Text = "C";

               
            }
                }

        /// <summary>
        /// A click flips loai the same way the arrow keys do.
        /// </summary>
        private void loai_Click(object sender, EventArgs e)
        {
           
            if (loai.Text == "C")
                loai.Text = "D";
            else
                loai.Text = "C";
        }

        /// <summary>
        /// F1 opens a lookup form chosen by pthuc: G opens ht_ma_nsd and D opens HT_ma_dvi, both
        /// owned by this form. For any other value nothing opens.
        /// </summary>
        private void ma_thu_ho_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (chuyen.OBJ_S(pthuc.Value) == "G")
                {
                    ht_ma_nsd fht_ma_nsd = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                    if (fht_ma_nsd == null)
                        fht_ma_nsd = new ht_ma_nsd();
                    fht_ma_nsd.Owner = this;
                    fht_ma_nsd.Show();
                    fht_ma_nsd.Activate();
                }
                else if (chuyen.OBJ_S(pthuc.Value) == "D")
                {
                    HT_ma_dvi fHT_ma_dvi = (HT_ma_dvi)form2.Ff_MO("HT_ma_dvi");
                    if (fHT_ma_dvi == null)
                        fHT_ma_dvi = new HT_ma_dvi();
                    fHT_ma_dvi.Owner = this;
                    fHT_ma_dvi.Show();
                    fHT_ma_dvi.Activate();
                }           

              
            }
        }

        /// <summary>
        /// Reads gr_lke back, passes it to bang.P_BO_HANG with column chon and value X, and rebinds
        /// the result. The grid then shows the rows that P_BO_HANG leaves.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "chon", "X");
            bang.bang_ultra(ref uds_no, dt);
            gr_lke.DataSource = uds_no;
            gr_lke.Focus();
        }

        private void loai_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {

        }

        private void loai_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void ma1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the statement preview for the opened allocation and needs b_so_id_pbo other than
        /// "0". It fetches the lines and the counterpart name from CPN_BP_CN_IN and the address
        /// from CPN_MA_KH_CTIET. It then opens bke_cn_ct_chon.rpt in BC_KT with a DataSet of two
        /// tables: BK for the lines and CH for the header row.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            if (b_so_id_pbo == "0")
            {
                MessageBox.Show("chua chon thanh toan");
                return;
            }
            DataSet ds_bke = new DataSet();
            DataTable dt_bke = new DataTable();            
            DataTable dt_ngay = new DataTable();
            DataTable dt_nsd = new DataTable();
            DataTable dt_khach = new DataTable();

            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            string ma = ma_kh.Text;
            // Only so_id and chon are read from the grid. The table is named bp and written with
            // the library's bang.bang_xml, not with this form's bang_xml.
            dt_bke = grid2.Fdt_GRID_BANG(gr_lke, new string[] { "so_id", "chon" });
            dt_bke.TableName = "bp";
            string bp = bang.bang_xml(dt_bke);
            string f_ma = loai_dt.Value.ToString() + ma;
            object[] para ={ f_ma, bp, b_so_id_pbo };
            DataSet dsq = dbsql.Fds_LKE(para, "CPN_BP_CN_IN");
            // The counterpart name is the first cell of the second result table; if that table has
            // no row, this line throws before any report is built.
            string ten_kh = dsq.Tables[1].Rows[0][0].ToString();
            dt_bke = dsq.Tables[0].Copy();
            // The lines table has phi renamed to dthu before it is copied into BK.
            bang.P_DOI_TENCOL(ref dt_bke, "phi", "dthu");
            se.se_nsd nsd = se.Fse_KTRA();
            dt_khach = dt_bke.Copy();
            dt_khach.TableName = "BK";
            ds_bke.Tables.Add(dt_khach);            
            // Drops the first character of ma_kh, so XAB12 gives AB12. ma_kh must hold at least
            // one character, because Substring(1, -1) on empty text throws.
            string tin_ma = ma_kh.Text.Substring(1, ma_kh.Text.Length - 1);
            object[] para_ten_ma = {tin_ma};
            dt_nsd = dbsql.Fdt_LKE(para_ten_ma, "CPN_MA_KH_CTIET");            
            dt_ngay.Columns.Add("ngayd", typeof(string));
            dt_ngay.Columns.Add("ngayc", typeof(string));
            dt_ngay.Columns.Add("ma_kh", typeof(string));
            dt_ngay.Columns.Add("ten_kh", typeof(string));
            dt_ngay.Columns.Add("dchi", typeof(string));
            dt_ngay.Columns.Add("ngay_bc", typeof(string));
            dt_ngay.Columns.Add("ten_cty", typeof(string));
            dt_ngay.Columns.Add("dchi_cty", typeof(string));
            dt_ngay.Rows.Add();
            dt_ngay.Rows[0][0] = ngay_d.Text;
            dt_ngay.Rows[0][1] = ngay_c.Text;
            dt_ngay.Rows[0][2] = ma;
            dt_ngay.Rows[0][3] = ten_kh;
            // When CPN_MA_KH_CTIET returns no row or no dchi column, the address falls back to
            // empty instead of stopping the preview.
            try
            {
                dt_ngay.Rows[0][4] = dt_nsd.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt_ngay.Rows[0][4] = "";
            }
            // The report date is today's date as dd/MM/yyyy. The company name and address come
            // from the session returned by se.Fse_KTRA.
            dt_ngay.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
            dt_ngay.Rows[0][6] = nsd.ten_dvi;
            dt_ngay.Rows[0][7] = nsd.dchi_dvi;            
            dt_ngay.AcceptChanges();
            dt_ngay.TableName = "CH";
            ds_bke.Tables.Add(dt_ngay);
            BC_KT f = new BC_KT(ds_bke, "bke_cn_ct_chon.rpt", "");
            f.Show();
        }

        private void nut1_Click(object sender, EventArgs e)
        {

        }
    }
    }
