/*
 * Lets the user run one of two synchronisation calls for the session's unit. The caller sets
 * ten_bao_cao before showing the form: on a button click, "lay_sl" or "day_sl" picks the call, and
 * any other value does nothing. On load, the date and shift boxes are filled from the session. The
 * button is hidden unless the user's permission string for "CH" contains "3". Each call shows a
 * message only when it returns 1, and any other result is silent.
 */
using Cthuvien;
using static Cthuvien.se;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data.OracleClient;
using System.Windows.Forms;

namespace QuameFen
{
    public partial class nhan_sl : Form
    {
        private string m_ten_bao_cao;
        public string ten_bao_cao
        {
            get { return m_ten_bao_cao; }
            set { m_ten_bao_cao = value; }
        }
        public nhan_sl()
        {
            InitializeComponent();
        }

        private void dongbo_sl_Load(object sender, EventArgs e)
        {
            se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
            ngay_sl.Text = s_nsd.ngay_kt;
            ca_sl.Text = s_nsd.ca_kt;
            if (c_htmansd.P_NSD_NV_KT("CH").IndexOf("3") == -1)
            {
                ultraButton1.Visible = false;
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            switch (m_ten_bao_cao)
            {
                case "lay_sl":
                    lay_sl();
                    break;
                case "day_sl":
                    day_sl();
                    break;
                default:
                    break;
            }
        }
        private void day_sl()
        {
            se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
            int ngay;
            // If CNG_SO throws on the typed date, the session date is used instead. The shift
            // always comes from the session value.
            try { ngay = chuyen.CNG_SO(ngay_sl.Text); }
            catch { ngay = chuyen.CNG_SO(s_nsd.ngay_kt); }
            int ca = int.Parse(s_nsd.ca_kt);
            //chạy bộ cursor đồng bộ
            int kt = QuameFen.Classes.khaithac.PBP_DONGBO_DAY_SL_DKY(s_nsd.ma_dvi, ngay, ca);
            if (kt == 1)
            {
                MessageBox.Show("Đã cập nhật số liệu ngày "+ s_nsd.ngay_kt);
            }
        }

        private void lay_sl()
        {
            se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
            // Only the session date is passed here. The date box text appears only in the
            // confirmation message.
            int ngay = chuyen.CNG_SO(s_nsd.ngay_kt);
            //chạy bộ cursor đồng bộ
            int kt = QuameFen.Classes.khaithac.PBP_DONGBO_LAY_SL_DKY(s_nsd.ma_dvi, ngay);
            if (kt == 1)
            {
                MessageBox.Show("Đã cập nhật số liệu ngày "+ ngay_sl.Text);
            }
        }

        private void dongbo_sl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { Close(); }
        }
    }
}
