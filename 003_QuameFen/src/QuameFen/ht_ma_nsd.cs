using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using QuameFen.Classes;

namespace QuameFen
{
    /// <summary>
    /// Lookup list of the users of the session's unit (pht_ma_nsd_XEM through Cht_ma_nsd). F1 in a code field opens
    /// it with that form as Owner. A double click, Enter or the Chọn button hands the code of the chosen row to the
    /// Owner and closes the list: into the Owner's hidden ret_ma_kh box when it has one (its TextChanged copies the
    /// code on), otherwise into the Owner's active control, the field F1 was pressed in. Opened from the menu
    /// without an Owner, it is a plain list and the Chọn button is hidden.
    /// </summary>
    public class ht_ma_nsd : fnhap
    {
        private UltraGrid gr_lke;
        private System.Windows.Forms.Button btn_chon;
        private System.Windows.Forms.Button btn_thoat;
        private System.ComponentModel.IContainer components = null;

        public ht_ma_nsd()
        {
            InitializeComponent();
        }

        private void ht_ma_nsd_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable b_dt = Cht_ma_nsd.Fdt_LKE();
                // Only the code and the name are listed; the rows also carry passwords.
                bang.P_BO_COT(ref b_dt, new string[] { "ma", "ten" }, 1);
                gr_lke.DataSource = b_dt;
            }
            catch (Exception ex)
            {
                form.P_LOI(this, ex.Message);
            }
            btn_chon.Visible = Owner != null;
        }

        private void P_CHON()
        {
            if (Owner == null || gr_lke.ActiveRow == null) return;
            string b_ma = chuyen.OBJ_S(gr_lke.ActiveRow.Cells["ma"].Value);
            Control b_ret = Owner.Controls["ret_ma_kh"];
            if (b_ret == null) b_ret = Owner.ActiveControl;
            if (b_ret != null) b_ret.Text = b_ma;
            Close();
        }

        private void btn_thoat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gr_lke_DoubleClick(object sender, EventArgs e)
        {
            P_CHON();
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) P_CHON();
        }

        private void btn_chon_Click(object sender, EventArgs e)
        {
            P_CHON();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btn_chon = new System.Windows.Forms.Button();
            this.btn_thoat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            this.SuspendLayout();
            // 
            // gr_lke
            // 
            this.gr_lke.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gr_lke.Location = new System.Drawing.Point(12, 12);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(542, 296);
            this.gr_lke.TabIndex = 0;
            this.gr_lke.DoubleClick += new System.EventHandler(this.gr_lke_DoubleClick);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            // 
            // btn_chon
            // 
            this.btn_chon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_chon.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_chon.Location = new System.Drawing.Point(440, 316);
            this.btn_chon.Name = "btn_chon";
            this.btn_chon.Size = new System.Drawing.Size(54, 24);
            this.btn_chon.TabIndex = 1;
            this.btn_chon.Text = "Chọn";
            this.btn_chon.UseVisualStyleBackColor = true;
            this.btn_chon.Click += new System.EventHandler(this.btn_chon_Click);
            // 
            // btn_thoat
            // 
            this.btn_thoat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_thoat.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_thoat.Location = new System.Drawing.Point(500, 316);
            this.btn_thoat.Name = "btn_thoat";
            this.btn_thoat.Size = new System.Drawing.Size(54, 24);
            this.btn_thoat.TabIndex = 2;
            this.btn_thoat.Text = "Thoát";
            this.btn_thoat.UseVisualStyleBackColor = true;
            this.btn_thoat.Click += new System.EventHandler(this.btn_thoat_Click);
            // 
            // ht_ma_nsd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 352);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.btn_chon);
            this.Controls.Add(this.btn_thoat);
            this.Name = "ht_ma_nsd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh sách người sử dụng";
            this.Load += new System.EventHandler(this.ht_ma_nsd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
