/*
 * Payment form for postal items, split across partial files. Picking a row in gr_tt loads that
 * payment's detail lines into gr_lke and fills the header fields through CHUYEN_HANG. The user
 * then marks lines in the chon column, and btncapnhat_Click sends the lines back to stored
 * procedures, grouped by unit code. The handlers share form state: b_so_id_tt holds the current
 * payment id, with "0" meaning none is chosen, uds_no is the data source rebuilt whenever gr_lke's
 * rows change, and b_tong_tien_chon holds the total of the marked lines. The session unit code
 * from Cthuvien.se.Fse_KTRA picks the stored-procedure variant, with units "590" and "300" using
 * the ALL procedures.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Cthuvien;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Data.SqlClient;

namespace QuameFen.Forms.GD
{
    public partial class cpn_tt : fnhap
    {
        #region ngay_d
        #endregion
        #region ngay_c
        #endregion
        #region gr_lke
        #endregion
        #region label3
        #endregion
        #region gr_th
        #endregion
        #region gr_tt
        #endregion
        #region tt
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tt;
        #endregion
        #region dr_nhom
        #endregion
        #region ngayht
        #endregion
        #region uds_no
        #endregion
        #region ma_thu_ho
        #endregion
        #region loai
        #endregion
        #region pthuc
        #endregion
        #region ma_nt
        #endregion
        #region ttien
        #endregion
        #region loai_dt
        #endregion
        #region tien_chon
        #endregion
        #region so_hieu
        #endregion
        #region ten_tt
        #endregion
        #region ma_kh
        #endregion
        #region chk_tct
        #endregion
        #region chk_cod
        #endregion
        /// <summary>
        /// Acts only when the active gr_tt row has a non-empty so_id_tt. It builds a one-row table
        /// from the first gr_lke row's ma_dvi and ma_nt, plus the total of the "tt" column
        /// formatted by CH_CSO. It then calls P_DAT_HANG on gr_th at row 0 and lets the pthuc
        /// column of gr_th be edited. gr_lke needs at least one row, because dtp.Rows[0] is read
        /// directly.
        /// </summary>
        private void gr_solan_Click(object sender, EventArgs e)
        {
            if (gr_tt.ActiveCell != null)
            {
                int r = grid2.Fi_TIM_ROW(gr_tt);
                if (gr_tt.Rows[r].Cells["so_id_tt"].Value.ToString() != "")
                {
                    int r1 = grid2.Fi_TIM_ROW(gr_tt);
                    if (r1 >= 0)
                    {
                        string so_id_tt = gr_tt.Rows[r1].Cells["so_id_tt"].Value.ToString();
                        DataTable dt = new DataTable();
                        dt.Columns.Add("ma_dvi", typeof(string));
                        dt.Columns.Add("pthuc", typeof(string));
                        dt.Columns.Add("ma_nt", typeof(string));
                        dt.Columns.Add("tien", typeof(string));
                        dt.Columns.Add("so_id_tt", typeof(string));
                        dt.Columns.Add("so_id", typeof(string));
                        DataTable dtp = new DataTable();
                        dtp = grid2.Fdt_GRID_BANG(gr_lke);
                        DataRow rn = dt.NewRow();
                        rn[0] = dtp.Rows[0]["ma_dvi"].ToString();
                        rn[1] = gr_tt.Rows[r1].Cells["pthuc"].Value.ToString();
                        rn[2] = dtp.Rows[0]["ma_nt"].ToString();
                        rn[3] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dtp, "tt").ToString(), 1);
                        rn[4] = gr_tt.Rows[r1].Cells["so_id_tt"].Value.ToString();
                        rn[5] = "";
                        dt.Rows.Add(rn);
                        grid2.P_DAT_HANG(gr_th, 0);
                        gr_th.DisplayLayout.Bands[0].Columns["pthuc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
            }
        }

        /// <summary>
        /// Loads one payment into the form. b_id_tt becomes b_so_id_tt, and the lookup key is the
        /// loai_dt value joined to ma_kh. For example, "D" and "12" give "D12". The detail rows
        /// fill gr_lke, and a second query fills ten_tt and ngayht. The local string loai is
        /// separate from the this.loai control. It stays "K" while every row shares one ma_thu_ho
        /// and turns "C" as soon as any row differs.
        /// </summary>
        private void CHUYEN_HANG(string b_id_tt, string b_tien, string b_pt, string b_ngay_ht)
        {
            this.b_so_id_tt = b_id_tt;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string loai = "K";
            string mt_th = "";
            this.ngayht.Text = b_ngay_ht;
            string mh_kh = chuyen.OBJ_S(this.loai_dt.Value) + this.ma_kh.Text;
            object[] obj = new object[] { this.b_so_id_tt, mh_kh };
            DataTable dtlk = null;
            // Units "590" and "300" read details through the ALL procedure; every other unit uses
            // CPN_TT_CTIET_1_1.
            if (se.ma_dvi == "590" || se.ma_dvi == "300")
            {
                dtlk = Cthuvien.dbsql.Fdt_LK_DR(obj, "CPN_TT_ALL_CTIET_1_1");
            }
            else
            {
                dtlk = Cthuvien.dbsql.Fdt_LK_DR(obj, "CPN_TT_CTIET_1_1");
            }
            DataTable dtlk_th;
            // The columns coming from the query may be read-only. Clearing ReadOnly lets the loop
            // below write the formatted phi, ton and ttoan values back into them.
            foreach (DataColumn c in dtlk.Columns)
                c.ReadOnly = false;
            dtlk.Columns.Add("stt", typeof(Int32));
            if (dtlk.Rows.Count > 0)
            {
                for (int i = 0; i < dtlk.Rows.Count; i++)
                {
                    dtlk.Rows[i]["stt"] = i + 1;
                    dtlk.Rows[i]["phi"] = chuyen.CH_CSO(dtlk.Rows[i]["phi"].ToString(), 1);
                    dtlk.Rows[i]["ton"] = chuyen.CH_CSO(dtlk.Rows[i]["ton"].ToString(), 1);
                    dtlk.Rows[i]["ttoan"] = chuyen.CH_CSO(dtlk.Rows[i]["ttoan"].ToString(), 1);
                    // Row 0 sets the reference code, and any later row with a different code
                    // switches loai to "C". For example, codes "C7", "C7", "D3" end with loai "C";
                    // codes "C7", "C7" stay "K".
                    if (i == 0)
                        mt_th = dtlk.Rows[0]["ma_thu_ho"].ToString();
                    else
                    {
                        if (mt_th != dtlk.Rows[i]["ma_thu_ho"].ToString())
                            loai = "C";
                    }
                }
                this.loai.Text = dtlk.Rows[0]["loai"].ToString();
                // With COD ticked, a uniform code loses its first character, so "C7" is shown as
                // "7". Mixed codes blank the field. Without COD, the code is shown unchanged.
                if (chk_cod.Checked)
                {
                    if (loai == "K")
                    {
                        this.ma_thu_ho.Text = dtlk.Rows[0]["ma_thu_ho"].ToString().Substring(1);
                    }
                    else
                    {
                        this.ma_thu_ho.Text = "";
                    }
                }
                else
                    this.ma_thu_ho.Text = dtlk.Rows[0]["ma_thu_ho"].ToString();
                // pt, loai and ma_thu_ho are dropped after being read, so they are not shown in
                // gr_lke.
                bang.P_BO_COT(ref dtlk, "pt");
                bang.P_BO_COT(ref dtlk, "loai");
                bang.P_BO_COT(ref dtlk, "ma_thu_ho");
                bang.bang_ultra(ref uds_no, dtlk);
                gr_lke.DataSource = uds_no;
            }
            // CPN_TT_CTIET_1_2 is called whether or not detail rows came back. Its ngay_ht
            // replaces the date passed in when it returns a row.
            dtlk_th = dbsql.Fdt_LK_DR(obj, "CPN_TT_CTIET_1_2");
            if (dtlk_th.Rows.Count > 0)
            {
                this.ten_tt.Text = "";
                this.ten_tt.Text = dtlk_th.Rows[0]["ten_tt"].ToString();
                this.ngayht.Text = dtlk_th.Rows[0]["ngay_ht"].ToString();
            }
            else
            {
                this.ten_tt.Text = "";
            }
            this.pthuc.Value = b_pt;
            this.ttien.Value = b_tien;
            this.tien_chon.Text = "";
            // When the detail query returns no rows, loai is still "K". In that case ma_kh takes
            // whatever ma_thu_ho already held.
            if (loai == "K")
            {
                this.ma_kh.Text = this.ma_thu_ho.Text;
            }
            else
            {
                this.ma_kh.Text = "";
            }
        }

        private void gr_solan_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {

        }

        private void btnmoi_Click(object sender, EventArgs e)
        {
            this.ma_kh.Text = "";
            this.ma_kh.Focus();
        }

        /// <summary>
        /// Deletes the selected gr_lke line through CPN_BP_CN_TT_SC_XOA, keyed by its ngay_ht,
        /// so_id and ma_kh. The success message depends only on the procedure returning rows.
        /// P_LKE_TT runs even when no row is selected.
        /// </summary>
        private void btnxoa_Click(object sender, EventArgs e)
        {
            int r = grid2.Fi_TIM_ROW(gr_lke);
            if (r >= 0)
            {
                string ngay_ht = gr_lke.Rows[r].Cells["ngay_ht"].Value.ToString();
                string ma_kh = gr_lke.Rows[r].Cells["ma_kh"].Value.ToString();
                string so_id = gr_lke.Rows[r].Cells["so_id"].Value.ToString();
                object[] obj1 = new object[] { ngay_ht, so_id, ma_kh };
                DataTable dt = dbsql.Fdt_LKE(obj1, "CPN_BP_CN_TT_SC_XOA");
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("Bạn đã xóa thành công!");
                }
            }
            P_LKE_TT();
        }

        /// <summary>
        /// Pays the selected gr_lke line. A typed ma_kh takes precedence over the row's own ma_kh.
        /// </summary>
        private void btnnhap_Click(object sender, EventArgs e)
        {
            int r = grid2.Fi_TIM_ROW(gr_lke);
            if (r >= 0)
            {
                string ngay_ht = gr_lke.Rows[r].Cells["ngay_ht"].Value.ToString();
                string ma_kh = "";
                if (this.ma_kh.Text == "")
                {
                    ma_kh = gr_lke.Rows[r].Cells["ma_kh"].Value.ToString();
                }
                else
                {
                    ma_kh = this.ma_kh.Text;
                }
                string so_id = gr_lke.Rows[r].Cells["so_id"].Value.ToString();
                string pt_th = gr_lke.Rows[r].Cells["pthuc"].Value.ToString();
                string ma_nt = "";
                // Thousands separators are removed before parsing, so "1,250,000" becomes
                // "1250000". tt and tt_phat both come from the "tt" cell.
                string tt = gr_lke.Rows[r].Cells["tt"].Value.ToString().Replace(",", "");
                string tt_phat = gr_lke.Rows[r].Cells["tt"].Value.ToString().Replace(",", "");
                string tt_ton = gr_lke.Rows[r].Cells["tong_ton"].Value.ToString().Replace(",", "");
                string nt = gr_lke.Rows[r].Cells["nt"].Value.ToString();
                // Only "USD" and "VND" carry through; any other currency leaves ma_nt empty.
                if (nt == "USD")
                {
                    ma_nt = "USD";
                }
                else if (nt == "VND")
                {
                    ma_nt = "VND";
                }
                // The amount may not exceed tong_ton. int.Parse accepts only whole numbers within
                // Int32, so a cell such as "12.5" throws here.
                if (int.Parse(tt) > int.Parse(tt_ton))
                {
                    MessageBox.Show("Số tiền nhập không hợp lệ!");
                }
                else
                {
                    object[] obj1 = new object[] { ngay_ht, so_id, ma_kh, pt_th, ma_nt, tt, tt_phat };
                    // CPN_BP_CN_TT_NH records the payment, and CPN_BP_CN_TT_CNH then runs with
                    // so_id and ma_nt. The message reflects only the first call's rows.
                    DataTable dt = dbsql.Fdt_LKE(obj1, "CPN_BP_CN_TT_NH");
                    object[] obj = new object[] { so_id, ma_nt };
                    DataTable dt2 = dbsql.Fdt_LKE(obj, "CPN_BP_CN_TT_CNH");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Bạn đã thanh toán thành công!");
                    }
                }
            }
            P_LKE_TT();
        }

        /// <summary>
        /// Clicking a pt cell in gr_th swaps "T" and "P". Any other value is left as it is.
        /// </summary>
        private void gr_th_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_th.ActiveCell != null)
            {
                int r = grid2.Fi_TIM_ROW(gr_th);
                string mt = gr_th.ActiveCell.Column.Key;
                if (mt == "pt")
                {
                    if (gr_th.Rows[r].Cells["pt"].Value.ToString() == "T")
                    {
                        gr_th.Rows[r].Cells["pt"].Value = "P";
                    }
                    else if (gr_th.Rows[r].Cells["pt"].Value.ToString() == "P")
                    {
                        gr_th.Rows[r].Cells["pt"].Value = "T";
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the loaded payment through CPN_TT_XOA_2. On success it calls P_MOI and then
        /// P_LKE_TT. A SqlException and any other exception both just show their message, so the
        /// form state is left as it was.
        /// </summary>
        private void btnxoatt_Click(object sender, EventArgs e)
        {
            if (b_so_id_tt == "0")
            {
                MessageBox.Show("Lỗi: Chưa chọn thanh toán");
            }
            else
            {
                try
                {
                    dbsql.P_GOIHAM(b_so_id_tt, "CPN_TT_XOA_" + "2");
                    MessageBox.Show("Xóa thanh toan thành công!");
                    P_MOI();
                    P_LKE_TT();
                }
                catch (SqlException ds)
                {
                    MessageBox.Show(ds.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves the payment. It takes the gr_lke rows, strips display-only columns, rounds the
        /// amounts, and builds the ma_th party code from pthuc. The rows are then sent per unit
        /// code to a stored procedure. The checks below return before anything is posted.
        /// </summary>
        private void btncapnhat_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();

            int ngay_ht = chuyen.CNG_SO(ngayht.Text);

            string pthuc = chuyen.OBJ_S(this.pthuc.Value);
            string ma_nt = this.ma_nt.Text;
            string tien = chuyen.OBJ_S(this.ttien.Value);

            DataTable dt = new DataTable();
            dt = grid2.Fdt_GRID_BANG(gr_lke);
            // The table name becomes the element name of each row in the XML written by bang_xml.
            dt.TableName = "BuuPham";

            bang.P_BO_COT(ref dt, new string[] { "ngay", "ngay_ht", "ton", "so_hieu", "chon", "pthuc", "den" });

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The commas are removed, then each amount is rounded to a whole number.
                // Math.Round rounds half to even, so "12,345.6" gives "12346" and "2,500.5" gives
                // "2500".
                dt.Rows[i]["phi"] = Math.Round(Double.Parse(dt.Rows[i]["phi"].ToString().Replace(",", "")), 0).ToString();
                dt.Rows[i]["cod"] = Math.Round(Double.Parse(dt.Rows[i]["cod"].ToString().Replace(",", "")), 0).ToString();
                dt.Rows[i]["phi_phat"] = Math.Round(Double.Parse(dt.Rows[i]["phi_phat"].ToString().Replace(",", "")), 0).ToString();
                dt.Rows[i]["ttoan"] = Math.Round(Double.Parse(dt.Rows[i]["ttoan"].ToString().Replace(",", "")), 0).ToString();
            }

            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);

            int nhom = chuyen.OBJ_I(dr_nhom.SelectedValue);

            string ma_th = "";
            
            // pthuc "G" needs a code other than blank or "0" and prefixes "C". "P" needs a
            // non-blank code and prefixes "D". "T" uses the loai_dt value plus ma_kh. Any other
            // pthuc leaves ma_th empty.
            if (pthuc == "G")
            {
                if (ma_thu_ho.Text.Trim() == "" || ma_thu_ho.Text.Trim() == "0")
                {
                    MessageBox.Show("Lỗi: chọn mã giao nhận");
                    ma_thu_ho.Focus();
                    return;
                }
                ma_th = "C" + ma_thu_ho.Text;
            }

            if (pthuc == "P")
            {
                if (ma_thu_ho.Text.Trim() == "")
                {
                    MessageBox.Show("Lỗi: chọn chi nhánh");
                    ma_thu_ho.Focus();
                    return;
                }
                ma_th = "D" + ma_thu_ho.Text;
            }

            if (pthuc == "T")
            {
                ma_th = chuyen.OBJ_S(this.loai_dt.Value) + this.ma_kh.Text;
            }
            
            string nd = ten_tt.Text;
            // Outside units "590" and "300", ticking COD adds a leading "T". For example, pthuc
            // "P" with code "5" gives "D5" and then "TD5".
            if (se.ma_dvi == "590" || se.ma_dvi == "300")
            {
            }else if(chk_cod.Checked)
                ma_th = "T" + ma_th;
            if (nd.Trim() == "")
            {
                MessageBox.Show("loi:Nhập nội dung thanh toán:loi");
            }
            else
            {
                DataTable dtc = new DataTable();
                dtc.TableName = "BuuPham";
                // A new payment id is fetched only when none is loaded and chk_tct is ticked. The
                // non-short-circuit & evaluates both sides.
                if (b_so_id_tt == "0" & chk_tct.Checked)
                {
                    DataTable dt1 = dbsql.Fdt_LKE("PHT_LAY_ID");
                    b_so_id_tt = dt1.Rows[0][0].ToString();
                }
                string s1 = "";
                try
                {
                    // The list of unit codes is a copy of b_dt_phat. The ma and ten columns are
                    // created when that table has none and loai_dt is not "D". The session unit is
                    // then appended, so its own rows are also posted.
                    DataTable dv = b_dt_phat.Copy();
                    if(chuyen.OBJ_S(this.loai_dt.Value)!="D" & b_dt_phat.Columns.Count < 1)
                    {
                        dv.Columns.Add("ma");
                        dv.Columns.Add("ten");
                    }
                    DataRow rp = dv.NewRow();
                    rp["ma"] = se.ma_dvi;
                    rp["ten"] = se.ma_dvi;
                    dv.Rows.Add(rp);
                    for (int k = 0; k < dv.Rows.Count; k++)
                    {
                        // Each unit code gets only its own rows, filtered on ma_dvi. Codes with no
                        // matching rows are skipped.
                        dtc = bang.Fdt_LOC(dt, "ma_dvi", dv.Rows[k]["ma"].ToString());
                        if (dtc.Rows.Count > 0)
                        {
                            s1 = bang_xml(dtc);
                            string t1 = bang.Fn_TIM_TONG(dtc, "ttoan").ToString();
                            object[] obj = new object[] { s1, this.b_so_id_tt, ngay_ht, pthuc, ma_nt, t1, ngayd, ngayc, nhom, ma_th, nd, dv.Rows[k]["ma"].ToString() };
                            try
                            {
                                // Unit "682" posts only when ma_th starts with "TD", meaning COD
                                // together with pthuc "P". Units "590" and "300" use the ALL
                                // procedure with three extra "C" flags. Other units use
                                // CPN_CN_TT_NHOM_2.
                                if (se.ma_dvi == "682")
                                {
                                    if (ma_th.Substring(0, 2) == "TD")
                                    {
                                        Cthuvien.dbsql.P_GOIHAM(obj, "CPN_CN_TT_NHOM");
                                    }
                                }
                                else if(se.ma_dvi =="590" || se.ma_dvi =="300")
                                {
                                    object[] _obj = new object[] { s1, this.b_so_id_tt, ngay_ht, pthuc, ma_nt, t1, ngayd, ngayc, nhom, ma_th, nd, dv.Rows[k]["ma"].ToString(), "C", "C", "C"};
                                    Cthuvien.dbsql.P_GOIHAM(_obj, "CPN_CN_TT_ALL_NHOM_1");
                                }
                                else
                                {
                                    Cthuvien.dbsql.P_GOIHAM(obj, "CPN_CN_TT_NHOM_2");
                                }
                            }
                            catch (SqlException ds)
                            {
                                MessageBox.Show(ds.Message);
                                return;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                                return;
                            }
                        }
                    }

                    // When chk_tct is ticked, one more call posts the whole ttien amount without
                    // the row XML.
                    if (chk_tct.Checked)
                    {
                        object[] obj1 = new object[] { this.b_so_id_tt, ngay_ht, pthuc, ma_nt, tien, ngayd, ngayc, nhom, ma_th, nd };
                        try
                        {
                            Cthuvien.dbsql.P_GOIHAM(obj1, "CPN_CN_TT_TCT_2");
                        }
                        catch (SqlException ds)
                        {
                            MessageBox.Show(ds.Message);
                            return;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                    }
                    P_LKE_TT();
                    // Clearing uds_no empties gr_lke once the save has gone through.
                    uds_no.Rows.Clear();
                    MessageBox.Show("Thanh toán thành công");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        /// <summary>
        /// Serializes the rows as XML without schema. It then removes every space and CRLF, so the
        /// stored procedure gets a single-line string. Spaces inside values are removed too, so "Ha
        /// Noi" is sent as "HaNoi".
        /// </summary>
        private string bang_xml(DataTable dt)
        {
            StringWriter js = new StringWriter();
            dt.WriteXml(js, XmlWriteMode.IgnoreSchema);
            string ngay = js.ToString();
            ngay = ngay.Replace(" ", "");
            ngay = ngay.Replace("\r\n", "");
            return ngay;
        }

        private void dr_nhom_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Rebinds gr_lke to its table after bang.P_DON processes the chon column, then returns
        /// focus to the grid.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "chon");
            bang.bang_ultra(ref uds_no, dt);
            gr_lke.DataSource = uds_no;
            gr_lke.Focus();
        }

        /// <summary>
        /// Leaving pthuc as it is when it is "T" or "P" and setting any other value, including
        /// blank, to "T" keeps each gr_th row at one of the two modes. ActiveCell is read without a
        /// null check.
        /// </summary>
        private void gr_th_AfterCellActivate(object sender, EventArgs e)
        {
            int r = grid2.Fi_TIM_ROW(gr_th);
            string mt = gr_th.ActiveCell.Column.Key;
            if (mt != "pthuc")
            {
                if (gr_th.Rows[r].Cells["pthuc"].Value.ToString() == "T")
                {
                    gr_th.Rows[r].Cells["pthuc"].Value = "T";
                }
                else if (gr_th.Rows[r].Cells["pthuc"].Value.ToString() == "P")
                {
                    gr_th.Rows[r].Cells["pthuc"].Value = "P";
                }
                else
                {
                    gr_th.Rows[r].Cells["pthuc"].Value = "T";
                }
            }
        }

        /// <summary>
        /// Leaving gr_lke moves focus to gr_th and sets ttien to the total of the ttoan column. Any
        /// error is swallowed, so ttien keeps its previous value.
        /// </summary>
        private void gr_lke_Leave(object sender, EventArgs e)
        {
            try
            {
                gr_th.Focus();
                DataTable _dts = grid2.Fdt_GRID_BANG(gr_lke);
                double g = bang.Fn_TIM_TONG(_dts, "ttoan");
                this.ttien.Value = g;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clicking a chon cell swaps it between "" and "X". It then recomputes b_tong_tien_chon as
        /// the ttoan total of the table after bang.P_DON and shows it in tien_chon. A chon value
        /// other than "" or "X" is not changed.
        /// </summary>
        private void gr_lke_ClickCell_1(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int r = grid2.Fi_TIM_ROW(gr_lke);
                string mt = gr_lke.ActiveCell.Column.Key;
                if (mt == "chon")
                {
                    if (gr_lke.Rows[r].Cells["chon"].Value.ToString() == "")
                    {
                        gr_lke.Rows[r].Cells["chon"].Value = "X";
                        DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                        bang.P_DON(ref dt, "chon");
                        b_tong_tien_chon = bang.Fn_TIM_TONG(dt, "ttoan");

                        this.tien_chon.Text = chuyen.CH_CSO(b_tong_tien_chon.ToString(), -1);
                    }
                    else if (gr_lke.Rows[r].Cells["chon"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[r].Cells["chon"].Value = "";
                        DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                        bang.P_DON(ref dt, "chon");
                        b_tong_tien_chon = bang.Fn_TIM_TONG(dt, "ttoan");
                        this.tien_chon.Text = chuyen.CH_CSO(b_tong_tien_chon.ToString(), -1);
                    }
                }
            }
        }

        /// <summary>
        /// Sets label3 and passes the clicked payment's so_id_tt, tien, pt and ngay_ht to
        /// CHUYEN_HANG. The pt value ends up in the pthuc control.
        /// </summary>
        private void gr_tt_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_tt.ActiveCell != null)
            {
                int r = grid2.Fi_TIM_ROW(gr_tt);

                this.label3.Text = "Bill đã thanh toán";
                if (gr_tt.Rows[r].Cells["so_id_tt"].Value.ToString() != "")
                {
                    int r1 = grid2.Fi_TIM_ROW(gr_tt);
                    if (r1 >= 0)
                    {
                        string so_id_tt = chuyen.OBJ_S(gr_tt.Rows[r1].Cells["so_id_tt"].Value);
                        string b_tien = gr_tt.Rows[r1].Cells["tien"].Value.ToString();
                        string b_pt = gr_tt.Rows[r1].Cells["pt"].Value.ToString();
                        string b_ngay_ht = gr_tt.Rows[r1].Cells["ngay_ht"].Value.ToString();
                        this.CHUYEN_HANG(so_id_tt, b_tien, b_pt, b_ngay_ht);
                    }
                }
            }
        }

        private void gr_tt_Click(object sender, EventArgs e)
        {

        }

        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
        }

        private void loai_KeyDown(object sender, KeyEventArgs e)
        {
            string m = e.KeyCode.ToString();
        }

        /// <summary>
        /// Arrow keys flip loai between "C" and "D", and any value other than "C" becomes "C".
        /// Pressing C or D sets that letter directly.
        /// </summary>
        private void loai_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (this.loai.Text == "C")
                    this.loai.Text = "D";
                else
                    this.loai.Text = "C";
            }
            else if (e.KeyCode == Keys.C || e.KeyCode == Keys.D)
            {
                this.loai.Text = e.KeyCode.ToString();
            }
        }

        /// <summary>
        /// Same rules as loai_KeyDown_1: arrow keys flip C and D, and the C or D key sets that
        /// letter.
        /// </summary>
        private void loai_KeyDown_2(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (this.loai.Text == "C")
                    this.loai.Text = "D";
                else
                    this.loai.Text = "C";
            }
            else if (e.KeyCode == Keys.C || e.KeyCode == Keys.D)
            {
                this.loai.Text = e.KeyCode.ToString();
            }
        }

        /// <summary>
        /// Only the arrow keys flip C and D here; letter keys are not handled.
        /// </summary>
        private void loai_KeyDown_3(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (this.loai.Text == "C")
                    this.loai.Text = "D";
                else
                    this.loai.Text = "C";
            }
        }

        /// <summary>
        /// A click flips loai the same way as the arrow keys: "C" becomes "D", anything else
        /// becomes "C".
        /// </summary>
        private void loai_Click( object sender, EventArgs e)
        {
            if (this.loai.Text == "C")
                this.loai.Text = "D";
            else
                this.loai.Text = "C";
        }

        /// <summary>
        /// F1 opens a lookup form owned by this form: the user list for pthuc "G" and the unit list
        /// for "D". form2.Ff_MO returns an already open instance when there is one; otherwise a new
        /// form is created.
        /// </summary>
        private void ma_thu_ho_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (chuyen.OBJ_S(this.pthuc.Value) == "G")
                {
                    ht_ma_nsd fm = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                    if (fm == null) fm = new ht_ma_nsd();
                    fm.Owner = this;
                    fm.Show();
                    fm.Activate();
                }
                else if (chuyen.OBJ_S(this.pthuc.Value) == "D")
                {
                    HT_ma_dvi fm = (HT_ma_dvi)form2.Ff_MO("HT_ma_dvi");
                    if (fm == null) fm = new HT_ma_dvi();
                    fm.Owner = this;
                    fm.Show();
                    fm.Activate();
                }
            }
        }

        /// <summary>
        /// Passes the chon column and the "X" marker to bang.P_BO_HANG, then rebinds gr_lke to the
        /// result.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "chon", "X");
            bang.bang_ultra(ref uds_no, dt);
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

        /// <summary>
        /// Calls in_phieu_thu with the "XEM" mode.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            in_phieu_thu("XEM");
        }
    }
}
