/*
 * Builds and outputs a partner dispatch list, and handles Enter-key data entry in the shipment
 * grid gr_lke. bd3_doitac_2 loads the list's detail and total tables, lays the details out in one
 * or two column sets, and adds a one-row header table. It then passes both tables to an Excel
 * template for export or printing, or to a Crystal report viewer. Each Enter in gr_lke validates
 * or recalculates the active cell, moves on, and calls P_DI_CHUYEN, which sends focus back to
 * so_hieu when the active column has not changed. Charge cells are filled from database lookups in
 * P_CUOC_COD and cuoc_bo_sung (through P_CUOC_DV), and tong_cuoc is called after each change.
 */
using System;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.Linq;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Documents.Excel;
using System.Deployment.Application;
using DevComponents.DotNetBar;
using System.Windows.Forms.DataVisualization;

using ReportDocument = CrystalDecisions.CrystalReports.Engine.ReportDocument;
using System.Windows.Forms.DataVisualization.Charting;

namespace transporter.Forms.KT
{
    public partial class bke_di_920 : fnhap
    {
        #region bd3_doitac in bảng kê đối tác
        /// <summary>
        /// Builds dataset b_bc with table "BK" (detail rows) and table "CH" (one header row), then
        /// outputs it according to b_kieu_in: "E" exports to Excel, "I" prints through the Excel
        /// template, and any other value opens the .rpt report viewer. b_so_bke is the list number
        /// to load, and b_so_cot selects one or two column sets per row. Returns after a message,
        /// with no output, when the lookup fails or returns no detail rows.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in,int b_so_cot, string b_so_bke)
        {
            
            se.se_nsd b_se = se.Fse_KTRA();            
            DataSet b_bc = new DataSet(); // bc         
            DataSet ds = new DataSet();
            DataTable bt = new DataTable();
            DataTable bcp = new DataTable();
            DataTable bvt = new DataTable();
            // Lookup arguments for CPN_DTAC_BK_CT; only the last element varies, carrying the list
            // number.
            object[] plke = { "","0","0","0","","1","", b_so_bke
                           };
            try
            {
                // Table 0 holds the detail rows and table 1 the totals; table 1 is read later for
                // the list weight.
                ds = dbsql.Fds_LKE(plke, "CPN_DTAC_BK_CT");
                bt = ds.Tables[0];

                if (bt.Rows.Count == 0)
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
            
            // Column positions matter because rows are filled by index: 0–8 form the left set and
            // 9–17 the right set, with the same fields in the same order.
            DataTable bc = new DataTable();
            bc.Columns.Add("stt"); // 0
            bc.Columns.Add("so_hieu"); //1    
            bc.Columns.Add("ma_kh"); //2          
            bc.Columns.Add("kluong"); // 3
            bc.Columns.Add("tinh"); //4
            bc.Columns.Add("ghi_chu"); //5
            bc.Columns.Add("ttdn"); //6
            bc.Columns.Add("bill_dtac"); //7
            bc.Columns.Add("dthu", typeof(int)); //8

            // cặp cột 2
            if (b_so_cot == 2)
            {
                bc.Columns.Add("stt_1"); // 9
                bc.Columns.Add("so_hieu_1"); //10          
                bc.Columns.Add("ma_kh_1"); //11              
                bc.Columns.Add("kluong_1"); // 12
                bc.Columns.Add("tinh_1"); //13
                bc.Columns.Add("ghi_chu_1"); //14
                bc.Columns.Add("ttdn_1"); //15
                bc.Columns.Add("bill_dtac_1"); //16
                bc.Columns.Add("dthu_1", typeof(int)); //17  
            }

            // Left set takes the first half of the rows and right set the second half, so
            // numbering runs down the left column first. Example with 7 rows: tmp = 3.5 and so_lan
            // = 3, so report rows pair source rows 0/3, 1/4 and 2/5, numbered 1/4, 2/5 and 3/6.
            if (b_so_cot == 2)
            {
                double tmp = (double)bt.Rows.Count / 2;
                int so_lan = (int)Math.Floor(tmp);

                for (int i = 0; i < so_lan; i++)
                {
                    DataRow dr = bc.NewRow();
                    dr[0] = i+1;
                    dr[1] = bt.Rows[i][1].ToString();
                    dr[2] = bt.Rows[i][2].ToString();
                    dr[3] = bt.Rows[i][3].ToString();
                    dr[4] = bt.Rows[i][4].ToString();
                    dr[5] = bt.Rows[i][5].ToString();
                    dr[6] = bt.Rows[i]["ttdn"].ToString();
                    dr[7] = bt.Rows[i]["bill_dtac"].ToString();
                    // dthu is an int column and the source may lack or hold an unparsable value;
                    // failure leaves the cell empty instead of stopping the build.
                    try
                    {
                        dr[8] = bt.Rows[i]["dthu"].ToString();
                    }
                    catch { }

                    // Right-set row number continues from the left set: with so_lan = 3, source
                    // row i + 3 gets number i + 4.
                    dr[9] = i + so_lan +1;
                    dr[10] = bt.Rows[i + so_lan][1].ToString();
                    dr[11] = bt.Rows[i + so_lan][2].ToString();
                    dr[12] = bt.Rows[i + so_lan][3].ToString();
                    dr[13] = bt.Rows[i + so_lan][4].ToString();
                    dr[14] = bt.Rows[i + so_lan][5].ToString();
                    dr[15] = bt.Rows[i + so_lan]["ttdn"].ToString();
                    dr[16] = bt.Rows[i + so_lan]["bill_dtac"].ToString();
                    try
                    {
                        dr[17] = bt.Rows[i + so_lan]["dthu"].ToString();
                    }
                    catch { }

                    bc.Rows.Add(dr);
                    bc.AcceptChanges();

                }

                // nếu bị số lẻ
                if (so_lan < Math.Ceiling(tmp))
                {
                    DataRow dr = bc.NewRow();                    
                    dr[9] = bt.Rows.Count;
                    dr[10] = bt.Rows[bt.Rows.Count-1][1].ToString();
                    dr[11] = bt.Rows[bt.Rows.Count-1][2].ToString();
                    dr[12] = bt.Rows[bt.Rows.Count-1][3].ToString();
                    dr[13] = bt.Rows[bt.Rows.Count-1][4].ToString();
                    dr[14] = bt.Rows[bt.Rows.Count-1][5].ToString(); 
                    dr[15] = bt.Rows[bt.Rows.Count - 1]["ttdn"].ToString();
                    dr[16] = bt.Rows[bt.Rows.Count - 1]["bill_dtac"].ToString();
                    try
                    {
                        dr[17] = bt.Rows[bt.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch { }                    
                    bc.Rows.Add(dr);
                    bc.AcceptChanges();
                }
            }

            // The copy named "BK" is the table the template or report reads, so the name must
            // match the layout.
            DataTable bc1 = bc.Copy();          
            bc1.TableName = "BK";

            b_bc.Tables.Add(bc1);

            // lấy tên đối tác
            bcp = dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");

            // bảng xác nhận nộp tiền
            bvt = new DataTable();
            // Header table "CH" has exactly one row. Values are set by position, so the column
            // order below must match the index assignments that follow.
            bvt.TableName = "CH";
            bvt.Columns.Add("tinh");  // 1
            bvt.Columns.Add("tong");  // 2
            bvt.Columns.Add("ngay_ht");// 3
            bvt.Columns.Add("ten_dvi"); // 4
            bvt.Columns.Add("ten_bc"); // 5


            // Only this fixed list of unit codes, or b_kieu_cty "740", gets the extra columns for
            // list number, weight, count, partner and COD. The barcode column is always added
            // last.
            if (b_se.ma_dvi == "530" || b_se.ma_dvi == "531" || b_se.ma_dvi == "532" ||
                 b_se.ma_dvi == "740" || b_se.ma_dvi == "741" || b_se.ma_dvi == "743" ||
                 b_se.ma_dvi == "170" || b_se.ma_dvi == "171" || b_se.ma_dvi == "180" || b_se.ma_dvi == "181" ||
                 b_se.ma_dvi == "182" || b_se.ma_dvi == "183" || b_se.ma_dvi == "184" || b_se.ma_dvi == "260" ||
                 b_se.ma_dvi == "430" || b_se.ma_dvi == "280" || b_se.ma_dvi == "510" || b_se.ma_dvi == "660" ||
                 b_se.ma_dvi == "210" || b_se.ma_dvi == "900" || b_se.ma_dvi == "910" || b_se.ma_dvi == "920" ||
                 b_se.ma_dvi == "890" || b_se.ma_dvi == "350" || b_se.ma_dvi == "351" || b_se.ma_dvi == "190" ||
                 b_se.ma_dvi == "930" || b_se.ma_dvi == "130" || b_se.ma_dvi == "950" || b_se.ma_dvi == "490" ||
                 b_se.ma_dvi == "640" || b_se.ma_dvi == "641" || b_se.ma_dvi == "642" || b_se.ma_dvi == "643" ||
                 b_se.ma_dvi == "650" || b_se.ma_dvi == "651" || b_se.ma_dvi == "520" || b_se.ma_dvi == "160" ||
                 b_se.ma_dvi == "170" || b_se.ma_dvi == "120" || b_se.ma_dvi == "710" || b_se.ma_dvi =="550"||
                 b_kieu_cty=="740"
                 ) 
            {
                bvt.Columns.Add("so_bke"); // 6
                bvt.Columns.Add("tong_kl"); // 7
                bvt.Columns.Add("tong_sl"); // 8
                bvt.Columns.Add("dtac"); // 9  tên đối tác  
                bvt.Columns.Add("cod"); // 10  
            }
            bvt.Columns.Add("barcode"); // 11
            bvt.Rows.Add();
            // Column "tinh" holds the partner name and column "tong" the shipment count; the
            // column names do not describe their content.
            bvt.Rows[0][0] = bcp.Rows[0][0].ToString(); // tên đối tác
            bvt.Rows[0][1] = bt.Rows.Count; // số lượng đơn
            bvt.Rows[0][2] = ngay_ht.Text; // ngày hệ thống
            bvt.Rows[0][3] = b_se.ten_dvi; // tên đơn vị
            bvt.Rows[0][4] = "BẢN KÊ ĐỐI TÁC"; // tên báo cáo

            bvt.Rows[0][5] = so_id_ctu.Text;

            // Total table from the same lookup; a copy is kept so edits never touch ds.
            DataTable btong = ds.Tables[1].Copy();
            try
            {
                // These units take the list weight from the total table's kluong_bke, formatted by
                // chuyen.CH_CSO. All other units take it from the detail column kluong through
                // bang.Fn_TIM_TONG. Any failure leaves the weight blank.
                if (b_se.ma_dvi == "740" || b_se.ma_dvi == "741" || b_se.ma_dvi == "743" || b_se.ma_dvi == "745" || b_kieu_cty == "740")
                {
                    bvt.Rows[0][6] = chuyen.CH_CSO(btong.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else
                {
                    bvt.Rows[0][6] = bang.Fn_TIM_TONG(bt, "kluong");
                }
            }
            catch
            { }
            bvt.Rows[0][7] = bt.Rows.Count; // tổng số lượng đơn hàng
            bvt.Rows[0][8] = ma_dtac.Value.ToString(); // mã đối tác

            // cod
            bvt.Rows[0]["cod"]= "";                
            b_bc.Tables.Add(bvt);

            // Template name defaults to "bd3_dtac" and is replaced by ten_bc from the PBP_KIEU_BC
            // lookup when that lookup returns a row. The same name is used with ".xml" for Excel
            // and ".rpt" for the viewer.
            string tmp_ten_bc = "bd3_dtac";
            try
            { 
            DataTable b_kichban = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
            tmp_ten_bc = b_kichban.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // Unit "780" can choose a template variant in dr_mau. Index 0 keeps the base name and
            // index 2 gives "bd3_dtac_2"; a hidden dr_mau keeps the base name.
            if (b_se.ma_dvi == "780")
            {
                if (dr_mau.Visible == true)
                {
                    try
                    {
                        string a_index = dr_mau.SelectedIndex.ToString();
                        if (a_index != "0")
                        {
                            tmp_ten_bc = tmp_ten_bc + "_" + a_index;
                        }
                    }
                    catch { }
                }
            }


            string full_path = "";

            if (b_kieu_in == "E") // excel
            {
                try
                {
                    float ldoc = 0;
                    float lngang = 0;

                    // Page size values come from the session fields ten_db and ten_dbo. If either
                    // does not parse, the values parsed so far stay and the rest stay at 0.
                    try
                    {
                        ldoc = float.Parse(b_se.ten_db);
                        lngang = float.Parse(b_se.ten_dbo);
                    }
                    catch { }
                    
                    // full_path is passed by ref, so the template call can report the file it
                    // produced; the "output/" folder is relative.
                    c_excelmau.InputExcel(b_bc, tmp_ten_bc + ".xml", "output/", 
                        ref full_path,b_se.ten_sv, ldoc, lngang, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I") // in
            {
                try
                {
                    float ldoc = 0;
                    float lngang = 0;

                    try
                    {
                        ldoc = float.Parse(b_se.ten_db);
                        lngang = float.Parse(b_se.ten_dbo);
                    }
                    catch { }
                    c_excelmau.PrintExcel(b_bc, tmp_ten_bc + ".xml", "output/", ref full_path
                        , b_se.ten_sv, ldoc, lngang, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any b_kieu_in other than "E" or "I" ends up here, including an empty string.
                QuameFen.BC_KT bc_kt = new QuameFen.BC_KT(b_bc, tmp_ten_bc + ".rpt", "");
                bc_kt.Show();
            }            
        }
        #endregion

        #region gr_lke_KeyDown
        /// <summary>
        /// On Enter, the switch on the active column key decides whether to validate, recalculate,
        /// move to the next cell or return focus to so_hieu. b_act_dong is reset to -1 on every key
        /// and holds the active row index only while Enter is handled. Other keys do nothing more.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            b_act_dong = -1;

            if (e.KeyCode == Keys.Return)
            {
                // by pass enter
                b_enter = true;
                // With no active cell s stays empty, so no case matches and the key is ignored.
                string s = "";
                try
                {
                    s = gr_lke.ActiveCell.Column.Key;
                }
                catch { }

                b_act_dong = gr_lke.ActiveRow.Index;

                switch (s)
                {

                    case "ma_kh":                        

                        // A customer cell may read like "KH01--name" after picking from a list.
                        // Text up to the first "--" is kept, so the value becomes "KH01" and is
                        // stored in b_ma_kh_spx. The code must match a "ma" value in
                        // se.b_dt_ma_kh, or a message shows and the cursor stays put.
                        try
                        {
                            // enter tí khách hàng không vào
                            string tmp = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                            // nếu có dấu --
                            if (tmp.IndexOf("--") != -1)
                            {
                                tmp = tmp.Substring(0, tmp.IndexOf("--"));
                            
                                gr_lke.ActiveRow.Cells["ma_kh"].Value = tmp;
                                b_ma_kh_spx = tmp;
                            }

                            string tmp_kiem_tra = "K";
                            for (int i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
                            {
                                if (tmp == se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                {
                                    tmp_kiem_tra = "C";
                                    break;
                                }
                            }
                            if (tmp_kiem_tra == "K")
                            {
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                return;
                            }

                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(s);

                        }
                        catch
                        {
                            MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                            return;
                        }
                        break;

                    case "kluong":
                        
                        try
                        {
                            
                            // The weight must parse as an int after commas are removed: "1,250"
                            // passes as 1250, while "1.5" or blank shows the error and the cursor
                            // stays.
                            int tmp_so = int.Parse(this.gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(s);
                        }
                        catch
                        {
                            MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                            return;
                        }
                        break;

                    // Province and district changes call ktra_tinh first, so tong_cuoc totals the
                    // values it produces; neither case calls next_cell.
                    case "tinh":
                        
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(s);
                        break;
                    case "huyen":                        
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(s);
                        break;
                     
                        

                    case "bill_dtac":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(s);
                        break;

                    case "dchi":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(s);
                        break;

                    case "ten_nnhan":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(s);
                        break;

                    case "dt_nnhan":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(s);
                        break;

                    case "ghi_chu":

                        // kiểm tra so_id_ctu; -  lẽ ra không trùng                        
                        if (b_so_id_ctu != "")
                        {
                            // With a document number set, Enter on ghi_chu drops to the next row's
                            // kluong cell and then moves one cell on. That happens only when a row
                            // follows and the current row is not the first. Otherwise focus
                            // returns to so_hieu.
                            if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction(UltraGridAction.BelowCell);
                                gr_lke.ActiveRow.Cells["kluong"].Activate();
                                grid2.next_cell(gr_lke);
                            }
                            else
                            {
                                this.so_hieu.Focus();
                            }
                        }
                        else
                        {
                            this.so_hieu.Focus();
                        }
                        break;

                    case "cuoc_phat":                       

                        // Blank charge cells become 0 and a blank currency becomes VND before any
                        // double.Parse. Both Text and Value are checked, so either form of blank
                        // is covered.
                        if (this.gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        {
                            this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
                        }
                        if (this.gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        {
                            this.gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        if (this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString() == "")
                        {
                            this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0;
                        }
                        if (this.gr_lke.ActiveRow.Cells["ppnl"].Value.ToString() == "")
                        {
                            this.gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        if (this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString() == "")
                        {
                            this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
                        }
                        if (this.gr_lke.ActiveRow.Cells["vat"].Value.ToString() == "")
                        {
                            this.gr_lke.ActiveRow.Cells["vat"].Value = "0";
                        }
                        if (this.gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                        {
                            this.gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND";
                        }


                        // With chk_vat ticked, VAT is recomputed as 10% of cuoc_phat, rounded:
                        // 125,000 gives 12,500. Unticked, the existing vat cell is used as is.
                        if (chk_vat.Checked == true)
                        {
                            this.gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1);
                        }

                        // For VND the total is rounded to whole units, for example 100,000 + 5,000
                        // + 20,000 + 10,000 = 135,000. Other currencies keep decimals.
                        if (this.gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {
                            this.gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);
                        }
                        else if (this.gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                        {
                            this.gr_lke.ActiveRow.Cells["tong"].Value = (double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
                        }
                        else
                        {
                            this.gr_lke.ActiveRow.Cells["tong"].Value = (double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(this.gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
                        }
                        tong_cuoc();


                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(s);
                        break;


                    case "dv_bs":
                        
                        // cuoc_bo_sung refreshes cuoc_bs from the extra-service code before
                        // tong_cuoc totals the row.
                        cuoc_bo_sung();
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(s);
                        break;

                    case "cuoc_bs":
                        
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(s);
                        break;


                    case "cod":
                        // P_CUOC_COD refreshes cuoc_bs for the COD amount before the note is
                        // built.
                        P_CUOC_COD();
                        if ((gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0") & (gr_lke.ActiveRow.Cells["cod"].Text.ToString() != ""))
                        {
                            string tmp_noi_dung = "";
                            // These units write the COD amount in full, as formatted by
                            // chuyen.CH_CSO. Units "750" and "751" write no amount. All others
                            // write thousands by integer division: 250,000 gives "Thu 250K", and
                            // 1,500 gives "Thu 1K".
                            if (b_se.ma_dvi == "740" || b_se.ma_dvi == "741" || b_se.ma_dvi == "743" ||
                                b_se.ma_dvi == "745" || b_se.ma_dvi == "746" || b_kieu_cty == "740" ||
                                b_se.ma_dvi == "730" || b_se.ma_dvi == "170" || b_se.ma_dvi == "171" ||
                                b_se.ma_dvi == "172")
                            {
                                tmp_noi_dung = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
                            }
                            else if (b_se.ma_dvi =="750" || b_se.ma_dvi =="751")
                            {
                                tmp_noi_dung = "";
                            }
                            else
                            {
                                tmp_noi_dung = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }

                            // The note is added in front of ghi_chu only if ghi_chu does not
                            // already contain it, so pressing Enter again does not repeat it.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(tmp_noi_dung))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = tmp_noi_dung + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }
                        }

                        grid2.next_cell(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(s);

                        break;
                    #region
                    case "kluong_phat":
                        
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(s);
                        break;


                    case "loai_bp_phat":
                        
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(s);

                        break;

                    case "vat":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(s);
                        break;

                    case "tong":
                        // Enter on tong works backward from a typed total to split it into
                        // cuoc_phat, ppnl and vat. The ratio of ppnl to cuoc_phat is kept, and
                        // cuoc_bs is taken as fixed.
                        string tmp_cphat = this.gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (tmp_cphat == "")
                        {
                            tmp_cphat = "0";
                        }

                        {

                            double tmp_cv = 0;
                            double tmp_ct = double.Parse(tmp_cphat);
                            double tmp_cht = 0;
                            try
                            {
                                tmp_cht = double.Parse(this.gr_lke.ActiveRow.Cells["ppnl"].Text);
                            }
                            catch { }

                            double tmp_cbs = 0;
                            try
                            {
                                tmp_cbs = double.Parse(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                            }
                            catch
                            { }

                            double tmp_tong = 0;
                            try
                            {
                                tmp_tong = double.Parse(this.gr_lke.ActiveRow.Cells["tong"].Text);
                            }
                            catch { }

                            if (chk_vat.Checked == true)
                            {
                                // With chk_vat ticked, VAT is the part of a total that already
                                // includes 10%, which is total / 11: 1,100,000 gives 100,000.
                                tmp_cv = Math.Round(tmp_tong / 11, 4);
                            }

                            double tmp_ti_le = 0;

                            // Without a positive cuoc_phat the ratio stays 0, so the whole net
                            // amount goes to cuoc_phat and ppnl becomes 0.
                            if (tmp_ct > 0)
                            {
                                tmp_ti_le = tmp_cht / tmp_ct;
                            }


                            // Example: total 1,100,000 with VAT 100,000, cuoc_bs 0 and ratio 0.1
                            // (800,000 and 80,000). cuoc_phat becomes 1,000,000 / 1.1 ≈ 909,090.91
                            // and ppnl ≈ 90,909.09. The stored values are not rounded.
                            tmp_ct = (tmp_tong - tmp_cv - tmp_cbs) / (1 + tmp_ti_le);
                            tmp_cht = tmp_tong - tmp_cv - tmp_ct - tmp_cbs;

                            this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = tmp_ct;
                            this.gr_lke.ActiveRow.Cells["ppnl"].Value = tmp_cht;
                            this.gr_lke.ActiveRow.Cells["vat"].Value = tmp_cv;
                            tong_cuoc();


                        }
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(s);

                        break;


                    #endregion




                }

            }
        }
        #endregion

        #region P_DI_CHUYEN
        /// <summary>
        /// Called after each handled Enter with the column just processed. If the active cell is
        /// still in that column, focus goes to so_hieu and b_bstt is set to "K". Otherwise the grid
        /// keeps focus on the new cell.
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string cl_cot = gr_lke.ActiveCell.Column.Key;
            if (b_cot == cl_cot)
            {
                this.so_hieu.Focus();
                b_bstt = "K";
            }
        }
        #endregion

        #region P_CUOC_COD
        /// <summary>
        /// Reads the COD charge for the active row's partner, COD amount, province and district
        /// from CPN_MA_COD_CT. It sets cuoc_bs to the sum of the first two values in the first
        /// result row. A blank or unparsable COD is sent as 0, and any lookup or parse failure
        /// leaves cuoc_bs unchanged.
        /// </summary>
        private void P_CUOC_COD()
        {
            string ma_dt = this.ma_dtac.Value.ToString();
            int b_cod = 0;
            try
            {
                b_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",",""));
            }
            catch { }
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();

            string b_qte = "0";
            try
            {
                // b_qte is always "0" here.
                object[] obj = { ma_dt, b_cod, b_tinh, b_huyen, b_qte
                           };
                DataTable dt = dbsql.Fdt_LKE(obj, "CPN_MA_COD_CT");

                // Example: values "15,000" and "2,000" give cuoc_bs "17000"; the result is stored
                // as text.
                int tmp_so = int.Parse(dt.Rows[0][0].ToString().Replace(",", "")) + int.Parse(dt.Rows[0][1].ToString().Replace(",", ""));

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tmp_so.ToString();
            }
            catch { }
        }
        #endregion

        #region cuoc_bo_sung
        /// <summary>
        /// cuoc_bo_sung
        /// </summary>
        private void cuoc_bo_sung()
        {
            // Sets cuoc_bs for the active row from its extra-service code dv_bs. The value is the
            // partner charge from P_CUOC_DV plus the COD charge from P_HOI_CUOC_COD. A blank dv_bs
            // leaves cuoc_bs unchanged. An error from the inner block shows a message and returns,
            // while any other failure sets cuoc_bs to 0.
            try
            {
                se.se_nsd b_se = se.Fse_KTRA();
                double arp_tien = 0;
                double arp_cuoc_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv = this.gr_lke.ActiveRow.Cells["dv_bs"].Text;
                string b_so_hieu = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
                if (b_dv.Trim() != "")
                {
                    string ma_dt = "";
                    try
                    {
                        ma_dt = this.ma_dtac.Value.ToString();
                    }
                    catch { }

                    string b_kl = this.gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;

                    int b_huyen = 0;
                    // District flag is 1 only when the huyen cell reads exactly "1"; any other
                    // text gives 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text =="1") b_huyen = 1;

                    int b_qte = 0;
                    string b_kg = b_dv;

                    // A province code of exactly two characters sets b_qte to 1.
                    if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) b_qte = 1;

                    string b_noigui = "HNI";
                   // kiểm tra mã đvi hiện tại

                        if (b_se.ma_dvi == "320")
                        {
                            object[] pl_ar = { this.gr_lke.ActiveRow.Cells["so_id"].Text };
                            DataTable b_ar = dbsql.Fdt_LKE(pl_ar, "CPN_BILL_DI_MADVI_HTAI");
                            if (b_ar.Rows.Count > 0)
                            {
                                b_noigui = b_ar.Rows[0]["ma_dvi_htai"].ToString();
                            }
                            else
                            {
                                b_noigui = "HNI";
                            }
                        }
                   

                    int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
                    try
                    {

                        if (b_kg.Trim() != "")
                        {

                            dt = P_CUOC_DV(2, b_ma_kh, ma_dt, b_kg, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_noigui, b_ngay_ht);

                            // A one-column result is the error table built by P_CUOC_DV. Unit
                            // "220" ignores it silently and leaves cuoc_bs as it was; other units
                            // show the message.
                            if (dt.Columns.Count == 1)
                            {
                                if (b_se.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                arp_tien = bang.Fn_TIM_TONG(dt, "cuoc");
                                arp_cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                // A -1 result for cuoc_dtac is treated as 0 so it is not added to
                                // cuoc_bs.
                                if (arp_cuoc_dtac == -1)
                                {
                                    arp_cuoc_dtac = 0;
                                }


                                string s_so_cod = this.gr_lke.ActiveRow.Cells["cod"].Value.ToString();
                                if (s_so_cod == "")
                                    s_so_cod = "0";

                                // Blank COD is sent as 0; a non-numeric COD throws and is reported
                                // by the catch below.
                                int b_cuoc_cod = P_HOI_CUOC_COD(int.Parse(s_so_cod), b_tinh, b_huyen.ToString());

                                // Only the partner charge and the COD charge go into cuoc_bs;
                                // arp_tien is read but never stored.
                                this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = arp_cuoc_dtac + b_cuoc_cod;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
                else
                {
                    arp_tien = 0;
                }

            }
            catch (Exception) 
            {               
                this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        #endregion
        #region P_CUOC_DV
        /// <summary>
        /// P_CUOC_DV: 
        /// </summary>
        /// <param name="b_kieu">0.Bảng kê đối tác; 1.Bảng kê 01; 2.Bảng kê 02</param>
        /// <param name="b_ma_kh">mã khách hàng</param>
        /// <param name="b_ma_dtac">mã đối tác</param>
        /// <param name="b_dv">mã dịch vụ</param>
        /// <param name="b_kl">khối lượng</param>
        /// <param name="b_tinh">mã tỉnh</param>
        /// <param name="b_huyen">mã huyện</param>
        /// <param name="b_qte">0.Nội tỉnh; 1.Liên tỉnh</param>
        /// <param name="b_kgia">0.Cước cơ bản; 1.Cước chính; 2.Cước phụ</param>
        /// <param name="b_cchinh">cước chính</param>
        /// <param name="b_noi_gui">mã nơi gửi</param>
        /// <returns></returns>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh
            , int b_huyen , int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // Two argument sets: unit "520" calls CPN_GTRI_CUOC_DV_LS with the date as an extra
            // last argument, and every other unit calls CPN_GTRI_CUOC_DV_PHAT without it. In both,
            // the first argument is the literal 2.
            object[] pl = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh
                                   , b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };

            DataTable dt = new DataTable();
            se.se_nsd b_se = se.Fse_KTRA();

            try
            {
                // A blank service code skips the lookup and returns a table with no columns.
                if (b_dv.Trim() != "")
                {
                    object[] pl_ls = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh
                                   , b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    if (b_se.ma_dvi == "520")
                    {
                        dt = dbsql.Fdt_LKE(pl_ls, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt = dbsql.Fdt_LKE(pl, "CPN_GTRI_CUOC_DV_PHAT");
                }

            }
            catch (Exception ex)
            {
                // On failure the result is a one-column table "loi" holding the message. Callers
                // detect this by a column count of 1, so a successful lookup must return more than
                // one column.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
            }

            return dt;
        }

        #endregion







    }
}
