/*
 * Drives a Windows Forms screen for a listing grid (gr_lke) of bills grouped under a voucher.
 * Checkbox handlers pass their box to chon_cot to toggle a grid column, and CT_TREO and CT_QT set
 * whole groups of those boxes from the trang_thai and tn_qt fields. KTRA_BILL_SDBS loads a voucher
 * through P_CTU_CT. It either appends to the shared Cthuvien.se.ket_qua and dv_gt tables when
 * amending, or fills the header controls, replaces those tables and binds the grid. Many branches
 * key on the user's unit code from Cthuvien.se.Fse_KTRA(). Form fields such as b_so_id_ctu,
 * b_so_id_sdbs and b_enter are read and written across handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// Moves each UltraCheckEditor directly in Controls left by b_dai pixels when its Text
        /// parses as an integer greater than b_vtri. Editors whose Text is not an integer throw in
        /// int.Parse and are left where they are by the empty catch. Example: with b_dai 20 and
        /// b_vtri 3, an editor reading "5" shifts 20 px left and one reading "2" stays put.
        /// Controls nested in containers are not visited.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control b in Controls)
            {
                if (b is UltraCheckEditor)
                {
                    try
                    {
                        if (int.Parse(b.Text) > b_vtri)
                        {
                            b.Left -= b_dai;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Passes pt_tt to chon_cot, so it toggles the same column as pt_tt_CheckedChanged.
        /// </summary>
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
        /// Sets editability of the cod column, and for some units cuoc_chinh and dthu, before a
        /// cell activates. CellActivation is set on the column, so it applies to every row and is
        /// recomputed on each activation from the active row's values. Rows whose so_id is empty
        /// leave the settings as they were.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            // Reads gr_lke.ActiveRow at the moment of the event.
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (se_nsd.ma_dvi == "740")
                {
                    // A "C" answer from FQL_HOI_Q locks cod outright. Otherwise cod is editable
                    // only when the active row's cod is neither "0" nor blank. The single &
                    // evaluates both tests.
                    if(Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.NoEdit;
                    }
                    else
                    {
                        //cột cod
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0"
                            & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation
                                = Activation.AllowEdit;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation
                            = Activation.NoEdit;
                    }
                }
                //180,181,182,183,184,185
                if (se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183"|| se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "185")
                {
                    // Same rule as for unit 740. In the non-locked branch, units 180–185 also
                    // unlock cuoc_chinh and dthu, whatever the cod value.
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.NoEdit;
                    }
                    else
                    {
                        //cột cod
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0"
                            & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation
                                = Activation.AllowEdit;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation
                            = Activation.NoEdit;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation
                            = Activation.AllowEdit;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation
                            = Activation.AllowEdit;
                    }
                }
            }
            else
            {
            }
        }


        /// <summary>
        /// Prints by calling bill_a5_ttiep with an empty string argument.
        /// </summary>
        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }


        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

        /// <summary>
        /// For status "Treo" it unchecks the column boxes and makes vat editable. Otherwise it
        /// re-checks them and enables cuoc_bs, dthu and ma_nt, but only when b_so_id_sdbs is "0".
        /// When amending, the boxes keep their current states. In both cases the chon_cot calls at
        /// the end bring the grid columns in line with the boxes.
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
                huyen.Checked = false;

                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;

                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;

                dthu.Checked = false;
                cod.Checked = false;

                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation
                = Activation.AllowEdit;
            }
            else
            {
                //nếu là lần đầu lên bản kê
                if (b_so_id_sdbs == "0")
                {
                    // cuoc_bs and dthu are unchecked in the "Treo" branch, but here they are only
                    // enabled, so their Checked state is not restored.
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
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

            // Runs on every path, so it also re-syncs the columns when no box was changed above.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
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
        /// "QT" gives the international layout: bill_dtac and dchi are checked, most money columns
        /// are hidden and vat is editable. Any other value restores the domestic set of boxes and
        /// sets the currency to VND.
        /// </summary>
        private void CT_QT()
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true; //tính toán đối tác
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;

                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;

                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation
                    = Activation.AllowEdit;
                // When ma_nt is enabled, currency defaults to USD except for the listed units,
                // which keep whatever ma_nt already holds.
                if (ma_nt.Enabled)
                {
                    if (se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "533" || se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531")
                    {
                    }
                    else
                    {
                        ma_nt.Text = "USD";
                    }
                }
               
            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;

                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                // ma_nt.Enabled was set true just above, so this test always passes and VND is
                // always written.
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

        /// <summary>
        /// Runs only when amending. It writes "-1" into cuoc_phat of the first grid row, so the
        /// grid must hold at least one row or Rows[0] throws.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            //lấy thành tiền mã bổ sung
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }

        }


        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns three tables in a fixed order that callers index by position. Table 0 is the
        /// header from a procedure chosen by b_kieu_cty and unit, table 1 comes from
        /// CPN_CTU_CHI_TIET_1_2 and table 2 from CPN_CTU_CHI_TIET_1_3. Both ids go unchanged to
        /// each call. Example: b_kieu_cty "560" with unit "590" uses CPN_CTU_CHI_TIET_2_1_590.
        /// "560" with unit "150" uses CPN_CTU_CHI_TIET_2_1_560. Any other b_kieu_cty keeps
        /// CPN_CTU_CHI_TIET_2_1.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            //1. lấy dữ liệu
            var ds = new DataSet();
            object[] p1 = { b_so_id_ctu, b_so_id };
            //cập nhật theo mã 560
            string so_proc = "CPN_CTU_CHI_TIET_2_1";

            if (b_kieu_cty == "560")
            {
                if (se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "851" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "591")
                {
                    so_proc = "CPN_CTU_CHI_TIET_2_1_590";
                }
                else
                {
                    so_proc = "CPN_CTU_CHI_TIET_2_1_560";
                }
            }
            DataTable dt_TT = dbsql.Fdt_LK_DR(p1, so_proc);
            ds.Tables.Add(dt_TT);
            DataTable dt_TT1 = dbsql.Fdt_LK_DR(p1, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt_TT1);
            DataTable dt_TT2 = dbsql.Fdt_LK_DR(p1, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dt_TT2);
            return ds;
        }

        /// <summary>
        /// Loads a voucher into the form. It stores the voucher id in b_so_id_ctu, fetches it with
        /// P_CTU_CT, then takes one of two paths. The amend path appends rows to the shared tables;
        /// the first-load path fills header controls and replaces them. Both finish by binding
        /// ultraDataSource1 to gr_lke, totalling, numbering rows, re-running CT_TREO and applying
        /// unit-specific layouts. Any exception is shown in a message box rather than propagated.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
                // Counted before reloading, so it reflects rows already bound from an earlier
                // load. A zero count sends even an amendment down the first-load path.
                int so_dong = ultraDataSource1.Rows.Count;
                //xac dinh so bill
                gr_lke.Enabled = true;
                // A b_id_ctu of "0" means the id is taken from the active row of gr_ctu, which
                // must then have an active row.
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                //1. lấy dữ liệu
                var ds = new DataSet();
                ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                //sao chép bảng liệt kê
                var dt_LK = ds.Tables[1].Copy();
                // P_DON works on a copy, so ds.Tables[1] stays as loaded for the row-count checks
                // below.
                bang.P_DON(ref dt_LK, "so_cod");
                //2 lấy dữ liệu
                DataTable dt_TT = ds.Tables[0];
                //Nếu đang sửa bản kê chỉ bổ sung hay chỉ sửa
                if (b_so_id_sdbs != "0" & so_dong > 0)
                {
                    try
                    {
                        // Errors while appending to the shared tables are swallowed so the rest of
                        // the amendment still runs.
                        if (ds.Tables[1].Rows.Count > 0)
                            bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt_LK); //them thêm hàng
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds.Tables[2]);
                    }
                    catch
                    {
                    }

                    // Always true here because the enclosing branch already requires so_dong > 0.
                    // It locks the header fields during an amendment.
                    if (so_dong > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }

                    // These columns are dropped from the header table before it is bound. The
                    // first-load path reads gio_nh and ma_nt into controls before dropping them.
                    Cthuvien.bang.P_BO_COT(ref dt_TT, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt_TT, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt_TT, "ma_tke");

                    // Binds using the three-argument overload with 1, while the first-load path
                    // uses the two-argument overload.
                    bang.bang_ultra(ref ultraDataSource1, dt_TT, 1);
                }
                else
                {
                    // Reads row 0 without a count check. An empty header table throws here and
                    // ends in the outer message box.
                    var b_ten_ctu = dt_TT.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(dt_TT.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_TT.Rows[0]["ma_dvi_htai"].ToString();

                    // A header vat of "0" checks chk_vat only for units 150, 170, 171, 720 and
                    // 840; any other vat value checks it. Unit 640 is then checked regardless.
                    if (dt_TT.Rows[0]["vat"].ToString() == "0")
                    {
                        if (se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi=="840")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else
                        chk_vat.Checked = true;

                    if (se_nsd.ma_dvi == "640")
                        chk_vat.Checked = true;
                    try
                    {
                        // Rows are cleared first, so if the new tables below are empty the shared
                        // tables stay empty rather than keeping the previous voucher's rows.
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

                    // The shared tables are replaced with copies only when the loaded tables have
                    // rows.
                    if (ds.Tables[1].Rows.Count > 0) Cthuvien.se.ket_qua = dt_LK.Copy();
                    if (ds.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = ds.Tables[2].Copy();//lay dich vu GT

			        if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                    {
				        nguoi_nhan.SelectedValue =dt_TT.Rows[0]["ng_nhan"].ToString();
			         
                    }
			
                    try
                    {
                        var ma_nt1 = dt_TT.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt1;

                        // A two-character ma_tinh switches tn_qt to "QT" and keeps the header's
                        // currency. Any other length forces ma_nt to VND, overwriting the value
                        // just set. Example: "AB" gives QT, while "ABC" gives VND.
                        if (dt_TT.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                        else
                        {
                            ma_nt.Text = "VND";
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        knoi.SelectedValue = dt_TT.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // A blank or unreadable gio_nh falls back to the current time as HH:mm.
                        gio_nh.Text = dt_TT.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }
                    Cthuvien.bang.P_BO_COT(ref dt_TT, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt_TT, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt_TT, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_TT.Rows[0]["nsd"]);
                    //+++++++++++++++++++++++++++++++++++++++++++++++++++
                    //3.  xét định dạng đối với tiền từ điển
                    if (ma_nt.Text == "USD")
                    {
                        // Only USD changes formats, and the six money columns all get the same
                        // pattern. Unit 231 gets "###.###.###.##" and every other unit gets
                        // "###.###.###.####". Other currencies keep the columns' existing formats.
                        var ss1 = "###.###.###";
                        if (se_nsd.ma_dvi == "231")
                            ss1 += ".##";
                        else
                            ss1 += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = ss1;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = ss1;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = ss1;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = ss1;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = ss1;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = ss1;
                    }
                    ten_ctu.Text = b_ten_ctu;
                    bang.bang_ultra(ref ultraDataSource1, dt_TT);

                    // gr_sua runs only when the status is not "Treo".
                    if (trang_thai.Text != "Treo")//nếu nhâp chậm ko cho sửa
                    {
                        //sửa cột chính
                        gr_sua(gr_lke);
                    }

                    ma_bcuoc.SelectedValue = dt_TT.Rows[0]["bang_cuoc"].ToString();
                    var ngay_ht = dt_TT.Rows[0]["ngay_ht"].ToString();
                    // Expects ngay_ht as yyyyMMdd. Characters 6–7, then 4–5, then 0–3 are joined
                    // into ddMMyyyy for ngay_nh. A value shorter than eight characters throws into
                    // the outer catch.
                    ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);


                    // Loads BP_MA_TSC_XEM_CTIET with parameter 1 into the shared
                    // Cthuvien.se.b_dt_dv.
                    Cthuvien.se.b_dt_dv=dbsql.Fdt_LKE( new object[]{1},"BP_MA_TSC_XEM_CTIET");
                }
                //+++++++++++++

                gr_lke.DataSource = ultraDataSource1;

                // Totals and row numbering run after the data source is attached so they see the
                // new rows. CT_TREO then reapplies column visibility to the rebound grid.
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                //=============================
                if (se_nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }

                if (se_nsd.ma_dvi=="740" || se_nsd.ma_dvi =="741" )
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
        /// While amending, a b_so_hieu_enter flag of "1" pulls focus back to so_hieu once. The flag
        /// is then reset to "0", so the next Leave lets focus go.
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
            //method to check or uncheck items in column
            chon_cot(ng_nhan, gr_lke);
        }

        private void ng_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_phat, gr_lke);
        }


        /// <summary>
        /// Chooses a template workbook by unit code first and b_kieu_cty second, and the first
        /// match wins. A unit listed in an earlier branch gets that template even when b_kieu_cty
        /// is "560". Units 640 and every unlisted one get file_mau.xls.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            var file = "";
            if (se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "360")
            {
                file = Application.StartupPath + @"\bc\file_mau_150.xls";
            }
            else if (se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183"
                || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "185")
            {
                file = Application.StartupPath + @"\bc\file_mau_180.xls";
            }
            else if (se_nsd.ma_dvi == "310")
            {
                file = Application.StartupPath + @"\bc\file_mau_310.xls";
            }
            else if (se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685"
                || se_nsd.ma_dvi == "686" || se_nsd.ma_dvi == "687" || se_nsd.ma_dvi == "688" || se_nsd.ma_dvi == "689" || se_nsd.ma_dvi == "690" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "691" || se_nsd.ma_dvi == "500")
            {
                file = Application.StartupPath + @"\bc\file_mau_680.xls";
            }
            else if (se_nsd.ma_dvi == "730")
            {
                file = Application.StartupPath + @"\bc\file_mau_730.xls";
            }
            else if(se_nsd.ma_dvi == "850" ||se_nsd.ma_dvi=="851" || se_nsd.ma_dvi=="590" ||se_nsd.ma_dvi=="591" || se_nsd.ma_dvi=="592")
            {
                file = Application.StartupPath + @"\bc\file_mau_850.xls";
            }
            else if(b_kieu_cty=="560")
            {
                file = Application.StartupPath + @"\bc\file_mau_560.xls";
            }
            else if (se_nsd.ma_dvi == "640")
            {
                file = Application.StartupPath + @"\bc\file_mau.xls";
            }
            else
            {
                file = Application.StartupPath + @"\bc\file_mau.xls";
            }
            
            try
            {
                try
                {
                    // Opens the file with its associated application. Only a failure here triggers
                    // the COM fallback.
                    Process.Start(file);
                }
                catch (Exception)
                {
                    try
                    {
                        // Creates the COM object for the given CLSID and uses it as an Excel
                        // Application, opening the file visible and maximised.
                        var oXL =
                            (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(
                                Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                        var oWB = oXL.Workbooks.Open(file, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing);
                        oXL.Visible = true;
                        oXL.ActiveWindow.Zoom = 100;
                        oXL.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        oXL.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        // Forces collection and finalizers so COM wrappers created in the fallback
                        // are released.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }

                    // After the fallback runs, the exception from Process.Start is rethrown to the
                    // caller. A failure inside the fallback is rethrown instead, at the inner
                    // throw.
                    throw;
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// ma_bcuoc is shown exactly while chk_dtac is checked.
        /// </summary>
        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }

        /// <summary>
        /// Pressing Enter in tinh_gui starts a new voucher through ctu_moi.
        /// </summary>
        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }

        /// <summary>
        /// Reads the grid into a table and applies P_DON on so_hieu, unless chk_bill_td is checked
        /// or ten_ctu is non-blank. With no voucher loaded (b_so_id_ctu "0") and at most one row,
        /// it starts a new voucher. Otherwise, unit 520 copies the selected partner's "ma" into
        /// every grid row.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            var dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);

            if (chk_bill_td.Checked)
            {
            }
            else if (ten_ctu.Text.ToString().Trim() == "") //form lấp dữ liệu
                Cthuvien.bang.P_DON(ref dt, "so_hieu");
            if (b_so_id_ctu == "0" && (dt.Rows.Count == 0 || dt.Rows.Count == 1))
            {
                ctu_moi();
            }
            else
            {
                Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();

                //a. đảm bảo đúng mã cho đối tác
                if (se_nsd.ma_dvi == "520")
                {
                    var ma_ktac = ten_ctu.SelectedRow.Cells["ma"].Text;
                    if (dt.Rows.Count > 0)
                    {
                        // Uses dt's row count to index gr_lke.Rows, relying on the two having
                        // matching rows. Each row is flagged ch_ct "1" and has its charges
                        // recomputed.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            gr_lke.Rows[i].Cells["ma_kh"].Value = ma_ktac;
                            gr_lke.Rows[i].Cells["ch_ct"].Value = "1";

                            cuoc_chinh_dong(i);
                            cuoc_bs_dong(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Imports partner bills from Sheet1 of a chosen workbook. The first row supplies column
        /// names, the fourth column becomes "cuoc", and charges are rounded to integers. The result
        /// is sent as XML to CPN_BILL_DTAC_NH_EXCEL. Cancelling the dialog leaves filepath empty
        /// and returns.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var filepath = string.Empty;
            DataTable dt = new DataTable();
            dt.TableName = "bill";
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            theDialog.Title = "Select a Excel file";
            if (theDialog.ShowDialog() == DialogResult.OK)
                filepath = theDialog.FileName;
            if (filepath == string.Empty)
                return;

            try
            {
                OleDbConnection conn = new OleDbConnection();
                // Any path containing "xlsx" uses the ACE provider and other paths use Jet. HDR=NO
                // makes the header row arrive as data, which is why row 0 is read for names and
                // then deleted.
                if (filepath.Contains("xlsx"))
                {
                    conn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filepath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    conn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                OleDbDataAdapter adap = new OleDbDataAdapter("select * from  [Sheet1$]", conn);

                adap.Fill(dt);

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Columns 0–2 take their names from row 0 and column 3 is named "cuoc". Each
                    // pass with i above 3 removes the column currently at position 4. Errors there
                    // are swallowed.
                    if (i < 4)
                    {
                        if (i == 3)
                        {
                            dt.Columns[i].ColumnName = "cuoc";
                        }
                        else
                            dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                    }

                    try
                    {
                        if (i > 3)
                            dt.Columns.RemoveAt(4);
                    }
                    catch
                    {
                    }
                }

                // Deletes the header row once names are taken. AcceptChanges commits the deletion
                // so the row no longer appears in Rows.
                dt.Rows[0].Delete();
                dt.AcceptChanges();
                bang.P_DON(ref dt, "so_bill");

                var cols = dt.Columns;
                // Adds an empty "cuoc" column when the sheet had fewer than four columns, so the
                // loop below can read it.
                if (cols.Contains("cuoc"))
                {
                }
                else
                {
                    dt.Columns.Add("cuoc");
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        dt.Rows[i]["cuoc"] = "0";
                    }

                    // Strips commas, parses as double and rounds to a whole number. Example:
                    // "1,234.6" becomes 1234.6, then 1235. A non-numeric value throws here into
                    // the outer catch.
                    dt.Rows[i]["cuoc"] = Math.Round(double.Parse(dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "")),0);
                    try
                    {
                        // If the rounded value does not parse as int, the 0-based data row index
                        // is shown and the import stops before anything is sent.
                        dt.Rows[i]["cuoc"] = int.Parse(dt.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        MessageBox.Show("lỗi cước dòng: " + i.ToString());
                        return;
                    }
                }

                string xmlCust = bang.bang_xml(dt);
                dbsql.P_GOIHAM(xmlCust, "CPN_BILL_DTAC_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void so_hieu_TextChanged(object sender, EventArgs e)
        {
        }

        private void tong_cuoc_Click(object sender, EventArgs e)
        {
        }

        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            //kiểm tra ngày làm việc
            int ngay_tn;
            // A result of 30000101 from CNG_SO shows an error and returns focus to ngay_nh.
            ngay_tn = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_tn == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
            }
            else if (b_so_id_ctu == "0")
                MessageBox.Show("loi:chua chon bang ke:loi");
            else if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                object[] p =
                {
                    b_so_id_ctu,
                    ngay_tn,
                    ten_ctu.Text
                };
                try
                {
                    dbsql.P_GOIHAM(p, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cod, gr_lke);
        }

        private void gr_lke_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears b_enter while ktra_dthu runs so the check does not see it, then restores the
        /// saved value. Leaving either dthu or dthu_qd checks the "dthu" column, and only when the
        /// currency is VND.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            var s_enter = b_enter;
            b_enter = false;
            var tencot = gr_lke.ActiveCell.Column.Key;
            if ((tencot == "dthu") & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            if (tencot == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            b_enter = s_enter;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            var ds = new DataSet();
            var bke = new DataTable();
            var bke1 = new DataTable(); //bảng kê
            var dai_dien = new DataTable();

            var ds1 = new DataSet();
            // Reloads the voucher header with so_id "0" and exports table 0 of the result.
            ds1 = P_CTU_CT(b_so_id_ctu, "0");
            var ctu = ds1.Tables[0];

            // These units export the header table directly. Others fill an XML template with a
            // "BK" copy of the table and a one-row "CH" table holding ngay_nh and ten_ctu.
            if (se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi=="851")
            {
                bang.Excel_FromDataTable(ctu);
            }
            else
            {
                bke = ctu.Copy();
                bke.TableName = "BK";

                var ch1 = new DataTable();
                ch1.TableName = "CH";
                ch1.Columns.Add("ngay_ht", typeof(string));
                ch1.Columns.Add("ten_bke", typeof(string));
                ch1.Rows.Add();

                ch1.Rows[0]["ngay_ht"] = ngay_nh.Text;
                ch1.Rows[0]["ten_bke"] = ten_ctu.Text;

                ds.Tables.Add(bke);
                ds.Tables.Add(ch1);
                var ccc = "";
		
                //nếu là bưu cục tân thuận
                var bke_tsn = "BKE_CT";
                // Unit 360 uses the BKE_CT_360 template in place of BKE_CT.
                if (se_nsd.ma_dvi == "360")
                {
                    bke_tsn = "BKE_CT_360";
                }
                try
                {
                    // Both offsets are 0 on every path before being passed to InputExcel.
                    Single tsn_tren = 0;
                    Single tsn_duoi = 0;
                    try
                    {
                        tsn_tren = 0;
                        tsn_duoi = 0;
                    }
                    catch
                    {
                    }

                    // Fills the template from ds and writes under output/. Errors are shown in a
                    // message box.
                    c_excelmau.InputExcel(ds, bke_tsn + ".xml", "output/", ref ccc,se_nsd.ten_sv, tsn_tren, tsn_duoi, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
