/*
 * Handles bill-number entry, grid column layout and receipt output for the counter screen.
 * Pressing Enter in so_hieu calls BILL_CT, which either jumps to a grid row already holding that
 * bill or fetches it from the database and stores its so_id in the shared field b_so_id_sdbs; the
 * key handler then sends focus to that row or back to the text box and records the outcome in
 * b_so_hieu_enter. btn_in_Click sends each branch code either to bill_a5, which reports one row,
 * or to bill_a5_ttiep, which loops over the chosen rows and previews, prints or writes PDFs one,
 * two or four receipts per report. gr_lke_InitializeLayout applies stored column settings, and its
 * hidden columns' widths are passed on through P_PBO, which moves numbered checkbox controls with
 * P_OFFSET to keep them above their columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// On Enter with a non-empty box, this locks the fee columns, resets the form if no fetched
        /// bill is open, loads the bill, then chooses where focus goes. b_so_hieu_enter ends as "1"
        /// whenever focus goes back to the text box, and as "0" for any key other than Enter.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // The session's ma_dvi selects the branch-code rule used after the bill's row is
            // found.
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    // These three columns are disabled for every row, not only for the bill being
                    // loaded, and they stay that way after this handler returns.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

                    // A value of "0" means no bill has been fetched by BILL_CT yet. In that case
                    // the form is reset through ctu_moi and the grid rows are cleared first. Once
                    // a bill has been fetched, the existing rows are kept.
                    if (b_so_id_sdbs == "0"){
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    //goi lai phieu
                    BILL_CT();
                    //kiem tra bill
                    int b_dong = 0;
                    // The search runs again after BILL_CT because that call may have changed the
                    // grid. A failure while reading the row, such as a missing row or an empty or
                    // non-numeric dthu, falls into the catch below.
                    b_dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        // dthu must parse as a number. For example, "0" gives n = 0, and "15000"
                        // gives n = 15000.
                        double n = double.Parse(gr_lke.Rows[b_dong].Cells["dthu"].Value.ToString());
                        // Codes outside this list, and also "820", clear the box and open the
                        // row's so_hieu cell whatever dthu holds. Listed codes go on to the dthu
                        // test. Example: "650" with dthu 15000 returns focus to the box, while
                        // "820" with the same value enters row editing.
                        if (!(b_nsd.ma_dvi == "650" ||
                              b_nsd.ma_dvi == "710" ||
                              b_nsd.ma_dvi == "720" ||
                              b_nsd.ma_dvi == "630" ||
                              b_nsd.ma_dvi == "730" ||
                              b_nsd.ma_dvi == "740" ||
                              b_nsd.ma_dvi == "170" ||
                              b_nsd.ma_dvi == "171" ||
                              b_nsd.ma_dvi == "172" ||
                              b_nsd.ma_dvi == "680" ||
                              b_nsd.ma_dvi == "681" ||
                              b_nsd.ma_dvi == "682" ||
                              b_nsd.ma_dvi == "683" ||
                              b_nsd.ma_dvi == "684" ||
                              b_nsd.ma_dvi == "685" ||
                              b_nsd.ma_dvi == "686" ||
                              b_nsd.ma_dvi == "687" ||
                              b_nsd.ma_dvi == "688" ||
                              b_nsd.ma_dvi == "689" ||
                              b_nsd.ma_dvi == "690" ||
                              b_nsd.ma_dvi == "691" ||
                              b_nsd.ma_dvi == "760" ||
                              b_nsd.ma_dvi == "180" ||
                              b_nsd.ma_dvi == "181" ||
                              b_nsd.ma_dvi == "182" ||
                              b_nsd.ma_dvi == "183" ||
                              b_nsd.ma_dvi == "184" ||
                              b_nsd.ma_dvi == "110" ||
                              b_nsd.ma_dvi == "120" ||
                              b_nsd.ma_dvi == "150" ||
                              b_nsd.ma_dvi =="190" ||
                              b_nsd.ma_dvi =="641" ||
                              b_nsd.ma_dvi =="280" ||
                              b_nsd.ma_dvi =="300" ||
                              b_nsd.ma_dvi =="260" ||
                              b_nsd.ma_dvi =="310" ||
                              b_nsd.ma_dvi =="320" ||
                              b_nsd.ma_dvi =="330" ||
                              b_nsd.ma_dvi =="350" ||
                              b_nsd.ma_dvi =="642" ||
                              b_nsd.ma_dvi =="380" ||
                              b_nsd.ma_dvi =="390" ||
                              b_nsd.ma_dvi =="400" ||
                              b_nsd.ma_dvi =="290" ||
                              b_nsd.ma_dvi =="420" ||
                              b_nsd.ma_dvi =="430" ||
                              b_nsd.ma_dvi =="440" ||
                              b_nsd.ma_dvi =="460" ||
                              b_nsd.ma_dvi =="500" ||
                              b_nsd.ma_dvi =="220" ||
                              b_nsd.ma_dvi =="340" ||
                              b_nsd.ma_dvi =="660" ||
                              b_nsd.ma_dvi =="550" ||
                              b_nsd.ma_dvi =="510" ||
                              b_nsd.ma_dvi =="580" ||
                              b_nsd.ma_dvi =="240" ||
                              b_nsd.ma_dvi =="590" ||
                              b_nsd.ma_dvi =="570") || b_nsd.ma_dvi == "820")
                        {
                            so_hieu.Text = "";
                            gr_lke.Rows[b_dong].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // A positive dthu sends focus back to the empty box and sets the flag.
                            // Zero or a negative value opens the row's so_hieu cell for editing
                            // instead.
                            if (n > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[b_dong].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // When the dthu read failed, the code still tries to edit the row. If that
                        // also fails, the box is emptied, refocused and flagged, just as for a
                        // positive dthu.
                        try
                        {
                            gr_lke.Rows[b_dong].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }
                        catch (Exception ex)
                        {
                            so_hieu.Text = "";
                            so_hieu.Focus();
                            b_so_hieu_enter = "1";
                        }
                    }
                }
                else
                {
                    // Enter on a blank box only keeps focus there and sets the flag. No lookup is
                    // made.
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // This check runs for every key, not only Enter. chk_ngay is shown only while a
            // fetched bill is open (b_so_id_sdbs is not "0") and FQL_HOI_Q("CPN", "NBO", "Q")
            // returns "C".
            if (b_so_id_sdbs != "0")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else chk_ngay.Visible = false;
        }
        /// <summary>
        /// If the bill is already in the grid, its so_hieu cell is put into edit mode. Otherwise
        /// CPN_SO_HIEU_CTU is queried, and a hit stores so_id in b_so_id_sdbs, shows btnchon and
        /// calls KTRA_BILL_SDBS. A miss shows an error and refocuses the box. Blank text does
        /// nothing.
        /// </summary>
        private void BILL_CT()
        {
            string so_hieu_bill = so_hieu.Text;
            if (so_hieu_bill.Trim()!="")
            {
                //kiem tra xem so hieu co k dc so chua
                int i_dong = 0;
                // The grid search uses the uppercased text, while the query below receives the
                // text exactly as typed.
                i_dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_bill.ToUpper());
                if (i_dong<0)
                {
                    object[] objParam = new object[] { so_hieu_bill };
                    DataTable dt_bill_ct = Cthuvien.dbsql.Fdt_LKE(objParam, "CPN_SO_HIEU_CTU");
                    if (dt_bill_ct.Rows.Count > 0)
                    {
                        // Only the first returned row is used. Despite their names, sNguoitra
                        // holds so_id and sMabcuc holds so_id_ctu, and KTRA_BILL_SDBS receives
                        // them in the order (so_id_ctu, so_id).
                        string sNguoitra = dt_bill_ct.Rows[0]["so_id"].ToString();
                        string sMabcuc = dt_bill_ct.Rows[0]["so_id_ctu"].ToString();
                        // Setting this field is what makes later Enter presses skip ctu_moi and
                        // keep the grid rows. It also makes chk_ngay eligible to be shown.
                        b_so_id_sdbs = dt_bill_ct.Rows[0]["so_id"].ToString();
                        btnchon.Visible = true;
                        KTRA_BILL_SDBS(sMabcuc, sNguoitra);
                    }
                    else
                    {
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                }
                else
                {
                    gr_lke.Rows[i_dong].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
            }
        }
        /// <summary>
        /// Codes 141, 181, 260 and 490 go to bill_a5_ttiep in "X" mode. There every selected row
        /// takes the per-row branch, because 490 and 260 get b_mau_pdf3 = "C", and each row becomes
        /// a PDF. All other codes preview only the single row found by bill_a5.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (b_nsd.ma_dvi == "141" ||
                b_nsd.ma_dvi == "181" ||
                b_nsd.ma_dvi == "260" ||
                b_nsd.ma_dvi == "490")
            {
                bill_a5_ttiep("X");
            }
            else bill_a5("xem");
        }
        /// <summary>
        /// b_kieu "xem" opens preview windows, "X" takes the PDF path, and any other value prints
        /// to the printer chosen in the dialog. The selected rows take one of three layouts: one
        /// receipt per report, up to four per report (code 300), or two per report (the remaining
        /// excluded codes).
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            //khai bao bien
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds_bill = new DataSet();
            DataTable dt_pt = new DataTable();
            DataTable dt_pt2 = new DataTable();
            DataTable dt_pt3 = new DataTable();
            DataTable dt_pt5 = new DataTable();
            DataTable dt_pt6 = new DataTable();
            DataTable dt_pt7 = new DataTable();

            // The flags use "C" for on and "K" for off.
            string b_mau_pdf1 = "K", b_mau_pdf2 = "K", b_mau_pdf3 = "K";

            if (b_nsd.ma_dvi == "141" ||
                b_nsd.ma_dvi == "148" ||
                b_nsd.ma_dvi == "181" ||
                b_nsd.ma_dvi == "180" ||
                b_nsd.ma_dvi == "182" ||
                b_nsd.ma_dvi == "183" ||
                b_nsd.ma_dvi == "184")
            {
                b_mau_pdf1 = "C";
                b_mau_pdf2 = "C";
            }
            if (b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "490") { b_mau_pdf1 = "C"; b_mau_pdf3 = "C"; }

            // Whatever the code lists above set, b_mau_pdf1 ends up "C" exactly when b_kieu is
            // "X". So only "X" reaches the PDF call and the file opening at the end.
            if (b_kieu == "X") { b_mau_pdf1 = "C"; } else b_mau_pdf1 = "K";
            //khoi tao list file_pdf
            List<string> list_file_PDF = new List<string>();

            string b_ma_may_in = "";
            // The dialog appears only outside PDF mode. On Cancel, b_ma_may_in stays "" and the
            // loops below still run.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult b_print = printDialog1.ShowDialog();
                if (b_print == DialogResult.OK)
                {
                    b_ma_may_in = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // dt_tthai takes the grid's column structure and is then filled from gr_lke by
            // P_THEM_CHON. Every loop below reads so_id, and in the per-row branch so_hieu, from
            // its rows.
            DataTable dt_tthai = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref dt_tthai, gr_lke);
            string b_bill_ma_sluong = so_in.Value.ToString();

            // Only a message is shown and the method does not return. The loops then run zero
            // times, but in "X" mode the final Process.Start still runs.
            if (dt_tthai.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // For 300, the layout choice decides between the per-row branch (index 0) and the
            // four-per-report branch. 500 is not in the exclusion list below, so it takes the
            // per-row branch either way.
            if (b_nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) b_mau_pdf3 = "C";
            if (b_nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1) b_mau_pdf3 = "C";
            /// hinh vuong -- ko in
            if (!(b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "300") || b_mau_pdf3 == "C")
            {
                // Each row runs in its own try block. A row whose query or report fails is skipped
                // without notice, and the loop goes on to the next row.
                for (int i = 0; i < dt_tthai.Rows.Count; i++)
                {
                    try
                    {
                        string b_id = dt_tthai.Rows[i]["so_id"].ToString();
                        string b_so_hieu = dt_tthai.Rows[i]["so_hieu"].ToString();
                        object[] objParam = new object[] { b_id };
                        string so_ql = "CPN_PHIEU_THU";
                        dt_pt = Cthuvien.dbsql.Fdt_LKE(objParam, so_ql);
                        // The table is named TSO before it is copied into the DataSet, as on every
                        // report path in this file.
                        dt_pt.TableName = "TSO";
                        if (b_nsd.ma_dvi == "682")
                        {
                            // For 682, tien_chu in the first row is rewritten by Fs_SO_CHU with
                            // "VND" and "đồng". An empty result makes Rows[0] throw, and that row
                            // is skipped.
                            dt_pt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_pt.Rows[0]["tien_chu"].ToString(), "đồng");
                        }
                        DataSet dsa = new DataSet();
                        //in hoa don d2
                        if (b_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                string ma_mh_inv = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] objParam_inv = new object[] { ma_mh_inv };
                                DataTable dt_inv = Cthuvien.dbsql.Fdt_LKE(objParam_inv, "CPN_INVOICE");
                                if (dt_inv.Rows.Count > 0)
                                {
                                    dsa.Tables.Add(dt_inv.Copy());
                                }
                            }
                            catch { }
                        }
                        // For 450, CPN_SK_XEM rows for this row's so_id become the first table in
                        // the set, ahead of TSO.
                        if (b_nsd.ma_dvi == "450")
                        {
                            object[] objParam_1 = new object[] { b_id };
                            DataTable dt_spham = Cthuvien.dbsql.Fdt_LKE(objParam_1, "CPN_SK_XEM");
                            dsa.Tables.Add(dt_spham.Copy());
                        }

                        // TSO is added last, so it is Tables[0] only when neither extra table was
                        // added. That is the case for 210, whose path below writes so_kien into
                        // Tables[0].
                        dsa.Tables.Add(dt_pt.Copy());
                        // The PBP_KIEU_BC lookup can replace the default name with the first row's
                        // ten_bc. Any failure, such as no rows or a missing column, keeps
                        // "phieu_thu".
                        string so_bc = "phieu_thu";
                        try
                        {
                            DataTable dtb = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            so_bc = dtb.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        // For these codes, a non-zero layout index is appended to the name.
                        // Example: ten_bc "phieu_thu" with index 2 gives "phieu_thu_2.rpt"; index
                        // 0 leaves the name unchanged.
                        if (b_nsd.ma_dvi == "101" ||
                            b_nsd.ma_dvi == "210" ||
                            b_nsd.ma_dvi == "540" ||
                            b_nsd.ma_dvi == "682" ||
                            b_nsd.ma_dvi == "500" ||
                            b_nsd.ma_dvi == "181" ||
                            b_nsd.ma_dvi == "182" ||
                            b_nsd.ma_dvi == "180" ||
                            b_nsd.ma_dvi == "183" ||
                            b_nsd.ma_dvi == "184" ||
                            b_nsd.ma_dvi == "141" ||
                            b_nsd.ma_dvi == "142" ||
                            b_nsd.ma_dvi == "480" ||
                            b_nsd.ma_dvi == "820" ||
                            b_nsd.ma_dvi == "150"||
                            b_nsd.ma_dvi == "560")
                        {
                            string so_madvi2 = mau_in.SelectedIndex.ToString();
                            if (so_madvi2 != "0")
                            {
                                so_bc = so_bc + "_" + so_madvi2;
                            }
                        }
                        // Codes 250 to 255 replace any looked-up or suffixed name with one fixed
                        // layout.
                        if (b_nsd.ma_dvi == "250" ||
                            b_nsd.ma_dvi == "251" ||
                            b_nsd.ma_dvi == "252" ||
                            b_nsd.ma_dvi == "253" ||
                            b_nsd.ma_dvi == "254" || 
                            b_nsd.ma_dvi == "255")
                        {
                            so_bc = "phieu_thu_250_1";
                        }
                        // Preview opens a separate window for each selected row.
                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(dsa, so_bc + ".rpt", "");
                            f.Show();

                        }
                        else
                        {
                            // Code 210 never takes the PDF path. It counts CPN_SK_XEM rows for the
                            // active grid row, stores the count in a new so_kien column and
                            // prints. With zero rows nothing is printed; only so_kien is added,
                            // and only when so_bc is exactly "PHIEU_THU_210_1".
                            if (b_nsd.ma_dvi == "210")
                            {
                                try
                                {
                                    string so_idc = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] objParam1 = new object[] { so_idc };
                                    DataTable dt_spxem = Cthuvien.dbsql.Fdt_LKE(objParam1, "CPN_SK_XEM");
                                    if (dt_spxem.Rows.Count > 0)
                                    {

                                        // A column added by name only is typed as string, so the
                                        // count is stored as text.
                                        dsa.Tables[0].Columns.Add("so_kien");
                                        dsa.Tables[0].Rows[0]["so_kien"] = dt_spxem.Rows.Count;

                                        BC_KT_printname g = new BC_KT_printname(dsa, so_bc + ".rpt", b_bill_ma_sluong, b_ma_may_in);
                                    }
                                    else {
                                        if (so_bc=="PHIEU_THU_210_1") {
                                            dsa.Tables[0].Columns.Add("so_kien");
                                            dsa.Tables[0].Rows[0]["so_kien"] = "";
                                        }

                                    }
                                }
                                catch { }
                            }
                            else
                                if (b_mau_pdf1 == "C" & b_kieu == "X")
                                {
                                    // The recorded path follows C:\PDF\<so_bc>_<so_hieu>.pdf. For
                                    // example, "phieu_thu" with bill AB1 gives
                                    // C:\PDF\phieu_thu_AB1.pdf. BC_KT_PDF receives "1000" and the
                                    // bill number.
                                    list_file_PDF.Add("C:\\PDF\\" + so_bc + "_" + b_so_hieu + ".pdf");
                                    BC_KT_PDF f = new BC_KT_PDF(dsa, so_bc + ".rpt", "1000", b_ma_may_in, b_so_hieu);
                                }
                                else
                                {
                                    // Print mode passes the dialog's printer name and the so_in
                                    // value to BC_KT_printname.
                                    BC_KT_printname g = new BC_KT_printname(dsa, so_bc + ".rpt", b_bill_ma_sluong, b_ma_may_in);
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else if (b_nsd.ma_dvi == "300")
            {
                // Up to four consecutive rows are merged into one report. Example with 6 rows: the
                // first pass uses rows 0–3, then i becomes 3 and the loop increment makes it 4.
                // The second pass uses rows 4 and 5, with only _1 columns added.
                for (int i = 0; i < dt_tthai.Rows.Count; i++)
                {
                    try
                    {
                        string b_id = dt_tthai.Rows[i]["so_id"].ToString();
                        object[] objParam = new object[] { b_id };
                        dt_pt = Cthuvien.dbsql.Fdt_LKE(objParam, "CPN_PHIEU_THU_300");
                        if (i + 1 < dt_tthai.Rows.Count)
                        {
                            string b_id2 = dt_tthai.Rows[i + 1]["so_id"].ToString();
                            object[] objParam1 = new object[] { b_id2 };
                            dt_pt2 = Cthuvien.dbsql.Fdt_LKE(objParam1, "CPN_PHIEU_THU_300");
                            // The suffix makes each column name distinct from dt_pt's own columns
                            // before P_THEM_COL combines the two tables. The same is done with _2
                            // and _3 below.
                            for (int c_in = 0; c_in < dt_pt2.Columns.Count; c_in++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt_pt2, dt_pt2.Columns[c_in].ColumnName.ToString(), dt_pt2.Columns[c_in].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt_pt, dt_pt2, 0);
                        }
                        if (i + 2 < dt_tthai.Rows.Count)
                        {
                            string b_id3 = dt_tthai.Rows[i + 2]["so_id"].ToString();
                            object[] objParam2 = new object[] { b_id3 };
                            dt_pt5 = Cthuvien.dbsql.Fdt_LKE(objParam2, "CPN_PHIEU_THU_300");
                            for (int c_in = 0; c_in < dt_pt5.Columns.Count; c_in++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt_pt5, dt_pt5.Columns[c_in].ColumnName.ToString(), dt_pt5.Columns[c_in].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt_pt, dt_pt5, 0);
                        }
                        if (i + 3 < dt_tthai.Rows.Count)
                        {
                            string b_id4 = dt_tthai.Rows[i + 3]["so_id"].ToString();
                            object[] objParam3 = new object[] { b_id4 };
                            dt_pt6 = Cthuvien.dbsql.Fdt_LKE(objParam3, "CPN_PHIEU_THU_300");
                            for (int c_in = 0; c_in < dt_pt6.Columns.Count; c_in++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt_pt6, dt_pt6.Columns[c_in].ColumnName.ToString(), dt_pt6.Columns[c_in].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt_pt, dt_pt6, 0);
                        }
                        // Together with the loop's own increment, each pass moves on four rows. If
                        // a fetch throws before this line, i moves on by only one and the next
                        // pass starts at the following row.
                        i = i + 3;
                        dt_pt.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt_pt.Copy());
                        // Inside this branch ma_dvi is always "300", so the chain ends at
                        // "phieu_thu_300_2". The PHIEU_THU_2 lookup below still replaces it
                        // whenever it returns a row.
                        string so_bc = "phieu_thu_490";
                        if (b_nsd.ma_dvi == "490")
                        {
                            so_bc = "phieu_thu_490";
                        }
                        else if (b_nsd.ma_dvi == "740")
                        {
                            so_bc = "phieu_thu_740";
                        }
                        else if (b_nsd.ma_dvi == "741")
                        {
                            so_bc = "phieu_thu_741";
                        }
                        else if (b_nsd.ma_dvi == "300")
                        {
                            so_bc = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable dtb = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            so_bc = dtb.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }
                        // Any b_kieu other than "xem", including "X", goes to BC_KT with "1".
                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(ds, so_bc + ".rpt", "");
                            f.Show();

                        }
                        else
                        {
                            BC_KT g = new BC_KT(ds, so_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else
            {
                // Rows are reported two per report. With an odd count, the last row is paired with
                // itself, because the else branch fetches the same so_id again. Example with 3
                // rows: one report for rows 0 and 1, then one for row 2 with itself.
                for (int i = 0; i < dt_tthai.Rows.Count; i++)
                {
                    try
                    {
                        string b_id = dt_tthai.Rows[i]["so_id"].ToString();
                        object[] objParam = new object[] { b_id };
                        dt_pt = Cthuvien.dbsql.Fdt_LKE(objParam, "CPN_PHIEU_THU");
                        if (i + 1 < dt_tthai.Rows.Count)
                        {
                            string b_id2 = dt_tthai.Rows[i + 1]["so_id"].ToString();
                            object[] objParam1 = new object[] { b_id2 };
                            dt_pt2 = Cthuvien.dbsql.Fdt_LKE(objParam1, "CPN_PHIEU_THU");
                            // The loop counts dt_pt's columns but renames dt_pt2's, so it depends
                            // on both results coming from the same query with the same column set.
                            for (int c_in = 0; c_in < dt_pt.Columns.Count; c_in++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt_pt2, dt_pt2.Columns[c_in].ColumnName.ToString(), dt_pt2.Columns[c_in].ColumnName.ToString() + "_1");
                            }
                            // Together with the loop's own increment, each pass moves on two rows.
                            i = i + 1;
                            Cthuvien.bang.P_THEM_COL(ref dt_pt, dt_pt2, 0);
                        }
                        else
                        {
                            string b_id2 = dt_tthai.Rows[i]["so_id"].ToString();
                            object[] objParam1 = new object[] { b_id2 };
                            dt_pt2 = Cthuvien.dbsql.Fdt_LKE(objParam1, "CPN_PHIEU_THU");
                            for (int c_in = 0; c_in < dt_pt.Columns.Count; c_in++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt_pt2, dt_pt2.Columns[c_in].ColumnName.ToString(), dt_pt2.Columns[c_in].ColumnName.ToString() + "_1");
                            }
                            i = i + 1;
                            Cthuvien.bang.P_THEM_COL(ref dt_pt, dt_pt2, 0);
                        }
                        dt_pt.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt_pt.Copy());
                        // 740 and 741 get their own names here, and all other codes default to
                        // "phieu_thu_490". The PHIEU_THU_2 lookup below replaces the name whenever
                        // it returns a row.
                        string so_bc = "phieu_thu_490";
                        if (b_nsd.ma_dvi == "490")
                        {
                            so_bc = "phieu_thu_490";
                        }
                        else if (b_nsd.ma_dvi == "740")
                        {
                            so_bc = "phieu_thu_740";
                        }
                        else if (b_nsd.ma_dvi == "741")
                        {
                            so_bc = "phieu_thu_741";
                        }

                        try
                        {
                            DataTable dtb = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            so_bc = dtb.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(ds, so_bc + ".rpt", "");
                            f.Show();

                        }
                        else
                        {
                            BC_KT g = new BC_KT(ds, so_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            ///in file ck vua tao ra
            if (b_mau_pdf1 =="C" & b_kieu == "X")
            {
                System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep.pdf");
            }
        }
        /// <summary>
        /// Uses the same two-per-report pairing as the last branch of bill_a5_ttiep, including
        /// pairing an odd last row with itself, but with no per-code branching beyond the report
        /// name. The print dialog is shown whatever b_kieu is.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            //khai bao bien
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds_bill = new DataSet();
            DataTable dt_pt = new DataTable();
            DataTable dt_pt2 = new DataTable();
            DataTable dt_pt3 = new DataTable();

            string b_ma_may_in = "";
            printDialog1.Document = printDocument1;
            DialogResult b_print = printDialog1.ShowDialog();
            if (b_print == DialogResult.OK)
            {
                b_ma_may_in = printDocument1.PrinterSettings.PrinterName;
            }
            DataTable dt_tthai = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref dt_tthai, gr_lke);
            string b_bill_ma_sluong = so_in.Value.ToString();

            if (dt_tthai.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // Example with 4 rows: reports for rows 0 and 1, then rows 2 and 3. Each pass moves i
            // on by two.
            for (int i = 0; i < dt_tthai.Rows.Count; i++)
            {
                try
                {
                    string b_id = dt_tthai.Rows[i]["so_id"].ToString();
                    object[] objParam = new object[] { b_id };
                    dt_pt = Cthuvien.dbsql.Fdt_LKE(objParam, "CPN_PHIEU_THU");
                    if (i + 1 < dt_tthai.Rows.Count)
                    {
                        string b_id2 = dt_tthai.Rows[i + 1]["so_id"].ToString();
                        object[] objParam1 = new object[] { b_id2 };
                        dt_pt2 = Cthuvien.dbsql.Fdt_LKE(objParam1, "CPN_PHIEU_THU");
                        for (int c_in = 0; c_in < dt_pt.Columns.Count; c_in++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref dt_pt2, dt_pt2.Columns[c_in].ColumnName.ToString(), dt_pt2.Columns[c_in].ColumnName.ToString() + "_1");
                        }
                        i = i + 1;
                        Cthuvien.bang.P_THEM_COL(ref dt_pt, dt_pt2, 0);
                    }
                    else
                    {
                        string b_id2 = dt_tthai.Rows[i]["so_id"].ToString();
                        object[] objParam1 = new object[] { b_id2 };
                        dt_pt2 = Cthuvien.dbsql.Fdt_LKE(objParam1, "CPN_PHIEU_THU");
                        for (int c_in = 0; c_in < dt_pt.Columns.Count; c_in++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref dt_pt2, dt_pt2.Columns[c_in].ColumnName.ToString(), dt_pt2.Columns[c_in].ColumnName.ToString() + "_1");
                        }
                        i = i + 1;
                        Cthuvien.bang.P_THEM_COL(ref dt_pt, dt_pt2, 0);
                    }
                    dt_pt.TableName = "TSO";
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dt_pt.Copy());
                    string so_bc = "phieu_thu_490";
                    if (b_nsd.ma_dvi == "490")
                    {
                        so_bc = "phieu_thu_490";
                    }
                    else if (b_nsd.ma_dvi == "740")
                    {
                        so_bc = "phieu_thu_740";
                    }
                    else if (b_nsd.ma_dvi == "741")
                    {
                        so_bc = "phieu_thu_741";
                    }
                    try
                    {
                        DataTable dtb = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        so_bc = dtb.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {

                    }
                    if (b_kieu == "xem")
                    {
                        BC_KT f = new BC_KT(ds, so_bc + ".rpt", "");
                        f.Show();

                    }
                    else
                    {
                        BC_KT g = new BC_KT(ds, so_bc + ".rpt", "1");
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Reports only one row, the index returned by the one-argument Fi_TIM_ROW; a negative
        /// index shows a message instead. Code 300 uses the CPN_PHIEU_THU_300 query and the
        /// phieu_thu_300_2 layout. Any mode other than "xem" prints through BC_KT with "3".
        /// </summary>
        private void bill_a5(string b_kieu)
        {

            //khai bao bien
            DataSet ds_bill = new DataSet();
            DataTable dt_pt = new DataTable();
            DataTable dt_pt2 = new DataTable();
            DataTable dt_pt3 = new DataTable();
            DataSet ds_pt = new DataSet();
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            int i_vt = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (i_vt < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string b_id = gr_lke.Rows[i_vt].Cells["so_id"].Value.ToString();
                object[] objParam = new object[] { b_id };
                string so_ql = "CPN_PHIEU_THU";
                if (b_nsd.ma_dvi == "300") so_ql = "CPN_PHIEU_THU_300";
                dt_pt = Cthuvien.dbsql.Fdt_LKE(objParam, so_ql);
                if (b_nsd.ma_dvi == "682")
                {
                    // There is no try block here, so an empty result for 682 throws out of bill_a5
                    // and out of the click handler.
                    dt_pt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_pt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                dt_pt.TableName = "TSO";
                ds_pt.Tables.Add(dt_pt.Copy());
                string so_bc = "phieu_thu";
                try
                {
                    DataTable dtb = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    so_bc = dtb.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }

                if (b_nsd.ma_dvi == "250" ||
                    b_nsd.ma_dvi == "251" ||
                    b_nsd.ma_dvi == "252" ||
                    b_nsd.ma_dvi == "253" ||
                    b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255")
                {
                    so_bc = "phieu_thu_250_1";
                }
                // This check runs last, so for 300 it wins over the PBP_KIEU_BC lookup.
                if (b_nsd.ma_dvi == "300")
                {
                    so_bc = "phieu_thu_300_2";
                }
                if (b_kieu == "xem")
                {
                    BC_KT f = new BC_KT(ds_pt, so_bc + ".rpt", "");
                    f.Show();

                }
                else
                {
                    BC_KT g = new BC_KT(ds_pt, so_bc + ".rpt", "3");
                }
            }
        }
        /// <summary>
        /// Loads CPN_CAU_HINH_GRID for ("giao_dich", "gr_lke") and matches rows to columns by
        /// ma_cot. Only an "an" value of exactly "false" shows the column with ten_cot as its
        /// caption; "False" or any other text hides it. Duplicate setting rows are each applied in
        /// turn. The whole loop shares one try block, so the first error stops all remaining
        /// columns.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // Lets multi-cell operations act on any cells of the grid.
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            object[] objParam = new object[] { "giao_dich", "gr_lke" };
            DataTable dt_cauhinh = Cthuvien.dbsql.Fdt_LKE(objParam, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dt_cauhinh.Rows.Count; i++)
                    {
                        if (col.Key == dt_cauhinh.Rows[i]["ma_cot"].ToString())
                        {
                            if (dt_cauhinh.Rows[i]["an"].ToString() == "false")
                            {
                                col.Hidden = false;
                                col.Header.Caption = dt_cauhinh.Rows[i]["ten_cot"].ToString();
                            }
                            else
                            {
                                col.Hidden = true;
                                // Searches child controls at every depth for controls named after
                                // the hidden column's key.
                                System.Windows.Forms.Control[] listControlRemove = this.Controls.Find(col.Key, true);
                                // The hidden phong width is split between ten_kh and dchi using
                                // integer halves. For width 101, each gets 50. If no control named
                                // phong exists, [0] throws and the outer catch ends the whole
                                // layout pass.
                                if (col.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += col.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += col.Width / 2;
                                    listControlRemove[0].Visible = false;
                                }
                                else if (col.Key == "cuoc_phat")
                                {
                                }
                                else if (col.Key == "ng_phat")
                                {
                                    // The whole ng_phat width goes to dchi. As with phong, a
                                    // missing named control ends the pass.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += col.Width;
                                    listControlRemove[0].Visible = false;
                                }
                                else
                                {
                                    // The first matching control is hidden. Its Text, if numeric,
                                    // gives the position passed to P_OFFSET_LUI; non-numeric text
                                    // skips that call. Without a matching control, position 10 is
                                    // used. In both cases P_PBO then spreads the width over other
                                    // columns.
                                    if (listControlRemove != null && listControlRemove.Length != 0)
                                    {
                                        listControlRemove[0].Visible = false;
                                        try
                                        {
                                            int next_line_header = Int32.Parse(listControlRemove[0].Text);
                                            P_OFFSET_LUI(col.Width, next_line_header);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        if (col.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(col.Width, 10);
                                        }
                                    }
                                    P_PBO(col.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// The freed width is split into ninths. Example: b_dai 90 gives 10, so ma_kh +10, phong or
        /// dchi +10, dchi +20, kluong +10, vung_sau +10 and kluong_qd +10, which is seven shares.
        /// ghi_chu gets the remaining 90 − 70 = 20. After each change, P_OFFSET shifts the
        /// checkboxes whose number is past that column's position.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            int b_dai_pbo = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += b_dai_pbo;
            P_OFFSET(b_dai_pbo, 2);
            // When phong is hidden, its share goes to dchi instead, so dchi gains three shares in
            // total. Both paths shift from position 3.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += b_dai_pbo;
                P_OFFSET(b_dai_pbo, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b_dai_pbo;
                P_OFFSET(b_dai_pbo, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b_dai_pbo * 2;
            P_OFFSET(b_dai_pbo * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += b_dai_pbo;
            P_OFFSET(b_dai_pbo, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += b_dai_pbo;
            P_OFFSET(b_dai_pbo, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += b_dai_pbo;
            P_OFFSET(b_dai_pbo, 14);
            //dai con lai            
            int b_dai_ghichu = int.Parse(b_dai.ToString()) - (b_dai_pbo * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += b_dai_ghichu;
            P_OFFSET(b_dai_ghichu, 12);
        }
        /// <summary>
        /// Only the form's direct child controls are checked, not nested ones. An UltraCheckEditor
        /// moves right by b_dai when its Text parses to a number greater than b_vtri. Example: with
        /// b_vtri 3, a checkbox showing "5" moves and one showing "3" stays. Checkboxes with
        /// non-numeric text are skipped.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            //offset line tiep theo
            foreach (Control control in this.Controls)
                if (control is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int number = int.Parse(control.Text);
                        if (number > b_vtri)
                        {
                            control.Left = control.Left + b_dai;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
        }
    }
}
