/*
 * Part of an entry form derived from fnhap. It fills the form's drop-down lists from fixed in-code
 * tables or from dbsql.Fdt_LKE queries, looks up a freight service value and a rate zone, and
 * checks input before saving. Each list loader sets DataSource, DisplayMember "ten" and
 * ValueMember "ma", so other code reads codes through SelectedValue. cuoc_vung needs dr_hang to be
 * loaded first, because it sends the selected goods type with its zone query. btn_luu_Click runs
 * its checks in a fixed order and calls P_NHAP only if none of them returns early.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : fnhap
    {
        #region Lke
        /// <summary>
        /// Returns the VTAI_GTRI_CUOC_DV result for a service. The caller must look for a "loi"
        /// column to tell an error from data.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht, string b_loai_xe)
        {
            // The parameter array starts with the constant 2, followed by the arguments in the
            // order the stored query reads them.
            object[] ke = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_loai_xe };//02/09/2021+b_loai_xe
            DataTable t = new DataTable();
            Cthuvien.se.se_nsd bbb = se.Fse_KTRA();
            try
            {
                // A blank service code skips the query, so the caller gets an empty table with no
                // columns. A null b_dv throws inside the try and ends up in the catch below.
                if (b_dv.Trim() != "")
                    t = dbsql.Fdt_LKE(ke, "VTAI_GTRI_CUOC_DV");
            }
            catch (Exception ex)
            {
                // On failure the result is a one-row table whose single "loi" column holds the
                // exception message, so the error goes back to the caller instead of being thrown.
                t.Columns.Add("loi"); t.Rows.Add(); t.Rows[0][0] = ex.Message;//26/08/2021
            }

            return t;
        }
        /// <summary>
        /// Fills the delivery-point list from three fixed rows with codes "1" to "3". No database
        /// lookup is used.
        /// </summary>
        private void Get_Giaonhan()
        {
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ma", typeof(string));
            dt1.Columns.Add("ten", typeof(string));
            DataRow dr = dt1.NewRow();
            dr[0] = "1"; dr[1] = "Văn phòng";
            dt1.Rows.Add(dr);
            DataRow dr1 = dt1.NewRow();
            dr1[0] = "2"; dr1[1] = "Sân bay";
            dt1.Rows.Add(dr1);
            DataRow dr2 = dt1.NewRow();
            dr2[0] = "3"; dr2[1] = "Địa chỉ khách hàng";
            dt1.Rows.Add(dr2);
            dt1.AcceptChanges();
            dr_giaonhan.DataSource = dt1;
            dr_giaonhan.DisplayMember = "ten";
            dr_giaonhan.ValueMember = "ma";
        }
        /// <summary>
        /// Fills the channel list from a fixed table. The first row has code "0" with the text
        /// "Không", and every other row uses the same text for code and display.
        /// </summary>
        private void Get_kenh()
        {
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ma", typeof(string));
            dt1.Columns.Add("ten", typeof(string));
            DataRow dr = dt1.NewRow();
            dr[0] = "0"; dr[1] = "Không";
            dt1.Rows.Add(dr);
            DataRow dr0 = dt1.NewRow();
            dr0[0] = "ST"; dr0[1] = "ST";
            dt1.Rows.Add(dr0);
            DataRow dr1 = dt1.NewRow();
            dr1[0] = "NPP"; dr1[1] = "NPP";
            dt1.Rows.Add(dr1);
            DataRow dr2 = dt1.NewRow();
            dr2[0] = "BIGC"; dr2[1] = "BIGC";
            dt1.Rows.Add(dr2);

            DataRow dr3 = dt1.NewRow();
            dr3[0] = "BRG"; dr3[1] = "BRG";
            dt1.Rows.Add(dr3);

            DataRow dr4 = dt1.NewRow();
            dr4[0] = "MM"; dr4[1] = "MM";
            dt1.Rows.Add(dr4);


            DataRow dr5 = dt1.NewRow();
            dr5[0] = "WCM"; dr5[1] = "WCM";
            dt1.Rows.Add(dr5);

            DataRow dr6 = dt1.NewRow();
            dr6[0] = "BHX"; dr6[1] = "BHX";
            dt1.Rows.Add(dr6);

            DataRow dr7 = dt1.NewRow();
            dr7[0] = "COOP"; dr7[1] = "COOP";
            dt1.Rows.Add(dr7);

            DataRow dr8 = dt1.NewRow();
            dr8[0] = "EMART"; dr8[1] = "EMART";
            dt1.Rows.Add(dr8);

            DataRow dr9 = dt1.NewRow();
            dr9[0] = "LOTTE"; dr9[1] = "LOTTE";
            dt1.Rows.Add(dr9);
            DataRow dr10 = dt1.NewRow();
            dr10[0] = "SATRA"; dr10[1] = "SATRA";
            dt1.Rows.Add(dr10);
            DataRow dr11 = dt1.NewRow();
            dr11[0] = "WCM- DC"; dr11[1] = "WCM- DC";
            dt1.Rows.Add(dr11);

            dt1.AcceptChanges();
            dr_kenh.DataSource = dt1;
            dr_kenh.DisplayMember = "ten";
            dr_kenh.ValueMember = "ma";
        }
        /// <summary>
        /// Loads the goods types that cuoc_vung later reads through dr_hang.SelectedValue.
        /// </summary>
        private void Get_LoaiHang()
        {
            DataTable dt = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            dr_hang.DataSource = dt;
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";
        }
        /// <summary>
        /// The query takes the ngay_adung text converted by chuyen.CNG_SO, plus the literal "2".
        /// </summary>
        private void P_LKE_BSUNG()
        {

            DataTable dt = dbsql.Fdt_LKE(
               new object[]
               { chuyen.CNG_SO(ngay_adung.Text), "2"
               }, "BP_MA_TSC_XEM_CTIET");
            // Before binding to gio, the table goes by ref to bang helpers, once with "gt" and
            // once with column "ma" and value "DIEMROT".
            Cthuvien.bang.P_BO_COT(ref dt, "gt");
            Cthuvien.bang.P_BO_HANG(ref dt, "ma", "DIEMROT");
            gio.DataSource = dt;
            gio.DisplayMember = "ten";
            gio.ValueMember = "ma";
        }


        /// <summary>
        /// Builds a route key and turns it into a rate zone. Each lookup reads Rows[0] with no
        /// catch, so an empty result throws IndexOutOfRangeException to the caller.
        /// </summary>
        private string cuoc_vung(string bc_goc, string bc_phat, int b_qte)
        {
            string sl1 = "";

            object[] ke = new object[] { bc_goc };
            DataTable dt1 = dbsql.Fdt_LKE("CPN_MA_KVUC_DVI");//26/08/2021
            string kv1 = dt1.Rows[0][0].ToString();
            object[] ke1 = new object[] { bc_phat };
            string kv2 = "";
            DataTable dt2 = new DataTable();
            // b_qte 0 looks up the destination area by province, and any other value looks it up
            // by country.
            if (b_qte == 0)
            {//26/08/2021
                dt2 = dbsql.Fdt_LKE(ke1, "CPN_MA_KVUC_TINH");
                kv2 = dt2.Rows[0][0].ToString();
            }
            else
            {
                dt2 = dbsql.Fdt_LKE(ke1, "CPN_MA_KVUC_NUOC");
                kv2 = dt2.Rows[0][0].ToString();
            }

            // Equal areas give "NOIVUNG", upgraded to "NOITINH" when the origin and destination
            // codes also match. Different areas give "origin-destination", e.g. kv1 "B" and kv2
            // "N" give "B-N".
            if (kv1 == kv2)
            { sl1 = "NOIVUNG"; if (bc_goc == bc_phat) sl1 = "NOITINH"; }
            else { sl1 = kv1 + "-" + kv2; }

            // The zone depends on the selected goods type, the route key and the customer code.
            // Only the first cell of the result is returned.
            DataTable dt = dbsql.Fdt_LKE(new object[] { dr_hang.SelectedValue.ToString(), sl1, ma_kh.Text }, "CPN_MA_VUNG_CUOC_HK");
            string a_vung = dt.Rows[0][0].ToString();
            return a_vung;//26/08/2021
        }
        #endregion
        private void btn_luu_Click(object sender, EventArgs e)
        {
            // These base-class fields are set before any check, so they stay set even when a check
            // below returns early.
            statusfile = 1;
            b_kieunhap = "T";
            // ktra_tinh_th must return "C" for the drop point, otherwise saving stops with the
            // focus on diem_rot.
            string sl = ktra_tinh_th(diem_rot, "tinh");
            if (sl != "C")
            {
                MessageBox.Show("loi:sai thong tin diem rot:loi");
                diem_rot.Focus();
                return;
            }

            // The catch covers cases where reading the control throws, and shows the same message
            // as an empty value.
            try { if (ma_kh.Text == "") { MessageBox.Show("loi:Nhập mã khách hàng:loi"); ma_kh.Focus(); return; } }
            catch { MessageBox.Show("loi:Nhập mã khách hàng:loi"); ma_kh.Focus(); return; }
            // The upper-cased code is looked up in se.b_dt_ma_kh. A negative index means the
            // customer code has not been set up.
            int loi = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Value.ToString().ToUpper());
            if (loi < 0) { MessageBox.Show("loi:Chưa khai mã khách hàng:loi"); ma_kh.Focus(); return; }
            try { if (kh_gui.Value.ToString() == "") { } }
            catch { }
            try { if (ma_dtac.Value.ToString() == "") { } }
            catch { }
            // A null Value makes ToString throw, so the catch treats it the same as an empty
            // selection.
            try { if (loai_xe.Value.ToString() == "") { MessageBox.Show("loi:Loại xe khô/lạnh:loi"); loai_xe.Focus(); return; } }
            catch { MessageBox.Show("loi:Loại xe khô/lạnh:loi"); loai_xe.Focus(); return; }
            try { if (dr_hang.SelectedValue.ToString() == "") { MessageBox.Show("loi:Loại hàng:loi"); dr_hang.Focus(); return; } }
            catch { MessageBox.Show("loi:Loại hàng:loi"); dr_hang.Focus(); return; }
            // The weight is compared as text, so only a value whose string is exactly "0" or "" is
            // rejected.
            try { if (kluong.Value.ToString() == "0" || kluong.Value.ToString() == "") { MessageBox.Show("loi:trọng tải hàng:loi"); kluong.Focus(); return; } }
            catch { MessageBox.Show("loi:trọng tải hàng:loi"); kluong.Focus(); return; }
            if (!label45.Visible) { }
            // Reached only after every check above has passed. p_ktra is hidden once P_NHAP
            // returns.
            P_NHAP();
            p_ktra.Visible = false;
        }


    }
}
