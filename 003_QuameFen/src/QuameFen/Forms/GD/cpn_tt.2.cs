/*
 * Settles courier shipment payments through three grids. Clicking a settlement in gr_tt calls
 * CHUYEN_HANG, which loads that settlement's items into gr_lke through uds_no and fills the header
 * fields. Staff mark items in gr_lke's chon column, which keeps tien_chon up to date.
 * btncapnhat_Click then splits gr_lke by ma_dvi, turns each group into XML with bang_xml, and
 * sends it with its own ttoan total to a procedure chosen by the session unit. The field
 * b_so_id_tt holds the current settlement id, "0" meaning none, and CHUYEN_HANG, btncapnhat_Click
 * and btnxoatt_Click all share it. btnnhap_Click and btnxoa_Click record or delete one gr_lke row,
 * and both end by calling P_LKE_TT.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.IO;

namespace QuameFen.Forms.GD
{
    public partial class cpn_tt : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds a one-row DataTable from the selected gr_tt settlement and from gr_lke, then
        /// calls P_DAT_HANG on gr_th with 0 and locks gr_th's pthuc column. ma_dvi and ma_nt come
        /// from gr_lke's first row, so gr_lke must hold at least one row; so_id is left empty.
        /// </summary>
        private void gr_solan_Click(object sender, EventArgs e)
        {
            if (gr_tt.ActiveCell != null)
            {
                int dong_goc = Cthuvien.grid2.Fi_TIM_ROW(gr_tt);
                // Rows without a settlement id in so_id_tt are ignored.
                if (gr_tt.Rows[dong_goc].Cells["so_id_tt"].Value.ToString() != "")
                {
                    int i = Cthuvien.grid2.Fi_TIM_ROW(gr_tt);
                    if (i >= 0)
                    {
                        string id_tt = gr_tt.Rows[i].Cells["so_id_tt"].Value.ToString();
                        DataTable dt = new DataTable();
                        dt.Columns.Add("ma_dvi", typeof(string));
                        dt.Columns.Add("pthuc", typeof(string));
                        dt.Columns.Add("ma_nt", typeof(string));
                        dt.Columns.Add("tien", typeof(string));
                        dt.Columns.Add("so_id_tt", typeof(string));
                        dt.Columns.Add("so_id", typeof(string));
                        DataTable dtBias = new DataTable();
                        dtBias = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                        DataRow dr = dt.NewRow();
                        dr[0] = dtBias.Rows[0]["ma_dvi"].ToString();
                        dr[1] = gr_tt.Rows[i].Cells["pthuc"].Value.ToString();
                        dr[2] = dtBias.Rows[0]["ma_nt"].ToString();
                        // The amount is the tt total over every gr_lke row, marked or not,
                        // formatted by CH_CSO with argument 1. For example, rows with tt 100 and
                        // 250 give 350.
                        dr[3] = Cthuvien.chuyen.CH_CSO(Cthuvien.bang.Fn_TIM_TONG(dtBias, "tt").ToString(), 1);
                        dr[4] = gr_tt.Rows[i].Cells["so_id_tt"].Value.ToString();
                        dr[5] = "";
                        dt.Rows.Add(dr);
                        Cthuvien.grid2.P_DAT_HANG(gr_th, 0);
                        gr_th.DisplayLayout.Bands[0].Columns["pthuc"].CellActivation = Activation.Disabled;
                    }
                }
            }
        }

        /// <summary>
        /// Loads one settlement for review. It stores b_id_tt in b_so_id_tt so that a later update
        /// or delete acts on it, fetches the items, and fills the header. Local b starts as "K" and
        /// becomes "C" once two items carry different ma_thu_ho values; that flag decides whether
        /// ma_thu_ho and ma_kh get a code or are cleared.
        /// </summary>
        private void CHUYEN_HANG(string b_id_tt, string b_tien, string b_pt, string b_ngay_ht)
        {
            b_so_id_tt = b_id_tt;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            String b = "K";
            string c = "";
            ngayht.Text = b_ngay_ht;
            // The lookup code is loai_dt's value followed by ma_kh's text, the same shape
            // btncapnhat_Click builds for payment method T.
            string ma_thu_ho_loc = Cthuvien.chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;

            object[] mang = new Object[] { b_so_id_tt, ma_thu_ho_loc };
            DataTable dt = null;
            // Session units "590" and "300" read items through CPN_TT_ALL_CTIET_1_1 and every
            // other unit through CPN_TT_CTIET_1_1; btncapnhat_Click splits on the same two codes.
            if (se.ma_dvi == "590" || se.ma_dvi == "300")
            {
                dt = Cthuvien.dbsql.Fdt_LK_DR(mang, "CPN_TT_ALL_CTIET_1_1");
            }
            else
            {
                dt = Cthuvien.dbsql.Fdt_LK_DR(mang, "CPN_TT_CTIET_1_1");
            }
            // Columns are made writable so the loop can overwrite phi, ton and ttoan with
            // formatted text and fill the added stt column.
            foreach (DataColumn dc in dt.Columns) dc.ReadOnly = false;
            dt.Columns.Add("stt", typeof(int));
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // stt numbers the rows from 1 in the order the procedure returned them.
                    dt.Rows[i]["stt"] = i + 1;
                    dt.Rows[i]["phi"] = Cthuvien.chuyen.CH_CSO(dt.Rows[i]["phi"].ToString(), 1);
                    dt.Rows[i]["ton"] = Cthuvien.chuyen.CH_CSO(dt.Rows[i]["ton"].ToString(), 1);
                    dt.Rows[i]["ttoan"] = Cthuvien.chuyen.CH_CSO(dt.Rows[i]["ttoan"].ToString(), 1);
                    // Every row's ma_thu_ho is compared with the first row's. For example, codes
                    // X1, X1, X2 switch b to "C" at the third row, and it never returns to "K".
                    if (i == 0) c = dt.Rows[0]["ma_thu_ho"].ToString(); else
                    {
                        if (c != dt.Rows[i]["ma_thu_ho"].ToString()) b = "C";
                    }
                }
                loai.Text = dt.Rows[0]["loai"].ToString();
                if (chk_cod.Checked)
                {
                    if (b == "K")
                    {
                        // With chk_cod checked and one shared code, the first character is dropped
                        // before display, so that code must be at least one character long.
                        ma_thu_ho.Text = dt.Rows[0]["ma_thu_ho"].ToString().Substring(1);
                    }
                    else
                    {
                        ma_thu_ho.Text = "";
                    }
                }
                else
                    ma_thu_ho.Text = dt.Rows[0]["ma_thu_ho"].ToString();
                // pt, loai and ma_thu_ho are removed after their values were copied to the form,
                // so the grid shows only item columns.
                Cthuvien.bang.P_BO_COT(ref dt, "pt");
                Cthuvien.bang.P_BO_COT(ref dt, "loai");
                Cthuvien.bang.P_BO_COT(ref dt, "ma_thu_ho");
                // gr_lke is rebound only when items were found; with no rows it keeps whatever it
                // showed before.
                Cthuvien.bang.bang_ultra(ref uds_no, dt);
                gr_lke.DataSource = uds_no;
            }
            // A second query with the same parameters supplies the settlement description and
            // posting date, and this ngay_ht replaces the b_ngay_ht written earlier.
            DataTable dtLT = Cthuvien.dbsql.Fdt_LK_DR(mang, "CPN_TT_CTIET_1_2");
            if (dtLT.Rows.Count > 0)
            {
                ten_tt.Text = "";
                ten_tt.Text = dtLT.Rows[0]["ten_tt"].ToString();
                ngayht.Text = dtLT.Rows[0]["ngay_ht"].ToString();
            }
            else
            {
                ten_tt.Text = "";
            }

            // pthuc and ttien take the values passed from the gr_tt row, and tien_chon is cleared
            // so it restarts from the next chon click.
            pthuc.Value = b_pt;
            ttien.Value = b_tien;
            tien_chon.Text = "";
            // ma_kh takes the displayed ma_thu_ho only when all items share one code; with mixed
            // codes it is emptied.
            if (b == "K")
            {
                ma_kh.Text = ma_thu_ho.Text;
            }
            else
            {
                ma_kh.Text = "";
            }
        }
      
        private void gr_solan_ClickCell(object sender, ClickCellEventArgs e)
        {
        }

        /// <summary>
        /// Clears only the customer code and moves focus there; grids and other fields keep their
        /// values.
        /// </summary>
        private void btnmoi_Click(object sender, EventArgs e)
        {
            ma_kh.Text = "";
            ma_kh.Focus();
        }

        /// <summary>
        /// Deletes the payment for the gr_lke row found by Fi_TIM_ROW, passing its posting date,
        /// so_id and customer code to CPN_BP_CN_TT_SC_XOA. The message appears only when the
        /// procedure returns rows. P_LKE_TT runs whether or not a row was found.
        /// </summary>
        private void btnxoa_Click(object sender, EventArgs e)
        {
            int i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (i >= 0)
            {
                string ngay = gr_lke.Rows[i].Cells["ngay_ht"].Value.ToString();
                string ma_khach = gr_lke.Rows[i].Cells["ma_kh"].Value.ToString();
                string so_id = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
                object[] mp_xoa = new Object[] { ngay, so_id, ma_khach };
                DataTable dt;
                dt = Cthuvien.dbsql.Fdt_LKE(mp_xoa, "CPN_BP_CN_TT_SC_XOA");
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("Bạn đã xóa thành công!");
                }
            }
            P_LKE_TT();
        }

        /// <summary>
        /// Records a payment for one gr_lke row through CPN_BP_CN_TT_NH, then calls
        /// CPN_BP_CN_TT_CNH with the item id and currency. The customer is ma_kh's text when
        /// filled, otherwise the row's own ma_kh.
        /// </summary>
        private void btnnhap_Click(object sender, EventArgs e)
        {
            int i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (i >= 0)
            {
                string f = gr_lke.Rows[i].Cells["ngay_ht"].Value.ToString();
                string f2 = "";
                if (ma_kh.Text == "")
                {
                    f2 = gr_lke.Rows[i].Cells["ma_kh"].Value.ToString();
                }
                else
                {
                    f2 = ma_kh.Text;
                }
                string so_id = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
                string pthuc = gr_lke.Rows[i].Cells["pthuc"].Value.ToString();
                string ma_nt = "";
                // Thousands separators are stripped before int.Parse, which needs whole numbers
                // within int range: "1,500" becomes 1500. The same tt value is sent twice, as tt
                // and tt2.
                string tt = gr_lke.Rows[i].Cells["tt"].Value.ToString().Replace(",", "");
                string tt2 = gr_lke.Rows[i].Cells["tt"].Value.ToString().Replace(",", "");
                string tong_ton = gr_lke.Rows[i].Cells["tong_ton"].Value.ToString().Replace(",", "");
                string nt = gr_lke.Rows[i].Cells["nt"].Value.ToString();
                // Only USD and VND are carried into ma_nt; any other nt value is sent as an empty
                // string.
                if (nt == "USD")
                {
                    ma_nt = "USD";
                }
                else if (nt == "VND")
                {
                    ma_nt = "VND";
                }
                // A payment larger than the outstanding balance is rejected. For example, tt 1,200
                // against tong_ton 1,000 shows the error, while equal amounts pass.
                if (int.Parse(tt) > int.Parse(tong_ton))
                {
                    MessageBox.Show("Số tiền nhập không hợp lệ!");
                }
                else
                {
                    object[] mp_dk = new Object[] { f, so_id, f2, pthuc, ma_nt, tt, tt2 };
                    DataTable dt;
                    dt = Cthuvien.dbsql.Fdt_LKE(mp_dk, "CPN_BP_CN_TT_NH");
                    object[] mp_ton = new Object[] { so_id, ma_nt };
                    DataTable dt_ton;
                    // CPN_BP_CN_TT_CNH runs whatever the first call returned; the success message
                    // depends only on CPN_BP_CN_TT_NH returning rows.
                    dt_ton = Cthuvien.dbsql.Fdt_LKE(mp_ton, "CPN_BP_CN_TT_CNH");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Bạn đã thanh toán thành công!");
                    }
                }
            }
            P_LKE_TT();
        }

        /// <summary>
        /// Clicking gr_th's pt cell toggles it between "T" and "P"; any other value is left as it
        /// is.
        /// </summary>
        private void gr_th_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_th.ActiveCell != null)
            {
                int i = Cthuvien.grid2.Fi_TIM_ROW(gr_th);
                string col = gr_th.ActiveCell.Column.Key;
                if (col == "pt")
                {
                    if (gr_th.Rows[i].Cells["pt"].Value.ToString() == "T")
                    {
                        gr_th.Rows[i].Cells["pt"].Value = "P";
                    }
                    else if (gr_th.Rows[i].Cells["pt"].Value.ToString() == "P")
                    {
                        gr_th.Rows[i].Cells["pt"].Value = "T";
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the settlement held in b_so_id_tt through CPN_TT_XOA_2, then resets the form
        /// with P_MOI and reloads the list with P_LKE_TT. "0" means no settlement is loaded, so
        /// nothing is sent.
        /// </summary>
        private void btnxoatt_Click(object sender, EventArgs e)
        {
            if (b_so_id_tt == "0")
            {
                MessageBox.Show("Lỗi: Chưa chọn thanh toán");
                return;
            }
            try
            {
                Cthuvien.dbsql.P_GOIHAM(b_so_id_tt, "CPN_TT_XOA_2");
                MessageBox.Show("Xóa thanh toan thành công!");
                P_MOI();
                P_LKE_TT();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // On any exception the message is shown, and neither P_MOI nor P_LKE_TT runs.
                MessageBox.Show(ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Saves the current settlement. The gr_lke items are rounded to whole amounts, grouped by
        /// ma_dvi and sent per unit with that unit's own ttoan total. With chk_tct checked, a
        /// summary with the form's ttien total follows. ma_thu_ho and ten_tt are checked before any
        /// database call, so a failed check writes nothing.
        /// </summary>
        private void btncapnhat_Click(object sender, EventArgs e)
        {

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int ngay_ht = Cthuvien.chuyen.CNG_SO(ngayht.Text);
            string hinh_thuc_tt = Cthuvien.chuyen.OBJ_S(pthuc.Value);
            string ma_nt_tt = ma_nt.Text;
            string tien_tt = Cthuvien.chuyen.OBJ_S(ttien.Value);

            DataTable bang_nhap;
            bang_nhap = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            bang_nhap.TableName = "BuuPham";
            // Display-only columns are removed so they are not written into the XML.
            Cthuvien.bang.P_BO_COT(ref bang_nhap, new string[] { "ngay", "ngay_ht", "ton", "so_hieu", "chon", "pthuc", "den" });
            for (int i = 0; i < bang_nhap.Rows.Count; i++)
            {
                // Separators are stripped and amounts rounded to whole numbers: "12,345.6" becomes
                // "12346". Math.Round defaults to banker's rounding, so 2.5 becomes 2.
                bang_nhap.Rows[i]["phi"] = Math.Round(double.Parse(bang_nhap.Rows[i]["phi"].ToString().Replace(",", "")), 0).ToString();
                bang_nhap.Rows[i]["cod"] = Math.Round(double.Parse(bang_nhap.Rows[i]["cod"].ToString().Replace(",", "")), 0).ToString();
                bang_nhap.Rows[i]["phi_phat"] = Math.Round(double.Parse(bang_nhap.Rows[i]["phi_phat"].ToString().Replace(",", "")), 0).ToString();
                bang_nhap.Rows[i]["ttoan"] = Math.Round(double.Parse(bang_nhap.Rows[i]["ttoan"].ToString().Replace(",", "")), 0).ToString();
            }
            int ngay_dau = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int ngay_cuoi = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            int ma_nsd_tt = Cthuvien.chuyen.OBJ_I(dr_nhom.SelectedValue);
            String ma_thu_ho_tt = "";
            // The collector code is prefixed by payment method. G requires a ma_thu_ho that is
            // neither empty nor "0" and adds "C"; P requires a non-empty one and adds "D"; T uses
            // loai_dt plus ma_kh. Any other method leaves it empty.
            if (hinh_thuc_tt == "G")
            {
                if (ma_thu_ho.Text.Trim() == "" || ma_thu_ho.Text.Trim() == "0")
                {
                    MessageBox.Show("Lỗi: chọn mã giao nhận");
                    ma_thu_ho.Focus();
                    return;
                }
                ma_thu_ho_tt = "C" + ma_thu_ho.Text;
            }
            if (hinh_thuc_tt == "P")
            {
                if (ma_thu_ho.Text.Trim() == "")
                {
                    MessageBox.Show("Lỗi: chọn chi nhánh");
                    ma_thu_ho.Focus();
                    return;
                }
                ma_thu_ho_tt = "D" + ma_thu_ho.Text;
            }
            if (hinh_thuc_tt == "T")
            {
                ma_thu_ho_tt = Cthuvien.chuyen.OBJ_S(loai_dt.Value) + ma_kh.Text;
            }
            string noi_dung_tt = ten_tt.Text;
            if (se.ma_dvi == "590" || se.ma_dvi == "300")
            {

            }
            else
            {
                // Outside units "590" and "300", a checked chk_cod adds a leading "T"; for
                // example, method P with code 12 gives "TD12".
                if (chk_cod.Checked) ma_thu_ho_tt = "T" + ma_thu_ho_tt;
            }
            if (noi_dung_tt.Trim() == "")
            {
                MessageBox.Show("loi:Nhập nội dung thanh toán:loi");
                return;
            }
            DataTable result_table = new DataTable();
            result_table.TableName = "BuuPham";
            // A new settlement id comes from PHT_LAY_ID only when none is loaded and chk_tct is
            // checked; otherwise b_so_id_tt is sent unchanged, possibly "0".
            if (b_so_id_tt == "0" & chk_tct.Checked)
            {
                DataTable dtId;
                dtId = Cthuvien.dbsql.Fdt_LKE("PHT_LAY_ID");
                b_so_id_tt = dtId.Rows[0][0].ToString();
            }
            string result = "";
            try
            {
                // dt_DVI lists the units to post for: a copy of b_dt_phat with the session unit
                // appended last. When loai_dt is not "D" and b_dt_phat has no columns, ma and ten
                // are added first so the new row can be filled.
                DataTable dt_DVI = b_dt_phat.Copy();
                if (Cthuvien.chuyen.OBJ_S(loai_dt.Value) != "D" && b_dt_phat.Columns.Count < 1)
                {
                    dt_DVI.Columns.Add("ma");
                    dt_DVI.Columns.Add("ten");
                }
                DataRow dr = dt_DVI.NewRow();
                dr["ma"] = se.ma_dvi;
                dr["ten"] = se.ma_dvi;
                dt_DVI.Rows.Add(dr);
                for (int i = 0; i < dt_DVI.Rows.Count; i++)
                {
                    // Each unit receives only the items whose ma_dvi matches its ma; a unit with
                    // no matching items gets no call.
                    result_table = Cthuvien.bang.Fdt_LOC(bang_nhap, "ma_dvi", dt_DVI.Rows[i]["ma"].ToString());
                    if (result_table.Rows.Count > 0)
                    {
                        result = bang_xml(result_table);
                        // tien_bg is this unit's own ttoan total, independent of ttien. For
                        // example, items of 300 and 700 for one unit send 1000.
                        string tien_bg = Cthuvien.bang.Fn_TIM_TONG(result_table, "ttoan").ToString();
                        object[] mp = new Object[] { result, b_so_id_tt, ngay_ht, hinh_thuc_tt, ma_nt_tt, tien_bg, ngay_dau, ngay_cuoi, ma_nsd_tt, ma_thu_ho_tt, noi_dung_tt, dt_DVI.Rows[i]["ma"].ToString() };

                        try
                        {
                            // Unit "682" posts a group only when the collector code starts with
                            // "TD". chk_cod produces that for method P, or for method T when
                            // loai_dt is "D".
                            if (se.ma_dvi == "682")
                            {
                                if (ma_thu_ho_tt.Substring(0, 2) == "TD")
                                {
                                    Cthuvien.dbsql.P_GOIHAM(mp, "CPN_CN_TT_NHOM");
                                }
                            }
                            else if (se.ma_dvi == "590" || se.ma_dvi == "300")
                            {
                                // Units "590" and "300" use CPN_CN_TT_ALL_NHOM_1 with the same
                                // twelve values plus three trailing "C" values.
                                object[] mp_Fast = new Object[] { result, b_so_id_tt, ngay_ht, hinh_thuc_tt, ma_nt_tt, tien_bg, ngay_dau, ngay_cuoi, ma_nsd_tt, ma_thu_ho_tt, noi_dung_tt, dt_DVI.Rows[i]["ma"].ToString(), "C" ,"C","C" };
                                Cthuvien.dbsql.P_GOIHAM(mp_Fast, "CPN_CN_TT_ALL_NHOM_1");
                            }
                            else
                            {
                                Cthuvien.dbsql.P_GOIHAM(mp, "CPN_CN_TT_NHOM_2");

                            }
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            // A failure for any unit shows the message and stops. Calls already
                            // made for earlier units stand, the summary call is skipped and the
                            // list is not reloaded.
                            MessageBox.Show(ex.Message);
                            return;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                    }
                }
                // The summary call uses the whole-form ttien value rather than the per-unit
                // totals, and the same b_so_id_tt as the groups.
                if (chk_tct.Checked)
                {
                    object[] mp = new Object[] { b_so_id_tt, ngay_ht, hinh_thuc_tt, ma_nt_tt, tien_tt, ngay_dau, ngay_cuoi, ma_nsd_tt, ma_thu_ho_tt, noi_dung_tt };
                    try
                    {
                        Cthuvien.dbsql.P_GOIHAM(mp, "CPN_CN_TT_TCT_2");
                    }
                    catch (System.Data.SqlClient.SqlException se2)
                    {
                        MessageBox.Show(se2.Message);
                        return;
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message);
                        return;
                    }
                }
                // On success the list is reloaded and uds_no's rows are cleared, which empties
                // gr_lke for the next settlement.
                P_LKE_TT();
                uds_no.Rows.Clear();
                MessageBox.Show("Thanh toán thành công");
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);

            }

        }
        /// <summary>
        /// Writes a DataTable as schema-less XML, then removes every space and CRLF to give one
        /// line. Spaces inside values go too, so "A B" arrives as "AB". The caller's table name,
        /// "BuuPham", becomes each row's element name.
        /// </summary>
        private string bang_xml(DataTable dt)
        {
            StringWriter sw = new StringWriter();
            dt.WriteXml(sw, XmlWriteMode.IgnoreSchema);
            string result = sw.ToString(); ;
            result = result.Replace(" ", "");
            result = result.Replace("\r\n", "");
            return result;
        }

        private void dr_nhom_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Applies P_DON to the chon column of gr_lke's rows, rebinds the grid to the result
        /// through uds_no and returns focus to it.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            Cthuvien.bang.P_DON(ref dt, "chon");
            Cthuvien.bang.bang_ultra(ref uds_no, dt);
            gr_lke.DataSource = uds_no;
            gr_lke.Focus();
        }

        /// <summary>
        /// When a cell other than pthuc becomes active, pthuc keeps "T" or "P", and any other
        /// value, including empty, becomes "T". ActiveCell is read without a check, so this expects
        /// an active cell.
        /// </summary>
        private void gr_th_AfterCellActivate(object sender, EventArgs e)
        {
            int i = Cthuvien.grid2.Fi_TIM_ROW(gr_th);
            string col = gr_th.ActiveCell.Column.Key;
            if (col != "pthuc")
            {
                if (gr_th.Rows[i].Cells["pthuc"].Value.ToString() == "T")
                {
                    gr_th.Rows[i].Cells["pthuc"].Value = "T";
                }
                else if (gr_th.Rows[i].Cells["pthuc"].Value.ToString() == "P")
                {
                    gr_th.Rows[i].Cells["pthuc"].Value = "P";
                }
                else
                {
                    gr_th.Rows[i].Cells["pthuc"].Value = "T";
                }
            }
        }

        /// <summary>
        /// On leaving gr_lke, ttien is set to the ttoan total of all grid rows, marked or not. Any
        /// exception is swallowed, and ttien then keeps its old value.
        /// </summary>
        private void gr_lke_Leave(object sender, EventArgs e)
        {
            try
            {
                gr_th.Focus();
                DataTable dtTM = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                double tt_chon;
                tt_chon = Cthuvien.bang.Fn_TIM_TONG(dtTM, "ttoan");
                ttien.Value = tt_chon;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Clicking a chon cell toggles it between empty and "X". b_tong_tien_chon is then
        /// recomputed as the ttoan total after P_DON on chon and shown in tien_chon with CH_CSO
        /// argument -1. Values other than empty or "X" are left untouched.
        /// </summary>
        private void gr_lke_ClickCell_1(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
                string col = gr_lke.ActiveCell.Column.Key;
                if (col == "chon")
                {
                    if (gr_lke.Rows[i].Cells["chon"].Value.ToString() == "")
                    {
                        gr_lke.Rows[i].Cells["chon"].Value = "X";
                        DataTable dtM = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                        Cthuvien.bang.P_DON(ref dtM, "chon");
                        b_tong_tien_chon = Cthuvien.bang.Fn_TIM_TONG(dtM, "ttoan");
                        tien_chon.Text = Cthuvien.chuyen.CH_CSO(b_tong_tien_chon.ToString(), -1);
                    }
                    else if (gr_lke.Rows[i].Cells["chon"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[i].Cells["chon"].Value = "";
                        DataTable dtM2 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                        Cthuvien.bang.P_DON(ref dtM2, "chon");
                        b_tong_tien_chon = Cthuvien.bang.Fn_TIM_TONG(dtM2, "ttoan");
                        tien_chon.Text = Cthuvien.chuyen.CH_CSO(b_tong_tien_chon.ToString(), -1);
                    }
                }
            }
        }

        /// <summary>
        /// Sets label3 to the paid-bill caption. For a row with a settlement id, it passes that
        /// row's so_id_tt, tien, pt and ngay_ht to CHUYEN_HANG, and pt becomes the form's payment
        /// method.
        /// </summary>
        private void gr_tt_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_tt.ActiveCell != null)
            {
                int i = Cthuvien.grid2.Fi_TIM_ROW(gr_tt);
                label3.Text = "Bill đã thanh toán";
                if (gr_tt.Rows[i].Cells["so_id_tt"].Value.ToString() != "")
                {
                    int i2 = Cthuvien.grid2.Fi_TIM_ROW(gr_tt);
                    if (i2 >= 0)
                    {
                        string id_tt = Cthuvien.chuyen.OBJ_S(gr_tt.Rows[i2].Cells["so_id_tt"].Value);
                        string so_tien = gr_tt.Rows[i2].Cells["tien"].Value.ToString();
                        string pt = gr_tt.Rows[i2].Cells["pt"].Value.ToString();
                        string ngay_ht = gr_tt.Rows[i2].Cells["ngay_ht"].Value.ToString();
                        CHUYEN_HANG(id_tt, so_tien, pt, ngay_ht);
                    }
                }
            }
        }

        private void gr_tt_Click(object sender, EventArgs e)
        {

        }

        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void loai_KeyDown(object sender, KeyEventArgs e)
        {
            string phim = e.KeyCode.ToString();
        }

        /// <summary>
        /// Arrow keys flip loai between "C" and "D", and any value other than "C" becomes "C".
        /// Pressing C or D sets it directly; other keys are ignored.
        /// </summary>
        private void loai_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up
               || e.KeyCode == Keys.Down
               || e.KeyCode == Keys.Left
               || e.KeyCode == Keys.Right)
            {
                if (loai.Text == "C") loai.Text = "D";
                else loai.Text = "C";
            }
            else
            {
                if (e.KeyCode != Keys.C && e.KeyCode != Keys.D) return;
                loai.Text = e.KeyCode.ToString();
            }
        }

        /// <summary>
        /// Same key rule as loai_KeyDown_1: arrows flip loai, C or D set it, and other keys are
        /// ignored.
        /// </summary>
        private void loai_KeyDown_2(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up
               || e.KeyCode == Keys.Down
               || e.KeyCode == Keys.Left
               || e.KeyCode == Keys.Right)
            {
                if (loai.Text == "C") loai.Text = "D";
                else loai.Text = "C";
            }
            else
            {
                if (e.KeyCode != Keys.C && e.KeyCode != Keys.D) return;
                loai.Text = e.KeyCode.ToString();
            }
        }

        /// <summary>
        /// Handles only arrow keys, flipping loai between "C" and "D"; letter keys do not set it
        /// here.
        /// </summary>
        private void loai_KeyDown_3(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up
               || e.KeyCode == Keys.Down
               || e.KeyCode == Keys.Left
               || e.KeyCode == Keys.Right)
            {
                if (loai.Text == "C") loai.Text = "D";
                else loai.Text = "C";
            }
        }

        /// <summary>
        /// A click flips loai in the same way, so any value other than "C" becomes "C".
        /// </summary>
        private void loai_Click(object sender, EventArgs e)
        {
            if (loai.Text == "C") loai.Text = "D";
            else loai.Text = "C";
        }

        /// <summary>
        /// F1 opens a lookup form for ma_thu_ho by payment method: ht_ma_nsd for G and HT_ma_dvi
        /// for D. An open instance returned by Ff_MO is reused, and the lookup form is owned by
        /// this form.
        /// </summary>
        private void ma_thu_ho_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (Cthuvien.chuyen.OBJ_S(pthuc.Value) == "G")
                {
                    ht_ma_nsd f;
                    f = (ht_ma_nsd)Cthuvien.form2.Ff_MO("ht_ma_nsd");
                    if (f == null) f = new ht_ma_nsd();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
                else if (Cthuvien.chuyen.OBJ_S(pthuc.Value) == "D")
                {
                    HT_ma_dvi f;
                    f = (HT_ma_dvi)Cthuvien.form2.Ff_MO("HT_ma_dvi");
                    if (f == null) f = new HT_ma_dvi();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
            }
        }

        /// <summary>
        /// Removes the rows whose chon is "X" through P_BO_HANG and rebinds gr_lke; tien_chon is
        /// not recalculated here.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            Cthuvien.bang.P_BO_HANG(ref dt, "chon", "X");
            Cthuvien.bang.bang_ultra(ref uds_no, dt);
            gr_lke.DataSource = uds_no;
            gr_lke.Focus();
        }

        private void loai_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {

        }
        private void loai_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void ma1_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            in_phieu_thu("XEM");
        }
    }
}
