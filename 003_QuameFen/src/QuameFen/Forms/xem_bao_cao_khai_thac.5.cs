/*
 * Builds the courier report lists and exports on this form from the filter controls: customer,
 * partner, date range, checked post offices, delivery status, COD type and bill number. Each
 * report method reads those controls and calls a stored procedure through dbsql.Fds_LKE, then uses
 * the first table of the result. View methods bind that table to a grid, and for pending bills
 * they also fill the totals label. Export methods copy the table into a new DataSet as "BK" and
 * add a one-row header table "CH". They resolve the template name through PBP_KIEU_BC, then fill
 * an Excel template when the kind is "E" or open BC_KT with the matching .rpt file. No state is
 * shared between methods beyond the form's controls and grids.
 */
namespace QuameFen.Forms
{
    using Cthuvien;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class xem_bao_cao_khai_thac : fnhap
    {
        /// <summary>
        /// Exports delayed bills. Unlike the pending-bill export, the fifth procedure argument here
        /// is the delivery status s_pt, not the post-office list.
        /// </summary>
        private void tinh_hinh_bill_ctiet_excel(string b_kieu_in)
        {
            // The session object is only used at export time, for the server name and the two
            // numbers parsed from ten_db and ten_dbo.
            Cthuvien.se.se_nsd f = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dt = new DataSet();
            DataTable dr = new DataTable();
            DataTable dr1 = new DataTable();
            string s_maKH = "";
            try { s_maKH = ma_kh.Text; } catch { }
            string s_maKH1 = "";
            try { s_maKH1 = ma_dt.Text; } catch { }
            // Both date boxes are passed through Cthuvien.chuyen.CNG_SO, which gives the integer
            // values the procedure receives.
            int n_ngaT = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int n_ngaC = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string s_pt = "0";
            try { s_pt = tt_phat.Value.ToString(); } catch { }
            string s_bucuc = "";
            // Gives a slash-terminated list: checked codes A1 and B2 give "A1/B2/", and no checked
            // rows give "".
            foreach (UltraGridRow row in this.ddl_buu_cuc.CheckedRows) s_bucuc += row.Cells["ma"].Value.ToString()+"/";
            string s_loaicod = "";
            try { s_loaicod = tt_knai.Value.ToString(); } catch { }
            // The procedure takes its arguments by position, so this order must match the
            // procedure's parameter list.
            object[] obj = { n_ngaT, n_ngaC, s_maKH, s_maKH1, s_pt, s_loaicod, this.so_hieu.Text };
            dt = dbsql.Fds_LKE(obj, "CPN_BP_TT_BILL_DLAY_XEM_moi");
            // A result with no tables makes Tables[0] throw, which is reported here. An empty
            // table stops with a no-data message before any export file or report is made.
            try
            {
                dr = dt.Tables[0];
                if (dr.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message);
                return;
            }
            // A DataTable can belong to only one DataSet, and dr still belongs to dt, so a copy is
            // added instead.
            dr1 = dr.Copy();
            dr1.TableName = "BK";
            ds.Tables.Add(dr1);
            // One header row carries the raw date texts so the template can print the period.
            DataTable dr3 = new DataTable();
            dr3.TableName = "CH";
            dr3.Columns.Add("ngay_d", typeof(string));
            dr3.Columns.Add("ngay_c", typeof(string));
            dr3.Rows.Add();
            dr3.Rows[0]["ngay_d"] = ngay_d.Text;
            dr3.Rows[0]["ngay_c"] = ngay_c.Text;
            ds.Tables.Add(dr3);

            // This default is kept when the lookup throws or returns no rows, because Rows[0] then
            // throws and the error is swallowed.
            string tenfile = "tinh_trang_bill_dlay";
            try
            {
                DataTable dr2 = dbsql.Fdt_LKE("tinh_trang_bill_dlay", "PBP_KIEU_BC");
                tenfile = dr2.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string tenfile2 = "";
            // "E" writes the Excel template, and any other kind opens the printable report viewer.
            if (b_kieu_in == "E")
            {
                try
                {
                    float ng = 0;
                    float gio = 0;
                    // If ten_db fails to parse, ten_dbo is never parsed and both stay 0. If only
                    // ten_dbo fails, ng keeps its parsed value.
                    try { ng = float.Parse(f.ten_db); gio = float.Parse(f.ten_dbo); } catch { }
                    c_excelmau.InputExcel(ds, tenfile + ".xml", @"output/", ref tenfile2, f.ten_sv,ng, gio,0, 0);
                }
                catch (Exception e) { MessageBox.Show(e.Message); }
            }
            else
            {
                BC_KT frm = new BC_KT(ds, tenfile + ".rpt","");
                frm.Show();
            }
        }
        /// <summary>
        /// Fills the pending-bill grid and the totals label. b_kieu_in is not read here.
        /// </summary>
        private void bill_cho_xac_nhan_ctiet_xem(string b_kieu_in)
        {
            Cthuvien.se.se_nsd f = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dt = new DataSet();
            DataTable dr = new DataTable();
            DataTable dr1 = new DataTable();
            string s_maKH = "";
            try { s_maKH = ma_kh.Text; } catch { }
            string s_maKH1 = "";
            try { s_maKH1 = ma_dt.Text; } catch { }
            int n_ngaT = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int n_ngaC = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string s_bucuc = "";
            foreach (UltraGridRow row in this.ddl_buu_cuc.CheckedRows) s_bucuc += row.Cells["ma"].Value.ToString() + "/";
            string s_loaicod = "";
            try { s_loaicod = tt_knai.Value.ToString(); } catch { }
            // If the query throws, the error is swallowed and dr stays the empty table from its
            // declaration. The label keeps its previous visibility, and the grid is still bound
            // below.
            try
            {
                object[] obj = { n_ngaT, n_ngaC, s_maKH, s_maKH1, s_bucuc, s_loaicod, this.so_hieu.Text };
                dt = dbsql.Fds_LKE(obj, "CPN_BP_BILL_CHO_XAC_NHAN_CTIET");
                dr = dt.Tables[0];
                if (dr.Rows.Count > 0)
                {
                    // Row count plus the sums of columns dthu and cod from bang.Fn_TIM_TONG, which
                    // are parsed back to float for formatting.
                    float n1 = dr.Rows.Count;                   
                    float n_cuoc = float.Parse(bang.Fn_TIM_TONG(dr, "dthu").ToString());
                    float n_cod = float.Parse(bang.Fn_TIM_TONG(dr, "cod").ToString());
                    // Format "0,0" adds group separators from the current culture, so 1234567
                    // shows as 1,234,567. It also pads to two digits, so 5 shows as 05.
                    this.lbltong.Text = "Tổng bill: " + string.Format("{0:0,0}", n1) + "   -   Tổng cước: " + string.Format("{0:0,0}", n_cuoc) + "   -   Tổng cod: " + string.Format("{0:0,0}", n_cod);
                    this.lbltong.Visible = true;
                }
                else { this.lbltong.Visible = false; }
            }
            catch
            {}
            // This call also runs on the empty table when the query failed.
            bang.P_BO_COT(ref dr, "stt,ngay_ht,so_hieu,ma_kh,phong,loai_bp,kluong,tinh, ten_nnhan, dien_thoai, dchi, vung_sau, ghi_chu,ten_bc,cod,dthu,pt_tt", 1);

            this.gr_bill_cho_xac_nhan.DataSource = dr;
            this.gr_bill_cho_xac_nhan.Visible = true;
        }
        /// <summary>
        /// Same flow as the delayed-bill export, but it calls CPN_BP_BILL_CHO_XAC_NHAN_CTIET with
        /// the post-office list as the fifth argument. It uses the bill_cho_xac_nhan template.
        /// </summary>
        private void bill_cho_xac_nhan_ctiet_excel(string b_kieu_in)
        {
            Cthuvien.se.se_nsd f = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dt = new DataSet();
            DataTable dr = new DataTable();
            DataTable dr1 = new DataTable();
            string s_maKH = "";
            try { s_maKH = ma_kh.Text; } catch { }
            string s_maKH1 = "";
            try { s_maKH1 = ma_dt.Text; } catch { }
            int n_ngaT = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int n_ngaC = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string s_pt = "0";
            try { s_pt = tt_phat.Value.ToString(); } catch { }
            string s_bucuc = "";
            foreach (UltraGridRow row in this.ddl_buu_cuc.CheckedRows) s_bucuc += row.Cells["ma"].Value.ToString() + "/";
            string s_loaicod = "";
            try { s_loaicod = tt_knai.Value.ToString(); } catch { }
            try
            {
                // Same argument order as the grid view, so the export holds the rows the grid
                // shows for the same filters.
                object[] obj = { n_ngaT, n_ngaC, s_maKH,s_maKH1,s_bucuc, s_loaicod ,this.so_hieu.Text};
                dt = dbsql.Fds_LKE(obj, "CPN_BP_BILL_CHO_XAC_NHAN_CTIET");
                dr = dt.Tables[0];
                if (dr.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message);
                return;
            }
            dr1 = dr.Copy();
            dr1.TableName = "BK";
            ds.Tables.Add(dr1);
            DataTable dr3 = new DataTable();
            dr3.TableName = "CH";
            dr3.Columns.Add("ngay_d", typeof(string));
            dr3.Columns.Add("ngay_c", typeof(string));
            dr3.Rows.Add();
            dr3.Rows[0]["ngay_d"] = ngay_d.Text;
            dr3.Rows[0]["ngay_c"] = ngay_c.Text;
            ds.Tables.Add(dr3);

            // Used when PBP_KIEU_BC has no row for this key or the lookup throws.
            string tenfile = "bill_cho_xac_nhan";
            try
            {
                DataTable dr2 = dbsql.Fdt_LKE("bill_cho_xac_nhan", "PBP_KIEU_BC");
                tenfile = dr2.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string tenfile2 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float ng = 0;
                    float gio = 0;
                    try { ng = float.Parse(f.ten_db); gio = float.Parse(f.ten_dbo); } catch { }

                    c_excelmau.InputExcel(ds, tenfile + ".xml", @"output/", ref tenfile2, f.ten_sv,ng, gio, 0, 0);
                }
                catch (Exception e) { MessageBox.Show(e.Message); }
            }
            else
            {
                BC_KT frm = new BC_KT(ds, tenfile + ".rpt", "");
                frm.Show();
            }
        }

        /// <summary>
        /// An empty kind shows the returned items in the grid. Any other kind goes to the export,
        /// where "E" means Excel and other values mean the printable report.
        /// </summary>
        private void sl_hoan_ct(String b_kieu)
        {
            if (b_kieu == "") sl_hoan_ct_xem("");
            else sl_hoan_ct_excel(b_kieu);
        }
        /// <summary>
        /// Lists returned items. The procedure takes customer and partner first, then the dates and
        /// delivery status, with no post-office or COD filters.
        /// </summary>
        private void sl_hoan_ct_xem(string b_kieu_in)
        {
            Cthuvien.se.se_nsd f = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dt = new DataSet();
            DataTable dr = new DataTable();
            DataTable dr1 = new DataTable();
            string s_maKH = "";
            try { s_maKH = ma_kh.Text; } catch { }
            string s_maKH1 = "";
            try { s_maKH1 = ma_dt.Text; } catch { }
            
            int n_ngaT = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int n_ngaC = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string s_pt = "0";
            try { s_pt = tt_phat.Value.ToString(); } catch { }

            // Argument order differs from the bill procedures: the customer codes come before the
            // dates.
            object[] obj = { s_maKH, s_maKH1, n_ngaT, n_ngaC, s_pt };
            // Failures are swallowed, so the grid is bound to the empty table declared above.
            try
            {
                dt = dbsql.Fds_LKE(obj, "CPN_BK_HOAN_CT");
                dr = dt.Tables[0];
            }
            catch
            {
               
            }
            bang.P_BO_COT(ref dr, "stt,so_hieu,kluong,tinh,ly_do,ma_kh,ngay_ht,dchi_ct,ten_nhan,dthoai_nhan",1);

            this.gr_bke_hoan.DataSource = dr;           
        }
        /// <summary>
        /// Exports returned items through the same BK/CH DataSet layout, using the bd3_hoan
        /// template.
        /// </summary>
        private void sl_hoan_ct_excel(string b_kieu_in)
        {
            Cthuvien.se.se_nsd f = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dt = new DataSet();
            DataTable dr = new DataTable();
            DataTable dr1 = new DataTable();
            string s_maKH = "";
            try { s_maKH = ma_kh.Text; } catch { }
            string s_maKH1 = "";
            try { s_maKH1 = ma_dt.Text; } catch { }
            int n_ngaT = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int n_ngaC = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string s_pt = "0";
            try { s_pt = tt_phat.Value.ToString(); } catch { }

            object[] obj = { s_maKH, s_maKH1, n_ngaT, n_ngaC, s_pt };
            try
            {
                dt = dbsql.Fds_LKE(obj, "CPN_BK_HOAN_CT");
                dr = dt.Tables[0];
                if (dr.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message);
                return;
            }
            dr1 = dr.Copy();
            dr1.TableName = "BK";
            ds.Tables.Add(dr1);
            // The template expects so_bke and ten_bke header fields, so one row with empty strings
            // is supplied.
            DataTable dr3 = new DataTable();
            dr3.TableName = "CH";
            dr3.Columns.Add("so_bke", typeof(string));
            dr3.Columns.Add("ten_bke", typeof(string));     
            dr3.Rows.Add();
            dr3.Rows[0]["so_bke"] = "";
            dr3.Rows[0]["ten_bke"] = "";      
            ds.Tables.Add(dr3);

            string tenfile = "bd3_hoan";
            try
            {
                // The lookup key is upper case, while the fallback name is lower case.
                DataTable dr2 = dbsql.Fdt_LKE("BD3_HOAN", "PBP_KIEU_BC");
                tenfile = dr2.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string tenfile2 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float ng = 0;
                    float gio = 0;
                    try { ng = float.Parse(f.ten_db); gio = float.Parse(f.ten_dbo); } catch { }
                    c_excelmau.InputExcel(ds, tenfile + ".xml", @"output/", ref tenfile2, f.ten_sv, ng, gio, 0, 0);
                }
                catch (Exception e) { MessageBox.Show(e.Message); }
            }
            else
            {
                BC_KT frm = new BC_KT(ds, tenfile + ".rpt", "");
                frm.Show();
            }
        }

        
        /// <summary>
        /// Returns 0 when parsing fails for any reason: "12" gives 12, while "abc", null or
        /// "3000000000" (beyond int range) give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int n_bien;
            try { n_bien = int.Parse(b_bien); }
            catch { n_bien = 0; }
            return n_bien;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {
        }

        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }

        private void Xem_tt_ct()
        {
            try
            {
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// The Excel button passes kind "E" to the shared report chooser.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            chon_bc("E");
        }

        /// <summary>
        /// On leaving a non-empty box, the typed text is replaced by the selected row's "ma" code.
        /// With no selected row, the access throws, is swallowed, and the typed text stays.
        /// </summary>
        private void ma_dt_Leave(object sender, EventArgs e)
        {
            if (ma_dt.Text.Trim() != "")
            {
                try { ma_dt.Text = this.ma_dt.SelectedRow.Cells["ma"].Text; }
                catch { }
            }
        }

        /// <summary>
        /// Same replacement as the partner box but without the empty-text check, so an empty box
        /// also tries the selected row.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try { ma_kh.Text = this.ma_kh.SelectedRow.Cells["ma"].Text; }
            catch { }
        }

        private void dr_mau_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer components only on explicit disposal, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
