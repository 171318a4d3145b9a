/*
 * Handles a scanned waybill number on a dispatch form and exports the current partner's dispatch
 * list. BILL_CT first checks whether the bill is already a grid row. If not, it looks up the
 * bill's document in the database and branches. Unless the lactuyen box is checked, it loads the
 * bill's charge details for the chosen partner, or warns with the earlier dispatch. With the box
 * checked, it reloads the document the bill belongs to. With no document at all, it builds a
 * one-row table from the imported spreadsheet held in b_dt_excel. Each successful path then
 * activates the first editable cell of the bill's row and sets b_bstt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using static Cthuvien.dbsql;
using Cthuvien;
using static Cthuvien.chuyen;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using System.Management;
using System.Data.Sql;
using Newtonsoft.Json;
using Infragistics.Excel;
using System.Web;
namespace transporter.Forms.KT
{
    public partial class dieu_phoi : Cthuvien.fnhap
    {
        /// <summary>
        /// Only the so_hieu and ngay_ht text boxes, the ma_dtac partner picker and the chk_lactuyen
        /// box drive this method. It writes its result into gr_lke through ultraDataSource1 and
        /// into the b_bstt field.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd ttin = se.Fse_KTRA();
            // The number is upper-cased so that lowercase scanner input matches the grid rows and
            // the query parameter.
            string so_hieu = this.so_hieu.Text.ToUpper();
            int ngay = CNG_SO(this.ngay_ht.Text);
            // A bill already listed is only marked and focused: no query runs and the grid is not
            // rebound.
            int i_tim = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
            if (i_tim >= 0)
            {
                gr_lke.Rows[i_tim].Cells["xac_nhan"].Value = "X";
                gr_lke.Rows[i_tim].Cells["so_hieu"].Activate();
                return;
            }
            DataTable dt = new DataTable();
            object[] _params = new object[] { so_hieu
                                                                    };
            // Every path below uses r_sel. An empty result means no document holds this bill,
            // which leads either to the spreadsheet row or to the "does not exist" message.
            DataTable r_sel = Fdt_LKE(_params, "CPN_SO_HIEU_CTU");
            try
            {
                // This reads the active row, so it throws when the grid has none. The empty catch
                // then skips the format change and lets the scan go on.
                string trangthai = gr_lke.ActiveRow.Cells["tinh"].Text;
                // The new display format goes on cuoc_phat and cuoc_bs only when the active row's
                // tinh text is exactly two characters long.
                if (trangthai.Length == 2)
                {
                    string includeComma = "###.###.###";
                    includeComma += ".##";

                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = includeComma;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = includeComma;
                }
            }
            catch
            {

            }
                if (r_sel.Rows.Count > 0)
            {
                string lh_so_id = r_sel.Rows[0]["so_id"].ToString();
                // One parameter array serves all three queries below: the document so_id, the
                // chosen partner, the converted date, then 0 and three empty strings.
                object[] _bill_ctu = new object[] { lh_so_id, this.ma_dtac.Value, CNG_CSO(ngay_ht.Text) , 0,"","",""};
                // The unchecked path loads this bill's charges for the selected partner. The
                // checked path instead reloads the whole document found for the bill.
                if (this.chk_lactuyen.Checked == false)
                {
                    try
                    {
                        // Only SQL errors are caught here. They show the message and end the scan
                        // before the grid is touched.
                        dt = Fdt_LKE(_bill_ctu, "CPN_BILL_DI_CUOC_CT_DP");
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {

                        MessageBox.Show("Loi: Bill " + ex.Message);
                        return;
                    }

                    if (dt.Rows.Count > 0)
                    {
                        string huyen = dt.Rows[0]["huyen"].ToString().Trim();
                        // When charge rows come back, the grid is rebound to them, so earlier row
                        // positions are stale and the bill's row is searched again further down.
                        bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                    else
                    {
                        // No charge rows means the bill cannot be dispatched to this partner.
                        // b_loi_excel is set to "1" before the earlier dispatch is looked up.
                        b_loi_excel = "1";
                        try
                        {
                            dt = Fdt_LKE(_bill_ctu, "CPN_BILL_DI_TIM_DPHOI");
                            // Document name, date and partner come from the first row of the
                            // lookup and feed the warning message.
                            string ctu = dt.Rows[0]["ten_ctu"].ToString();
                            string ngay_d = CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
                            try
                            {
                                // The group code picks the delivery type: nhom 1 gives loai_tp
                                // "0", 2 gives "1", 3 gives "2", and any other value gives 3.
                                string loaibp_p = dt.Rows[0]["nhom"].ToString();
                                if (loaibp_p == "1")
                                {
                                    loai_tp.Value = "0";
                                }
                                else if (loaibp_p == "2")
                                {
                                    loai_tp.Value = "1";
                                }
                                else if (loaibp_p == "3")
                                {
                                    loai_tp.Value = "2";
                                }
                                else
                                {
                                    loai_tp.Value = 3;
                                }
                                // The lists are refreshed after loai_tp changes. Failures here are
                                // swallowed, so the warning below still shows.
                                P_TUYEN_PHAT();
                                P_LKE_XN();

                            }
                            catch
                            {
                            }
                            string hang = dt.Rows[0]["ma_dtac"].ToString();
                            MessageBox.Show("Loi: Bill " + so_hieu + " đã điều phối: Ctừ-" + ctu + " Ngày-" + ngay_d + " đi-" + hang);
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {

                            MessageBox.Show("Loi: Bill " + ex.Message);
                        }
                        // Both the warning and the SQL error path end here, so no cell is
                        // activated for a rejected bill.
                        return;
                    }

                }
                else
                {
                    // With the box checked, the lookup returns the document that holds the bill.
                    // Its id and date replace the form's values before the list is reloaded.
                    dt = Fdt_LKE(_bill_ctu, "CPN_BILL_DI_TIM_DPHOI_1");
                    if (dt.Rows.Count > 0)
                    {
                        this.b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                        string ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                        // The date box is set before P_LKE_XN and CHUYEN_HANG run, since they use
                        // the reloaded document.
                        this.ngay_ht.Text = CSO_CNG (ngay_ht);
                        P_LKE_XN();
                        CHUYEN_HANG(b_so_id_ctu);
                        // The row index is looked up again after the reload, and a missing row
                        // simply leaves no row activated.
                        int i_r = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", this.so_hieu.Text.ToUpper());
                        if (i_r >= 0)
                            gr_lke.Rows[i_r].Activate();
                    }
                }
                // Columns from index 5 onward are scanned, and the first editable one becomes the
                // entry cell. Example: if columns 5 and 6 are read-only and 7 is editable, column
                // 7's key is used and the loop breaks.
                for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {

                        string qqq = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                        int j = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", this.so_hieu.Text.ToUpper());
                        if (j > -1)
                        {
                            gr_lke.Rows[j].Cells[qqq].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        // b_bstt becomes "K" for unit 170 and "C" for every other unit. It is set
                        // only when an editable column exists.
                        if (ttin.ma_dvi == "170")
                        {
                            b_bstt = "K";
                        }
                        else
                            b_bstt = "C";
                        break;
                    }
                }
            }
            else
            {
                // Only the company type "7400" may dispatch a bill that has no document. It builds
                // the row from the imported spreadsheet; every other type is told the bill does
                // not exist.
                if (this.b_kieu_cty == "7400")
                {
                    // A partner must be chosen first, because the built row is dispatched to it.
                    if (this.ma_dtac.Value==null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        return;

                    }  
                    // This list sets the full schema of the one-row table. Columns never filled
                    // below, such as stt, ma_nt, cuoc_phat, vat and tong, stay DBNull.
                    bang.P_THEM_COL(ref dt, new string[] { "stt"
                                                    ,"ma_dvi"

                                                    ,"so_id"
                                                    ,"ngay_ht"
                                                    ,"so_hieu"
                                                    ,"loai_bp"
                                                    ,"ma_kh"
                                                    ,"ten_kh"
                                                    ,"kluong"
                                                    ,"tinh"
                                                    ,"huyen"
                                                    , "vung_sau"

                                                    , "cod"
                                                    , "kluong_phat"
                                                    , "xac_nhan"
                                                    , "loai_bp_phat"
                                                    , "dv_bs"
                                                    , "ma_nt"
                                                    , "cuoc_phat"
                                                    , "cuoc_bs"
                                                    , "ppnl"
                                                    , "vat"
                                                    , "tong"
                                                    , "bill_dtac"
                                                    , "dchi"
                                                    , "ghi_chu"
                                                    });


                    // The table holds exactly one row, so every write below targets Rows[0].
                    dt.Rows.Add();
                    // R_ex is the spreadsheet row for this bill. Each copy below has its own
                    // catch, so a failed read leaves only that column empty.
                    int R_ex = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu);
                    dt.Rows[0]["ma_dvi"] = ttin.ma_dvi;
                    // The lookup found no document, so so_id carries "0" instead of an id from the
                    // database.
                    dt.Rows[0]["so_id"] = "0";
                    dt.Rows[0]["ngay_ht"] = this.ngay_ht.Text;
                    dt.Rows[0]["so_hieu"] = so_hieu;
                    try
                    {
                        dt.Rows[0]["kluong"] = b_dt_excel.Rows[R_ex]["kluong"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[R_ex]["kluong_qd"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["huyen"] = b_dt_excel.Rows[R_ex]["huyen"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["cod"] = b_dt_excel.Rows[R_ex]["cod"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        // The spreadsheet's loai_bp fills both loai_bp_phat and loai_bp.
                        dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[R_ex]["loai_bp"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[R_ex]["loai_bp"];
                    }
                    catch
                    {

                    }                   
                    try
                    {
                        // When the spreadsheet gives no ma_kh, units 640, 641 and 642 take it from
                        // another query. That happens only for nine-character bills starting with
                        // "TC". Example: "TC1234567" passes "1234567" together with the date and
                        // "TC" twice, and the first row's MA_BP is used. The outer catch swallows
                        // any failure of that query.
                        try
                        {
                            dt.Rows[0]["ma_kh"] =  b_dt_excel.Rows[R_ex]["ma_kh"];
                        }
                        catch
                        {
                            if(ttin.ma_dvi == "640" || ttin.ma_dvi == "641" || ttin.ma_dvi == "642")
                            {
                                if(so_hieu.Substring(0, 2) == "TC" && so_hieu.Length == 9)
                                {
                                    DataTable dt_bp = new DataTable();
                                    object[] _par_tree = new object[] {
                                     ngay
                                    , "TC"
                                    , "TC"
                                    , so_hieu.Substring(2,7)
                                };
                                    dt_bp = Fdt_LKE(_par_tree, "PHD_HOI_BPHAN");
                                    dt.Rows[0]["ma_kh"] = dt_bp.Rows[0]["MA_BP"].ToString();
                                }

                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                    try
                    {
                        dt.Rows[0]["tinh"] = b_dt_excel.Rows[R_ex]["tinh"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        // The spreadsheet's dv column fills both dv_bs and vung_sau.
                        dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[R_ex]["dv"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[R_ex]["dv"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[R_ex]["bill_dtac"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["dchi"] = b_dt_excel.Rows[R_ex]["dchi"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[R_ex]["ghi_chu"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        // The built row is marked as confirmed, like a scanned bill found in the
                        // grid.
                        dt.Rows[0]["xac_nhan"] = "X";
                    }
                    catch
                    {

                    }
                    // For unit 640, tinh is taken from the grid's first row, overriding the
                    // spreadsheet value. This is read before the rebind below replaces the grid's
                    // rows.
                    if (ttin.ma_dvi=="640")
                    {
                        try
                        {
                            dt.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                        }
                        catch
                        {

                        }
                    }

                    // Accepting changes leaves the new row in the Unchanged state before the grid
                    // is bound to it.
                    dt.AcceptChanges();
                    bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                    gr_lke.DataSource = ultraDataSource1;

                    // The row is found after the rebind. Unlike the document path, i_dong is used
                    // below without a bounds check.
                    int i_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                    for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                        {

                            var j = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                            gr_lke.Rows[i_dong].Cells[j].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            if (ttin.ma_dvi == "170")
                            {
                                b_bstt = "K";
                            }
                            else
                                b_bstt = "C";
                            break;
                        }
                    }
                    
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    this.so_hieu.Focus();
                    return;
                }
            }
          
        }


        /// <summary>
        /// While b_so_hieu_enter is "1", leaving the box pulls focus back once. The flag is then
        /// reset so the next leave goes through.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if(this.b_so_hieu_enter =="1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        /// <summary>
        /// The button only reruns P_LKE.
        /// </summary>
        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// An empty document name is filled with the selected partner's name in upper case. With no
        /// partner selected the lookup throws, and the catch leaves the box empty.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if(this.ten_ctu.Text.Trim()=="")
            {
                
                try
                {
                    this.ten_ctu.Text = this.ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                    
                }
                catch
                {

                }
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Excel export goes through P_IN with kind "E".
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            P_IN("E");
        }
        private void P_IN(string b_kieu)
        {
            se.se_nsd ttin = se.Fse_KTRA();
            // The export is keyed by the kind, a fixed 1 and the text of so_id_ctu, so it covers
            // the document currently shown.
            this.bd3_doitac_ma_bke(b_kieu,1,this.so_id_ctu.Text);
        }
    }
}
