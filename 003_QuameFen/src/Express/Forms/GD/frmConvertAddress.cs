/*
 * Lets a user pick an .xlsx workbook, reads the addresses in column A from row 2 onward, and
 * matches each one to an old province, district and commune and to a new province and commune,
 * using a mapping table loaded from SQL Server. Analysis runs on a BackgroundWorker: Analyze loads
 * the mappings, builds four lookup dictionaries keyed by normalized name combinations, splits each
 * address into its last three comma parts, normalizes them, and tries the lookups in a fixed
 * order, using PickTinhXaThenHuyen and PickBest to choose among several candidates. The result
 * table is kept in _result, and the export button is enabled only after a run that finished
 * without error. Picking a new file clears that flag, so the steps must run in order: choose a
 * file, analyze it, then export. Normalization removes diacritics, punctuation, extra spaces,
 * leading administrative prefixes and leading zeros, so that input names and database names are
 * compared in the same form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Express.Forms.GD
{
    public partial class frmConvertAddress : Form
    {
        /// <summary>
        /// Read only by LoadCpnMappings, which opens a new connection with it on every analysis
        /// run.
        /// </summary>
        private const string _connStr =
            "Data Source=203.0.113.10;Initial Catalog=gpv3;Persist Security Info=True;" +
            "User ID=app_user;Password=YOUR_PASSWORD";

        /// <summary>
        /// Set only in btnChonFile_Click and empty until then; btnPhanTich_Click checks that it is
        /// non-empty and that the file still exists.
        /// </summary>
        private string _inputPath = string.Empty;
        /// <summary>
        /// Assigned on the worker thread when Analyze returns; if Analyze throws, the previous
        /// table stays, and _parsedOk keeps export from writing it.
        /// </summary>
        private DataTable _result;
        /// <summary>
        /// A new worker is created on each click; the analyze button stays disabled until the
        /// completion handler runs, so only one run is active at a time.
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// True only after the latest run completed without error and no file has been picked
        /// since; export checks it together with _result.
        /// </summary>
        private bool _parsedOk = false;

        public frmConvertAddress()
        {
            InitializeComponent();

            this.btnXuatExcel.Enabled = false;
            // The box only shows progress and status text set by the worker handlers.
            this.txtPhanTich.ReadOnly = true;

            // Giấy phép cho EPPlus v5/v6
        }

        #region UI Helpers
        private void btnChonFile_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = "Excel (*.xlsx)|*.xlsx";
                ofd.Title = "Chọn file Excel";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    // Picking a file clears any earlier success state, so a table built from the
                    // previous workbook cannot be exported under the new selection.
                    _inputPath = ofd.FileName;
                    txtChonFile.Text = _inputPath;
                    btnXuatExcel.Enabled = false;
                    _parsedOk = false;
                    txtPhanTich.Text = string.Empty;
                }
            }
        }

        #endregion

        private void btnPhanTich_Click(object sender, EventArgs e)
        {
            // Also covers a file that was deleted or moved after it was picked.
            if (string.IsNullOrEmpty(_inputPath) || !File.Exists(_inputPath))
            {
                MessageBox.Show("Vui lòng chọn file Excel.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            btnPhanTich.Enabled = false;
            btnXuatExcel.Enabled = false;
            txtPhanTich.Text = "Phân tích 0% ...";

            _worker = new BackgroundWorker { WorkerReportsProgress = true };
            // DoWork runs on a pool thread, so Analyze reports progress through ReportProgress,
            // which raises ProgressChanged on the UI thread. An exception thrown inside Analyze
            // reaches the completion handler as ea3.Error instead of ending the process.
            _worker.DoWork += (s, ea) => _result = Analyze(_inputPath, p => _worker.ReportProgress(p));
            _worker.ProgressChanged += (s, ea2) => txtPhanTich.Text = $"Phân tích {ea2.ProgressPercentage}% ...";
            // RunWorkerCompleted runs on the UI thread, so it sets control properties directly.
            // The analyze button is re-enabled on both paths.
            _worker.RunWorkerCompleted += (s, ea3) =>
            {
                if (ea3.Error != null)
                {
                    txtPhanTich.Text = "Phân tích - Thất bại";
                    MessageBox.Show("Lỗi: " + ea3.Error.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnXuatExcel.Enabled = false; _parsedOk = false;
                }
                else
                {
                    txtPhanTich.Text = "Phân tích 100% - Thành công";
                    btnXuatExcel.Enabled = true; _parsedOk = true;
                }
                btnPhanTich.Enabled = true;
            };
            _worker.RunWorkerAsync();
        }

        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            // Rows.Count is zero when column A of the chosen sheet had no non-empty cells below
            // the header.
            if (!_parsedOk || _result == null || _result.Rows.Count == 0)
            {
                MessageBox.Show("Chưa có dữ liệu xuất.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The suggested name has the form ChuyenDoiDiaChi_ followed by HHmmss and then
            // ddMMyyyy, so two exports made in the same second get the same default name.
            using (var sfd = new SaveFileDialog
            {
                Filter = "Excel (*.xlsx)|*.xlsx",
                Title = "Kết quả chuyển đổi",
                FileName = $"ChuyenDoiDiaChi_{DateTime.Now:HHmmssddMMyyyy}.xlsx"
            })
            {
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    // Errors from EPPlus or from file access are shown in a message box, and the
                    // file is opened only after a save that did not throw.
                    try
                    {
                        ExportExcel_EPPlus(_result, sfd.FileName);
                        MessageBox.Show("Xuất Excel thành công", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        OpenFile(sfd.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Xuất Excel thất bại: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the file with the shell's default handler. If that throws, it falls back to
        /// Explorer with the file selected, and any failure there is ignored, so the export is
        /// still reported as successful.
        /// </summary>
        private void OpenFile(string path)
        {
            try
            {
                if (!File.Exists(path)) return;
                var psi = new ProcessStartInfo { FileName = path, UseShellExecute = true, Verb = "open" };
                Process.Start(psi);
            }
            catch
            {
                try { Process.Start("explorer.exe", $"/select,\"{path}\""); } catch { }
            }
        }

        #region Core Analyze (mới)
        // Index phục vụ nhiều tầng
        private sealed class CpnMapping
        {
            /// <summary>
            /// The Norm fields are the lookup keys built by the Normalize methods; the Raw fields
            /// are written to the output unchanged.
            /// </summary>
            public string TinhCuNorm;
            public string HuyenCuNorm;
            public HashSet<string> XaCuListNorm;                 // norm: phần range
            /// <summary>
            /// When several raw aliases normalize to the same key, only the first one is kept (see
            /// LoadCpnMappings).
            /// </summary>
            public Dictionary<string, string> XaNorm2Raw;        // norm -> raw (để xuất “xã cũ”)
            public string TinhCuRaw;
            public string HuyenCuRaw;
            public List<string> XaCuListRaw;

            public string TinhMoi;   // giữ nguyên
            public string XaMoi;     // giữ nguyên
        }

        private sealed class InputRow
        {
            public string DiaChi;
        }

        /// <summary>
        /// Runs on the worker thread and never touches controls; reportProgress may be null. It
        /// always returns a table with the six output columns, even when the input has no rows.
        /// </summary>
        private DataTable Analyze(string excelPath, Action<int> reportProgress)
        {
            // The mappings are loaded before the workbook is read, so a database failure ends the
            // run through ea3.Error before any input is opened.
            var mappings = LoadCpnMappings();

            // index nhiều tầng
            var idx_T_H_X = new Dictionary<string, List<CpnMapping>>(StringComparer.OrdinalIgnoreCase); // tinh|huyen|xa
            // Each mapping is added once per normalized commune alias in all four indexes. A
            // mapping with aliases "A" and "B" therefore appears under both keys, and several
            // mappings can share a key, which is why the values are lists.
            var idx_H_X = new Dictionary<string, List<CpnMapping>>(StringComparer.OrdinalIgnoreCase); // huyen|xa
            var idx_T_X = new Dictionary<string, List<CpnMapping>>(StringComparer.OrdinalIgnoreCase); // tinh|xa
            var idx_X = new Dictionary<string, List<CpnMapping>>(StringComparer.OrdinalIgnoreCase); // xa

            Action<Dictionary<string, List<CpnMapping>>, string, CpnMapping> add = (dict, key, item) =>
            {
                if (!dict.TryGetValue(key, out var lst)) { lst = new List<CpnMapping>(); dict[key] = lst; }
                lst.Add(item);
            };

            foreach (var m in mappings)
            {
                foreach (var x in m.XaCuListNorm)
                {
                    // Parts are joined with '|'. Simplify turns every '|' into a space, so no
                    // normalized part can contain the separator.
                    add(idx_T_H_X, $"{m.TinhCuNorm}|{m.HuyenCuNorm}|{x}", m);

                    add(idx_H_X, $"{m.HuyenCuNorm}|{x}", m);

                    add(idx_T_X, $"{m.TinhCuNorm}|{x}", m);

                    add(idx_X, x, m);
                }
            }

            // total counts only the non-empty address cells, so it is also the divisor for
            // progress.
            var rows = ReadInputExcel_EPPlus(excelPath, out int total, out int _);
            var outTable = new DataTable();
            outTable.Columns.Add("ĐỊA CHỈ");
            outTable.Columns.Add("TỈNH CŨ");
            outTable.Columns.Add("HUYỆN CŨ");
            outTable.Columns.Add("XÃ CŨ");
            outTable.Columns.Add("TỈNH MỚI");
            outTable.Columns.Add("XÃ MỚI");

            // An input with no addresses gives a table with headers only, and export then refuses
            // it because it has no rows.
            if (total == 0) return outTable;

            int process = 0;
            foreach (var item in rows)
            {
                string xaCu = "", huyenCu = "", tinhCu = "";
                // The last three comma parts are taken as province, district and commune. Example:
                // "12 Le Loi, Calralix 05, Quan 3, TP HCM" gives tinh "TP HCM", huyen "Quan 3", xa
                // "Calralix 05". With fewer than three parts the commune is empty, no level runs,
                // and the row is written with blank result columns.
                ExtractFromAddress(item.DiaChi, out xaCu, out huyenCu, out tinhCu);

                string xaNorm = NormalizeXa(xaCu);
                string huyenNorm = NormalizeHuyen(huyenCu);
                string tinhNorm = NormalizeTinh(tinhCu);

                CpnMapping hit = null;
                string hitXaRaw = "";

                // -------- 4 tầng index đều thử lọc theo Tỉnh nếu có --------
                // L1: Tỉnh+Xã
                if (!string.IsNullOrEmpty(tinhNorm) && !string.IsNullOrEmpty(xaNorm))
                {
                    // L1 looks for an exact province and commune pair; it is skipped when either
                    // part is empty.
                    if (idx_T_X.TryGetValue($"{tinhNorm}|{xaNorm}", out var pool))
                    { hit = PickTinhXaThenHuyen(pool, xaNorm, huyenNorm, out hitXaRaw); }
                }

                // L2: Xã (+ lọc Tỉnh nếu có)
                if (hit == null && !string.IsNullOrEmpty(xaNorm))
                {
                    // FilterByTinh keeps only the candidates from the same province when there are
                    // any, and otherwise leaves the pool unchanged.
                    if (idx_X.TryGetValue(xaNorm, out var poolAll))
                    {
                        var pool = FilterByTinh(poolAll, tinhNorm);
                        hit = PickTinhXaThenHuyen(pool, xaNorm, huyenNorm, out hitXaRaw);
                    }
                }

                // L3: Huyện+Xã (+ lọc Tỉnh nếu có)
                if (hit == null && !string.IsNullOrEmpty(huyenNorm) && !string.IsNullOrEmpty(xaNorm))
                {
                    if (idx_H_X.TryGetValue($"{huyenNorm}|{xaNorm}", out var poolAll))
                    {
                        var pool = FilterByTinh(poolAll, tinhNorm);
                        hit = PickTinhXaThenHuyen(pool, xaNorm, huyenNorm, out hitXaRaw);
                    }
                }

                // L4: Tỉnh+Huyện+Xã
                if (hit == null && !string.IsNullOrEmpty(tinhNorm) && !string.IsNullOrEmpty(huyenNorm) && !string.IsNullOrEmpty(xaNorm))
                {
                    // L4 scores the pool with PickBest directly instead of first narrowing it by
                    // district.
                    if (idx_T_H_X.TryGetValue($"{tinhNorm}|{huyenNorm}|{xaNorm}", out var pool))
                    { hit = PickBest(pool, xaNorm, huyenNorm, out hitXaRaw); }
                }
                // --------------------------------------------

                string tinhCuOut = "", huyenCuOut = "", xaCuOut = "", tinhMoi = "", xaMoi = "";
                // A row with no match is still written, with the five result columns left blank.
                if (hit != null)
                {
                    tinhCuOut = hit.TinhCuRaw;
                    huyenCuOut = hit.HuyenCuRaw;
                    xaCuOut = !string.IsNullOrEmpty(hitXaRaw) ? hitXaRaw : ""; // XÃ CŨ theo raw
                    tinhMoi = hit.TinhMoi;
                    xaMoi = hit.XaMoi;
                }

                // The first column holds the trimmed input text, not the cleaned text used for
                // matching.
                outTable.Rows.Add(item.DiaChi, tinhCuOut, huyenCuOut, xaCuOut, tinhMoi, xaMoi);
                process++;
                // Progress is capped at 99 until the loop ends. For 3 rows it reports 33, 67 and
                // then 99 (the rounded 100 is capped), and reports 100 only after the loop.
                reportProgress?.Invoke(Math.Min(99, (int)Math.Round(process * 100.0 / total)));
            }
            reportProgress?.Invoke(100);
            return outTable;
        }


        #region Cho phép nhóm theo nhiều tầng index
        /// <summary>
        /// Scores each candidate and keeps the highest. An exact commune alias scores 12.
        /// Otherwise, the first alias that contains or is contained in xaNorm scores 8, or the
        /// first with token Jaccard of at least 0.7 scores 6. HuyenScore then adds 0 to 6. A total
        /// of at least 12 is required: commune contained (8) plus district contained (4) is
        /// accepted, while Jaccard (6) plus district contained (4) gives 10 and returns null.
        /// </summary>
        private CpnMapping PickBest(List<CpnMapping> pool, string xaNorm, string huyenNorm, out string hitXaRaw)
        {
            hitXaRaw = "";
            if (pool == null || pool.Count == 0) return null;

            int bestScore = -1;
            CpnMapping best = null;

            foreach (var m in pool)
            {
                int sc = 0;

                // xã: chính xác > chứa/ngược lại > jaccard
                if (m.XaCuListNorm.Contains(xaNorm))
                {
                    sc += 12;
                    if (hitXaRaw.Length == 0 && m.XaNorm2Raw.ContainsKey(xaNorm))
                        hitXaRaw = m.XaNorm2Raw[xaNorm];
                }
                else
                {
                    foreach (var xn in m.XaCuListNorm)
                    {
                        // For each alias the containment test runs before the Jaccard test, and
                        // the loop stops at the first alias that passes either one.
                        if (xn.Contains(xaNorm) || xaNorm.Contains(xn)) { sc += 8; break; }
                        if (TokenJaccard(xn, xaNorm) >= 0.7) { sc += 6; break; }
                    }
                }

                // Huyện
                sc += HuyenScore(m.HuyenCuNorm, huyenNorm);

                // fallback ghi hitXaRaw (chọn alias dài nhất)
                if (hitXaRaw.Length == 0)
                {
                    // When no exact raw name has been found, it takes the longest raw alias whose
                    // normalized key contains, or is contained in, xaNorm.
                    string candidate = null;
                    int bestLen = -1;
                    foreach (var kv in m.XaNorm2Raw)
                    {
                        bool rangeContainsAlias = (kv.Key == xaNorm) || kv.Key.Contains(xaNorm);
                        bool aliasContainsRange = xaNorm.Contains(kv.Key);
                        if (rangeContainsAlias || aliasContainsRange)
                        {
                            if (kv.Value.Length > bestLen) { bestLen = kv.Value.Length; candidate = kv.Value; }
                        }
                    }
                    if (!string.IsNullOrEmpty(candidate)) hitXaRaw = candidate;
                }

                // The comparison is strict, so on a tie the earlier candidate in pool order wins.
                if (sc > bestScore)
                {
                    bestScore = sc;
                    best = m;
                }
            }
            return (bestScore >= 12 || bestScore >= 14) ? best : null;
        }
        /// <summary>
        /// A single candidate is returned without scoring, and the raw commune name is set only if
        /// the exact key exists. With several candidates and a district given, an exact district
        /// match narrows the pool: one match is returned directly, several are passed to PickBest.
        /// No district, or no exact match, sends the whole pool to PickBest.
        /// </summary>
        private CpnMapping PickTinhXaThenHuyen(List<CpnMapping> pool, string xaNorm, string huyenNorm, out string hitXaRaw)
        {
            hitXaRaw = "";
            if (pool == null || pool.Count == 0) return null;
            if (pool.Count == 1)
            {
                var m0 = pool[0];
                if (m0.XaNorm2Raw != null && m0.XaNorm2Raw.TryGetValue(xaNorm, out var raw0)) hitXaRaw = raw0;
                return m0;
            }

            if (!string.IsNullOrEmpty(huyenNorm))
            {
                var exact = pool
                    .Where(m => string.Equals(m.HuyenCuNorm, huyenNorm, StringComparison.OrdinalIgnoreCase))
                    .ToList();
                if (exact.Count == 1)
                {
                    var m1 = exact[0];
                    if (m1.XaNorm2Raw != null && m1.XaNorm2Raw.TryGetValue(xaNorm, out var raw1)) hitXaRaw = raw1;
                    return m1;
                }
                if (exact.Count > 1)
                {
                    return PickBest(exact, xaNorm, huyenNorm, out hitXaRaw);
                }
            }
            return PickBest(pool, xaNorm, huyenNorm, out hitXaRaw);
        }
        #endregion


        #endregion

        #region DAL: SQL CPN
        /// <summary>
        /// Builds one CpnMapping per row of the query. Because of the LEFT JOIN, a row with no
        /// matching old-province record gets an empty TinhCuRaw and TinhCuNorm.
        /// </summary>
        private List<CpnMapping> LoadCpnMappings()
        {
            var rows = new List<CpnMapping>();

            const string sql = @"
  SELECT  c.ma_tinh_cu, c.ma_tinh_moi,
        c.ten_huyen_cu, c.ten_xa_cu, c.ten_xa_moi,
        b_old.ten AS ten_tinh_cu,
        c.ten_tinh_moi
FROM [gpv3].[dbo].[cpn_tinh_cu_moi] c
LEFT JOIN [gpv3].[dbo].[BP_MA_TINH] b_old
       ON b_old.ma_tinh = c.ma_tinh_cu  AND b_old.ma_dvi = 200";

            using (var conn = new SqlConnection(_connStr))
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // DBNull becomes an empty string, so the normalizers and Regex.Split never
                        // receive null from here.
                        string tinhOld = r["ten_tinh_cu"] == DBNull.Value ? "" : r["ten_tinh_cu"].ToString();        // RAW
                        string tinhMoi = r["ten_tinh_moi"] == DBNull.Value ? "" : r["ten_tinh_moi"].ToString();
                        string huyen = r["ten_huyen_cu"] == DBNull.Value ? "" : r["ten_huyen_cu"].ToString();      // RAW
                        string xaListRaw = r["ten_xa_cu"] == DBNull.Value ? "" : r["ten_xa_cu"].ToString();        // RAW
                        string xaMoi = r["ten_xa_moi"] == DBNull.Value ? "" : r["ten_xa_moi"].ToString();

                        // Tách alias (RAW)
                        var partsRaw = Regex.Split(xaListRaw ?? "", @"(?:,|;|\||/|\\|–|—|-|，|\r?\n)")
                                            .Select(s => PreNormalizeVN(s))
                                            .Select(s => s.Trim())
                                            .Where(s => s.Length > 0)
                                            .ToList();
                        // Reached only when the text consisted only of separators and spaces. The
                        // whole text is then kept as one alias, which NormalizeXa may still reduce
                        // to empty and drop.
                        if (partsRaw.Count == 0 && !string.IsNullOrEmpty(xaListRaw))
                            partsRaw.Add(PreNormalizeVN(xaListRaw).Trim());

                        // Chuẩn hoá alias (NORM) + map NORM->RAW
                        var xaNorms = new HashSet<string>();
                        var norm2raw = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        foreach (var alias in partsRaw)
                        {
                            var n = NormalizeXa(alias);    // NORM
                            // An alias that normalizes to empty is skipped. A mapping whose
                            // aliases are all dropped has an empty XaCuListNorm and is added to no
                            // index.
                            if (n.Length == 0) continue;
                            xaNorms.Add(n);
                            // For duplicate normalized forms, the first raw spelling from the
                            // database is kept.
                            if (!norm2raw.ContainsKey(n)) norm2raw[n] = alias;  // giữ RAW gốc từ DB
                        }

                        rows.Add(new CpnMapping
                        {
                            TinhCuNorm = NormalizeTinh(tinhOld),
                            HuyenCuNorm = NormalizeHuyen(huyen),
                            XaCuListNorm = xaNorms,
                            XaNorm2Raw = norm2raw,
                            TinhCuRaw = tinhOld,
                            HuyenCuRaw = huyen,
                            XaCuListRaw = partsRaw,
                            TinhMoi = tinhMoi,
                            XaMoi = xaMoi
                        });
                    }
                }
            }
            return rows;
        }
        #endregion


        /// <summary>
        /// Returns 0 when either side is empty, 6 when the names are equal, 4 when one contains the
        /// other, and 2 when they share at least two space-separated tokens. For example, "LONG
        /// THANH NAM" against "NAM LONG THANH" gives 2.
        /// </summary>
        private int HuyenScore(string a, string b)
        {
            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b)) return 0;
            if (a == b) return 6;
            if (a.Contains(b) || b.Contains(a)) return 4;
            var sa = new HashSet<string>((a.Split(' ').Where(t => t.Length > 0)));
            var sb = new HashSet<string>((b.Split(' ').Where(t => t.Length > 0)));
            int inter = sa.Intersect(sb).Count();
            return inter >= 2 ? 2 : 0;
        }

        /// <summary>
        /// Returns shared tokens divided by all distinct tokens. "PHU MY HUNG" against "PHU MY TAN"
        /// gives 2/4 = 0.5, and two empty inputs give 1.0.
        /// </summary>
        private static double TokenJaccard(string a, string b)
        {
            var sa = new HashSet<string>((a ?? "").Split(' ').Where(t => t.Length > 0));
            var sb = new HashSet<string>((b ?? "").Split(' ').Where(t => t.Length > 0));
            if (sa.Count == 0 && sb.Count == 0) return 1.0;
            int inter = sa.Intersect(sb).Count();
            int union = sa.Union(sb).Count();
            return union == 0 ? 0 : (double)inter / union;
        }


        #region Đọc Excel (EPPlus) + Ghi Excel đẹp
        /// <summary>
        /// Uses the first worksheet whose used range reaches row 2; if there is none, it falls back
        /// to Worksheets[1]. Only column A is read, row 1 is treated as the header, and headerRow
        /// is always 1.
        /// </summary>
        private List<InputRow> ReadInputExcel_EPPlus(string path, out int totalRows, out int headerRow)
        {
            using (var pkg = new ExcelPackage(new FileInfo(path)))
            {
                var workbook = pkg.Workbook;
                if (workbook == null || workbook.Worksheets.Count == 0)
                    throw new Exception("File Excel không chứa worksheet nào.");

                // Chọn worksheet: ưu tiên sheet đầu tiên có dữ liệu
                ExcelWorksheet ws = null;
                foreach (var w in workbook.Worksheets)
                {
                    if (w != null && w.Dimension != null && w.Dimension.End.Row >= 2 && w.Dimension.End.Column >= 1)
                    {
                        ws = w;
                        break;
                    }
                }
                if (ws == null) ws = workbook.Worksheets[1];

                if (ws.Dimension == null)
                    throw new Exception("Worksheet không có dữ liệu.");

                var list = new List<InputRow>();
                int lastRow = ws.Dimension.End.Row;

                // Bỏ dòng 1 (header)
                for (int r = 2; r <= lastRow; r++)
                {
                    // Text returns the cell's displayed value, so numbers and dates arrive in the
                    // sheet's display format. Blank cells are skipped, and the others are trimmed.
                    var diaChi = ws.Cells[r, 1].Text;  // cột A
                    if (!string.IsNullOrEmpty(diaChi))
                        list.Add(new InputRow { DiaChi = diaChi.Trim() });
                }

                totalRows = list.Count;
                headerRow = 1;
                return list;
            }
        }

        /// <summary>
        /// Writes the table to a single sheet, with the DataTable column names as a bold, centred
        /// header row, and then sizes the columns to fit.
        /// </summary>
        private void ExportExcel_EPPlus(DataTable dt, string savePath)
        {
            using (var pkg = new ExcelPackage())
            {
                var ws = pkg.Workbook.Worksheets.Add("KetQua");

                // Load toàn bộ DataTable vào sheet, có dòng tiêu đề
                ws.Cells["A1"].LoadFromDataTable(dt, true);

                // Định dạng header
                using (var headerRange = ws.Cells[1, 1, 1, dt.Columns.Count])
                {
                    headerRange.Style.Font.Bold = true;
                    headerRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    headerRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                }

                // AutoFit cột
                ws.Cells[ws.Dimension.Address].AutoFitColumns();

                pkg.SaveAs(new FileInfo(savePath));
            }
        }
        #endregion

        #region Normalization & Parse
        /// <summary>
        /// For example, "TP. Hà Nội" becomes "TP HA NOI" after Simplify (the dot turns into a
        /// space), and then "HA NOI" once the "TP" prefix is removed. The remaining aliases, such
        /// as "HCM" and "SG", are then mapped to one spelling.
        /// </summary>
        private static string NormalizeTinh(string s)
        {
            s = RemovePrefixes(Simplify(s), new[] { "TINH", "TP", "T P", "THANH PHO" });
            s = Simplify(s);
            if (s == "HCM" || s == "TP HCM" || s == "TP HO CHI MINH" || s == "HO CHI MINH" || s == "SAI GON" || s == "SG")
                s = "HO CHI MINH";
            if (s == "HN" || s == "TP HA NOI" || s == "THU DO HA NOI")
                s = "HA NOI";
            return s;
        }

        /// <summary>
        /// For example, "Quận 03 (cũ)" loses the text in parentheses, becomes "QUAN 03", loses the
        /// "QUAN" prefix, and ends as "3". A one-letter prefix such as "H" is removed only when
        /// whitespace follows it, so "HOC MON" is left intact.
        /// </summary>
        private static string NormalizeHuyen(string s)
        {
            s = Regex.Replace(s ?? "", @"\([^)]*\)", " "); // xóa các nội dung trong ngoặc đơn
            s = RemovePrefixes(Simplify(s), new[]
            {
                "HUYEN","H",
                "QUAN","Q",
                "TX","T X","THI XA",
                "TP","T P","THANH PHO"
                // KHÔNG có THI TRAN/THI TRẤN và “TT .”
            });
            s = Simplify(NormalizeNumbers(s));
            return s;
        }

        /// <summary>
        /// For example, "Xã An Bình Huyện Dĩ An" becomes "XA AN BINH HUYEN DI AN", loses the "XA"
        /// prefix, and is then cut at " HUYEN ", which leaves "AN BINH".
        /// </summary>
        private static string NormalizeXa(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";

            s = PreNormalizeVN(s);                                   // FIX khoảng trắng lạ + đ/Đ
            s = Regex.Replace(s, @"\([^)]*\)", " ");                 // bỏ nội dung trong ngoặc
            s = RemovePrefixes(Simplify(s), new[] { "XA", "X", "CALRALIX", "P", "THI TRAN", "TT" });
            s = Simplify(NormalizeNumbers(s));

            // Chặn “trôi” sang Huyện sau prefix “Xã/Phường …”
            string[] hBoundaries = { " HUYEN ", " QUAN ", " TX ", " THI XA ", " TP ", " THANH PHO " };
            foreach (var b in hBoundaries)
            {
                // Only the first boundary in list order that is found is applied. A trimmed string
                // cannot start with a space, so a boundary is never found at position 0.
                int pos = s.IndexOf(b, StringComparison.Ordinal);
                if (pos > 0) { s = s.Substring(0, pos).Trim(); break; }
            }
            return s;
        }


        /// <summary>
        /// \b means only whole digit runs are changed, so "A05" stays as it is. Because 0+ must
        /// leave at least one digit for the group, "0" stays "0" and "00" becomes "0".
        /// </summary>
        private static string NormalizeNumbers(string s)
        {
            // "0015" -> "15", "040" -> "40", "007" -> "7"
            return Regex.Replace(s ?? "", @"\b0+(\d+)\b", "$1");
        }

        /// <summary>
        /// Replaces the same space characters as PreNormalizeVN, but leaves đ and Đ unchanged.
        /// </summary>
        private static string FixSpaces(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            // chuẩn hoá NBSP & một số khoảng trắng đặc biệt -> space thường
            return s
                .Replace('\u00A0', ' ')  // NBSP
                .Replace('\u2009', ' ')  // THIN SPACE
                .Replace('\u2002', ' ')  // EN SPACE
                .Replace('\u2003', ' ')  // EM SPACE
                .Replace('\u202F', ' ')  // NARROW NBSP
                .Trim();
        }

        // Bỏ tiền tố an toàn: handle "Xã.", "Xã ", "Xã" ở đầu chuỗi (đã Simplify)
        private static string RemovePrefixes(string s, string[] prefixes)
        {
            // The pattern needs whitespace after the prefix, so a string that is only a prefix,
            // such as "XA", is kept. Prefixes are tried once each in list order, so a later prefix
            // can still strip text exposed by an earlier one.
            if (string.IsNullOrEmpty(s)) return s;
            foreach (var p in prefixes)
            {
                // p đã ở dạng chuẩn hoá (VD "XA", "P", "T X", "TP", ...)
                // Patterns: ^P[.\s]+  hoặc ^PREFIX[.\s]+  (P có thể gồm nhiều token, VD "T X")
                string pattern = @"^(?:" + Regex.Escape(p) + @"\.|" + Regex.Escape(p) + @")\s+";
                s = Regex.Replace(s, pattern, "", RegexOptions.IgnoreCase);
            }
            return s.Trim();
        }

        /// <summary>
        /// The order matters: spaces are fixed, diacritics removed and letters upper-cased first,
        /// and only then is punctuation turned into spaces and runs of spaces collapsed. \w keeps
        /// digits and underscores.
        /// </summary>
        private static string Simplify(string s)
        {
            s = FixSpaces(s ?? "");
            s = s.Trim();
            s = RemoveDiacritics(s).ToUpperInvariant();
            s = Regex.Replace(s, @"[^\w\s]", " "); // bỏ dấu câu
            s = Regex.Replace(s, @"\s+", " ").Trim();
            return s;
        }

        private static void ExtractFromAddress(string addr, out string xa, out string huyen, out string tinh)
        {
            xa = huyen = tinh = "";
            if (string.IsNullOrEmpty(addr)) return;

            // Làm sạch nhẹ (in kết quả sẽ ghi ORIGINAL)
            string a = PreCleanForSplit(addr);
            if (string.IsNullOrEmpty(a)) return;

            // Parts come from PreCleanForSplit, so dashes also act as separators. "Ấp 2 - Xã A -
            // Huyện B - Tỉnh C" gives four parts, and only the last three are used.
            var parts = a.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                         .Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            if (parts.Count == 0) return;

            tinh = parts[parts.Count - 1];
            if (parts.Count >= 2) huyen = parts[parts.Count - 2];
            if (parts.Count >= 3) xa = parts[parts.Count - 3];
        }

        #endregion

        #region Helpers
        // Chuẩn hoá lỗi khoảng trắng và đ/Đ TRƯỚC khi RemoveDiacritics / normalization
        private static string PreNormalizeVN(string s)
        {
            // Used on raw aliases in LoadCpnMappings, and by NormalizeXa and RemoveDiacritics.
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(s)) return s;
            // NBSP & các loại space lạ -> space thường
            s = s
                .Replace('\u00A0', ' ')  // NBSP
                .Replace('\u2009', ' ')  // THIN SPACE
                .Replace('\u2002', ' ')  // EN SPACE
                .Replace('\u2003', ' ')  // EM SPACE
                .Replace('\u202F', ' '); // NARROW NBSP

            // Chuẩn hoá đ/Đ (vì NFD không tách đ/Đ thành d + dấu)
            s = s.Replace('đ', 'd')
                 .Replace('Đ', 'D');

            // Trim
            return s.Trim();
        }
        /// <summary>
        /// FormD splits each accented letter into a base letter and combining marks. The
        /// NonSpacingMark characters are dropped and the rest is recomposed, so "Phường" becomes
        /// "Phuong".
        /// </summary>
        private static string RemoveDiacritics(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            // Chuẩn hoá trước khi NFD
            text = PreNormalizeVN(text);

            string normalized = text.Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder(normalized.Length);
            foreach (var ch in normalized)
            {
                var uc = CharUnicodeInfo.GetUnicodeCategory(ch);
                if (uc != UnicodeCategory.NonSpacingMark)
                    sb.Append(ch);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Returns the whole pool when no candidate matches the province, so a wrong or unknown
        /// province in the address does not block a commune match.
        /// </summary>
        private static List<CpnMapping> FilterByTinh(List<CpnMapping> pool, string tinhNorm)
        {
            if (string.IsNullOrEmpty(tinhNorm) || pool == null) return pool;
            var filtered = pool
                .Where(m => string.Equals(m.TinhCuNorm, tinhNorm, StringComparison.OrdinalIgnoreCase))
                .ToList();
            return filtered.Count > 0 ? filtered : pool;
        }

        /// <summary>
        /// For example, "Xã A - Huyện B - Bà Rịa - Vũng Tàu," loses the trailing comma, keeps the
        /// province name whole by turning its dash into a space, and ends as "Xã A,Huyện B,Bà Rịa
        /// Vũng Tàu". The extra spaces are collapsed later by Simplify.
        /// </summary>
        private static string PreCleanForSplit(string addr)
        {
            if (string.IsNullOrEmpty(addr)) return "";

            // rút gọn khoảng trắng + bỏ ký tự phân cách đuôi rác (giữ dấu phẩy để split)
            addr = addr.Trim();
            // Trailing separators are removed before dashes become commas, so the split gives no
            // empty or stray last part.
            addr = Regex.Replace(addr, @"[,\-–—\s]+$", "").Trim();

            // BẢO VỆ "Bà Rịa  - Vũng  Tàu" → dùng khoảng trắng trước khi thay '-'
            addr = Regex.Replace(addr, @"(?i)Bà\s*Rịa\s*[-–—]\s*Vũng\s*Tàu", m =>
                m.Value.Replace("-", " ").Replace("–", " ").Replace("—", " "));
            addr = Regex.Replace(addr, @"(?i)Ba\s*Ria\s*[-–—]\s*Vung\s*Tau", m =>
                m.Value.Replace("-", " ").Replace("–", " ").Replace("—", " "));

            // Chuẩn hoá phân cách phong phú
            // 1) Đổi '-', '–', '—' thành dấu ',' (để tách thành phần)
            addr = Regex.Replace(addr, @"\s*[-–—]\s*", ", ");

            // 2) Gọn dấu phẩy lặp lại
            addr = Regex.Replace(addr, @"\s*,\s*", ",");
            // Collapses repeats produced by dash replacement: "A, - B" becomes "A,, B", then
            // "A,,B", then "A,B".
            addr = Regex.Replace(addr, @",+", ",");

            // 3) Bỏ dấu phẩy đầu/cuối nếu có
            addr = addr.Trim(',');

            return addr.Trim();
        }
        #endregion
    }
}
