using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Cthuvien;
using QuameFen;

namespace Tests
{
    // The program's start as Program.Main joins it, against the SQL Server stand-in: the login window
    // checks the user, the main form opens with its menu, and a screen opens from the menu.
    [TestFixture]
    public class StartTests
    {
        [OneTimeSetUp]
        public void Mo() { new DbsqlTests().Mo(); }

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
            login.AcceptButton.PerformClick();
            Assert.AreEqual("admin", se.nsd.nsd);

            fMain f = new fMain();
            f.Show();
            MenuStrip menu = Tim<MenuStrip>(f);
            Assert.IsNotNull(menu);
            ToolStripMenuItem tinh = Muc(menu.Items, "MA_TINH");
            tinh.PerformClick();
            Application.DoEvents();
            Form man = f.MdiChildren.Single();
            Assert.AreEqual("BP_ma_tinh", man.GetType().Name);
            DataGridView luoi = Tim<DataGridView>(man);
            Assert.AreEqual(2, luoi.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            f.Close();
        }

        static ToolStripMenuItem Muc(ToolStripItemCollection ds, string ten)
        {
            foreach (ToolStripItem x in ds)
            {
                if (x.Name == ten) return (ToolStripMenuItem)x;
                ToolStripMenuItem m = x is ToolStripMenuItem mm ? Muc(mm.DropDownItems, ten) : null;
                if (m != null) return m;
            }
            return null;
        }

        static T Tim<T>(Control c) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                if (x is T t && x.Visible) return t;
                T s = Tim<T>(x);
                if (s != null) return s;
            }
            return null;
        }
    }
}
