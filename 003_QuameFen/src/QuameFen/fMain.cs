/*
 * Main MDI window of the application: its menu handlers open child forms through MoFormMdi, which
 * keeps at most one open instance per form type. The constructor appends the current user's unit
 * and name to the caption and, when a server check answers positively, covers the client area with
 * a dashboard panel. FMain_MdiChildActivate then hides that panel while any MDI child is active
 * and shows it again once none is. One menu handler reads a sheet from an Excel workbook under the
 * startup folder and inserts its rows into ht_ma_dvi in batches of 50, using readDataTable to load
 * the sheet. MoFileMauTrongBc opens a template file from the bc folder with the shell, falling
 * back to Excel automation if that throws.
 */
using Cthuvien;
using QuameFen.Forms.Ma;
using Express;
using Express.Forms;
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem HT_MC;
        private ToolStripMenuItem HT_MR;
        private ToolStripMenuItem MA_VUNG;
        private ToolStripMenuItem DB;
        private ToolStripMenuItem đồngBộToolStripMenuItem;
        private ToolStripMenuItem MA_TINH;
        private ToolStripMenuItem MA_SP;
        private ToolStripMenuItem GD;
        private ToolStripMenuItem GD_N;
        private ToolStripMenuItem GD_P;
        private ToolStripMenuItem MA_CB;
        private ToolStripMenuItem MA_PHONG;
        private ToolStripMenuItem KT;
        private ToolStripMenuItem SL_DI;
        private ToolStripMenuItem SL_DEN;
        private ToolStripMenuItem bổSungChuyếnThưToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem TI;
        private ToolStripMenuItem DINH_VI;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem đồngBộSốLiệuToolStripMenuItem;
        private ToolStripMenuItem truyềnSốLiệuToolStripMenuItem;
        private ToolStripMenuItem lấySốLiệuToolStripMenuItem;
        private ToolStripMenuItem TIM_KIEM;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem thToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem bC28ToolStripMenuItem;
        private ToolStripMenuItem bC29ToolStripMenuItem;
        private ToolStripMenuItem bC29GửiToolStripMenuItem;
        private ToolStripMenuItem bC30ToolStripMenuItem;
        private ToolStripMenuItem MA_KH;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem KVUC;
        private ToolStripMenuItem BC;
        private ToolStripMenuItem DT_CT_NGAY;
        private ToolStripMenuItem DT_CT_KH;
        private ToolStripMenuItem tổngHợpToolStripMenuItem;
        private ToolStripMenuItem DT_NGAY_TH;
        private ToolStripMenuItem DT_KH_TH;
        private ToolStripMenuItem BK;
        private ToolStripMenuItem BK_TINH;
        private ToolStripMenuItem BK_KH;
        private ToolStripMenuItem tiToolStripMenuItem;
        private ToolStripMenuItem MC_HUYEN;
        private ToolStripMenuItem BPHAT_TINH_TH;
        private ToolStripMenuItem BPHAT_KH_TH;
        private ToolStripMenuItem BPHAT_TINH_CT;
        private ToolStripMenuItem BPHAT_KH_CT;
        private ToolStripMenuItem MA_CUOC_CT;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem MA_DV;
        private ToolStripMenuItem MA_BCUOC;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem MA_TG;
        private ToolStripMenuItem BK_DTAC;
        private ToolStripMenuItem MA_PBKH;
        private ToolStripMenuItem mãNướcToolStripMenuItem;
        private ToolStripMenuItem CP_DTAC_CT;
        private ToolStripMenuItem BK_GCHU;
        private ToolStripMenuItem MA_DVI;
        private ToolStripMenuItem MC_COD;
        private ToolStripMenuItem VUNG_DV;
        private ToolStripMenuItem CUOC_DV;
        private ToolStripMenuItem KIEU_QL;
        private ToolStripMenuItem THANH_TOAN;
        private ToolStripMenuItem HT_NSD;
        private ToolStripMenuItem BC_CONGNO;
        private ToolStripMenuItem CN_KH_TH;
        private ToolStripMenuItem CN_KH_CT;
        private ToolStripMenuItem CN_NB_TH;
        private ToolStripMenuItem CN_NB;
        private ToolStripMenuItem THANHTOAN;
        private ToolStripMenuItem DT_NV_TH;
        private ToolStripMenuItem HANG_KHONG;
        private ToolStripMenuItem DC_TGIA;
        private ToolStripMenuItem LO_TRINH;
        private ToolStripMenuItem CPHI;
        private ToolStripMenuItem CP_PBO;
        private ToolStripMenuItem CHI_KHAC;
        private ToolStripMenuItem CP_NHOM;
        private ToolStripMenuItem CN_PTTT;
        private ToolStripMenuItem TT_CT_NGAY;
        private ToolStripMenuItem BK_CL;
        private ToolStripMenuItem CN_TH_BILL;
        private ToolStripMenuItem DC_PHI;
        private ToolStripMenuItem COD;
        private ToolStripMenuItem DT_NVKD_CT;
        private ToolStripMenuItem CHI_PHI;
        private ToolStripMenuItem CHI_PHI_TH;
        private ToolStripMenuItem KHIEU_NAI;
        private ToolStripMenuItem KQKD;
        private ToolStripMenuItem CAP_PHAT;
        private ToolStripMenuItem CAP_PHAT_MA;
        private ToolStripMenuItem CAP_PHAT_NH;
        private ToolStripMenuItem CAP_PHAT_BC;
        private ToolStripMenuItem hoaHồngChiếtKhấuToolStripMenuItem;
        private ToolStripMenuItem DT_NV_KD;
        private ToolStripMenuItem TH_CD;
        private ToolStripMenuItem CP_DTAC_TH;
        private ToolStripMenuItem CK_KH_TH;
        private ToolStripMenuItem BPHAT_DTAC_TH;
        private ToolStripMenuItem BPHAT_DTAC_DT;
        private ToolStripMenuItem HD_QT_CN;
        private ToolStripMenuItem IN_BILL;
        private ToolStripMenuItem BC_TANG_TRUONG;
        private ToolStripMenuItem thốngKêKhaiThácToolStripMenuItem;
        private ToolStripMenuItem SL_KTHAC_TH;
        private ToolStripMenuItem NGAY_TON;
        private ToolStripMenuItem KTHAC_DI_TH;
        private ToolStripMenuItem KTHAC_DI_CT;
        private ToolStripMenuItem CKHAU_KH_TH;
        private ToolStripMenuItem KTHAC_DEN_TH;
        private ToolStripMenuItem KTHAC_DEN_CT;
        private ToolStripMenuItem TRACKING_UPDATE;
        private ToolStripMenuItem NGAY_TON_CT;
        private ToolStripMenuItem DI_DEN_CT;
        private ToolStripMenuItem DEN_DI_CT_2;
        private ToolStripMenuItem teamviewerToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem báoCáoToolStripMenuItem;
        private ToolStripMenuItem BKE_CP_CT;
        private ToolStripMenuItem CP_TH;
        private ToolStripMenuItem HD_IN;
        private ToolStripMenuItem BILL_HOAN;
        private ToolStripMenuItem BILL_KH_TEMP;
        private ToolStripMenuItem BCAO_MAU;
        private ToolStripMenuItem BC_DTPS_KH;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem BC_DT_TINH;
        private Cthuvien.alert alert1;
        private NotifyIcon notifyIcon1;
        private System.Windows.Forms.Timer timer1;
        private Cthuvien.alert alert2;
        private ToolStripMenuItem CN_PTTT_THANG;
        private ToolStripMenuItem SO_PHAT;
        private ToolStripMenuItem BILL_HT;
        private ToolStripMenuItem HOAN_CT;
        private ToolStripMenuItem DT_CP_CT;
        private ToolStripMenuItem DT_CP_TH;
        private ToolStripMenuItem teamviewer30ToolStripMenuItem;
        private ToolStripMenuItem ultraviewerToolStripMenuItem;
        private ToolStripMenuItem fileMẫuToolStripMenuItem;
        private ToolStripMenuItem HTO_NHAP_BILL;
        private ToolStripMenuItem HTO_BILL_DTAC;
        private ToolStripMenuItem HTO_BA_PHAT;
        private ToolStripMenuItem tổngHợpToànHệThốngToolStripMenuItem;
        private ToolStripMenuItem TCT_DT;
        private ToolStripMenuItem TCN_CN;
        private ToolStripMenuItem TCT_DT_CT;
        private ToolStripMenuItem XN_HO;
        private ToolStripMenuItem billĐốiTácbillGốcToolStripMenuItem;
        private ToolStripMenuItem Bill_dtac_bill_goc;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem VTAI_LOAI_XE;
        private ToolStripMenuItem VTAI_TEN_XE;
        private ToolStripMenuItem noi_dong;
        private ToolStripMenuItem vậnTảiToolStripMenuItem;
        private ToolStripMenuItem LX_CHAM_CONG;
        private ToolStripMenuItem COD_HOAN_UNG;
        private ToolStripMenuItem BILL_TREO;
        private ToolStripMenuItem KNAI;
        private ToolStripMenuItem LOGIN;
        private ToolStripMenuItem bill_le;
        private ToolStripMenuItem CHOT_SL;
        private ToolStripMenuItem cn_phai_tra_cn;
        private ToolStripMenuItem kho;
        private ToolStripMenuItem kho_ct_nh;
        private ToolStripMenuItem điềuHànhToolStripMenuItem;
        private ToolStripMenuItem đốiSoátYCKHToolStripMenuItem;
        private ToolStripMenuItem nhap_kho;
        private ToolStripMenuItem doanhThuTheoTuyếnPhátToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem doanhThuTheoNVGNToolStripMenuItem;
        private ToolStripMenuItem sMSToolStripMenuItem;
        private ToolStripMenuItem tổngHợpNợKháchHàngToolStripMenuItem;
        private ToolStripMenuItem thốngKêTrạngTháiPhátToolStripMenuItem;
        private ToolStripMenuItem báoCáoThuChiToolStripMenuItem;
        private ToolStripMenuItem thanhToánHóaĐơnToolStripMenuItem;
        private ToolStripMenuItem sảnLượngThựcHiệnToolStripMenuItem;
        private ToolStripMenuItem lươngLáiXeToolStripMenuItem;
        private ToolStripMenuItem phụPhíXăngDầuToolStripMenuItem;
        private ToolStripMenuItem lịchSửSửaBillToolStripMenuItem;
        private ToolStripMenuItem điềuPhốiToolStripMenuItem;
        private ToolStripMenuItem quan_ly_email;
        private ToolStripMenuItem khiếuNạiToolStripMenuItem;
        private ToolStripMenuItem doi_soat_ntien;
        private ToolStripMenuItem chấmCôngLáiXeToolStripMenuItem;
        private ToolStripMenuItem menu_cap_phat_bill;
        private ToolStripMenuItem tổngHợpLạiCướcToolStripMenuItem;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager1;
        private ToolStripMenuItem KHO_XUAT;
        public string b_hien_tbao = "K";
        private bool _dangChayTimer = false;
        private System.ComponentModel.IContainer components = null;

        public fMain()
        {
            // The designer-built controls and the base caption must exist before the caption is
            // extended and the dashboard panel is added on top of them.
            InitializeComponent();
            
            // The object returned by se.Fse_KTRA supplies ten_dvi and ten for the caption and
            // ma_dvi for the dashboard check, so it must be obtained before either step.
            se.se_nsd userLogin = se.Fse_KTRA();
            this.Text = this.Text + userLogin.ten_dvi + " ";
            this.Text = this.Text + "-" + userLogin.ten;
            // Any exception during the dashboard check or setup is swallowed, so the main window
            // still opens, just without the dashboard panel.
            try
            {
                object[] parametersKtra = new object[] { userLogin.ma_dvi };
                Express.apidb.dbsql apidb = new Express.apidb.dbsql();
                // The unit code is the only parameter passed along with the names
                // "cpn_dashboard_ktra" and "ketnoi"; only the text of the returned string is used
                // below.
                string kqKtra = apidb.Api_Fds_LKE(parametersKtra, "cpn_dashboard_ktra", "ketnoi");

                // The dashboard is shown only if the reply is non-empty and contains ":1"
                // anywhere; a null or empty reply, or one without that substring, leaves
                // pnlDashboardBg null and no activation handler attached.
                if (!string.IsNullOrEmpty(kqKtra) && kqKtra.Contains(":1"))
                {
                    // The background panel holds the dashboard control and is the one object shown
                    // and hidden later, so the dashboard itself never has to be toggled.
                    pnlDashboardBg = new Panel();
                    pnlDashboardBg.Dock = DockStyle.Fill;
                    pnlDashboardBg.BackColor = Color.FromArgb(240, 244, 247);

                    QuameFen.control.DashBoard_quanly dashboardControl = new QuameFen.control.DashBoard_quanly();
                    dashboardControl.Dock = DockStyle.Fill;

                    pnlDashboardBg.Controls.Add(dashboardControl);

                    // Added directly to the form's Controls, so the panel sits in the MDI client
                    // area alongside child windows rather than being a child window itself.
                    this.Controls.Add(pnlDashboardBg);

                    // Bringing the panel to the front keeps it above the MDI client area when the
                    // form first appears with no child open.
                    pnlDashboardBg.BringToFront();
                    // The handler is attached only in this branch, so forms without a dashboard
                    // never run the show and hide logic.
                    this.MdiChildActivate += FMain_MdiChildActivate;
                }
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Generic opener behind the menu handlers: it looks through the current MDI children for
        /// one that is a T and activates it instead of creating another, otherwise it constructs a
        /// new T, makes this form its MDI parent, shows and activates it. The return value is true
        /// on both paths, so callers learn nothing from it. Because the test is "is T", an open
        /// form of a type derived from T also counts as an existing instance.
        /// </summary>
        private bool MoFormMdi<T>() where T : Form, new()
        {
            // Returning on the first match means a second click on the same menu item brings the
            // existing window forward instead of opening a duplicate.
            foreach (Form f in this.MdiChildren)
            {
                if (f is T)
                {
                    f.Activate();
                    return true;
                }
            }

            // The new() constraint is what allows this parameterless construction; MdiParent must
            // be set before Show so the form opens inside this window rather than as a separate
            // top-level window.
            T newForm = new T();
            newForm.MdiParent = this;
            newForm.Show();
            newForm.Activate();
            return true;
        }
        /// <summary>
        /// Opens a template file given relative to the bc folder under the application's startup
        /// path. It warns and stops if the file is missing, first tries the shell's file
        /// association, and only when that throws opens the workbook through Excel automation.
        /// </summary>
        private void MoFileMauTrongBc(string relativeFileName)
        {
            // Example: with the startup path C:\App and "mau.xls" the resolved path is
            // C:\App\bc\mau.xls; a relative name containing subfolders is appended under bc as
            // well.
            string fullPath = Path.Combine(Application.StartupPath, "bc", relativeFileName);

            // Checking existence first gives a readable warning showing the full path instead of a
            // shell or Excel error.
            if (!File.Exists(fullPath))
            {
                MessageBox.Show("Không tìm thấy file mẫu tại:\n" + fullPath, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // UseShellExecute lets Windows pick the program registered for the file's
                // extension, so any file type with an association can be opened this way.
                Process.Start(new ProcessStartInfo
                {
                    FileName = fullPath,
                    UseShellExecute = true
                });
            }
            catch
            {
                // Fallback path reached only when the shell start throws; it starts a new Excel
                // instance, opens the workbook in it and makes it visible.
                Microsoft.Office.Interop.Excel.Application excelApp = null;

                try
                {
                    excelApp = new Microsoft.Office.Interop.Excel.Application();
                    excelApp.Workbooks.Open(fullPath);
                    excelApp.Visible = true;

                    // ActiveWindow is tested before use because the zoom and window state are set
                    // on the workbook window, which is only read when Excel reports one.
                    if (excelApp.ActiveWindow != null)
                    {
                        excelApp.ActiveWindow.Zoom = 100;
                        excelApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    }
                    // The Excel application window is maximized in addition to the workbook window
                    // inside it.
                    excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Không thể mở file mẫu: " + ex.Message, "Thông báo lỗi");
                }
                finally
                {
                    // Runs whether or not Excel opened the file, forcing a collection and waiting
                    // for finalizers before the handler returns.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        /// <summary>
        /// Stays null unless the constructor's dashboard check succeeded; FMain_MdiChildActivate
        /// relies on that null to do nothing.
        /// </summary>
        private Panel pnlDashboardBg;

        /// <summary>
        /// Runs whenever the active MDI child changes, including when the last child closes, and
        /// toggles the dashboard panel so it is visible only when no child window is active.
        /// </summary>
        private void FMain_MdiChildActivate(object sender, EventArgs e)
        {
            if (pnlDashboardBg != null)
            {
                // Hiding the panel while a child is active keeps it from covering the child, since
                // the panel is docked to fill the form.
                if (this.ActiveMdiChild != null)
                {
                    pnlDashboardBg.Visible = false;
                }
                else
                {
                    // Once ActiveMdiChild is null the panel is shown again and brought to the
                    // front so it is on top of the now empty client area.
                    pnlDashboardBg.Visible = true;
                    pnlDashboardBg.BringToFront();
                }
            }
        }
        
        /// <summary>
        /// Imports rows from the TBL_DM_BC sheet of TBL_DM.XLS into ht_ma_dvi. The sheet is loaded,
        /// its columns renamed by position, then copied in batches of 50 rows; each batch drops
        /// rows with a blank "ma" and executes one insert per remaining row on a connection opened
        /// for that batch. Validation failures show a message and stop the whole import, while
        /// inserts already executed earlier in the run are not undone by this handler. Any
        /// exception is passed to form.P_LOI.
        /// </summary>
        private void đồngBộToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Names are assigned by position, so the sheet's column order must match this
                // list; the code below reads columns 0, 1, 3, 4 and 6 by index and column 0 also
                // by the name "ma".
                string[] arr = new string[] {"ma", "ten_ct", "stt", "ten", "cap"
                                             ,"bc_chinh", "dc", "dt", "fax", "IP"
                                             ,"tudong", "dv", "ktbk", "bk5k"
                                             ,"bk10k", "bk15k", "bk20k", "bk31"
                                             ,"bk50", "bkqt", "bk_tt", "khaigia"
                                             ,"bchuyen", "mabchuyen", "calralix"
                                             , "quan", "update", "action", "isrequest", "typechar"
                    };
                // The workbook path is fixed relative to the startup folder, so the file must sit
                // in BC\KT beside the executable.
                String s_temp = @"" + Application.StartupPath + @"\BC\KT\TBL_DM.XLS";

                DataTable dt = new DataTable();


                // The sheet name is passed without the trailing "$"; readDataTable adds it.
                readDataTable(s_temp, ref dt, "TBL_DM_BC");

                //Thay đổi tiêu đề cột theo mảng array
                for (int i = 0; i < dt.Columns.Count && i < arr.Length; i++)

                    dt.Columns[i].ColumnName = arr[i];
                // Commits the loaded rows and schema after renaming; renaming only touches the
                // first min(column count, 30) columns, so extra sheet columns keep their original
                // headers.
                dt.AcceptChanges();

                //.. ghi dữ liệu
                DataTable dt_new = dt.Clone();
                int rows_count = dt.Rows.Count;

                // Number of extra 50-row batches: with 120 rows count is 2 and the loop runs i =
                // 0, 1, 2 covering rows 0-49, 50-99 and 100-119. With 100 rows the last pass gets
                // an empty range 100-100, and with 0 rows a single empty pass runs.
                double count = Math.Floor((double)(rows_count / (double)50));
                for (int i = 0; i <= count; i++)
                {
                    int rows_start = i * 50;
                    // The last pass takes everything from rows_start to the end instead of a fixed
                    // 50, which picks up the remainder of a row count not divisible by 50.
                    int rows_end = i == count ? rows_count : rows_start + 50;

                    // dt_new was created once by Clone, which copies only the schema, so it is
                    // emptied at the start of each batch and reused.
                    dt_new.Rows.Clear();
                    for (int rows1 = rows_start; rows1 < rows_end; rows1++)
                    {
                        DataRow dr_new = dt_new.NewRow();
                        for (int z = 0; z < dt.Columns.Count; z++)
                        {
                            dr_new[z] = dt.Rows[rows1][z];
                        }
                        dt_new.Rows.Add(dr_new);
                    }
                    dt_new.AcceptChanges();
                    //..Delete all row empty
                    for (int a = dt_new.Rows.Count - 1; a >= 0; a--)
                    {
                        // Deleting from the end backwards keeps the remaining indices valid while
                        // rows are removed; this lookup by "ma" needs the renaming above to have
                        // run first.
                        var s_value = chuyen.OBJ_S(dt_new.Rows[a]["ma"]);
                        if (string.IsNullOrWhiteSpace(s_value))
                            dt_new.Rows.RemoveAt(a);
                    }
                    dt_new.AcceptChanges();
                    // One connection is opened per batch and disposed at the end of it, so a
                    // 120-row sheet opens three connections in turn.
                    using (var conn = Cthuvien.dbsql.Fcn_KNOI())
                    {
                        for (int b = 0; b < dt_new.Rows.Count; b++)
                        {
                            DataRow r = dt_new.Rows[b];
                            // Apostrophes are stripped from every value before it is placed into
                            // the SQL text, so a name like O'Neil is stored as ONeil.
                            string ma_dvi = chuyen.OBJ_S(r[0]).Replace("'", "");
                            string cap = chuyen.OBJ_S(r[4]).Replace("'", "");
                            // The address and name get the N' prefix before going through
                            // chuyen.OBJ_C, unlike the code and level values.
                            string dc = "N'" + chuyen.OBJ_S(r[6]).Replace("'", "");
                            string ma_dvi_ct = chuyen.OBJ_S(r[1]).Replace("'", "");
                            string ten = "N'" + chuyen.OBJ_S(r[3]).Replace("'", "");
                            // Either code reaching 10 characters stops the import; the reported
                            // index b is the row's position within the current filtered batch, not
                            // its row number in the sheet.
                            if (ma_dvi.Length >= 10 || ma_dvi_ct.Length >= 10)
                            {
                                MessageBox.Show("Sai Ma DVI:" + b.ToString() + "; " + ma_dvi);
                                // Returning here exits the whole handler, so later batches are
                                // never read and the success message is not shown.
                                return;
                            }
                            if (cap.Length > 1)
                            {
                                MessageBox.Show("Sai Cap:" + b.ToString() + "; " + ma_dvi + "; " + cap);
                                return;
                            }
                            // The sheet columns map to table columns as ma to ma, cap to cap, ten
                            // to ten, dc to dchi and ten_ct to ma_ct.
                            string sql = "insert into ht_ma_dvi(ma,cap,ten,dchi,ma_ct) values("
                                + chuyen.OBJ_C(ma_dvi) + "," + chuyen.OBJ_C(cap) + ",";
                            sql += chuyen.OBJ_C(ten) + "," + chuyen.OBJ_C(dc) + "," + chuyen.OBJ_C(ma_dvi_ct) + ")";
                            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
                            {
                                cmd.CommandType = CommandType.Text;
                                // Each row is its own insert command; a failure such as a
                                // duplicate key throws to the outer catch, leaving earlier rows
                                // inserted and skipping the rest.
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
                // Reached only when every batch completed without a validation stop or an
                // exception.
                MessageBox.Show("Đồng bộ mã bưu cục thành công");
            }
            catch (Exception ex)
            {
                // Every exception in the import, including a missing workbook or sheet, ends up
                // here and goes to form.P_LOI with its full text.
                form.P_LOI(ex.ToString());
            }
        }
        /// <summary>
        /// Loads one worksheet of an .xls workbook into dt through the Jet OLE DB provider,
        /// obtained via the provider factory. Because dt is filled with Load, rows are added to
        /// whatever the table already holds and columns come from the sheet's header row.
        /// </summary>
        public void readDataTable(string s_temp, ref DataTable dt, string sSheet)
        {
            // Excel 8.0 targets the .xls format; HDR=YES takes the first row as column names and
            // IMEX=1 asks the driver to read mixed-type columns as text.
            string connStr = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source={0};Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"", s_temp);

            var factory = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OleDb");
            using (var conn = factory.CreateConnection())
            {
                conn.ConnectionString = connStr;
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    // A worksheet is addressed as a table by its name followed by "$"; the name is
                    // trimmed so stray spaces do not break the lookup.
                    cmd.CommandText = string.Format("SELECT * FROM [{0}$]", sSheet.Trim());
                    using (var rd = cmd.ExecuteReader())
                    {
                        // The reader, command and connection are each disposed by their using
                        // blocks, so the workbook is released as soon as loading finishes or
                        // throws.
                        dt.Load(rd);
                    }
                }
            }//..End using conn
        }
        /// <summary>
        /// Each menu handler below passes one form type to MoFormMdi, so clicking it either focuses
        /// the already open window of that type or opens a new one inside this form.
        /// </summary>
        private void mãNướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_NUOC>();
        }

        private void mãVùngTínhCướcQuốcTếToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_MA_VUNG_TINH_CUOC_QT>();
        }

        private void phânLoạiNướcTheoChâuLụcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_PLOAI_NC_THEO_CHAULUC>();
        }

        /// <summary>
        /// Opens HT_ma_dvi, the form for the same ht_ma_dvi data that the Excel import above
        /// inserts into.
        /// </summary>
        private void mãĐơnVịToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.HT_ma_dvi>();
        }

        private void mãLoạiDịchVụChínhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_MA_LOAI_DV_CHINH>();
        }

        private void mãPhươngTiệnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_MA_CALRALIX_TIEN>();
        }

        private void mãCướcTrọnGóiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_CUOC_TRON_GOI>();
        }

        private void mãCướcChínhTrongNướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_CUOC_TN>();
        }

        private void mãCướcDịchVụTrongNướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_CUOC_TN_VAT>();
        }

        private void mãCướcQuốcTếChínhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_CUOC_QT_CHINH>();
        }

        private void mãCướcQuốcTếVATToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_MA_CUOC_QT_VAT>();
        }

        private void mãCướcQuốcTếXaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_MA_CUOC_QT_VUNG_XA>();
        }

        private void phụToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_PHU_CUOC_MBAY>();
        }

        private void giảmCướcPhụPhíTrongNướcToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_GIAM_CUOC_PHU_PHI_TN>();
        }

        private void giảmCướcPhụPhíQuốcTếToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_GIAM_CUOC_PHU_PHI_QT>();
        }

        private void mãCướcKhaiGiáToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void mãCướcThưChuyểnTiềnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_CUOC_TCT>();
        }

        private void mãCướcCODToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mãHướngXửLýToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_HUONG_XULY>();
        }

        private void mãLíDoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_LYDO>();
        }

        private void mãNgoạiTệToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_NT>();
        }

        private void tỷGiáToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_TY_GIA>();
        }

        private void tỉLệBồiThườndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_TY_LE_BT>();
        }

        private void bồiThườngPhátSinhToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void bồiThườngThanhToánToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void thamSốChungToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_THAM_SO_CHUNG>();
        }

        /// <summary>
        /// Like the other handlers, a repeated click reuses the open ht_ma_phong window rather than
        /// creating a second one.
        /// </summary>
        private void mfãPhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<ht_ma_phong>();
        }

        private void mãCaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_CA>();
        }

        private void mãNSDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<ht_ma_nsd>();
        }

        private void thamSốChungToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mãĐườngThưToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_DUONG_THU>();
        }

        private void mãĐườngThưĐếnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_DUONG_THU_DEN>();
        }

        private void mãBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_ma_buu_ta>();
        }

        private void mãĐườngThưBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.Ma.BP_DUONGTHU_BUUTA>();
        }

        /// <summary>
        /// Follows the same single-instance rule as the handlers above, so only one BP_MA_CN_KH
        /// window is open at a time.
        /// </summary>
        private void mãKháchHàngGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<BP_MA_CN_KH>();
        }

        private void mãCướcNộiVùngToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void nhậnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void nhậnGửiSốLượngNhiềuToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

       
    }
}
