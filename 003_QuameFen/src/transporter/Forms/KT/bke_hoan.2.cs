/*
 * Builds and saves lists of bills that could not be delivered, picked from the right-hand grid
 * gr_ctu_xn or assembled in gr_lke. Changing the date or the dr_hoan choice reloads the saved
 * lists through P_LKE_XN. Clicking a saved list loads its bills through CHUYEN_HANG and keeps its
 * id in b_so_id_ctu. Bills are added one at a time by number in BILL_CT or in bulk from a sheet in
 * nut2_Click, each checked against server lookups before it joins the grid. Saving, deleting and
 * the Excel report all act on b_so_id_ctu, which holds "0" whenever no saved list is open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Data.SqlClient;


namespace transporter.Forms.KT

{
    public partial class bke_hoan : Cthuvien.fnhap
    {
        /// <summary>
        /// Id of the list open in gr_lke. CHUYEN_HANG sets it; P_MOI and P_LKE reset it to "0", and
        /// that value is what save and delete send.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Becomes "1" after Enter in so_hieu so that so_hieu_Leave pulls focus back once. Any
        /// other key resets it to "0".
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Starts at "K". While it is "K", a bill looked up in BILL_CT or nut2_Click replaces the
        /// grid rows; once it is "C", the grid's current rows are passed to bang.P_CHEN_HANG
        /// together with the new row. Enter in so_hieu and each processed sheet row set it to "C".
        /// </summary>
        public string b_chen_hang = "K";

        public bke_hoan()
        {
            InitializeComponent();
        }

        private void bke_hoan_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366, 768);
           
            
            // Header defaults come from the clock: the date as dd/MM/yyyy and the time as HH:mm.
            ngay_ht.Text=DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text=DateTime.Now.ToString("HH:mm");
            // A blank list name is filled from the clock. For example, 7 March at 14:25:09 gives
            // "03/07/142509". ten_ctu_Leave applies the same rule again.
            if (ten_ctu.Text.Trim() == "") { ten_ctu.Text=DateTime.Now.ToString("MM/dd/HHmmss"); }
            // Index 0 is the first designer item, "Trả lại văn phòng". Every later branch tests
            // only whether the index is 0 or 1.
            dr_hoan.SelectedIndex = 0;
            // The partner list is loaded once here, showing "ten" and storing "ma". It stays
            // hidden until dr_hoan_SelectionChanged sees index 1.
            DataTable dt_ma_bc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            ma_dtac.DataSource = dt_ma_bc;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            ma_dtac.Visible = false;
            lbl_ma_dtac.Visible = false;
        }

    

        private void P_LKE()
        {
            // Clearing the id here detaches the grid from any saved list before it is refilled.
            b_so_id_ctu = "0";
            // chuyen.CNG_SO turns the date text into a number, and CPN_BP_TON returns the rows for
            // that day.
            int n_ngay_nh = chuyen.CNG_SO(ngay_ht.Text);
            Object[] v_obj = { n_ngay_nh};
            DataTable dt = dbsql.Fdt_LKE(v_obj, "CPN_BP_TON");
            bang.bang_ultra(ref ultraDataSource1, dt, 0);
            gr_lke.DataSource = ultraDataSource1;
        }
        private void P_LKE_XN()
        {
            // Index 1 selects list type "HOANKH"; any other index, including -1, keeps "HOAN".
            int b_bk_ctu = dr_hoan.SelectedIndex;
            string v_loai_ctu = "HOAN";
            if (b_bk_ctu == 1) v_loai_ctu = "HOANKH";
            // This call uses chuyen.CNG_CSO, which returns a string, whereas P_LKE and the save
            // use the numeric CNG_SO.
            string n_ngay_nh = chuyen.CNG_CSO(ngay_ht.Text);
            Object[] v_obj = {  n_ngay_nh,v_loai_ctu};
           DataTable dt = dbsql.Fdt_LKE(v_obj, "CPN_BP_HOAN_XN_LKE_1");
  
            // The returned table is bound straight to the grid instead of going through
            // ultraDataSource3.
            gr_ctu_xn.DataSource = dt;
        }
       
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            Object[] v_obj = {b_so_id_ctu};
            // Loads the saved list's bills into gr_lke, replacing what was there.
            DataTable dt = dbsql.Fdt_LKE(v_obj, "CPN_CTU_HOAN_XN_CT");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            DataTable dt1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);

            // The list grid is searched for the same id so that its row can supply the header
            // fields.
            int n_row = bang.Fi_TIM_ROW(dt1, "so_id_ctu", b_so_id_ctu);
            // If the search yields no usable index, the row indexer throws. The empty catch then
            // leaves the header and dr_hoan unchanged.
            try
            {
                DataRow r = dt1.Rows[n_row];
                form.P_ROW_TEXT(this, r, "ten_ctu,ngay_ht,gio,ma_dtac");
                ma_dtac.Value =dt1.Rows[n_row]["ma_dtac"].ToString();
                // The type is locked while a saved list is open, so that delete and save follow
                // the type the list was made with. P_MOI unlocks it.
                dr_hoan.Enabled=false;
            }
            catch { }
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Same action as gr_ctu_xn_ClickCell: the clicked row's so_id_ctu decides which list
            // is loaded.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
          
        }
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void btn_xn_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd v_nsd = se.Fse_KTRA();
           // The grid rows are converted to XML in a table named "bp" after bang.P_TENCOL_LOW has
           // processed the column names.
           DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
           bang.P_TENCOL_LOW(ref dt);
           dt.TableName = "bp";
           string v_xml=bang.bang_xml(dt);
           int n_ngay_nh=chuyen.CNG_SO(ngay_ht.Text);
          // CNG_SO returns 30000101 for a date the save refuses, as the error message shows.
          if (n_ngay_nh == 30000101)
           {
               MessageBox.Show("Lỗi: ngày nhận"); return;
          }
           if (ten_ctu.Text.Trim() == "")
           {
               MessageBox.Show("lỗi:tên bảng kê:lỗi");
               return;
           }
           // v_obj carries five values for the office-return routine. v_obj1 below adds the
           // partner code for the customer-return routines.
           Object[] v_obj ={ v_xml, n_ngay_nh, gio.Text,b_so_id_ctu,ten_ctu.Text };
           string v_ma_dt = "";
           // A partner is needed only when the type is not index 0. A null ma_dtac.Value makes
           // ToString throw, and the catch shows the same message as an empty code.
           if (dr_hoan.SelectedIndex != 0)
           {
               try
               {
                   v_ma_dt=ma_dtac.Value.ToString();
                   if (v_ma_dt == "")
                   {
                       MessageBox.Show("loi:chon doi tac:loi");
                       ma_dtac.Focus();
                       return;
                   }
               }
               catch {
                   MessageBox.Show("loi:chon doi tac:loi");
                   ma_dtac.Focus();
                   return;
               }
               
           }
           Object[] v_obj1 = { v_xml, n_ngay_nh, gio.Text, b_so_id_ctu,ten_ctu.Text,v_ma_dt};
            
           try
           {
              
               // Index 0 goes to CPN_KT_XN_BP_HOAN. Otherwise the user's unit code picks the
               // routine: "590" uses the _590 variant and every other code uses _1.
               if (dr_hoan.SelectedIndex==0)
               {
                   dbsql.P_GOIHAM(v_obj, "CPN_KT_XN_BP_HOAN");
               }
               else
               {
                   if (v_nsd.ma_dvi == "590")
                   {
                     
                       dbsql.P_GOIHAM(v_obj1, "CPN_KT_XN_BP_KH_HOAN_590");
                   }
                   else
                   {
                      
                       dbsql.P_GOIHAM(v_obj1, "CPN_KT_XN_BP_KH_HOAN_1");
                   }
               }
            
               // After a successful call the list grid is reloaded, the bill grid is cleared, and
               // P_MOI resets the id and the name. The next save therefore starts from id "0"
               // unless a list is clicked again.
               P_LKE_XN();
               ultraDataSource1.Rows.Clear();
               MessageBox.Show("Xác nhận số liệu hoàn thành công");
               P_MOI();
              
           }
           catch (SqlException ex)
           {
               MessageBox.Show("loi: " + ex.Message);
           }
           catch (Exception ex)
           {
               MessageBox.Show("loi: " + ex.Message);

           }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reloads gr_lke through P_LKE, which also drops the link to any open list.
            if (e.KeyCode == Keys.Enter)
            {
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Clears the form first and then reloads the saved lists for the current date and
            // type.
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // The grid table is passed through bang.P_DON on column "xac_nhan" and bound again;
            // btn_bo_Click does the same with bang.P_BO_HANG.
            bang.P_DON(ref dt, "xac_nhan");

            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;



            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {

            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");

            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;

           

            gr_lke.Focus();
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the server unless the user answers Yes.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Object[] v_obj = { b_so_id_ctu};  
              
                try
                {
                    // The delete routine follows the dr_hoan type, matching the routine that saved
                    // the list: CPN_XN_HOAN_XOA for index 0 and CPN_XN_HOAN_KH_XOA otherwise.
                    if (dr_hoan.SelectedIndex==0)
                    {
                        dbsql.P_GOIHAM( v_obj, "CPN_XN_HOAN_XOA");
                    }
                    else
                    {
                        dbsql.P_GOIHAM(v_obj, "CPN_XN_HOAN_KH_XOA");
                    }
                    // When the delete succeeds, the grid is emptied, the list of saved lists is
                    // refreshed, and P_MOI resets the id so the deleted list can no longer be
                    // targeted.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();

                    P_MOI();
                }
                catch (SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }


            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        private void P_MOI()
        {
            // The name is cleared rather than regenerated, so a save straight after this fails the
            // empty-name check unless ten_ctu_Leave has refilled it.
            b_so_id_ctu = "0";
            ten_ctu.Text = "";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            dr_hoan.Enabled = true;
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            // A click on a "xac_nhan" cell toggles it between "" and "X". Any other value is left
            // as it is, and clicks on other columns do nothing.
            if (gr_lke.ActiveCell != null)
            {
                int n_row = grid2.Fi_TIM_ROW(gr_lke);
                string v_ten = gr_lke.ActiveCell.Column.Key;
                if (v_ten == "xac_nhan")
                {
                    if (gr_lke.Rows[n_row].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[n_row].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[n_row].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[n_row].Cells["xac_nhan"].Value = "";
                    }


                }
            }
        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            // ngay_ht_TextChanged also calls P_LKE_XN, so the saved lists reload on every change
            // of the date text as well as on leaving the box.
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The box is cleared after the lookup, ready for the next bill number.
                BILL_CT();
                so_hieu.Text = "";
                 b_so_hieu_enter = "1";
                 b_chen_hang = "C";
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
        private void BILL_CT()
        {
            string v_so_hieu = so_hieu.Text;
            // The first search uppercases the typed number. If the bill is already in the grid,
            // only its note cell is activated.
            int n_row1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", v_so_hieu.ToUpper());
            if (n_row1 >= 0)
            {
                gr_lke.Rows[n_row1].Cells["ghi_chu"].Activate();
            }
            else
            {
                Object[] v_obj = { v_so_hieu };
                // CPN_SO_HIEU_CTU maps the bill number to its so_id, and only the first row is
                // used.
                DataTable dt = dbsql.Fdt_LKE(v_obj, "CPN_SO_HIEU_CTU");
                if (dt.Rows.Count > 0)
                {
                    string b_so_id = dt.Rows[0]["so_id"].ToString();
                    Object[] v_obj1 = { b_so_id };
                    DataTable dt1 = new DataTable();
                    

                    try
                    {
                        Cthuvien.se.se_nsd v_nsd = se.Fse_KTRA();
                        
                        // Units "460" to "463" call the _460 variant, which also receives the
                        // dr_hoan index. All other units use CPN_BILL_HOAN_CT with the id alone.
                        if (v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "461" || v_nsd.ma_dvi == "462" || v_nsd.ma_dvi == "463")
                        {
                            Object[] v_obj2 = { b_so_id ,dr_hoan.SelectedIndex};
                            dt1 = dbsql.Fdt_LKE(v_obj2, "CPN_BILL_HOAN_CT_460");
                        }
                        else
                        {
                            dt1 = dbsql.Fdt_LKE(v_obj1, "CPN_BILL_HOAN_CT");
                        }
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    // An empty result is an error for type 0. For type 1, the code falls back to
                    // CPN_BILL_HOAN_KH_CT and gives up only if that is empty too.
                    if (dt1.Rows.Count == 0)
                    {
                        if (dr_hoan.SelectedIndex == 0)
                        {
                            MessageBox.Show("loi:Bill " + v_so_hieu + " không nhận về được:loi");
                            return;
                        }
                        else
                        {
                            dt1 = dbsql.Fdt_LKE(v_obj1, "CPN_BILL_HOAN_KH_CT");
                            if (dt1.Rows.Count == 0)
                            {
                                MessageBox.Show("loi:Bill " + v_so_hieu + " không tồn ở đơn vị:loi");
                                return;
                            }
                        }
                    }
                    else
                    {
                        // A found bill is refused for type 1, and also refused when its thanh_toan
                        // is "C". A result without a thanh_toan column throws inside the try, and
                        // the empty catch lets the bill through.
                        if (dr_hoan.SelectedIndex == 1)
                        {
                            MessageBox.Show("loi:Bill " + v_so_hieu + " đã giao tuyến phát, nhập về văn phòng trước:loi");
                            return;
                        }
                        try
                        {
                            if (dt1.Rows[0]["thanh_toan"].ToString() == "C")
                            {
                                MessageBox.Show("loi:Không thu hồi Bill " + v_so_hieu + " tuyến phát đã nộp tiền:loi");
                                return;
                            }
                         
                        }
                        catch { }
                    }

                    string v_so_hieu_pban = so_hieu.Text;
                    // This second search uses the text as typed, without uppercasing. For "ab12",
                    // the first search looked for "AB12" and this one looks for "ab12".
                    int n_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", v_so_hieu_pban);
                    if (n_row >= 0)
                    {
                        gr_lke.Rows[n_row].Cells["ghi_chu"].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    else
                    {
                        DataTable dt_all = grid2.Fdt_GRID_BANG(gr_lke);
                        // If b_chen_hang is still "K", as on the first Enter after opening the
                        // form, the grid is replaced by the new bill alone. If it is "C", the
                        // grid's rows are passed to bang.P_CHEN_HANG along with the new bill.
                        if(b_chen_hang == "C")
                        { 
                        bang.P_CHEN_HANG(ref dt1, dt_all);}
                        if (dt1.Rows.Count > 0)
                        {
                            ultraDataSource1.Rows.Clear();
                            bang.bang_ultra(ref ultraDataSource1, dt1, 1);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                        // The first grid row's note cell is activated; this assumes the grid has
                        // at least one row at this point.
                        gr_lke.Rows[0].Cells["ghi_chu"].Activate();
                       
                    }
       
                    
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();

                }
            }

        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Runs only once after an Enter, then clears the flag so the user can tab away
            // afterwards.
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus(); b_so_hieu_enter = "0";
            }
        }

        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "") { ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss"); }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Exports in mode "E" for the list currently open; with id "0" the report lookup runs
            // for that id.
            bd3_hoan("E", 1, b_so_id_ctu);
        }
        private void bd3_hoan(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd v_nsd = se.Fse_KTRA();
            DataSet ds1 = new DataSet();
            DataSet dsp = new DataSet();
            DataTable dta = new DataTable();
            DataTable dtma = new DataTable();
            string v_ten = ten_ctu.Text;
            
            Object[] v_obj = { b_so_bke };
            

            try
            {
                // Only the first table of the returned set is used; no rows, or any failure, ends
                // the export with a message.
                dsp = dbsql.Fds_LKE(v_obj, "CPN_BK_HOAN");
                dta = dsp.Tables[0];

                if (dta.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }


            // The report receives two tables: "BK", a copy of the rows, and "CH", one header row.
            dtma = dta.Copy();
            dtma.TableName = "BK";
            ds1.Tables.Add(dtma);
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("so_bke", typeof(string));
            dt_ch.Columns.Add("ten_bke", typeof(string));
            dt_ch.Rows.Add();
            // The list id is wrapped in asterisks, so id 1234 becomes "*1234*".
            dt_ch.Rows[0]["so_bke"] = "*"+b_so_bke+"*";
            dt_ch.Rows[0]["ten_bke"] = ten_ctu.Text;
            ds1.Tables.Add(dt_ch);

            string v_ten_bc = "bd3_hoan";
            try
            {
                // The template name defaults to "bd3_hoan". It is replaced by "ten_bc" from the
                // PBP_KIEU_BC lookup keyed "BD3_HOAN", and the default stays if that lookup fails
                // or is empty.
                DataTable dtima = dbsql.Fdt_LKE("BD3_HOAN", "PBP_KIEU_BC");
                v_ten_bc = dtima.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }
            string v_tenfile = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float v_ngay_db = 0;
                    float v_ngay_dbo = 0;
                    try
                    {
                        // Both values stay 0 if parsing fails; if the first parse fails, the
                        // second is skipped and also stays 0.
                        v_ngay_db = float.Parse(v_nsd.ten_db);
                        v_ngay_dbo = float.Parse(v_nsd.ten_dbo);
                    }
                    catch
                    {

                    }
                    // The Excel path fills the "<name>.xml" template and writes into the "output/"
                    // folder. Any other mode opens a form with the "<name>.rpt" report.
                    c_excelmau.InputExcel(ds1, v_ten_bc + ".xml", "output/", ref v_tenfile, v_nsd.ten_sv, v_ngay_db, v_ngay_dbo, 0f,0);

                }
                catch (Exception oEx)
                {
                    MessageBox.Show(oEx.Message);
                }
            }
            else
            {

                QuameFen.BC_KT f = new QuameFen.BC_KT(ds1, v_ten_bc + ".rpt", "");
             
                f.Show();
                
                
            }
        }

        private void dr_hoan_SelectionChanged(object sender, EventArgs e)
        {
        
            // The saved lists are reloaded for the new type, and the partner picker is shown only
            // for index 1, the type that needs a partner code on save.
            P_LKE_XN();
            if (dr_hoan.SelectedIndex == 1)
            {
                lbl_ma_dtac.Visible = true;
                ma_dtac.Visible = true;
            }
            else
            {
                lbl_ma_dtac.Visible = false;
                ma_dtac.Visible = false;
            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {
           
        }

        private void nut3_Click(object sender, EventArgs e)
        {
          // The sample sheet is expected under the bc folder beside the executable.
          string v_dl= Application.StartupPath + @"\bc\hoan_bill_mau.xls";
            try
            {
                // The file is first opened through the shell. Only if that throws is the COM
                // object for the fixed class id created and the workbook opened in it, maximized
                // at 100% zoom.
                System.Diagnostics.Process.Start(v_dl);
            }
            catch (Exception en)
            {
                Guid g = new Guid("00024500-0000-0000-C000-000000000046");
                Type oType1;
                try
                {
                    oType1 = System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(g);
                    Microsoft.Office.Interop.Excel.Application oExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(oType1);
                    Microsoft.Office.Interop.Excel.Workbook oBook = oExcel.Workbooks.Open(v_dl, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    oExcel.Visible = true;
                    oExcel.ActiveWindow.Zoom = 100;
                    oExcel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    oExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception ex)
                {
                    // A failure in the COM path is rethrown to the caller. The finally block still
                    // runs garbage collection and waits for finalizers, which releases the COM
                    // references.
                    throw;
                }
                finally
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
         
        }

        private void nut2_Click(object sender, EventArgs e)
        {
            var filePath = string.Empty;
            DataTable dt= new DataTable();
           se.se_nsd v_nsd= Cthuvien.se.Fse_KTRA();
            dt.TableName = "bill";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            // Cancelling the dialog leaves filePath empty, and the method returns before touching
            // any file.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                filePath = openFileDialog.FileName;
            if (filePath == string.Empty)
                return;
          
            try
            {
                System.Data.OleDb.OleDbConnection oConn = new System.Data.OleDb.OleDbConnection();
                // Any path containing "xlsx" uses the ACE provider, and everything else uses Jet.
                // Both read all cells as text with HDR=NO, so the sheet's header arrives as row 0.
                if (filePath.Contains("xlsx"))
                {
                    oConn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else
                {
                    oConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                // Only the worksheet named Sheet1 is read.
                System.Data.OleDb.OleDbDataAdapter oDa = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oConn);
                oDa.Fill(dt);
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (i < 3)
                    {
                        // The first three columns take their names from row 0. The code later
                        // reads "so_bill", "ghi_chu" and "cod_thu_duoc", so the sheet's first row
                        // must hold those texts.
                        dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                    }
                    try { if (i>2) dt.Columns.RemoveAt(6); }
                    catch { }
                }


                // The header row is then removed, leaving only data rows.
                dt.Rows.RemoveAt(0);
                bang.P_DON(ref dt, "so_bill");
                if (dt.Rows.Count>0)
                { string v_sbil = "";
                    // Each sheet row goes through the same lookup and type checks as BILL_CT,
                    // always with CPN_BILL_HOAN_CT. The first failed check shows a message and
                    // returns, so later rows are skipped while rows already merged stay in the
                    // grid.
                    for (int i=0; i<dt.Rows.Count; i++)
                    {
                        v_sbil = dt.Rows[i]["so_bill"].ToString();
                        Object[] v_obj = { v_sbil };
                        DataTable dt1 = dbsql.Fdt_LKE(v_obj, "CPN_SO_HIEU_CTU");
                        if (dt1.Rows.Count > 0)
                        {
                            string b_so_id = dt1.Rows[0]["so_id"].ToString();
                            Object[] v_obj1 = { b_so_id };
                            DataTable dt2 = new DataTable();
                            dt2 = dbsql.Fdt_LKE(v_obj1, "CPN_BILL_HOAN_CT");
                            if (dt2.Rows.Count == 0)
                            {
                                if (dr_hoan.SelectedIndex == 0)
                                {
                                    MessageBox.Show("loi:Bill " + v_sbil + " không nhận về được:loi");
                                    return;
                                }
                                else
                                {
                                    dt2 = dbsql.Fdt_LKE(v_obj1, "CPN_BILL_HOAN_KH_CT");
                                    if (dt2.Rows.Count == 0)
                                    {
                                        MessageBox.Show("loi:Bill " + v_sbil + " không tồn ở đơn vị:loi");
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                if (dr_hoan.SelectedIndex == 1)
                                {
                                    MessageBox.Show("loi:Bill " + v_sbil + " đã giao tuyến phát, nhập về văn phòng trước:loi");
                                    return;
                                }
                            }
                            // The sheet's note and collected COD amount overwrite the looked-up
                            // row before it is merged.
                            dt2.Columns.Add("cod", typeof(string));
                            dt2.Rows[0]["ghi_chu"] = dt.Rows[i]["ghi_chu"];
                            dt2.Rows[0]["cod"] = dt.Rows[i]["cod_thu_duoc"];
                            string sim= dt.Rows[i]["so_bill"].ToString();
                            int n_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", sim);
                            if (n_row >= 0)
                            {
                                gr_lke.Rows[n_row].Cells["ghi_chu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                            else
                            {

                                DataTable dt_all = grid2.Fdt_GRID_BANG(gr_lke);
                                if (b_chen_hang == "C")
                                {
                                    bang.P_CHEN_HANG(ref dt2, dt_all);
                                }
                                if (dt2.Rows.Count > 0)
                                {
                                    ultraDataSource1.Rows.Clear();
                                    bang.bang_ultra(ref ultraDataSource1, dt2, 1);
                                    gr_lke.DataSource = ultraDataSource1;
                                }

                                gr_lke.Rows[0].Cells["ghi_chu"].Activate();

                            }
                        }
                        else
                        {
                            MessageBox.Show("loi: Bill khong ton tai :loi");
                            so_hieu.Focus();

                        }
                        // Setting "C" after every row makes each later row merge into the grid.
                        // For a three-row sheet opened with "K", row 1 replaces the grid, and rows
                        // 2 and 3 are passed to bang.P_CHEN_HANG with the grid's rows.
                        b_chen_hang = "C";
                    }
                }
                
                
            }
            catch (Exception en) {
                MessageBox.Show(en.Message);
            }
        }
    }
}
