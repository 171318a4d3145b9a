/*
 * Sets up the dispatch form and its pickers, and loads the grid of waiting consignments. On load
 * it stamps today's date and time, binds the partner picker and print-template list, and, for
 * certain session units, binds the customer and destination editors and lines up the column check
 * boxes over the grid. It then builds the province, status, channel and driver pickers; province
 * and status become multi-select dropdowns through an unbound Boolean "Selected" column.
 * b_kieu_cty is shared state decided during load. P_LKE later reads the partner and date that load
 * sets up, and chon_cot unlocks grid columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.OleDb;
using Infragistics.Win.UltraWinDataSource;
using System.Data.OracleClient;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Text;
using System.Drawing.Printing;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;


namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : Cthuvien.fnhap
    {
        private UltraGridBand gridBand;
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
        private Cthuvien.so tui_so;
        private UltraGrid gr_ctu_xn;
        private UltraDataSource ultraDataSource3;
        private Cthuvien.ngay ngay_ht;
        private TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private Cthuvien.nd ten_ctu;
        private UltraButton btn_ton;
        private CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private Cthuvien.nd gio;
        private UltraLabel ultraLabel4;
        private Cthuvien.ma so_id_ctu;
        private UltraButton btn_excel;
        private Cthuvien.ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        private Cthuvien.DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
        private UltraButton btn_nh_excel;
        private Cthuvien.DR_nhapW ma_dtac;
        private Cthuvien.so kluong_bke;
        private UltraLabel ultraLabel8;
        /// <summary>
        /// These check editors share their Name with gr_lke column keys (kluong_phat is the
        /// exception, placed over "kluong"); chon_cot looks the column up by the editor's Name, so
        /// renaming an editor breaks that lookup.
        /// </summary>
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
        private Cthuvien.DR_nhapW dR_nhapW1;
        private UltraCheckEditor tong;
        private UltraComboEditor dr_dchi_ct;
        private ComboBox knoi;
        private UltraLabel lbl_knoi;
        private Cthuvien.so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraButton ultraButton1;
        private UltraComboEditor ultraComboEditor1;
        private Cthuvien.DR_nhapE loai_tp;
        private UltraLabel ultraLabel9;
        private UltraDataSource ultraDataSource5;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel12;
        private Cthuvien.DR_nhapE loai_bp;
        private Cthuvien.nut btn_luu;
        private Panel panel1;
        private UltraLabel ultraLabel14;
        private TextBox txtma_bke;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel13;
        private Cthuvien.nd txtbienxe;
        private Cthuvien.DR_nhapW ddl_huyen;
        private UltraLabel lblbuu_cuc;
        private Cthuvien.DR_nhapW ddl_xa;
        private UltraLabel ultraLabel15;
        private Cthuvien.DR_nhapE mau_in;
        private Button btn_in_nhieu;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private Cthuvien.nut btn_bo;
        private Cthuvien.nut btnchon;
        private Cthuvien.DR_nhapW ddltrang_thai;
        private UltraCheckEditor chkall;
        private UltraLabel lbltong;
        private Cthuvien.DR_nhapW tinh_phat;
        private CheckBox chkhoan;
        private TextBox mabke_tim;
        private UltraLabel ultraLabel17;
        private Cthuvien.DR_nhapE dr_kenh;
        private UltraLabel ultraLabel18;
        private Cthuvien.DR_nhapW ddket_noi;
        #region
        public bool b_enter = true;
        /// <summary>
        /// Empty until load. It becomes "740" when the kieu_740 setting returns "C" or the session
        /// unit is in load's second unit list, and nothing shown here resets it.
        /// </summary>
        public string b_kieu_cty = "";
        /// <summary>
        /// Held as a string; P_LKE sets it back to "0" at the start of every reload.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_so_hieu_enter = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public string b_ma_kh_spx = "";
        public int b_act_dong = -1;
        public DataTable b_dt_excel = new DataTable();
        /// <summary>
        /// Filled in load by a second call to the same BP_MA_BCUOC_DT query that feeds ma_dtac.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();
        #endregion
        private System.ComponentModel.IContainer components = null;
        public dieu_phoi_239()
        {
            InitializeComponent();
        }
        private void dieu_phoi_239_Load(object sender, EventArgs e)
        {
            // The session's ma_dvi drives the unit-specific branches further down.
            Cthuvien.se.se_nsd _se = Cthuvien.se.Fse_KTRA();
            Cthuvien.form.P_KTHUOC(this, 1366, 768);
            // ngay_ht keeps the dd/MM/yyyy text that P_LKE turns into a number with CNG_SO, so
            // both sides must agree on this format.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            DataTable dt_tm = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");

            // Defaults the expected-arrival date to a far-future value, so it does not restrict
            // anything until the user changes it.
            ngay_dk_den.Text = "01/01/3000";
            // Set this early because the unit check below reads b_kieu_cty before the second unit
            // list can set it.
            if (Cthuvien.lenh.FQL_KTRA("kieu_740") == "C")
            {
                b_kieu_cty = "740";
            }
            // The partner list shows "ten" and returns "ma". The width settings assume the query
            // returns at least two columns; with fewer, indexing Columns[1] throws.
            ma_dtac.DataSource = dt_tm;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            ma_dtac.DisplayLayout.Bands[0].Columns[0].Width = 300;
            ma_dtac.DisplayLayout.Bands[0].Columns[1].Width = 500;
            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();
            // If nothing is selected, SelectedRow is null. The empty catch then leaves ten_ctu
            // blank instead of stopping the load.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch
                {}
            }
            // Print-template choices, coded "1" to "3". SelectedIndex 0 preselects code "1".
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows[0]["ma"] = "1";
            dt.Rows[0]["ten"] = "Phiếu xuất kho";
            dt.Rows.Add();
            dt.Rows[1]["ma"] = "2";
            dt.Rows[1]["ten"] = "Bảng kê tổng hợp lái xe";
            dt.Rows.Add();
            dt.Rows[2]["ma"] = "3";
            dt.Rows[2]["ten"] = "Chi tiết bill";
            dr_mau.Visible = true;
            lbl_mau.Visible = true;
            dr_mau.DataSource = dt;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            dr_mau.SelectedIndex = 0;

            // Entered only for the listed session units, or when b_kieu_cty is already "740". At
            // this point that can only come from the kieu_740 setting, because the second list
            // below runs later.
            if (_se.ma_dvi == "530" || _se.ma_dvi == "531" || _se.ma_dvi == "532" || _se.ma_dvi == "350" || _se.ma_dvi == "351" || _se.ma_dvi == "360" || _se.ma_dvi == "148" || _se.ma_dvi == "142" || _se.ma_dvi == "141" || _se.ma_dvi == "400" || _se.ma_dvi == "401" || _se.ma_dvi == "402" || _se.ma_dvi == "150" || _se.ma_dvi == "340" || _se.ma_dvi == "220" || _se.ma_dvi == "660" || _se.ma_dvi == "640" || _se.ma_dvi == "641" || _se.ma_dvi == "642" || _se.ma_dvi == "330" || _se.ma_dvi == "650" || _se.ma_dvi == "651" || b_kieu_cty == "740")
            {
                chk_tn.Visible = true;
                // Works on a Copy of the session customer table, so removing rows and columns here
                // leaves the shared session table untouched.
                DataTable dt_kh = Cthuvien.se.b_dt_ma_kh.Copy();
                // Drops customers whose loai is "2" or "3", then removes the columns the ma_kh
                // cell dropdown should not show.
                Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "2");
                Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "3");
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email", "bhoat_dong" });
                DataTable dt_kh_2 = dt_kh.Copy();
                DataTable dt_nuoc;
                // For units 850 and 851 the code column becomes "code--name". For example, ma
                // "K01" and ten "ABC" give "K01--ABC", so the cell stores the joined text.
                if (_se.ma_dvi == "850" || _se.ma_dvi == "851")
                {
                    for (int i = 0; i < dt_kh_2.Rows.Count; i++)
                    {
                        dt_kh_2.Rows[i]["ma"] = dt_kh_2.Rows[i]["ma"].ToString() + "--" + dt_kh_2.Rows[i]["ten"].ToString();
                    }
                }
                dr_kh.DataSource = dt_kh_2;
                // The ma_kh column of gr_lke now edits through dr_kh, so it only offers the
                // filtered customers.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;

                dt_nuoc = Cthuvien.dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dt_nuoc;
                // Moves each column check box to the left edge of the matching cell in the first
                // grid row. If the grid has no rows, or a cell has no UI element yet, this throws.
                // The catch then skips the remaining alignment and CT_MOI as well.
                try
                {
                    Rectangle _re = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = _re.Left;
                    Rectangle _re2 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = _re2.Left;
                    Rectangle _re3 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = _re3.Left;
                    Rectangle _re4 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = _re4.Left;
                    Rectangle _re7 = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = _re7.Left;
                    Rectangle _re8 = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = _re8.Left;
                    Rectangle _re9 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = _re9.Left;
                    Rectangle _re10 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = _re10.Left;
                    CT_MOI();
                }
                catch
                {
                }
            }
            // Builds one label from every session row as "ma-ten; ". Two rows (01,A) and (02,B)
            // give "01-A; 02-B; ", ending with a trailing separator.
            DataTable dt_huyen = Cthuvien.se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int i = 0; i < dt_huyen.Rows.Count; i++)
            {
                ten_huyen.Text += dt_huyen.Rows[i]["ma"].ToString() + "-" + dt_huyen.Rows[i]["ten"].ToString() + "; ";
            }
            // Second, wider unit list. It only promotes b_kieu_cty to "740" after the block above
            // has already been decided.
            if (_se.ma_dvi == "530" || _se.ma_dvi == "531" || _se.ma_dvi == "532" || _se.ma_dvi == "570" || _se.ma_dvi == "571" || _se.ma_dvi == "740" || _se.ma_dvi == "743" || _se.ma_dvi == "741" || _se.ma_dvi == "730" || _se.ma_dvi == "731" || _se.ma_dvi == "170" || _se.ma_dvi == "171" || _se.ma_dvi == "172" || _se.ma_dvi == "260" || _se.ma_dvi == "350" || _se.ma_dvi == "351" || _se.ma_dvi == "360" || _se.ma_dvi == "420" || _se.ma_dvi == "440" || _se.ma_dvi == "460" || _se.ma_dvi == "400" || _se.ma_dvi == "401" || _se.ma_dvi == "402" || _se.ma_dvi == "310" || _se.ma_dvi == "330" || _se.ma_dvi == "280" || _se.ma_dvi == "150" || _se.ma_dvi == "340" || _se.ma_dvi == "460" || _se.ma_dvi == "220" || _se.ma_dvi == "660" || _se.ma_dvi == "200" || _se.ma_dvi == "210" || _se.ma_dvi == "900" || _se.ma_dvi == "910" || _se.ma_dvi == "920" || _se.ma_dvi == "890" || _se.ma_dvi == "610" || _se.ma_dvi == "510" || _se.ma_dvi == "350" || _se.ma_dvi == "351" || _se.ma_dvi == "190" || _se.ma_dvi == "930" || _se.ma_dvi == "130" || _se.ma_dvi == "950" || _se.ma_dvi == "490" || _se.ma_dvi == "640" || _se.ma_dvi == "641" || _se.ma_dvi == "642" || _se.ma_dvi == "650" || _se.ma_dvi == "651" || _se.ma_dvi == "520" || _se.ma_dvi == "160" || _se.ma_dvi == "170" || _se.ma_dvi == "120" || _se.ma_dvi == "710" || _se.ma_dvi == "550" || _se.ma_dvi == "415" || b_kieu_cty == "740")
            {
                b_kieu_cty = "740";
            }
            // These pickers must be bound before the user filters. Each one replaces its
            // DataSource on every call.
            Get_TINH();
            Get_BP();
            get_trangthai();

            //Phiếu thu
            string[] arrParam_03 = new string[1] { "phieu_thu" };
            DataTable dt3 = new DataTable();
            dt3 = Cthuvien.dbsql.Fdt_LKE(arrParam_03, "CPN_LOAI_TIEU_DE");
            // The template picker is refilled only when the query returns more than one row. With
            // zero or one row, mau_in keeps its designer visibility and items.
            if (dt3.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    // Item keys are the row positions "0", "1", …, not codes from the query, so
                    // callers must map the selected key back by index.
                    mau_in.Items.Add(i.ToString(), dt3.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
            Get_kenh();
            Get_lai_xe();
        }
        /// <summary>
        /// Fixed channel list in which value and text are the same, except the first row, whose
        /// value is "0". AcceptChanges marks all rows as unchanged, so the bound table starts with
        /// no pending additions.
        /// </summary>
        private void Get_kenh()
        {
            DataTable kenh = new DataTable();
            kenh.Columns.Add("ma", typeof(string));
            kenh.Columns.Add("ten", typeof(string));

            // Tạo 1 DataRow mới cho dòng "Không"
            DataRow drw0 = kenh.NewRow();
            drw0[0] = "0";
            drw0[1] = "Không";
            kenh.Rows.Add(drw0);

            DataRow drw1 = kenh.NewRow();
            drw1[0] = "ST";
            drw1[1] = "ST";
            kenh.Rows.Add(drw1);

            DataRow drw2 = kenh.NewRow();
            drw2[0] = "NPP";
            drw2[1] = "NPP";
            kenh.Rows.Add(drw2);
            DataRow drw3 = kenh.NewRow();
            drw3[0] = "BHX";
            drw3[1] = "BHX";
            kenh.Rows.Add(drw3);
            DataRow drw4 = kenh.NewRow();
            drw4[0] = "BIGC";
            drw4[1] = "BIGC";
            kenh.Rows.Add(drw4);
            DataRow drw5 = kenh.NewRow();
            drw5[0] = "BRG";
            drw5[1] = "BRG";
            kenh.Rows.Add(drw5);
            DataRow drw6 = kenh.NewRow();
            drw6[0] = "COOP";
            drw6[1] = "COOP";
            kenh.Rows.Add(drw6);
            DataRow drw7 = kenh.NewRow();
            drw7[0] = "EMART";
            drw7[1] = "EMART";
            kenh.Rows.Add(drw7);
            DataRow drw8 = kenh.NewRow();
            drw8[0] = "LOTTE";
            drw8[1] = "LOTTE";
            kenh.Rows.Add(drw8);
            DataRow drw9 = kenh.NewRow();
            drw9[0] = "MM";
            drw9[1] = "MM";
            kenh.Rows.Add(drw9);
            DataRow drw10 = kenh.NewRow();
            drw10[0] = "SATRA";
            drw10[1] = "SATRA";
            kenh.Rows.Add(drw10);
            DataRow drw11 = kenh.NewRow();
            drw11[0] = "WCM";
            drw11[1] = "WCM";
            kenh.Rows.Add(drw11);
            DataRow drw12 = kenh.NewRow();
            // The value keeps its inner space exactly as written; any code compared against it
            // must match character for character.
            drw12[0] = "WCM- DC";
            drw12[1] = "WCM- DC";
            kenh.Rows.Add(drw12);
            kenh.AcceptChanges();
            dr_kenh.DataSource = kenh;
            dr_kenh.DisplayMember = "ten";
            dr_kenh.ValueMember = "ma";
        }
        /// <summary>
        /// Status filter with codes "0", "1", "3" and "4" (there is no "2"). It is shown as a
        /// checked multi-select list that displays and returns codes.
        /// </summary>
        private void get_trangthai()
        {
            DataTable getTrangThai = new DataTable();
            getTrangThai.Columns.Add("ma", typeof(string));
            getTrangThai.Columns.Add("ten", typeof(string));

            // Tạo 1 DataRow mới cho dòng " Chọn tất"
            DataRow drw0 = getTrangThai.NewRow();
            drw0[0] = "0";
            drw0[1] = "Chọn tất";
            getTrangThai.Rows.Add(drw0);

            DataRow drw01 = getTrangThai.NewRow();
            drw01[0] = "1";
            drw01[1] = "Lên đơn";
            getTrangThai.Rows.Add(drw01);

            DataRow drw1 = getTrangThai.NewRow();
            drw1[0] = "3";
            drw1[1] = "Gom thành công";
            getTrangThai.Rows.Add(drw1);

            DataRow drw2 = getTrangThai.NewRow();
            drw2[0] = "4";
            drw2[1] = "Tồn kho";
            getTrangThai.Rows.Add(drw2);
            getTrangThai.AcceptChanges();
            if (getTrangThai.Rows.Count > 0)
            {
                ddltrang_thai.DataSource = getTrangThai;
                ddltrang_thai.DisplayMember = "ma";
                ddltrang_thai.ValueMember = "ma";

                // Clearing unbound columns first stops repeated calls from stacking extra check
                // columns on the dropdown.
                ddltrang_thai.DisplayLayout.Bands[0].Columns.ClearUnbound();
                // The unbound Boolean column holds each row's check state and is placed first, so
                // the box sits at the left of every item.
                UltraGridColumn unboundColumn = ddltrang_thai.DisplayLayout.Bands[0].Columns.Add();
                // using try/catch to avoid crashing if a version of 
                // the assembly prior to 5.3 is used
                try
                {
                    unboundColumn.Key = "Selected";
                }
                catch
                {
                }

                unboundColumn.Header.Caption = String.Empty;
                unboundColumn.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                unboundColumn.DataType = typeof(Boolean);
                unboundColumn.Header.VisiblePosition = 0;

                // OK - now we're ready to add the CheckedListSettings for the dropdown.
                ddltrang_thai.CheckedListSettings.CheckStateMember = "Selected";
                // With CheckedItems, the editor's value comes from the checked rows, and the text
                // joins their display values with " / ". Checking "1" and "3" shows "1 / 3".
                ddltrang_thai.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
                ddltrang_thai.CheckedListSettings.ListSeparator = " / ";
                ddltrang_thai.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
                ddltrang_thai.DisplayMember = "ma";
                ddltrang_thai.ValueMember = "ma";
                // Starts with the "0" row chosen, which is the first entry of the list.
                ddltrang_thai.Value = "0";
                ddltrang_thai.Text = "0";
            }
        }
        /// <summary>
        /// Binds the driver list from VTAI_LAI_XE_XEM, showing "ten" and storing "ma".
        /// </summary>
        protected void Get_lai_xe()
        {
            DataTable dt3 = new DataTable();
            dt3 = Cthuvien.dbsql.Fdt_LKE("VTAI_LAI_XE_XEM");
            ddket_noi.DataSource = dt3;
            ddket_noi.DisplayMember = "ten";
            ddket_noi.ValueMember = "ma";
        }
        /// <summary>
        /// Looks up the grid column whose key equals the check editor's Name. Unchecked sets NoEdit
        /// and checked sets AllowEdit, so checking "cod" makes the cod cells of gr band 0 editable.
        /// An editor with no matching column makes the indexer throw.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
        }
        /// <summary>
        /// Reloads the waiting consignments for the chosen partner and date from CPN_BP_TON into
        /// ultraDataSource1, then rebinds gr_lke.
        /// </summary>
        private void P_LKE()
        {
            try
            {
                // This reset runs before anything can fail, so it persists even when the load
                // below throws.
                b_so_id_ctu = "0";
                // get bang kê gốc
                string _ma_kh = ma_dtac.Value.ToString();
                int _ngay = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
                // Parameters go in a fixed order, partner code first and day number second.
                DataTable dt = Cthuvien.dbsql.Fdt_LKE(new object[] { _ma_kh, _ngay }, "CPN_BP_TON");
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt, 0);
                gr_lke.DataSource = ultraDataSource1;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Province filter. The first row, with ma_tinh "0" and an empty ma, is followed by every
        /// row from PBP_MA_TINH_XEM with its ma_tinh, ten and ma copied as text.
        /// </summary>
        protected void Get_TINH()
        {
            DataTable dt_huyen = new DataTable();
            dt_huyen.Columns.Add("ma_tinh", typeof(string));
            dt_huyen.Columns.Add("ten", typeof(string));
            dt_huyen.Columns.Add("ma", typeof(string));
            // Tạo 1 DataRow mới cho dòng " Chọn tất"
            DataRow drw0 = dt_huyen.NewRow();
            drw0[0] = "0";
            drw0[1] = "Chọn tất";
            drw0[2] = "";
            dt_huyen.Rows.Add(drw0);

            System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
            // Binding and the check column are set up only when the query returns rows. Otherwise
            // tinh_phat keeps whatever source it had before.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    drw0 = dt_huyen.NewRow();
                    drw0[0] = dt.Rows[i]["ma_tinh"].ToString();
                    drw0[1] = dt.Rows[i]["ten"].ToString();
                    drw0[2] = dt.Rows[i]["ma"].ToString();
                    dt_huyen.Rows.Add(drw0);
                }
                tinh_phat.DataSource = dt_huyen;
                tinh_phat.DisplayMember = "ten";
                // The value is ma_tinh and the display is ten, so checked provinces show as names
                // joined by " / ". The ma column travels with each row but is not the editor
                // value.
                tinh_phat.ValueMember = "ma_tinh";

                // Clearing unbound columns first keeps a repeat call from adding a second
                // "Selected" column.
                tinh_phat.DisplayLayout.Bands[0].Columns.ClearUnbound();
                UltraGridColumn unboundColumn = tinh_phat.DisplayLayout.Bands[0].Columns.Add();
                // using try/catch to avoid crashing if a version of 
                // the assembly prior to 5.3 is used
                try
                {
                    unboundColumn.Key = "Selected";
                }
                catch
                {
                }

                unboundColumn.Header.Caption = String.Empty;
                unboundColumn.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                unboundColumn.DataType = typeof(Boolean);
                unboundColumn.Header.VisiblePosition = 0;

                // OK - now we're ready to add the CheckedListSettings for the dropdown.
                tinh_phat.CheckedListSettings.CheckStateMember = "Selected";
                tinh_phat.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
                tinh_phat.CheckedListSettings.ListSeparator = " / ";
                tinh_phat.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
                tinh_phat.DisplayMember = "ten";
                tinh_phat.ValueMember = "ma_tinh";
            }
        }
    }
}
