/*
 * Builds partner consignment list reports for one list number, in three variants. Each method runs
 * a stored procedure through dbsql with an eight-element parameter array ending in the list
 * number. It copies the first result table into a new DataSet as BK, then adds a one-row header
 * table CH whose cells are written by column position. It then picks a template name and sends the
 * DataSet to Excel export ("E"), Excel print ("I") or a report viewer window. The methods share no
 * fields; they only read form controls and the session object from se.Fse_KTRA, and an empty
 * result shows a message and stops before any output.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
namespace transporter.Forms.KT {
    public partial class dieu_phoi : fnhap {
        /// <summary>
        /// Lists shipments with CPN_DTAC_BK_CT_DPHOI and hands them on unchanged. The header here
        /// always has eight columns, so the positional writes 0 to 7 below line up.
        /// </summary>
        void bd3_doitac_ma_bke(string b_kieu_in,int b_so_cot,string b_so_bke) {
            se.se_nsd v_kqua = se.Fse_KTRA();
            DataSet v_rs = new DataSet();
            DataSet v_rsGiao = new DataSet();
            DataTable v_Info = new DataTable();
            string v_phai_tra = ten_ctu.Text;
            string v_phieu = ngay_dk_den.Text;
            
            // Only the last element varies between calls; the other seven values are the same in
            // every method here.
            object[] v_mangdk = new object[8]  {"",                           
                    "0",
                    "0",
                    "0",
                    "",                                       
                    "1",
                    "",b_so_bke};           
            
            try {
                string v_ts = "CPN_DTAC_BK_CT_DPHOI";
              
                v_rsGiao = dbsql.Fds_LKE(v_mangdk, v_ts);
                v_Info = v_rsGiao.Tables[0];
                // An empty list stops here, so nothing below runs on zero rows. Only SqlException
                // is caught, so any other failure propagates to the caller.
                if (v_Info.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (System.Data.SqlClient.SqlException ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }
            // A DataTable can belong to only one DataSet, and v_Info already belongs to v_rsGiao,
            // so adding it directly to v_rs would throw; the copy avoids that.
            DataTable bang = v_Info.Copy();
            
            bang.TableName = "BK";            
            v_rs.Tables.Add(bang);
            
            string ma_dt = ma_dtac.Text;
            DataTable ht = new DataTable();
            ht.TableName = "CH";
            ht.Columns.Add("tinh", typeof(string));
            ht.Columns.Add("tong", typeof(string));
            ht.Columns.Add("ngay_ht", typeof(string));
            ht.Columns.Add("ten_dvi", typeof(string));
            ht.Columns.Add("ten_bc", typeof(string));
            ht.Columns.Add("so_bke", typeof(string));
            ht.Columns.Add("tong_kl", typeof(string));
            ht.Columns.Add("barcode", typeof(string));
            
            // Values are written by ordinal, so the column order above must match them, e.g. index
            // 6 is tong_kl and index 7 is barcode.
            ht.Rows.Add();
            ht.Rows[0][0] = ma_dt.ToUpper();
            ht.Rows[0][1] = v_Info.Rows.Count;
            ht.Rows[0][2] = ngay_ht.Text;
            ht.Rows[0][3] = v_kqua.ten_dvi.ToUpper();
            ht.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            ht.Rows[0][5] = b_so_bke;           
            // tong_kl takes whatever Cthuvien.bang.Fn_TIM_TONG returns for the kluong column of
            // the listed rows.
            ht.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(v_Info,"kluong");
            // The list number wrapped in asterisks, e.g. list 123 becomes *123*.
            ht.Rows[0][7] = "*" + b_so_bke + "*";
            v_rs.Tables.Add(ht);
                 
            
            // Default template base name, kept when the PBP_KIEU_BC lookup throws, for instance
            // when it returns no rows.
            string b_ten_ = "bd3_dtac";
            try {                
                DataTable dt_kieu = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_ten_ = dt_kieu.Rows[0]["ten_bc"].ToString();
            } catch { }
            
            // A nonzero selection in dr_mau appends its index, e.g. index 2 turns bd3_dtac into
            // bd3_dtac_2. Index 0 or a hidden dr_mau keeps the base name.
            if (dr_mau.Visible) {
                try {
                    string mau_bc = dr_mau.SelectedIndex.ToString();
                    if (mau_bc != "0") { b_ten_ = b_ten_ + "_" + mau_bc; }
                } catch { }
            }
            string b_duongdan = "";
            if (b_kieu_in == "E") {
                try {
                    float b_cot = 0,b_dong=0;
                    // Both values start at 0; if ten_db parses but ten_dbo fails, b_cot keeps its
                    // parsed value and b_dong stays 0.
                    try { b_cot = float.Parse(v_kqua.ten_db); b_dong = float.Parse(v_kqua.ten_dbo); } catch { }
                    // Errors from the Excel routine are shown in a message box instead of
                    // propagating.
                    c_excelmau.InputExcel(v_rs, b_ten_ + ".xml", "output/", ref b_duongdan,v_kqua.ten_sv,b_cot,b_dong);
                    
                } catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else if (b_kieu_in == "I") {
                try
                {
                    float b_cot = 0, b_dong = 0;
                    try { b_cot = float.Parse(v_kqua.ten_db); b_dong = float.Parse(v_kqua.ten_dbo); } catch { }
                    c_excelmau.PrintExcel(v_rs, b_ten_ + ".xml", "output/", ref b_duongdan, v_kqua.ten_sv, b_cot, b_dong);

                } catch (Exception ex) { MessageBox.Show(ex.Message); }
            } else {                
               QuameFen.BC_KT frm = new QuameFen.BC_KT(v_rs, b_ten_ + ".rpt");
                frm.Show();
            }
        }
        
        /// <summary>
        /// Lists shipments with CPN_DTAC_BK_CT_MA_BKE and, when b_so_cot is 2, lays them out side
        /// by side: the first half of the list fills the left columns and the second half the
        /// right. It then builds a header whose width depends on the branch.
        /// </summary>
        void bd3_doitac_2(string b_kieu_in,int b_so_cot,string b_so_bke) {
            se.se_nsd v_kqua = se.Fse_KTRA();
            DataSet v_rs = new DataSet();
            DataSet v_rsGiao = new DataSet();
            DataTable v_Info = new DataTable();
            string v_phieu = ngay_dk_den.Text;
            
            object[] v_mangdk = new object[8]  {"",                           
                    "0",
                    "0",
                    "0",
                    "",                                       
                    "1",
                    "",b_so_bke};            
            
            try {
                string v_ts = "CPN_DTAC_BK_CT_MA_BKE";
               
                v_rsGiao = dbsql.Fds_LKE(v_mangdk, v_ts);
                v_Info = v_rsGiao.Tables[0];
                if (v_Info.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (System.Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }
            DataTable dt_trang = new DataTable();
            
            dt_trang.Columns.Add("stt", typeof(string));
            dt_trang.Columns.Add("so_hieu", typeof(string));
            dt_trang.Columns.Add("ma_kh", typeof(string));
            dt_trang.Columns.Add("kluong", typeof(string));
            dt_trang.Columns.Add("tinh", typeof(string));
            dt_trang.Columns.Add("ghi_chu", typeof(string));
            dt_trang.Columns.Add("ttdn", typeof(string));
            dt_trang.Columns.Add("bill_dtac", typeof(string));
            // dthu is the only int column. The strings assigned later are converted by the
            // DataRow; a failed conversion or a missing dthu column is swallowed and leaves the
            // cell null.
            dt_trang.Columns.Add("dthu", typeof(int));
            // The _1 columns mirror the first nine, giving indexes 9 to 17 for the right half of
            // each line.
            if(b_so_cot==2) {
                dt_trang.Columns.Add("stt_1", typeof(string));
                dt_trang.Columns.Add("so_hieu_1", typeof(string));
                dt_trang.Columns.Add("ma_kh_1", typeof(string));
                dt_trang.Columns.Add("kluong_1", typeof(string));
                dt_trang.Columns.Add("tinh_1", typeof(string));
                dt_trang.Columns.Add("ghi_chu_1", typeof(string));
                dt_trang.Columns.Add("ttdn_1", typeof(string));
                dt_trang.Columns.Add("bill_dtac_1", typeof(string));
                dt_trang.Columns.Add("dthu_1", typeof(int));
            }
            if (b_so_cot==2) {
                // With 5 shipments b_mymy is 2.5 and b_mm is 2, so rows 0 and 2 share the first
                // line and rows 1 and 3 share the second, numbered 1/3 and 2/4.
                double b_mymy =  v_Info.Rows.Count / 2.0;
                int b_mm = Convert.ToInt32( Math.Floor(b_mymy));
                for (int i = 0; i < b_mm; i++) {
                    System.Data.DataRow dr_trang = dt_trang.NewRow();
                    dr_trang[0] = i + 1;
                    // Source columns 1 to 5 are read by position, so the procedure's column order
                    // matters; ttdn, bill_dtac and dthu are read by name.
                    dr_trang[1] = v_Info.Rows[i][1].ToString();
                    dr_trang[2] = v_Info.Rows[i][2].ToString();
                    dr_trang[3] = v_Info.Rows[i][3].ToString();
                    dr_trang[4] = v_Info.Rows[i][4].ToString();
                    dr_trang[5] = v_Info.Rows[i][5].ToString();
                    dr_trang[6] = v_Info.Rows[i]["ttdn"].ToString();
                    dr_trang[7] = v_Info.Rows[i]["bill_dtac"].ToString();
                    try {
                        dr_trang[8] = v_Info.Rows[i]["dthu"].ToString();
                    }catch { }
                    // The right-hand number continues after the left half, e.g. i = 0 with b_mm =
                    // 2 gives 3.
                    dr_trang[9] = i + b_mm + 1;
                    dr_trang[10] = v_Info.Rows[i + b_mm][1].ToString();
                    dr_trang[11] = v_Info.Rows[i + b_mm][2].ToString();
                    dr_trang[12] = v_Info.Rows[i + b_mm][3].ToString();
                    dr_trang[13] = v_Info.Rows[i + b_mm][4].ToString();
                    dr_trang[14] = v_Info.Rows[i + b_mm][5].ToString();
                    dr_trang[15] = v_Info.Rows[i + b_mm]["ttdn"].ToString();
                    dr_trang[16] = v_Info.Rows[i + b_mm]["bill_dtac"].ToString();
                    try {
                        dr_trang[17] = v_Info.Rows[i + b_mm]["dthu"].ToString();
                    }
                    catch { }
                    dt_trang.Rows.Add(dr_trang);
                    dt_trang.AcceptChanges();
                }
                // An odd count leaves the last shipment unpaired. It gets a line of its own with
                // only the right-hand columns set (shipment 5 of 5 in the example above), while
                // the left columns stay null.
                if (b_mm < Math.Ceiling(b_mymy)) {
                    System.Data.DataRow dr_trang = dt_trang.NewRow();
                    dr_trang[9] = v_Info.Rows.Count;
                    dr_trang[10] = v_Info.Rows[v_Info.Rows.Count - 1][1].ToString();
                    dr_trang[11] = v_Info.Rows[v_Info.Rows.Count - 1][2].ToString();
                    dr_trang[12] = v_Info.Rows[v_Info.Rows.Count - 1][3].ToString();
                    dr_trang[13] = v_Info.Rows[v_Info.Rows.Count - 1][4].ToString();
                    dr_trang[14] = v_Info.Rows[v_Info.Rows.Count - 1][5].ToString();
                    dr_trang[15] = v_Info.Rows[v_Info.Rows.Count - 1]["ttdn"].ToString();
                    dr_trang[16] = v_Info.Rows[v_Info.Rows.Count - 1]["bill_dtac"].ToString();
                    try {
                        dr_trang[17] = v_Info.Rows[v_Info.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch { }
                    dt_trang.Rows.Add(dr_trang);
                    dt_trang.AcceptChanges();
                }
            }

            DataTable bang = dt_trang.Copy();

            bang.TableName = "BK";
            v_rs.Tables.Add(bang);
            // ma_dtac is cast to UltraCombo so that its Value, not its Text, is the lookup key.
            // The first cell of the result becomes the header's tinh.
            DataTable dt_trang_dt = dbsql.Fdt_LKE(((UltraCombo)ma_dtac).Value.ToString(), "CPN_MA_KH_TEN");

            DataTable ht = new DataTable();
            ht.TableName = "CH";
            ht.Columns.Add("tinh", typeof(string));
            ht.Columns.Add("tong", typeof(string));
            ht.Columns.Add("ngay_ht", typeof(string));
            ht.Columns.Add("ten_dvi", typeof(string));
            ht.Columns.Add("ten_bc", typeof(string));            
            // Branches listed here, or b_kieu_cty 740, get five extra header columns at indexes 5
            // to 9 before barcode. The positional writes below target those indexes.
            if (v_kqua.ma_dvi == "530" || v_kqua.ma_dvi == "531" || v_kqua.ma_dvi == "532"
                || v_kqua.ma_dvi == "740" || v_kqua.ma_dvi == "741" || v_kqua.ma_dvi == "743"
                || v_kqua.ma_dvi == "170" || v_kqua.ma_dvi == "171" || v_kqua.ma_dvi == "180" || v_kqua.ma_dvi == "181" ||  v_kqua.ma_dvi == "182" || v_kqua.ma_dvi == "183"
                || v_kqua.ma_dvi == "184" 
                ||  v_kqua.ma_dvi == "260" || v_kqua.ma_dvi == "430" || v_kqua.ma_dvi == "280" || v_kqua.ma_dvi == "510" 
                || v_kqua.ma_dvi == "660" || v_kqua.ma_dvi == "210" || v_kqua.ma_dvi == "900" || v_kqua.ma_dvi == "910"
                || v_kqua.ma_dvi == "920" || v_kqua.ma_dvi == "890"|| v_kqua.ma_dvi == "350" || v_kqua.ma_dvi == "351"
                || v_kqua.ma_dvi == "190" || v_kqua.ma_dvi == "930" 
                 || v_kqua.ma_dvi == "130" || v_kqua.ma_dvi == "950"
                || v_kqua.ma_dvi == "490" || v_kqua.ma_dvi == "640" || v_kqua.ma_dvi == "641" || v_kqua.ma_dvi == "642" 
                || v_kqua.ma_dvi == "650" || v_kqua.ma_dvi == "651" || v_kqua.ma_dvi == "520" || v_kqua.ma_dvi == "160" 
                || v_kqua.ma_dvi == "170" ||  v_kqua.ma_dvi == "120" || v_kqua.ma_dvi == "710" || v_kqua.ma_dvi == "550"
                    || b_kieu_cty == "740"
                ) {
            
                ht.Columns.Add("so_bke", typeof(string));
                ht.Columns.Add("tong_kl", typeof(string));
                ht.Columns.Add("tong_sl", typeof(string));
                ht.Columns.Add("dtac", typeof(string));
                ht.Columns.Add("cod", typeof(string));   
            }
            ht.Columns.Add("barcode", typeof(string));
            
            ht.Rows.Add();
            ht.Rows[0][0] = dt_trang_dt.Rows[0][0].ToString();
            ht.Rows[0][1] = v_Info.Rows.Count;
            ht.Rows[0][2] = ngay_ht.Text;
            ht.Rows[0][3] = v_kqua.ten_dvi ;
            ht.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            DataTable dt_KL = new DataTable();
            // so_bke here comes from the so_id_ctu box, not from b_so_bke.
            ht.Rows[0][5] = so_id_ctu.Text;            
            // The procedure's second result table carries kluong_bke, which is read only for the
            // 740-group branches below.
            dt_KL = v_rsGiao.Tables[1].Copy();
            try {
                
                // For these branches the weight is kluong_bke formatted by chuyen.CH_CSO with -1;
                // other branches use Fn_TIM_TONG over kluong. Any failure is swallowed and leaves
                // tong_kl empty.
                if (v_kqua.ma_dvi == "740" || v_kqua.ma_dvi == "741" || v_kqua.ma_dvi == "743"
                    || v_kqua.ma_dvi == "745" || b_kieu_cty=="740") {
                    ht.Rows[0][6] = chuyen.CH_CSO(dt_KL.Rows[0]["kluong_bke"].ToString(),-1);
                }
                else
                    ht.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(v_Info, "kluong");
            } catch { }
            // tong_sl repeats the row count already held in tong.
            ht.Rows[0][7] = v_Info.Rows.Count;
            // dtac receives the partner combo's Value, the same key used for the tinh lookup.
            ht.Rows[0][8] = ((UltraCombo)ma_dtac).Value.ToString();
            ht.Rows[0]["cod"] = "";
            object[] macham = new object[1];
            macham[0] = "K" + ma_dtac.Text;
           
            v_rs.Tables.Add(ht);
                      
            // This variant adds no dr_mau suffix; the template name comes only from the lookup or
            // the default.
            string b_ten_ = "bd3_dtac";
            try
            {
               
                DataTable dt_kieu = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_ten_ = dt_kieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            
            string b_duongdan = "";
            if (b_kieu_in == "E") {
                try {
                    float b_cot = 0, b_dong = 0;
                    try { b_cot = float.Parse(v_kqua.ten_db); b_dong = float.Parse(v_kqua.ten_dbo); } catch { }
                    c_excelmau.InputExcel(v_rs, b_ten_ + ".xml", "output/", ref b_duongdan, v_kqua.ten_sv, b_cot, b_dong);

                } catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else if (b_kieu_in == "I") {
                try
                {
                    float b_cot = 0, b_dong = 0;
                    try { b_cot = float.Parse(v_kqua.ten_db); b_dong = float.Parse(v_kqua.ten_dbo); } catch { }
                    c_excelmau.PrintExcel(v_rs, b_ten_ + ".xml", "output/", ref b_duongdan, v_kqua.ten_sv, b_cot, b_dong);

                } catch (Exception ex) { MessageBox.Show(ex.Message); }
            } else {
                QuameFen.BC_KT frm = new QuameFen.BC_KT(v_rs, b_ten_ + ".rpt");
                frm.Show();
            }
        }
        /// <summary>
        /// Follows the same flow as the first method, except that branch 210 switches the stored
        /// procedure and branches 170, 200 and 210 get extra header columns.
        /// </summary>
        void bd3_doitac01(string b_kieu_in,int b_so_cot,string b_so_bke) {
            
            se.se_nsd v_kqua = se.Fse_KTRA();
            DataSet v_rs = new DataSet();
            DataSet v_rsGiao = new DataSet();
            DataTable v_Info = new DataTable();
            string v_phai_tra = ten_ctu.Text;
            string v_phieu = ngay_dk_den.Text;
            
            object[] v_mangdk = new object[8]  {"",                           
                    "0",
                    "0",
                    "0",
                    "",                                       
                    "1",
                    "",b_so_bke};            
            
            try {
                string v_ts = "CPN_DTAC_BK_CT_MA_BKE";
                // Branch 210 uses CPN_DTAC_BK_CT_210, or CPN_DTAC_BK_CT_211 when dr_mau has a
                // nonzero selection. This check reads dr_mau even when it is hidden, unlike the
                // template suffix below.
                if (v_kqua.ma_dvi == "210") {
                    v_ts = "CPN_DTAC_BK_CT_210";
                    string cocod = dr_mau.SelectedIndex.ToString();
                    if (cocod!="0") {
                        v_ts = "CPN_DTAC_BK_CT_211";
                    }
                }
                v_rsGiao = dbsql.Fds_LKE(v_mangdk, v_ts);
                v_Info = v_rsGiao.Tables[0];
                if (v_Info.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (System.Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }
            // The copy is needed for the same reason as in the first method: v_Info still belongs
            // to v_rsGiao.
            DataTable bang = v_Info.Copy();
            
            bang.TableName = "BK";                        
            v_rs.Tables.Add(bang);
            string ma_dt = ma_dtac.Text;
            
            DataTable ht = new DataTable();
            ht.TableName = "CH";            
            ht.Columns.Add("tinh", typeof(string));
            ht.Columns.Add("tong", typeof(string));
            ht.Columns.Add("ngay_ht", typeof(string));
            ht.Columns.Add("ten_dvi", typeof(string));
            ht.Columns.Add("ten_bc", typeof(string));
            // For branches 200 and 210, nv_phat takes index 5 and is not filled below.
            if (v_kqua.ma_dvi == "200"  || v_kqua.ma_dvi == "210") {
                ht.Columns.Add("nv_phat", typeof(string));
            }            
            if (v_kqua.ma_dvi == "170") {
                ht.Columns.Add("so_bke", typeof(string));
                ht.Columns.Add("tong_kl", typeof(string));
                ht.Columns.Add("tong_sl", typeof(string));
                ht.Columns.Add("barcode", typeof(string));
            }
            ht.Rows.Add();
            ht.Rows[0][0] = ma_dt ;
            ht.Rows[0][1] = v_Info.Rows.Count;
            ht.Rows[0][2] = ngay_ht.Text;
            ht.Rows[0][3] = v_kqua.ten_dvi ;
            ht.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Only branch 170 has columns 5 to 8. A failure part way through leaves the remaining
            // cells empty and does not stop the report.
            if (v_kqua.ma_dvi == "170") {
                try {
                    ht.Rows[0][5] = b_so_bke;
                    ht.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(v_Info, "kluong");
                    ht.Rows[0][7] = v_Info.Rows.Count;
                    ht.Rows[0][8] = "*" + b_so_bke + "*";
                } catch (Exception) { }
            }
            
            
            v_rs.Tables.Add(ht);
                      
            string b_ten_ = "bd3_dtac";
            try {
               
                DataTable dt_kieu = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_ten_ = dt_kieu.Rows[0]["ten_bc"].ToString();
            } catch { }
            // dr_mau can change both the procedure and the template here, e.g. branch 210 with
            // index 1 uses CPN_DTAC_BK_CT_211 and, if the lookup fails, template bd3_dtac_1.
            if (dr_mau.Visible) {
                try {
                    string mau_bc = dr_mau.SelectedIndex.ToString();
                    if (mau_bc!="0") { b_ten_ = b_ten_ + "_" + mau_bc; }
                } catch { }
            }
            string b_duongdan = "";
            if (b_kieu_in == "E") {
                try {
                    float b_cot = 0, b_dong = 0;
                    try { b_cot = float.Parse(v_kqua.ten_db); b_dong = float.Parse(v_kqua.ten_dbo); } catch { }
                    c_excelmau.InputExcel(v_rs, b_ten_ + ".xml", "output/", ref b_duongdan, v_kqua.ten_sv, b_cot, b_dong);

                } catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else if (b_kieu_in == "I") {
                try {
                    float b_cot = 0, b_dong = 0;
                    try { b_cot = float.Parse(v_kqua.ten_db); b_dong = float.Parse(v_kqua.ten_dbo); } catch { }
                    c_excelmau.PrintExcel(v_rs, b_ten_ + ".xml", "output/", ref b_duongdan, v_kqua.ten_sv, b_cot, b_dong);

                } catch (Exception ex) { MessageBox.Show(ex.Message); }
            } else {
                // As in the other variants, the viewer takes the same DataSet with BK and CH, and
                // the template name ends in .rpt instead of .xml.
                QuameFen.BC_KT frm = new QuameFen.BC_KT(v_rs, b_ten_ + ".rpt");
                frm.Show();
            }
        }
    }
}
