/*
 * Runs the gateway site from stubs/Norrodor under AsmxHost on a port chosen at run time, then
 * rewrites the Express assembly's in-memory setting so its web service client calls that host. The
 * partner-order form's non-public methods are invoked by reflection on an instance that is never
 * shown, with string arguments that are all empty except the order-number slots. The QR code
 * call's answer is decoded from base64 and loaded as an image.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using NUnit.Framework;

namespace Tests.Norrodor
{
    // Starts the norrodor gateway stand-in (stubs/Norrodor under 002's AsmxHost) on a free port, points the
    // program's setting Express_snappy_norrodor at it, and runs the partner-order screen's own calls
    // (transporter.Forms.KT.bke_di_239: tokens, the four order kinds, the tracking step) and a receipt's QR code call.
    [TestFixture]
    public class NorrodorTests
    {
        [Test]
        public void Partner_order_screen_gets_tokens_orders_and_a_qr_code_from_the_gateway_stand_in()
        {
            string goc = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
            string site = Path.Combine(goc, "stubs/Norrodor");
            // Listening on port 0 makes the system pick a free port; the listener is stopped at
            // once so the host can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            var host = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(site, "bin/AsmxHost.exe") + "\" " + port + " \"" + site + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                Assert.That(host.StandardOutput.ReadLine(), Does.StartWith("Serving "));
                // Settings is reached by reflection from the assembly's type name, and the indexer
                // changes the value only for this process; the setting file is not written.
                var setting = (SettingsBase)typeof(Express.snappy.norrodor).Assembly.GetType("Express.Properties.Settings").GetProperty("Default").GetValue(null);
                setting["Express_snappy_norrodor"] = "http://127.0.0.1:" + port + "/norrodor.asmx";

                var f = new transporter.Forms.KT.bke_di_239();
                // Invokes a non-public instance method of the form by name with the given
                // arguments; a name that does not exist makes GetMethod return null and the call
                // throw.
                Func<string, object[], object> goi = (ten, a) => typeof(transporter.Forms.KT.bke_di_239).GetMethod(ten, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, a);
                // Builds n empty strings, so each order call gets the argument count it takes,
                // with only the slots set below filled in.
                Func<int, string[]> ts = n => { var a = new string[n]; for (int i = 0; i < n; i++) a[i] = ""; return a; };

                // A token is expected as exactly 32 lower-case hex characters.
                Assert.That((string)goi("P_BEST_LAY_TOKEN", new object[] { "u", "p" }), Does.Match("^[0-9a-f]{32}$"));
                Assert.That((string)goi("P_247_LAY_TOKEN", new object[] { "u", "p" }), Does.Match("^[0-9a-f]{32}$"));

                string[] a28 = ts(28); a28[1] = "B001";
                DataTable dt = (DataTable)goi("P_NORRODOR_TAO_DON", a28);
                Assert.That(dt.Columns.Count, Is.GreaterThan(1)); Assert.AreEqual("B001", dt.Rows[0]["ORDER_NUMBER"].ToString());
                string[] a24 = ts(24); a24[1] = "B002";
                dt = (DataTable)goi("P_BEST_TAO_DON", a24);
                Assert.AreEqual("1", dt.Rows[0][0].ToString()); Assert.AreEqual("B002", dt.Rows[0]["Code"].ToString());
                // Besides the order number in slot 5, slot 8 gets an address text.
                string[] a14 = ts(14); a14[5] = "B003"; a14[8] = "Phường 25";
                dt = (DataTable)goi("P_GHSV_TAO_DON", a14);
                Assert.That(dt.Columns.Count, Is.GreaterThan(5)); Assert.AreEqual("B003", dt.Rows[0]["required_code"].ToString());
                string[] a27 = ts(27); a27[3] = "B004";
                Assert.AreEqual(1, ((DataTable)goi("P_JVT_TAO_DON", a27)).Rows.Count);
                // Six strings go to the tracking step, and only a non-empty answer is required.
                Assert.IsNotEmpty((string)goi("P_LO_TRINH", new object[] { "B001", "Đã nhận", "3", "25/12/2026 10:00", "Hub", "7" }));

                // A receipt puts qrcode_cpn's answer in its qr_code column (giao_dich_ad.14): a base64 image.
                string qr = new Express.snappy.norrodor().qrcode_cpn("001", "B001");
                // The image must decode, so malformed base64 or bytes that are not a picture fail
                // the test with an exception.
                using (var anh = Image.FromStream(new MemoryStream(Convert.FromBase64String(qr)))) Assert.That(anh.Width, Is.GreaterThan(0));
            }
            finally { host.Kill(); host.WaitForExit(5000); }
        }
    }
}
