/*
 * Windows Forms screen that runs one database recalculation for a customer or a delivery route
 * over a date range. On load it fills the product-type list and then the code list. Changing the
 * type combo relabels the code field and rebuilds the code list for that type. The button checks
 * both dates and the chosen code, then calls one of two stored procedures with the same four
 * arguments and reports success or the error text.
 */
using Cthuvien;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using DataTable = System.Data.DataTable;

namespace Express.Forms.GD
{
    public class frmTongHopCuoc : fnhap
    {
        /// <summary>
        /// Code picker whose rows depend on the current loai_kh value; rebuilt by P_TUYEN_PHAT.
        /// </summary>
        private DR_nhapW ma_dtac;
        private UltraLabel ultraLabel3;
        /// <summary>
        /// Type selector holding "1" or "2"; every branch on type in this form compares against
        /// these values.
        /// </summary>
        private DR_nhapE loai_kh;
        private UltraLabel ultraLabel1;
        private ngay tu_ngay;
        private UltraLabel ultraLabel2;
        private ngay den_ngay;
        private UltraLabel ultraLabel4;
        private DR_nhapW ddlloai_bp;
        private UltraLabel ultraLabel5;
        private UltraButton btn_xn;
        private IContainer components = null;
        public frmTongHopCuoc()
        {
            InitializeComponent();
        }
        private void frmTongHopCuoc_Load(object sender, EventArgs e)
        {
            Get_sanpham();
            P_TUYEN_PHAT();
        }
        /// <summary>
        /// Rebuilds the code list for the current type, treating a null or unreadable selection as
        /// "1".
        /// </summary>
        private void P_TUYEN_PHAT()
        {
            string loai = "1";
            try
            {
                loai = loai_kh.Value.ToString();
            }
            catch{}
            // Works on a copy so the row and column changes below leave the shared source table
            // untouched.
            var ds = se.b_dt_ma_kh.Copy();
            // Type "2" passes "1" to P_BO_HANG on column loai, and any other type passes "2".
            if (loai == "2")
            {
                bang.P_BO_HANG(ref ds, "loai", "1");
            }
            else
            {
                bang.P_BO_HANG(ref ds, "loai", "2");
            }
            bang.P_BO_COT(ref ds, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan",  "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
            bang.P_DOI_VTRI(ref ds, "ma", "ten");
            ma_dtac.DataSource = ds;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }
        /// <summary>
        /// Loads product types and puts a "0" row at the top, selected by default, so the procedure
        /// can receive "0" instead of one type.
        /// </summary>
        private void Get_sanpham()
        {
            DataTable dt = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            object[] values = { "0", "Chọn tất"};
            bang.P_THEM_HANG(ref dt, values, 0);
            ddlloai_bp.DataSource = dt;
            ddlloai_bp.DisplayMember = "ten";
            ddlloai_bp.ValueMember = "ma";
            try
            {
                ddlloai_bp.Value = "0";
            }
            catch
            {
            }
        }
        /// <summary>
        /// Keeps the label and the code list in step with the type, so a code from the other list
        /// cannot stay selected.
        /// </summary>
        private void loai_kh_ValueChanged(object sender, EventArgs e)
        {
            string loai = "1";
            try
            {
                loai = loai_kh.Value.ToString();
            }
            catch
            {
            }
            if (loai == "2")
            {
                ultraLabel1.Text = "Mã Đ.tác";
            }
            else
            {
                ultraLabel1.Text = "Mã KH";
            }
            P_TUYEN_PHAT();
        }
        /// <summary>
        /// Validates input in order (from date, to date, code) and stops at the first failure,
        /// focusing that control.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            int ngayd = 0;
            try
            {
                ngayd = chuyen.CNG_SO(tu_ngay.Text);
            }
            catch
            {
                MessageBox.Show("Lỗi: Từ ngày không hợp lệ: Lỗi");
                tu_ngay.Focus();
                return;
            }
            // A date that converts to 0 is rejected the same way as one whose conversion throws.
            if (ngayd == 0)
            {
                MessageBox.Show("Lỗi: Từ ngày không hợp lệ: Lỗi");
                tu_ngay.Focus();
                return;
            }
            int ngayc = 0;
            try
            {
                ngayc = chuyen.CNG_SO(den_ngay.Text);
            }
            catch
            {
                MessageBox.Show("Lỗi: Đến ngày không hợp lệ: Lỗi");
                den_ngay.Focus();
                return;
            }
            if (ngayc == 0)
            {
                MessageBox.Show("Lỗi: Đến ngày không hợp lệ: Lỗi");
                den_ngay.Focus();
                return;
            }
            string loai = "1";
            try
            {
                loai = loai_kh.Value.ToString();
            }
            catch
            {
            }
            string ma_kh = "";
            try
            {
                ma_kh = ma_dtac.Value.ToString();
            }
            catch
            {
            }
            // Empty means nothing was selected, because a null Value throws on ToString and leaves
            // the default.
            if (ma_kh == "")
            {
                MessageBox.Show("Lỗi: Chưa chọn mã khách hàng, tuyến phát: Lỗi");
                ma_dtac.Focus();
                return;
            }
            string ma_ctac = "";
            try
            {
                ma_ctac = ddlloai_bp.Value.ToString();
            }
            catch
            {
            }
            // The argument order (code, product type, from, to) is the same for both procedures.
            var values = new object[] {ma_kh, ma_ctac, ngayd, ngayc};
            string proc = "CPN_PBP_THL_KH";
            // "2" selects the route procedure, and every other value, including the default "1",
            // selects the customer one.
            if (loai == "2")
            {
                proc = "CPN_PBP_THL_DTAC";
            }
            else
            {
                proc = "CPN_PBP_THL_KH";
            }
            // Any exception is shown and swallowed, so the form stays open for another run.
            try
            {
                dbsql.P_GOIHAM(values, proc);
                MessageBox.Show("Tổng hợp thành công!");
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex1)
            {
                MessageBox.Show("loi: " + ex1.Message);
            }
            
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; it also wires the Load, ValueChanged and Click handlers and defines the
        /// "1"/"2" type items.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.loai_kh = new Cthuvien.DR_nhapE();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tu_ngay = new Cthuvien.ngay();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.den_ngay = new Cthuvien.ngay();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ddlloai_bp = new Cthuvien.DR_nhapW();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_xn = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlloai_bp)).BeginInit();
            this.SuspendLayout();
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance1;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance8;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance11;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(121, 62);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(180, 25);
            this.ma_dtac.TabIndex = 2;
            this.ma_dtac.ten = "";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(22, 19);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(70, 25);
            this.ultraLabel3.TabIndex = 191;
            this.ultraLabel3.Text = "Loại";
            // 
            // loai_kh
            // 
            this.loai_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.loai_kh.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.loai_kh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "1";
            valueListItem1.DisplayText = "Khách hàng";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "Tuyến phát";
            this.loai_kh.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.loai_kh.kieu = null;
            this.loai_kh.Location = new System.Drawing.Point(121, 15);
            this.loai_kh.Name = "loai_kh";
            this.loai_kh.Size = new System.Drawing.Size(180, 29);
            this.loai_kh.TabIndex = 1;
            this.loai_kh.ten = "";
            this.loai_kh.ValueChanged += new System.EventHandler(this.loai_kh_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(22, 63);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(70, 25);
            this.ultraLabel1.TabIndex = 193;
            this.ultraLabel1.Text = "Mã KH";
            // 
            // tu_ngay
            // 
            appearance13.TextHAlignAsString = "Center";
            this.tu_ngay.Appearance = appearance13;
            this.tu_ngay.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.tu_ngay.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.tu_ngay.f_sht_tkhao = "";
            this.tu_ngay.f_tkhao = "";
            this.tu_ngay.InputMask = "{LOC}dd/mm/yyyy";
            this.tu_ngay.kieu_date = false;
            this.tu_ngay.ktra = false;
            this.tu_ngay.Location = new System.Drawing.Point(121, 145);
            this.tu_ngay.Name = "tu_ngay";
            this.tu_ngay.PromptChar = ' ';
            this.tu_ngay.Size = new System.Drawing.Size(180, 22);
            this.tu_ngay.TabIndex = 4;
            this.tu_ngay.ten = "";
            this.tu_ngay.Text = "02/04/2024";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(22, 149);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(55, 25);
            this.ultraLabel2.TabIndex = 195;
            this.ultraLabel2.Text = "Từ ngày";
            // 
            // den_ngay
            // 
            appearance14.TextHAlignAsString = "Center";
            this.den_ngay.Appearance = appearance14;
            this.den_ngay.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.den_ngay.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.den_ngay.f_sht_tkhao = "";
            this.den_ngay.f_tkhao = "";
            this.den_ngay.InputMask = "{LOC}dd/mm/yyyy";
            this.den_ngay.kieu_date = false;
            this.den_ngay.ktra = false;
            this.den_ngay.Location = new System.Drawing.Point(121, 185);
            this.den_ngay.Name = "den_ngay";
            this.den_ngay.PromptChar = ' ';
            this.den_ngay.Size = new System.Drawing.Size(180, 22);
            this.den_ngay.TabIndex = 5;
            this.den_ngay.ten = "";
            this.den_ngay.Text = "02/04/2024";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(22, 189);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(55, 25);
            this.ultraLabel4.TabIndex = 197;
            this.ultraLabel4.Text = "Đến ngày";
            // 
            // ddlloai_bp
            // 
            this.ddlloai_bp.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddlloai_bp.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddlloai_bp.DisplayLayout.Appearance = appearance15;
            this.ddlloai_bp.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddlloai_bp.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.ddlloai_bp.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddlloai_bp.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.ddlloai_bp.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddlloai_bp.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.ddlloai_bp.DisplayLayout.MaxColScrollRegions = 1;
            this.ddlloai_bp.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddlloai_bp.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddlloai_bp.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.ddlloai_bp.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddlloai_bp.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.ddlloai_bp.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddlloai_bp.DisplayLayout.Override.CellAppearance = appearance22;
            this.ddlloai_bp.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddlloai_bp.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.ddlloai_bp.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.ddlloai_bp.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.ddlloai_bp.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddlloai_bp.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.ddlloai_bp.DisplayLayout.Override.RowAppearance = appearance25;
            this.ddlloai_bp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddlloai_bp.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.ddlloai_bp.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddlloai_bp.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddlloai_bp.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddlloai_bp.kieu = null;
            this.ddlloai_bp.Location = new System.Drawing.Point(121, 103);
            this.ddlloai_bp.Name = "ddlloai_bp";
            this.ddlloai_bp.Size = new System.Drawing.Size(180, 25);
            this.ddlloai_bp.TabIndex = 3;
            this.ddlloai_bp.ten = "";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(22, 104);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(70, 25);
            this.ultraLabel5.TabIndex = 199;
            this.ultraLabel5.Text = "Loại bp";
            // 
            // btn_xn
            // 
            this.btn_xn.Location = new System.Drawing.Point(96, 237);
            this.btn_xn.Name = "btn_xn";
            this.btn_xn.Size = new System.Drawing.Size(205, 32);
            this.btn_xn.TabIndex = 6;
            this.btn_xn.Text = "Chạy lại";
            this.btn_xn.Click += new System.EventHandler(this.btn_xn_Click);
            // 
            // frmTongHopCuoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 369);
            this.Controls.Add(this.btn_xn);
            this.Controls.Add(this.ddlloai_bp);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.den_ngay);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.tu_ngay);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.loai_kh);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.ultraLabel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmTongHopCuoc";
            this.Text = "Chạy lại cước Khách hàng, Đối tác";
            this.Load += new System.EventHandler(this.frmTongHopCuoc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlloai_bp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
