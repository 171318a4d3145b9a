// Written from its callers (fMain) because no file of the program held this class: the shared
// listing screen of the screens that fMain opens and that no file of the program held.
using System;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms
{
    /// <summary>
    /// Shows in a grid the rows one procedure returns. kieu 'K' calls it with no value, 'D' with
    /// the user's unit, 'T' with the code typed in the box at the top (the list waits for Xem).
    /// </summary>
    public class lke_chung : fnhap
    {
        private readonly string b_ham;
        private readonly char b_kieu;
        private TextBox ma;
        private Button btnXem;
        private DataGridView gr_lke;

        public lke_chung() : this("", "", 'K') { }

        public lke_chung(string b_tieu_de, string ham, char kieu)
        {
            b_ham = ham; b_kieu = kieu;
            Text = b_tieu_de;
            Size = new System.Drawing.Size(900, 560);
            Panel pn = new Panel { Dock = DockStyle.Top, Height = 32 };
            ma = new TextBox { Left = 8, Top = 5, Width = 220, Visible = kieu == 'T' };
            btnXem = new Button { Left = kieu == 'T' ? 236 : 8, Top = 4, Width = 80, Text = "Xem" };
            gr_lke = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            pn.Controls.Add(ma); pn.Controls.Add(btnXem);
            Controls.Add(gr_lke); Controls.Add(pn);
            btnXem.Click += (s, e) => P_LKE();
            ma.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) P_LKE(); };
            Load += (s, e) => { if (b_kieu != 'T' && b_ham != "") P_LKE(); };
        }

        private void P_LKE()
        {
            try
            {
                if (b_kieu == 'T') gr_lke.DataSource = dbsql.Fdt_LKE(ma.Text.Trim(), b_ham);
                else if (b_kieu == 'D') gr_lke.DataSource = dbsql.Fdt_LKE(se.Fse_KTRA().ma_dvi, b_ham);
                else gr_lke.DataSource = dbsql.Fdt_LKE(b_ham);
            }
            catch (Exception ex) { form.P_LOI(ex.Message); }
        }
    }
}
