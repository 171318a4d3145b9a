/*
 * Works out and records cash-on-delivery charges for the active row of the gr_lke grid, and
 * handles the bill-number entry, toolbar and grid events of the giao_dich_580 form. tinh_cuoc_cod,
 * tinh_cuoc_cod_tem and tinh_cuoc_cod_exel each run two lookups through dbsql.Fdt_LKE: one keyed
 * by the customer code and one keyed by a rate or partner code. The thu_ho and chuyen_tien columns
 * of the first row of each result fill the cuoc_cod/cuoc_ct and cuoc_cod_dtac/cuoc_ct_dtac cells.
 * tinh_cuoc_cod_tem stores its sums in the b_tem_cuoc_cod fields, and tinh_cuoc_cod resets those
 * fields before it writes totals and a collection note into the row. so_hieu_KeyDown and BILL_CT
 * turn a typed bill number into a grid row or a loaded record, and share b_so_id_sdbs with later
 * steps.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using QuameFen.Forms.GD.Add_Info_BanPhat;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// Zeroes the shared b_tem_cuoc_cod fields first, so values left by an earlier
        /// tinh_cuoc_cod_tem run never carry over. A positive amount fills the COD, charge, total
        /// and note cells of the active row. Zero or a negative amount clears those cells instead.
        /// </summary>
        void tinh_cuoc_cod(int b_tien_cod)
        {
            se.se_nsd b = se.Fse_KTRA();

            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;

            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dtd = new DataTable();

                String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                String b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                // For unit "190" the grid's customer code goes through P_HOI_MA_kh before it is
                // used as the lookup key.
                if (b.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }

                String b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                String b_loai_bp_grid = gr_lke.ActiveRow.Cells["loai_bp"].Text;

                String b_loai_bp = "0";

                String b_ma_bcuoc = "";
                try
                {
                    // If nothing is selected in ma_bcuoc, SelectedValue is null and the empty
                    // catch leaves the rate code as "".
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }


                // These overrides run in order, so unit "630" ends with "ASEAN" even when
                // b_kieu_cty has already set "TUPHAT".
                if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_bcuoc = "TUPHAT";
                if (b.ma_dvi == "630") b_ma_bcuoc = "ASEAN";

                try
                {
                    object[] p_tenbang ={b_ma_kh,b_tien_cod,b_tinh,b_huyen,b_loai_bp} ;
                    object[] p1_tenbang ={ b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_loai_bp,chuyen.CNG_SO(ngay_nh.Text)} ;
                    object[] p2_tenbang = {b_ma_kh,b_tien_cod,b_tinh,b_huyen, b_loai_bp,b_loai_bp_grid} ;


                    // Units 180 to 185 and 300 use CPN_MA_COD_SP_CT, which also takes the row's
                    // loai_bp text. Every other unit uses CPN_MA_COD_CT with loai_bp fixed at "0".
                    if (b.ma_dvi == "181" || b.ma_dvi=="180" || b.ma_dvi=="182"
                       || b.ma_dvi == "183" || b.ma_dvi == "184" || b.ma_dvi == "185" || b.ma_dvi == "300")
                    {
                        dt = dbsql.Fdt_LKE(p2_tenbang, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                        dt = dbsql.Fdt_LKE(p_tenbang, "CPN_MA_COD_CT");
                    }

                    object[] p1_tenbang_dtac = { b_ma_bcuoc, b_tien_cod, b_tinh, b_huyen, b_loai_bp };

                    // The same CPN_MA_COD_CT lookup with the rate code in place of the customer
                    // code gives the partner-side figures.
                    dtd = dbsql.Fdt_LKE(p1_tenbang_dtac, "CPN_MA_COD_CT");

                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;

                    // Reads the first result row directly. If the customer lookup returns no rows,
                    // the outer catch ends the method, and only the so_cod, tien_hd and so_hd
                    // cells written above stay changed.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString() ;
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();

                    // The partner lookup has its own guard, so a missing partner row sets both
                    // partner cells to "0" and the customer figures still go through.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dtd.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dtd.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double b_tong_cuoc;
                    double b_tong_cuoc_dtac;

                    Int32 b_cuoc_cod = 0;
                    Int32 b_cuoc_cod_dtac = 0;

                    // cuoc_bs_temp runs before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read
                    // below, so this order must stay.
                    cuoc_bs_temp();

                    // The COD charge is the sum of both columns. For example, thu_ho 15000 and
                    // chuyen_tien 5000 give 20000. A value that does not parse leaves it at 0.
                    try { b_cuoc_cod = Int32.Parse(dt.Rows[0]["thu_ho"].ToString()) +
                                       Int32.Parse(dt.Rows[0]["chuyen_tien"].ToString()); }
                    catch { }

                    try { b_cuoc_cod_dtac = Int32.Parse(dtd.Rows[0]["thu_ho"].ToString()) +
                                            Int32.Parse(dtd.Rows[0]["chuyen_tien"].ToString()); }
                    catch { }

                    // Adds the service charge to the COD charge. With b_tem_cuoc_dv 30000 and the
                    // 20000 above, cuoc_bs becomes 50000. The partner total in cuoc_phat_bs is
                    // built the same way.
                    b_tong_cuoc = b_tem_cuoc_dv + b_cuoc_cod;
                    b_tong_cuoc_dtac = b_tem_cuoc_dv_dtac + b_cuoc_cod_dtac;

                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tong_cuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tong_cuoc_dtac;

                    String b_dthu = "";
                    String b_pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Text;
                    Double b_phi_tt = 0;

                    // A blank or non-numeric dthu cell counts as 0.
                    try { b_phi_tt = Double.Parse(gr_lke.ActiveRow.Cells["dthu"].Text); }
                    catch { }

                    Double b_tien_hd = Double.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text);

                    // For unit "650" with payment method "P", the amount shown in the note
                    // includes dthu. For example, 200000 plus 30000 shows 230000.
                    if (b.ma_dvi == "650" && b_pt_tt == "P")
                    {
                        try { b_tien_hd = b_tien_hd + b_phi_tt; }
                        catch { }
                    }
                    
                    if (b_kieu_cty == "740" || b_kieu_cty == "200" || b.ma_dvi == "200") //tuphat
                    {
                        // This branch writes the full amount, formatted by chuyen.CH_CSO, into the
                        // note text.
                        b_dthu = " Thu " + chuyen.CH_CSO(b_tien_hd.ToString(),-1) + "; ";

                        // Adds the text only if the note does not already contain it, so running
                        // the calculation again does not repeat it. Units "150" and "550" leave
                        // the note unchanged.
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Text.ToString().Contains(b_dthu))
                        {
                            if (b.ma_dvi == "150" || b.ma_dvi=="550")
                            { }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_dthu+ " " +gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        // Other units show the amount in thousands using integer division. For
                        // example, tien_hd 250000 gives "Thu 250K; " and 1500 gives "Thu 1K; ".
                        b_dthu = "Thu " + (Int32.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_dthu))
                        {
                            if (b.ma_dvi == "150")
                            { }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_dthu+" " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                      }

                    // For every unit except "150", the note is cut to its first 99 characters.
                    if (b.ma_dvi == "150") 
                    { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch { }
            }
            else
            {
                gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
                gr_lke.ActiveRow.Cells["so_hd"].Value = "";

                gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;

                gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
            }
        }

        /// <summary>
        /// Reads the amount from the row's cod cell and uses 0 when the cell does not parse. It
        /// writes the four charge cells, and keeps the two sums in b_tem_cuoc_cod and
        /// b_tem_cuoc_cod_dtac for later use. It does not touch totals or the note.
        /// </summary>
        void tinh_cuoc_cod_tem()
        {

            se.se_nsd b = se.Fse_KTRA();

            int b_tien_cod = 0;
            try { b_tien_cod = Int32.Parse(gr_lke.ActiveRow.Cells["cod"].Text); }
            catch { }

            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();

                DataTable dtd = new DataTable();

                String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                String b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                if (b.ma_dvi == "190")
                { 
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);  
                }
                
                String b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                String b_loai_bp = "0";

                String b_ma_bcuoc = "";
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }

                // The built-in rate-code overrides apply only when the row's bang_cuoc cell is
                // blank or "0". Otherwise the ma_bcuoc selection is used.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_bcuoc = "TUPHAT";
                    if (b.ma_dvi == "530") b_ma_bcuoc = "VIPTP";
                    if (b.ma_dvi == "630") b_ma_bcuoc = "ASEAN";
                }

                try
                {

                    object[] p_tenbang ={b_ma_kh,b_tien_cod,b_tinh,b_huyen,b_loai_bp} ;

                    dt = dbsql.Fdt_LKE(p_tenbang, "CPN_MA_COD_CT");

                    object[] p1_tenbang ={ b_ma_bcuoc, b_tien_cod, b_tinh, b_huyen, b_loai_bp } ;

                    dtd = dbsql.Fdt_LKE(p1_tenbang, "CPN_MA_COD_CT");

                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();

                    // Unlike tinh_cuoc_cod, a missing partner row here leaves the partner cells
                    // and the partner sum as they were, because the outer catch ends the method.
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dtd.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dtd.Rows[0]["chuyen_tien"].ToString();

                    try { b_tem_cuoc_cod = Int32.Parse(dt.Rows[0]["thu_ho"].ToString()) +
                                            Int32.Parse(dt.Rows[0]["chuyen_tien"].ToString()); }
                    catch { }

                    try { b_tem_cuoc_cod_dtac = Int32.Parse(dtd.Rows[0]["thu_ho"].ToString()) +
                                      Int32.Parse(dtd.Rows[0]["chuyen_tien"].ToString()); }
                    catch { }
                }
                catch { }
            }
        }

        /// <summary>
        /// Takes the bill data as arguments instead of reading them from the grid, then fills the
        /// bill-number, amount and four charge cells of the active row. It computes no totals and
        /// no note. Nothing is done when the amount is not positive.
        /// </summary>
        void tinh_cuoc_cod_exel(int b_tien_cod, String b_tinh, String b_huyen,
                                String b_ma_kh, String b_so_hieu, String b_ma_dtac)
        {
            se.se_nsd b = se.Fse_KTRA();

            if (b_tien_cod > 0)
            {
                String b_loai_bp = "0";

                // For every listed unit, the b_ma_dtac argument is replaced by "TUPHAT", so the
                // partner lookup ignores the caller's partner code for those units.
                if (b.ma_dvi == "650" || b.ma_dvi == "260" || b.ma_dvi == "261" || b.ma_dvi == "262"
                    || b.ma_dvi == "710" || b.ma_dvi == "720" || b.ma_dvi == "730" || b.ma_dvi == "740"
                    || b.ma_dvi == "743" || b.ma_dvi == "170" || b.ma_dvi == "171" || b.ma_dvi == "172"
                    || b.ma_dvi == "680" || b.ma_dvi == "681" || b.ma_dvi == "682" || b.ma_dvi == "683"
                    || b.ma_dvi == "684" || b.ma_dvi == "685" || b.ma_dvi == "686" || b.ma_dvi == "687"
                    || b.ma_dvi == "688" || b.ma_dvi == "689" || b.ma_dvi == "690" || b.ma_dvi == "691"
                    || b.ma_dvi == "760" || b.ma_dvi == "144" || b.ma_dvi == "141" || b.ma_dvi == "180"
                    || b.ma_dvi == "181" || b.ma_dvi == "182" || b.ma_dvi == "183" || b.ma_dvi == "184"
                    || b.ma_dvi == "110" || b.ma_dvi == "120" || b.ma_dvi == "150" || b.ma_dvi == "190"
                    || b.ma_dvi == "641" || b.ma_dvi == "280" || b.ma_dvi == "300" || b.ma_dvi == "260"
                    || b.ma_dvi == "310" || b.ma_dvi == "320" || b.ma_dvi == "620" || b.ma_dvi == "470"
                    || b.ma_dvi == "330" || b.ma_dvi == "350" || b.ma_dvi == "351" || b.ma_dvi == "642"
                    || b.ma_dvi == "380" || b.ma_dvi == "390" || b.ma_dvi == "400" || b.ma_dvi == "401"
                    || b.ma_dvi == "290" || b.ma_dvi == "420" || b.ma_dvi == "430" || b.ma_dvi == "440"
                    || b.ma_dvi == "460" || b.ma_dvi == "500" || b.ma_dvi == "220" || b.ma_dvi == "340"
                    || b.ma_dvi == "660" || b.ma_dvi == "631" || b.ma_dvi == "550" || b.ma_dvi == "510"
                    || b.ma_dvi == "580" || b.ma_dvi == "240" || b.ma_dvi == "590" || b.ma_dvi == "591"
                    || b.ma_dvi == "850" || b.ma_dvi == "900" || b.ma_dvi == "920" || b.ma_dvi == "910"
                    || b.ma_dvi == "700" || b.ma_dvi == "710" || b.ma_dvi == "550" || b.ma_dvi == "720"
                    || b.ma_dvi == "750" || b.ma_dvi == "751"
                    ) b_ma_dtac = "TUPHAT";
                // Unit "630" is not in the list above, so its "ASEAN" code is the only override it
                // gets.
                if (b.ma_dvi == "630") b_ma_dtac = "ASEAN";

                DataTable dt = new DataTable();
                DataTable dtd = new DataTable();

                try
                {
                    object[] p_tenbang ={b_ma_kh,b_tien_cod,b_tinh,b_huyen,b_loai_bp} ;

                    dt = dbsql.Fdt_LKE(p_tenbang, "CPN_MA_COD_CT");

                    object[] p1_tenbang ={ b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_loai_bp} ;

                    dtd = dbsql.Fdt_LKE(p1_tenbang, "CPN_MA_COD_CT");

                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;

                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();

                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dtd.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dtd.Rows[0]["chuyen_tien"].ToString();
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds a one-row table with eight string columns in the order the values are assigned
        /// below. Integer arguments are stored as their text form. The row is then merged into
        /// se.ket_qua by bill number.
        /// </summary>
        void luu_cod(String b_so_hieu,
                              String b_so_cod,
                              int b_tien_cod,
                              String b_so_hd,
                              int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            DataTable dd = new DataTable();
            dd.Columns.Add("so_hieu", typeof(string));
            dd.Columns.Add("so_cod", typeof(string));
            dd.Columns.Add("tien_hd", typeof(string));
            dd.Columns.Add("so_hd", typeof(string));
            dd.Columns.Add("cuoc_cod", typeof(string));
            dd.Columns.Add("cuoc_ct", typeof(string));

            dd.Columns.Add("cuoc_cod_dtac", typeof(string));
            dd.Columns.Add("cuoc_ct_dtac", typeof(string));


            dd.Rows.Add();
            dd.Rows[0][0] = b_so_hieu;
            dd.Rows[0][1] = b_so_cod;
            dd.Rows[0][2] = b_tien_cod;
            dd.Rows[0][3] = b_so_hd;
            dd.Rows[0][4] = b_cuoc_cod;
            dd.Rows[0][5] = b_cuoc_ct;
            dd.Rows[0][6] = b_cuoc_cod_dtac;
            dd.Rows[0][7] = b_cuoc_ct_dtac;

            // Marks the new row as unchanged before it is handed on to the merge.
            dd.AcceptChanges();
            try
            {
                // Removes any existing row with the same so_hieu first, so each bill appears at
                // most once in se.ket_qua.
                bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.ket_qua, dd);
            }
            catch (Exception)
            {
                // If the removal or the append throws, se.ket_qua is replaced by a copy of this
                // single row, and earlier rows are lost.
                se.ket_qua = dd.Copy();
            }
        }

        /// <summary>
        /// Builds a comma-separated list in the active cell. An empty cell gets ret_ma_kh's text,
        /// and a cell holding "A" becomes "A,B" when the text is "B".
        /// </summary>
        void ret_cod_TextChanged(object sender, EventArgs e)
        {
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else
              gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value?.ToString() + "," + ret_ma_kh.Text;
        }

        void btn_tt_Click(object sender, EventArgs e)
        {
            // Reuses a cpn_tt form when Ff_MO supplies one, and creates a new one only when it
            // returns null. Setting the owner before Show ties it to this form.
            cpn_tt f = (cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
            if (f == null) f = new cpn_tt();
            f.Owner = this;
            f.Show();
            f.Activate();
        }

        void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(bill_dtac, gr_lke);
        }

        void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }

        void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }


        void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // When chk_nt is checked, the exchange-rate label and box are hidden. Unchecking shows
            // them again and resets the box to b_tg, discarding any edit made earlier.
            if (chk_nt.Checked)
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }

        }

        void dthu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dthu, gr_lke);
        }

        /// <summary>
        /// A mouse click on the grid clears b_enter.
        /// </summary>
        void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = false;
        }
        void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// Handles bill-number entry. The Return key with enough characters moves focus to the
        /// bill's grid row, or clears the box for the next number. Each call sets b_so_hieu_enter:
        /// "-1" for a number that is too short, "0" for any other key, and "1" once a listed unit's
        /// bill has a positive dthu.
        /// </summary>
        void so_hieu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            se.se_nsd b = se.Fse_KTRA();

            // The minimum bill-number length is 4 characters, or 3 for unit "300".
            int b_so_hieu_gardenix_length = 4;
            if (b.ma_dvi == "300")
            { b_so_hieu_gardenix_length = 3; }

            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (so_hieu.Text.Length >= b_so_hieu_gardenix_length)
                {                    

                    // Locks p_phi, tong_cuoc and vat for editing once a bill number is accepted.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation= Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation= Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation= Activation.Disabled;

                    // Starts a new document and empties the data source only while b_so_id_sdbs is
                    // "0". This check has to come before BILL_CT, which can set that field.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }

                    b_chuyen_hang = "0";
                    BILL_CT();                   

                    // BILL_CT may already have loaded the bill, so the row is found again here by
                    // the upper-cased number.
                    Int32 b_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());

                    try
                    {
                        Double p_tien = Double.Parse(gr_lke.Rows[b_row].Cells["dthu"].Value.ToString());

                        // Units not in this list always go to the cell after so_hieu. Listed units
                        // with a positive dthu clear and refocus the textbox, so the next bill
                        // number can be scanned straight away.
                        if (!(b.ma_dvi == "650" || b.ma_dvi == "710" || b.ma_dvi == "720"
                           || b.ma_dvi == "630" || b.ma_dvi == "730" || b.ma_dvi == "740" || b.ma_dvi == "743"
                            || b.ma_dvi == "170" || b.ma_dvi == "171" || b.ma_dvi == "172"
                            || b.ma_dvi == "680" || b.ma_dvi == "681" || b.ma_dvi == "682" || b.ma_dvi == "683"
                            || b.ma_dvi == "684" || b.ma_dvi == "685" || b.ma_dvi == "686" || b.ma_dvi == "687"
                            || b.ma_dvi == "688" || b.ma_dvi == "689" || b.ma_dvi == "690" || b.ma_dvi == "691"
                            || b.ma_dvi == "760" || b.ma_dvi == "180" || b.ma_dvi == "181" || b.ma_dvi == "182"
                            || b.ma_dvi == "183" || b.ma_dvi == "184" || b.ma_dvi == "110" || b.ma_dvi == "120"
                            || b.ma_dvi == "150" || b.ma_dvi == "190" || b.ma_dvi == "641" || b.ma_dvi == "280"
                            || b.ma_dvi == "300" || b.ma_dvi == "260" || b.ma_dvi == "310" || b.ma_dvi == "320"
                            || b.ma_dvi == "620" || b.ma_dvi == "470" || b.ma_dvi == "330" || b.ma_dvi == "350"
                            || b.ma_dvi == "351" || b.ma_dvi == "642" || b.ma_dvi == "380" || b.ma_dvi == "390"
                            || b.ma_dvi == "400" || b.ma_dvi == "401" || b.ma_dvi == "290" || b.ma_dvi == "420"
                            || b.ma_dvi == "430" || b.ma_dvi == "440" || b.ma_dvi == "460" || b.ma_dvi == "500"
                            || b.ma_dvi == "220" || b.ma_dvi == "340" || b.ma_dvi == "660"
                            || b.ma_dvi == "550" || b.ma_dvi == "510" || b.ma_dvi == "580" || b.ma_dvi == "240"
                            || b.ma_dvi == "590" || b.ma_dvi == "591" || b.ma_dvi == "850" || b.ma_dvi == "900"
                            || b.ma_dvi == "920" || b.ma_dvi == "910" || b.ma_dvi == "130" || b.ma_dvi == "700"
                            || b.ma_dvi == "710" || b.ma_dvi == "720" || b.ma_dvi == "550" || b.ma_dvi == "750"
                            || b.ma_dvi == "751"))
                        {
                            gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.NextCell);
                        }
                        else
                        {

                            if (p_tien > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();

                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.NextCell);
                            }
                        }
                    }
                    catch
                    {
                        // If dthu cannot be read, or no row matched, this falls back to activating
                        // the row. If that fails too, the error text is shown in a message box.
                        try
                        {
                            gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.NextCell);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("lỗi:" + ex.Message);
                        }
                    }
                }
                else
                {
                    b_so_hieu_enter = "-1";
                    // Returning here skips the chk_ngay update below.
                    return;
                }
            }
            else
            { b_so_hieu_enter = "0"; 
            }

            // Uses the b_so_id_sdbs value that BILL_CT may have just set. chk_ngay is shown only
            // when that value is not "0" and the FQL_HOI_Q check returns "C".
            if (b_so_id_sdbs != "0")
            {

                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C") chk_ngay.Visible = true;
                else chk_ngay.Visible = false;
            }
            else chk_ngay.Visible = false; 
        }

        /// <summary>
        /// A bill number already in the grid only moves focus to its row. Otherwise the bill is
        /// looked up through CPN_SO_HIEU_CTU.
        /// </summary>
        void BILL_CT()
        {
            String so_hieu_bill = so_hieu.Text;

            Int32 row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_bill.ToUpper());
            if (row >= 0)
            {
                gr_lke.Rows[row].Cells["so_hieu"].Activate();

                gr_lke.PerformAction(UltraGridAction.NextCell);
            }
            else
            {
                DataTable dt = new DataTable();
                object[] p_tenbang = { so_hieu_bill };
                dt = dbsql.Fdt_LKE(p_tenbang, "CPN_SO_HIEU_CTU");

                if (dt.Rows.Count > 0)
                {
                    String p_so_id = dt.Rows[0]["so_id"].ToString();
                    String b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();

                    // The found so_id is kept in b_so_id_sdbs, and so_hieu_KeyDown reads it
                    // afterwards to decide whether chk_ngay is shown.
                    b_so_id_sdbs = dt.Rows[0]["so_id"].ToString();

                    btnchon.Visible = true;

                    // Passes the record's so_id_ctu and so_id to KTRA_BILL_SDBS, in that order.
                    KTRA_BILL_SDBS(b_so_id_ctu, p_so_id);
                }
                else
                {
                    // When no record matches, a message is shown and focus goes back to the
                    // bill-number box.
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        void btn_in_Click(object sender, EventArgs e)
        {
            se.se_nsd b = se.Fse_KTRA();

            // The listed units print through bill_a5_ttiep("X"). Every other unit, including "650"
            // and "655", calls bill_a5("xem").
            if (b.ma_dvi == "200" || b.ma_dvi == "330" || b.ma_dvi == "743"
                || b.ma_dvi == "740" || b.ma_dvi == "930"
                || b.ma_dvi == "550"  || b.ma_dvi == "520"
                || b.ma_dvi == "830"
                || b.ma_dvi == "831"
               ) bill_a5_ttiep("X");
            else if (b.ma_dvi == "650" || b.ma_dvi == "655") bill_a5("xem");
            else
                bill_a5("xem");
        }
    }
}
