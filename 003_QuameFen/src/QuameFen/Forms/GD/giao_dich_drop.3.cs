/*
 * Handles keyboard entry and cell activation in the shipment grid gr_lke, and computes the main
 * freight charge for a row. gr_lke_KeyDown opens lookup forms on F1/F2, sends Enter to a checker
 * for each column, and moves the active cell on arrow keys. The Enter branch sets b_enter, which
 * gr_lke_AfterCellActivate requires before it does its work for each column: value lists, number
 * formats, weight masks, address and recipient lists, and a charge recompute. cuoc_chinh1 (active
 * row) and cuoc_chinh_dong (a given row) pick a tariff table, call P_CUOC_CHINH and write the
 * charge cells and b_phu_phi, then refresh totals. For unit code 190, P_HOI_MA_kh turns the short
 * customer name typed in the grid into the customer code.
 */
using Cthuvien;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
        /// <summary>
        /// Key handler for the grid. Every branch runs inside one try, and any exception is shown
        /// in a message box. The branches are separate ifs rather than else-ifs, so one key can
        /// match more than one block, as F1 on ma_kh or tinh does.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // The session user is fetched once, and its unit code ma_dvi chooses the unit-specific
            // branches below.
            se.se_nsd f_nsd = se.Fse_KTRA();
            try
            {
                string b_col = "";
                // If there is no active cell, reading the key throws and b_col stays empty, so
                // none of the column-specific branches match.
                try
                {
                    b_col = gr_lke.ActiveCell.Column.Key;
                }
                catch { };
                if (e.KeyCode == Keys.F2 && b_col == "vung_sau")
                {
                    
                    // For unit 190 the ma_kh cell holds a short name, which P_HOI_MA_kh maps to
                    // the customer code.
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (f_nsd.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }
                    
                }
                if (e.KeyCode == Keys.F1 && b_col == "vung_sau")
                {
                    
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (f_nsd.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }
                    string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // Records which bill the services form was opened for.
                    b_act_so_hieu = so_hieu;
                    string loai_bp = ma_bcuoc.SelectedValue.ToString();
                    // The entry date is turned into a number by chuyen.CNG_SO and then back into a
                    // string for the form's constructor.
                    string ngay_nh1 = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string kg = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string cuoc_chinh1 = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string ma_dv1 = f_nsd.ma_dvi;
                    string ma_tinh_den1 = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string ma_huyen_den1 = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string ma_tinh_di1 = tinh_gui.Text;
                    // A new services form is built only when form2.Ff_MO returns null for this
                    // name. Otherwise the returned instance is shown as it is, with whatever
                    // values it was created with.
                    transporter.Forms.GD.frm_dvgt frm_dvgt1 = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (frm_dvgt1 == null) frm_dvgt1 = new transporter.Forms.GD.frm_dvgt(so_hieu, ma_kh, loai_bp, kg, ma_dv1, ma_tinh_den1,
                        ma_huyen_den1, cuoc_chinh1, b_ma_vung, ngay_nh1, b_ma_dv, ma_tinh_di1);
                    // Making this form the Owner keeps the child window tied to it, so the child
                    // stays in front of this form and minimizes with it.
                    frm_dvgt1.Owner = this;
                    frm_dvgt1.Show();
                    frm_dvgt1.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_col == "ma_kh")
                {
                    
                    // F1 on the customer column opens the customer lookup, reusing any instance
                    // Ff_MO returns.
                    BP_MA_CN_KH frm_tinh1 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm_tinh1 == null) frm_tinh1 = new BP_MA_CN_KH();
                    frm_tinh1.Owner = this;
                    frm_tinh1.Show();
                    frm_tinh1.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_col == "ma_kh")
                {
                    
                    BP_MA_CN_KH frm_tinh1 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm_tinh1 == null) frm_tinh1 = new BP_MA_CN_KH();
                    frm_tinh1.Owner = this;
                    frm_tinh1.Show();
                    frm_tinh1.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_col == "tinh")
                {
                    
                    // F1 on the province column opens the province lookup.
                    BP_ma_tinh frm_tinh1 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (frm_tinh1 == null) frm_tinh1 = new BP_ma_tinh();
                    frm_tinh1.Owner = this;
                    frm_tinh1.Show();
                    frm_tinh1.Activate();
                }
                if (e.KeyCode == Keys.F1 && b_col == "kluong")
                {
                    
                    // The row's so_id is passed to the package-detail form. F1 and F2 on kluong
                    // take the same path.
                    string sk = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm_tinh1 = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm_tinh1 == null) frm_tinh1 = new frm_sk(sk);
                    frm_tinh1.Owner = this;
                    frm_tinh1.Show();
                    frm_tinh1.Activate();
                }
                if (e.KeyCode == Keys.F2 && b_col == "kluong")
                {
                    
                    string sk = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm_tinh1 = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm_tinh1 == null) frm_tinh1 = new frm_sk(sk);
                    frm_tinh1.Owner = this;
                    frm_tinh1.Show();
                    frm_tinh1.Activate();
                }
                // Enter sets b_enter, which unlocks the per-column work in
                // gr_lke_AfterCellActivate, and then calls the checker for the current column.
                // Columns without a checker move on with next_cell, using b_so_cot.
                if (e.KeyCode == Keys.Enter)
                {
                    b_enter = true;
                    switch (b_col)
                    {
                        case "bill_dtac":
                            ktra_bill_dtac(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            
                            ktra_bp(gr_lke, "so_hieu");
                            break;
                        case "loai_bp":
                            
                            ktra_loai_bp(gr_lke, "loai_bp");
                            
                            break;
                        case "ma_kh":
                            
                            ktra_kh(gr_lke, "ma_kh");
                            
                            break;
                        case "phong":
                            
                            next_cell(gr_lke, b_so_cot);
                           
                            break;
                        case "tinh":
                            
                            ktra_tinh(gr_lke, "tinh");
                           
                            break;
                        case "huyen":
                            
                            next_cell(gr_lke, b_so_cot);
                            
                            break;
                        case "kluong":
                            
                            ktra_kluong(gr_lke, "kluong");
                            
                            break;
                        case "vung_sau":
                            
                            ktra_dv(gr_lke, "vung_sau");

                            break;
                        case "cuoc_chinh":
                            
                            // Totals are recomputed from the edited main charge before focus
                            // leaves the cell.
                            tong_cuoc1();
                            next_cell(gr_lke, b_so_cot);

                            
                            break;
                        case "dthu":
                            
                            ktra_dthu(gr_lke, "dthu");
                            
                            break;
                        case "pt_tt":
                            
                            ktra_ttoan(gr_lke, "pt_tt");
                            
                            break;
                        case "ng_nhan":
                            
                            ktra_nv_gn(gr_lke, "ng_nhan");
                            
                            break;
                        case "cod":
                            
                            ktra_cod(gr_lke, "cod");
                            break;
                        default:
                            // On ng_phat, xuong_dong is called instead of moving to the next cell.
                            if (b_col == "ng_phat")
                            {
                                
                                xuong_dong(gr_lke);
                                
                            }
                            else next_cell(gr_lke, b_so_cot);
                            break;
                    }
                    
                }
                // Up/Down keep the same column and move one row, clamped to the grid. For example,
                // with 5 rows (ky = 4), Down on row 4 stays on row 4 and Up on row 0 stays on row
                // 0. For units 640, 641 and 642 the handler returns here, before any of the code
                // below runs.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    if (f_nsd.ma_dvi == "640" | f_nsd.ma_dvi == "641" | f_nsd.ma_dvi == "642")
                        
                        return;
                    
                    int b_dong = gr_lke.ActiveRow.Index;

                    int ky = gr_lke.Rows.Count - 1;

                    if (e.KeyCode == Keys.Down)
                    {
                        if (b_dong < ky) b_dong = b_dong + 1;
                    }
                    else
                    {
                        if (b_dong > 0) b_dong = b_dong - 1;
                    }
                    // On pt_tt the target row is computed but no cell is activated.
                    if (b_col != "pt_tt")
                    {
                        gr_lke.Rows[b_dong].Cells[b_col].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                // Right always calls next_cell. Left calls prev_cell, except on kluong_qd, where
                // the grid moves to the previous row in the band.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        
                        next_cell(gr_lke, b_so_cot);
                        
                    }
                    else
                    {
                        if(b_col == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.PrevRowInBand);
                            
                        }
                        else {
                            
                            prev_cell(gr_lke, b_so_cot);

                            
                            }
                        
                    }
                }
                // KIểm tra sự kiện của ô đang nhập là gì
                if (e.KeyCode == Keys.F1)
                {
                    // For ma_kh and tinh, F1 goes through Ff_MO and Show/Activate once more, this
                    // time without assigning Owner.
                    switch (b_col)
                    {
                        case "ma_kh":
                            
                            BP_MA_CN_KH frm_tinh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (frm_tinh == null) frm_tinh = new BP_MA_CN_KH();
                            frm_tinh.Show();
                            frm_tinh.Activate();
                            break;
                        case "tinh":
                            
                            BP_ma_tinh frm_tinh1 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (frm_tinh1 == null) frm_tinh1 = new BP_ma_tinh();
                            frm_tinh1.Show();
                            frm_tinh1.Activate();
                            break;

                    }
                    
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// Queries CPN_HOI_PPNL with customer, product type, destination province, district and
        /// sending province. The first cell of the result sets b_phu_phi, but only while b_phu_phi
        /// is still 0. A value that does not parse leaves it unchanged, and database errors are
        /// shown in a message box.
        /// </summary>
        private void P_HOI_PPNL()
        {
            se.se_nsd f_nsd = se.Fse_KTRA();
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (f_nsd.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string ma_tinh = tinh_gui.Text;
            object[] p = { ma_kh, b_loai_bp, b_tinh, b_huyen, ma_tinh };
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                    try
                    {
                        b_phu_phi = int.Parse(dt.Rows[0][0].ToString());
                    }
                    catch
                    { }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        
        /// <summary>
        /// Computes the active row's main charge. It resolves the customer and weight, chooses the
        /// currency flag and tariff table, calls P_CUOC_CHINH, checks currency and zero-charge
        /// rules, writes the charge cells and b_phu_phi, and finally calls tong_cuoc1. Each early
        /// return leaves cuoc_chinh as it stands at that point and skips the totals.
        /// </summary>
        private void cuoc_chinh1()
        {
            se.se_nsd f_nsd = se.Fse_KTRA();
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (f_nsd.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }

            // Removes mask placeholders and thousands separators, so "1,250__" becomes "1250".
            string b_kg = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For unit 210, the weight used is the larger of the entered weight and the sum of
            // kluong × so_luong over the bill's package rows. For example, packages of 3×2 and 5×1
            // give 11, which replaces an entered 10.
            if (f_nsd.ma_dvi == "210")
            {
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int tkg = 0;
                System.Data.DataTable dtsk = null;
                int ct = -1;
                try
                {
                    // Package rows come from the session cache se.b_dt_sk when the bill's so_id is
                    // there. Otherwise they are fetched through CPN_SK_XEM, but only for so_id
                    // above 100000.
                    ct = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id);
                }
                catch
                { };
                if (ct >= 0)
                    dtsk = bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id);
                else
                {
                    if (double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] sql1 = { so_id };
                            dtsk = dbsql.Fdt_LKE(sql1, "CPN_SK_XEM");
                        }
                        catch
                        { };
                    }
                }
                try
                {
                    // The bill's cached rows are replaced by the freshly found ones. If that
                    // throws, the found table, when not null, becomes the whole cache.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dtsk);
                }
                catch
                {
                    if (dtsk!=null)
                    {
                        se.b_dt_sk = dtsk.Copy();
                    }
                }
                try
                {
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                        {
                            // A weight or count that is not an integer throws, which ends the loop
                            // and keeps the sum reached so far.
                            tkg += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());

                        }
                    }
                }
                catch
                {
                };

                if (tkg > int.Parse(b_kg))
                {
                    b_kg = tkg.ToString();

                }
            }
            // The currency flag is 1 for USD bills or for international bills (tn_qt "QT"), and 0
            // otherwise.
            int ma_nt1;
            if (ma_nt.Text == "USD") ma_nt1 = 1;
            else ma_nt1 = 0;
            if (tn_qt.Text =="QT") ma_nt1 = 1;
           
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            
            int so_huyen = 0;
            try
            {
                // If the district cannot be converted, the method stops before touching any charge
                // cell.
                so_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return; 
            }
            string loai_bcuoc = "";
            // When chk_dtac is checked, the tariff table comes from the header ma_bcuoc, falling
            // back to "0" if nothing is selected. Otherwise it comes from the row's bang_cuoc.
            if (chk_dtac.Checked)
            {
                try
                {
                    loai_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    loai_bcuoc = "0";
                }
            }
            else
            {
                loai_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {

                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the table is
                // blanked. The next block then puts back the row's own bang_cuoc if it is neither
                // "0" nor empty, so in that case only the row's table or a blank is used.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    loai_bcuoc = "";

                }

            }
            catch
            { };
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    loai_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();

                }

            }
            // Zeroing first means any later early return leaves 0, not the previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string ma_tinh_di = tinh_gui.Text;
            int ngay_nh1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            try
            {

                // The result's first row carries the main charge in column 0, cuoc_phat in column
                // 1, the surcharge in column 2, cuoc_hx in column 4, and a ma_nt currency column.
                System.Data.DataTable dt = P_CUOC_CHINH(1, ma_kh, loai_bcuoc, loai_bp, b_kg, b_tinh,
                        so_huyen, ma_nt1, ma_tinh_di, ngay_nh1);
                // The grid's first row sets the document currency, with a blank result treated as
                // VND.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int iMAD = 0;
                try
                {
                    iMAD = gr_lke.ActiveCell.Row.Index;
                }
                catch { };
                // For the listed units, the first row sets the currency and every later row must
                // match it. A mismatch shows an error and returns with the charge left at 0. USD
                // results also switch the money columns to decimal formats.
                if (f_nsd.ma_dvi == "270" || f_nsd.ma_dvi == "490" || f_nsd.ma_dvi == "320"
                    || f_nsd.ma_dvi == "680" || f_nsd.ma_dvi == "681" || f_nsd.ma_dvi == "682" || f_nsd.ma_dvi == "683"
                    || f_nsd.ma_dvi == "684" || f_nsd.ma_dvi == "685" || f_nsd.ma_dvi == "686" || f_nsd.ma_dvi == "687"
                    || f_nsd.ma_dvi == "688" )
                {
                    if (iMAD == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (iMAD > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string b_format = "###.###.###";
                        if (f_nsd.ma_dvi == "231") b_format += ".##";
                        else b_format += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                    }

                }
                // A zero charge counts as "no tariff defined" and stops the method. Exempt are
                // unit 250 with the five listed customer codes, and company types 740 and 200.
                if (f_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                { }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") { }
                    else
                    {
                        if (dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                    
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                // The table actually used is written back to the row, so later recomputes without
                // chk_dtac reuse it.
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = loai_bcuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException er)
            {
                MessageBox.Show("loi: " + er.Message);
                return;
            }
            catch (Exception er)
            {
                MessageBox.Show("loi: " + er.Message);
                
                return;
            }
            // Totals are recomputed only after a successful lookup.
            tong_cuoc1();
            
            
            
        }
        /// <summary>
        /// Recomputes the main charge for the row at index b_dong, then calls tong_cuoc_dong for
        /// that row. Unlike cuoc_chinh1, it uses the customer cell as it is and sets the currency
        /// flag from ma_nt alone. It does not add package weights, read or check the bill currency,
        /// or restore the row's table after a "C" result.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kg = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int ma_nt1;
            if (ma_nt.Text == "USD") ma_nt1 = 1;
            else ma_nt1 = 0;
            string loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;

            int so_huyen = 0;
            try
            {
                so_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string loai_bcuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    loai_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    loai_bcuoc = "0";
                }
            }
            else
            {
                loai_bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // Here a "C" result from FQL_KTRA("khai_thac") blanks the table whatever
                // b_so_id_ctu holds.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    loai_bcuoc = "";

                }

            }
            catch
            { };
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string ma_tinh_di = tinh_gui.Text;
            int ngay_nh1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd f_nsd = se.Fse_KTRA();
            try
            {

                System.Data.DataTable dt = P_CUOC_CHINH(1, ma_kh, loai_bcuoc, loai_bp, b_kg, b_tinh,
                        so_huyen, ma_nt1, ma_tinh_di, ngay_nh1);
                if (f_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                { }
                else
                {
                    // The units exempt from the zero-charge check differ from cuoc_chinh1: units
                    // 520, 740, 741, 743, 641 and 320, plus unit 250 with the listed customer
                    // codes.
                    if (f_nsd.ma_dvi == "520" || f_nsd.ma_dvi == "740" || f_nsd.ma_dvi == "741" || f_nsd.ma_dvi == "743" || f_nsd.ma_dvi == "641" || f_nsd.ma_dvi == "320") { }
                    else
                    {
                        if (dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }

                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = loai_bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                // The surcharge is shared in b_phu_phi, so it holds the value from the last row
                // computed.
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException er)
            {
                MessageBox.Show("loi: " + er.Message);
                return;
            }
            catch (Exception er)
            {
                MessageBox.Show("loi: " + er.Message);

                return;
            }
            tong_cuoc_dong(b_dong);
        }
    }
}
