using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen
{
    public partial class dongtui
    {
        /// <summary>
        /// Checks the destination typed in ma_dt and prepares the dispatch: office name, the
        /// transport modes for it, and its current dispatch number.
        /// </summary>
        private void chon_ct()
        {
            if (ktra_ct(ma_dt.Text) != 1) return;
            ten_bc.Text = QuameFen.Classes.khaithac.ten_dvi(ma_dt.Text);
            ptien.DisplayMember = "ten";
            ptien.ValueMember = "ma";
            ptien.DataSource = QuameFen.Classes.khaithac.dsach_ptien(ma_dt.Text);
            ct_so.Text = QuameFen.Classes.khaithac.ct_so(ma_dt.Text).ToString();
            ngay_ct.Focus();
        }

        /// <summary>
        /// Opens the dispatch for bagging: lists its bags in progress and leaves edit mode.
        /// </summary>
        private void khoi_tao_dong_tui()
        {
            if (ma_dt.Text == "" || ptien.SelectedValue == null) return;
            mod = 0;
            b_sua = 1;
            tui_dang_kt();
            tabControl1.SelectedTab = tabPage1;
            bt_tui_moi.Focus();
        }

        /// <summary>
        /// Lists the bags and bundles still in progress for the destination.
        /// </summary>
        private void tui_dang_kt()
        {
            gr_tui.DataSource = QuameFen.Classes.khaithac.tui_dang_kt(ma_dt.Text);
        }

        /// <summary>
        /// Shows a reopened dispatch (ct_id) in the bag list.
        /// </summary>
        private void khoi_tao_xem_cth()
        {
            mod = 0;
            b_sua = 1;
            gr_tui.DataSource = QuameFen.Classes.khaithac.xem_chuyen_th(ct_id);
            tabControl1.SelectedTab = tabPage1;
        }

        /// <summary>
        /// Returns the number of the first bag in the list not yet closed (tui_tt empty or "0"),
        /// or 0 when every bag is closed.
        /// </summary>
        private int ktra_tui()
        {
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_tui);
            if (!dt.Columns.Contains("tui_tt")) return 0;
            foreach (DataRow r in dt.Rows)
            {
                string tt = r["tui_tt"].ToString().Trim();
                if (tt == "" || tt == "0") return chuyen_int(r["tui_so"].ToString());
            }
            return 0;
        }

        /// <summary>
        /// Takes the next bag number for the dispatch and opens its first bundle.
        /// </summary>
        private void tui_moi()
        {
            string so = QuameFen.Classes.khaithac.tui_moi(ma_dt.Text, ct_so.Text);
            if (so == "") return;
            tui_so.Text = so;
            so_id_tui.Text = "";
            tui_F.Checked = false;
            mo_to();
        }

        /// <summary>
        /// Takes the next bundle number in the bag and starts scanning items into an empty sheet.
        /// </summary>
        private void mo_to()
        {
            string so = QuameFen.Classes.khaithac.to_moi(ma_dt.Text, ct_so.Text, tui_so.Text);
            if (so == "") return;
            to_so.Text = so;
            so_id_to.Text = "";
            to_f.Checked = false;
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr_bp.DataSource = ultraDataSource1;
            order_column();
            mod = 1;
            b_sua = 2;
            gr_bp.ActiveRow = gr_bp.Rows[0];
            cot_act("so_hieu");
        }

        /// <summary>
        /// Opens the bundle on show for editing: its items are copied into the scanning sheet.
        /// </summary>
        private void sua_to()
        {
            if (so_id_to.Text == "") return;
            DataTable dt = QuameFen.Classes.khaithac.to_ctiet(so_id_to.Text);
            ultraDataSource1.Rows.Clear();
            foreach (DataRow r in dt.Rows)
            {
                DataRow n = ultraDataSource1.Rows.Add();
                foreach (DataColumn c in dt.Columns)
                    if (n.Table.Columns.Contains(c.ColumnName)) n[c.ColumnName] = r[c].ToString();
            }
            ultraDataSource1.Rows.Add();
            gr_bp.DataSource = ultraDataSource1;
            order_column();
            mod = 1;
            b_sua = 2;
            gr_bp.ActiveRow = gr_bp.Rows[gr_bp.Rows.Count - 1];
            cot_act("so_hieu");
        }

        /// <summary>
        /// Shows the bundle of the active row of the bag list and its items.
        /// </summary>
        private void xem_to()
        {
            UltraGridRow r = gr_tui.ActiveRow;
            if (r == null) return;
            so_id_cth.Text = r.Cells["so_id_cth"].Text;
            so_id_tui.Text = r.Cells["so_id_tui"].Text;
            so_id_to.Text = r.Cells["so_id_to"].Text;
            tui_so.Text = r.Cells["tui_so"].Text;
            to_so.Text = r.Cells["to_so"].Text;
            tui_F.Checked = r.Cells["tui_f"].Text == "1";
            b_sua = 1;
            gr_bp.DataSource = QuameFen.Classes.khaithac.to_ctiet(so_id_to.Text);
        }

        /// <summary>
        /// Closes the bundle being scanned; with b_in = 1 its slip is printed first.
        /// </summary>
        private void dong_to(int b_in)
        {
            if (mod != 1) return;
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_bp);
            Cthuvien.bang.P_BO_HANG(ref dt, "so_hieu", "");
            dt.TableName = "bp";
            if (b_in == 1) in_to();
            DataTable kq = QuameFen.Classes.khaithac.dong_to(bang_xml(dt), Cthuvien.chuyen.CNG_SO(ngay_kt.Text), ca_kt.Text,
                so_id_to.Text, so_id_tui.Text, so_id_cth.Text, ma_dt.Text, ptien.SelectedValue.ToString(),
                ct_so.Text, tui_so.Text, to_so.Text, to_f.Checked ? 1 : 0);
            if (kq.Rows.Count == 0) return;
            mod = 0;
            b_sua = 1;
            tui_dang_kt();
        }

        /// <summary>
        /// Closes the bag on show with its weights; the final-bag flag goes as tui_tt.
        /// </summary>
        private void dong_tui()
        {
            if (mod == 1)
            {
                MessageBox.Show(tbao[1]);
                return;
            }
            string kq = QuameFen.Classes.khaithac.dong_tui(so_id_cth.Text, so_id_tui.Text, tui_F.Checked ? "1" : "0",
                tui_so.Text, Kl_tui.Text, kl_bpt.Text, 0);
            if (kq == "") return;
            tui_F.Enabled = false;
            tui_dang_kt();
        }

        /// <summary>
        /// Mode 4 is editing a bag: the final-bag flag stays locked until the caller allows it.
        /// </summary>
        private void hien_thi(int b_kieu)
        {
            b_act = b_kieu;
            tui_F.Enabled = false;
            bt_dongtui.Enabled = (b_kieu == 4);
        }

        private void in_to()
        {
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += in_to_PrintPage;
            pd.Print();
        }

        private void preview()
        {
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += in_to_PrintPage;
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.Document = pd;
            dlg.ShowDialog();
        }

        /// <summary>
        /// The bundle slip: destination, dispatch, bag and bundle numbers, then one line per item.
        /// </summary>
        private void in_to_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font f = new Font("Arial", 10);
            float y = e.MarginBounds.Top;
            e.Graphics.DrawString(ten_bc.Text + " " + ma_dt.Text + "  CT " + ct_so.Text + "  Túi " + tui_so.Text + "  Tờ " + to_so.Text, f, Brushes.Black, e.MarginBounds.Left, y);
            y += 2 * f.GetHeight(e.Graphics);
            foreach (UltraGridRow r in gr_bp.Rows)
            {
                if (r.Cells["so_hieu"].Text == "") continue;
                e.Graphics.DrawString(r.Cells["so_hieu"].Text + "  " + r.Cells["bc_ph"].Text + "  " + r.Cells["kluong"].Text, f, Brushes.Black, e.MarginBounds.Left, y);
                y += f.GetHeight(e.Graphics);
            }
        }
    }
}
