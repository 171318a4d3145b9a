/*
 * A search form: loading sets default filters, and the search button sends them to the
 * "PHD_CT_TIM" listing and binds the returned table to the gr_ctu grid through ultraDataSource2.
 * For user unit "610" the numeric range boxes so and so_c are hidden and the code boxes ma_d and
 * ma_c are shown, and the search then reads its range from those code boxes. Clicking a grid cell
 * writes the row's so_id into the owner form's "ret_so_id" control. Clicking the grid copies ma
 * and ten from the active row onto this form.
 */
using System;
using Cthuvien;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Infragistics.Documents.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Infragistics.Win.Misc;

namespace QuameFen.Forms
{
    public class ac_tim : fnhap
    {
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Cthuvien.nut btn_tim;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Cthuvien.ngay ngayd;
        private Cthuvien.ngay ngayc;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Cthuvien.DR_nhapE l_ct;
        private Cthuvien.kieu loai_nh;
        private Cthuvien.ma dvi_nh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Cthuvien.ma ma;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Cthuvien.so so;
        private Cthuvien.so so_c;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Cthuvien.ma ma_d;
        private Cthuvien.ma ma_c;
        private System.ComponentModel.IContainer components = null;

        public ac_tim()
        {
            InitializeComponent();
            P_LKE();
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {
        }

        private void ac_tim_Load(object sender, EventArgs e)
        {
            P_LKE();
            // Index 0 is the item whose DataValue is "3", so by default that value is sent as the
            // document-type parameter.
            l_ct.SelectedIndex = 0;
            //XU LY RIENG CHO DH
            se.se_nsd nsd = se.Fse_KTRA();
            // ma_d and ma_c start hidden in InitializeComponent, so only this branch makes them
            // visible.
            if (nsd.ma_dvi == "610")
            {
                so.Visible = false;
                so_c.Visible = false;
                ma_d.Visible = true;
                ma_c.Visible = true;
            }
            // The "01" parts are literal and only yyyy is replaced, so the start date becomes
            // January 1 of the current year.
            ngayd.Text = DateTime.Now.ToString("01/01/yyyy");
            // LAY MA HOI
            DataTable dt = dbsql.Fdt_LKE("PHD_HOI_MA");
            // When the listing returns no rows, the user sees an error and ma keeps its previous
            // text.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: chưa khai mã bill");
            }
            else ma.Text = dt.Rows[0]["ma"].ToString();
        }

        private void nhom_cp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void lbl1_Click(object sender, EventArgs e)
        {
        }

        private void CHUYEN_HANG()
        {
            if (gr_ctu.ActiveRow == null) return;
            int row_index = gr_ctu.ActiveRow.Index;
            // The grid's active-row index is used as a position in the table rebuilt from the
            // grid.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_ctu);
            DataRow row = dt.Rows[row_index];
            form.P_ROW_TEXT(this, row, "ma,ten");
        }

        private void btn_nhap_Click(object sender, EventArgs e)
        {
            try
            {
                se.se_nsd nsd = se.Fse_KTRA();
                System.Data.DataTable dt = new System.Data.DataTable();
                string d = chuyen.CNG_CSO(ngayd.Text);
                string c = chuyen.CNG_CSO(ngayc.Text);
                string lnh = loai_nh.Text;
                string dvi = dvi_nh.Text;
                string lct = l_ct.Value.ToString();
                string ma_ct = ma.Text;
                // Every occurrence of this digit run is removed from the number's string form
                // before it is sent.
                string so_ct = so.Value.ToString().Replace("8933609", "");
                string cb = so_c.Value.ToString().Replace("8933609", "");
                if (nsd.ma_dvi == "610")
                {
                    try
                    {
                        // This takes characters 2 to 7 of the trimmed code, so "A123456B" gives
                        // "123456". A code shorter than 7 characters throws, and the catch then
                        // sets both bounds to "0".
                        so_ct = ma_d.Text.Trim().Substring(1, 6);
                        cb = ma_c.Text.Trim().Substring(1, 6);
                    }
                    catch
                    {
                        so_ct = "0";
                        cb = "0";
                    }

                }
                string mvt = "";
                // Without a unit, the receiving type is cleared as well, so it is never sent
                // alone.
                if (dvi == "") lnh = "";

                // The listing receives its parameters by position, so this order must be kept. mvt
                // is always empty.
                object[] _p = new object[] { d, c, lnh, dvi, lct, ma_ct, so_ct, mvt,cb };
                dt = dbsql.Fdt_LKE(_p, "PHD_CT_TIM");
                // The result is loaded into ultraDataSource2, and the grid is then rebound to it.
                bang.bang_ultra(ref ultraDataSource2, dt);
                gr_ctu.DataSource = ultraDataSource2;
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
}

        private void P_LKE()
        {
        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception a)
            {
                form.P_LOI(this, a.Message);
            }
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            String so_id = gr_ctu.ActiveRow.Cells["so_id"].Value.ToString();
            try
            {
                // If Owner is null or has no control named "ret_so_id", the exception is swallowed
                // and nothing is written.
                this.Owner.Controls["ret_so_id"].Text = so_id;
            }
            catch { }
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
        /// btn_tim's Click is wired to btn_nhap_Click. ma_d and ma_c share positions with so and
        /// so_c, and only one pair is visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("l_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_n");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_n");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_htc");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("l_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_n");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_n");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_htc");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.so_c = new Cthuvien.so();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.so = new Cthuvien.so();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ma = new Cthuvien.ma();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.dvi_nh = new Cthuvien.ma();
            this.loai_nh = new Cthuvien.kieu();
            this.l_ct = new Cthuvien.DR_nhapE();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ngayc = new Cthuvien.ngay();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ngayd = new Cthuvien.ngay();
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btn_tim = new Cthuvien.nut();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_d = new Cthuvien.ma();
            this.ma_c = new Cthuvien.ma();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_c)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvi_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_d)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_c)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // so_c
            // 
            appearance1.TextHAlignAsString = "Right";
            this.so_c.Appearance = appearance1;
            this.so_c.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_c.gchu = "";
            this.so_c.Location = new System.Drawing.Point(374, 307);
            this.so_c.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.so_c.MaskInput = "{LOC}nn,nnn,nnn,nnn,nnn,nnn,nnn";
            this.so_c.MaxValue = 99999999999999D;
            this.so_c.Name = "so_c";
            this.so_c.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.so_c.PromptChar = ' ';
            this.so_c.Size = new System.Drawing.Size(152, 25);
            this.so_c.so_nguyen = 20;
            this.so_c.TabIndex = 8;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(315, 309);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel6.TabIndex = 123;
            this.ultraLabel6.Text = "Từ số";
            // 
            // so
            // 
            appearance2.TextHAlignAsString = "Right";
            this.so.Appearance = appearance2;
            this.so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so.gchu = "";
            this.so.Location = new System.Drawing.Point(157, 309);
            this.so.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.so.MaskInput = "{LOC}nn,nnn,nnn,nnn,nnn,nnn,nnn";
            this.so.MaxValue = 99992147483647D;
            this.so.MinValue = -99992147483648D;
            this.so.Name = "so";
            this.so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.so.PromptChar = ' ';
            this.so.Size = new System.Drawing.Size(151, 25);
            this.so.so_nguyen = 20;
            this.so.TabIndex = 7;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(92, 309);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel5.TabIndex = 121;
            this.ultraLabel5.Text = "Từ số";
            // 
            // ma
            // 
            appearance3.ForeColor = System.Drawing.Color.MediumBlue;
            appearance3.TextHAlignAsString = "Center";
            this.ma.Appearance = appearance3;
            this.ma.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma.f_sht_tkhao = "";
            this.ma.f_tkhao = "";
            this.ma.gchu = "";
            this.ma.kt_loc = "/:";
            this.ma.ktra = "";
            this.ma.lke = "";
            this.ma.Location = new System.Drawing.Point(374, 279);
            this.ma.Name = "ma";
            this.ma.Size = new System.Drawing.Size(152, 21);
            this.ma.TabIndex = 6;
            this.ma.ten = "";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(315, 279);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel3.TabIndex = 119;
            this.ultraLabel3.Text = "Mã";
            // 
            // dvi_nh
            // 
            appearance4.ForeColor = System.Drawing.Color.MediumBlue;
            appearance4.TextHAlignAsString = "Center";
            this.dvi_nh.Appearance = appearance4;
            this.dvi_nh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dvi_nh.f_sht_tkhao = "";
            this.dvi_nh.f_tkhao = "";
            this.dvi_nh.gchu = "";
            this.dvi_nh.kt_loc = "/:";
            this.dvi_nh.ktra = "";
            this.dvi_nh.lke = "";
            this.dvi_nh.Location = new System.Drawing.Point(204, 279);
            this.dvi_nh.Name = "dvi_nh";
            this.dvi_nh.Size = new System.Drawing.Size(104, 21);
            this.dvi_nh.TabIndex = 5;
            this.dvi_nh.ten = "";
            // 
            // loai_nh
            // 
            appearance5.TextHAlignAsString = "Center";
            this.loai_nh.Appearance = appearance5;
            this.loai_nh.lke = "D;B;C;L;K;";
            this.loai_nh.Location = new System.Drawing.Point(158, 279);
            this.loai_nh.Name = "loai_nh";
            this.loai_nh.Size = new System.Drawing.Size(25, 21);
            this.loai_nh.TabIndex = 4;
            this.loai_nh.Tag = 0;
            this.loai_nh.ten = "";
            this.loai_nh.Text = "D";
            // 
            // l_ct
            // 
            this.l_ct.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.l_ct.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "3";
            valueListItem1.DisplayText = "Toàn bộ";
            valueListItem2.DataValue = "0";
            valueListItem2.DisplayText = "Nhận về";
            valueListItem3.DataValue = "1";
            valueListItem3.DisplayText = "Xuất dùng";
            valueListItem4.DataValue = "2";
            valueListItem4.DisplayText = "Điều chuyển";
            this.l_ct.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.l_ct.kieu = null;
            this.l_ct.Location = new System.Drawing.Point(578, 250);
            this.l_ct.Name = "l_ct";
            this.l_ct.Size = new System.Drawing.Size(103, 25);
            this.l_ct.TabIndex = 3;
            this.l_ct.ten = "";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(532, 250);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel2.TabIndex = 115;
            this.ultraLabel2.Text = "Loại CT";
            // 
            // ngayc
            // 
            appearance6.TextHAlignAsString = "Center";
            this.ngayc.Appearance = appearance6;
            this.ngayc.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngayc.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngayc.f_sht_tkhao = "";
            this.ngayc.f_tkhao = "";
            this.ngayc.InputMask = "{LOC}dd/mm/yyyy";
            this.ngayc.kieu_date = false;
            this.ngayc.ktra = false;
            this.ngayc.Location = new System.Drawing.Point(374, 250);
            this.ngayc.Name = "ngayc";
            this.ngayc.PromptChar = ' ';
            this.ngayc.Size = new System.Drawing.Size(152, 20);
            this.ngayc.TabIndex = 2;
            this.ngayc.ten = "";
            this.ngayc.Text = "04/11/2014";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(315, 250);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel1.TabIndex = 112;
            this.ultraLabel1.Text = "Đến ngày";
            // 
            // ngayd
            // 
            appearance7.TextHAlignAsString = "Center";
            this.ngayd.Appearance = appearance7;
            this.ngayd.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngayd.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngayd.f_sht_tkhao = "";
            this.ngayd.f_tkhao = "";
            this.ngayd.InputMask = "{LOC}dd/mm/yyyy";
            this.ngayd.kieu_date = false;
            this.ngayd.ktra = false;
            this.ngayd.Location = new System.Drawing.Point(157, 250);
            this.ngayd.Name = "ngayd";
            this.ngayd.PromptChar = ' ';
            this.ngayd.Size = new System.Drawing.Size(151, 20);
            this.ngayd.TabIndex = 1;
            this.ngayd.ten = "";
            this.ngayd.Text = "04/11/2014";
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance8;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "LCT";
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Width = 40;
            ultraGridColumn3.Header.Caption = "Số CT";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 140;
            ultraGridColumn4.Header.Caption = "Loại nhận";
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn5.Header.Caption = "Mã nhận";
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn6.Header.VisiblePosition = 7;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.Caption = "Mã";
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn8.Header.Caption = "Ngày";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance15;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance18;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_ctu.Location = new System.Drawing.Point(5, 22);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(686, 216);
            this.gr_ctu.TabIndex = 8;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            this.gr_ctu.Click += new System.EventHandler(this.gr_ctu_Click);
            // 
            // btn_tim
            // 
            this.btn_tim.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_tim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_tim.Location = new System.Drawing.Point(276, 355);
            this.btn_tim.Name = "btn_tim";
            this.btn_tim.Size = new System.Drawing.Size(75, 25);
            this.btn_tim.TabIndex = 11;
            this.btn_tim.Text = "Tìm";
            this.btn_tim.Click += new System.EventHandler(this.btn_nhap_Click);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(92, 279);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel9.TabIndex = 107;
            this.ultraLabel9.Text = "Đvi nhận";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(92, 250);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel4.TabIndex = 103;
            this.ultraLabel4.Text = "Từ ngày";
            // 
            // ma_d
            // 
            appearance20.ForeColor = System.Drawing.Color.MediumBlue;
            appearance20.TextHAlignAsString = "Center";
            this.ma_d.Appearance = appearance20;
            this.ma_d.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_d.f_sht_tkhao = "";
            this.ma_d.f_tkhao = "";
            this.ma_d.gchu = "";
            this.ma_d.kt_loc = "/:";
            this.ma_d.ktra = "";
            this.ma_d.lke = "";
            this.ma_d.Location = new System.Drawing.Point(157, 311);
            this.ma_d.Name = "ma_d";
            this.ma_d.Size = new System.Drawing.Size(150, 21);
            this.ma_d.TabIndex = 9;
            this.ma_d.ten = "";
            this.ma_d.Visible = false;
            // 
            // ma_c
            // 
            appearance21.ForeColor = System.Drawing.Color.MediumBlue;
            appearance21.TextHAlignAsString = "Center";
            this.ma_c.Appearance = appearance21;
            this.ma_c.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_c.f_sht_tkhao = "";
            this.ma_c.f_tkhao = "";
            this.ma_c.gchu = "";
            this.ma_c.kt_loc = "/:";
            this.ma_c.ktra = "";
            this.ma_c.lke = "";
            this.ma_c.Location = new System.Drawing.Point(374, 309);
            this.ma_c.Name = "ma_c";
            this.ma_c.Size = new System.Drawing.Size(150, 21);
            this.ma_c.TabIndex = 10;
            this.ma_c.ten = "";
            this.ma_c.Visible = false;
            // 
            // ac_tim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 394);
            this.Controls.Add(this.ma_c);
            this.Controls.Add(this.ma_d);
            this.Controls.Add(this.so_c);
            this.Controls.Add(this.so);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ma);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.dvi_nh);
            this.Controls.Add(this.loai_nh);
            this.Controls.Add(this.l_ct);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ngayc);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ngayd);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.btn_tim);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.ultraLabel4);
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ac_tim";
            this.Text = "Tìm điều chuyển";
            this.Load += new System.EventHandler(this.ac_tim_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvi_nh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_nh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_ct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_d)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_c)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
