/*
 * Builds the lookup lists for this transport-entry form's combo boxes, runs stored procedures
 * through dbsql for service-fee rows and a region-based fee code, and validates the entry fields
 * when saving. The save handler checks fields one at a time and stops at the first failure, moving
 * focus to the offending control. Only when every check passes does it optionally run TINH_CUOC
 * and then call P_NHAP. The methods share the form's controls, the b_kieunhap field and the
 * customer table se.b_dt_ma_kh.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : Cthuvien.fnhap
    {
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht, string b_loai_xe)
        {
            // The array order is positional and must match the parameter order of
            // VTAI_GTRI_CUOC_DV.
            object[] giatri = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_loai_xe };
            DataTable dt = new DataTable();
            se.se_nsd data = se.Fse_KTRA();
            try
            {
                // A blank or whitespace-only service code skips the query and returns an empty
                // table with no columns. A null code throws inside the try and is turned into an
                // error row.
                if (b_dv.Trim() != "")
                {
                    dt = dbsql.Fdt_LKE(giatri, "VTAI_GTRI_CUOC_DV");
                }
            }
            catch (Exception p)
            {
                // dt is still the fresh empty table when Fdt_LKE throws, so "loi" becomes column
                // 0. Callers must look for a one-row table whose "loi" cell holds the exception
                // message instead of catching an exception.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = p.Message;
            }
            return dt;
        }
        /// <summary>
        /// Fills dr_giaonhan with three fixed handover places, so SelectedValue is the string code
        /// "1", "2" or "3".
        /// </summary>
        private void Get_Giaonhan()
        {
            DataTable data = new DataTable();
            data.Columns.Add("ma", typeof(string));
            data.Columns.Add("ten", typeof(string));
            DataRow r1 = data.NewRow();
            r1[0] = "1";
            r1[1] = "Văn phòng";
            data.Rows.Add(r1);

            DataRow r2 = data.NewRow();
            r2[0] = "2";
            r2[1] = "Sân bay";
            data.Rows.Add(r2);

            DataRow r3 = data.NewRow();
            r3[0] = "3";
            r3[1] = "Địa chỉ khách hàng";
            data.Rows.Add(r3);
            // AcceptChanges marks the hand-built rows as unchanged, so the bound table starts with
            // no pending edits.
            data.AcceptChanges();
            dr_giaonhan.DataSource = data;
            dr_giaonhan.DisplayMember = "ten";
            dr_giaonhan.ValueMember = "ma";
           
        }
        /// <summary>
        /// Fills dr_kenh with fixed channel codes, where "0" stands for no channel.
        /// </summary>
        private void Get_kenh()
        {
            DataTable data = new DataTable();
            data.Columns.Add("ma", typeof(string));
            data.Columns.Add("ten", typeof(string));
            DataRow r1 = data.NewRow();
            r1[0] = "0";
            r1[1] = "Không";
            data.Rows.Add(r1);

            DataRow r2 = data.NewRow();
            r2[0] = "ST";
            r2[1] = "ST";
            data.Rows.Add(r2);

            DataRow r3 = data.NewRow();
            r3[0] = "NPP";
            r3[1] = "NPP";
            data.Rows.Add(r3);
            data.AcceptChanges();
            dr_kenh.DataSource = data;
            dr_kenh.DisplayMember = "ten";
            dr_kenh.ValueMember = "ma";
        }

        private void Get_LoaiHang()
        {
            // The goods-type table must expose "ma" and "ten" columns for the value and display
            // bindings below.
            DataTable data = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            dr_hang.DataSource = data;
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";
        }
        private void P_LKE_BSUNG()
        {
            // The date text is converted with chuyen.CNG_SO before it is passed. The table is then
            // adjusted on column "gt" and on the "DIEMROT" row before it is bound to gio.
            DataTable data = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_adung.Text), "2" }, "BP_MA_TSC_XEM_CTIET");

            bang.P_BO_COT(ref data, "gt");
            bang.P_BO_HANG(ref data, "ma", "DIEMROT");

            gio.DataSource = data;
            gio.DisplayMember = "ten";
            gio.ValueMember = "ma";

        }
        
        /// <summary>
        /// Builds a route key and resolves it to a fee code. Same region with the same origin and
        /// destination gives "NOITINH". Same region with a different destination gives "NOIVUNG".
        /// Otherwise the key is origin region, a dash, then destination region, for example "A" and
        /// "B" give "A-B".
        /// </summary>
        private string cuoc_vung(string bc_goc, string bc_phat, int b_qte)
        {
            string result = "";
            object[] giatri0 = { bc_goc };
            DataTable dtk0 = dbsql.Fdt_LKE("CPN_MA_KVUC_DVI");
            // Only the first cell is read; an empty result throws when Rows[0] is accessed.
            string vgoc = dtk0.Rows[0][0].ToString();

            object[] giatri = { bc_phat };
            string vphat = "";
            DataTable dt = new DataTable();
            // b_qte of 0 looks up the destination's region by province; any other value looks it
            // up by country.
            if (b_qte == 0)
            {
                dt = dbsql.Fdt_LKE(giatri, "CPN_MA_KVUC_TINH");
                vphat = dt.Rows[0][0].ToString();
            }
            else
            {
                dt = dbsql.Fdt_LKE(giatri, "CPN_MA_KVUC_NUOC");
                vphat = dt.Rows[0][0].ToString();
            }

            if (vgoc == vphat)
            {
                result = "NOIVUNG";
                if (bc_goc == bc_phat) result = "NOITINH";
            }
            else
            {
                result = vgoc + "-" + vphat;
            }

            // The final lookup combines the selected goods type, the route key and the customer
            // code. A null SelectedValue throws here.
            object[] gt = { dr_hang.SelectedValue.ToString(), result, ma_kh.Text };
            DataTable dtiw = dbsql.Fdt_LKE(gt, "CPN_MA_VUNG_CUOC_HK");
            string wvvcm = dtiw.Rows[0][0].ToString();

            return wvvcm;
        }
        private void btn_luu_Click(object sender, EventArgs e)
        {
            // b_kieunhap is set before validation, so it stays "T" even when the save is
            // abandoned.
            b_kieunhap = "T";
            // ktra_tinh_th must return "C" for diem_rot before any other field is checked.
            string vl = ktra_tinh_th(diem_rot, "tinh");
            if (vl != "C")
            {
                MessageBox.Show("loi:sai thong tin diem rot:loi");
                diem_rot.Focus();
            }
            else
            {

                // Each check wraps its read in try/catch, so an exception such as a null Value is
                // reported the same way as an empty field.
                try
                {
                    if (ma_kh.Text == "")
                    {
                        MessageBox.Show("loi:Nhập mã khách hàng:loi");
                        ma_kh.Focus();
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("loi:Nhập mã khách hàng:loi");
                    ma_kh.Focus();
                    return;
                }

                // The customer code is upper-cased and searched in the "ma" column of
                // se.b_dt_ma_kh. A negative index means the code is not registered.
                int iitimkh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", (ma_kh.Value).ToString().ToUpper());
                if (iitimkh < 0)
                {
                    MessageBox.Show("loi:Chưa khai mã khách hàng:loi");
                    ma_kh.Focus();
                    return;
                }


                
                try
                {
                    if ((kh_gui.Value).ToString() == "")
                    {
                        MessageBox.Show("loi:Nhập nơi đóng hàng:loi");
                        kh_gui.Focus();
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("loi:Nhập nơi đóng hàng:loi");
                    kh_gui.Focus();
                    return;
                }

                
                try
                {
                    if ((ma_dtac.Value).ToString() == "")
                    {
                        MessageBox.Show("loi:Nhập lái xe:loi");
                        ma_dtac.Focus();
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("loi:Nhập lái xe:loi");
                    ma_dtac.Focus();
                    return;
                }


                
                try
                {
                    if (loai_xe.Value.ToString() == "")
                    {
                        MessageBox.Show("loi:Loại xe khô/lạnh:loi");
                        loai_xe.Focus();
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("loi:Loại xe khô/lạnh:loi");
                    loai_xe.Focus();
                    return;
                }
                
                try
                {
                    if (dr_hang.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("loi:Loại hàng:loi");
                        dr_hang.Focus();
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("loi:Loại hàng:loi");
                    dr_hang.Focus();
                    return;
                }

                
                try
                {
                    // The weight is compared as text, so "0" and "" are rejected, but a value such
                    // as "0.0" passes this check.
                    if ((kluong.Value).ToString() == "0" || (kluong.Value).ToString() == "")
                    {
                        MessageBox.Show("loi:trọng tải hàng:loi");
                        kluong.Focus();
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("loi:trọng tải hàng:loi");
                    kluong.Focus();
                    return;
                }

                // The fee is recomputed only while label45 is hidden. A "K" result hides p_ktra
                // and aborts the save.
                if (!label45.Visible)
                {
                    string vlk = TINH_CUOC();
                    if (vlk == "K")
                    {
                        p_ktra.Visible = false;
                        MessageBox.Show("loi:Thông tin nhập:loi");
                        return;
                    }
                }

                // P_NHAP is reached only after every check above has passed.
                P_NHAP();

                p_ktra.Visible = false;
            }
        }
    }
}
