/*
 * A Windows Forms editor for rate records kept through Cbp_ma_cuoc_qt_chinh, each identified by an
 * effective date, a vehicle (pt_ma), a product type (ma_loai) and a code (MA). The grid grLKE
 * lists the records for the chosen vehicle. Activating a row copies its cells into the inputs and
 * rebuilds the ma_vung grid through P_LKE_BC. That grid merges the full region list with the
 * regions linked to the code. Saving sends the inputs plus the ma_vung table to P_NHAP, and
 * deleting sends a row's four key cells to P_XOA; both then reload grLKE and re-activate a row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using QuameFen.Classes;
namespace QuameFen
{
    public class BP_MA_CUOC_QT_CHINH : fnhap
    {
        private DataTable b_dt_vung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox MA;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ghichu;
        private System.Windows.Forms.Button btnNhap;
        private System.Windows.Forms.Button btnXoa;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private ngay ngay_adung;
        private Label label2;
        private Label label11;
        private UltraGrid grLKE;
        private System.ComponentModel.IContainer components = null;
        private DR_nhapE pt_ma;
        private DR_nhapE ma_loai;
        private so tren;
        private so den;
        private DR_nhapE kluong_loai;
        private so kluong_cong;
        private so cuoc;
        private UltraGrid ma_vung;
        public BP_MA_CUOC_QT_CHINH()
        {
            InitializeComponent();
            grid2.P_ENTER_TAB(grLKE);
        }
        /// <summary>
        /// The list is loaded with an empty vehicle filter before P_DPRO fills the dropdowns.
        /// </summary>
        private void BP_ma_buu_ta_Load(object sender, EventArgs e)
        {
            LoadData("");
            P_DPRO();
        }
        /// <summary>
        /// Hands the date control to passControl only when a caller has set that delegate.
        /// </summary>
        private void Ma_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (passControl != null)
                passControl.Invoke(this.ngay_adung);
        }
        /// <summary>
        /// Fills the inputs from the row being activated, then rebuilds the region list for that
        /// row's ma.
        /// </summary>
        private void grLKE_BeforeRowActivate(object sender, RowEventArgs e)
        {
            form.P_ROW_TEXT(this, e.Row);
            string ma_bc = chuyen.OBJ_S(e.Row.Cells["ma"].Value);
            P_LKE_BC(ma_bc);
        }
        /// <summary>
        /// Looks up the record matching the typed date, type, vehicle and code. The lookup runs
        /// even when the date is empty, but nothing is copied in that case.
        /// </summary>
        private void Ma_Leave(object sender, EventArgs e)
        {
            var row = Cbp_ma_cuoc_qt_chinh.P_TIM(ngay_adung.Text, chuyen.OBJ_S(ma_loai.Value), chuyen.OBJ_S(pt_ma.Value), MA.Text);
            // The typed date is saved here and written back after the copy, so the date field ends
            // up holding what the user entered.
            string ngay_adung1 = ngay_adung.Text;
            if (ngay_adung1 == "")
                return;
            form.P_ROW_TEXT(this, row, "ngay_adung,ma_loai,loai,MA,ma_vung,pt_ma");
            ngay_adung.Text = ngay_adung1;
            P_LKE_BC(MA.Text);
            grLKE.ActiveRow = grid2.Fgr_TIM_ROW(grLKE, chuyen.OBJ_S(ngay_adung.Text));
        }
        /// <summary>
        /// Saving needs a non-empty MA and a cuoc value other than zero. For example, a cuoc of 0
        /// stops the save and moves focus back to cuoc.
        /// </summary>
        private void Nhap_Click(object sender, EventArgs e)
        {
            if (MA.Text == "")
            {
                MessageBox.Show("loi:Hãy nhập mã:loi");
                MA.Focus();
                return;
            }
            if (chuyen.OBJ_N(cuoc.Text) == 0)
            {
                MessageBox.Show("loi:Hãy nhập cước:loi");
                cuoc.Focus();
                return;
            }
            // The ma_vung table is trimmed on its c column before it is passed to P_NHAP with the
            // other inputs.
            var dt = grid2.Fdt_GRID_BANG(ma_vung);
            bang.P_BO_HANG(ref dt, "c", "False");
            bang.P_BO_COT(ref dt, "c");
            Cbp_ma_cuoc_qt_chinh.P_NHAP(chuyen.CNG_CSO(ngay_adung.Text),
                                  chuyen.OBJ_S(pt_ma.Value), chuyen.OBJ_S(ma_loai.Value),
                                  MA.Text, chuyen.OBJ_N(tren.Text), chuyen.OBJ_N(den.Text),
                                  chuyen.OBJ_N(cuoc.Text), ghichu.Text,
                                  chuyen.OBJ_N(kluong_cong.Text), chuyen.OBJ_S(kluong_loai.Value),
                                  dt);
            // The key is built from the inputs so the saved row can be found again in grLKE after
            // LoadData rebinds it.
            string[] Key = new string[4] { ngay_adung.Text, chuyen.OBJ_S(pt_ma.Value), chuyen.OBJ_S(ma_loai.Value), chuyen.OBJ_S(MA.Text) };
            LoadData(chuyen.OBJ_S(pt_ma.Value));
            P_LKE_BC(chuyen.OBJ_S(MA.Text));
            grLKE.ActiveRow = grid2.Fgr_TIM_ROW(grLKE, new string[] { "ngay_adung", "pt_ma", "ma_loai", "ma" }, Key);
            ngay_adung.Focus();
        }
        private void Xoa_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when no row is active.
                UltraGridRow row = grLKE.ActiveRow;
                if (row == null)
                    return;
                // Targets the row just above the deleted one. Deleting the row at index 0 gives
                // -1, which takes the else branch below and resets the region list and key fields.
                int curIndex = grLKE.ActiveRow.Index - 1;
                Cbp_ma_cuoc_qt_chinh.P_XOA(chuyen.CNG_CSO(row.Cells["ngay_adung"].Text), chuyen.OBJ_S(row.Cells["pt_ma"].Value), chuyen.OBJ_S(row.Cells["ma_loai"].Value), chuyen.OBJ_S(row.Cells["ma"].Text));
                LoadData(chuyen.OBJ_S(pt_ma.Value));
                if ((curIndex >= 0) && (curIndex < grLKE.Rows.Count))
                    grLKE.ActiveRow = grLKE.Rows[curIndex];
                else
                {
                    this.P_LKE_BC(MA.Text);
                    form.P_MOI(this, "ngay_adung,pt_ma,ma_loai,ma");
                }
                // After any delete, the date field is reset to the current time.
                Ngay();
                ngay_adung.Focus();
            }
            catch (Exception ex)
            { form2.P_LOI(this, ex.Message); }

        }
        /// <summary>
        /// Rebinds grLKE to the records for the given vehicle code; the form's Load passes an empty
        /// string.
        /// </summary>
        private void LoadData(string pt_ma)
        {
            var data_source = Cbp_ma_cuoc_qt_chinh.Fdt_LKE(pt_ma);
            grLKE.SetDataBinding(data_source, "", true);
        }
        /// <summary>
        /// Each dropdown shows column ten and returns column ma as its value; kluong_loai is filled
        /// with the two units g and kg.
        /// </summary>
        private void P_DPRO()
        {
            //load mã phương tiện
            pt_ma.DisplayMember = "ten";
            pt_ma.ValueMember = "ma";
            pt_ma.DataSource = Cbp_ma_ptien.Fdt_LKE();
            pt_ma.SelectedIndex = 0;
            //load mã loại
            ma_loai.DisplayMember = "ten";
            ma_loai.ValueMember = "ma";
            ma_loai.DataSource = Cbp_ma_loai_sp_chinh.Fdt_LKE("loai", "S");
            ma_loai.SelectedIndex = 0;
            //load mã loại khối lượng
            form2.P_DROP_BIND(kluong_loai, new string[] { "g", "kg" });
            kluong_loai.SelectedIndex = 0;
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
        /// <summary>
        /// Builds the region checklist for code b_ma. The full list from CBP_MA_VUNG gets a column
        /// c with the value false, but only when it has rows. It is then merged on column ma with
        /// the regions P_LKE_VUNG returns for b_ma, sorted by ma, and bound to ma_vung.
        /// </summary>
        private void P_LKE_BC(string b_ma)
        {
            var table = CBP_MA_VUNG.Fdt_LKE_CBO();
            if (table.Rows.Count > 0)
                bang.P_THEM_COL(ref table, new string[1] { "c" }, new object[1] { false });
            var dt = Cbp_ma_cuoc_qt_chinh.P_LKE_VUNG(b_ma);
            bang.P_BO_HANG(ref table, "ma", dt, "ma");
            bang.P_THEM_HANG(ref table, dt);
            bang.P_XEP(ref table, "ma");
            ma_vung.SetDataBinding(table, null, true);
        }

        /// <summary>
        /// Changing the vehicle reloads grLKE for that vehicle.
        /// </summary>
        private void pt_ma_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData(chuyen.OBJ_S(pt_ma.Value));
        }

        /// <summary>
        /// Checks the range only when both bounds are filled. For example, tren 500 with den 200
        /// reports an error and returns focus to the sender.
        /// </summary>
        private void tu_Leave(object sender, EventArgs e)
        {
            if (tren.Text == "" || den.Text == "")
                return;
            if (chuyen.OBJ_N(tren.Text) > chuyen.OBJ_N(den.Text))
            {
                form.P_LOI("loi:giá trị từ nhập lỗi:loi");
                (sender as TextBox).Focus();
            }
        }

        private void den_Leave(object sender, EventArgs e)
        {
            if (tren.Text == "" || den.Text == "")
                return;
            if (chuyen.OBJ_N(tren.Text) > chuyen.OBJ_N(den.Text))
            {
                form.P_LOI("loi:giá trị đến nhập lỗi:loi");
                (sender as TextBox).Focus();
            }
        }
        /// <summary>
        /// Puts the current date and time into the date field as text.
        /// </summary>
        private void Ngay()
        {
            ngay_adung.Text = System.DateTime.Now.ToString();
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. grLKE's band has AllowUpdate set to False, so its cells cannot be
        /// edited there, and ma_vung hides its ma column while showing c and ten.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tren");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_ma");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.MA = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ghichu = new System.Windows.Forms.TextBox();
            this.btnNhap = new System.Windows.Forms.Button();
            this.btnXoa = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ngay_adung = new Cthuvien.ngay();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.grLKE = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pt_ma = new Cthuvien.DR_nhapE();
            this.ma_loai = new Cthuvien.DR_nhapE();
            this.tren = new Cthuvien.so();
            this.den = new Cthuvien.so();
            this.kluong_loai = new Cthuvien.DR_nhapE();
            this.kluong_cong = new Cthuvien.so();
            this.cuoc = new Cthuvien.so();
            this.ma_vung = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grLKE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_ma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_loai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_loai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_cong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label1.Location = new System.Drawing.Point(183, 322);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 15);
            this.label1.TabIndex = 311;
            this.label1.Text = "(USD)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label13.Location = new System.Drawing.Point(14, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 15);
            this.label13.TabIndex = 309;
            this.label13.Text = "Ph. tiện";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label14.Location = new System.Drawing.Point(14, 474);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 15);
            this.label14.TabIndex = 308;
            this.label14.Text = "Mỗi ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label10.Location = new System.Drawing.Point(14, 322);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 15);
            this.label10.TabIndex = 307;
            this.label10.Text = "Cước";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label8.Location = new System.Drawing.Point(14, 291);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 15);
            this.label8.TabIndex = 305;
            this.label8.Text = "Trên";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label9.Location = new System.Drawing.Point(178, 291);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 15);
            this.label9.TabIndex = 304;
            this.label9.Text = "Đến ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label7.Location = new System.Drawing.Point(14, 505);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 15);
            this.label7.TabIndex = 302;
            this.label7.Text = "KL loại";
            // 
            // MA
            // 
            this.MA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.MA.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.MA.Location = new System.Drawing.Point(77, 103);
            this.MA.Name = "MA";
            this.MA.Size = new System.Drawing.Size(100, 22);
            this.MA.TabIndex = 3;
            this.MA.Leave += new System.EventHandler(this.Ma_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label6.Location = new System.Drawing.Point(14, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 15);
            this.label6.TabIndex = 301;
            this.label6.Text = "Mã ";
            // 
            // ghichu
            // 
            this.ghichu.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ghichu.Location = new System.Drawing.Point(77, 348);
            this.ghichu.Multiline = true;
            this.ghichu.Name = "ghichu";
            this.ghichu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ghichu.Size = new System.Drawing.Size(208, 115);
            this.ghichu.TabIndex = 8;
            // 
            // btnNhap
            // 
            this.btnNhap.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNhap.Location = new System.Drawing.Point(101, 531);
            this.btnNhap.Name = "btnNhap";
            this.btnNhap.Size = new System.Drawing.Size(76, 24);
            this.btnNhap.TabIndex = 11;
            this.btnNhap.Text = "Chấp nhận";
            this.btnNhap.UseVisualStyleBackColor = true;
            this.btnNhap.Click += new System.EventHandler(this.Nhap_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnXoa.Location = new System.Drawing.Point(183, 531);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(76, 24);
            this.btnXoa.TabIndex = 12;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.Xoa_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label12.Location = new System.Drawing.Point(14, 348);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 15);
            this.label12.TabIndex = 299;
            this.label12.Text = "Ghi chú ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label4.Location = new System.Drawing.Point(14, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 15);
            this.label4.TabIndex = 298;
            this.label4.Text = "Ngày AD";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label3.Location = new System.Drawing.Point(14, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 15);
            this.label3.TabIndex = 297;
            this.label3.Text = "Sản phẩm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label5.Location = new System.Drawing.Point(15, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 15);
            this.label5.TabIndex = 313;
            this.label5.Text = "Mã vùng";
            // 
            // ngay_adung
            // 
            appearance2.TextHAlignAsString = "Center";
            this.ngay_adung.Appearance = appearance2;
            this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
            this.ngay_adung.f_sht_tkhao = "";
            this.ngay_adung.f_tkhao = "";
            this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_adung.kieu_date = false;
            this.ngay_adung.kieu_luu = Cthuvien.ngay.kieu.yyyymmdd;
            this.ngay_adung.ktra = false;
            this.ngay_adung.Location = new System.Drawing.Point(77, 13);
            this.ngay_adung.Name = "ngay_adung";
            this.ngay_adung.nhap = false;
            this.ngay_adung.PromptChar = ' ';
            this.ngay_adung.Size = new System.Drawing.Size(100, 22);
            this.ngay_adung.TabIndex = 0;
            this.ngay_adung.ten = "";
            this.ngay_adung.Text = "19/03/2010";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label2.Location = new System.Drawing.Point(145, 474);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 15);
            this.label2.TabIndex = 308;
            this.label2.Text = "Tiếp theo";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.label11.Location = new System.Drawing.Point(14, 564);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(126, 15);
            this.label11.TabIndex = 348;
            this.label11.Text = "Nhấn nút Esc để thoát";
            // 
            // grLKE
            // 
            ugc2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance37.TextHAlignAsString = "Right";
            appearance37.TextVAlignAsString = "Middle";
            ugc2.CellAppearance = appearance37;
            appearance32.TextHAlignAsString = "Center";
            appearance32.TextVAlignAsString = "Middle";
            ugc2.Header.Appearance = appearance32;
            ugc2.Header.Caption = "Mã cước";
            ugc2.Header.VisiblePosition = 0;
            ugc2.Width = 67;
            ugc3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ugc3.Header.Caption = "Trên";
            ugc3.Header.VisiblePosition = 1;
            ugc3.Width = 60;
            ugc4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ugc4.Header.Caption = "Đến";
            ugc4.Header.VisiblePosition = 2;
            ugc4.Width = 66;
            ugc5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ugc5.Header.Caption = "Cước";
            ugc5.Header.VisiblePosition = 3;
            ugc5.Width = 99;
            ugc6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ugc6.Header.Caption = "Phương tiện";
            ugc6.Header.VisiblePosition = 4;
            ugc6.Width = 81;
            ultraGridBand1.Columns.AddRange(new object[] {
            ugc2,
            ugc3,
            ugc4,
            ugc5,
            ugc6});
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grLKE.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grLKE.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.grLKE.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.grLKE.DisplayLayout.GroupByBox.Hidden = true;
            this.grLKE.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.grLKE.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this.grLKE.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grLKE.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grLKE.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grLKE.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.grLKE.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grLKE.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grLKE.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.grLKE.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grLKE.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grLKE.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grLKE.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grLKE.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.grLKE.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.grLKE.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grLKE.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grLKE.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.grLKE.Location = new System.Drawing.Point(291, -1);
            this.grLKE.Name = "grLKE";
            this.grLKE.Size = new System.Drawing.Size(409, 598);
            this.grLKE.TabIndex = 13;
            this.grLKE.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grLKE_BeforeRowActivate);
            // 
            // pt_ma
            // 
            this.pt_ma.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.pt_ma.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.pt_ma.kieu = null;
            this.pt_ma.Location = new System.Drawing.Point(77, 41);
            this.pt_ma.Name = "pt_ma";
            this.pt_ma.Size = new System.Drawing.Size(100, 25);
            this.pt_ma.TabIndex = 1;
            this.pt_ma.ten = "";
            // 
            // ma_loai
            // 
            this.ma_loai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_loai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ma_loai.kieu = null;
            this.ma_loai.Location = new System.Drawing.Point(77, 72);
            this.ma_loai.Name = "ma_loai";
            this.ma_loai.Size = new System.Drawing.Size(100, 25);
            this.ma_loai.TabIndex = 2;
            this.ma_loai.ten = "";
            // 
            // tren
            // 
            appearance3.TextHAlignAsString = "Right";
            this.tren.Appearance = appearance3;
            this.tren.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.tren.gchu = "";
            this.tren.Location = new System.Drawing.Point(77, 286);
            this.tren.MaskInput = "{LOC}nnn,nnn";
            this.tren.Name = "tren";
            this.tren.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tren.PromptChar = ' ';
            this.tren.Size = new System.Drawing.Size(65, 25);
            this.tren.so_nguyen = 6;
            this.tren.TabIndex = 5;
            // 
            // den
            // 
            appearance4.TextHAlignAsString = "Right";
            this.den.Appearance = appearance4;
            this.den.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.den.gchu = "";
            this.den.Location = new System.Drawing.Point(220, 286);
            this.den.MaskInput = "{LOC}nnn,nnn";
            this.den.Name = "den";
            this.den.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.den.PromptChar = ' ';
            this.den.Size = new System.Drawing.Size(65, 25);
            this.den.so_nguyen = 6;
            this.den.TabIndex = 6;
            // 
            // kluong_loai
            // 
            this.kluong_loai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.kluong_loai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kluong_loai.kieu = null;
            this.kluong_loai.Location = new System.Drawing.Point(77, 500);
            this.kluong_loai.Name = "kluong_loai";
            this.kluong_loai.Size = new System.Drawing.Size(57, 25);
            this.kluong_loai.TabIndex = 10;
            this.kluong_loai.ten = "";
            // 
            // kluong_cong
            // 
            appearance5.TextHAlignAsString = "Right";
            this.kluong_cong.Appearance = appearance5;
            this.kluong_cong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kluong_cong.gchu = "";
            this.kluong_cong.Location = new System.Drawing.Point(77, 469);
            this.kluong_cong.MaskInput = "{LOC}nnn,nnn";
            this.kluong_cong.Name = "kluong_cong";
            this.kluong_cong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_cong.PromptChar = ' ';
            this.kluong_cong.Size = new System.Drawing.Size(65, 25);
            this.kluong_cong.so_nguyen = 6;
            this.kluong_cong.TabIndex = 9;
            // 
            // cuoc
            // 
            appearance6.TextHAlignAsString = "Right";
            this.cuoc.Appearance = appearance6;
            this.cuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc.gchu = "";
            this.cuoc.Location = new System.Drawing.Point(77, 317);
            this.cuoc.MaskInput = "{LOC}nnn,nnn";
            this.cuoc.Name = "cuoc";
            this.cuoc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc.PromptChar = ' ';
            this.cuoc.Size = new System.Drawing.Size(100, 25);
            this.cuoc.so_nguyen = 6;
            this.cuoc.TabIndex = 7;
            // 
            // ma_vung
            // 
            this.ma_vung.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ugc7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ugc7.Header.Caption = "";
            ugc7.Header.VisiblePosition = 0;
            ugc7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ugc7.Width = 21;
            ugc8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ugc8.Header.VisiblePosition = 2;
            ugc8.Hidden = true;
            ugc9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ugc9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ugc9.Header.Caption = "Tên";
            ugc9.Header.VisiblePosition = 1;
            ugc9.Width = 111;
            ultraGridBand2.Columns.AddRange(new object[] {
            ugc7,
            ugc8,
            ugc9});
            this.ma_vung.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ma_vung.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.ma_vung.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.PrefixWithEmptyCell;
            this.ma_vung.DisplayLayout.MaxRowScrollRegions = 1;
            this.ma_vung.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ma_vung.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ma_vung.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.ma_vung.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ma_vung.Location = new System.Drawing.Point(77, 131);
            this.ma_vung.Name = "ma_vung";
            this.ma_vung.Size = new System.Drawing.Size(208, 149);
            this.ma_vung.TabIndex = 4;
            // 
            // BP_MA_CUOC_QT_CHINH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 594);
            this.Controls.Add(this.ma_vung);
            this.Controls.Add(this.cuoc);
            this.Controls.Add(this.den);
            this.Controls.Add(this.kluong_cong);
            this.Controls.Add(this.tren);
            this.Controls.Add(this.kluong_loai);
            this.Controls.Add(this.ma_loai);
            this.Controls.Add(this.pt_ma);
            this.Controls.Add(this.grLKE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ngay_adung);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.MA);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ghichu);
            this.Controls.Add(this.btnNhap);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BP_MA_CUOC_QT_CHINH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh mục cước quốc tế ";
            this.Load += new System.EventHandler(this.BP_ma_buu_ta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grLKE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_ma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_loai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_loai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_cong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
