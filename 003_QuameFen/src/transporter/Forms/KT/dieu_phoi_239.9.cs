/*
 * Prepares a WinForms entry form built on fnhap: fills combos and checked drop-downs from
 * DataTables returned by dbsql calls or built in code, sets the default date, time and expected
 * date, and sets the company-type flag b_kieu_cty from the logged-in unit code. The Load handler
 * drives everything in a fixed order: partner combo, P_TUYEN_PHAT and P_LKE_XN, the print template
 * list, the customer dropdown and column-aligned check editors for listed units, then Get_TINH,
 * Get_BP, get_trangthai, the print title list, Get_kenh and Get_lai_xe. P_LKE reloads gr_lke for
 * the selected partner and date. chon_cot turns editing of one grid column on or off from a check
 * editor whose Name matches that column. State shared with the class's other methods lives in the
 * public b_ fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using ClosedXML.Excel;
using System.Drawing.Printing;
using System.Net.Http;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Newtonsoft.Json;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        private UltraGridBand gridBand;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton btn_xn;
        private Infragistics.Win.Misc.UltraLabel lbl_ct;
        private Infragistics.Win.Misc.UltraButton btn_moi;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Cthuvien.so tui_so;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu_xn;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private Cthuvien.ngay ngay_ht;
        private System.Windows.Forms.TextBox so_hieu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cthuvien.nd ten_ctu;
        private Infragistics.Win.Misc.UltraButton btn_ton;
        private System.Windows.Forms.CheckBox chk_lactuyen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Cthuvien.nd gio;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Cthuvien.ma so_id_ctu;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Cthuvien.ngay ngay_dk_den;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Cthuvien.DR_nhapE dr_mau;
        private Infragistics.Win.Misc.UltraLabel lbl_mau;
        private System.Windows.Forms.CheckBox chk_tn;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_den;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_kh;
        private Infragistics.Win.Misc.UltraButton btn_nh_excel;
        private Cthuvien.DR_nhapW ma_dtac;
        private Cthuvien.so kluong_bke;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dv_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp_phat;
        private Infragistics.Win.Misc.UltraLabel ten_huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private Cthuvien.DR_nhapW dR_nhapW1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tong;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private System.Windows.Forms.ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private Cthuvien.so phi_kn;
        private Infragistics.Win.Misc.UltraLabel lbl_phi_kn;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private Cthuvien.DR_nhapE loai_tp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Cthuvien.DR_nhapE loai_bp;
        private Cthuvien.nut btn_luu;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private System.Windows.Forms.TextBox txtma_bke;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Cthuvien.nd txtbienxe;
        private Cthuvien.DR_nhapW ddl_huyen;
        private Infragistics.Win.Misc.UltraLabel lblbuu_cuc;
        private Cthuvien.DR_nhapW ddl_xa;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Cthuvien.DR_nhapE mau_in;
        private System.Windows.Forms.Button btn_in_nhieu;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.nut btn_bo;
        private Cthuvien.nut btnchon;
        private Cthuvien.DR_nhapW ddltrang_thai;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkall;
        private Infragistics.Win.Misc.UltraLabel lbltong;
        private Cthuvien.DR_nhapW tinh_phat;
        private System.Windows.Forms.CheckBox chkhoan;
        private System.Windows.Forms.TextBox mabke_tim;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Cthuvien.DR_nhapE dr_kenh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Cthuvien.DR_nhapW ddket_noi;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event, because the handler
        /// there needs the logged-in user's unit code.
        /// </summary>
        public dieu_phoi_239()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Public flag, true by default; nothing in this code reads it.
        /// </summary>
        public bool b_enter = true;
        /// <summary>
        /// Stays empty unless Load sets it to "740", either when lenh.FQL_KTRA("kieu_740") returns
        /// "C" or when the user's unit code is in the second unit list.
        /// </summary>
        public string b_kieu_cty = "";


        /// <summary>
        /// P_LKE sets this back to "0" every time the list grid is reloaded.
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
        /// Filled in Load by its own call to dbsql.Fdt_LKE("BP_MA_BCUOC_DT"), so it is a separate
        /// table from the one bound to ma_dtac.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();

        #region ---Load sự kiện---
        /// <summary>
        /// Runs the whole setup in order, so later steps can use b_kieu_cty and the bound combos.
        /// Failures while reading the partner name or aligning the check editors are swallowed, so
        /// the rest of the form still loads.
        /// </summary>
        private void dieu_phoi_239_Load(object sender, EventArgs e)
        {

            // nsd is read once here; its ma_dvi is checked against the two unit lists below.
            se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            //Lay kich thuoc ban dau
            form.P_KTHUOC(this, 1366, 768);
            // Day-first format, so 5 March 2024 shows as "05/03/2024", the form that P_LKE later
            // converts through chuyen.CNG_SO.
            ngay_ht.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            // Uses a 24-hour clock, so 2:05 pm shows as "14:05".
            gio.Text = System.DateTime.Now.ToString("HH:mm");
            DataTable dt = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            // Default expected date, set before any user input.
            ngay_dk_den.Text = "01/01/3000";
            // This first check can set b_kieu_cty to "740" before the unit-list test below, which
            // also accepts b_kieu_cty == "740".
            if (lenh.FQL_KTRA("kieu_740") == "C")
                b_kieu_cty = "740";
            // The partner combo shows "ten" and returns "ma". The width settings assume band 0 has
            // at least two columns.
            ma_dtac.DataSource = dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            ma_dtac.DisplayLayout.Bands[0].Columns[0].Width = 300;
            ma_dtac.DisplayLayout.Bands[0].Columns[1].Width = 500;
            // Picks the first entry, so loai_tp never starts blank.
            loai_tp.SelectedIndex = 0;

            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            #region -- Load các dropdown control --
            P_TUYEN_PHAT();
            P_LKE_XN();
            // Fills ten_ctu only when it is blank, using the selected partner's name in upper
            // case. If ma_dtac has no selected row, the access throws, the exception is swallowed,
            // and ten_ctu stays empty.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch { }

            }
            #endregion
            #region PHÂN LOẠI PHIẾU xuất
            // A three-entry template list built in code, with codes "1" to "3" as values.
            DataTable dt_min = new DataTable();
            dt_min.Columns.Add("ma", typeof(string));
            dt_min.Columns.Add("ten", typeof(string));
            dt_min.Rows.Add();
            dt_min.Rows[0]["ma"] = "1";
            dt_min.Rows[0]["ten"] = "Phiếu xuất kho";
            dt_min.Rows.Add();
            dt_min.Rows[1]["ma"] = "2";
            dt_min.Rows[1]["ten"] = "Bảng kê tổng hợp lái xe";
            dt_min.Rows.Add();
            dt_min.Rows[2]["ma"] = "3";
            dt_min.Rows[2]["ten"] = "Chi tiết bill";
            #endregion
            #region -- Load mẫu in --
            dr_mau.Visible = true;
            lbl_mau.Visible = true;

            dr_mau.DataSource = dt_min;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            // Index 0 selects code "1" as the default template.
            dr_mau.SelectedIndex = 0;
            #endregion

            // The customer dropdown, the destination dropdown and the check-editor alignment are
            // set up only for the unit codes listed here, or when b_kieu_cty is already "740".
            if ((nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360"
                || nsd.ma_dvi == "148" || nsd.ma_dvi == "142" || nsd.ma_dvi == "141" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "402"
                || nsd.ma_dvi == "150" || nsd.ma_dvi == "340" || nsd.ma_dvi == "220" || nsd.ma_dvi == "660" || nsd.ma_dvi == "640" || nsd.ma_dvi == "641"
                || nsd.ma_dvi == "642" || nsd.ma_dvi == "330" || nsd.ma_dvi == "650" || nsd.ma_dvi == "651") || b_kieu_cty == "740")
            {
                chk_tn.Visible = true;
                #region -- Load DR_MA_KH --

                // Works on a copy, so the row and column changes below leave se.b_dt_ma_kh as it
                // is.
                DataTable dt_tam_kh = Cthuvien.se.b_dt_ma_kh.Copy();
                // The copy is passed by ref to bang.P_BO_HANG for the loai values "2" and "3",
                // then to bang.P_BO_COT with the listed column names.
                bang.P_BO_HANG(ref dt_tam_kh, "loai", "2");
                bang.P_BO_HANG(ref dt_tam_kh, "loai", "3");
                bang.P_BO_COT(ref dt_tam_kh, new String[] { 
                                        "ma_dvi","dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct",
                                        "hoahong", "ten_npt","bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm",
                                        "nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten_tat",
                                        "cong_no", "dchi_lh", "mat_khau", "di_dong","dien_thoai","email","bhoat_dong"
                                        });
                // A second copy is taken so the codes can be rewritten below without touching
                // dt_tam_kh.
                DataTable dt_tam1 = dt_tam_kh.Copy();
                #region -- Thay đổi hiển thị trên MÃ KHÁCH HÀNG --
                // Units "850" and "851" are not in the list above, so this branch is reached only
                // through b_kieu_cty == "740". Each "ma" becomes "ma--ten"; for example, ma "KH01"
                // with ten "An" becomes "KH01--An".
                if (se.Fse_KTRA().ma_dvi == "850" || se.Fse_KTRA().ma_dvi == "851")
                {
                    for (int i = 0; i < dt_tam1.Rows.Count; i++)
                    {
                        dt_tam1.Rows[i]["ma"] = dt_tam1.Rows[i]["ma"].ToString() + "--" + dt_tam1.Rows[i]["ten"].ToString();
                    }
                }
                #endregion
                dr_kh.DataSource = dt_tam1;
                // dr_kh becomes the cell editor for gr_lke's ma_kh column, so that column edits
                // through the customer list.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                #endregion

                DataTable dt_den = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");

                dr_den.DataSource = dt_den;
                // Moves each check editor to the left edge of its column by reading the cell
                // rectangle in gr_lke's first row. If gr_lke has no rows, Rows[0] throws, so both
                // the alignment and CT_MOI are skipped.
                try
                {
                    #region Câu lệnh check và uncheck select
                    Rectangle cellRect_kluong = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = cellRect_kluong.Left;
                    Rectangle cellRect_tinh = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = cellRect_tinh.Left;

                    Rectangle cellRect_huyen = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = cellRect_huyen.Left;

                    Rectangle cellRect_cod = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = cellRect_cod.Left;

                    Rectangle cellRect_cuoc_phat = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = cellRect_cuoc_phat.Left;

                    Rectangle cellRect_dv_bs = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = cellRect_dv_bs.Left;

                    Rectangle cellRect_cuoc_bs = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = cellRect_cuoc_bs.Left;

                    Rectangle cellRect_ghi_chu = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = cellRect_ghi_chu.Left; ;
                    #endregion

                    // Runs only if all eight alignments above succeed.
                    CT_MOI();
                }
                catch
                {
                }
            }

            // Builds one label line of "ma-ten; " pairs; for example, rows (A, X) and (B, Y) give
            // "A-X; B-Y; ", with a trailing separator. An empty table leaves the label blank.
            DataTable dtall_sp = se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int i = 0; i < dtall_sp.Rows.Count; i++)
            {
                ten_huyen.Text = ten_huyen.Text + dtall_sp.Rows[i]["ma"].ToString() + "-" + dtall_sp.Rows[i]["ten"].ToString() + "; ";
            }

            // This runs after the customer-dropdown block, so units found only in this second list
            // get b_kieu_cty "740" but not the dropdown and column setup above. Later code in the
            // class sees the new value.
            if ((nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "570" || nsd.ma_dvi == "571" || nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "741" || nsd.ma_dvi == "730" || nsd.ma_dvi == "731"
                || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "260" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360" || nsd.ma_dvi == "420"
                || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "402" || nsd.ma_dvi == "310" || nsd.ma_dvi == "330" || nsd.ma_dvi == "280" || nsd.ma_dvi == "150"
                || nsd.ma_dvi == "340" || nsd.ma_dvi == "460" || nsd.ma_dvi == "220" || nsd.ma_dvi == "660" || nsd.ma_dvi == "200" || nsd.ma_dvi == "210" || nsd.ma_dvi == "900" || nsd.ma_dvi == "910" || nsd.ma_dvi == "920"
                || nsd.ma_dvi == "890" || nsd.ma_dvi == "610" || nsd.ma_dvi == "510" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "190" || nsd.ma_dvi == "930" || nsd.ma_dvi == "130" || nsd.ma_dvi == "950" 
                || nsd.ma_dvi == "490" || nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642" || nsd.ma_dvi == "650" || nsd.ma_dvi == "651" || nsd.ma_dvi == "520" || nsd.ma_dvi == "160" || nsd.ma_dvi == "170" 
                || nsd.ma_dvi == "120" || nsd.ma_dvi == "710" || nsd.ma_dvi == "550" || nsd.ma_dvi == "415") || b_kieu_cty == "740")
            {
                b_kieu_cty = "740";
            }
            Get_TINH();
            Get_BP();

            get_trangthai();

            // Title list fetched with the single parameter "phieu_thu".
            DataTable dt_pl = new DataTable();
            object[] a_loai_pl = new object[]{
                                       "phieu_thu"
                                   };
            dt_pl = dbsql.Fdt_LKE(a_loai_pl, "CPN_LOAI_TIEU_DE");
            // mau_in is filled and shown only when more than one title comes back; with zero or
            // one row it keeps its designer state.
            if (dt_pl.Rows.Count > 1)
            {
                mau_in.Visible = true;

                mau_in.Items.Clear();
                for (int i = 0; i < dt_pl.Rows.Count; i++)
                {
                    // Each item's value is its row index as a string ("0", "1", ...), so the
                    // selection gives a position in dt_pl, not a code from it.
                    mau_in.Items.Add(i.ToString(), dt_pl.Rows[i]["ten"].ToString());

                }
                mau_in.SelectedIndex = 0;

            }
            #region -- Load mã kênh --
            Get_kenh();
            Get_lai_xe();
            #endregion
        }

        /// <summary>
        /// Fills dr_kenh with a fixed list of 13 channel codes. The first code, "0", shows "Không";
        /// every other entry uses the same text as both code and label.
        /// </summary>
        void Get_kenh()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = "Không";
            dt.Rows.Add(dr);

            DataRow dr1 = dt.NewRow();
            dr1[0] = "ST";
            dr1[1] = "ST";
            dt.Rows.Add(dr1);

            DataRow dr2 = dt.NewRow();
            dr2[0] = "NPP";
            dr2[1] = "NPP";
            dt.Rows.Add(dr2);

            DataRow dr3 = dt.NewRow();
            dr3[0] = "BHX";
            dr3[1] = "BHX";
            dt.Rows.Add(dr3);

            DataRow dr4 = dt.NewRow();
            dr4[0] = "BIGC";
            dr4[1] = "BIGC";
            dt.Rows.Add(dr4);

            DataRow dr5 = dt.NewRow();
            dr5[0] = "BRG";
            dr5[1] = "BRG";
            dt.Rows.Add(dr5);

            DataRow dr6 = dt.NewRow();
            dr6[0] = "COOP";
            dr6[1] = "COOP";
            dt.Rows.Add(dr6);

            DataRow dr7 = dt.NewRow();
            dr7[0] = "EMART";
            dr7[1] = "EMART";
            dt.Rows.Add(dr7);

            DataRow dr8 = dt.NewRow();
            dr8[0] = "LOTTE";
            dr8[1] = "LOTTE";
            dt.Rows.Add(dr8);

            DataRow dr9 = dt.NewRow();
            dr9[0] = "MM";
            dr9[1] = "MM";
            dt.Rows.Add(dr9);

            DataRow dr10 = dt.NewRow();
            dr10[0] = "SATRA";
            dr10[1] = "SATRA";
            dt.Rows.Add(dr10);

            DataRow dr11 = dt.NewRow();
            dr11[0] = "WCM";
            dr11[1] = "WCM";
            dt.Rows.Add(dr11);

            DataRow dr12 = dt.NewRow();
            dr12[0] = "WCM- DC";
            dr12[1] = "WCM- DC";
            dt.Rows.Add(dr12);

            // Marks the built rows as unchanged before binding.
            dt.AcceptChanges();
            dr_kenh.DataSource = dt;
            dr_kenh.DisplayMember = "ten";
            dr_kenh.ValueMember = "ma";
        }

        /// <summary>
        /// Builds the status checked list with codes "0", "1", "3" and "4"; there is no "2". "0" is
        /// labelled select-all and is the starting value.
        /// </summary>
        private void get_trangthai()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = "Chọn tất";
            dt.Rows.Add(dr);
            DataRow dr1 = dt.NewRow();
            dr1[0] = "1";
            dr1[1] = "Lên đơn";
            dt.Rows.Add(dr1);
            DataRow dr3 = dt.NewRow();
            dr3[0] = "3";
            dr3[1] = "Gom thành công";
            dt.Rows.Add(dr3);
            DataRow dr4 = dt.NewRow();
            dr4[0] = "4";
            dr4[1] = "Tồn kho";
            dt.Rows.Add(dr4);
            dt.AcceptChanges();
            // The four rows are always added above, so this branch always runs.
            if (dt.Rows.Count > 0)
            {
                this.ddltrang_thai.DataSource = dt;
                // Both members are "ma", so the box shows codes, not labels; for example, checking
                // "1" and "3" shows "1 / 3".
                this.ddltrang_thai.DisplayMember = "ma";
                this.ddltrang_thai.ValueMember = "ma";
                // Clears earlier unbound columns first, so calling this again does not stack extra
                // "Selected" columns.
                this.ddltrang_thai.DisplayLayout.Bands[0].Columns.ClearUnbound();
                UltraGridColumn unboundColumn = this.ddltrang_thai.DisplayLayout.Bands[0].Columns.Add();
                try
                {
                    unboundColumn.Key = "Selected";
                }
                catch { };
                unboundColumn.Header.Caption = string.Empty;
                unboundColumn.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                // This bool column holds each row's check state; CheckStateMember links it to the
                // checked-list behaviour.
                unboundColumn.DataType = typeof(bool);
                unboundColumn.Header.VisiblePosition = 0;
                this.ddltrang_thai.CheckedListSettings.CheckStateMember = "Selected";
                // With CheckedItems, the editor's value is the set of checked rows, not one
                // selected row. ItemCheckArea.Item lets a click anywhere on a row toggle it.
                this.ddltrang_thai.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                this.ddltrang_thai.CheckedListSettings.ListSeparator = " / ";
                this.ddltrang_thai.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
                this.ddltrang_thai.DisplayMember = "ma";
                this.ddltrang_thai.ValueMember = "ma";
                this.ddltrang_thai.Value = "0";
                ddltrang_thai.Text = "0";
            }
        }

        #region lái xe kết nối
        /// <summary>
        /// Binds ddket_noi to the "VTAI_LAI_XE_XEM" table, showing "ten" and returning "ma".
        /// </summary>
        protected void Get_lai_xe()
        {
            DataTable dt_nha_xe = dbsql.Fdt_LKE("VTAI_LAI_XE_XEM");
            ddket_noi.DataSource = dt_nha_xe;
            ddket_noi.DisplayMember = "ten";
            ddket_noi.ValueMember = "ma";
        }

        #endregion

        /// <summary>
        /// Reloads gr_lke for the selected partner and the date in ngay_ht. If anything fails, the
        /// exception is swallowed and the grid keeps its earlier data.
        /// </summary>
        private void P_LKE()
        {

            try
            {
                // This reset comes before any step that can throw, so b_so_id_ctu is "0" even when
                // the reload fails.
                b_so_id_ctu = "0";
                // The cast reads the combo's raw Value. If no partner is selected,
                // Value.ToString() throws and the catch below ends the reload.
                String ma_dtac = ((Infragistics.Win.UltraWinGrid.UltraCombo)this.ma_dtac).Value.ToString();
                // The date text goes through chuyen.CNG_SO to an int, which is passed with the
                // partner code to "CPN_BP_TON".
                int ngay = chuyen.CNG_SO(ngay_ht.Text);
                DataTable dt = dbsql.Fdt_LKE(new object[] { ma_dtac, ngay }, "CPN_BP_TON");
                // The result is loaded into ultraDataSource1 through bang.bang_ultra before the
                // grid is bound to it.
                bang.bang_ultra(ref ultraDataSource1, dt, 0);
                gr_lke.DataSource = ultraDataSource1;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds the province checked list with a leading select-all row (code "0", empty "ma"),
        /// followed by the rows of "PBP_MA_TINH_XEM" copied column by column.
        /// </summary>
        protected void Get_TINH()
        {
            DataTable dt_tam = new DataTable();
            dt_tam.Columns.Add("ma_tinh", typeof(string));
            dt_tam.Columns.Add("ten", typeof(string));
            dt_tam.Columns.Add("ma", typeof(string));

            DataRow dr_tam = dt_tam.NewRow();
            dr_tam[0] = "0";
            dr_tam[1] = "Chọn tất";
            dr_tam[2] = "";
            dt_tam.Rows.Add(dr_tam);

            DataTable dt_tinh = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
            // Binding and checked-list setup happen only when the source table has rows; otherwise
            // tinh_phat stays unbound.
            if (dt_tinh.Rows.Count > 0)
            {
                for (int i = 0; i < dt_tinh.Rows.Count; i++)
                {
                    dr_tam = dt_tam.NewRow();
                    dr_tam[0] = dt_tinh.Rows[i]["ma_tinh"].ToString();
                    dr_tam[1] = dt_tinh.Rows[i]["ten"].ToString();
                    dr_tam[2] = dt_tinh.Rows[i]["ma"].ToString();
                    dt_tam.Rows.Add(dr_tam);
                }
                tinh_phat.DataSource = dt_tam;
                tinh_phat.DisplayMember = "ten";
                // Values are ma_tinh codes and the display is ten; the "ma" column is carried
                // along but not used as either.
                tinh_phat.ValueMember = "ma_tinh";
                // Removes earlier unbound columns, so repeated calls add just one "Selected"
                // column.
                tinh_phat.DisplayLayout.Bands[0].Columns.ClearUnbound();
                UltraGridColumn unboundColumn = tinh_phat.DisplayLayout.Bands[0].Columns.Add();
                try
                {
                    unboundColumn.Key = "Selected";
                }
                catch { };
                unboundColumn.Header.Caption = string.Empty;
                unboundColumn.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                unboundColumn.DataType = typeof(bool);
                unboundColumn.Header.VisiblePosition = 0;
                this.tinh_phat.CheckedListSettings.CheckStateMember = "Selected";
                // The editor value becomes the checked provinces joined by " / ".
                this.tinh_phat.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                this.tinh_phat.CheckedListSettings.ListSeparator = " / ";
                this.tinh_phat.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
                this.tinh_phat.DisplayMember = "ten";
                this.tinh_phat.ValueMember = "ma_tinh";
            }

        }
        #endregion

        #region ---Phương thức khác---
        /// <summary>
        /// Looks up the column whose key equals the check editor's Name, so each editor's Name must
        /// match a column key in band 0 (for example, the "cod" editor controls column "cod").
        /// These are the same editors Load aligns above their columns.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                // Unchecked locks the column's cells against editing; checked below makes them
                // editable again.
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }
        #endregion

    }
}
