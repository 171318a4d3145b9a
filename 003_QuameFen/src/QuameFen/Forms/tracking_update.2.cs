/*
 * Refreshes parcel tracking records by fetching each carrier's tracking web page and saving fields
 * cut out of its HTML. The update button runs the EMS pass and then the Norrodor pass. Each pass
 * loads its bills through dbsql.Fdt_LKE with TRACKING_TD_LKE, requests one page per bill, slices
 * values out by splitting on fixed markup strings, and writes them to TRACKING_NH with
 * dbsql.P_GOIHAM. The grid is filled separately, from CPN_DINH_VI_BP, by so_hieu_KeyDown. Escape
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using System.Net.Http;

namespace QuameFen.Forms
{
    public class tracking_update : fnhap
    {
        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_dinhvi;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Button btn_update;
        private System.ComponentModel.IContainer components = null;

        public tracking_update()
        {
            InitializeComponent();
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// On Enter, reloads the rows of CPN_DINH_VI_BP through dbsql.Fdt_LKE, copies them into
        /// ultraDataSource1 with bang.bang_ultra and rebinds gr_dinhvi to that source. Other keys
        /// do nothing.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string where = "";
               
                DataTable dt = dbsql.Fdt_LKE(where, "CPN_DINH_VI_BP");
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_dinhvi.DataSource = ultraDataSource1;
               
            }
        }

        private void dinhvi_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366, 768);
        }

        /// <summary>
        /// Reacts to Escape even while the grid or the button has focus, because
        /// InitializeComponent turns on KeyPreview so the form sees key presses first.
        /// </summary>
        private void dinhvi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void so_hieu_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btn_update_Click(object sender, EventArgs e)
        {
               // EMS runs first and Norrodor second, each over its own TRACKING_TD_LKE list. An
               // exception thrown out of the EMS pass means Norrodor is never updated.
               CAP_NHAT_EMS();
               CAP_NHAT_NORRODOR();
            
        }

        private void CAP_NHAT_EMS() {

            
            DataTable tb= dbsql.Fdt_LKE("EMS", "TRACKING_TD_LKE");
            string bill;
            string soid;
                         
            string _tinh_trang ="";
            string _ghi_chu = "";
            string _dia_chi_nhan = "";
            string _dia_chi_gui ="";
            string _ngay_nhan = "";
            string _gio_nhan = "";
            string _bp_nhan = "";
            
            
            // Every variable above is reassigned for each parsed row before use, so a row never
            // carries values over from the previous one. Rows whose bill_dtac is the text 0 are
            // skipped without a request.
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                bill = tb.Rows[i]["bill_dtac"].ToString();
                soid = tb.Rows[i]["so_id"].ToString();
                if (bill != "0")
                {
                    // Stamp saved with each row as an eight-character yyyyMMdd string. It is taken
                    // per row, so a run that crosses midnight writes two different stamps.
                    string _time = DateTime.Now.ToString("yyyyMMdd");
                    WebRequest request = WebRequest.Create("http://www.vnpost.vn/TrackandTrace/tabid/130/n/"+ bill + "/t/0/s/1/Default.aspx");
                    using (WebResponse res = request.GetResponse())
                    {
                        using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                        {
                            string m_htmlpage = sr.ReadToEnd();
                            // Each Regex.Split cuts at a fixed marker, and index 1 is the text
                            // after its first occurrence. If a marker is missing, index 1 does not
                            // exist, and the IndexOutOfRangeException leaves the method from
                            // outside the try below.
                            string[] str1 = Regex.Split(m_htmlpage, "LabelAcceptancePOS\">");
                            // The first six characters after the acceptance marker go to
                            // _tinh_trang, and the rest up to </span> go to _dia_chi_nhan. For
                            // span text ABCDEFxyz they become ABCDEF and xyz.
                            _tinh_trang = str1[1].Substring(0, 6);
                            string[]str2= Regex.Split(str1[1], "</span>");
                            _dia_chi_nhan = str2[0].Substring(6);
                            // The sender block is searched only in the text after the acceptance
                            // marker, and it is cut the same six-and-rest way into _ghi_chu and
                            // _dia_chi_gui.
                            string[] str3 = Regex.Split(str1[1], "SearchBP_LabelSenderPOS\">");
                            _ghi_chu = str3[1].Substring(0, 6);
                            string[] str4 = Regex.Split(str3[1], "</span>");
                            _dia_chi_gui = str4[0].Substring(6);
                            // The first two centred cells after the sender marker give a
                            // ten-character date and a five-character time. A shorter cell makes
                            // Substring throw.
                            string[] str5 = Regex.Split(str3[1], "<td align=\"center\">");
                            _ngay_nhan = str5[1].Substring(0, 10);
                            _gio_nhan = str5[2].Substring(0, 5);
                            // _bp_nhan is everything between the entity-encoded phrase and the
                            // next </td>, kept as raw markup text.
                            string[] str6 = Regex.Split(str3[1], "Ph&#225;t th&#224;nh c&#244;ng");
                            string[] str7 = Regex.Split(str6[1], "</td>");
                            _bp_nhan = str7[0].ToString();
                            // Cập nhật cơ sở dữ liệu    
                            try
                            {
                                object[] m_arrPara = { soid , "EMS",1 , _tinh_trang , _dia_chi_nhan , _ghi_chu ,_dia_chi_gui,_ngay_nhan,_gio_nhan,_bp_nhan,_time  }; 
                                // Only this call is guarded. A failure shows its message, and the
                                // loop moves on to the next bill.
                                dbsql.P_GOIHAM(m_arrPara, "TRACKING_NH");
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
           
            DataTable tb = dbsql.Fdt_LKE("NORRODOR", "TRACKING_TD_LKE");
            string bill;
            string soid;

            string _tinh_trang = "";
            string _ghi_chu = "";
            string _dia_chi_nhan = "";
            string _dia_chi_gui = "";
            string _ngay_nhan = "";
            string _gio_nhan = "";
            string _ngay_ghi_nhan = "";
            string _bp_nhan = "";


            for (int i = 0; i < tb.Rows.Count; i++)
            {
                bill = tb.Rows[i]["bill_dtac"].ToString();
                soid = tb.Rows[i]["so_id"].ToString();
                if (bill != "0")
                {
                    string _time = DateTime.Now.ToString("yyyyMMdd");
                    WebRequest request = WebRequest.Create("http://www.norrodorpost.com.vn/Default.aspx?tabid=208&id=" + bill);
                    using (WebResponse res = request.GetResponse())
                    {
                        using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                        {
                            string m_htmlpage = sr.ReadToEnd();
                            // Each field is read from the value attribute that follows its input
                            // name: split on the name, then on value=", then take the text up to
                            // the next quote. The next search runs on piece 2, the text after the
                            // name's second occurrence, so every name must appear at least twice
                            // and in this order.
                            string[] str = Regex.Split(m_htmlpage, "txtBCNhan");
                            string[] str1 = Regex.Split(str[1], "value=\"");
                            string[] str12 = Regex.Split(str1[1], "\"");
                            _tinh_trang = str12[0];
                            // The same value fills both _tinh_trang and _ghi_chu. At the next
                            // step, _dia_chi_nhan and _dia_chi_gui also share one value.
                            _ghi_chu = str12[0];

                            string[] str2 = Regex.Split(str[2], "txtBuuCucPhat");
                            string[] str21 = Regex.Split(str2[1], "value=\"");
                            string[] str22 = Regex.Split(str21[1], "\"");
                            _dia_chi_nhan = str22[0];
                            _dia_chi_gui = str22[0];

                            string[] str3= Regex.Split(str2[2], "txtNgayNhan");
                            string[] str31 = Regex.Split(str3[1], "value=\"");
                            string[] str32 = Regex.Split(str31[1], "\"");
                            _ngay_nhan = str32[0];
                            string[] str4 = Regex.Split(str3[2], "txtNgayPhat");
                            string[] str41 = Regex.Split(str4[1], "value=\"");
                            string[] str42 = Regex.Split(str41[1], "\"");
                            // The txtNgayPhat value is cut in two. For ABCDEFGHIJ, _ngay_ghi_nhan
                            // gets ABCDE and _gio_nhan gets GHIJ, and F is dropped. A value
                            // shorter than six characters throws.
                            _gio_nhan = str42[0].Substring(6);
                            _ngay_ghi_nhan = str42[0].Substring(0, 5);
                            string[] str5 = Regex.Split(str4[2], "NguoiNhanBP");
                            string[] str51 = Regex.Split(str5[1], "value=\"");
                            string[] str52 = Regex.Split(str51[1], "\"");
                            _bp_nhan = str52[0].ToString();

                            // Cập nhật cơ sở dữ liệu    
                            try
                            {
                                // The Norrodor row is stored in a different slot order from the EMS
                                // one. Slots four and six are blank, and _gio_nhan and
                                // _ngay_ghi_nhan sit where EMS stores date and time. TRACKING_NH
                                // receives that order as is.
                                object[] m_arrPara = { soid, "NORRODOR", 1, "", _ghi_chu, "", _dia_chi_gui, _gio_nhan, _ngay_ghi_nhan, _bp_nhan, _time };
                                dbsql.P_GOIHAM(m_arrPara, "TRACKING_NH");
                            }
                            catch (Exception ex)
                            {
                                // As in the EMS pass, a database error is reported per bill and
                                // the loop continues.
                                MessageBox.Show(ex.Message);
                            }
                        }

                    }
                }
            }

        }
        protected DataTable update_ems(WebRequest request)
        {
            DataTable ems = new DataTable("ems");

            DateTime d = DateTime.Now;
            using (WebResponse res = request.GetResponse())
            {
                using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                {
                    string m_htmlpage = sr.ReadToEnd();
                    string[] str1 = Regex.Split(m_htmlpage, "<TABLE id=FPTSQuote");
                    string[] str2 = Regex.Split(str1[1], "</tr>");
                  
                }
            }
            return ems;
        }
        #region Code được generate bởi trình thiết kế

        /// <summary>
        /// Releases the designer container, which owns ultraDataSource1, then lets fnhap finish
        /// disposing.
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
        /// Designer layout. gr_dinhvi is bound to ultraDataSource1 with twelve columns, hides stt
        /// and so_bill, and starts with one empty row. The button's Click handler and the form's
        /// Load and KeyDown handlers are wired here, and KeyPreview is turned on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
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
            appearance8.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance8;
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
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_dinhvi.DisplayLayout.Appearance = appearance9;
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
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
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
            this.gr_dinhvi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            this.gr_dinhvi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dinhvi.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dinhvi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.gr_dinhvi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dinhvi.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this.gr_dinhvi.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_dinhvi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_dinhvi.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_dinhvi.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.gr_dinhvi.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gr_dinhvi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_dinhvi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_dinhvi.DisplayLayout.Override.CellAppearance = appearance16;
            this.gr_dinhvi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gr_dinhvi.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance18.TextHAlignAsString = "Left";
            this.gr_dinhvi.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.gr_dinhvi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_dinhvi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.gr_dinhvi.DisplayLayout.Override.RowAppearance = appearance19;
            this.gr_dinhvi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_dinhvi.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_dinhvi.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_dinhvi.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_dinhvi.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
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

        #endregion
    }
}
