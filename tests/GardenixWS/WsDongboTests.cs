/*
 * Copies the 002_GardenixWS site into a temporary folder, points its Web.config at a freshly
 * started SqlServer process, and serves it with AsmxHost on the port named in the program's
 * QuameFen_wsDongbo setting. Soap then posts hand-built SOAP envelopes to each web method and the
 * test checks the XML text of the answers. A trip pushed by unit 002 is read back by unit 001,
 * filtered by day, and finally pulled by the program's own khaithac code. The finally block stops
 * the host and the server and deletes the temporary site in that order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using NUnit.Framework;

namespace Tests.GardenixWS
{
    // Starts the data server stand-in (stubs/SqlServer) and 002_GardenixWS's host (bin/AsmxHost.exe under mono)
    // on a copy of the site whose Web.config names the stand-in's port, then calls each web method over SOAP.
    [TestFixture]
    public class WsDongboTests
    {
        /// <summary>
        /// Set only once the host has printed its ready line; Soap posts every request here.
        /// </summary>
        string url;

        /// <summary>
        /// Wraps args, which must already be XML, in a SOAP 1.1 body element named after the method
        /// in the tempuri namespace, with a matching quoted SOAPAction header. An error status that
        /// still carries a response, such as a SOAP fault, is read and returned as text so asserts
        /// can inspect it; a WebException with no response, such as a refused connection,
        /// propagates.
        /// </summary>
        string Soap(string method, string args)
        {
            string soap = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + method + " xmlns=\"http://tempuri.org/\">" + args + "</" + method + "></soap:Body></soap:Envelope>";
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST"; req.ContentType = "text/xml; charset=utf-8"; req.Timeout = 120000;
            req.Headers.Add("SOAPAction", "\"http://tempuri.org/" + method + "\"");
            byte[] b = Encoding.UTF8.GetBytes(soap);
            using (var s = req.GetRequestStream()) s.Write(b, 0, b.Length);
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); } catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
            using (var r = new StreamReader(resp.GetResponseStream())) return r.ReadToEnd();
        }

        [Test]
        public void Each_web_method_answers_over_soap_from_the_data_stand_in()
        {
            // Three levels above the test binaries is taken as the repository root holding stubs
            // and 002_GardenixWS.
            string goc = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
            // Runs the server exe as already built; unlike DbsqlTests.Mo this does not build it
            // first.
            var may = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(goc, "stubs/SqlServer/bin/Debug/SqlServer.exe") + "\" 0")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            Process host = null;
            // A GUID in the folder name keeps separate runs from sharing or deleting each other's
            // site.
            string site = Path.Combine(Path.GetTempPath(), "wsDongbo" + Guid.NewGuid().ToString("N"));
            try
            {
                string cong = may.StandardOutput.ReadLine().Split(',')[1];
                // The site's own files, its connection string pointed at the stand-in's port.
                Directory.CreateDirectory(Path.Combine(site, "bin"));
                File.Copy(Path.Combine(goc, "002_GardenixWS/wsDongbo.asmx"), Path.Combine(site, "wsDongbo.asmx"));
                File.WriteAllText(Path.Combine(site, "Web.config"), File.ReadAllText(Path.Combine(goc, "002_GardenixWS/Web.config")).Replace("127.0.0.1,14330", "127.0.0.1," + cong));
                // The bin copy includes AsmxHost.exe, which is launched from the copied site
                // below.
                foreach (string f in Directory.GetFiles(Path.Combine(goc, "002_GardenixWS/bin"))) File.Copy(f, Path.Combine(site, "bin", Path.GetFileName(f)));

                // The port of the program's setting (tests/App.config), so that its sync calls reach this host.
                int port = new Uri(System.Configuration.ConfigurationManager.AppSettings["QuameFen_wsDongbo"]).Port;
                // The host takes the port and the site folder as its two arguments.
                host = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(site, "bin/AsmxHost.exe") + "\" " + port + " \"" + site + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                // Waiting for the "Serving " line keeps the first request from arriving before the
                // host listens.
                Assert.That(host.StandardOutput.ReadLine(), Does.StartWith("Serving "));
                url = "http://127.0.0.1:" + port + "/wsDongbo.asmx";

                Assert.That(Soap("test", "<ma_dvi>001</ma_dvi>"), Does.Contain("<testResponse"));
                const string nsd = "<ma_dvi>001</ma_dvi><nsd>admin</nsd><pas>123</pas>";
                Assert.That(Soap("Fds_DONGBO_MA", nsd), Does.Contain("<Fds_DONGBO_MAResult>").And.Contain("<ten>Hà Nội</ten>").And.Contain("<ten>Ba Đình</ten>"));
                // The string array parameter ten is sent as one string element per name, and each
                // name returns as an element of that name.
                Assert.That(Soap("Fds_DONGBO_MA_XEM", nsd + "<ten><string>ma_tinh</string><string>ma_huyen</string></ten>"),
                    Does.Contain("<ma_tinh ").And.Contain("<ma_huyen "));
                // A wrong password still returns a normal body carrying the rejection text, not a
                // transport failure.
                Assert.That(Soap("Fds_DONGBO_MA", "<ma_dvi>001</ma_dvi><nsd>admin</nsd><pas>sai</pas>"), Does.Contain("không hợp lệ"));

                // Unit 002 pushes a trip addressed to 001 with one bag (the tables as the program's sync writes them).
                string day = "<ma_dvi>002</ma_dvi><xml_ct>" + SecurityElement.Escape("<DocumentElement><chuyen_thu><so_id>7</so_id><bc_nhan>001</bc_nhan><ngay_ht>20261225</ngay_ht></chuyen_thu></DocumentElement>")
                    + "</xml_ct><xml_tui>" + SecurityElement.Escape("<DocumentElement><tui><so_id>7</so_id><so_tui>T1</so_tui></tui></DocumentElement>") + "</xml_tui>";
                // Each of the eleven remaining table arguments is sent as an empty
                // DocumentElement, escaped the same way so it travels as element text.
                foreach (string x in "to,bp,nh_ch,cod,kgia,vat,sc,ct_mo,tui_mo,to_mo,bp_mo".Split(',')) day += "<xml_" + x + ">" + SecurityElement.Escape("<DocumentElement />") + "</xml_" + x + ">";
                Assert.That(Soap("Fds_DONGBO_DAY_SL_DKY", day + "<nh_ch>0</nh_ch><cod>0</cod><kgia>0</kgia><vat>0</vat>"), Does.Contain("<Fds_DONGBO_DAY_SL_DKYResult>1<"));
                Assert.That(Soap("Fds_DONGBO_LAY_SL_DKY", "<ma_dvi>001</ma_dvi><ngay_ht>20261225</ngay_ht><cap>1</cap>"),
                    Does.Contain("<so_id>7</so_id>").And.Contain("<so_tui>T1</so_tui>"));
                // The day before returns no trip 7, so the pull filters on ngay_ht.
                Assert.That(Soap("Fds_DONGBO_LAY_SL_DKY", "<ma_dvi>001</ma_dvi><ngay_ht>20261224</ngay_ht><cap>1</cap>"), Does.Not.Contain("<so_id>7</so_id>"));
                Assert.That(Soap("Fds_DONGBO_SL_CT", nsd + "<bc_gui>002</bc_gui><ngay_ht>20261225</ngay_ht>"), Does.Contain("<so_id>7</so_id>").And.Contain("<bc_gui>002</bc_gui>"));

                // The program's periodic pull (khaithac) reaches the service through its setting and keeps what it gets.
                new DbsqlTests().Mo();
                // The session is set directly, without a login check, since only its fields are
                // read by the pull.
                Cthuvien.se.nsd = new Cthuvien.se.se_nsd { ma_dvi = "001", nsd = "admin", pas = "123", dns = "TEST" };
                Assert.AreEqual(1, QuameFen.Classes.khaithac.PBP_DONGBO_LAY_SL_DKY("001", 20261225));
            }
            finally
            {
                // The host is killed before the folder is deleted, so its files are no longer in
                // use; the server stops when its input is closed.
                if (host != null) { host.Kill(); host.WaitForExit(5000); }
                may.StandardInput.Close(); may.WaitForExit(5000);
                Directory.Delete(site, true);
            }
        }
    }
}
