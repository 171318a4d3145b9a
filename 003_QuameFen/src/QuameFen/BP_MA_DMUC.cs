// Written from fMain's menu lines and the data classes in Classes/: no file of the program held the
// code-table screens that the menu opens, so they share this base (a list grid, one box per field,
// the Nhập/Xóa buttons of the model screens such as BP_MA_CUOC_TN_VAT), and each screen is a short
// subclass that hands in its data calls.
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace QuameFen
{
    /// <summary>
    /// Code-table screen: the grid lists the rows (Fdt_LKE); activating a row copies its values into
    /// the boxes; Nhập saves the boxes (P_NH), Xóa deletes the active row (P_XOA), both then reload.
    /// A screen with a detail list (Fdt_LKE_CT) shows it under the main grid; it is saved with the
    /// row. The buttons show only when the subclass gives the call (b_nh, b_xoa).
    /// </summary>
    public class BP_MA_DMUC : fnhap
    {
        protected UltraGrid gr_lke;
        protected UltraGrid gr_ct;
        private Button btn_nhap;
        private Button btn_xoa;
        private Button btn_moi;
        private Button btn_thoat;
        private Label lb_esc;
        private System.ComponentModel.IContainer components = null;
        protected bool b_nh = false, b_xoa = false, b_ct = false, b_lke_khoa = false;
        private string[] a_khoa = new string[0];
        private List<string> a_cot = new List<string>();
        private Dictionary<string, char> a_kieu = new Dictionary<string, char>();
        private Dictionary<string, TextBox> a_o = new Dictionary<string, TextBox>();
        private DataTable b_dt;

        public BP_MA_DMUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the title, the key columns (comma list) and the fields, each "cot:Nhãn" with an
        /// optional third part: N for a number, D for a date (dd/MM/yyyy in the box, yyyyMMdd to the
        /// data class), S (the default) for text.
        /// </summary>
        protected void P_KHOI(string b_ten, string b_khoa, params string[] a_truong)
        {
            this.Text = b_ten;
            a_khoa = b_khoa == "" ? new string[0] : b_khoa.Split(',');
            int b_y = 10;
            foreach (string b_tr in a_truong)
            {
                string[] a = b_tr.Split(':');
                string b_cot = a[0];
                char b_k = a.Length > 2 ? a[2][0] : 'S';
                Label lb = new Label();
                lb.AutoSize = true;
                lb.Location = new Point(4, b_y + 3);
                lb.Text = a.Length > 1 ? a[1] : b_cot;
                TextBox o = new TextBox();
                o.Name = b_cot;
                o.Location = new Point(110, b_y);
                o.Size = new Size(160, 22);
                o.TabIndex = a_cot.Count;
                if (b_k == 'N') o.TextAlign = HorizontalAlignment.Right;
                if (Array.IndexOf(a_khoa, b_cot) >= 0)
                {
                    o.CharacterCasing = b_k == 'S' ? CharacterCasing.Upper : CharacterCasing.Normal;
                    o.Leave += new EventHandler(khoa_Leave);
                }
                this.Controls.Add(lb);
                this.Controls.Add(o);
                a_cot.Add(b_cot); a_kieu[b_cot] = b_k; a_o[b_cot] = o;
                b_y += 27;
            }
            b_y += 6;
            btn_nhap.Location = new Point(4, b_y);
            btn_xoa.Location = new Point(72, b_y);
            btn_moi.Location = new Point(140, b_y);
            btn_thoat.Location = new Point(208, b_y);
            lb_esc.Location = new Point(70, b_y + 32);
            btn_nhap.TabIndex = a_cot.Count; btn_xoa.TabIndex = a_cot.Count + 1;
            btn_moi.TabIndex = a_cot.Count + 2; btn_thoat.TabIndex = a_cot.Count + 3;
            int b_cao = Math.Max(460, b_y + 60);
            gr_lke.Size = new Size(576, b_ct ? b_cao / 2 - 4 : b_cao - 4);
            gr_ct.Visible = b_ct;
            gr_ct.Location = new Point(280, b_cao / 2 + 2);
            gr_ct.Size = new Size(576, b_cao / 2 - 6);
            this.ClientSize = new Size(860, b_cao);
        }

        /// <summary>The rows of the table.</summary>
        protected virtual DataTable Fdt_LKE() { return null; }
        /// <summary>The detail rows of the row whose keys are in the boxes.</summary>
        protected virtual DataTable Fdt_LKE_CT() { return null; }
        /// <summary>Saves the boxes through the data class.</summary>
        protected virtual void P_NH() { }
        /// <summary>Deletes the active row through the data class.</summary>
        protected virtual void P_XOA() { }

        /// <summary>The text of a box; a date box gives yyyyMMdd.</summary>
        protected string V(string b_cot)
        {
            string b_gt = a_o[b_cot].Text.Trim();
            return a_kieu[b_cot] == 'D' ? chuyen.CNG_CSO(b_gt) : b_gt;
        }
        /// <summary>The number in a box.</summary>
        protected double N(string b_cot)
        {
            return chuyen.OBJ_N(a_o[b_cot].Text.Trim());
        }
        /// <summary>A value of the active row; a date shown as dd/MM/yyyy is given as yyyyMMdd.</summary>
        protected string R(string b_cot)
        {
            UltraGridRow row = gr_lke.ActiveRow;
            if (row == null || b_dt == null || !b_dt.Columns.Contains(b_cot)) return "";
            string b_gt = chuyen.OBJ_S(row.Cells[b_cot].Value);
            return b_gt.IndexOf('/') > 0 ? chuyen.CNG_CSO(b_gt) : b_gt;
        }
        /// <summary>The table of the main grid, with pending edits taken in.</summary>
        protected DataTable Fdt_BANG()
        {
            gr_lke.UpdateData();
            return b_dt;
        }
        /// <summary>The detail table, with pending edits taken in.</summary>
        protected DataTable Fdt_CT()
        {
            gr_ct.UpdateData();
            DataTable dt = gr_ct.DataSource as DataTable;
            return dt ?? new DataTable();
        }

        private void BP_MA_DMUC_Load(object sender, EventArgs e)
        {
            btn_nhap.Visible = b_nh;
            btn_xoa.Visible = b_xoa;
            btn_moi.Visible = b_nh;
            try
            {
                LoadData();
            }
            catch (Exception loi)
            {
                form2.F_LOI(loi.Message);
            }
        }

        protected void LoadData()
        {
            b_dt = Fdt_LKE();
            if (b_dt != null) bang.P_TENCOL_LOW(ref b_dt);
            gr_lke.DataSource = b_dt;
        }

        private void LoadCT()
        {
            if (!b_ct) return;
            try
            {
                gr_ct.DataSource = Fdt_LKE_CT();
            }
            catch (Exception loi)
            {
                form2.F_LOI(loi.Message);
            }
        }

        private void P_ROW_O(UltraGridRow row)
        {
            if (row == null || b_dt == null) return;
            foreach (string b_cot in a_cot)
            {
                if (!b_dt.Columns.Contains(b_cot)) continue;
                string b_gt = chuyen.OBJ_S(row.Cells[b_cot].Value);
                if (a_kieu[b_cot] == 'D' && b_gt.Length == 8 && b_gt.IndexOf('/') < 0) b_gt = chuyen.CSO_CNG(b_gt);
                a_o[b_cot].Text = b_gt;
            }
        }

        private void P_MOI()
        {
            foreach (TextBox o in a_o.Values) o.Text = "";
            if (b_ct) gr_ct.DataSource = null;
            if (a_cot.Count > 0) a_o[a_cot[0]].Focus();
        }

        /// <summary>Selects the grid row whose keys match the boxes.</summary>
        private void P_TIM_ROW()
        {
            if (a_khoa.Length == 0 || b_dt == null) return;
            string[] a_gt = new string[a_khoa.Length];
            for (int i = 0; i < a_khoa.Length; i++)
            {
                if (!b_dt.Columns.Contains(a_khoa[i])) return;
                a_gt[i] = a_o[a_khoa[i]].Text.Trim();
            }
            UltraGridRow row = grid2.Fgr_TIM_ROW(gr_lke, a_khoa, a_gt);
            if (row != null) gr_lke.ActiveRow = row;
        }

        private void khoa_Leave(object sender, EventArgs e)
        {
            try
            {
                if (b_lke_khoa) LoadData();
                else P_TIM_ROW();
                LoadCT();
            }
            catch (Exception loi)
            {
                form2.F_LOI(loi.Message);
            }
        }

        private void gr_lke_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (b_lke_khoa) return;
            P_ROW_O(e.Row);
            LoadCT();
        }

        private void btn_nhap_Click(object sender, EventArgs e)
        {
            foreach (string b_k in a_khoa)
                if (a_o[b_k].Text.Trim() == "")
                {
                    form.P_LOI("loi:Hãy nhập mã:loi"); a_o[b_k].Focus(); return;
                }
            try
            {
                P_NH();
                LoadData();
                P_TIM_ROW();
            }
            catch (Exception loi)
            {
                form.P_LOI(loi.Message);
            }
        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            UltraGridRow arow = gr_lke.ActiveRow;
            if (arow == null) return;
            try
            {
                int hang = arow.Index - 1;
                P_XOA();
                LoadData();
                if (hang >= 0 && hang < gr_lke.Rows.Count)
                    gr_lke.ActiveRow = gr_lke.Rows[hang];
                else
                    P_MOI();
            }
            catch (Exception loi)
            {
                form.P_LOI(loi.Message);
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        private void btn_thoat_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.gr_ct = new UltraGrid();
            this.btn_nhap = new Button();
            this.btn_xoa = new Button();
            this.btn_moi = new Button();
            this.btn_thoat = new Button();
            this.lb_esc = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ct)).BeginInit();
            this.SuspendLayout();
            // 
            // gr_lke
            // 
            this.gr_lke.Location = new Point(280, 2);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new Size(576, 456);
            this.gr_lke.TabIndex = 100;
            this.gr_lke.BeforeRowActivate += new RowEventHandler(this.gr_lke_BeforeRowActivate);
            // 
            // gr_ct
            // 
            this.gr_ct.Name = "gr_ct";
            this.gr_ct.TabIndex = 101;
            this.gr_ct.Visible = false;
            // 
            // btn_nhap
            // 
            this.btn_nhap.Name = "btn_nhap";
            this.btn_nhap.Size = new Size(64, 25);
            this.btn_nhap.Text = "Nhập";
            this.btn_nhap.Click += new EventHandler(this.btn_nhap_Click);
            // 
            // btn_xoa
            // 
            this.btn_xoa.Name = "btn_xoa";
            this.btn_xoa.Size = new Size(64, 25);
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.Click += new EventHandler(this.btn_xoa_Click);
            // 
            // btn_moi
            // 
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new Size(64, 25);
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new EventHandler(this.btn_moi_Click);
            // 
            // btn_thoat
            // 
            this.btn_thoat.Name = "btn_thoat";
            this.btn_thoat.Size = new Size(64, 25);
            this.btn_thoat.Text = "Thoát";
            this.btn_thoat.Click += new EventHandler(this.btn_thoat_Click);
            // 
            // lb_esc
            // 
            this.lb_esc.AutoSize = true;
            this.lb_esc.Name = "lb_esc";
            this.lb_esc.Text = "Nhấn nút Esc để thoát";
            // 
            // BP_MA_DMUC
            // 
            this.ClientSize = new Size(860, 460);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.gr_ct);
            this.Controls.Add(this.btn_nhap);
            this.Controls.Add(this.btn_xoa);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.btn_thoat);
            this.Controls.Add(this.lb_esc);
            this.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "BP_MA_DMUC";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.BP_MA_DMUC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ct)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
