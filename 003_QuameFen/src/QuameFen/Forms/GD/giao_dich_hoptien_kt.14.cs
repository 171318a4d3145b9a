/*
 * Handles the grid and printing side of a transaction entry form, where the user's unit code
 * (nsd.ma_dvi) picks queries, report files, number formats and template workbooks. The grid's
 * columns come from a stored configuration. A row of check editors whose Text holds a numeric
 * position is shifted left or right so it stays lined up with the columns as they are hidden or
 * widened. KTRA_BILL_SDBS loads a voucher's three detail tables and binds them to the grid through
 * ultraDataSource1. It fills the shared tables Cthuvien.se.ket_qua and Cthuvien.se.dv_gt. It then
 * calls CT_TREO, so the column toggles are applied only after the data is bound. Other methods
 * build a Code 128B barcode string, print a receipt for the selected row, and open an Excel
 * template.
 */
using System;
using Cthuvien;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Data.OracleClient;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using System.Runtime.InteropServices;
using System.Management;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds a Code 128B string by hand. The weighted sum starts at 104, and each character
        /// adds its code value times its 1-based position, where the code value is char minus 32
        /// or, below 32, char plus 64. The sum is taken mod 103 and mapped back to a character by
        /// adding 32 when it is under 95, otherwise 100. The input is wrapped in fixed characters
        /// 204 and 206. Example: "A" gives 104 + 33*1 = 137, and 137 % 103 = 34, which maps to 34 +
        /// 32 = 66, so 'B' is the check character.
        /// </summary>
        public string GetCode128B(string inputData)//Code 128B
        {
            //Chuỗi trả kết quả                  
            string result = "";
            int weighted_sum = 104;   //START_B
            int i;
            int j;
            for ( i = 0; i <= inputData.Length -1; i++)
            {
                // Positions are 1-based here, so the first character is weighted by 1 and not 0.
                if (inputData[i] >= 32) weighted_sum = weighted_sum + (((inputData[i]) - 32) * (i + 1));
                else weighted_sum = weighted_sum + (((inputData[i]) + 64) * (i + 1));
            }

            // For empty input the sum stays 104, which gives 1 and a check character of '!' (33).
            weighted_sum = weighted_sum % 103; //Sô check sum phục vụ cho việc kiểm tra khi scan Barcode_____
            j = weighted_sum;
            if (j < 95) j = j + 32;
            else j = j + 100;
            result = Convert.ToChar(204) + inputData + Convert.ToChar(j) + Convert.ToChar(206);  //ghép chuỗi len Return
            return result;
        }
        void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable _dt = new DataTable();
            DataTable _dt1 = new DataTable();
            DataTable _dt2 = new DataTable();
            DataSet ds_bk = new DataSet();
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // Fi_TIM_ROW gives a negative value when no grid row is picked, and printing stops
            // with a message.
            int _n_dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (_n_dong < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
           
            string _so_bc = gr_lke.Rows[_n_dong].Cells["so_id"].Value.ToString();
            object[] _mang = { _so_bc };

            // Unit 300 reads the receipt data from its own query; every other unit uses the shared
            // one.
            string _p_cot = "CPN_PHIEU_THU";
            if (nsd.ma_dvi == "300") _p_cot = "CPN_PHIEU_THU_300";
            _dt = Cthuvien.dbsql.Fdt_LKE(_mang, _p_cot);
            // For units 682 and 850, the stored tien_chu value is passed through Fs_SO_CHU with
            // VND and "đồng" before printing. The first row must exist, because it is read by
            // index.
            if (nsd.ma_dvi == "682" || nsd.ma_dvi=="850")
            {
                _dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", _dt.Rows[0]["tien_chu"].ToString(),"đồng");
            }
            // The report reads this table by the name "TSO", so the name must be set before the
            // copy is added to the dataset.
            _dt.TableName = "TSO";
            ds_bk.Tables.Add(_dt.Copy());
            string ten_rpt = "phieu_thu";
            // The report name is first read from the PBP_KIEU_BC lookup. Any failure, including no
            // rows, keeps the default "phieu_thu".
            try
            {
                DataTable _dt3 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                ten_rpt = _dt3.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // These unit-specific overrides run after the lookup, so they always win over the
            // configured name.
            if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
            {
                
                ten_rpt = "phieu_thu_250_1";
            }
            if (nsd.ma_dvi == "300")
            {
                
                ten_rpt = "phieu_thu_300_2";
            }
            if (nsd.ma_dvi == "500")
            {
                // Units 500 and 181 switch report only when the mau_in text matches exactly; any
                // other text keeps the earlier choice.
                if (mau_in.Text.ToString() == "In Cuoc")
                {
                    ten_rpt = "phieu_thu_500_3";
                }
            }
            if (nsd.ma_dvi == "181")
            {
                if (mau_in.Text.ToString() == "Norrodor")
                {
                    ten_rpt = "phieu_thu_181_2";
                }
            }
            //in
            if (b_kieu == "xem")
            {
                // "xem" opens the report form for viewing. Any other kind builds the form with
                // mode "3" and never calls Show on it.
                BC_KT frm = new BC_KT(ds_bk, ten_rpt+".rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(ds_bk, ten_rpt + ".rpt", "3");
            }                                      
        }
        /// <summary>
        /// Applies the stored column configuration for the ("giao_dich", "gr_lke") grid. Each grid
        /// column whose key matches a config row's ma_cot is shown with the configured caption when
        /// "an" is "false", and hidden otherwise. Hiding a column also hides the check editor with
        /// the same name and pulls the later editors left. P_PBO then spreads the freed width over
        /// the remaining columns.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] _mang = { "giao_dich", "gr_lke" };

            DataTable _dt1 = Cthuvien.dbsql.Fdt_LKE(_mang, "CPN_CAU_HINH_GRID");
            
            // Every step below sits in one try block, so the first exception, such as a missing
            // column name, silently stops the rest of the layout.
            try
            {
                foreach (UltraGridColumn cot in e.Layout.Bands[0].Columns)
                {
                    for (int i = 0; i < _dt1.Rows.Count; i++)
                    {
                        if (cot.Key == _dt1.Rows[i]["ma_cot"].ToString())
                        {
                            if (_dt1.Rows[i]["an"].ToString() == "false")
                            {
                                cot.Hidden = false;
                                cot.Header.Caption = _dt1.Rows[i]["ten_cot"].ToString();
                                // Showing ten_kh also resets the widths of dchi, ghi_chu and
                                // ten_kh to fixed values.
                                if (cot.Key == "ten_kh")
                                {
                                    cot.Band.Columns["dchi"].Width = 50;
                                    cot.Band.Columns["ghi_chu"].Width = 50;
                                    cot.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                cot.Hidden = true;
                                // The search is recursive, so the matching check editor may sit
                                // inside a container.
                                Control[] _c = this.Controls.Find(cot.Key, true);
                                // A hidden phong column gives its whole width to ma_kh and does
                                // not go through P_PBO. The lookup result is indexed without a
                                // length check here.
                                if (cot.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += cot.Width;
                                    _c[0].Visible = false;
                                }
                                else
                                {
                                    if (_c != null && _c.Length > 0)
                                    {
                                        _c[0].Visible = false;
                                        try
                                        {
                                            // The editor's Text is its position. Text that is not
                                            // a number is skipped by the empty catch, and then
                                            // nothing is shifted.
                                            int _so1 = int.Parse(_c[0].Text);
                                            P_OFFSET_LUI(cot.Width, _so1);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // With no matching editor, editors after position 10 are
                                        // shifted, except for ng_phat.
                                        if(cot.Key!="ng_phat") P_OFFSET_LUI(cot.Width, 10);
                                    }
                                    P_PBO(cot.Width);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Spreads a freed width b_dai over seven equal shares: ma_kh 1, phong or dchi 1, dchi 2,
        /// kluong 1, vung_sau 1 and kluong_qd 1. Any remainder goes to ghi_chu. Example: b_dai 100
        /// gives a share of round(100/9) = 11, seven shares use 77, and ghi_chu gets 23. Each
        /// widening is followed by P_OFFSET with that column's position, so the editors to its
        /// right move by the same amount.
        /// </summary>
        void P_PBO(double b_dai)
        {
            int _phan_chia = int.Parse(Math.Round(b_dai / 9, 0).ToString());

            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += _phan_chia;
            P_OFFSET(_phan_chia, 2);
            // When phong is hidden, its share goes to dchi, so dchi then gets three shares in all.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += _phan_chia;
                P_OFFSET(_phan_chia, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += _phan_chia;
                P_OFFSET(_phan_chia, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += _phan_chia * 2;
            P_OFFSET(_phan_chia * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += _phan_chia;
            P_OFFSET(_phan_chia, 7);              
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += _phan_chia ;
            P_OFFSET(_phan_chia, 8);
            
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += _phan_chia;
            P_OFFSET(_phan_chia, 14);
            // b_dai is re-parsed from its text, which works only for whole numbers; callers pass
            // integer column widths.
            int _con_du = int.Parse(b_dai.ToString()) - _phan_chia * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += _con_du;

            P_OFFSET(_con_du, 12);                    
        }

        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor held directly in this.Controls whose Text
        /// parses to a position greater than b_vtri. Editors inside containers are not visited, and
        /// non-numeric Text is skipped through the catch.
        /// </summary>
        void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control _c in this.Controls)
                if (_c is UltraCheckEditor)
                    try
                    {
                        int _i = int.Parse(_c.Text);

                        if (_i > b_vtri)
                        {
                            _c.Left += b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
        }
        /// <summary>
        /// Mirror of P_OFFSET: editors after position b_vtri move left by b_dai, used when a column
        /// is hidden.
        /// </summary>
        void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control _c in this.Controls)
                if (_c is UltraCheckEditor)
                    try
                    {
                        int _i = int.Parse(_c.Text);

                        if (_i > b_vtri)
                        {
                            _c.Left -= b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
        }
        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        /// <summary>
        /// Only for unit 740 and a row with a so_id, this decides before each cell activation
        /// whether the cod column can be edited. It is editable when FQL_HOI_Q("CPN", "NBO", "Q")
        /// returns "C". Otherwise it is disabled once the row's cod holds a value other than "0" or
        /// blank.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (nsd.ma_dvi == "740")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO" ,"Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // The setting applies to the whole cod column, so it is recomputed on
                        // every activation to match the row being entered.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    
                }
            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// Syncs the column toggles with trang_thai. "Treo" unchecks them and disables the vat
        /// column. Otherwise, and only when b_so_id_sdbs is "0", they are checked again and
        /// cuoc_bs, dthu and ma_nt are enabled. Any other non-Treo case leaves the toggles as they
        /// are. The chon_cot calls at the end then push each toggle's state onto its grid column.
        /// vung_sau is set here but not in that list.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                ma_can.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    ma_can.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }

        /// <summary>
        /// Switches the toggles between the "QT" layout and the default one, and sets ma_nt to USD
        /// or VND. In the QT case the currency changes only if ma_nt is already enabled. The
        /// default branch enables ma_nt just before its check, so VND is always written there.
        /// Unlike CT_TREO, this list also applies vung_sau.
        /// </summary>
        private void CT_QT()
        {
            if (tn_qt.Text=="QT" )
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                ma_can.Checked = true;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                // The QT layout locks the vat column for editing.
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                if (ma_nt.Enabled) {
                    ma_nt.Text = "USD";
                }
            }      
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                ma_can.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        
        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only when b_so_id_sdbs is not "0", the first grid row's cuoc_phat is set to "-1"
            // whenever the selection changes. Grid row 0 must exist.
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";                
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns three tables in a fixed order: detail (with its own query for unit 920), then
        /// the CPN_CTU_CHI_TIET_1_2 rows, then the CPN_CTU_CHI_TIET_1_3 rows. Callers read them by
        /// index 0, 1 and 2, so the order of the Add calls must not change.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds = new DataSet();

            object[] _mang ={ b_so_id_ctu, b_so_id };
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            DataTable _dt;
            if(nsd.ma_dvi=="920") _dt= Cthuvien.dbsql.Fdt_LK_DR(_mang, "CPN_CTU_CHI_TIET_2_1_920_1");
            else _dt = Cthuvien.dbsql.Fdt_LK_DR(_mang, "CPN_CTU_CHI_TIET_2_1");
            ds.Tables.Add(_dt);
            DataTable _dt1 = Cthuvien.dbsql.Fdt_LK_DR(_mang, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(_dt1);
            DataTable _dt2 = Cthuvien.dbsql.Fdt_LK_DR(_mang, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(_dt2);
            return ds;
        }
        /// <summary>
        /// Same three-table layout as P_CTU_CT, but the first table comes from the Excel detail
        /// query and there is no unit-specific variant.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds = new DataSet();

            object[] _mang ={ b_so_id_ctu, b_so_id };

            DataTable _dt = Cthuvien.dbsql.Fdt_LK_DR(_mang, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds.Tables.Add(_dt);
            DataTable _dt1 = Cthuvien.dbsql.Fdt_LK_DR(_mang, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(_dt1);
            DataTable _dt2 = Cthuvien.dbsql.Fdt_LK_DR(_mang, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(_dt2);
            return ds;
        }
        /// <summary>
        /// Loads voucher b_so_id (voucher id b_id_ctu, or the active gr_ctu row when that is "0")
        /// into the grid. The chosen id is stored in the b_so_id_ctu field. If b_so_id_sdbs is not
        /// "0" and the grid source already had rows before the call, the new rows are appended to
        /// the shared tables and the grid, and the header controls are locked. Otherwise the header
        /// controls are filled from the first row and the shared tables are replaced. Both paths
        /// end by rebinding, totalling, numbering rows and reapplying CT_TREO.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                // The row count is taken before any rebinding, so it reflects what was loaded
                // earlier.
                int n_ctu = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds_ctu = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt_cvd = ds_ctu.Tables[1].Copy();
                // Table 1 is copied before P_DON runs on "so_cod", so the dataset's own table 1 is
                // not changed by it.
                Cthuvien.bang.P_DON(ref dt_cvd, "so_cod");
               
                DataTable dt = ds_ctu.Tables[0];
                if (b_so_id_sdbs != "0" & n_ctu > 0)
                {
                    try
                    {
                        // Append path: rows are added to the shared ket_qua and dv_gt tables. The
                        // empty catches hide failures such as those tables being null.
                        if (ds_ctu.Tables[1].Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt_cvd);
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (ds_ctu.Tables[2].Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds_ctu.Tables[2]);
                    }
                    catch
                    {
                    }
                    // Always true on this path, since the outer test already needed n_ctu > 0.
                    // Locking these controls keeps the header fixed while rows are appended.
                    if (n_ctu > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }

                    // gio_nh, ma_nt and ma_tke are dropped before binding. The extra argument 1 is
                    // passed to bang_ultra only on this path.
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt,1);                                       
                }
                else
                {
                    // Replace path: the first detail row is required here and supplies all the
                    // header values.
                    string _ten_ctu = dt.Rows[0]["ten_ctu"].ToString();

                    tui_so.Value = Cthuvien.chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                    
                    if (dt.Rows[0]["vat"].ToString() == "0")
                    {
                        // A vat of "0" still checks chk_vat for units 150, 170, 171 and 720. Unit
                        // 640 is checked after this in every case.
                        if (nsd.ma_dvi == "150" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                        
                    }                        
                    else chk_vat.Checked = true;
                    if (nsd.ma_dvi == "640")
                        chk_vat.Checked = true;
                    try
                    {
                        // The shared tables are cleared before being replaced. If table 1 or table
                        // 2 is empty, the cleared tables stay in place.
                        Cthuvien.se.ket_qua.Rows.Clear();
                    }
                    catch
                    {
                    }
                    try
                    {
                        Cthuvien.se.dv_gt.Rows.Clear();
                    }
                    catch
                    {
                    }
                    if (ds_ctu.Tables[1].Rows.Count > 0)
                        Cthuvien.se.ket_qua = dt_cvd.Copy();
                    if (ds_ctu.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = ds_ctu.Tables[2].Copy();
                    if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C") nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    string ngay;

                    try
                    {
                        string ma_nt1 = dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt1;
                        // A two-character ma_tinh switches tn_qt to "QT"; a failure here leaves
                        // both ma_nt and tn_qt unchanged.
                        if (dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                    }
                    catch
                    {
                    }
                           
                    try
                    {
                        knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }                
                    try
                    {
                        // A blank or missing gio_nh falls back to the current time in HH:mm.
                        gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }

                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }

                   

                    // These columns are removed only after gio_nh and ma_nt were read into
                    // controls above, so moving this earlier would lose those values.
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");
                    lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    
                    // USD amounts get decimals: two for unit 231, four for all other units, on six
                    // money columns.
                    if (ma_nt.Text == "USD")
                    {
                        string dinh_dang = "###.###.###";
                        if (nsd.ma_dvi == "231")
                            dinh_dang = dinh_dang + ".##";
                        else dinh_dang = dinh_dang + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = dinh_dang;
                    }                   
                    
                    ten_ctu.Text = _ten_ctu;                
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                    // Editing setup through gr_sua runs only when the state is not "Treo".
                    if(this.trang_thai.Text!="Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ngay = dt.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is expected as eight digits in year, month, day order. Characters
                    // 7–8, 5–6 and 1–4 are joined into day, month, year, and a shorter value
                    // throws into the outer catch.
                    ngay_nh.Text = ngay.Substring(6, 2) + ngay.Substring(4, 2) + ngay.Substring(0, 4);
                    Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Both paths rebind here. CT_TREO comes after binding, so the column toggles act
                // on the new columns.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if (nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                
                if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// When b_so_hieu_enter is "1" and b_so_id_sdbs is not "0", leaving so_hieu returns focus
        /// to it once. The flag is reset, so the next leave goes through.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";
                }
            }
        }

        private void kluong_qd_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_qd, gr_lke);
        }

        private void ng_nhan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_nhan, gr_lke);
        }

        private void ng_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_phat, gr_lke);
        }

        /// <summary>
        /// Picks a template workbook under the bc folder by unit code and opens it. The branches
        /// are checked in order, so unit 500, which appears in both the 740 and 680 lists, gets
        /// file_mau_740. Units not listed get file_mau.xls.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string _f_name = "";
            if (nsd.ma_dvi == "650")
            {
                _f_name = Application.StartupPath + "\\bc\\file_mau_650.xls";
            }
           
            else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "760" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "280" || nsd.ma_dvi == "260" || nsd.ma_dvi == "300"
                || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "350" || nsd.ma_dvi == "642"|| nsd.ma_dvi == "380"
                 || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460"
                  || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550"|| nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591")
            {
                _f_name = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "330" || nsd.ma_dvi == "360" || nsd.ma_dvi == "850")
            {
                _f_name = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
            {
                _f_name = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (nsd.ma_dvi == "310")
            {
                _f_name = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (nsd.ma_dvi == "680" ||nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689"|| nsd.ma_dvi == "690"
                || nsd.ma_dvi == "682" || nsd.ma_dvi == "500" || nsd.ma_dvi == "691")
            {
                _f_name = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (nsd.ma_dvi == "730")
            {
                _f_name = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else if (nsd.ma_dvi == "920")
            {
                _f_name = Application.StartupPath + "\\bc\\file_mau_920.xls";
            }
            else
            {
                _f_name = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                // Opening through the shell uses whatever program is registered for .xls files.
                System.Diagnostics.Process.Start(_f_name);
            }
            catch (Exception)
            {
                // If the shell open fails, Excel is started through COM from the given class id,
                // the workbook is opened with defaults for all optional arguments, and the window
                // is shown maximized at 100% zoom.
                try
                {
                    Microsoft.Office.Interop.Excel.Application _exApp =
                        (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance
                        (Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    Microsoft.Office.Interop.Excel._Workbook wb =
                        _exApp.Workbooks.Open(_f_name,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    _exApp.Visible = true;

                    _exApp.ActiveWindow.Zoom = 100;
                    _exApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    _exApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    
                    // A failure of the COM path as well goes up to the caller.
                    throw;
                }
                finally
                {
                    // Forcing a collection and waiting for finalizers lets the COM wrappers
                    // created above be released.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }  
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in tinh_gui starts a new voucher through ctu_moi.
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }

       
    }
}
