/*
 * Builds a form derived from fnhap with a customer code box, date field, amount field, save and
 * delete buttons and a read-only grid. The load, button and grid handlers have empty bodies, and
 * any key pressed in the code box calls Get_Data.
 */
namespace QuameFen.Forms.KH
{
    using Cthuvien;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    public class cn_nb : fnhap
    {
        private Button btnNhap;
        private Button btnXoa;
        private IContainer components = null;
        private UltraGrid gr_lke;
        private TextBox ma;
        private Label label1;
        private Label label2;
        private ngay ngay_thu;
        private Label label3;
        private so tongtien;
        private Label lblnsd;

        public cn_nb()
        {
            this.InitializeComponent();
        }

        private void cn_nb_Load(object sender, EventArgs e)
        {
        }

        private void btnNhap_Click(object sender, EventArgs e)
        {
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
        }

        private void Get_Data()
        {
        }

        /// <summary>
        /// Fires on every KeyDown, not just Enter, so Get_Data runs once per key pressed.
        /// </summary>
        private void ma_KeyDown(object sender, KeyEventArgs e)
        {
            this.Get_Data();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind by key (so_id, ma_kh, ngay_ht, tien_thu); so_id is hidden, and the
        /// band's AllowUpdate false makes rows read-only.
        /// </summary>
        private void InitializeComponent()
        {
            UltraGridBand band = new UltraGridBand("Band 0", -1);
            UltraGridColumn column = new UltraGridColumn("so_id");
            UltraGridColumn column2 = new UltraGridColumn("ma_kh", -1, null, 0, SortIndicator.Ascending, false);
            UltraGridColumn column3 = new UltraGridColumn("ngay_ht");
            UltraGridColumn column4 = new UltraGridColumn("tien_thu", 0);
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.btnNhap = new Button();
            this.btnXoa = new Button();
            this.gr_lke = new UltraGrid();
            this.ma = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.ngay_thu = new ngay();
            this.label3 = new Label();
            this.tongtien = new so();
            this.lblnsd = new Label();
            ((ISupportInitialize) this.gr_lke).BeginInit();
            ((ISupportInitialize) this.tongtien).BeginInit();
            base.SuspendLayout();
            this.btnNhap.Font = new Font("Times New Roman", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnNhap.Location = new Point(0x3d, 0xeb);
            this.btnNhap.Name = "btnNhap";
            this.btnNhap.Size = new Size(0x3b, 0x1a);
            this.btnNhap.TabIndex = 4;
            this.btnNhap.Text = "Lưu";
            this.btnNhap.UseVisualStyleBackColor = true;
            this.btnNhap.Click += new EventHandler(this.btnNhap_Click);
            this.btnXoa.Font = new Font("Times New Roman", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnXoa.Location = new Point(0x92, 0xeb);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(0x3b, 0x1a);
            this.btnXoa.TabIndex = 5;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            this.gr_lke.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            column.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            column.Header.Caption = "ma_dvi";
            column.Header.VisiblePosition = 0;
            column.Hidden = true;
            column2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            column2.Header.Caption = "Mã KH";
            column2.Header.VisiblePosition = 1;
            column2.Width = 0x45;
            column3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            column3.Header.Caption = "Ngày thu";
            column3.Header.VisiblePosition = 2;
            column3.Width = 0x60;
            column4.Header.Caption = "Tổng tiền";
            column4.Header.VisiblePosition = 3;
            band.Columns.AddRange(new object[] { column, column2, column3, column4 });
            band.Override.AllowUpdate = DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.BandsSerializer.Add(band);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            appearance.BackColor = Color.FromArgb(0xc0, 0xc0, 0xff);
            appearance.ForeColor = Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance;
            this.gr_lke.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.None;
            this.gr_lke.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.Sorted;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.RowFilterAction = RowFilterAction.DisableFilteredOutRows;
            this.gr_lke.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.gr_lke.DisplayLayout.Override.TipStyleScroll = TipStyle.Show;
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.gr_lke.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gr_lke.Location = new Point(0x14f, 0x1f);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new Size(0x149, 0x155);
            this.gr_lke.TabIndex = 6;
            this.gr_lke.ClickCell += new ClickCellEventHandler(this.gr_lke_ClickCell);
            this.ma.CharacterCasing = CharacterCasing.Upper;
            this.ma.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ma.Location = new Point(0x71, 0x47);
            this.ma.Name = "ma";
            this.ma.Size = new Size(0x7a, 0x19);
            this.ma.TabIndex = 1;
            this.ma.KeyDown += new KeyEventHandler(this.ma_KeyDown);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(13, 0x4b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5a, 0x0f);
            this.label1.TabIndex = 0x175;
            this.label1.Text = "Mã khách hàng";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(12, 0x7b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x39, 0x0f);
            this.label2.TabIndex = 0x177;
            this.label2.Text = "Ngày thu";
            appearance2.TextHAlignAsString = "Center";
            this.ngay_thu.Appearance = appearance2;
            this.ngay_thu.ClipMode = MaskMode.Raw;
            this.ngay_thu.EditAs = EditAsType.String;
            this.ngay_thu.f_sht_tkhao = "";
            this.ngay_thu.f_tkhao = "";
            this.ngay_thu.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_thu.kieu_date = false;
            this.ngay_thu.kieu_luu = ngay.kieu.PT_NN;
            this.ngay_thu.ktra = false;
            this.ngay_thu.Location = new Point(0x71, 0x79);
            this.ngay_thu.Name = "ngay_thu";
            this.ngay_thu.nhap = false;
            this.ngay_thu.PromptChar = ' ';
            this.ngay_thu.Size = new Size(0x6b, 0x14);
            this.ngay_thu.TabIndex = 2;
            this.ngay_thu.ten = "";
            this.ngay_thu.Text = "07/12/2012";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(13, 170);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3b, 0x0f);
            this.label3.TabIndex = 0x17b;
            this.label3.Text = "Tổng tiền";
            appearance3.TextHAlignAsString = "Right";
            this.tongtien.Appearance = appearance3;
            this.tongtien.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tongtien.gchu = "";
            this.tongtien.Location = new Point(0x71, 0xa4);
            this.tongtien.MaskInput = "{LOC}nnn,nnn";
            this.tongtien.Name = "tongtien";
            this.tongtien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tongtien.PromptChar = ' ';
            this.tongtien.Size = new Size(0x6b, 0x19);
            this.tongtien.so_nguyen = 100;
            this.tongtien.TabIndex = 3;
            this.lblnsd.AutoSize = true;
            this.lblnsd.Font = new Font("Times New Roman", 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.lblnsd.Location = new Point(0x1c, 0x1f);
            this.lblnsd.Name = "lblnsd";
            this.lblnsd.Size = new Size(0x20, 0x13);
            this.lblnsd.TabIndex = 0x17d;
            this.lblnsd.Text = "nsd";
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2b7, 0x18a);
            base.Controls.Add(this.lblnsd);
            base.Controls.Add(this.tongtien);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.ngay_thu);
            base.Controls.Add(this.btnNhap);
            base.Controls.Add(this.btnXoa);
            base.Controls.Add(this.gr_lke);
            base.Controls.Add(this.ma);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "cn_nb";
            base.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "Công nợ nội bộ";
            base.Load += new EventHandler(this.cn_nb_Load);
            ((ISupportInitialize) this.gr_lke).EndInit();
            ((ISupportInitialize) this.tongtien).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
