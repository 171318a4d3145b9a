/*
 * Builds a small parameter form for four air-freight reports and turns the chosen query result
 * into a report window. The caller must set ten_bao_cao before the form loads, because both the
 * load handler and the button handler switch on it to pick the title and the report routine. Each
 * routine reads the two masked date boxes, the code box and the service combo, queries through
 * dbsql, adds computed display columns and totals, and passes a DataSet of a detail table plus a
 * one-row summary table to BC_KT with an .rpt file name. Enter moves focus from field to field
 * until it reaches the button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using static Cthuvien.se;
namespace QuameFen.Forms.KT
{
    public partial class bao_cao_hang_khong : Form
    {
        /// <summary>
        /// Backing field for ten_bao_cao; it holds one of four exact, case-sensitive keys, and any
        /// other value leaves the title unchanged and makes the button do nothing.
        /// </summary>
        private string m_ten_bao_cao;
        public string ten_bao_cao
        {
            get { return m_ten_bao_cao; }
            set { m_ten_bao_cao = value; }
        }
        public bao_cao_hang_khong()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the service combo first, then sets the heading from the report key; only the
        /// customer-detail key relabels the code box to "Mã KH".
        /// </summary>
        private void bao_cao_hang_khong_Load(object sender, EventArgs e)
        {
            Get_Dichvu();
            switch (m_ten_bao_cao)
            {
                case "chitiet_hk":
                    lbltenbaocao.Text = "Báo cáo sản lượng chi tiết hàng không";
                    break;
                case "cong_no_th":
                    lbltenbaocao.Text = "Báo cáo công nợ tổng hợp hàng không";
                    break;
                case "tong_hop_kh":
                    lbltenbaocao.Text = "Báo cáo doanh thu tổng hợp khách hàng";
                    break;
                case "cong_no_ctiet_kh":
                    lbltenbaocao.Text = "Báo cáo công nợ chi tiết khách hàng";
                    lbl4.Text = "Mã KH";
                    break;
            }
        }
        /// <summary>
        /// Builds a three-row in-memory list with codes "0", "1" and "2"; the chosen code goes to
        /// every query as its fourth parameter and also picks the heading in Get_Data.
        /// </summary>
        private void Get_Dichvu()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));

            DataRow dr = dt.NewRow();
            dr[0] = "0"; dr[1] = "Xem tất";
            dt.Rows.Add(dr);

            DataRow dr1 = dt.NewRow();
            dr1[0] = "1"; dr1[1] = "Bay nhanh";
            dt.Rows.Add(dr1);

            DataRow dr11 = dt.NewRow();
            dr11[0] = "2"; dr11[1] = "Bay thường";
            dt.Rows.Add(dr11);

            dt.AcceptChanges();

            // DisplayMember shows the "ten" text while SelectedValue returns the "ma" code, so
            // SelectedValue.ToString() yields "0", "1" or "2".
            dr_trangthai.DataSource = dt;
            dr_trangthai.DisplayMember = "ten";
            dr_trangthai.ValueMember = "ma";
        }

        /// <summary>
        /// Sends the click to the routine for the current key; the key list here matches the one in
        /// the load handler.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            switch (m_ten_bao_cao)
            {
                case "chitiet_hk":
                    Get_Data();
                    break;
                case "cong_no_th":
                    cong_no();
                    break;
               case "tong_hop_kh":
                    tong_hop_kh();
                    break;
                case "cong_no_ctiet_kh":
                    cong_no_ctiet_kh();
                    break;
            }
        }
        /// <summary>
        /// Detail report: runs the detail query, numbers and formats each row, sums weights and
        /// amounts, and opens hang_khong_chitiet.rpt only when at least one row comes back.
        /// </summary>
        private void Get_Data()
        {
            DataSet ds = new DataSet(), ds1 = new DataSet();
            DataTable dtSua = new DataTable(), dt1 = new DataTable();
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            string makh = "";
            // A non-empty code gets "0000" appended before querying, so "HN" is sent as "HN0000";
            // an empty box sends an empty string.
            if (ma_kh.Text != "")
            {
                makh = ma_kh.Text + "0000";
            }
            string lenh = dr_trangthai.SelectedValue.ToString();
            se_nsd Nsd = new se_nsd();
            object[] obj = { ngayd, ngayc, makh,lenh,Nsd.ma_dvi };
            // Parameter order is from date, to date, code, service code, then the unit code from
            // se_nsd.
            ds1 = dbsql.Fds_LKE(obj, "CPN_BC_HK_BK_CTIET");
            dtSua = ds1.Tables[0];
            // With no rows, nothing is added and no report window opens.
            if (dtSua.Rows.Count > 0)
            {
                dtSua.Columns.Add("stt");
                dtSua.Columns.Add("ttien");
                dtSua.Columns.Add("khoi_luong");
                dtSua.Columns.Add("tongkl_du");
                int m_kl = 0;
                int m_kl_du = 0;
                int m_tonghop= 0;
                int m_tt = 0;
                for (int i = 0; i < dtSua.Rows.Count; i++)
                {
                    dtSua.Rows[i]["stt"] = i + 1;
                    // ttien keeps the formatted text of tongtien for display, while the raw
                    // tongtien is still parsed below for the total.
                    dtSua.Rows[i]["ttien"] = chuyen.CH_CSO(dtSua.Rows[i]["tongtien"].ToString(), 1);
                    string dk = dtSua.Rows[i]["ma_kh"].ToString();
                    dtSua.Rows[i]["khoi_luong"] = dtSua.Rows[i]["tongkl"].ToString();
                    // When ma_kh is exactly "087" the name is cut to its first three characters;
                    // every other name has each "CPN" removed.
                    if(dk == "087")
                    {
                        dtSua.Rows[i]["ten"] = dtSua.Rows[i]["ten"].ToString().Substring(0,3);
                    }
                    else
                    {
                        dtSua.Rows[i]["ten"] = dtSua.Rows[i]["ten"].ToString().Replace("CPN", "");
                    }
                    // tongkl may hold a whole part and a second part split by a comma: "12,5" adds
                    // 12 to m_kl and 5 to m_kl_du, and a value without a comma adds wholly to
                    // m_kl; int.Parse throws on text that is not an integer.
                    string lenhsua = dtSua.Rows[i]["tongkl"].ToString();
                    string[] dt = lenhsua.Split(',');
                    if (dt.Length > 1)
                    {
                        m_kl_du += int.Parse(dt[1]);
                        m_kl += int.Parse(dt[0]);
                    }
                    else
                    {
                        m_kl += int.Parse(lenhsua);
                    }
                    // tongtien and tien_tt must parse as integers; their sums feed the tongtien
                    // and tien_thanhtoan summary fields.
                    m_tt += int.Parse(dtSua.Rows[i]["tongtien"].ToString());
                    m_tonghop += int.Parse(dtSua.Rows[i]["tien_tt"].ToString());
                }
                // The copy is named "BK" and the summary table "TSO"; both names go into the
                // DataSet given to the report.
                dt1 = dtSua.Copy();
                dt1.TableName = "BK";
                ds.Tables.Add(dt1);
                DataTable dtInsert = new DataTable("TSO");
                dtInsert.Columns.Add("ngaythang", typeof(string));
                dtInsert.Columns.Add("tongkl", typeof(string));
                dtInsert.Columns.Add("tongtien", typeof(string));
                dtInsert.Columns.Add("ten_bke", typeof(string));
                dtInsert.Columns.Add("tien_thanhtoan", typeof(string));
                dtInsert.Rows.Add();
                dtInsert.Rows[0][0] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                // The second parts count as tenths: m_kl 12 and m_kl_du 5 give 12 + 0.5, shown as
                // "12.5" or with the current culture's decimal sign.
                dtInsert.Rows[0][1] = (m_kl + m_kl_du * 0.1).ToString();
                dtInsert.Rows[0][2] = chuyen.CH_CSO(m_tt.ToString(),1);
                // Heading follows the same service code sent to the query; a code other than "0",
                // "1" or "2" leaves it empty.
                string lenh1 = "";
                if(dr_trangthai.SelectedValue.ToString() == "0")
                {
                    lenh1 = "BẢN KÊ CHI TIẾT";
                }
                else if (dr_trangthai.SelectedValue.ToString() == "1")
                {
                    lenh1 = "BẢN KÊ CHI TIẾT BAY NHANH";
                }
                else if (dr_trangthai.SelectedValue.ToString() == "2")
                {
                    lenh1 = "BẢN KÊ CHI TIẾT BAY THƯỜNG";
                }
                dtInsert.Rows[0][3] = lenh1;
                dtInsert.Rows[0][4] = chuyen.CH_CSO(m_tonghop.ToString(), 1);
                dtInsert.AcceptChanges();
                ds.Tables.Add(dtInsert);
                BC_KT bchuyen = new BC_KT(ds, "hang_khong_chitiet.rpt", "");
                bchuyen.Show();
            }
        }

        /// <summary>
        /// Debt summary by date: runs the debt query, adds a day/month/year column, folds the
        /// second weight part into kluong, and opens doanh_thu_th_hk.rpt even when no rows come
        /// back, with all totals at zero.
        /// </summary>
        private void cong_no()
        {
            DataSet ds = new DataSet(), ds1 = new DataSet();
            DataTable dtSua = new DataTable(), dt1 = new DataTable();
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            string makh = "";
            if (ma_kh.Text != "")
            {
                makh = ma_kh.Text + "0000";
            }
            string lenh = dr_trangthai.SelectedValue.ToString();
            se_nsd Nsd = new se_nsd();
            object[] obj = { ngayd, ngayc, makh, lenh, Nsd.ma_dvi };
            ds1 = dbsql.Fds_LKE(obj, "CPN_BC_CONG_NO_HK");
            dtSua = ds1.Tables[0];
            string ngayhd = "";
            int m_kl_du = 0;
            int m_kl = 0;
            int m_cc = 0;
            int m_sl = 0;
            // Only ngayht is added here, so the query result must already carry an stt column for
            // the numbering below.
            dtSua.Columns.Add("ngayht");
            for (int i = 0; i < dtSua.Rows.Count; i++)
            {
                dtSua.Rows[i]["stt"] = i + 1;
                ngayhd = dtSua.Rows[i]["ngay_ht"].ToString();
                // ngay_ht is read as eight characters in year-month-day order, so "AAAABBCC"
                // becomes "CC/BB/AAAA"; a shorter value makes Substring throw.
                dtSua.Rows[i]["ngayht"] = ngayhd.Substring(6,2) + "/" + ngayhd.Substring(4, 2) + "/" + ngayhd.Substring(0, 4);
                // The sums read kluong before it is overwritten below, so m_kl totals only the
                // integer parts.
                m_kl_du += int.Parse(dtSua.Rows[i]["kluong1"].ToString());
                m_kl += int.Parse(dtSua.Rows[i]["kluong"].ToString());
                m_cc += int.Parse(dtSua.Rows[i]["cuoc_chinh"].ToString());
                m_sl += int.Parse(dtSua.Rows[i]["sluong"].ToString());
                // After the sums, kluong holds the combined weight: kluong 3 and kluong1 4 become
                // 3.4.
                dtSua.Rows[i]["kluong"] = int.Parse(dtSua.Rows[i]["kluong"].ToString()) + int.Parse(dtSua.Rows[i]["kluong1"].ToString()) * 0.1;
            }
            dt1 = dtSua.Copy();
            ds.Tables.Add(dt1);
            DataTable dtInsert = new DataTable();
            dtInsert.Columns.Add("ngay_d", typeof(string));
            dtInsert.Columns.Add("ngay_c", typeof(string));
            dtInsert.Columns.Add("dchi", typeof(string));
            dtInsert.Columns.Add("tong_kluong", typeof(string));
            dtInsert.Columns.Add("tong_cc", typeof(string));
            dtInsert.Columns.Add("tong_bs", typeof(string));
            dtInsert.Columns.Add("tong", typeof(string));
            dtInsert.Columns.Add("nam_de", typeof(string));
            dtInsert.Columns.Add("ems", typeof(string));
            dtInsert.Columns.Add("ten_bc", typeof(string));
            dtInsert.Columns.Add("tong_sl", typeof(string));
            dtInsert.Rows.Add();
            dtInsert.Rows[0][0] = ngay_d.Text;
            dtInsert.Rows[0][1] = ngay_c.Text;
            dtInsert.Rows[0][2] = "CONG TY MAU ha noi";
            dtInsert.Rows[0][3] = (m_kl + m_kl_du* 0.1).ToString();
            dtInsert.Rows[0][4] = chuyen.CH_CSO(m_cc.ToString(),1);
            // The surcharge column is summed through bang.Fn_TIM_TONG, while the grand total and
            // the "Tổng tiền" text use only the main charge m_cc.
            dtInsert.Rows[0][5] = bang.Fn_TIM_TONG(dtSua, "phu_phi");
            dtInsert.Rows[0][6] = chuyen.CH_CSO(m_cc.ToString(), 1);
            dtInsert.Rows[0][7] = "Phụ phí: 0";
            dtInsert.Rows[0][8] = "Tổng tiền: " + chuyen.CH_CSO(m_cc.ToString(), 1);
            dtInsert.Rows[0][9] = "BÁO CÁO CÔNG NỢ HÀNG KHÔNG THEO NGÀY";
            dtInsert.Rows[0][10] = chuyen.CH_CSO(m_sl.ToString(), 1);
            dtInsert.AcceptChanges();
            ds.Tables.Add(dtInsert);
            // Shares its report file with tong_hop_kh; the two differ in query, in what goes into
            // ngayht and in the report title.
            BC_KT bchuyen = new BC_KT(ds, "doanh_thu_th_hk.rpt", "");
            bchuyen.Show();
        }
        /// <summary>
        /// Per-customer summary: same steps as cong_no but with the customer query and no date
        /// conversion.
        /// </summary>
        private void tong_hop_kh()
        {
            DataSet ds = new DataSet(), ds1 = new DataSet();
            DataTable dtSua = new DataTable(), dt1 = new DataTable();
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            string makh = "";
            if (ma_kh.Text != "")
            {
                makh = ma_kh.Text + "0000";
            }
            string lenh = dr_trangthai.SelectedValue.ToString();
            se_nsd Nsd = new se_nsd();
            object[] obj = { ngayd, ngayc, makh, lenh, Nsd.ma_dvi };
            ds1 = dbsql.Fds_LKE(obj, "CPN_BC_CONG_NO_KH_HK");
            dtSua = ds1.Tables[0];
            int m_kl_du = 0;
            int m_kl = 0;
            int m_cc = 0;
            int m_sl = 0;
            dtSua.Columns.Add("ngayht");
            for (int i = 0; i < dtSua.Rows.Count; i++)
            {
                dtSua.Rows[i]["stt"] = i + 1;
                // ngayht receives the customer name, so the column the date report fills with a
                // date shows the customer here.
                dtSua.Rows[i]["ngayht"] = dtSua.Rows[i]["ten_kh"].ToString();
                m_kl_du += int.Parse(dtSua.Rows[i]["kluong1"].ToString());
                m_kl += int.Parse(dtSua.Rows[i]["kluong"].ToString());
                m_cc += int.Parse(dtSua.Rows[i]["cuoc_chinh"].ToString());
                m_sl += int.Parse(dtSua.Rows[i]["sluong"].ToString());
                // Same combining rule as in cong_no: the sums use the raw values, then kluong
                // becomes whole part plus a tenth of kluong1.
                dtSua.Rows[i]["kluong"] = int.Parse(dtSua.Rows[i]["kluong"].ToString()) + int.Parse(dtSua.Rows[i]["kluong1"].ToString()) * 0.1;
            }
            dt1 = dtSua.Copy();
            ds.Tables.Add(dt1);
            DataTable dtInsert = new DataTable();
            dtInsert.Columns.Add("ngay_d", typeof(string));
            dtInsert.Columns.Add("ngay_c", typeof(string));
            dtInsert.Columns.Add("dchi", typeof(string));
            dtInsert.Columns.Add("tong_kluong", typeof(string));
            dtInsert.Columns.Add("tong_cc", typeof(string));
            dtInsert.Columns.Add("tong_bs", typeof(string));
            dtInsert.Columns.Add("tong", typeof(string));
            dtInsert.Columns.Add("nam_de", typeof(string));
            dtInsert.Columns.Add("ems", typeof(string));
            dtInsert.Columns.Add("ten_bc", typeof(string));
            dtInsert.Columns.Add("tong_sl", typeof(string));
            dtInsert.Rows.Add();
            dtInsert.Rows[0][0] = ngay_d.Text;
            dtInsert.Rows[0][1] = ngay_c.Text;
            dtInsert.Rows[0][2] = "CONG TY MAU ha noi";
            dtInsert.Rows[0][3] = (m_kl + m_kl_du * 0.1).ToString();
            dtInsert.Rows[0][4] = chuyen.CH_CSO(m_cc.ToString(), 1);
            dtInsert.Rows[0][5] = bang.Fn_TIM_TONG(dtSua, "phu_phi");
            dtInsert.Rows[0][6] = chuyen.CH_CSO(m_cc.ToString(), 1);
            dtInsert.Rows[0][7] = "Phụ phí: 0";
            dtInsert.Rows[0][8] = "Tổng tiền: " + chuyen.CH_CSO(m_cc.ToString(), 1);
            dtInsert.Rows[0][9] = "BÁO CÁO TỔNG HỢP KHÁCH HÀNG";
            dtInsert.Rows[0][10] = chuyen.CH_CSO(m_sl.ToString(), 1);
            dtInsert.AcceptChanges();
            ds.Tables.Add(dtInsert);
            BC_KT bchuyen = new BC_KT(ds, "doanh_thu_th_hk.rpt", "");
            bchuyen.Show();
        }
         /// <summary>
         /// Customer debt detail: sends the code as typed, with no "0000" suffix, adds stt and
         /// ngay_ht itself, and looks up the customer address separately for the header.
         /// </summary>
         private void cong_no_ctiet_kh()
        {
            DataSet ds = new DataSet(), ds1 = new DataSet();
            DataTable dtSua = new DataTable(), dt1 = new DataTable();
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            string makh = "";
            if (ma_kh.Text != "")
            {
                makh = ma_kh.Text;
            }
            string lenh = dr_trangthai.SelectedValue.ToString();
            se_nsd Nsd = new se_nsd();
            object[] obj = { ngayd, ngayc, makh, lenh, Nsd.ma_dvi };
            // The date text is read from "ngay" here, not "ngay_ht", and written into the newly
            // added ngay_ht column.
            ds1 = dbsql.Fds_LKE(obj, "CPN_BC_CONG_NO_KH_HK_CTIET");
            dtSua = ds1.Tables[0];
            string ngayhd = "";
            int m_kl_du = 0;
            int m_kl = 0;
            int m_cc = 0;
            dtSua.Columns.Add("stt");
            dtSua.Columns.Add("ngay_ht");
            for (int i = 0; i < dtSua.Rows.Count; i++)
            {
                dtSua.Rows[i]["stt"] = i + 1;
                ngayhd = dtSua.Rows[i]["ngay"].ToString();
                // Same eight-character year-month-day rearrangement as in cong_no.
                dtSua.Rows[i]["ngay_ht"] = ngayhd.Substring(6, 2) + "/" + ngayhd.Substring(4, 2) + "/" + ngayhd.Substring(0, 4);
                m_kl_du += int.Parse(dtSua.Rows[i]["kluong1"].ToString());
                m_kl += int.Parse(dtSua.Rows[i]["kluong"].ToString());
                m_cc += int.Parse(dtSua.Rows[i]["cuoc_chinh"].ToString());
                dtSua.Rows[i]["kluong"] = int.Parse(dtSua.Rows[i]["kluong"].ToString()) + int.Parse(dtSua.Rows[i]["kluong1"].ToString()) * 0.1;
            }
            dt1 = dtSua.Copy();
            ds.Tables.Add(dt1);
            DataTable dtInsert = new DataTable();
            dtInsert.Columns.Add("ngay_d", typeof(string));
            dtInsert.Columns.Add("ngay_c", typeof(string));
            dtInsert.Columns.Add("ma_kh", typeof(string));
            dtInsert.Columns.Add("ten_kh", typeof(string));
            dtInsert.Columns.Add("dchi", typeof(string));
            dtInsert.Columns.Add("tong_kluong", typeof(string));
            dtInsert.Columns.Add("tong_cc", typeof(string));
            dtInsert.Columns.Add("tong_bs", typeof(string));
            dtInsert.Columns.Add("total", typeof(string));
            dtInsert.Columns.Add("ngay_bc", typeof(string));
            dtInsert.Rows.Add();
            dtInsert.Rows[0][0] = ngay_d.Text;
            dtInsert.Rows[0][1] = ngay_c.Text;
            dtInsert.Rows[0][2] = ma_kh.Text;
            // The address lookup takes only the typed code and uses the first column of its first
            // row.
            object[] arrsn = { ma_kh.Text };
            DataTable dtdc = dbsql.Fdt_LKE(arrsn, "sp_cpn_Get_Dchi_kh");
            // The customer name in the header comes from the first detail row, so the detail query
            // must return at least one row.
            dtInsert.Rows[0][3] = dtSua.Rows[0]["ten_kh"];
            dtInsert.Rows[0][4] = dtdc.Rows[0][0].ToString();
            dtInsert.Rows[0][5] = (m_kl + m_kl_du * 0.1).ToString();
            dtInsert.Rows[0][6] = chuyen.CH_CSO(m_cc.ToString(), 1);
            dtInsert.Rows[0][7] = "0";
            dtInsert.Rows[0][8] = chuyen.CH_CSO(m_cc.ToString(), 1);
            // The report date is the current local day, month and year joined into a Vietnamese
            // phrase, not the chosen date range.
            dtInsert.Rows[0][9] = "Ngày " + DateTime.Now.Day.ToString() + " tháng " + DateTime.Now.Month.ToString() + " năm " + DateTime.Now.Year.ToString();
            dtInsert.AcceptChanges();
            ds.Tables.Add(dtInsert);
            BC_KT bchuyen = new BC_KT(ds, "cong_no_hk.rpt", "");
            bchuyen.Show();
        }
        /// <summary>
        /// Each Enter handler moves focus one step: from date, to date, code, service combo, then
        /// the button, where Enter or a click runs the report.
        /// </summary>
        private void ngay_d_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { ngay_c.Focus(); }
        }

        private void ngay_c_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { ma_kh.Focus(); }
        }

        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { dr_trangthai.Focus(); }
        }

        private void dr_trangthai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { ultraButton1.Focus(); }
        }
    }
}
