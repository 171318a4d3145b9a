/*
 * Builds its inputs in code and fills the connection list from the dns column of se.dns_c rows.
 * The Đăng nhập click passes the typed values to c_htmansd.P_LOGIN_THUTUC. A thrown exception is
 * the only failure signal: its message is shown and the window stays open for another try. How the
 * window goes away after success depends on whether it was shown modally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen
{
    /// <summary>
    /// Login window: the connection (dns) from se.dns_c, user and password are checked by
    /// c_htmansd.P_LOGIN_THUTUC, which fills se.nsd. Shown modally by Program.Main, and modeless by
    /// fMain after logout, where the hidden main form is shown again.
    /// </summary>
    public class Login : Form
    {
        private ComboBox dns = new ComboBox();
        private TextBox nsd = new TextBox();
        private TextBox pas = new TextBox();
        private Button nhan = new Button();
        private Button thoat = new Button();

        public Login()
        {
            Text = "Đăng nhập";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(300, 150);
            dns.DropDownStyle = ComboBoxStyle.DropDownList;
            pas.PasswordChar = '*';
            nhan.Text = "Đăng nhập";
            thoat.Text = "Thoát";
            string[] nhan_de = { "Kết nối", "Người dùng", "Mật khẩu" };
            Control[] o = { dns, nsd, pas };
            // Each row sits 30 pixels lower: labels at Top 13, 43 and 73, inputs at 10, 40 and 70,
            // which leaves the buttons at 105.
            for (int i = 0; i < o.Length; i++)
            {
                Controls.Add(new Label { Text = nhan_de[i], Left = 10, Top = 13 + i * 30, Width = 80 });
                o[i].SetBounds(95, 10 + i * 30, 190, 24);
                Controls.Add(o[i]);
            }
            nhan.SetBounds(95, 105, 90, 28);
            thoat.SetBounds(195, 105, 90, 28);
            Controls.Add(nhan);
            Controls.Add(thoat);
            // Enter presses Đăng nhập and Esc presses Thoát.
            AcceptButton = nhan;
            CancelButton = thoat;
            foreach (DataRow r in se.dns_c.Rows)
                dns.Items.Add(chuyen.OBJ_S(r["dns"]));
            // When se.dns_c has no rows, nothing is selected and dns.SelectedItem is null at
            // login.
            if (dns.Items.Count > 0) dns.SelectedIndex = 0;
            nhan.Click += nhan_Click;
            thoat.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        private void nhan_Click(object sender, EventArgs e)
        {
            try
            {
                // Today's date goes as dd/MM/yyyy text, and "1" is passed as given.
                c_htmansd.P_LOGIN_THUTUC(nsd.Text, pas.Text, DateTime.Now.ToString("dd/MM/yyyy"), "1", chuyen.OBJ_S(dns.SelectedItem));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
                return;
            }
            // In a modal dialog, setting DialogResult closes it and returns OK to the ShowDialog
            // caller.
            if (Modal)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // When shown modeless, every open fMain is made visible before this window closes.
            foreach (Form f in Application.OpenForms)
                if (f is fMain) f.Visible = true;
            Close();
        }
    }
}
