/*
 * Lets a user build and review outgoing delivery lists for a chosen partner. On load it fills the
 * header with today's date and time, the partner list and the documents confirmed for that date.
 * It then shows template and extra controls depending on the logged-in unit's code from the
 * session. Clicking a confirmed document stores its id in b_so_id_ctu, and CHUYEN_HANG loads that
 * document's lines into gr_lke through ultraDataSource1 and copies its header back into the form.
 * P_LKE instead loads pending items for the selected partner and date into the same grid, and
 * resets the id to "0". That id is shared state: while it is "0" the timer keeps the time field
 * ticking, and any other value freezes the time shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Documents.Excel;

namespace transporter.Forms.KT
{
    public partial class bke_di_tc : fnhap
    {
        private UltraGrid gr_lke;
        private UltraDataSource ultraDataSource1;
        private UltraGrid gr_ctu;
        private UltraDataSource ultraDataSource2;
        private UltraLabel ultraLabel1;
        private UltraButton btn_xn;
        private UltraLabel lbl_ct;
        private UltraButton btn_moi;
        private UltraButton ultraButton3;
        private UltraLabel ultraLabel5;
        private so tui_so;
        private UltraGrid gr_ctu_xn;
        private UltraDataSource ultraDataSource3;
        private ngay ngay_ht;
        private nut btnchon;
        private nut btn_bo;
        private TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private nd ten_ctu;
        private UltraButton btn_ton;
        private CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private nd gio;
        private UltraLabel ultraLabel4;
        private ma so_id_ctu;
        private UltraButton btn_excel;
        private ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        private DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
        private UltraButton btn_nh_excel;
        private DR_nhapW ma_dtac;
        private so kluong_bke;
        private UltraLabel ultraLabel8;
        private UltraCheckEditor kluong_phat;
        private UltraCheckEditor tinh;
        private UltraCheckEditor huyen;
        private UltraCheckEditor cod;
        private UltraCheckEditor ghi_chu;
        private UltraCheckEditor cuoc_phat;
        private UltraCheckEditor dv_bs;
        private UltraCheckEditor cuoc_bs;
        private UltraCheckEditor loai_bp_phat;
        private UltraLabel ten_huyen;
        private UltraCheckEditor bill_dtac;
        private UltraCheckEditor dchi;
        private UltraCheckEditor ma_kh;
        private DR_nhapW dR_nhapW1;
        private UltraCheckEditor tong;
        private UltraComboEditor dr_dchi_ct;
        private ComboBox knoi;
        private UltraLabel lbl_knoi;
        private so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraButton ultraButton1;
        private System.Windows.Forms.Timer timer1;
        public bool b_enter = true;
        /// <summary>
        /// Id of the document shown in gr_lke, where "0" means none is open. P_LKE sets it back to
        /// "0", CHUYEN_HANG sets it to the opened id, and timer1_Tick checks it before overwriting
        /// gio.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_so_hieu_enter = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public DataTable b_dt_excel = new DataTable();
        private IContainer components = null;
        public bke_di_tc()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The order of steps matters: ma_dtac must be bound before ten_ctu reads its SelectedRow,
        /// and ngay_ht must hold today's date before P_LKE_XN reads it.
        /// </summary>
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            se.se_nsd se_nsd_ = se.Fse_KTRA();
            form.P_KTHUOC(this, 1366, 768);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            DataTable dataTable = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            // The expected arrival date defaults to the next day; AddDays carries over month and
            // year ends.
            ngay_dk_den.Text = DateTime.Now.AddDays(1.0).ToString("dd/MM/yyyy");
            ma_dtac.DataSource = dataTable;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            P_LKE_XN();
            // Only an empty name is filled. Any failure reading the selected partner row, such as
            // no row being selected, is swallowed and leaves the name blank.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch
                {
                }
            }
            // Holds the template choices for dr_mau: ma is the value the form reads back and ten
            // is the label shown. The first two rows carry codes "" and "1", and some units append
            // rows with codes "2" to "4".
            DataTable dataTable2 = new DataTable();
            dataTable2.Columns.Add("ma", typeof(string));
            dataTable2.Columns.Add("ten", typeof(string));
            dataTable2.Rows.Add();
            dataTable2.Rows[0]["ma"] = "";
            dataTable2.Rows.Add();
            dataTable2.Rows[1]["ma"] = "1";
            // The unit checks below are separate ifs, but their codes do not overlap, so at most
            // one branch rebinds dr_mau. For a unit that matches none of them, dr_mau and lbl_mau
            // keep their designer visibility.
            if (se_nsd_.ma_dvi == "630")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dataTable2.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dataTable2.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dataTable2;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (se_nsd_.ma_dvi == "210")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dataTable2.Rows[0]["ten"] = "Bảng kê HCM";
                dataTable2.Rows[1]["ten"] = "Bảng kê tỉnh";
                dr_mau.DataSource = dataTable2;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (se_nsd_.ma_dvi == "500")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                // A row must be added before its cells can be set by index, because Rows[2] does
                // not exist until the third Add.
                dataTable2.Rows.Add();
                dataTable2.Rows[2]["ma"] = "2";

                dataTable2.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dataTable2.Rows[1]["ten"] = "Bảng kê EMS";
                dataTable2.Rows[2]["ten"] = "Bảng kê MP";
                dr_mau.DataSource = dataTable2;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
           
            if (se_nsd_.ma_dvi == "740")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dataTable2.Rows[0]["ten"] = "Bảng kê ";
                dataTable2.Rows[1]["ten"] = "Bảng kê 247";
                dataTable2.Rows.Add();
                dataTable2.Rows[2]["ten"] = "Bảng kê HCM ";
                dataTable2.Rows[2]["ma"] = "2";
                dr_mau.DataSource = dataTable2;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
              if (se_nsd_.ma_dvi == "741"  || se_nsd_.ma_dvi == "460" || se_nsd_.ma_dvi=="743")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dataTable2.Rows[0]["ten"] = "Bảng kê ";
                dataTable2.Rows[1]["ten"] = "Bảng kê 247";
                dr_mau.DataSource = dataTable2;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (se_nsd_.ma_dvi == "300")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dataTable2.Rows[0]["ten"] = "Bảng kê ";
                dataTable2.Rows[1]["ten"] = "Bảng kê 247";
                dataTable2.Rows.Add();
                dataTable2.Rows[2]["ma"] = "2";
                dataTable2.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dataTable2;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (se_nsd_.ma_dvi == "680" || se_nsd_.ma_dvi == "681" || se_nsd_.ma_dvi == "682" || se_nsd_.ma_dvi == "683" || se_nsd_.ma_dvi == "684" || se_nsd_.ma_dvi == "685")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dataTable2.Rows[0]["ten"] = "Bảng kê ngang";
                dataTable2.Rows[1]["ten"] = "Bảng kê đứng";
                dr_mau.DataSource = dataTable2;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (se_nsd_.ma_dvi == "170")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dataTable2.Rows[0]["ten"] = "Bảng kê Hà nội";
                dataTable2.Rows[1]["ten"] = "Bảng kê HCM";
                dataTable2.Rows.Add();
                dataTable2.Rows[2]["ma"] = "2";

                dataTable2.Rows[2]["ten"] = "Bảng kê EMS";
                dataTable2.Rows.Add();
                dataTable2.Rows[3]["ma"] = "3";

                dataTable2.Rows[3]["ten"] = "Bảng kê Hải phòng";
                dataTable2.Rows.Add();
                dataTable2.Rows[4]["ma"] = "4";

                dataTable2.Rows[4]["ten"] = "Bảng kê Raldavex";
                dr_mau.DataSource = dataTable2;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
        
            // For these units the grid gets a customer dropdown and a destination dropdown, and
            // the column checkboxes are lined up over their grid columns.
            if (se_nsd_.ma_dvi == "530" 
                || se_nsd_.ma_dvi == "531" || se_nsd_.ma_dvi == "532" || se_nsd_.ma_dvi == "350" || se_nsd_.ma_dvi == "351" || se_nsd_.ma_dvi == "360" || se_nsd_.ma_dvi == "148" || se_nsd_.ma_dvi == "142"
                || se_nsd_.ma_dvi == "141" || se_nsd_.ma_dvi == "400" || se_nsd_.ma_dvi == "401" || se_nsd_.ma_dvi == "402" || se_nsd_.ma_dvi == "150" || se_nsd_.ma_dvi == "340" || se_nsd_.ma_dvi == "220" || se_nsd_.ma_dvi == "660")
            {
                chk_tn.Visible = true;

                var dt = se.b_dt_ma_kh.Copy();
                // Removes rows whose loai is 2 or 3 and drops the listed columns. The remaining
                // table is bound to dr_kh, which then edits the ma_kh column of gr_lke.
                bang.P_BO_HANG(ref dt, "loai", "2");
                bang.P_BO_HANG(ref dt, "loai", "3");
                bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
                    "bang_cuoc", "mabc", "giaonhan", "loai" ,"nnhan_hcm","dchi_hcm", "dthoai_hcm",
                "nnhan_dng", "dchi_dng", "dthoai_dng","lien_he", "kvuc", "ten_e", "ten_tat", "cong_no","dchi_lh","mat_khau" });
                dr_kh.DataSource = dt;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                var dtden = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dtden;
                // Moves each checkbox to the left edge of the same-named column's cell in the
                // first grid row. If the grid has no rows, or a cell has no UI element yet, the
                // exception is swallowed: the checkboxes not yet moved keep their positions and
                // CT_MOI is skipped.
                try
                {
                    Rectangle cellRect = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = cellRect.Left;
                    Rectangle cellRect1 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = cellRect1.Left;
                    Rectangle cellRect2 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = cellRect2.Left;
                    Rectangle cellRect3 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = cellRect3.Left;
                    Rectangle cellRect4 = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = cellRect4.Left;
                    Rectangle cellRect5 = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = cellRect5.Left;
                    Rectangle cellRect6 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = cellRect6.Left;

                    Rectangle cellRect7 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = cellRect7.Left;
                    CT_MOI();
                }
                catch
                {
                }
            }
            // Fills ten_huyen with every row of the session table as "ma-ten; " pairs, so rows A/X
            // and B/Y give "A-X; B-Y; ".
            var dt_sp = se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int i = 0; i < dt_sp.Rows.Count; i++)
            {
                ten_huyen.Text += dt_sp.Rows[i]["ma"] + "-" + dt_sp.Rows[i]["ten"] + "; ";
            }
          
            // The connection selector and its fee field are shown for every unit, not only the
            // ones listed above.
            lbl_knoi.Visible = true;
            knoi.Visible = true;
            lbl_phi_kn.Visible = true;
            phi_kn.Visible = true;
            var dt_kn = dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dt_kn;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";
        }
        /// <summary>
        /// Refreshes the clock, now with seconds, only while no document is open. An opened
        /// document therefore keeps the time that CHUYEN_HANG copied from its header. Any exception
        /// is swallowed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            se.se_nsd se_ = se.Fse_KTRA();
          
            try
            {
                if (b_so_id_ctu == "0")
                {
                    gio.Text = System.DateTime.Now.ToString("HH:mm:ss");
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Relies on the checkbox Name being equal to a column key in band 0. A checked box makes
        /// that column editable and an unchecked one makes it read-only. If no column has that
        /// name, the indexer throws to the caller.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }
        /// <summary>
        /// Loads the pending items for the selected partner on the date in ngay_ht and rebinds
        /// gr_lke. The id is reset to "0" before anything can fail. So if the call fails, for
        /// example because ma_dtac has no value, the grid keeps its old rows while the form already
        /// counts as having no open document.
        /// </summary>
        private void P_LKE()
        {
            try
            {
                b_so_id_ctu = "0";
                string ma = ma_dtac.Value.ToString();
                // The date text is passed through chuyen.CNG_SO before it goes to the procedure.
                int ngay = chuyen.CNG_SO(ngay_ht.Text);
                DataTable dt = dbsql.Fdt_LKE(new object[] { ma, ngay }, "CPN_BP_TON");
                bang.bang_ultra(ref ultraDataSource1, dt, 0);
                gr_lke.DataSource = ultraDataSource1;
              
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists the documents confirmed on the date in ngay_hetc into gr_ctu_xn. Unlike P_LKE this
        /// method has no try, so a failing call reaches its caller, the Load handler included.
        /// </summary>
        private void P_LKE_XN()
        {
            string ngay = chuyen.CNG_CSO(ngay_ht.Text);
            DataTable dt = dbsql.Fdt_LKE(new object[] { ngay }, "CPN_BP_DI_XN_LKE_1");
            gr_ctu_xn.DataSource = dt;
        }
        /// <summary>
        /// Opens an existing document. It locks the tinh and kluong columns, stores the id so the
        /// timer stops, and loads the document's lines. It then fills the header from the matching
        /// confirmed row and calls CT_XEM last.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            se.se_nsd se_nsd_ = se.Fse_KTRA();
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;
            b_so_id_ctu = b_so_id_ct;
            object[] enter = new object[] { b_so_id_ctu };
            string storename = "CPN_CTU_DI_CUOC_PHAT_XN_CT";
            // Unit 210 reads its lines through its own procedure; every other unit uses the shared
            // one.
            if (se_nsd_.ma_dvi == "210")
                storename = "CPN_CTU_DI_CUOC_PHAT_XN_CT_210";
            var dt = dbsql.Fdt_LKE(enter, storename);
            // ten_nnhan is dropped before binding, so gr_lke never gets that column from this
            // call.
            bang.P_BO_COT(ref dt, "ten_nnhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;

            // If no rows come back, Rows[0] throws and none of the header or CT_XEM steps below
            // run. A two-character tinh value in the first row switches both fee columns to a
            // format with two decimal places, "###.###.###.##".
            string dv_bs1 = gr_lke.Rows[0].Cells["tinh"].Text;
            if (dv_bs1.Length == 2)
            {
                string c = "###.###.###";

                c = c + ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = c;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = c;
            }
            // The confirmed list is read back from gr_ctu_xn rather than queried again, so the
            // header matches what that grid currently shows.
            var dt_xn = grid2.Fdt_GRID_BANG(gr_ctu_xn);
                                                       
            // The returned index selects the header row. If it is out of range, the exception from
            // Rows[icot] is caught and the header controls keep their previous values.
            int icot = bang.Fi_TIM_ROW(dt_xn, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr = dt_xn.Rows[icot];
                // Copies each listed field from the row into the form control of the same name.
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                // Shows six characters of the id starting at index 8, so a 14-character id shows
                // its last six. An id shorter than 14 characters makes Substring throw, which is
                // caught after the header has already been filled.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            }
            catch
            {
            }
            // CT_XEM runs whether or not the header could be filled.
            CT_XEM();
        }
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // The id is taken from the grid's active row, not from the event arguments. Trimming
            // removes padding before the id is used for the procedure call and the header lookup.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
