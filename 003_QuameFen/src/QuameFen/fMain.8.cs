using System.Net;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Cthuvien;
using System.Net.Http;
using System.Xml;
using System.Web;
using Express.tracking;
using System.Data.OleDb;
using static System.Net.WebRequestMethods;
using QuameFen.Forms;
using QuameFen.Forms.Chuyen_Thu.Fom;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using QuameFen.Forms.GD;
namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        private void mãCướcThưChuyểnTiềnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ff_MO looks for an open form with this name; reusing it keeps a single instance per
            // lookup screen, and a new one is made only when none is open.
            BP_MA_CUOC_TCT frm = (BP_MA_CUOC_TCT)form2.Ff_MO("BP_MA_CUOC_TCT");
            if (frm == null) frm = new BP_MA_CUOC_TCT();
            // Setting MdiParent before Show makes the form open inside the main window rather than
            // as a separate top-level window.
            frm.MdiParent = this;
            frm.Show();
            // Activate brings a reused instance to the front when it was already open behind other
            // child forms.
            frm.Activate();
        }
        private void mãCướcCODToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void mãHướngXửLýToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_MA_HUONG_XULY frm = (BP_MA_HUONG_XULY)form2.Ff_MO("BP_MA_HUONG_XULY");
            if (frm == null) frm = new BP_MA_HUONG_XULY();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void mãLíDoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_MA_LYDO frm = (BP_MA_LYDO)form2.Ff_MO("BP_MA_LYDO");
            if (frm == null) frm = new BP_MA_LYDO();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void mãNgoạiTệToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_MA_NT frm = (BP_MA_NT)form2.Ff_MO("BP_MA_NT");
            if (frm == null) frm = new BP_MA_NT();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void tỷGiáToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BP_MA_TY_GIA frm = (BP_MA_TY_GIA)form2.Ff_MO("BP_MA_TY_GIA");
            if (frm == null) frm = new BP_MA_TY_GIA();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void tỉLệBồiThườndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_TY_LE_BT frm = (BP_TY_LE_BT)form2.Ff_MO("BP_TY_LE_BT");
            if (frm == null) frm = new BP_TY_LE_BT();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void bồiThườngPhátSinhToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void bồiThườngThanhToánToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void thamSốChungToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            Forms.Ma.BP_THAM_SO_CHUNG frm = (Forms.Ma.BP_THAM_SO_CHUNG)form2.Ff_MO("BP_THAM_SO_CHUNG");
            if (frm == null) frm = new Forms.Ma.BP_THAM_SO_CHUNG();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void mfãPhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ht_ma_phong frm = (ht_ma_phong)form2.Ff_MO("ht_ma_phong");
            if (frm == null) frm = new ht_ma_phong();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void mãCaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_MA_CA frm = (BP_MA_CA)form2.Ff_MO("BP_MA_CA");
            if (frm == null) frm = new BP_MA_CA();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void mãNSDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ht_ma_nsd frm = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
            if (frm == null) frm = new ht_ma_nsd();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void thamSốChungToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void mãĐườngThưToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_MA_DUONG_THU frm = (BP_MA_DUONG_THU)form2.Ff_MO("BP_MA_DUONG_THU");
            if (frm == null) frm = new BP_MA_DUONG_THU();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void mãĐườngThưĐếnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_MA_DUONG_THU_DEN frm = (BP_MA_DUONG_THU_DEN)form2.Ff_MO("BP_MA_DUONG_THU_DEN");
            if (frm == null) frm = new BP_MA_DUONG_THU_DEN();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void mãBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_ma_buu_ta frm = (BP_ma_buu_ta)form2.Ff_MO("BP_ma_buu_ta");
            if (frm == null) frm = new BP_ma_buu_ta();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void mãĐườngThưBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.Ma.BP_DUONGTHU_BUUTA frm = (Forms.Ma.BP_DUONGTHU_BUUTA)form2.Ff_MO("BP_DUONGTHU_BUUTA");
            if (frm == null) frm = new Forms.Ma.BP_DUONGTHU_BUUTA();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        private void mãKháchHàngGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
            if (frm == null) frm = new BP_MA_CN_KH();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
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

        private void quảnLýBC28NhậnGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void quảnLýBC04BưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmQLBC04 frm = (frmQLBC04)form2.Ff_MO("frmQLBC04");
            if (frm == null) frm = new frmQLBC04();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void phânHướngĐườngThưBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void quảnLýGửiPhátTạiBưuCụcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmQLBGPTBC frm = (frmQLBGPTBC)form2.Ff_MO("frmQLBGPTBC");
            if (frm == null) frm = new frmQLBGPTBC();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void nhậpBáoPhátBưuTáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmgdphat frm = (frmgdphat)form2.Ff_MO("frmgdphat");
            if (frm == null) frm = new frmgdphat();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        /// <summary>
        /// Closing the main window ends the application, including any report windows opened
        /// without an MDI parent.
        /// </summary>
        private void fMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void đóngTúiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            chot_sl frm = (chot_sl)form2.Ff_MO("chot_sl");
            if (frm == null) frm = new chot_sl();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void bổSungChuyếnThưToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ls_truyen_sl frm = (ls_truyen_sl)form2.Ff_MO("ls_truyen_sl");
            if (frm == null) frm = new ls_truyen_sl();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void địnhVịToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dinhvi frm = (dinhvi)form2.Ff_MO("dinhvi");
            if (frm == null) frm = new dinhvi();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void tìmKiếmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Timkiem frm = (Timkiem)form2.Ff_MO("Timkiem");
            if (frm == null) frm = new Timkiem();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void truyềnSốLiệuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dongbo_sl frm = (dongbo_sl)form2.Ff_MO("dongbo_sl");
            if (frm == null) frm = new dongbo_sl();
            // ten_bao_cao is set on every click, so a reused sync form is switched back to the
            // push mode.
            frm.ten_bao_cao = "day_sl";
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void lấySốLiệuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nhan_sl frm = (nhan_sl)form2.Ff_MO("nhan_sl");
            if (frm == null) frm = new nhan_sl();
            // ten_bao_cao set to "lay_sl" selects the fetch mode even when an existing form is
            // reused.
            frm.ten_bao_cao = "lay_sl";
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }
        /// <summary>
        /// Deletes files older than one day and descends only into subfolders created more than a
        /// day ago; folders themselves are never removed, only emptied.
        /// </summary>
        void EmptyFolder(DirectoryInfo directoryInfo)
        {
            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                // The cutoff is recomputed for each file, so it moves slightly forward while a
                // large tree is walked.
                if (file.CreationTime < DateTime.Now.AddDays(-1))
                {
                    file.Delete();
                }
            }

            foreach (DirectoryInfo subfolder in directoryInfo.GetDirectories())
            {
                if (subfolder.CreationTime < DateTime.Now.AddDays(-1))
                {
                    EmptyFolder(subfolder);
                }
            }
        }
        /// <summary>
        /// Runs once per start, before the user opens any child form: clears aged temporary output,
        /// refreshes exchange rates at most once per day, then shows or hides menus by the user's
        /// branch and by the module table.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            /// Xóa thư mục ko sử dung sau 1 ngày
            string path = Application.StartupPath;
            // Directory.GetFiles throws if the output folder is absent, and that happens outside
            // any try block, so the folder has to exist beside the executable.
            string[] iPadraw = System.IO.Directory.GetFiles(path + @"\output");
            foreach (var file in iPadraw)
            {
                // Each file is deleted in its own try so one locked or already removed file does
                // not stop the rest from being checked.
                try
                {
                    var fileInfo = new System.IO.FileInfo(file);
                    // Age is measured from creation time, so a file created 25 hours ago is
                    // removed even if it was written to a minute ago.
                    if (fileInfo.CreationTime < DateTime.Now.AddDays(-1))
                    {
                        fileInfo.Delete();
                    }
                }
                catch { }
            }
            // This try covers the whole tree under the PDF folder, so the first failure there ends
            // the cleanup of that folder for this start.
            try
            {
                DirectoryInfo di = new DirectoryInfo(@"C:\PDF");
                EmptyFolder(di);
            }
            catch { }
            // The date string, for example "20240131", is the key the check procedure gets; when
            // it returns no rows, the rates are fetched and stored for that date.
            string ngay = DateTime.Now.ToString("yyyyMMdd");
            var dt = dbsql.Fdt_LKE(ngay, "CPN_BP_KTRA_TG");
            if (dt.Rows.Count == 0)
                LoadXml();
            // Branch checks below compare ma_dvi as exact strings, so a code with padding or a
            // different leading zero matches none of them.
            se.se_nsd nsd = se.Fse_KTRA();
            if (nsd.ma_dvi == "802" || nsd.ma_dvi == "803")
            {
                menu_cap_phat_bill.Visible = true;
            }
            else
            {
                menu_cap_phat_bill.Visible = false;
            }
            if (nsd.ma_dvi == "802")
            {
                quan_ly_email.Visible = true;
            }
            else
            {
                quan_ly_email.Visible = false;
            }
            if (nsd.ma_dvi == "660")
            {
                doi_soat_ntien.Visible = true;
            }
            else
            {
                doi_soat_ntien.Visible = false;
            }
            if (nsd.ma_dvi == "490" || nsd.ma_dvi == "156")
            {
                //bổ sung xem thông tin khách hàng ngừng dịch vụ
                KH_NGUNG_DV();
            }
            if (nsd.ma_dvi == "780")
            {
                BANG_THONG_BAO_KH_TAO_DON();
                
            }
            if (nsd.ma_dvi == "239" || nsd.ma_dvi == "660")
            {
                điềuPhốiToolStripMenuItem.Visible = true;
            }
            else
            {
                điềuPhốiToolStripMenuItem.Visible = false;
            }
            // This menu is only ever switched on here; for other branches it keeps whatever
            // visibility the designer set.
            if (nsd.ma_dvi == "239" || nsd.ma_dvi == "230")
            {
                chấmCôngLáiXeToolStripMenuItem.Visible = true;
            }
            if (nsd.ma_dvi == "920")
            {
                KHO_XUAT.Visible = true;
            }
            else
            {
                KHO_XUAT.Visible = false;
            }
            // Rows from CPN_DVI_MODULE_LKE override the branch rules above for any menu they name,
            // because they are applied afterwards.
            ToolStripMenuItem item = (ToolStripMenuItem)menuStrip1.Items["HT_MC"];
            DataTable dt_dvi = dbsql.Fdt_LKE("CPN_DVI_MODULE_LKE");
            int cap = 0;
            string modul = "";
            string cap_tren = "";
            string an_hien = "";
            try
            {
                // cap selects the menu depth: 1 is a top-level item named by modul, 2 is a child
                // of the top item cap_tren, and 3 is a grandchild where cap_tren holds "top,child"
                // separated by one comma.
                for (int i = 0; i < dt_dvi.Rows.Count; i++)
                {
                    cap = chuyen.OBJ_I(dt_dvi.Rows[i]["cap"]);
                    modul = chuyen.OBJ_S(dt_dvi.Rows[i]["modul"]);
                    cap_tren = chuyen.OBJ_S(dt_dvi.Rows[i]["cap_tren"]);
                    an_hien = chuyen.OBJ_S(dt_dvi.Rows[i]["an_hien"]);
                    bool visi = false;
                    // Only the exact lowercase text "true" shows an item; anything else, including
                    // "True" or an empty value, hides it.
                    if (an_hien == "true") visi = true;
                    if (cap == 1)
                    {
                        // A name with no match gives null and throws, and the shared catch then
                        // skips every later row and the label change below.
                        ToolStripMenuItem item1 = (ToolStripMenuItem)menuStrip1.Items[modul];
                        item1.Visible = visi;
                    }
                    if (cap == 2)
                    {
                        ToolStripMenuItem item1 = (ToolStripMenuItem)menuStrip1.Items[cap_tren];
                        item1.DropDownItems[modul].Visible = visi;
                    }
                    if (cap == 3)
                    {
                        // The first two comma parts are used, so for cap 3 cap_tren must hold at
                        // least one comma or indexing arr[1] throws.
                        string[] arr = cap_tren.Split(',');
                        ToolStripMenuItem item1 = (ToolStripMenuItem)menuStrip1.Items[arr[0]];
                        ToolStripDropDownItem item2 = (ToolStripDropDownItem)item1.DropDownItems[arr[1]];
                        item2.DropDown.Items[modul].Visible = visi;

                    }
                }
                // This label change sits inside the same try, so it only happens when every module
                // row applied without error.
                if (nsd.ma_dvi == "230" || nsd.ma_dvi == "235")
                {
                    HANG_KHONG.Text = "Vận tải";
                }
            }
            catch (Exception) { }

        }
        /// <summary>
        /// Fetches the bank's rate XML, reshapes it to five text columns and stores it under
        /// today's date through CPN_BP_UPDATE_TyGia.
        /// </summary>
        private void LoadXml()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                string url = "https://portal.vietcombank.com.vn/Usercontrols/TVPortal.TyGia/pXML.aspx?b=1";
                tracking trc = new tracking();
                // The declaration and the marker text are stripped before parsing because
                // XmlDocument.LoadXml rejects content ahead of the declaration.
                string page = trc.GetResponse(url).Replace("???", "").Replace("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n", "");
                // Newlines and the reference comment are removed so the remaining text starts at
                // the root element.
                page = page.Replace("\n", "").Replace("<!--For reference only. Only one request every 5 minutes!-->", "");
                xmlDoc.LoadXml(page);
                XmlNodeList nodeList = xmlDoc.GetElementsByTagName("Exrate");
                // This list is built only from attributes that parse as float in the current
                // culture; rows that fail are dropped, and the list is not what gets saved.
                List<Exrate> rates = null;
                if (nodeList != null && nodeList.Count > 0)
                {
                    rates = new List<Exrate>();
                    foreach (XmlNode node in nodeList)
                    {
                        try
                        {
                            Exrate rate = new Exrate();
                            rate.CurrencyCode = node.Attributes["CurrencyCode"].InnerText;
                            rate.CurrencyName = node.Attributes["CurrencyName"].InnerText;
                            rate.Buy = float.Parse(node.Attributes["Buy"].InnerText);
                            rate.Transfer = float.Parse(node.Attributes["Transfer"].InnerText);
                            rate.Sell = float.Parse(node.Attributes["Sell"].InnerText);

                            rates.Add(rate);
                        }
                        catch { }
                    }
                }
                System.Data.DataSet vDataSet = new System.Data.DataSet();
                // ReadXml turns nested elements into separate tables; index 1 is taken as the
                // Exrate rows, so a reply with fewer tables throws into the inner catch.
                vDataSet.ReadXml(new System.Xml.XmlNodeReader(xmlDoc));
                try
                {
                    DataTable dt = vDataSet.Tables[1].Copy();
                    DataTable dt1 = new DataTable();
                    // Every value is copied as text, keeping the bank's own number format when it
                    // goes into the XML sent to the database.
                    bang.P_THEM_COL(ref dt1, new string[] { "CurrencyCode", "CurrencyName", "Buy", "Transfer", "Sell" });
                    for (int id = 0; id < dt.Rows.Count; id++)
                    {

                        dt1.Rows.Add();
                        dt1.Rows[id]["CurrencyCode"] = dt.Rows[id]["CurrencyCode"].ToString();
                        dt1.Rows[id]["CurrencyName"] = dt.Rows[id]["CurrencyName"].ToString();
                        dt1.Rows[id]["Buy"] = dt.Rows[id]["Buy"].ToString();
                        dt1.Rows[id]["Transfer"] = dt.Rows[id]["Transfer"].ToString();
                        dt1.Rows[id]["Sell"] = dt.Rows[id]["Sell"].ToString();
                    }
                    dt1.TableName = "ty_gia";
                    // The date is taken again here, so a fetch that crosses midnight stores under
                    // the later day than the one checked at load.
                    string Ngay = DateTime.Now.ToString("yyyyMMdd");
                    string xm = bang.bang_xml(dt1);
                    object[] arr = new object[] { xm, Ngay };
                    dbsql.P_GOIHAM(arr, "CPN_BP_UPDATE_TyGia");
                }
                catch (Exception ex)
                {
                    form.P_LOI(this, ex.ToString());
                }

            }
            catch (Exception ex)
            {
                form.P_LOI(this, ex.ToString());
            }
        }
        private void LayTyGia()
        {
            string url = "https://portal.vietcombank.com.vn/Usercontrols/TVPortal.TyGia/pXML.aspx?b=1";
            string page = GetResponse(url);
        }
        /// <summary>
        /// Reads the whole body in 8192-byte chunks and decodes each chunk as ASCII; a failed
        /// request returns whatever was read, possibly an empty string.
        /// </summary>
        private string GetResponse(string url)
        {
            StringBuilder result = new StringBuilder();
            Stream rsps = null;
            HttpWebRequest req = null;
            HttpWebResponse result1 = null;
            byte[] buffer = new byte[8192];
            req = (HttpWebRequest)WebRequest.Create(url);
            try
            {
                result1 = (HttpWebResponse)req.GetResponse();
                rsps = result1.GetResponseStream();
                string tempString = null;
                int count = 0;
                do
                {
                    count = rsps.Read(buffer, 0, buffer.Length);
                    if (count > 0)
                    {
                        tempString = System.Text.Encoding.ASCII.GetString(buffer, 0, count);
                        result.Append(tempString);
                    }
                }
                while (count > 0);
            }
            catch (Exception ex)
            {
                string loi = ex.Message;
            }
            finally
            {
                // Closing the response also releases its stream, so the stream needs no separate
                // close.
                if (result1 != null) result1.Close();
            }
            return result.ToString();
        }

        private void bC28ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Report viewers are always new instances with no MDI parent, so each click opens
            // another window; the visibleN flags hide the input fields this report does not use.
            xem_bao_cao frm = new xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 28";
            frm.lable2 = "Ngày BC";
            frm.visible2 = false;
            frm.visible3 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC28";
            frm.Show();
        }

        private void bC29ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 29";
            frm.lable4 = "Tháng BC";
            frm.visible2 = false;
            frm.visible1 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC29";
            frm.Show();
        }

        private void bC29GửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 29 gửi";
            frm.lable4 = "Tháng BC";
            frm.visible2 = false;
            frm.visible1 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC29gui";
            frm.Show();
        }

        private void bC30ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 30 ";
            frm.lable4 = "Tháng BC";
            frm.visible2 = false;
            frm.visible1 = false;
            frm.visible4 = false;
            frm.ten_bao_cao = "BC30";
            frm.Show();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            xem_bao_cao frm = new xem_bao_cao();
            frm.lable1 = "Xem báo cáo BC 37 ";
            frm.lable2 = "Ngày CT";
            frm.lable4 = "BC nhận";
            frm.lable5 = "CT số";
            frm.visible2 = false;
            frm.ten_bao_cao = "BC37";
            frm.Show();
        }

        private void mãCướcTrọnGóiToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BP_MA_CUOC_TN frm = (BP_MA_CUOC_TN)form2.Ff_MO("BP_MA_CUOC_TN");
            if (frm == null) frm = new BP_MA_CUOC_TN();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }


        private void DB_Click(object sender, EventArgs e)
        {

        }
    }
}
