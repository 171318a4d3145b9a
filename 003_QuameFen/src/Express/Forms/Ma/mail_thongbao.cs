/*
 * Sends one HTML notice email to each recipient address of a chosen group, using the sender
 * address and password typed into the form. On load the group box is set to its first item, and
 * each change of group runs GET_NHOM, which shows either a multi-select customer list or a single
 * delivery-staff list and fills it from session tables. The send button checks the inputs, turns
 * the typed body into an HTML table, fetches the recipient table for the group and loai, and sends
 * to each row. The caller sets loai, because every recipient query uses it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Express.Forms.Ma
{
    public partial class mail_thongbao : Form
    {
        /// <summary>
        /// Backing field for loai; it is the first item of every parameter list given to Fdt_LKE in
        /// btn_luu_Click.
        /// </summary>
        string b_loai;
        public string loai
        {
            get { return b_loai; }
            set { b_loai = value; }
        }

        public mail_thongbao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick one attachment path; a cancelled dialog leaves the previous path in
        /// txtfile.
        /// </summary>
        private void btntaofile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Chọn file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtfile.Text = openFileDialog.FileName;
            }
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtb;
                string file = txtfile.Text;
                string ht = "";
                string gui = txtemail_gui.Text;
                string mk = txtmatkhau.Text;
                string cd = txtchude.Text;
                string nd = txtnoidung.Text;
                string nd_thuc = "";
                // Each CRLF in the body closes the current cell and row and opens a new one, so
                // "A\r\nB" becomes two rows, A and B, each a single cell spanning 100 columns; a
                // bare LF is not split.
                nd_thuc = "<table width='100%' border='0'>";
                nd_thuc += "<tr><td colspan='100'>";
                nd_thuc += nd.Replace("\r\n", "</td></tr><tr><td colspan='100'>");
                nd_thuc += "</td></tr></table>";
                // The checks run in this order and stop at the first empty field, putting focus on
                // it.
                if (gui == "")
                {
                    MessageBox.Show("loi:Nhập email gửi:loi");
                    txtemail_gui.Focus();
                    return;
                }
                if (mk == "")
                {
                    MessageBox.Show("loi:Nhập mật khẩu:loi");
                    txtmatkhau.Focus();
                    return;
                }
                if (cd == "")
                {
                    MessageBox.Show("loi:Nhập tiêu đề:loi");
                    txtchude.Focus();
                    return;
                }
                if (nd == "")
                {
                    MessageBox.Show("loi:Nhập nội dung gửi:loi");
                    txtnoidung.Focus();
                    return;
                }
                // Group "1" joins the ma values of the checked customers, each followed by a
                // slash, so codes A1 and B2 give "A1/B2/"; with none checked the string is empty.
                if (dr_nhom.Value.ToString() == "1")
                {
                    string lke_kh = "";
                    foreach (UltraGridRow row in ddlkhachhang.CheckedRows)
                    {
                        lke_kh = lke_kh + row.Cells["ma"].Value.ToString() + "/";
                    }
                    
                    object[] list = { b_loai,lke_kh };
                    dtb = Cthuvien.dbsql.Fdt_LKE(list, "CPN_MA_KH_EMAIL_XEM_KH");
                }
                else if (dr_nhom.Value.ToString() == "2")
                {
                    // Group "2" passes the one value selected in giaonhan.
                    string nv_gn = giaonhan.Value.ToString();
                    object[] list = { b_loai, nv_gn };
                    dtb = Cthuvien.dbsql.Fdt_LKE(list, "CPN_MA_KH_EMAIL_XEM_GN");
                }
                else
                {
                    // Any other group value, including the default "0", passes only b_loai.
                    dtb = Cthuvien.dbsql.Fdt_LKE(b_loai, "CPN_MA_KH_EMAIL_XEM");
                }
                // Each result row must have an "email" column; rows whose email is empty are
                // skipped at send time.
                if (dtb.Rows.Count > 0)
                {
                    // The host is chosen from the sender text: an address containing "@gmail.com"
                    // goes through smtp.gmail.com, any other through smtp.zoho.com, both on port
                    // 587 with SSL and the typed address and password as the login.
                    if (gui.Contains("@gmail.com"))
                    {
                        for (int i = 0; i < dtb.Rows.Count; i++)
                        {
                            // A new message and client are built per recipient, so each address
                            // gets its own copy and does not see the others.
                            ht = dtb.Rows[i]["email"].ToString();
                            //khởi tạo MailMessage
                            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                            //thiết lập địa chỉ gửi
                            message.From = new System.Net.Mail.MailAddress(gui);
                            //thiết lập địa chỉ nhận
                            message.To.Add(new System.Net.Mail.MailAddress(ht));
                            //thiết lập tiêu đề thư
                            message.Subject = cd;
                            //thiết lập nội dung thư
                            message.Body = nd_thuc;
                            //thiết lập dạng html cho nội dung thư
                            message.IsBodyHtml = true;
                            //khởi tạo SmtpClient
                            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient("smtp.gmail.com", 587);
                            smtp.EnableSsl = true;
                            //khởi tạo NetworkCredential cùng với Username và password để login vào Gmail
                            System.Net.NetworkCredential NetworkCred = new System.Net.NetworkCredential(gui, mk);
                            // This comes before Credentials because setting UseDefaultCredentials
                            // replaces the Credentials value; the reverse order would leave no
                            // login.
                            smtp.UseDefaultCredentials = false;
                            smtp.Credentials = NetworkCred;
                            //file đính kèm
                            if (file != null && file != "")
                            {
                                // The same file is attached anew to each message; a path that
                                // cannot be opened makes the Attachment constructor throw.
                                message.Attachments.Add(new System.Net.Mail.Attachment(file));
                            }
                            if (ht != "")
                            {
                                try
                                {
                                    smtp.Send(message);
                                }
                                catch (Exception ex)
                                {
                                    // A failed send to one address shows the exception, and the
                                    // loop goes on with the next address.
                                    MessageBox.Show(ex.ToString());
                                }
                            }


                        }
                    }
                    else
                    {
                        for (int i = 0; i < dtb.Rows.Count; i++)
                        {
                            ht = dtb.Rows[i]["email"].ToString();
                            // The four-string constructor sets From, To, Subject and Body in one
                            // step.
                            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(
                                gui,
                                ht,
                                cd,
                                nd_thuc);
                            System.Net.Mail.SmtpClient mailClient = new System.Net.Mail.SmtpClient();
                            mailClient.Host = "smtp.zoho.com";
                            mailClient.Port = 587;
                            mailClient.Credentials = new System.Net.NetworkCredential(gui, mk);
                            mailClient.EnableSsl = true;
                            message.IsBodyHtml = true;
                            //file đính kèm
                            if (file != null && file != "")
                            {
                                message.Attachments.Add(new System.Net.Mail.Attachment(file));
                            }
                            // In this branch a failed send shows nothing and the loop goes on with
                            // the next address.
                            try
                            {
                                if (ht != "")
                                {
                                    mailClient.Send(message);
                                }
                            }
                            catch (Exception err) { }

                        }
                    }

                    // Subject, attachment and body are cleared, while sender, password and group
                    // stay for the next send; the success message appears whenever at least one
                    // recipient row existed, whatever the result of each send.
                    txtchude.Text = "";
                    txtfile.Text = "";
                    txtnoidung.Text = "";

                    MessageBox.Show("Gửi mail thành công!");
                }
                else
                {
                    // Shown when the recipient query returns no rows.
                    MessageBox.Show("Không có email nào!");
                }
            }
            catch (Exception err) { }
        }

        private void mail_thongbao_Load(object sender, EventArgs e)
        {
            // Selects the first item, value "0", for which GET_NHOM changes nothing, so both pick
            // lists stay hidden as the designer set them.
            dr_nhom.SelectedIndex = 0;            
        }

        private void dr_nhom_ValueChanged(object sender, EventArgs e)
        {
            GET_NHOM();
        }
        /// <summary>
        /// Shows the pick list that matches dr_nhom; a value other than "1" or "2" leaves the
        /// controls as they are, so a list shown earlier stays visible.
        /// </summary>
        private void GET_NHOM()
        {
            if (dr_nhom.Value.ToString() == "1")
            {
                // Copies the session customer table so the trimming below does not change the
                // shared table.
                DataTable dtb = Cthuvien.se.b_dt_ma_kh.Copy();
                Cthuvien.bang.P_BO_HANG (ref dtb,"loai","2");
                Cthuvien.bang.P_BO_COT(ref dtb, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau", "di_dong", "email", "dien_thoai" });
                Cthuvien.bang.P_DOI_VTRI(ref dtb, "ma", "ten_tat");
                lblkhachhang.Text  = "Khách hàng";
                ddlkhachhang.Visible = true;
                lblkhachhang.Visible = true;
                giaonhan.Visible = false;
                if (dtb.Rows.Count > 0)
                {
                    this.ddlkhachhang.DataSource = dtb;
                    this.ddlkhachhang.DisplayMember = "ten";
                    this.ddlkhachhang.ValueMember = "ma";
                    // A bool column keyed "Selected" is added to the first band and bound as
                    // CheckStateMember, which is what fills the CheckedRows read in btn_luu_Click;
                    // with CheckedItems as the value source, the editor text lists the checked
                    // items joined by " / ".
                    UltraGridColumn columnCheck = ddlkhachhang.DisplayLayout.Bands[0].Columns.Add();
                    try
                    {
                        columnCheck.Key = "Selected";
                    }
                    catch
                    {
                        // ignored
                    }
                    columnCheck.Header.Caption = string.Empty;
                    columnCheck.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
                    columnCheck.DataType = typeof(bool);
                    columnCheck.Header.VisiblePosition = 0;
                    ddlkhachhang.CheckedListSettings.CheckStateMember = "Selected";
                    ddlkhachhang.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
                    ddlkhachhang.CheckedListSettings.ListSeparator = " / ";
                    ddlkhachhang.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item; // Cho phép chọn nhiều giá trị

                    // DisplayMember and ValueMember are both set to "ma" after the checked-list
                    // setup, so the box shows codes rather than names.
                    ddlkhachhang.DisplayMember = "ma";
                    ddlkhachhang.ValueMember = "ma";
                }
            }
            else if (dr_nhom.Value.ToString() == "2")
            {
                // The delivery-staff list is bound from a copy of the session table
                // Cthuvien.se.b_dt_cbo; its selected value becomes the second query parameter in
                // btn_luu_Click.
                DataTable dtb = Cthuvien.se.b_dt_cbo.Copy();
                Cthuvien.bang.P_DOI_VTRI(ref dtb, "ma", "ten");
                giaonhan.DataSource = dtb;
                lblkhachhang.Text = "Giao nhận";
                lblkhachhang.Visible = true;
                giaonhan.Visible = true;
                ddlkhachhang.Visible = false;
            }
           
           
        }
    }
}
