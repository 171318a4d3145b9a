// Stand-in for the SQL Server data server: a small TDS 7.x listener on 127.0.0.1 that answers
// prelogin (no encryption), login, RPC (stored procedure) calls, plain SQL batches that name a
// procedure, and begin/commit/rollback, enough for System.Data.SqlClient (Mono 6.8).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        TcpListener nghe;
        public readonly Kho kho;
        public int Port { get { return ((IPEndPoint)nghe.LocalEndpoint).Port; } }

        public TdsServer(int port, string tep_dl)
        {
            kho = new Kho(tep_dl);
            nghe = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            nghe.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient c;
                    try { c = nghe.AcceptTcpClient(); } catch { return; }
                    new Thread(() => Phien(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() { nghe.Stop(); }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
            string tep = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            TdsServer s = new TdsServer(port, tep);
            s.Start();
            Console.WriteLine("listening 127.0.0.1," + s.Port);
            Console.Out.Flush();
            // Stops when its standard input closes (or on Ctrl+C).
            try { while (Console.In.ReadLine() != null) { } } catch { }
            if (Console.IsInputRedirected) s.Stop(); else Thread.Sleep(Timeout.Infinite);
        }

        // ---- one connection ----
        void Phien(TcpClient c)
        {
            using (c)
            {
                NetworkStream ns = c.GetStream();
                try
                {
                    while (true)
                    {
                        byte loai; byte[] tin = DocTin(ns, out loai);
                        if (tin == null) return;
                        byte[] tl;
                        switch (loai)
                        {
                            case 0x12: tl = TraPrelogin(); break;
                            // Login never checks the user name or password in the packet and
                            // answers with LOGINACK, whereas SQL Server refuses a login whose
                            // credentials fail.
                            case 0x10: tl = TraLogin(tin); break;
                            case 0x03: tl = TraRpc(tin); break;
                            // Only a batch whose first word, after an optional EXEC or EXECUTE, is
                            // a procedure name with literal arguments is understood. Any other
                            // SQL, such as a SELECT, is looked up as a procedure named by its
                            // first word and fails with "Could not find stored procedure", while
                            // SQL Server would run it.
                            case 0x01: tl = TraBatch(tin); break;
                            case 0x0E: tl = TraTm(tin); break;
                            case 0x06: tl = Done(0xFD, 0x20, 0); break;
                            default: return;
                        }
                        GuiTin(ns, tl);
                    }
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        static byte[] DocTin(Stream s, out byte loai)
        {
            MemoryStream m = new MemoryStream(); loai = 0;
            while (true)
            {
                byte[] h = DocDu(s, 8);
                if (h == null) return null;
                loai = h[0];
                int n = (h[2] << 8 | h[3]) - 8;
                byte[] d = DocDu(s, n);
                if (d == null) return null;
                m.Write(d, 0, n);
                if ((h[1] & 1) != 0) return m.ToArray();
            }
        }

        static byte[] DocDu(Stream s, int n)
        {
            byte[] b = new byte[n]; int o = 0;
            while (o < n) { int k = s.Read(b, o, n - o); if (k <= 0) return null; o += k; }
            return b;
        }

        static void GuiTin(Stream s, byte[] tin)
        {
            const int co = 4096 - 8; int o = 0; byte id = 1;
            do
            {
                int n = Math.Min(co, tin.Length - o);
                byte[] p = new byte[n + 8];
                p[0] = 0x04; p[1] = (byte)(o + n >= tin.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[5] = 0x33; p[6] = id++;
                Buffer.BlockCopy(tin, o, p, 8, n);
                s.Write(p, 0, p.Length);
                o += n;
            } while (o < tin.Length);
            s.Flush();
        }

        // ---- prelogin / login ----
        static byte[] TraPrelogin()
        {
            // VERSION, ENCRYPTION = not supported (no TLS at all), INSTOPT, THREADID, MARS off.
            byte[] dl = { 0x0F, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0, 0, 0, 0, 0x00 };
            int[][] mt = { new[] { 0, 6 }, new[] { 1, 1 }, new[] { 2, 1 }, new[] { 3, 4 }, new[] { 4, 1 } };
            W w = new W(); int o = mt.Length * 5 + 1;
            foreach (int[] x in mt) { w.B(x[0]); w.B(o >> 8); w.B(o); w.B(0); w.B(x[1]); o += x[1]; }
            w.B(0xFF); w.Bs(dl);
            return w.ToArray();
        }

        uint tds = 0x74000004;
        string csdl = "master";

        byte[] TraLogin(byte[] t)
        {
            tds = (uint)(t[4] << 24 | t[5] << 16 | t[6] << 8 | t[7]);
            if ((tds >> 24) < 0x72 || (tds >> 24) > 0x74) tds = 0x74000004;
            int od = BitConverter.ToUInt16(t, 68), nd = BitConverter.ToUInt16(t, 70);
            // Whatever database the login names is accepted and echoed in the ENVCHANGE, even one
            // the store has no notion of, whereas SQL Server fails the login when the database
            // cannot be opened.
            if (nd > 0) csdl = Encoding.Unicode.GetString(t, od, nd * 2);
            W w = new W();
            // ENVCHANGE database, ENVCHANGE collation (Latin1 general, case-insensitive).
            W e = new W(); e.B(1); e.BV(csdl); e.BV("master");
            w.B(0xE3); w.U16(e.Len); w.Bs(e.ToArray());
            e = new W(); e.B(7); e.B(5); e.Bs(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); e.B(0);
            w.B(0xE3); w.U16(e.Len); w.Bs(e.ToArray());
            // LOGINACK
            W a = new W(); a.B(1); a.B((int)(tds >> 24)); a.B((int)(tds >> 16)); a.B((int)(tds >> 8)); a.B((int)tds);
            a.BV("Microsoft SQL Server"); a.Bs(new byte[] { 15, 0, 0x07, 0xD0 });
            w.B(0xAD); w.U16(a.Len); w.Bs(a.ToArray());
            w.Bs(Done(0xFD, 0, 0));
            return w.ToArray();
        }

        // ---- requests ----
        static int BoHeader(byte[] t) { return (int)BitConverter.ToUInt32(t, 0); }

        byte[] TraRpc(byte[] t)
        {
            R r = new R(t, BoHeader(t));
            int nl = r.U16(); string ten;
            if (nl == 0xFFFF) { int id = r.U16(); ten = id == 10 ? "sp_executesql" : "proc" + id; }
            else ten = r.Str(nl);
            r.U16();
            List<ThamSo> ds = new List<ThamSo>();
            while (r.o < t.Length && t[r.o] != 0x80 && t[r.o] != 0xFF)
            {
                ThamSo p = new ThamSo();
                p.ten = r.Str(r.B()).TrimStart('@');
                p.ra = (r.B() & 1) != 0;
                p.gtri = r.GiaTri();
                ds.Add(p);
            }
            return Chay(ten, ds);
        }

        byte[] TraBatch(byte[] t)
        {
            string s = Encoding.Unicode.GetString(t, BoHeader(t), t.Length - BoHeader(t)).Trim().TrimEnd(';');
            // A batch that names a procedure, as "NAME" or "EXEC NAME 'a', 1": arguments by position.
            string[] tu = s.Split(new[] { ' ', '\t', '\r', '\n' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (tu.Length > 0 && (tu[0].ToUpper() == "EXEC" || tu[0].ToUpper() == "EXECUTE"))
                tu = tu.Length > 1 ? tu[1].Trim().Split(new[] { ' ', '\t', '\r', '\n' }, 2, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            List<ThamSo> ds = new List<ThamSo>();
            if (tu.Length > 1)
                foreach (string x in tu[1].Split(','))
                {
                    string y = x.Trim(); object g;
                    if (y.ToUpper() == "NULL") g = null;
                    else if (y.StartsWith("N'")) g = y.Substring(2, y.Length - 3).Replace("''", "'");
                    else if (y.StartsWith("'")) g = y.Substring(1, y.Length - 2).Replace("''", "'");
                    else g = double.Parse(y, System.Globalization.CultureInfo.InvariantCulture);
                    ds.Add(new ThamSo { gtri = g });
                }
            if (tu.Length == 0) return Done(0xFD, 0, 0);
            byte[] kq = Chay(tu[0], ds);
            kq[kq.Length - 13] = 0xFD;
            return kq;
        }

        byte[] TraTm(byte[] t)
        {
            int kieu = BitConverter.ToUInt16(t, BoHeader(t));
            W w = new W(), e = new W();
            byte[] ma = BitConverter.GetBytes(1L);
            // Only begin (5), commit (7) and rollback (8) act here, and the transaction descriptor
            // is always 1. Any other transaction-manager request, such as a save point that SQL
            // Server supports, gets a bare DONE.
            if (kieu == 5) { kho.BatDau(); e.B(8); e.B(8); e.Bs(ma); e.B(0); }
            else if (kieu == 7 || kieu == 8)
            {
                if (kieu == 7) kho.Ghi(); else kho.HoanTac();
                e.B(kieu == 7 ? 9 : 10); e.B(0); e.B(8); e.Bs(ma);
            }
            if (e.Len > 0) { w.B(0xE3); w.U16(e.Len); w.Bs(e.ToArray()); }
            w.Bs(Done(0xFD, 0, 0));
            return w.ToArray();
        }

        byte[] Chay(string ten, List<ThamSo> ds)
        {
            W w = new W();
            List<DataTable> bang;
            try { bang = kho.Goi(ten, ds); }
            catch (Exception ex)
            {
                // Every failure comes back as error 50000, severity 16, carrying the exception's
                // text, whereas SQL Server gives each error its own number, such as 2812 for a
                // procedure it cannot find.
                Loi(w, ex.Message, ten);
                w.Bs(Done(0xFE, 0x02, 0));
                return w.ToArray();
            }
            foreach (DataTable b in bang) { long n = Bang(w, b); w.Bs(Done(0xFF, 0x11, n)); }
            // The return status is always 0 here, not a value set by the procedure.
            w.B(0x79); w.I32(0);
            for (int i = 0; i < ds.Count; i++)
                if (ds[i].ra)
                {
                    // An output parameter is sent back holding the value the client passed in,
                    // since the value is taken from the request, whereas SQL Server returns what
                    // the procedure assigned.
                    w.B(0xAC); w.U16(i); w.BV("@" + ds[i].ten); w.B(1); w.I32(0); w.U16(1);
                    object g = ds[i].gtri; Type ty = g == null || g is DBNull ? typeof(string) : g.GetType();
                    KieuCot(w, ty, false); GiaTriCot(w, ty, g, false);
                }
            w.Bs(Done(0xFE, 0, 0));
            return w.ToArray();
        }

        static void Loi(W w, string tb, string ten)
        {
            W e = new W(); e.I32(50000); e.B(1); e.B(16); e.U16(tb.Length); e.Bs(Encoding.Unicode.GetBytes(tb));
            e.BV("standin"); e.BV(ten); e.I32(1);
            w.B(0xAA); w.U16(e.Len); w.Bs(e.ToArray());
        }

        static byte[] Done(int tk, int tt, long n)
        {
            W w = new W(); w.B(tk); w.U16(tt); w.U16(0); w.Bs(BitConverter.GetBytes(n)); return w.ToArray();
        }

        // ---- result sets ----
        static long Bang(W w, DataTable b)
        {
            bool[] max = new bool[b.Columns.Count];
            for (int c = 0; c < max.Length; c++)
                if (b.Columns[c].DataType == typeof(string) || b.Columns[c].DataType == typeof(byte[]))
                    foreach (DataRow r in b.Rows)
                        if (r[c] is string && ((string)r[c]).Length > 4000 || r[c] is byte[]) max[c] = true;
            w.B(0x81); w.U16(b.Columns.Count);
            for (int c = 0; c < max.Length; c++)
            {
                w.I32(0); w.U16(1);
                KieuCot(w, b.Columns[c].DataType, max[c]);
                w.BV(b.Columns[c].ColumnName);
            }
            foreach (DataRow r in b.Rows)
            {
                w.B(0xD1);
                for (int c = 0; c < max.Length; c++) GiaTriCot(w, b.Columns[c].DataType, r[c], max[c]);
            }
            return b.Rows.Count;
        }

        static void KieuCot(W w, Type t, bool max)
        {
            if (t == typeof(short)) { w.B(0x26); w.B(2); }
            else if (t == typeof(int)) { w.B(0x26); w.B(4); }
            else if (t == typeof(long)) { w.B(0x26); w.B(8); }
            else if (t == typeof(double) || t == typeof(decimal) || t == typeof(float)) { w.B(0x6D); w.B(8); }
            else if (t == typeof(bool)) { w.B(0x68); w.B(1); }
            else if (t == typeof(DateTime)) { w.B(0x6F); w.B(8); }
            else if (t == typeof(byte[])) { w.B(0xA5); w.U16(0xFFFF); }
            else { w.B(0xE7); w.U16(max ? 0xFFFF : 8000); w.Bs(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); }
        }

        static void GiaTriCot(W w, Type t, object g, bool max)
        {
            bool rong = g == null || g is DBNull;
            if (t == typeof(short) || t == typeof(int) || t == typeof(long))
            {
                int n = t == typeof(short) ? 2 : t == typeof(int) ? 4 : 8;
                if (rong) { w.B(0); return; }
                w.B(n); w.Bs(BitConverter.GetBytes(Convert.ToInt64(g)), n);
            }
            else if (t == typeof(double) || t == typeof(decimal) || t == typeof(float))
            { if (rong) w.B(0); else { w.B(8); w.Bs(BitConverter.GetBytes(Convert.ToDouble(g))); } }
            else if (t == typeof(bool)) { if (rong) w.B(0); else { w.B(1); w.B((bool)g ? 1 : 0); } }
            else if (t == typeof(DateTime))
            {
                if (rong) { w.B(0); return; }
                DateTime d = (DateTime)g; TimeSpan k = d - new DateTime(1900, 1, 1);
                w.B(8); w.I32(k.Days); w.I32((int)Math.Round((k - TimeSpan.FromDays(k.Days)).TotalMilliseconds * 0.3));
            }
            else
            {
                byte[] b = rong ? null : g is byte[] ? (byte[])g : Encoding.Unicode.GetBytes(Convert.ToString(g, System.Globalization.CultureInfo.InvariantCulture));
                if (t == typeof(byte[]) || max)
                {
                    if (b == null) { w.Bs(BitConverter.GetBytes(-1L)); return; }
                    w.Bs(BitConverter.GetBytes((long)b.Length));
                    if (b.Length > 0) { w.I32(b.Length); w.Bs(b); }
                    w.I32(0);
                }
                else if (b == null) w.U16(0xFFFF);
                else { w.U16(b.Length); w.Bs(b); }
            }
        }
    }

    public class ThamSo { public string ten; public bool ra; public object gtri; }

    // Little-endian writer.
    class W
    {
        MemoryStream m = new MemoryStream();
        public int Len { get { return (int)m.Length; } }
        public void B(int x) { m.WriteByte((byte)x); }
        public void Bs(byte[] b) { m.Write(b, 0, b.Length); }
        public void Bs(byte[] b, int n) { m.Write(b, 0, n); }
        public void U16(int x) { B(x); B(x >> 8); }
        public void I32(int x) { Bs(BitConverter.GetBytes(x)); }
        public void BV(string s) { B(s.Length); Bs(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() { return m.ToArray(); }
    }

    // Reader of RPC parameter values (TYPE_INFO followed by the value).
    class R
    {
        byte[] t; public int o;
        public R(byte[] t, int o) { this.t = t; this.o = o; }
        public int B() { return t[o++]; }
        public int U16() { int x = BitConverter.ToUInt16(t, o); o += 2; return x; }
        public int I32() { int x = BitConverter.ToInt32(t, o); o += 4; return x; }
        public string Str(int n) { string s = Encoding.Unicode.GetString(t, o, n * 2); o += n * 2; return s; }
        byte[] Lay(int n) { byte[] b = new byte[n]; Buffer.BlockCopy(t, o, b, 0, n); o += n; return b; }

        byte[] Plp()
        {
            ulong n = BitConverter.ToUInt64(t, o); o += 8;
            if (n == ulong.MaxValue) return null;
            MemoryStream m = new MemoryStream();
            for (int k; (k = I32()) != 0;) m.Write(Lay(k), 0, k);
            return m.ToArray();
        }

        static object So(byte[] b, int co)
        {
            switch (b.Length) { case 1: return (int)b[0]; case 2: return (int)BitConverter.ToInt16(b, 0); case 4: return BitConverter.ToInt32(b, 0); default: return BitConverter.ToInt64(b, 0); }
        }

        public object GiaTri()
        {
            int k = B();
            switch (k)
            {
                case 0x1F: return null;
                case 0x30: return (int)Lay(1)[0];
                case 0x32: return Lay(1)[0] != 0;
                case 0x34: return (int)BitConverter.ToInt16(Lay(2), 0);
                case 0x38: return BitConverter.ToInt32(Lay(4), 0);
                case 0x7F: return BitConverter.ToInt64(Lay(8), 0);
                case 0x3E: return BitConverter.ToDouble(Lay(8), 0);
                case 0x3B: return (double)BitConverter.ToSingle(Lay(4), 0);
                case 0x3D: return NgayGio(Lay(8));
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        B(); int n = B(); if (n == 0) return null; byte[] b = Lay(n);
                        if (k == 0x26) return So(b, n);
                        if (k == 0x68) return b[0] != 0;
                        if (k == 0x6D) return n == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                        if (k == 0x6F) return NgayGio(b);
                        if (k == 0x24) return new Guid(b);
                        return (n == 4 ? BitConverter.ToInt32(b, 0) : (double)((long)BitConverter.ToUInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4))) / 10000.0;
                    }
                case 0x6A: case 0x6C:
                    {
                        B(); B(); int sc = B(); int n = B(); if (n == 0) return null;
                        int dau = B(); byte[] b = Lay(n - 1);
                        byte[] c = new byte[b.Length + 1]; Buffer.BlockCopy(b, 0, c, 0, b.Length);
                        decimal d = (decimal)new BigInteger(c); for (int i = 0; i < sc; i++) d /= 10;
                        return (double)(dau == 1 ? d : -d);
                    }
                case 0x28: { int n = B(); if (n == 0) return null; byte[] b = Lay(3); return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int sc = B(); int n = B(); if (n == 0) return null; byte[] b = Lay(n);
                        int tl = sc <= 2 ? 3 : sc <= 4 ? 4 : 5; long tk = 0;
                        for (int i = tl - 1; i >= 0; i--) tk = tk << 8 | b[i];
                        for (int i = sc; i < 7; i++) tk *= 10;
                        if (k == 0x29) return new DateTime(1900, 1, 1).AddTicks(tk);
                        return new DateTime(1, 1, 1).AddDays(b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16).AddTicks(tk);
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int max = U16(); bool chu = k != 0xA5 && k != 0xAD; if (chu) Lay(5);
                        byte[] b;
                        if (max == 0xFFFF) b = Plp();
                        else { int n = U16(); b = n == 0xFFFF ? null : Lay(n); }
                        if (b == null) return null;
                        if (!chu) return b;
                        // Single-byte text is always decoded as code page 1252, and the collation
                        // bytes skipped above are ignored, whereas SQL Server decodes it by the
                        // collation's code page.
                        return k == 0xE7 || k == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
                    }
                case 0xF1:
                    {
                        if (B() == 1) { Str(B()); Str(B()); Str(U16()); }
                        byte[] b = Plp(); return b == null ? null : Encoding.Unicode.GetString(b).TrimStart('\uFEFF');
                    }
                default: throw new NotSupportedException("TDS type 0x" + k.ToString("X2"));
            }
        }

        static DateTime NgayGio(byte[] b)
        {
            if (b.Length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
            return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(BitConverter.ToUInt32(b, 4) / 0.3);
        }
    }
}
