/*
 * A Windows form for maintaining entries keyed by an application date and a code, with a read-only
 * list of them in grLKE and editors on the left. On load, the grid is filled from
 * Cbp_ma_cuoc_tn_vat.Fdt_LKE and three dropdowns are bound. Activating a grid row, or leaving the
 * code box (which looks the record up with P_TIM), copies its values into the editors. Accept
 * validates the fields, saves through P_NHAP, reloads and reselects the saved row. Delete removes
 * the active row with P_XOA and selects the row above it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Classes;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace QuameFen
{
    public class BP_MA_CUOC_TN_VAT : Cthuvien.fnhap
    {
        Label label1;
        Label label13;
        Label label14;
        Label label10;
        Label label8;
        Label label9;
        Label label7;
        TextBox ghichu;
        Label label6;
        Label nsd;
        Button btnNhap;
        Button btnXoa;
        Label label12;
        Label label4;
        Label label3;
        ngay ngay_adung;
        UltraGrid grLKE;
        Label label11;
        Label label15;
        Label label16;
        Label label17;
        Label label18;
        so tren;
        so den;
        so cuoc;
        so phantram;
        so toithieu;
        so kluong_cong;
        so cuoc_cong;
        DR_nhapE ma_loai;
        DR_nhapE pt_ma;
        DR_nhapE kluong_loai;
        TextBox MA;
        Label label2;
        private System.ComponentModel.IContainer components = null;
	    public BP_MA_CUOC_TN_VAT()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that grLKE already exists.
            grid2.P_ENTER_TAB(grLKE);
        }
        private void Ma_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The date editor goes back to the caller only when a callback was supplied.
            if (passControl != null)
            passControl.Invoke(ngay_adung);
        }
        private void BP_ma_cuoc_tn_vat_Load(object sender, EventArgs e)
        {
            // The grid is loaded before the dropdowns are bound.
            LoadData();
            P_DPRO();
        }
        private void grLKE_BeforeRowActivate(object sender, RowEventArgs e)
        {
            form.P_ROW_TEXT((Form)this, e.Row);
        }
        void Ma_Leave(object sender, EventArgs e)
        {
            DataRow dr = Cbp_ma_cuoc_tn_vat.P_TIM(ngay_adung.Text.ToString(), MA.Text.ToString());
            // The typed date is saved before the found row is copied into the editors and restored
            // afterwards, so the date the user entered stays in place.
            string ngay = ngay_adung.Text.ToString();
            form.P_ROW_TEXT((Form)this, dr, "ngay_adung,MA");
            ngay_adung.Text = ngay;
            // Selects the grid row whose date and code match the editors, so the list follows the
            // code just entered.
            grLKE.ActiveRow = grid2.Fgr_TIM_ROW(grLKE, new string[] { "ngay_adung", "ma" }, new string[] { ngay_adung.Text, MA.Text });
        }
        private void Nhap_Click(object sender, EventArgs e)
        {
            try
            {
                // If either bound is empty, the method returns without saving or showing a
                // message.
                if (tren.Text == "" || den.Text == "") return;
                // For example, tren 500 and den 100 is rejected and focus goes back to tren.
                if (chuyen.OBJ_N(tren.Text) > chuyen.OBJ_N(den.Text))
                {
                    form.P_LOI("loi:giá trị từ nhập lỗi:loi"); tren.Focus(); return;
                }
                if (MA.Text == "")
                {
                    MessageBox.Show("loi:Hãy nhập mã:loi"); MA.Focus(); return;
                }
                if (chuyen.OBJ_N(cuoc.Text) == 0)
                {
                    MessageBox.Show("loi:Hãy nhập cước:loi"); cuoc.Focus(); return;
                }
                // The date is converted with CNG_CSO and the dropdown values with OBJ_S before
                // being passed in this fixed order.
                Cbp_ma_cuoc_tn_vat.P_NHAP(chuyen.CNG_CSO(ngay_adung.Text.ToString()), MA.Text.ToString(), chuyen.OBJ_S(pt_ma.Value), chuyen.OBJ_S(ma_loai.Value), chuyen.OBJ_S(kluong_loai.Value), chuyen.OBJ_N(tren.Text), chuyen.OBJ_N(den.Text), chuyen.OBJ_N(phantram.Text), chuyen.OBJ_N(cuoc.Text), chuyen.OBJ_N(toithieu.Text), chuyen.OBJ_N(kluong_cong.Text), chuyen.OBJ_N(cuoc_cong.Text), ghichu.Text);

                LoadData();
                // The reload replaces the bound table, so the saved row is found again by its date
                // and code.
                grLKE.ActiveRow = grid2.Fgr_TIM_ROW(grLKE, new string[] { "ngay_adung", "ma" }, new string[] { ngay_adung.Text, MA.Text });
                ngay_adung.Focus();
            }
            catch (Exception l)
            {
                // The message of any failure is shown and focus moves to the service dropdown.
                form.P_LOI(l.Message.ToString());
                ma_loai.Focus();
                return;
            }
        }
        private void Xoa_Click(object sender, EventArgs e)
        {
            try
            {
                UltraGridRow arow = grLKE.ActiveRow;
                if (arow == null) return;
                // The index is taken before the reload. An active row at index 3 becomes row 2
                // afterwards; index 0 gives -1, so P_MOI runs instead.
                int hang = grLKE.ActiveRow.Index - 1;
                Cbp_ma_cuoc_tn_vat.P_XOA(chuyen.CNG_CSO(arow.Cells["ngay_adung"].Text), chuyen.OBJ_S(arow.Cells["ma"].Text));
                LoadData();
                if (hang >= 0 && hang < grLKE.Rows.Count)
                    grLKE.ActiveRow = grLKE.Rows[hang];
                else
                    form.P_MOI(this, "ngay_adung,ma");
                // The date is reset to se.nsd.ngay_kt after a delete.
                Ngay();
                ngay_adung.Focus();
            }
            catch (Exception l)
            {
                form.P_LOI(l.Message.ToString());
                return;
            }

        }
        private void LoadData()
        {
            DataTable dt = Cbp_ma_cuoc_tn_vat.Fdt_LKE();
            // Passing true as the last argument hides any table columns that are not in the
            // designer band, so only the designed columns show.
            grLKE.SetDataBinding(dt, "", true);
        }
        private void P_DPRO()
        {
            pt_ma.DisplayMember = "ten";
            pt_ma.ValueMember = "ma";
            pt_ma.DataSource = Cbp_ma_ptien.Fdt_LKE();
            pt_ma.SelectedIndex=0;

            ma_loai.DisplayMember = "ten";
            ma_loai.ValueMember = "ma";
            // Only the types returned for the filter "loai","D" are listed.
            ma_loai.DataSource = Cbp_ma_loai_sp_chinh.Fdt_LKE("loai","D");

            ma_loai.SelectedIndex=0;

            // The weight unit offers just "g" and "kg", and the first is selected.
            form2.P_DROP_BIND(kluong_loai, new string[] { "g", "kg"});
            kluong_loai.SelectedIndex=0;
            if (kluong_loai.SelectedIndex == -1)
            {
                kluong_loai.SelectedIndex = 0;
            }
            if (pt_ma.SelectedIndex == -1)
            {
                pt_ma.SelectedIndex = 0;
            }
            if (ma_loai.SelectedIndex == -1)
            {
                ma_loai.SelectedIndex = 0;
            }

        }
        private void tu_Leave(object sender, EventArgs e)
        {
            // The same range check runs when focus leaves either bound, and focus is returned to
            // the box that was just left.
            if (tren.Text == "" || den.Text == "") return;
            if (chuyen.OBJ_N(tren.Text) > chuyen.OBJ_N(den.Text))
            {
                form.P_LOI("loi:giá trị từ nhập lỗi:loi"); (sender as TextBox).Focus(); return;
            }
        }
        private void den_Leave(object sender, EventArgs e)
        {
            if (tren.Text == "" || den.Text == "") return;
            if (chuyen.OBJ_N(tren.Text) > chuyen.OBJ_N(den.Text))
            {
                form.P_LOI("loi:giá trị đến nhập lỗi:loi"); (sender as TextBox).Focus(); return;
            }
        }
        private void Ngay()
        {
            ngay_adung.Text = se.nsd.ngay_kt;
        }
        void ngay_adung_Leave(object sender, EventArgs e)
        {
            // Refilters the grid to the entries for the date just typed.
            DataTable dt = Cbp_ma_cuoc_tn_vat.Fdt_LKE(ngay_adung.Text);
            grLKE.SetDataBinding(dt, "", true);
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
        /// The grid band has AllowUpdate set to False, so all editing goes through the left-hand
        /// editors. The pt_ma column is hidden, and MA upper-cases what is typed.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tren");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("den");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_pt", 1);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            label1 = new Label();
            label13 = new Label();
            label14 = new Label();
            label10 = new Label();
            label8 = new Label();
            label9 = new Label();
            label7 = new Label();
            ghichu = new TextBox();
            label6 = new Label();
            nsd = new Label();
            btnNhap = new Button();
            btnXoa = new Button();
            label12 = new Label();
            label4 = new Label();
            label3 = new Label();
            grLKE = new UltraGrid();
            ngay_adung = new ngay();
            label11 = new Label();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            tren = new so();
            den = new so();
            cuoc = new so();
            phantram = new so();
            toithieu = new so();
            kluong_cong = new so();
            cuoc_cong = new so();
            ma_loai = new DR_nhapE();
            pt_ma = new DR_nhapE();
            kluong_loai = new DR_nhapE();
            MA = new TextBox();
            label2 = new Label();
            ((ISupportInitialize)grLKE).BeginInit();
            ((ISupportInitialize)tren).BeginInit();
            ((ISupportInitialize)den).BeginInit();
            ((ISupportInitialize)cuoc).BeginInit();
            ((ISupportInitialize)phantram).BeginInit();
            ((ISupportInitialize)toithieu).BeginInit();
            ((ISupportInitialize)kluong_cong).BeginInit();
            ((ISupportInitialize)cuoc_cong).BeginInit();
            ((ISupportInitialize)ma_loai).BeginInit();
            ((ISupportInitialize)pt_ma).BeginInit();
            ((ISupportInitialize)kluong_loai).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(205, 212);
            label1.Name = "label1";
            label1.Size = new Size(41, 15);
            label1.TabIndex = 246;
            label1.Text = "(VND)";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.Location = new Point(2, 68);
            label13.Name = "label13";
            label13.Size = new Size(72, 15);
            label13.TabIndex = 244;
            label13.Text = "Phương tiện";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label14.Location = new Point(2, 266);
            label14.Name = "label14";
            label14.Size = new Size(79, 15);
            label14.TabIndex = 243;
            label14.Text = "Mỗi tiếp theo";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.Location = new Point(2, 213);
            label10.Name = "label10";
            label10.Size = new Size(35, 15);
            label10.TabIndex = 242;
            label10.Text = "Cước";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.Location = new Point(2, 155);
            label8.Name = "label8";
            label8.Size = new Size(32, 15);
            label8.TabIndex = 240;
            label8.Text = "Trên";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.Location = new Point(169, 154);
            label9.Name = "label9";
            label9.Size = new Size(32, 15);
            label9.TabIndex = 239;
            label9.Text = "Đến ";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label7.Location = new Point(2, 126);
            label7.Name = "label7";
            label7.Size = new Size(90, 15);
            label7.TabIndex = 237;
            label7.Text = "Loại khối lượng";
            // 
            // ghichu
            // 
            ghichu.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ghichu.Location = new Point(99, 294);
            ghichu.Multiline = true;
            ghichu.Name = "ghichu";
            ghichu.ScrollBars = ScrollBars.Vertical;
            ghichu.Size = new Size(172, 115);
            ghichu.TabIndex = 12;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.Location = new Point(2, 41);
            label6.Name = "label6";
            label6.Size = new Size(28, 15);
            label6.TabIndex = 235;
            label6.Text = "Mã ";
            // 
            // nsd
            // 
            nsd.AutoSize = true;
            nsd.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nsd.Location = new Point(205, 17);
            nsd.Name = "nsd";
            nsd.Size = new Size(27, 15);
            nsd.TabIndex = 234;
            nsd.Text = "nsd";
            // 
            // btnNhap
            // 
            btnNhap.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnNhap.Location = new Point(99, 414);
            btnNhap.Name = "btnNhap";
            btnNhap.Size = new Size(76, 24);
            btnNhap.TabIndex = 13;
            btnNhap.Text = "Chấp nhận";
            btnNhap.UseVisualStyleBackColor = true;
            btnNhap.Click += new EventHandler(Nhap_Click);
            // 
            // btnXoa
            // 
            btnXoa.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnXoa.Location = new Point(181, 414);
            btnXoa.Name = "btnXoa";
            btnXoa.Size = new Size(76, 24);
            btnXoa.TabIndex = 14;
            btnXoa.Text = "Xóa";
            btnXoa.UseVisualStyleBackColor = true;
            btnXoa.Click += new EventHandler(Xoa_Click);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.Location = new Point(2, 297);
            label12.Name = "label12";
            label12.Size = new Size(51, 15);
            label12.TabIndex = 233;
            label12.Text = "Ghi chú ";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(2, 18);
            label4.Name = "label4";
            label4.Size = new Size(83, 15);
            label4.TabIndex = 232;
            label4.Text = "Ngày áp dụng";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(2, 97);
            label3.Name = "label3";
            label3.Size = new Size(49, 15);
            label3.TabIndex = 231;
            label3.Text = "Dịch vụ";
            // 
            // grLKE
            // 
            grLKE.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            appearance8.TextHAlignAsString = "Right";
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.Caption = "Mã cước";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn1.Width = 57;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.CellAppearance = appearance8;
            ultraGridColumn2.Header.Caption = "Trên";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn2.Width = 56;
            appearance11.TextHAlignAsString = "Right";
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.CellAppearance = appearance11;
            ultraGridColumn3.Header.Caption = "Đến";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn3.Width = 58;
            appearance9.TextHAlignAsString = "Right";
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.CellAppearance = appearance9;
            ultraGridColumn4.Header.Caption = "Cước";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn4.Width = 91;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.Header.Caption = "Phương tiện";
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn5.Width = 81;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.Caption = "Dịch vụ";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn6.Width = 176;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Header.Caption = "Phương tiện";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.SortIndicator = SortIndicator.Disabled;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2, ultraGridColumn3, ultraGridColumn4, ultraGridColumn5, ultraGridColumn6, ultraGridColumn7 });
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            grLKE.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            grLKE.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            grLKE.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.AlignWithDataRows;
            grLKE.DisplayLayout.GroupByBox.Hidden = true;
            grLKE.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = Color.FromArgb(192, 192, 255);
            appearance1.ForeColor = Color.Black;
            grLKE.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            grLKE.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            grLKE.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            grLKE.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            grLKE.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.None;
            grLKE.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.Sorted;
            grLKE.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            grLKE.DisplayLayout.Override.RowFilterAction = RowFilterAction.HideFilteredOutRows;
            grLKE.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            grLKE.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            grLKE.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            grLKE.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grLKE.DisplayLayout.Override.TipStyleScroll = TipStyle.Show;
            grLKE.DisplayLayout.Scrollbars = Scrollbars.Horizontal;
            grLKE.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            grLKE.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            grLKE.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grLKE.Location = new Point(277, -3);
            grLKE.Name = "grLKE";
            grLKE.Size = new Size(576, 459);
            grLKE.TabIndex = 15;
            grLKE.BeforeRowActivate += new RowEventHandler(grLKE_BeforeRowActivate);
            // 
            // ngay_adung
            // 
            appearance2.TextHAlignAsString = "Center";
            ngay_adung.Appearance = appearance2;
            ngay_adung.ClipMode = MaskMode.Raw;
            ngay_adung.EditAs = EditAsType.DateTime;
            ngay_adung.f_sht_tkhao = "";
            ngay_adung.f_tkhao = "";
            ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            ngay_adung.kieu_date = false;
            ngay_adung.kieu_luu = Cthuvien.ngay.kieu.yyyymmdd;
            ngay_adung.ktra = false;
            ngay_adung.Location = new Point(99, 13);
            ngay_adung.Name = "ngay_adung";
            ngay_adung.nhap = false;
            ngay_adung.PromptChar = ' ';
            ngay_adung.Size = new Size(100, 22);
            ngay_adung.TabIndex = 0;
            ngay_adung.ten = "";
            ngay_adung.Text = "31/03/2010";
            ngay_adung.Leave += new EventHandler(ngay_adung_Leave);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label11.Location = new Point(2, 184);
            label11.Name = "label11";
            label11.Size = new Size(60, 15);
            label11.TabIndex = 240;
            label11.Text = "Phần trăm";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label15.Location = new Point(169, 184);
            label15.Name = "label15";
            label15.Size = new Size(26, 15);
            label15.TabIndex = 246;
            label15.Text = "(%)";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label16.Location = new Point(205, 241);
            label16.Name = "label16";
            label16.Size = new Size(41, 15);
            label16.TabIndex = 342;
            label16.Text = "(VND)";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label17.Location = new Point(2, 242);
            label17.Name = "label17";
            label17.Size = new Size(82, 15);
            label17.TabIndex = 341;
            label17.Text = "Cước tối thiểu";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.Location = new Point(96, 441);
            label18.Name = "label18";
            label18.Size = new Size(126, 15);
            label18.TabIndex = 348;
            label18.Text = "Nhấn nút Esc để thoát";
            // 
            // tren
            // 
            appearance4.TextHAlignAsString = "Right";
            tren.Appearance = appearance4;
            tren.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tren.gchu = "";
            tren.Location = new Point(99, 149);
            tren.MaskInput = "{LOC}nn,nnn";
            tren.Name = "tren";
            tren.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tren.PromptChar = ' ';
            tren.Size = new Size(64, 25);
            tren.so_nguyen = 5;
            tren.TabIndex = 5;
            // 
            // den
            // 
            appearance10.TextHAlignAsString = "Right";
            den.Appearance = appearance10;
            den.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            den.gchu = "";
            den.Location = new Point(204, 149);
            den.MaskInput = "{LOC}nn,nnn";
            den.Name = "den";
            den.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            den.PromptChar = ' ';
            den.Size = new Size(67, 25);
            den.so_nguyen = 5;
            den.TabIndex = 6;
            // 
            // cuoc
            // 
            appearance7.TextHAlignAsString = "Right";
            cuoc.Appearance = appearance7;
            cuoc.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cuoc.gchu = "";
            cuoc.Location = new Point(99, 207);
            cuoc.MaskInput = "{LOC}nnn,nnn,nnn";
            cuoc.Name = "cuoc";
            cuoc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            cuoc.PromptChar = ' ';
            cuoc.Size = new Size(100, 25);
            cuoc.so_nguyen = 9;
            cuoc.TabIndex = 8;
            // 
            // phantram
            // 
            appearance12.TextHAlignAsString = "Right";
            phantram.Appearance = appearance12;
            phantram.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            phantram.gchu = "";
            phantram.Location = new Point(99, 178);
            phantram.MaskInput = "{LOC}nnn.nn";
            phantram.Name = "phantram";
            phantram.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            phantram.PromptChar = ' ';
            phantram.Size = new Size(64, 25);
            phantram.so_nguyen = 3;
            phantram.so_tp = 2;
            phantram.TabIndex = 7;
            // 
            // toithieu
            // 
            appearance6.TextHAlignAsString = "Right";
            toithieu.Appearance = appearance6;
            toithieu.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toithieu.gchu = "";
            toithieu.Location = new Point(99, 236);
            toithieu.MaskInput = "{LOC}nnn,nnn,nnn";
            toithieu.Name = "toithieu";
            toithieu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            toithieu.PromptChar = ' ';
            toithieu.Size = new Size(100, 25);
            toithieu.so_nguyen = 9;
            toithieu.TabIndex = 9;
            // 
            // kluong_cong
            // 
            appearance5.TextHAlignAsString = "Right";
            kluong_cong.Appearance = appearance5;
            kluong_cong.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            kluong_cong.gchu = "";
            kluong_cong.Location = new Point(99, 264);
            kluong_cong.MaskInput = "{LOC}n,nnn";
            kluong_cong.Name = "kluong_cong";
            kluong_cong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            kluong_cong.PromptChar = ' ';
            kluong_cong.Size = new Size(64, 25);
            kluong_cong.so_nguyen = 4;
            kluong_cong.TabIndex = 10;
            // 
            // cuoc_cong
            // 
            appearance3.TextHAlignAsString = "Right";
            cuoc_cong.Appearance = appearance3;
            cuoc_cong.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cuoc_cong.gchu = "";
            cuoc_cong.Location = new Point(204, 264);
            cuoc_cong.MaskInput = "{LOC}nnn,nnn,nnn";
            cuoc_cong.Name = "cuoc_cong";
            cuoc_cong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            cuoc_cong.PromptChar = ' ';
            cuoc_cong.Size = new Size(67, 25);
            cuoc_cong.so_nguyen = 9;
            cuoc_cong.TabIndex = 11;
            // 
            // ma_loai
            // 
            ma_loai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            ma_loai.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ma_loai.kieu = null;
            ma_loai.Location = new Point(99, 91);
            ma_loai.Name = "ma_loai";
            ma_loai.Size = new Size(172, 25);
            ma_loai.TabIndex = 3;
            ma_loai.ten = "";
            // 
            // pt_ma
            // 
            pt_ma.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            pt_ma.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            pt_ma.kieu = null;
            pt_ma.Location = new Point(99, 62);
            pt_ma.Name = "pt_ma";
            pt_ma.Size = new Size(172, 25);
            pt_ma.TabIndex = 2;
            pt_ma.ten = "";
            // 
            // kluong_loai
            // 
            kluong_loai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            kluong_loai.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            kluong_loai.kieu = null;
            kluong_loai.Location = new Point(99, 120);
            kluong_loai.Name = "kluong_loai";
            kluong_loai.Size = new Size(53, 25);
            kluong_loai.TabIndex = 4;
            kluong_loai.ten = "";
            // 
            // MA
            // 
            MA.CharacterCasing = CharacterCasing.Upper;
            MA.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MA.Location = new Point(99, 37);
            MA.Name = "MA";
            MA.Size = new Size(100, 22);
            MA.TabIndex = 1;
            MA.Leave += new EventHandler(Ma_Leave);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(169, 270);
            label2.Name = "label2";
            label2.Size = new Size(35, 15);
            label2.TabIndex = 349;
            label2.Text = "Cước";
            // 
            // BP_MA_CUOC_TN_VAT
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(854, 458);
            Controls.Add(label2);
            Controls.Add(kluong_loai);
            Controls.Add(ma_loai);
            Controls.Add(pt_ma);
            Controls.Add(cuoc_cong);
            Controls.Add(kluong_cong);
            Controls.Add(toithieu);
            Controls.Add(phantram);
            Controls.Add(cuoc);
            Controls.Add(den);
            Controls.Add(tren);
            Controls.Add(label18);
            Controls.Add(label16);
            Controls.Add(label17);
            Controls.Add(grLKE);
            Controls.Add(ngay_adung);
            Controls.Add(label15);
            Controls.Add(label1);
            Controls.Add(label13);
            Controls.Add(label14);
            Controls.Add(label10);
            Controls.Add(label11);
            Controls.Add(label8);
            Controls.Add(label9);
            Controls.Add(label7);
            Controls.Add(MA);
            Controls.Add(label6);
            Controls.Add(ghichu);
            Controls.Add(nsd);
            Controls.Add(btnNhap);
            Controls.Add(btnXoa);
            Controls.Add(label12);
            Controls.Add(label4);
            Controls.Add(label3);
            Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BP_MA_CUOC_TN_VAT";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Danh mục cước các dịch vụ cộng thêm trong nước";
            Load += new EventHandler(BP_ma_cuoc_tn_vat_Load);
            ((ISupportInitialize)grLKE).EndInit();
            ((ISupportInitialize)tren).EndInit();
            ((ISupportInitialize)den).EndInit();
            ((ISupportInitialize)cuoc).EndInit();
            ((ISupportInitialize)phantram).EndInit();
            ((ISupportInitialize)toithieu).EndInit();
            ((ISupportInitialize)kluong_cong).EndInit();
            ((ISupportInitialize)cuoc_cong).EndInit();
            ((ISupportInitialize)ma_loai).EndInit();
            ((ISupportInitialize)pt_ma).EndInit();
            ((ISupportInitialize)kluong_loai).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
