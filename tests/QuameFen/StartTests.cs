/*
 * Drives the program's start as a user would: fills the Login form, clicks its accept button,
 * opens fMain, and clicks menu items found by name to open MDI child screens. One-time setup
 * reuses DbsqlTests.Mo, so these screens read and write through the same SqlServer process and
 * TEST channel. Screen fields are reached by reflection on their field names, and events are
 * raised through PerformClick or a reflected OnKeyDown. The login lives in the static se.nsd, so
 * DangNhap skips logging in again once admin is set, and each test closes its main form at the end
 * so the next test finds exactly one MDI child.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Cthuvien;
using QuameFen;
using Infragistics.Win.UltraWinGrid;

namespace Tests
{
    // The program's start as Program.Main joins it, against the SQL Server stand-in: the login window
    // checks the user, the main form opens with its menu, and a screen opens from the menu.
    [TestFixture]
    public class StartTests
    {
        /// <summary>
        /// Because DbsqlTests keeps its server in static fields, this starts nothing when another
        /// fixture has already called it.
        /// </summary>
        [OneTimeSetUp]
        public void Mo() { new DbsqlTests().Mo(); }

        /// <summary>
        /// Takes the first two TextBoxes in the form's control order as user and password and
        /// selects TEST, the channel name that DbsqlTests.Mo registers.
        /// </summary>
        static Login DienLogin(string nsd, string pas)
        {
            Login f = new Login();
            TextBox[] o = f.Controls.OfType<TextBox>().ToArray();
            o[0].Text = nsd; o[1].Text = pas;
            ComboBox dns = f.Controls.OfType<ComboBox>().First();
            dns.SelectedItem = "TEST";
            return f;
        }

        [Test]
        public void Login_then_main_form_opens_a_screen_from_its_menu()
        {
            Login login = DienLogin("admin", "123");
            login.Show();
            // Runs the same handler as pressing Enter; on success the session holds the user, as
            // the next assert checks.
            login.AcceptButton.PerformClick();
            Assert.AreEqual("admin", se.nsd.nsd);

            fMain f = new fMain();
            f.Show();
            MenuStrip menu = Tim<MenuStrip>(f);
            Assert.IsNotNull(menu);
            // The item is looked up by its Name through every drop-down level, not by its
            // displayed text.
            ToolStripMenuItem tinh = Muc(menu.Items, "MA_TINH");
            tinh.PerformClick();
            Application.DoEvents();
            // Single throws unless exactly one screen is open, which is why each test closes its
            // main form at the end.
            Form man = f.MdiChildren.Single();
            Assert.AreEqual("BP_ma_tinh", man.GetType().Name);
            DataGridView luoi = Tim<DataGridView>(man);
            // The placeholder row for new entries is left out of the count.
            Assert.AreEqual(2, luoi.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            f.Close();
        }

        // Logs in and opens the main form, then the screen behind the menu line ten.
        static Form MoManHinh(out fMain f, string ten)
        {
            DangNhap();
            f = new fMain();
            f.Show();
            Muc(Tim<MenuStrip>(f).Items, ten).PerformClick();
            Application.DoEvents();
            return f.MdiChildren.Single();
        }

        static void DangNhap()
        {
            // se.nsd is static and outlives a test, so a login left over from an earlier test is
            // reused.
            if (se.nsd != null && se.nsd.nsd == "admin") return;
            Login login = DienLogin("admin", "123");
            login.Show();
            login.AcceptButton.PerformClick();
        }

        static T Truong<T>(object o, string ten)
        {
            // Looks up the field by name whether public or not; an unknown name makes GetField
            // return null and the call throw.
            object v = o.GetType().GetField(ten, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
            return (T)v;
        }

        [Test]
        public void GD_bill_history_screen_lists_a_bill_s_changes()
        {
            fMain f;
            Form man = MoManHinh(out f, "lịchSửSửaBillToolStripMenuItem");
            Assert.AreEqual("QuameFen.Forms.GD.Thong_tin_nhap_bill", man.GetType().FullName);
            Control so_hieu = Truong<Control>(man, "so_hieu");
            so_hieu.Text = "B001";
            // OnKeyDown is protected, so Enter is raised through reflection to start the screen's
            // lookup for the typed number.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(so_hieu, new object[] { new KeyEventArgs(Keys.Enter) });
            UltraGrid luoi = Truong<UltraGrid>(man, "gr_lke");
            Assert.AreEqual(2, luoi.Rows.Count);
            Assert.AreEqual("Sửa người nhận", luoi.Rows[1].Cells["trang_thai"].Value.ToString());
            f.Close();
        }

        [Test]
        public void Transporter_COD_screen_saves_a_fee_tier_through_the_data_server()
        {
            fMain f;
            Form man = MoManHinh(out f, "MC_COD");
            Assert.AreEqual("transporter.Forms.GD.cod", man.GetType().FullName);
            UltraGrid luoi = Truong<UltraGrid>(man, "gr_cod");
            int co = luoi.Rows.Count;
            Truong<Control>(man, "th_pt").Text = "C";
            Truong<so>(man, "tien_d").Value = 1000000;
            Truong<so>(man, "tien_c").Value = 5000000;
            Truong<Control>(man, "pt").Text = "2";
            Truong<so>(man, "tthieu").Value = 20000;
            // Saving is expected to add one row to the grid and leave the form cleared, as the
            // checks below show.
            Truong<Button>(man, "btn_nhap").PerformClick();
            Assert.AreEqual(co + 1, luoi.Rows.Count);
            // Reads the tiers back from the data server, so the last row must hold the upper bound
            // just entered.
            System.Data.DataTable dt = dbsql.Fdt_LKE(new object[] { "K", "K", "K", "cod" }, "CPN_MA_COD_CT_XEM_2");
            Assert.AreEqual("5000000", dt.Rows[dt.Rows.Count - 1]["tien_c"].ToString());
            Assert.AreEqual("0", Truong<Control>(man, "so_id").Text, "the form is cleared for the next tier");
            f.Close();
        }

        [Test]
        public void Express_rate_summary_screen_lists_products_and_customers()
        {
            // The session's lookup tables, as the transaction screens load them on opening.
            DangNhap();
            // Loads the session's lookup tables that the transaction screens read from on opening.
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            fMain f;
            Form man = MoManHinh(out f, "tổngHợpLạiCướcToolStripMenuItem");
            Assert.AreEqual("Express.Forms.GD.frmTongHopCuoc", man.GetType().FullName);
            UltraCombo sp = Truong<UltraCombo>(man, "ddlloai_bp");
            Assert.AreEqual(3, sp.Rows.Count);
            Assert.AreEqual("0", sp.Value.ToString());
            UltraCombo kh = Truong<UltraCombo>(man, "ma_dtac");
            Assert.AreEqual(1, kh.Rows.Count, "customers only, partners left out");
            f.Close();
        }

        static ToolStripMenuItem Muc(ToolStripItemCollection ds, string ten)
        {
            foreach (ToolStripItem x in ds)
            {
                if (x.Name == ten) return (ToolStripMenuItem)x;
                // Recurses into drop-down items, depth first, so the first item with that Name at
                // any level is returned; null means no item matched.
                ToolStripMenuItem m = x is ToolStripMenuItem mm ? Muc(mm.DropDownItems, ten) : null;
                if (m != null) return m;
            }
            return null;
        }

        static T Tim<T>(Control c) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                // Only visible controls match, so the form must be shown first; the search is
                // depth first and returns the first match.
                if (x is T t && x.Visible) return t;
                T s = Tim<T>(x);
                if (s != null) return s;
            }
            return null;
        }
    }
}
