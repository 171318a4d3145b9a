using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace QuameFen
{
    /// <summary>
    /// Province lookup opened by F1 on a province box (and from the menu). It lists the provinces
    /// (PBP_MA_TINH_XEM through Cbp_ma_tinh); a double click or Enter on a row, or btn_chon, hands
    /// the row's code to the owner and closes. The report forms that open it keep the province in
    /// their ma_kh box, so the code goes into the owner's hidden ret_ma_kh box, whose TextChanged
    /// copies it there; an owner without ret_ma_kh gets it in its active control.
    /// </summary>
    public class BP_ma_tinh : fnhap
    {
        private UltraGrid gr_lke;
        private System.Windows.Forms.Button btn_chon;
        private System.Windows.Forms.Button btn_thoat;
        private System.ComponentModel.IContainer components = null;
        public BP_ma_tinh()
        {
            InitializeComponent();
        }

        private void BP_ma_tinh_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception loi)
            {
                form2.F_LOI(loi.Message);
            }
            btn_chon.Visible = (Owner != null);
        }

        private void LoadData()
        {
            DataTable dt = QuameFen.Classes.Cbp_ma_tinh.Fdt_LKE();
            gr_lke.DataSource = dt;
        }

        /// <summary>
        /// Hands the active row's "ma" to the owner and closes; nothing happens without an owner
        /// or an active row.
        /// </summary>
        private void P_CHON()
        {
            UltraGridRow row = gr_lke.ActiveRow;
            if (Owner == null || row == null) return;
            string b_ma = chuyen.OBJ_S(row.Cells["ma"].Value);
            Control b_ret = Owner.Controls["ret_ma_kh"];
            if (b_ret == null) b_ret = Owner.ActiveControl;
            if (b_ret != null) b_ret.Text = b_ma;
            this.Close();
        }

        private void btn_chon_Click(object sender, EventArgs e)
        {
            P_CHON();
        }

        private void btn_thoat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gr_lke_DoubleClick(object sender, EventArgs e)
        {
            P_CHON();
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) P_CHON();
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
            this.gr_lke = new UltraGrid();
            this.btn_chon = new System.Windows.Forms.Button();
            this.btn_thoat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            this.SuspendLayout();
            // 
            // gr_lke
            // 
            this.gr_lke.Location = new Point(8, 8);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new Size(460, 400);
            this.gr_lke.TabIndex = 0;
            this.gr_lke.DoubleClick += new EventHandler(this.gr_lke_DoubleClick);
            this.gr_lke.KeyDown += new KeyEventHandler(this.gr_lke_KeyDown);
            // 
            // btn_chon
            // 
            this.btn_chon.Location = new Point(312, 416);
            this.btn_chon.Name = "btn_chon";
            this.btn_chon.Size = new Size(75, 25);
            this.btn_chon.TabIndex = 1;
            this.btn_chon.Text = "Chọn";
            this.btn_chon.Click += new EventHandler(this.btn_chon_Click);
            // 
            // btn_thoat
            // 
            this.btn_thoat.Location = new Point(393, 416);
            this.btn_thoat.Name = "btn_thoat";
            this.btn_thoat.Size = new Size(75, 25);
            this.btn_thoat.TabIndex = 2;
            this.btn_thoat.Text = "Thoát";
            this.btn_thoat.Click += new EventHandler(this.btn_thoat_Click);
            // 
            // BP_ma_tinh
            // 
            this.ClientSize = new Size(476, 450);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.btn_chon);
            this.Controls.Add(this.btn_thoat);
            this.Name = "BP_ma_tinh";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Mã tỉnh";
            this.Load += new EventHandler(this.BP_ma_tinh_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
