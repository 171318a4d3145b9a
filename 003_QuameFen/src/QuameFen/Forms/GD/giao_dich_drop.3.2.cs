/*
 * Reacts when the user moves into a cell of the gr_lke grid. It first fills row defaults, then,
 * only when b_enter is set, does column-specific work: it switches the value list, display format
 * or input mask, loads lookup tables into dropdowns, or calls the charge and check helpers of the
 * partial class. That work relies on form state shared with the rest of the class, such as
 * b_ma_kh_spx, b_dt_sp, dr_den and b_so_hieu_cu. A small helper also maps a ten_tat value to its
 * ma through the session table se.b_dt_ma_kh.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
        /// <summary>
        /// Reads the active cell's column key and row before anything else, so it expects a cell to
        /// be active when the event fires.
        /// </summary>
        private void gr_lke_AfterCellActivate(Object sender, EventArgs e)
        {
            // The session record's ma_dvi selects the unit-specific branches further down.
            se.se_nsd TK = se.Fse_KTRA(); ;
            string act_cot = gr_lke.ActiveCell.Column.Key;
            string act_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For ma_dvi "210", a row with an empty ma_kh gets b_ma_kh_spx, and that value is also
            // used for the address and name lookups below.
            if (TK.ma_dvi == "210" & act_ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                act_ma_kh = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            // Column work runs only when b_enter is true, and any exception from it is caught and
            // ignored here.
            if (b_enter)
            {
                try
                {
                    switch (act_cot)
                    {
                        // A visible tn_qt overrides the currency rule. For example, with ma_nt
                        // "USD" and tn_qt showing something other than "QT", the column ends with
                        // no value list.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            if(tn_qt.Visible)
                            {
                                if (tn_qt.Text=="QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }    
                            break;
                        case "kluong":
                            if (ma_nt.Text == "USD")
                            {
                                // Only for USD. For ma_dvi "231" the six money columns get
                                // "###.###.###.##", and for every other unit they get
                                // "###.###.###.####".
                                string b_kieu = "###.###.###";
                                if (TK.ma_dvi == "231") b_kieu += ".##"; else b_kieu += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_kieu;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_kieu;
                            }
                            try
                            {
                                // The mask is reset to its integer part before the decimal part is
                                // appended, so repeated activations don't stack suffixes. For
                                // so_tp 2 it becomes "nnn,nnn,nnn.nn", and an so_tp outside 1 to 6
                                // keeps the integer mask. If the loai_bp lookup throws, the catch
                                // leaves the reset mask in place.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int i = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int so_tp = int.Parse(b_dt_sp.Rows[i]["so_tp"].ToString());
                                string b_kieu_tp = "";
                                if (i >= 0)
                                {
                                    if (so_tp == 1) b_kieu_tp = ".n";
                                    if (so_tp == 2) b_kieu_tp = ".nn";
                                    if (so_tp == 3) b_kieu_tp = ".nnn";
                                    if (so_tp == 4) b_kieu_tp = ".nnnn";
                                    if (so_tp == 5) b_kieu_tp = ".nnnnn";
                                    if (so_tp == 6) b_kieu_tp = ".nnnnnn";
                                }
                                int h = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + b_kieu_tp;
                            }
                            catch
                            {
                            }
                            break;
                        case "dchi":
                            // Appends a fixed header text to ten_huyen every time this column is
                            // entered.
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit "631" loads nothing. Every other unit clears both cached
                                // tables and reloads the customer's address list through
                                // CPN_DCHI_KH_LKE, and load errors are shown in a message box.
                                if (TK.ma_dvi == "631") { }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(act_ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception b_loi)
                            {
                                MessageBox.Show(b_loi.Message);
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                if (TK.ma_dvi == "631") { }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    // Reloads the receiver names for the current ma_kh into
                                    // dr_ten_nhan through CPN_TEN_NHAN_LKE, except for unit "631".
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(act_ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception b_loi)
                            {
                                MessageBox.Show(b_loi.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The main charge is recomputed only when the cell is empty or "0", so
                            // a value already present is not overwritten.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            break;
                        case "tong_cuoc":
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            // Leaving a note recomputes the total only while dthu is unchecked.
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // Stores the so_hieu value present when the cell is entered into
                            // b_so_hieu_cu.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception )
                {

                }
            }
        }

        /// <summary>
        /// Finds the row whose ten_tat matches with bang.Fi_TIM_ROW and returns its ma as text. The
        /// index is used directly, so it must point to an existing row.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            int b_vt1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat);
            string new_ma_kh = se.b_dt_ma_kh.Rows[b_vt1]["ma"].ToString();
            return new_ma_kh;
        }

    }
}
