/*
 * Edits a list of incoming mail routes, each keyed by a vehicle code picked in the pt_ma drop-down
 * plus the uppercase code typed in MA. The grid is filled from Cbp_ma_duong_thu_den.Fdt_LKE, which
 * is passed either the selected vehicle code or an empty string. Activating a grid row copies its
 * cells into the edit controls. Leaving MA looks the pair up and fills the other fields from it.
 * Accept saves the row through P_NHAP and reselects it, and Delete removes the active row and
 * moves to the row above it.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuameFen.Classes;
namespace QuameFen
{
    public class BP_MA_DUONG_THU_DEN : fnhap
    {
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label nsd;
        private UltraGrid grLKE;
        private System.Windows.Forms.Button btnNhap;
        private System.Windows.Forms.Button btnXoa;
        private System.Windows.Forms.TextBox ten;
        private System.Windows.Forms.TextBox MA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ghichu;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label18;
        private Cthuvien.so gio_nhan;
        private Cthuvien.so tan_suat;
        private System.Windows.Forms.ToolTip toolTip1;
        private DR_nhapE pt_ma;
        private System.ComponentModel.IContainer components = null;
        public BP_MA_DUONG_THU_DEN()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because grLKE is only created there.
            grid2.P_ENTER_TAB(grLKE);
        }

        private void BP_MA_DUONG_THU_DEN_LOAD(object sender, EventArgs e)
        {
            // The grid is loaded with an empty argument before the vehicle drop-down is bound, so
            // it has rows even before any vehicle is chosen.
            LoadData("");
            P_DPRO();
        }
        private void Ma_FormClosed(object sender, FormClosedEventArgs e)
        {
            // passControl comes from the fnhap base; when a caller has set it, it receives the MA
            // box on close so it can read the chosen code.
            if (passControl != null) passControl(MA);
        }

        private void grLKE_BeforeRowActivate(object sender, RowEventArgs e)
        {
            Cthuvien.form.P_ROW_TEXT(this, e.Row);
        }

        private void txtMa_Leave(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = Cbp_ma_duong_thu_den.P_TIM(
                    chuyen.OBJ_S(this.pt_ma.Value),
                    chuyen.OBJ_S(this.MA.Text));
                // Fills every field from the found row except pt_ma and MA, so the key the user
                // typed is kept.
                Cthuvien.form.P_ROW_TEXT(this, dr, "pt_ma,MA");
                grLKE.ActiveRow = grid2.Fgr_TIM_ROW(grLKE, chuyen.OBJ_S(this.MA.Text));
                // A second lookup on the MA text alone; if it finds nothing, an error is shown and
                // focus returns to MA.
                DataRow dr1 = Cht_ma_dvi.P_TIM(chuyen.OBJ_S(MA.Text));
                if (dr1 == null)
                {
                    form.P_LOI(this, "mã đường thư phải thuộc mã bưu cục");
                    MA.Focus();
                }
                return;
            }
            catch (Exception loi)
            {
                Cthuvien.form2.F_LOI(loi.Message);
            }
            
        }
        private void btnNhap_Click(object sender, EventArgs e)
        {
            if (MA.Text == "")
            {
                MessageBox.Show("Hãy nhập mã:loi");
                MA.Focus();
                return;
            }
            if (ten.Text == "")
            {
                MessageBox.Show("Hãy nhập tên:loi");
                ten.Focus();
                return;
            }

            // Frequency and receive hour go through OBJ_I as integers, although both editors are
            // set up as double.
            Cbp_ma_duong_thu_den.P_NHAP(
                chuyen.OBJ_S(this.pt_ma.Value),
                chuyen.OBJ_S(this.MA.Text),
                chuyen.OBJ_S(this.ten.Text),
                chuyen.OBJ_I(this.tan_suat.Text),
                chuyen.OBJ_I(this.gio_nhan.Text),
                chuyen.OBJ_S(this.ghichu.Text)
                );
            string[] primarykey = new string[] {
                chuyen.OBJ_S(this.pt_ma.Value),
                chuyen.OBJ_S(this.MA.Text),
            };
            // The grid is reloaded with an empty argument, and the saved row is then found again
            // by both key columns, pt_ma and ma, together.
            LoadData("");
            grLKE.ActiveRow = grid2.Fgr_TIM_ROW(grLKE, new string[] { "pt_ma", "ma" }, primarykey);
            pt_ma.Focus();
        }
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                UltraGridRow rowActive = grLKE.ActiveRow;
                if (rowActive == null) return;
                // Index of the row above the one being deleted. For example, deleting row 3 of the
                // reloaded list activates row 2, while deleting row 0 gives -1, so the key fields
                // are cleared instead.
                int tgian_index = this.grLKE.ActiveRow.Index - 1;
                Cbp_ma_duong_thu_den.P_XOA(
                     chuyen.OBJ_S(rowActive.Cells["pt_ma"].Value),
                     chuyen.OBJ_S(rowActive.Cells["ma"].Value));
                // The reload uses the current vehicle code, so tgian_index is checked against the
                // new row count.
                LoadData(chuyen.OBJ_S(pt_ma.Value));
                if (tgian_index >= 0 && tgian_index < grLKE.Rows.Count)
                    grLKE.ActiveRow = grLKE.Rows[tgian_index];
                else
                    form.P_MOI(this, "pt_ma,ma");
                pt_ma.Focus();
            }
            catch (Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
        }
        private void gio_den_Leave(object sender, EventArgs e)
        {
            double gio = chuyen.OBJ_N((sender as TextBox).Text);
            // Accepts values above 0 up to 24. For example, 0 is rejected, 24 passes and 24.5 is
            // rejected, and on rejection focus stays in the box.
            if (gio <= 0 || gio > 24)
            {
                form.P_LOI("loi:giá trị từ 1..24:loi");
                (sender as TextBox).Focus();
                return;
            }
        }

        private void LoadData(string pt_ma)
        {
            DataTable dt = Cbp_ma_duong_thu_den.Fdt_LKE(pt_ma);
            grLKE.SetDataBinding(dt, null, true);
        }

        private void P_DPRO()
        {
            // The drop-down shows the ten column and returns the ma column as Value, and the other
            // handlers send that Value on as the vehicle code.
            pt_ma.DataSource = QuameFen.Classes.Cbp_ma_ptien.Fdt_LKE();
            pt_ma.DisplayMember = "ten";
            pt_ma.ValueMember = "ma";
            pt_ma.SelectedIndex = 0;
        }

        private void pt_ma_SelectionChanged(object sender, EventArgs e)
        {
            // Each new vehicle choice reloads the grid with that vehicle's code.
            LoadData(chuyen.OBJ_S(pt_ma.Value));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("ma", -1, null, 0, SortIndicator.Descending, false);
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("ten");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.label9 = new System.Windows.Forms.Label();
            this.nsd = new System.Windows.Forms.Label();
            this.grLKE = new UltraGrid();
            this.btnNhap = new System.Windows.Forms.Button();
            this.btnXoa = new System.Windows.Forms.Button();
            this.ten = new System.Windows.Forms.TextBox();
            this.MA = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ghichu = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.gio_nhan = new Cthuvien.so();
            this.tan_suat = new Cthuvien.so();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pt_ma = new DR_nhapE();
            ((ISupportInitialize)(this.grLKE)).BeginInit();
            ((ISupportInitialize)(this.gio_nhan)).BeginInit();
            ((ISupportInitialize)(this.tan_suat)).BeginInit();
            ((ISupportInitialize)(this.pt_ma)).BeginInit();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(105, 108);
            this.label9.Name = "label9";
            this.label9.Size = new Size(54, 15);
            this.label9.TabIndex = 288;
            this.label9.Text = "Tần suất";
            // 
            // nsd
            // 
            this.nsd.AutoSize = true;
            this.nsd.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nsd.Location = new Point(179, 51);
            this.nsd.Name = "nsd";
            this.nsd.Size = new Size(27, 15);
            this.nsd.TabIndex = 287;
            this.nsd.Text = "nsd";
            // 
            // grLKE
            // 
            this.grLKE.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.Caption = "Mã ";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 80;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.Caption = "Tên";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 169;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grLKE.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grLKE.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.grLKE.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.AlignWithDataRows;
            this.grLKE.DisplayLayout.GroupByBox.Hidden = true;
            this.grLKE.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance1.ForeColor = Color.Black;
            this.grLKE.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this.grLKE.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.grLKE.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.grLKE.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grLKE.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.None;
            this.grLKE.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.Sorted;
            this.grLKE.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.grLKE.DisplayLayout.Override.RowFilterAction = RowFilterAction.HideFilteredOutRows;
            this.grLKE.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.grLKE.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.grLKE.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.grLKE.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.grLKE.DisplayLayout.Override.TipStyleScroll = TipStyle.Show;
            this.grLKE.DisplayLayout.Scrollbars = Scrollbars.Horizontal;
            this.grLKE.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.grLKE.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.grLKE.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grLKE.Location = new Point(282, 0);
            this.grLKE.Name = "grLKE";
            this.grLKE.Size = new Size(286, 311);
            this.grLKE.TabIndex = 8;
            this.grLKE.BeforeRowActivate += new RowEventHandler(this.grLKE_BeforeRowActivate);
            // 
            // btnNhap
            // 
            this.btnNhap.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNhap.Location = new Point(115, 255);
            this.btnNhap.Name = "btnNhap";
            this.btnNhap.Size = new Size(76, 24);
            this.btnNhap.TabIndex = 6;
            this.btnNhap.Text = "Chấp nhận";
            this.btnNhap.UseVisualStyleBackColor = true;
            this.btnNhap.Click += new EventHandler(this.btnNhap_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnXoa.Location = new Point(197, 255);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(76, 24);
            this.btnXoa.TabIndex = 7;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            // 
            // ten
            // 
            this.ten.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ten.Location = new Point(73, 75);
            this.ten.Name = "ten";
            this.ten.Size = new Size(200, 22);
            this.ten.TabIndex = 2;
            // 
            // MA
            // 
            this.MA.CharacterCasing = CharacterCasing.Upper;
            this.MA.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MA.Location = new Point(73, 47);
            this.MA.Name = "MA";
            this.MA.Size = new Size(100, 22);
            this.MA.TabIndex = 1;
            this.MA.Leave += new EventHandler(this.txtMa_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(12, 79);
            this.label5.Name = "label5";
            this.label5.Size = new Size(31, 15);
            this.label5.TabIndex = 285;
            this.label5.Text = "Tên ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 51);
            this.label1.Name = "label1";
            this.label1.Size = new Size(25, 15);
            this.label1.TabIndex = 283;
            this.label1.Text = "Mã";
            // 
            // ghichu
            // 
            this.ghichu.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ghichu.Location = new Point(73, 134);
            this.ghichu.Multiline = true;
            this.ghichu.Name = "ghichu";
            this.ghichu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ghichu.Size = new Size(200, 115);
            this.ghichu.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(12, 134);
            this.label12.Name = "label12";
            this.label12.Size = new Size(51, 15);
            this.label12.TabIndex = 301;
            this.label12.Text = "Ghi chú ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(12, 108);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 15);
            this.label2.TabIndex = 303;
            this.label2.Text = "Giờ nhận";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(192, 108);
            this.label4.Name = "label4";
            this.label4.Size = new Size(81, 15);
            this.label4.TabIndex = 288;
            this.label4.Text = "chuyến /ngày";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(12, 21);
            this.label3.Name = "label3";
            this.label3.Size = new Size(44, 15);
            this.label3.TabIndex = 285;
            this.label3.Text = "Ph.tiện";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(12, 292);
            this.label18.Name = "label18";
            this.label18.Size = new Size(126, 15);
            this.label18.TabIndex = 349;
            this.label18.Text = "Nhấn nút Esc để thoát";
            // 
            // gio_nhan
            // 
            appearance2.TextHAlignAsString = "Right";
            this.gio_nhan.Appearance = appearance2;
            this.gio_nhan.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gio_nhan.gchu = "";
            this.gio_nhan.Location = new Point(73, 103);
            this.gio_nhan.MaskInput = "{LOC}nn";
            this.gio_nhan.Name = "gio_nhan";
            this.gio_nhan.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.gio_nhan.PromptChar = ' ';
            this.gio_nhan.Size = new Size(30, 25);
            this.gio_nhan.so_nguyen = 2;
            this.gio_nhan.TabIndex = 3;
            // 
            // tan_suat
            // 
            appearance3.TextHAlignAsString = "Right";
            this.tan_suat.Appearance = appearance3;
            this.tan_suat.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tan_suat.gchu = "";
            this.tan_suat.Location = new Point(164, 103);
            this.tan_suat.MaskInput = "{LOC}nn";
            this.tan_suat.Name = "tan_suat";
            this.tan_suat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tan_suat.PromptChar = ' ';
            this.tan_suat.Size = new Size(30, 25);
            this.tan_suat.so_nguyen = 2;
            this.tan_suat.TabIndex = 4;
            // 
            // pt_ma
            // 
            this.pt_ma.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.pt_ma.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pt_ma.kieu = null;
            this.pt_ma.Location = new Point(73, 16);
            this.pt_ma.Name = "pt_ma";
            this.pt_ma.Size = new Size(139, 25);
            this.pt_ma.TabIndex = 0;
            this.pt_ma.ten = "";
            this.toolTip1.SetToolTip(this.pt_ma, "Mã phương tiện ");
            this.pt_ma.SelectionChanged += new EventHandler(this.pt_ma_SelectionChanged);
            // 
            // BP_MA_DUONG_THU_DEN
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(569, 310);
            this.Controls.Add(this.pt_ma);
            this.Controls.Add(this.tan_suat);
            this.Controls.Add(this.gio_nhan);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ghichu);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.nsd);
            this.Controls.Add(this.grLKE);
            this.Controls.Add(this.btnNhap);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.ten);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.MA);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BP_MA_DUONG_THU_DEN";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Danh mục đường thư đến";
            this.Load += new EventHandler(this.BP_MA_DUONG_THU_DEN_LOAD);
            this.FormClosed += new FormClosedEventHandler(this.Ma_FormClosed);
            ((ISupportInitialize)(this.grLKE)).EndInit();
            ((ISupportInitialize)(this.gio_nhan)).EndInit();
            ((ISupportInitialize)(this.tan_suat)).EndInit();
            ((ISupportInitialize)(this.pt_ma)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
