/*
 * Shows the current shift's figures and lets the user close that shift, then optionally transfer
 * its data. On load, ktra_kt_dong and ktra_kt_mo fill the completed and unfinished counts from
 * khaithac and disable bt_chot_sl if any items are unfinished. thong_tin_ca then fills the date,
 * shift and stock labels and disables the button if the shift is already closed. The button is
 * hidden unless the user has permission. Clicking it parses the label values back into numbers, so
 * thong_tin_ca must have filled them first.
 */
using QuameFen.Classes;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Data;
using System.Windows.Forms;


namespace QuameFen.Forms
{
    public partial class chot_sl : Form
    {
       
        public chot_sl()
        {
            InitializeComponent();
        }


        private void chot_sl_Load(object sender, EventArgs e)
        {
            // Both checks run before thong_tin_ca, and each can disable bt_chot_sl and append a
            // warning to lbl_chot_sl, whose designer text is kept, so the messages are joined onto
            // it with no separator.
            ktra_kt_dong();
            ktra_kt_mo();
            
            thong_tin_ca();
            // Hiding depends only on whether the string returned for "CH" contains "3"; this is
            // separate from the Enabled state set by the checks.
            if ((c_htmansd.P_NSD_NV_KT("CH").IndexOf("3")) == -1)
            {
                bt_chot_sl.Visible = false;
            }
        }

        private void bt_chot_sl_Click(object sender, EventArgs e)
        {
            DialogResult a = MessageBox.Show("Chốt số liệu ca khai thác?", "Chốt số liệu", MessageBoxButtons.OKCancel);
            if (a == DialogResult.OK)
            { 
                // These values come from label text set by thong_tin_ca, where blank counts became
                // "0" so Int32.Parse accepts them; non-numeric text would throw here.
                int ng_kt = Cthuvien.chuyen.CNG_SO(ngay_kt.Text);
                int ca_kt1 = Int32.Parse(ca_kt.Text);
                int ton_dc1 = Int32.Parse(ton_dc.Text);
                int nhap_gc1 = Int32.Parse(nhap_gc.Text);
                int xuat_gc1 = Int32.Parse(xuat_gc.Text);
                int kq = khaithac.doisoat_chot_sl_ca(ng_kt, ca_kt1, ton_dc1, nhap_gc1, xuat_gc1);
                // Only a result of 1 counts as success; any other value leaves the label and
                // button as they were and shows no message.
                if (kq == 1)
                {
                    MessageBox.Show("Chốt số liệu thành công");
                    lbl_chot_sl.Text = "Đã chốt số liệu ca";
                    // Transfer is offered only after a successful close; choosing Cancel leaves
                    // the button enabled.
                    a = MessageBox.Show("Truyền số liệu ca khai thác?", "Truyền số liệu", MessageBoxButtons.OKCancel);
                    if (a == DialogResult.OK)
                    {
                        day_sl();
                    }
                }
            }
        }
        /// <summary>
        /// Reads the session date and shift from Fse_KTRA and loads them with sl_ca, using columns
        /// 0 to 3 as the four counts and column 4 as the closed flag; an empty table throws at
        /// Rows[0].
        /// </summary>
        private void thong_tin_ca()
        {
            DataTable dt1 = new DataTable();
            
            Cthuvien.se.se_nsd TTKT = Cthuvien.se.Fse_KTRA();
            int ng_kt = Cthuvien.chuyen.CNG_SO(TTKT.ngay_kt);
            int ca_lv = Int32.Parse(TTKT.ca_kt);

            dt1 = khaithac.sl_ca(ng_kt, ca_lv);
            ngay_kt.Text = TTKT.ngay_kt;
            ca_kt.Text = ca_lv.ToString();
            
            ton_dc.Text = dt1.Rows[0][0].ToString();
            if (ton_dc.Text == "") ton_dc.Text = "0";
            
            nhap_gc.Text = dt1.Rows[0][1].ToString();
            if (nhap_gc.Text == "") nhap_gc.Text = "0";
            
            xuat_gc.Text = dt1.Rows[0][2].ToString();
            if (xuat_gc.Text == "") xuat_gc.Text = "0";
            
            ton_cc.Text = dt1.Rows[0][3].ToString();
            if (ton_cc.Text == "") ton_cc.Text = "0";

            string kt_ca = dt1.Rows[0][4].ToString();
            // A flag of "1" disables the button even when both checks passed.
            if (kt_ca == "1")
            {
                bt_chot_sl.Enabled = false;
                lbl_chot_sl.Text = "Đã chốt số liệu ca làm việc";
            }
        }
        /// <summary>
        /// Takes the date and shift from the session again rather than from the labels; only a
        /// result of 1 counts as success and disables the button.
        /// </summary>
        private void day_sl()
        {
            Cthuvien.se.se_nsd TTKT = Cthuvien.se.Fse_KTRA();
            int ng_kt = Cthuvien.chuyen.CNG_SO(TTKT.ngay_kt);
            int ca_lv = Int32.Parse(TTKT.ca_kt);
            int kq = khaithac.PBP_DONGBO_DAY_SL_DKY(TTKT.ma_dvi, ng_kt, ca_lv);
            if (kq == 1)
            {
                MessageBox.Show("Đã truyen số liệu ngày " + TTKT.ngay_kt);
                bt_chot_sl.Enabled = false;
            }
            else
            {
                MessageBox.Show("So lieu ca khai thac chua truyen duoc");
            }
        }
        /// <summary>
        /// Table 0, row 0 holds the completed count, and table 1 lists unfinished items, each
        /// written as "col0-col1; ". For example, rows (A,1) and (B,2) give "A-1; B-2; ", and an
        /// empty list shows "0".
        /// </summary>
        private void ktra_kt_dong()
        {
            DataSet ds = new DataSet();
            ds = khaithac.doisoat_ktra_dong();
            DataTable dt = new DataTable();
            dt = ds.Tables[1];
            int soluong = dt.Rows.Count;
            string ds_dong_dd = "";
            if (soluong > 0)
            {
                bt_chot_sl.Enabled = false;
                for (int i = 0; i < soluong; i++)
                {
                    ds_dong_dd += dt.Rows[i][0].ToString() + "-" + dt.Rows[i][1].ToString() +"; ";
                }
            }
            if (ds_dong_dd == "") ds_dong_dd = "0";
            so_dong_dd.Text = ds_dong_dd;
            so_ct_dong.Text = ds.Tables[0].Rows[0][0].ToString();
            if(ds_dong_dd != "0")
            {
                lbl_chot_sl.Text += "Hiện vẫn còn chuyến thư khai thác đóng dở dang. Các chuyến thư trong ca phải được đóng lại trước khi chốt";
                bt_chot_sl.Enabled = false;
            }
        }
        /// <summary>
        /// Same steps as ktra_kt_dong, applied to the opening side with doisoat_ktra_mo.
        /// </summary>
        private void ktra_kt_mo()
        {
            DataSet ds = new DataSet();
            ds = khaithac.doisoat_ktra_mo();
            DataTable dt = new DataTable();
            dt = ds.Tables[1];
            int soluong = dt.Rows.Count;
            string ds_mo_dd = "";
            if (soluong > 0)
            {
                bt_chot_sl.Enabled = false;
                for (int i = 0; i < soluong; i++)
                {
                    ds_mo_dd += dt.Rows[i][0].ToString() + "-" + dt.Rows[i][1].ToString() + "; ";
                }
            }
            if (ds_mo_dd == "") ds_mo_dd = "0";
            so_mo_dd.Text = ds_mo_dd;
            so_ct_mo.Text = ds.Tables[0].Rows[0][0].ToString();
            if (ds_mo_dd != "0")
            {
                lbl_chot_sl.Text += "Hiện vẫn còn chuyến thư khai thác mở dở dang. Các chuyến thư trong ca phải được xác nhận mở trước khi chốt";
                bt_chot_sl.Enabled = false;
            }
        }

        /// <summary>
        /// KeyPreview, set in the designer, lets the form receive Escape even when a child control
        /// has focus.
        /// </summary>
        private void chot_sl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
