using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using NUnit.Framework;

namespace Tests.GardenixWS
{
    // Starts 002_GardenixWS's host (bin/AsmxHost.exe under mono) and calls the web method Fds_DONGBO_MA over SOAP.
    [TestFixture]
    public class WsDongboTests
    {
        [Test]
        public void Fds_DONGBO_MA_answers_over_soap()
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../002_GardenixWS/bin/AsmxHost.exe"));
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            var host = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                Assert.That(host.StandardOutput.ReadLine(), Does.StartWith("Serving "));
                string url = "http://127.0.0.1:" + port + "/wsDongbo.asmx";
                using (var wc = new WebClient())
                    Assert.That(wc.DownloadString(url + "?WSDL"), Does.Contain("operation name=\"Fds_DONGBO_MA\""));

                string soap = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<Fds_DONGBO_MA xmlns=\"http://tempuri.org/\"><ma_dvi>001</ma_dvi><nsd>a</nsd><pas>b</pas></Fds_DONGBO_MA></soap:Body></soap:Envelope>";
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST"; req.ContentType = "text/xml; charset=utf-8"; req.Timeout = 120000;
                req.Headers.Add("SOAPAction", "\"http://tempuri.org/Fds_DONGBO_MA\"");
                byte[] b = Encoding.UTF8.GetBytes(soap);
                using (var s = req.GetRequestStream()) s.Write(b, 0, b.Length);
                HttpWebResponse resp;
                try { resp = (HttpWebResponse)req.GetResponse(); } catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
                string body; using (var r = new StreamReader(resp.GetResponseStream())) body = r.ReadToEnd();
                Assert.That(body, Does.Contain("soap:Envelope"));
                // With a data server on 127.0.0.1 the method returns its DataSet; without one the call reaches
                // the method, whose SqlConnection.Open fails, and ASMX turns that into a SOAP fault.
                if (resp.StatusCode == HttpStatusCode.OK) Assert.That(body, Does.Contain("<Fds_DONGBO_MAResult>"));
                else Assert.That(body, Does.Contain("<faultcode>soap:Server</faultcode>").And.Contain("SqlException"));
            }
            finally { host.Kill(); host.WaitForExit(5000); }
        }
    }
}
