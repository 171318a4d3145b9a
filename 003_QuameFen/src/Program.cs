using System;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen
{
    static class Program
    {
        /// <summary>
        /// The connection list (the service, its file copy BC\dns_cache.xml, then the built-in
        /// list) is loaded by DnsChannel and set into se.dns_c by kenh.KENH_DNS; then the login
        /// window, then the main form with its menu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                DnsChannel.KENH_DNS();
                kenh.KENH_DNS(se.dns_api);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            using (Login f = new Login())
            {
                if (f.ShowDialog() != DialogResult.OK) return;
            }
            Application.Run(new fMain());
        }
    }
}
