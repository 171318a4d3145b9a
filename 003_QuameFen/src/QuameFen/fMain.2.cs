/*
 * Handles the main MDI window's load and close events and its menu clicks. Most handlers either
 * open a child form through MoFormMdi or set up a new xem_bao_cao report viewer. Several handlers
 * first run P_KTRA_QU, which calls the CPN_MA_NSD_HOI_Q procedure, and then choose a form from the
 * signed-in user's unit code ma_dvi. On load the window deletes temporary files more than a day
 * old and starts a background exchange-rate fetch that LoadXml writes to the database. It also
 * shows or hides menu items, first by unit code and then by a module table read from the database.
 * Closing the window stops timer1 and exits the whole application.
 */
using QuameFen.Forms;
using QuameFen.Forms.GD;
using QuameFen.Forms.KH;
using QuameFen.Forms.Ma;
using Cthuvien;
using static Cthuvien.se;
using Express.Forms;
using Express.Forms.GD;
using Express.Forms.Ma;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        private void quảnLýBC28NhậnGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void quảnLýBC04BưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<frmQLBC04>();
        }

        private void phânHướngĐườngThưBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void quảnLýGửiPhátTạiBưuCụcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<frmQLBGPTBC>();
        }

        private void nhậpBáoPhátBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<frmgdphat>();
        }

        private void fMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops timer1 so no further Tick events are raised during shutdown. Application.Exit
            // then closes every open form, including the report viewers that were shown without an
            // MDI parent.
            timer1.Stop();
            Application.Exit();
        }

        private void đóngTúiToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<chot_sl>();
        }

        private void bổSungChuyếnThưToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<ls_truyen_sl>();
        }

        private void địnhVịToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<dinhvi>();
        }


        private void tìmKiếmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<Timkiem>();
        }

        private void truyềnSốLiệuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the dongbo_sl instance that Ff_MO returns when it is not null, and creates a
            // new one otherwise. ten_bao_cao is set to "day_sl" on every click before Show, so a
            // reused form also gets that value.
            dongbo_sl frm = (dongbo_sl)Cthuvien.form2.Ff_MO("dongbo_sl");
            if (frm == null) frm = new dongbo_sl();
            frm.ten_bao_cao = "day_sl";
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void lấySốLiệuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same reuse-or-create pattern as the data-push handler above, here for nhan_sl with
            // the key "lay_sl".
            nhan_sl frm = (nhan_sl)Cthuvien.form2.Ff_MO("nhan_sl");
            if (frm == null) frm = new nhan_sl();
            frm.ten_bao_cao = "lay_sl";
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        /// <summary>
        /// Recursively deletes files whose creation time is more than 24 hours before now, but
        /// never removes a directory, so the folder tree stays. A null or missing folder returns at
        /// once. For example, with the clock at noon, a file created at 11:00 the previous day is
        /// deleted, while one created at 13:00 the previous day is kept.
        /// </summary>
        private void EmptyFolder(System.IO.DirectoryInfo directoryInfo)
        {
            if (directoryInfo == null || !directoryInfo.Exists)
                return;

            // GetFiles is called outside the per-file try, so a listing failure leaves EmptyFolder
            // by exception; the calls in fMain_Load sit inside a catch.
            foreach (System.IO.FileInfo file in directoryInfo.GetFiles())
            {
                // Each file has its own try, so a locked or protected file is skipped and the rest
                // are still processed.
                try
                {
                    if (file.CreationTime < DateTime.Now.AddDays(-1))
                        file.Delete();
                }
                catch { }
            } // End of foreach file

            foreach (System.IO.DirectoryInfo subDirectory in directoryInfo.GetDirectories())
            {
                try
                {
                    // Only subfolders created more than a day ago are entered. A newer subfolder
                    // is skipped whole, even if it holds old files.
                    if (subDirectory.CreationTime < DateTime.Now.AddDays(-1))
                        EmptyFolder(subDirectory);
                }
                catch { }
            } // End of foreach sub directory

        } // End of EmptyFolder

        private void fMain_Load(object sender, EventArgs e)
        {
            // xóa các file tạm cũ hơn 1 ngày trong thư mục output
            try
            {
                // Only the top level of the output folder under the startup directory is cleaned.
                // Unlike EmptyFolder, this loop does not visit subfolders.
                string tempDibrary = Path.Combine(Application.StartupPath , "output");
                if(Directory.Exists(tempDibrary))
                {
                    string[] files =  Directory.GetFiles(tempDibrary);
                    foreach (string filePath in files)
                    {
                        try
                        {
                            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                            if (fileInfo.CreationTime < DateTime.Now.AddDays(-1))
                                fileInfo.Delete();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch { }
            try
            {
                // A fixed folder on drive C is cleaned recursively through EmptyFolder, and a
                // missing folder is skipped.
                System.IO.DirectoryInfo _thuMucRac = new System.IO.DirectoryInfo(@"C:\PDF");
                if (_thuMucRac.Exists)
                    EmptyFolder(_thuMucRac);
            }
            catch { }

            // mở luồng phụ để tải xml hàng ngày
            Task.Run(() =>
            {
                // Runs on a thread-pool thread so the network fetch and database calls do not hold
                // up form load. No control is touched here, and every exception is swallowed, so a
                // failed fetch shows nothing to the user.
                try
                {
                    // CPN_BP_KTRA_TG is queried with today's date as eight digits, year then month
                    // then day. LoadXml runs only when a table comes back with zero rows; a null
                    // result skips the fetch.
                    string _da = DateTime.Now.ToString("yyyyMMdd");
                    DataTable dT = dbsql.Fdt_LKE(_da, "CPN_BP_KTRA_TG");
                    if (dT != null && dT.Rows.Count == 0)
                        LoadXml();
                }
                catch
                {
                }
            });
            // Fse_KTRA supplies the signed-in user, whose ma_dvi drives the hard-coded visibility
            // rules that follow.
            se_nsd _nv = se.Fse_KTRA();
          
            // These assignments set Visible from a comparison, so each item is hidden for every
            // unit not named.
            menu_cap_phat_bill.Visible = _nv.ma_dvi == "802" || _nv.ma_dvi == "803";
            quan_ly_email.Visible = _nv.ma_dvi == "802";
            doi_soat_ntien.Visible = _nv.ma_dvi == "660";
            // KH_NGUNG_DV and BANG_THONG_BAO_KH_TAO_DON run outside any try, so an exception from
            // either skips the rest of fMain_Load.
            if(_nv.ma_dvi == "490" || _nv.ma_dvi == "156")
            {
                KH_NGUNG_DV();
            }
            if (_nv.ma_dvi == "780")
            {
                BANG_THONG_BAO_KH_TAO_DON();
            }

            điềuPhốiToolStripMenuItem.Visible = _nv.ma_dvi == "239" || _nv.ma_dvi == "660";
            // chấmCôngLáiXe is only ever set to true here, so for other units it keeps its
            // existing visibility.
            if (_nv.ma_dvi == "239" || _nv.ma_dvi == "230")
            {
                chấmCôngLáiXeToolStripMenuItem.Visible = true;
            }    

            KHO_XUAT.Visible = _nv.ma_dvi == "920";
            try
            {
                // Each row of CPN_DVI_MODULE_LKE names a menu item in modul, its depth in cap and
                // its parents in cap_tren. This loop runs after the unit-code rules, so a row
                // naming the same item overrides them.
                DataTable da = dbsql.Fdt_LKE("CPN_DVI_MODULE_LKE");
                if (da != null)
                {
                    for (int i = 0; i < da.Rows.Count; i++)
                    {
                        int _cap = chuyen.OBJ_I(da.Rows[i]["cap"]);
                        string _module = chuyen.OBJ_S(da.Rows[i]["modul"]);
                        string _cap_tren = chuyen.OBJ_S(da.Rows[i]["cap_tren"]);
                        string _an_hien = chuyen.OBJ_S(da.Rows[i]["an_hien"]);
                        // Only the exact lowercase string "true" shows an item; any other value,
                        // including "True" or an empty string, hides it.
                        bool _an = _an_hien == "true";
                        // Level 1 names are looked up on the top menu bar. A name that is not
                        // found is skipped rather than raising an error.
                        if (_cap == 1 && menuStrip1.Items[_module] != null)
                        {
                            menuStrip1.Items[_module].Visible = _an;
                        }
                        else if (_cap == 2 && (menuStrip1.Items[_cap_tren] as ToolStripMenuItem) != null && (menuStrip1.Items[_cap_tren] as ToolStripMenuItem).DropDownItems[_module] != null)
                        {
                            (menuStrip1.Items[_cap_tren] as ToolStripMenuItem).DropDownItems[_module].Visible = _an;
                        }
                        else if (_cap == 3)
                        {
                            // At level 3, cap_tren holds two parent names separated by a comma.
                            // For example, "A,B" finds A on the bar, then B in A's drop-down, then
                            // modul in B's drop-down. With fewer than two parts, or any link
                            // missing, the row is ignored.
                            string[] cac_cap = _cap_tren.Split(',');
                            if (cac_cap.Length >= 2 && (menuStrip1.Items[cac_cap[0]] as ToolStripMenuItem) != null && ((menuStrip1.Items[cac_cap[0]] as ToolStripMenuItem).DropDownItems[cac_cap[1]] as ToolStripDropDownItem) != null && ((menuStrip1.Items[cac_cap[0]] as ToolStripMenuItem).DropDownItems[cac_cap[1]] as ToolStripDropDownItem).DropDown.Items[_module] != null)
                            {
                                ((menuStrip1.Items[cac_cap[0]] as ToolStripMenuItem).DropDownItems[cac_cap[1]] as ToolStripDropDownItem).DropDown.Items[_module].Visible = _an;
                            }
                        }
                    }
                }
                // This rename is inside the same try as the module loop, so an exception in that
                // loop skips it.
                if (_nv.ma_dvi == "230" || _nv.ma_dvi == "235")
                {
                    HANG_KHONG.Text = "Vận tải";
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Downloads the exchange-rate XML through the tracking helper's GetResponse, not this
        /// class's own method, and writes it to the database. A blank reply returns without
        /// writing, and every other failure is swallowed by the outer catch.
        /// </summary>
        private void LoadXml()
        {
            try
            {
                XmlDocument _xml = new XmlDocument();
                string _url = "https://portal.vietcombank.com.vn/Usercontrols/TVPortal.TyGia/pXML.aspx?b=1";
                Express.tracking.tracking _lay_gia = new Express.tracking.tracking();
                string _kqua = _lay_gia.GetResponse(_url);
                if (string.IsNullOrWhiteSpace(_kqua)) return;
                // Before parsing, this removes the XML declaration together with its line feed,
                // then every remaining line feed, a fixed comment and every literal "???". The
                // declaration is matched only when a single line feed follows it.
                _kqua = _kqua.Replace("???", "").Replace("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n", "").Replace("\n", "").Replace("<!--For reference only. Only one request every 5 minutes!-->", "");
                _xml.LoadXml(_kqua);
                DataSet _dat2 = new DataSet();
                // ReadXml infers tables from the element structure, and the code expects the rate
                // rows in the second table. A reply that yields fewer than two tables writes
                // nothing.
                _dat2.ReadXml(new XmlNodeReader(_xml));
                if (_dat2.Tables.Count > 1)
                {
                    // Reading CurrencyCode, CurrencyName, Buy, Transfer or Sell from a copy that
                    // lacks that column throws, and the outer catch then stops the write.
                    DataTable T = _dat2.Tables[1].Copy();
                    DataTable _dat = new DataTable();
                    bang.P_THEM_COL(ref _dat, new string[] { "CurrencyCode", "CurrencyName", "Buy", "Transfer", "Sell" });
                    for (int i = 0; i < T.Rows.Count; i++)
                    {
                        _dat.Rows.Add();
                        _dat.Rows[i]["CurrencyCode"] = T.Rows[i]["CurrencyCode"].ToString();
                        _dat.Rows[i]["CurrencyName"] = T.Rows[i]["CurrencyName"].ToString();
                        // Each "-" in a rate becomes "0", so a rate given as "-" is stored as "0".
                        // All five values are kept as strings.
                        _dat.Rows[i]["Buy"] = T.Rows[i]["Buy"].ToString().Replace("-", "0");
                        _dat.Rows[i]["Transfer"] = T.Rows[i]["Transfer"].ToString().Replace("-", "0");
                        _dat.Rows[i]["Sell"] = T.Rows[i]["Sell"].ToString().Replace("-", "0");
                    }
                    // The table is named ty_gia before bang_xml turns it into the XML text. That
                    // text goes to CPN_BP_UPDATE_TyGia together with today's eight-digit date.
                    _dat.TableName = "ty_gia";
                    var dateX = DateTime.Now.ToString("yyyyMMdd");
                    string _kqua_sql = bang.bang_xml(_dat);
                    object[] _val = { _kqua_sql, dateX };
                    dbsql.P_GOIHAM(_val, "CPN_BP_UPDATE_TyGia");
                }

            }
            catch
            {

            }
        }
        private void LayTyGia()
        {
            string dr = GetResponse("https://portal.vietcombank.com.vn/Usercontrols/TVPortal.TyGia/pXML.aspx?b=1");
        }
        /// <summary>
        /// Reads the response body in 8192-byte chunks until Read returns 0, decoding each chunk as
        /// ASCII and appending it. Any error is swallowed, so the caller gets whatever was read
        /// before the failure, or an empty string. The finally block closes the response whether or
        /// not reading succeeded.
        /// </summary>
        private string GetResponse(string url)
        {
            StringBuilder output = new StringBuilder();
            HttpWebResponse webResponse = null;
            byte[] buffer = new byte[8192];
            // Create runs before the try, so a malformed URL throws to the caller instead of
            // producing an empty string.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            try
            {
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                using (Stream stream = webResponse.GetResponseStream())
                {
                    int size = 0;
                    do
                    {
                        size = stream.Read(buffer, 0, buffer.Length);
                        if (size != 0)
                        {
                            output.Append(ASCIIEncoding.ASCII.GetString(buffer, 0, size));
                        }
                    } while (size > 0);
                }
            }
            catch
            {
            }
            finally
            {
                if (webResponse != null) webResponse.Close();
            }
            return output.ToString();
        }
        #region Báo cáo BC28
        private void bC28ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each report handler builds a new xem_bao_cao and sets its lable captions, visible
            // flags and ten_bao_cao key before Show. No MdiParent is set, so the viewer opens as
            // its own top-level window, and repeated clicks open more copies.
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 28";
            frm.lable2 = "Ngày BC";
            frm.visible2 = false;
            frm.visible3 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC28";
            frm.Show();
        }
        #endregion
        #region Báo cáo BC 29 - xem
        private void bC29ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keyed "BC29". Compared with BC28, visible1 is cleared instead of visible3, and
            // lable4 carries the month caption.
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 29";
            frm.lable4 = "Tháng BC";
            frm.visible2 = false;
            frm.visible1 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC29";
            frm.Show();
        }
        #endregion
        private void bC29GửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            // Matches the BC29 setup except for the title and the "BC29gui" key.
            frm.lable1 = "Xem báo cáo BC 29 gửi";
            frm.lable4 = "Tháng BC";
            frm.visible2 = false;
            frm.visible1 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC29gui";
            frm.Show();
        }
        #region Báo cáo BC 30
        private void bC30ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 30 ";
            frm.lable4 = "Tháng BC";
            frm.visible2 = false;
            frm.visible1 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC30";
            frm.Show();
        }
        #endregion
        #region Báo cáo BC37
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Only visible2 is cleared here, while lable2, lable4 and lable5 all get captions.
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 37 ";
            frm.lable2 = "Ngày CT";
            frm.lable4 = "BC nhận";
            frm.lable5 = "CT số";
            frm.visible2 = false;
            frm.ten_bao_cao = "BC37";
            frm.Show();
        }
        #endregion
        #region Giao dịch
        private void mãCướcTrọnGóiToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<BP_MA_CUOC_TN>();
        }

        private void DB_Click(object sender, EventArgs e)
        {

        }
        private void GD_N_Click(object sender, EventArgs e)
        {
            // anh_xa_a is set from two flags read through FQL_KTRA. kieu_195 is read second, so
            // when both return "C" the value ends as "195". Each read has its own try, so a
            // failure keeps the earlier value.
            var anh_xa_a = "";
            try
            {
                if (lenh.FQL_KTRA("kieu_560") == "C")
                    anh_xa_a = "560";
            }
            catch { }
            try
            {
                if (lenh.FQL_KTRA("kieu_195") == "C")
                    anh_xa_a = "195";
            }
            catch { }

            se_nsd _nv = se.Fse_KTRA();
            // The first cell decides the outcome: empty lets the unit-code dispatch run, and any
            // other text is shown as a message instead of opening a form.
            DataTable dt = P_KTRA_QU("CPN", "NBO", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                // Branches are tried in order and the first match wins. Code 992 is in both the
                // giao_dich_300 and giao_dich_620 lists, so it opens giao_dich_300. The anh_xa_a
                // branches are reached only when ma_dvi matches none of the earlier codes; for
                // example, unit 190 with flag 560 still opens giao_dich_raldavex.
                if (_nv.ma_dvi == "190")
                {
                    this.MoFormMdi<giao_dich_raldavex>();
                }
                else if (_nv.ma_dvi == "290")
                {
                    this.MoFormMdi<giao_dich_ds>();
                }
                else if (_nv.ma_dvi == "640" || _nv.ma_dvi == "641" || _nv.ma_dvi == "642")
                {
                    this.MoFormMdi<giao_dich_toancau>();
                }
                else if (_nv.ma_dvi == "510" || _nv.ma_dvi == "511" || _nv.ma_dvi == "512" || _nv.ma_dvi == "513")
                {
                    this.MoFormMdi<giao_dich_dropship>();
                }
                else if (_nv.ma_dvi == "300" || _nv.ma_dvi == "770" || _nv.ma_dvi == "234" || _nv.ma_dvi == "992")
                {
                    this.MoFormMdi<giao_dich_300>();
                }
                else if (_nv.ma_dvi == "410" || _nv.ma_dvi == "411" || _nv.ma_dvi == "415")
                {
                    this.MoFormMdi<giao_dich_kg>();
                }
                else if (_nv.ma_dvi == "620" || _nv.ma_dvi == "990" || _nv.ma_dvi == "991" || _nv.ma_dvi == "992" || _nv.ma_dvi == "993" || _nv.ma_dvi == "994")
                {
                    this.MoFormMdi<giao_dich_620>();
                }
                else if (_nv.ma_dvi == "200")
                {
                    this.MoFormMdi<giao_dich_200>();
                }
                else if (_nv.ma_dvi == "900")
                {
                    this.MoFormMdi<giao_dich_900>();
                }
                else if (_nv.ma_dvi == "920")
                {
                    this.MoFormMdi<giao_dich_hoptien>();
                }
                else if (_nv.ma_dvi == "850" || _nv.ma_dvi == "851" || _nv.ma_dvi == "841" || _nv.ma_dvi == "840" || _nv.ma_dvi == "842" || _nv.ma_dvi == "860" || _nv.ma_dvi == "861" || _nv.ma_dvi == "780")
                {
                    this.MoFormMdi<giao_dich_850>();
                }
                else if (_nv.ma_dvi == "590" || _nv.ma_dvi == "591")
                {
                    this.MoFormMdi<giao_dich_selsavan>();
                }
                else if (anh_xa_a == "560" || _nv.ma_dvi == "330" || _nv.ma_dvi == "805")
                {
                    this.MoFormMdi<giao_dich_ad>();
                }
                else if (anh_xa_a == "195")
                {
                    this.MoFormMdi<giao_dich_dha>();
                }
                else if (_nv.ma_dvi == "580")
                {
                    this.MoFormMdi<giao_dich_580>();
                }
                else
                    this.MoFormMdi<giao_dich>();
            }
            else
            {
                // Shows the text that P_KTRA_QU returned in its first cell.
                MessageBox.Show(dt.Rows[0][0].ToString());
            }


        }

        private void HT_MC_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private void côngNợToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.lable4 = "Mã KH";
            frm.lable1 = "Doanh thu khách hàng ";
            frm.ten_bao_cao = "cong_no";
            frm.Show();
        }

        private void doanhThuToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable1 = "Doanh thu tổng hợp theo ngày";
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.ten_bao_cao = "doanh_thu_th";
            frm.Show();
        }

        private void côngNợToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable1 = "Doanh thu tổng hợp theo khách hàng";
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.ten_bao_cao = "cong_no_th";
            frm.Show();
        }

        private void bảnKêTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Ngày CT";
            frm.visible2 = false;
            // ngay_dau is preset to today's date in dd/MM/yyyy form. The partner statement handler
            // below does the same.
            frm.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
            frm.lable4 = "Mã đơn vị";
            frm.lable1 = "Bản kê đi tỉnh";
            frm.ten_bao_cao = "bd3_tinh";
            frm.Show();
        }

        private void bảnKêCpnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Ngày gửi";
            frm.visible2 = false;
            frm.lable4 = "Mã KH";
            frm.lable1 = "Bản kê khách hàng";
            frm.ten_bao_cao = "bd3_kh";
            frm.Show();
        }

        private void sToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable1 = "Chi phí tổng hợp theo đối tác";
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.ten_bao_cao = "cong_no_dtac";
            frm.Show();
        }

        private void tiToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void bC37ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same "BC37" key as toolStripMenuItem2_Click, but with other captions,
            // lable5 emptied and no visible flag changed.
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Ngày CT";
            frm.lable5 = "";
            frm.lable4 = "Đơn vị";
            frm.lable1 = "Phiếu giao túi gói";
            frm.ten_bao_cao = "BC37";
            frm.Show();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
        }

        private void tổngHợpTheoTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Ngày";
            frm.lable5 = "";
            frm.lable4 = "Đơn vị";
            frm.lable1 = "Tổng hợp tiến độ phát theo tỉnh";
            frm.ten_bao_cao = "tien_do_tong_hop_tinh";
            frm.Show();
        }

        private void chiTiếtTheoTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Ngày kiểm tra";
            frm.lable5 = "Trạng thái";
            frm.lable4 = "";
            frm.lable1 = "Tiến độ nhập báo phát";
            frm.ten_bao_cao = "tien_do_bao_phat";
            frm.Show();
        }

        private void tổngHợpTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Ngày";
            frm.lable5 = "";
            frm.lable4 = "Đơn vị";
            frm.lable1 = "Tổng hợp tiến độ báo phát theo khách hàng";
            frm.ten_bao_cao = "tien_do_tong_hop_kh";
            frm.Show();
        }

        private void chiTiếtTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Ngày ";
            frm.lable5 = "Trạng thái";
            frm.lable4 = "";
            frm.lable1 = "Tiến độ nhập báo phát";
            frm.ten_bao_cao = "tien_do_bao_phat_khct";
            frm.Show();
        }

        private void báoCáoDoanhThuTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<kh_bangcuoc>();
        }

        private void thamSốChungToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.MoFormMdi<BP_THAM_SO_CHUNG>();
        }

        private void loạiBảngCướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<BP_MA_LOAI_BCUOC>();
        }

        private void côngNợToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<kh_congno>();
        }

        private void tỷGiáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<BP_TYGIA>();
        }

        private void bảnKêĐốiTácToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Ngày CT";
            frm.visible2 = false;
            frm.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
            frm.lable4 = "Mã đối tác";
            frm.lable1 = "Bản kê đối tác";
            frm.ten_bao_cao = "bd3_doitac";
            frm.Show();
        }

        private void phòngBanKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<kh_ma_pb>();
        }

        private void mãNướcToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.MoFormMdi<BP_MA_QUOC_GIA>();
        }

        private void GD_P_Click(object sender, EventArgs e)
        {
            // Same allow-or-message pattern as GD_N_Click, but with the NBP code and a single
            // target form.
            DataTable dt = P_KTRA_QU("CPN", "NBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                this.MoFormMdi<frmNhapBaoPhat>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        private void KVUC_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<cpn_ma_kv>();
        }

        private void MC_HUYEN_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<VTAI_MA_HUYEN>();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Uses the same cong_no_dtac key as sToolStripMenuItem_Click, and also sets lable4,
            // which that handler leaves unset.
            xem_bao_cao frm = new Forms.xem_bao_cao();
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.lable4 = "Đối tác";
            frm.lable1 = "Chi phí đối tác ";
            frm.ten_bao_cao = "cong_no_dtac";
            frm.Show();
        }

        private void MA_TINH_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<BP_ma_tinh>();
        }

        private void MA_VUNG_Click(object sender, EventArgs e)
        {
            se_nsd _nv = se.Fse_KTRA();
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                // Units 230 and 239 get vtai_ma_vung; every other unit gets cpn_ma_vung.
                if (_nv.ma_dvi == "230" || _nv.ma_dvi == "239")
                    this.MoFormMdi<vtai_ma_vung>();
                else
                    this.MoFormMdi<cpn_ma_vung>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        private void MA_NUOC(object sender, EventArgs e)
        {
            this.MoFormMdi<BP_MA_NUOC>();
        }

        private void MA_SP_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                this.MoFormMdi<BP_MA_LOAI_SP_CHINH>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        private void MA_BCUOC_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                this.MoFormMdi<BP_MA_LOAI_BCUOC>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        private void MA_CUOC_CT_Click(object sender, EventArgs e)
        {
            se_nsd _nv = se.Fse_KTRA();
            // Checks the CPN/NTN pair, unlike the HT/HHT pair used by the neighbouring handlers.
            DataTable dt = P_KTRA_QU("CPN", "NTN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                // ma_dvi picks the form. Units 230, 235 and 239 get kh_bangcuoc_vtai_ct, 510 to
                // 512 get kh_bangcuoc_drop, and every other unit gets kh_bangcuoc.
                if (_nv.ma_dvi == "230" || _nv.ma_dvi == "235" || _nv.ma_dvi == "239")
                    this.MoFormMdi<kh_bangcuoc_vtai_ct>();
                else if (_nv.ma_dvi == "510" || _nv.ma_dvi == "511" || _nv.ma_dvi == "512")
                    this.MoFormMdi<kh_bangcuoc_drop>();
                else
                    this.MoFormMdi<kh_bangcuoc>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        private void MA_DV_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                this.MoFormMdi<BP_THAM_SO_CHUNG>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        private void MA_TG_Click(object sender, EventArgs e)
        {
            this.MoFormMdi<BP_TYGIA>();
        }

        private void MA_PHONG_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                this.MoFormMdi<ht_ma_phong>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        private void MA_CB_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                this.MoFormMdi<ht_ma_nsd>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        private void MA_PBKH_Click(object sender, EventArgs e)
        {
            DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                this.MoFormMdi<kh_ma_pb>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        private void MA_KH_Click(object sender, EventArgs e)
        {
            var _nv = se.Fse_KTRA();
            // Unlike the other P_KTRA_QU callers, this one catches exceptions and shows their
            // message. A failed query, or a result with no rows that makes Rows[0] throw,
            // therefore ends in a message box instead of an unhandled error.
            try
            {
                DataTable dt = P_KTRA_QU("HT", "HHT", "X");
                if (dt.Rows[0][0].ToString() == "")
                {
                    // Unit 660 gets BP_MA_CN_KH_660; every other unit gets BP_MA_CN_KH.
                    if (_nv.ma_dvi == "660")
                        this.MoFormMdi<BP_MA_CN_KH_660>();
                    else
                        this.MoFormMdi<BP_MA_CN_KH>();
                }
                else
                {
                    MessageBox.Show(dt.Rows[0][0].ToString());
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Sends the three arguments, in order, to CPN_MA_NSD_HOI_Q and returns its table
        /// unchanged. Every caller reads row 0, column 0, treating an empty string as permission to
        /// continue and any other text as a message to show.
        /// </summary>
        private DataTable P_KTRA_QU(string b_md, string b_nv, string b_qu)
        {
            object[] _val = { b_md, b_nv, b_qu };
            DataTable DT = dbsql.Fdt_LKE(_val, "CPN_MA_NSD_HOI_Q");
            return DT;
        }
    }
}
