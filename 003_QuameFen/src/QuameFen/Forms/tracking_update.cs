/*
 * Refreshes shipment tracking records by downloading two carrier tracking pages per bill and
 * writing the extracted fields back to the database. Clicking the update button runs CAP_NHAT_EMS
 * and then CAP_NHAT_NORRODOR. Each pass reads its bill list with dbsql.Fdt_LKE, requests one page
 * per bill, and cuts the HTML apart with chained Regex.Split calls at fixed markers. It then
 * passes the pieces to dbsql.P_GOIHAM under "TRACKING_NH". Requests use the blocking GetResponse
 * on the UI thread, so the form stays unresponsive until every bill is fetched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Windows.Forms.DataVisualization.Charting;
using Cthuvien;

namespace QuameFen.Forms
{
    public class tracking_update : Cthuvien.fnhap
    {
        private Infragistics.Win.Misc.UltraLabel lbl1;
        /// <summary>
        /// Grid bound by the designer to ultraDataSource1, with band columns keyed by the same
        /// names as that source; its stt and so_bill columns are hidden.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_dinhvi;
        /// <summary>
        /// Starts with the twelve columns declared in InitializeComponent and a single empty row,
        /// so the grid shows one blank row before any data is loaded.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Button btn_update;
        /// <summary>
        /// Owns ultraDataSource1, which is constructed with this container, so Dispose releases
        /// both together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public tracking_update()
        {
            InitializeComponent(); 
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string ab = "";
                DataTable dt = dbsql.Fdt_LKE(ab, "CPN_DINH_VI_BP");
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_dinhvi.DataSource = ultraDataSource1;
            }
        }

        private void dinhvi_Load(object sender, EventArgs e)
        {
            // Runs on Load, which is wired in InitializeComponent, and hands this form and the
            // pair 1366, 768 to form.P_KTHUOC.
            form.P_KTHUOC(this, 1366, 768);
        }

        private void dinhvi_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape reaches this handler even when a child control has focus, because KeyPreview
            // is set to true in InitializeComponent.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void so_hieu_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// EMS runs first. An exception while fetching or parsing a page is not caught inside
        /// either method, so it leaves this handler and any later rows or the NORRODOR pass are not
        /// reached.
        /// </summary>
        private void btn_update_Click(object sender, EventArgs e)
        {
            CAP_NHAT_EMS();
            CAP_NHAT_NORRODOR();
        }
        private void CAP_NHAT_EMS()
        {
            // Each returned row must carry bill_dtac and so_id columns; an empty table makes the
            // loop do nothing.
            DataTable dt1 = dbsql.Fdt_LKE("EMS", "TRACKING_TD_LKE");
            string bill_dtac = "";
            string so_id = "";
            string ngayden = "";
            string nguoigui = "";
            string mabcgui = "";
            string banhtrinh = "";
            string ngaytrinh = "";
            string phuongtien = "";
            string bienso = "";

            for (int j = 0; j < dt1.Rows.Count; j++)
            {
                bill_dtac = dt1.Rows[j]["bill_dtac"].ToString();
                so_id = dt1.Rows[j]["so_id"].ToString();
                // Bills equal to the string "0" are skipped without a request; a DBNull bill
                // becomes an empty string through ToString and is still requested.
                if (bill_dtac != "0")
                {
                    // Eight-digit year-month-day stamp taken per row and passed as the last
                    // TRACKING_NH argument.
                    string t1 = DateTime.Now.ToString("yyyyMMdd");
                    WebRequest request = WebRequest.Create("http://www.vnpost.vn/TrackandTrace/tabid/130/n/" + bill_dtac + "/t/0/s/1/Default.aspx");
                    using (WebResponse response = request.GetResponse())
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                        {
                            string fc = sr.ReadToEnd();
                            // The markers are regex patterns without metacharacters, so they match
                            // literally; if a marker is absent, Split returns one element and
                            // flm[1] throws IndexOutOfRangeException.
                            string[] flm = System.Text.RegularExpressions.Regex.Split(fc, "LabelAcceptancePOS\">");
                            // The text after the marker is read by position: if flm[1] starts
                            // "ABCDEFxyz</span>", ngayden is "ABCDEF" and nguoigui is "xyz". A
                            // segment shorter than six characters makes Substring throw.
                            ngayden = flm[1].Substring(0, 6);
                            string[] flm1 = System.Text.RegularExpressions.Regex.Split(flm[1], "</span>");
                            nguoigui = flm1[0].Substring(6);
                            // Later markers are searched only inside flm[1], so on the page the
                            // sender marker must come after the acceptance marker.
                            string[] flm2 = System.Text.RegularExpressions.Regex.Split(flm[1], "SearchBP_LabelSenderPOS\">");
                            mabcgui = flm2[1].Substring(0, 6);
                            string[] flm3 = System.Text.RegularExpressions.Regex.Split(flm2[1], "</span>");
                            banhtrinh = flm3[0].Substring(6);
                            // flm4[1] and flm4[2] are the texts after the first and second
                            // centered cells; the leading 10 characters of the first and 5 of the
                            // second are kept.
                            string[] flm4 = System.Text.RegularExpressions.Regex.Split(flm2[1], "<td align=\"center\">");
                            ngaytrinh = flm4[1].Substring(0, 10);
                            phuongtien = flm4[2].Substring(0, 5);
                            // bienso is everything between the entity-encoded status text and the
                            // next closing td, so the page must contain that text encoded exactly
                            // this way.
                            string[] flm5 = System.Text.RegularExpressions.Regex.Split(flm2[1], "Ph&#225;t th&#224;nh c&#244;ng");
                            string[] flm6 = System.Text.RegularExpressions.Regex.Split(flm5[1], "</td>");
                            bienso = flm6[0].ToString();
                            // Only the database call is guarded: a failure there shows its
                            // message, and the loop moves on to the next bill.
                            try
                            {
                                Object[] param = { so_id, "EMS", 1, ngayden, nguoigui, mabcgui, banhtrinh, ngaytrinh, phuongtien, bienso, t1 };
                                dbsql.P_GOIHAM(param, "TRACKING_NH");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }

                }
            }
        }
        private void CAP_NHAT_NORRODOR()
        {
            DataTable dt1 = dbsql.Fdt_LKE("NORRODOR", "TRACKING_TD_LKE");
            string bill_dtac = "";
            string so_id = "";
            string ngayden = "";
            string nguoigui = "";
            string mabcgui = "";
            string banhtrinh = "";
            string ngaytrinh = "";
            string phuongtien = "";
            string bienso = "";
            string nguoinhan = "";
            for (int j = 0; j < dt1.Rows.Count; j++)
            {
                bill_dtac = dt1.Rows[j]["bill_dtac"].ToString();
                so_id = dt1.Rows[j]["so_id"].ToString();
                if (bill_dtac != "0")
                {
                    string t1 = DateTime.Now.ToString("yyyyMMdd");
                    // The bill is appended as the id query value without encoding.
                    WebRequest request = WebRequest.Create("http://www.norrodorpost.com.vn/Default.aspx?tabid=208&id=" + bill_dtac);
                    using (WebResponse response = request.GetResponse())
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                        {
                            string fc = sr.ReadToEnd();
                            // Each field id must occur at least twice. Its value is read from the
                            // text after the first occurrence, and the next id is searched in the
                            // text after the second. So flm[1] yields the txtBCNhan value, while
                            // flm[2] is split for txtBuuCucPhat.
                            string[] flm = System.Text.RegularExpressions.Regex.Split(fc, "txtBCNhan");
                            string[] flm1 = System.Text.RegularExpressions.Regex.Split(flm[1], "value=\"");
                            // Splitting after value=" on the next double quote leaves the
                            // attribute value in element 0.
                            string[] flm2 = System.Text.RegularExpressions.Regex.Split(flm1[1], "\"");
                            ngayden = flm2[0];
                            nguoigui = flm2[0];
                            string[] flm3 = System.Text.RegularExpressions.Regex.Split(flm[2], "txtBuuCucPhat");
                            string[] flm4 = System.Text.RegularExpressions.Regex.Split(flm3[1], "value=\"");
                            string[] flm5 = System.Text.RegularExpressions.Regex.Split(flm4[1], "\"");
                            mabcgui = flm5[0];
                            banhtrinh = flm5[0];
                            string[] flm6 = System.Text.RegularExpressions.Regex.Split(flm3[2], "txtNgayNhan");
                            string[] flm7 = System.Text.RegularExpressions.Regex.Split(flm6[1], "value=\"");
                            string[] flm8 = System.Text.RegularExpressions.Regex.Split(flm7[1], "\"");
                            ngaytrinh = flm8[0];
                            string[] flm9 = System.Text.RegularExpressions.Regex.Split(flm6[2], "txtNgayPhat");
                            string[] flm10 = System.Text.RegularExpressions.Regex.Split(flm9[1], "value=\"");
                            string[] flm11 = System.Text.RegularExpressions.Regex.Split(flm10[1], "\"");
                            // The txtNgayPhat value is cut by position: for "0123456789", bienso
                            // gets "01234" and phuongtien gets "6789"; values shorter than six
                            // characters throw.
                            phuongtien = flm11[0].Substring(6);
                            bienso = flm11[0].Substring(0, 5);
                            string[] flm12 = System.Text.RegularExpressions.Regex.Split(flm9[2], "NguoiNhanBP");
                            string[] flm13 = System.Text.RegularExpressions.Regex.Split(flm12[1], "value=\"");
                            string[] flm14 = System.Text.RegularExpressions.Regex.Split(flm13[1], "\"");
                            nguoinhan = flm14[0].ToString();
                            try
                            {
                                // This pass sends empty strings in the fourth and sixth slots and
                                // puts the receiver name just before the stamp.
                                Object[] param = { so_id, "NORRODOR", 1, "", nguoigui, "", banhtrinh, phuongtien, bienso, nguoinhan, t1 };
                                dbsql.P_GOIHAM(param, "TRACKING_NH");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }

                }
            }
        }
        protected DataTable update_ems(WebRequest request)
        {
            DataTable dt_ems = new DataTable("ems");
            DateTime t2 = DateTime.Now;
            using (WebResponse response = request.GetResponse())
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                {
                    string fc = sr.ReadToEnd();
                    string[] flm = System.Text.RegularExpressions.Regex.Split(fc, "<TABLE id=FPTSQuote");
                    string[] fc1 = System.Text.RegularExpressions.Regex.Split(flm[1], "</tr>");
                }
            };
            return dt_ems;
        }

        /// <summary>
        /// Disposes the designer container, and with it ultraDataSource1, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid column keys must stay identical to the data source column keys for binding to
        /// match. Only the Load, KeyDown and button Click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_bill");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_bill");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.gr_dinhvi = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btn_update = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dinhvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            appearance1.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance1;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(423, 12);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(224, 23);
            this.lbl1.TabIndex = 54;
            this.lbl1.Text = "Định vị bưu phẩm";
            // 
            // gr_dinhvi
            // 
            this.gr_dinhvi.DataSource = this.ultraDataSource1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_dinhvi.DisplayLayout.Appearance = appearance2;
            ultraGridColumn1.Header.VisiblePosition = 3;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 9;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.Caption = "Mã đơn vị";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Width = 67;
            ultraGridColumn4.Header.Caption = "Ngày gửi";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Width = 80;
            ultraGridColumn5.Header.Caption = "Mã Kh";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 74;
            ultraGridColumn6.Header.Caption = "Tên Khách hàng";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 160;
            ultraGridColumn7.Header.Caption = "Trạng thái";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 90;
            ultraGridColumn8.Header.Caption = "Ngày nhận";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.Width = 80;
            ultraGridColumn9.Header.Caption = "Người nhận";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Width = 109;
            ultraGridColumn10.Header.Caption = "Ghi chú";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.Width = 145;
            ultraGridColumn11.Header.Caption = "Địa chỉ ";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Width = 165;
            ultraGridColumn12.Header.Caption = "K.lượng";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Width = 60;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            ultraGridBand1.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            this.gr_dinhvi.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_dinhvi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_dinhvi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dinhvi.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dinhvi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.gr_dinhvi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dinhvi.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.gr_dinhvi.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_dinhvi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_dinhvi.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_dinhvi.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.gr_dinhvi.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.gr_dinhvi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_dinhvi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_dinhvi.DisplayLayout.Override.CellAppearance = appearance9;
            this.gr_dinhvi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_dinhvi.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.gr_dinhvi.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.gr_dinhvi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_dinhvi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.gr_dinhvi.DisplayLayout.Override.RowAppearance = appearance12;
            this.gr_dinhvi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_dinhvi.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_dinhvi.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_dinhvi.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_dinhvi.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.gr_dinhvi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_dinhvi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_dinhvi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_dinhvi.Location = new System.Drawing.Point(1, 44);
            this.gr_dinhvi.Name = "gr_dinhvi";
            this.gr_dinhvi.Size = new System.Drawing.Size(1153, 276);
            this.gr_dinhvi.TabIndex = 91;
            this.gr_dinhvi.Text = "ultraGrid2";
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // btn_update
            // 
            this.btn_update.Location = new System.Drawing.Point(490, 344);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new System.Drawing.Size(75, 23);
            this.btn_update.TabIndex = 92;
            this.btn_update.Text = "Cập nhật";
            this.btn_update.UseVisualStyleBackColor = true;
            this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // tracking_update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 417);
            this.Controls.Add(this.btn_update);
            this.Controls.Add(this.gr_dinhvi);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "tracking_update";
            this.Text = "dinhvi";
            this.Load += new System.EventHandler(this.dinhvi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dinhvi_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gr_dinhvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
