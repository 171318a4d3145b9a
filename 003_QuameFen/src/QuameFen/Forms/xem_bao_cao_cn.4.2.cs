/*
 * Holds the report builders of a form: each reads the date range and filter controls, calls
 * `dbsql` with a named procedure and a parameter array, and puts the returned rows in a table
 * named BK. It adds a one-row header table named CH built from the text fields and the session
 * object `se.Fse_KTRA()`. The template name comes from a `PBP_KIEU_BC` lookup that falls back to a
 * hard-coded default. The result is then exported with `c_excelmau.InputExcel` when the mode
 * argument is "E", or opened in a `BC_KT` viewer with the `.rpt` file otherwise. The builders
 * share only the control fields and `m_ten_bao_cao`, so they need no particular call order.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using transporter.Classes;

namespace QuameFen.Forms
{
    public class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// Read only by `doanh_thu` here, where the value "doanh_thu_tct" forces the `dbr` flag to
        /// "C" whatever `chk_tct` shows.
        /// </summary>
        private string m_ten_bao_cao = "";
        /// <summary>
        /// The text of both date boxes is turned into integers with `chuyen.CNG_SO` for the
        /// procedures, and is also copied unchanged into the header tables, so the header shows the
        /// date as the user typed it.
        /// </summary>
        private MaskedTextBox ngay_d;
        private MaskedTextBox ngay_c;
        /// <summary>
        /// Its Text goes to the procedure as `phi_tu` in `doanh_thu` and also into the header
        /// column `nvgn`.
        /// </summary>
        private ma tui_so;
        /// <summary>
        /// Its `SelectedIndex` chooses a numbered variant of the `doanh_thu` template name.
        /// </summary>
        private DR_nhapE dr_mau;
        /// <summary>
        /// In `cn_th_bill` this sends "C" to the procedure when checked, and "K" otherwise.
        /// </summary>
        private CheckBox chk_tt;
        /// <summary>
        /// Read only when visible, as the last value of the `doanh_thu` parameter list; a hidden or
        /// failing control sends an empty string.
        /// </summary>
        private DR_nhapE kvuc;
        private DR_nhapE gio;
        private DR_nhapE dich_vu;
        private DR_nhapE loai_bp;
        private ma tinh;
        private DR_nhapE giao_hang;
        private DR_nhapW ma_kh;
        private DR_nhapW ma_dt;
        private kieu loai_dt;
        private DR_nhapW ma_cbo;
        private ma noi_den;
        private ma dvu;
        /// <summary>
        /// Checking this sets `dbr` to "C" in `doanh_thu`; the same happens when `m_ten_bao_cao` is
        /// "doanh_thu_tct".
        /// </summary>
        private CheckBox chk_tct;

        /// <summary>
        /// Calls `CPN_BC_DT_TT_THANG_TH` with eight filter values and rewrites `ngay_ht` into
        /// month/year text. It fills the CH header from `Fn_TIM_TONG` over fourteen columns of the
        /// raw result, then exports or shows the template.
        /// </summary>
        private void tt_th_thang(string b_kieu)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            // Defaults used when `dich_vu` is hidden: the service is "-1", and the location and
            // delivery filters are empty.
            string obj = "-1";
            string obj2 = "";
            string obj3 = "";
            // A throw from any `Value` read is swallowed, so each variable keeps whatever was
            // assigned before the failing read.
            try
            {
                if (dich_vu.Visible)
                {
                    obj = dich_vu.Value.ToString();
                    obj2 = tinh.Value.ToString();
                    // Only the codes HCM and DNG are replaced, by "700000" and "550000"; any other
                    // code passes through unchanged.
                    if (obj2 == "HCM")
                    {
                        obj2 = "700000";
                    }
                    if (obj2 == "DNG")
                    {
                        obj2 = "550000";
                    }
                    obj3 = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // This reads `giao_hang` again on its own, so `obj3` is still set when the earlier
            // block threw while reading `dich_vu` or `tinh`, before it reached `giao_hang`.
            try
            {
                if (dich_vu.Visible)
                {
                    obj3 = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // Position matters: the array is passed by order, so adding or moving a filter means
            // changing this array in step with the procedure. `gio` and `loai_bp` values go
            // through as raw objects.
            object[] parameter = new object[8]
            {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                obj2,
                gio.Value,
                obj,
                loai_bp.Value,
                obj3
            };
            dataTable = dbsql.Fdt_LKE(parameter, "CPN_BC_DT_TT_THANG_TH");
            // `Clone` copies only the schema, so the type of `ngay_ht` can be switched to string
            // while the table is still empty. A `DataColumn` type cannot be changed once the
            // column holds data, and the reformatting below needs text.
            dataTable2 = dataTable.Clone();
            dataTable2.Columns["ngay_ht"].DataType = typeof(string);
            // `dataTable2` must hold rows after this call, because the loop below renumbers and
            // rewrites the rows of `dataTable2`, not those of `dataTable`.
            bang.P_CHEN_HANG(ref dataTable2, dataTable, 0);
            string text = "";
            for (int i = 0; i < dataTable2.Rows.Count; i++)
            {
                // `stt` is renumbered from 1 in the current row order, whatever the procedure
                // returned.
                dataTable2.Rows[i]["stt"] = i + 1;
                text = dataTable2.Rows[i]["ngay_ht"].ToString();
                // Takes characters 4–5 as the month and 0–3 as the year, so "202403" becomes
                // "03/2024". A value shorter than six characters throws here, and nothing in this
                // method catches it.
                dataTable2.Rows[i]["ngay_ht"] = text.Substring(4, 2) + "/" + text.Substring(0, 4);
            }
            dataTable2.TableName = "BK";
            dataSet.Tables.Add(dataTable2);
            // The header has a single row of string columns. Values are written by column index
            // below, so the order of these `Columns.Add` calls must match the indexes 0–16.
            DataTable dataTable3 = new DataTable();
            dataTable3.TableName = "CH";
            dataTable3.Columns.Add("ngay_d", typeof(string));
            dataTable3.Columns.Add("ngay_c", typeof(string));
            dataTable3.Columns.Add("ten_cty", typeof(string));
            dataTable3.Columns.Add("tong", typeof(string));
            dataTable3.Columns.Add("cc_ppnl_vat", typeof(string));
            dataTable3.Columns.Add("pp_vat", typeof(string));
            dataTable3.Columns.Add("giao_nhan", typeof(string));
            dataTable3.Columns.Add("gn_tt", typeof(string));
            dataTable3.Columns.Add("gn_ton", typeof(string));
            dataTable3.Columns.Add("chi_nhanh", typeof(string));
            dataTable3.Columns.Add("cn_tt", typeof(string));
            dataTable3.Columns.Add("cn_ton", typeof(string));
            dataTable3.Columns.Add("khcn", typeof(string));
            dataTable3.Columns.Add("kh_tt", typeof(string));
            dataTable3.Columns.Add("kh_ton", typeof(string));
            dataTable3.Columns.Add("gn_cl", typeof(string));
            dataTable3.Columns.Add("cn_cl", typeof(string));
            dataTable3.Rows.Add();
            // Besides `ten_dvi` for the header, the session object supplies `ten_db`, `ten_dbo`,
            // `ip` and `ten_sv` to the Excel export further down.
            se.se_nsd sE = se.Fse_KTRA();
            dataTable3.Rows[0][0] = ngay_d.Text;
            dataTable3.Rows[0][1] = ngay_c.Text;
            dataTable3.Rows[0][2] = sE.ten_dvi;
            // The totals are taken from `dataTable`, the raw result, not the reformatted copy.
            // Each total is passed through `chuyen.SO_CSO` with 1 before it is stored as text.
            dataTable3.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "tong"), 1);
            dataTable3.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "cc_ppnl_vat"), 1);
            dataTable3.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "pp_vat"), 1);
            dataTable3.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "giao_nhan"), 1);
            dataTable3.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "gn_tt"), 1);
            dataTable3.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "gn_ton"), 1);
            dataTable3.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "chi_nhanh"), 1);
            dataTable3.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "cn_tt"), 1);
            dataTable3.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "cn_ton"), 1);
            dataTable3.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "khcn"), 1);
            dataTable3.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "kh_tt"), 1);
            dataTable3.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "kh_ton"), 1);
            dataTable3.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "gn_cl"), 1);
            dataTable3.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "cn_cl"), 1);
            dataTable3.AcceptChanges();
            dataSet.Tables.Add(dataTable3);
            // The default template name is kept when the `PBP_KIEU_BC` call throws or returns no
            // rows, since `Rows[0]` then throws inside the try.
            string bc = "TT_NGAY_TH";
            try
            {
                DataTable dataTable4 = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                bc = dataTable4.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string xlsfile = "";
            // Only "E" takes the Excel path with the `.xml` template; any other value, including
            // null, opens `BC_KT` with the `.rpt` file of the same base name.
            if(b_kieu=="E")
            {
                try
                {
                    // The three layout values stay 0 unless parsed. The parses share one try, so
                    // if `ten_db` fails to parse, `sideb` and `fontsize` also stay 0 even when
                    // their own strings are valid.
                    float sidel = 0f;
                    float sideb = 0f;
                    float fontsize = 0f;
                    // `startindex` is passed as 0 in every export of this form.
                    float startindex = 0f;
                    try
                    {
                        sidel = float.Parse(sE.ten_db);
                        sideb = float.Parse(sE.ten_dbo);
                        fontsize = float.Parse(sE.ip);
                    }
                    catch
                    {
                    }
                    // A failing export is swallowed here with no message, unlike in `doanh_thu`,
                    // which shows the error.
                    try
                    {
                        c_excelmau.InputExcel(dataSet, bc + ".xml", "output/", ref xlsfile, sE.ten_sv, sidel, sideb, fontsize, startindex);
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT bC_KT = new BC_KT(dataSet, bc + ".rpt", "");
                bC_KT.Show();
            }
        }

        /// <summary>
        /// Builds the CN_CT_PS_TON report for one customer key over the date range. Detail rows and
        /// an extra value for `tien_ung` come from a multi-table result, and the header name and
        /// address come from `CPN_MA_CN_CT`.
        /// </summary>
        private void cn_kh_ct(string b_kieu_in)
        {
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            // These locals shadow the fields of the same name: `ngay_d` and `ngay_c` are ints
            // here, so the controls are reached through `this.ngay_d` and `this.ngay_c`.
            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            // The key is the two texts joined: "D" and "371" give "D371".
            string ma_kh = loai_dt.Text + ma_dt.Text;
            se.se_nsd sE = se.Fse_KTRA();
            // When the session has `ma_dvi` "370" and `nsd` "HCM", every key except "D371" makes
            // the method return before any query, with no report and no message.
            if(sE.ma_dvi=="370")
            {
                if (sE.nsd == "HCM" && ma_kh != "D371") return;
            }

            object[] parameter = new object[3]
            {
                ma_kh,
                ngay_d,
                ngay_c
            };
            // The result must have at least two tables: table 0 gives the detail rows, and the
            // first cell of table 1 becomes `tien_ung` further down. That later read is outside
            // any try, so a missing table or row throws.
            dataSet2 = dbsql.Fds_LKE(parameter, "CPN_BP_CN_LKE");
            dataTable = dataSet2.Tables[0].Copy();
            // The rename happens before both the BK copy and the totals, so the report sees `dthu`
            // and the `dthu` total reads the renamed `phi` column.
            bang.P_DOI_TENCOL(ref dataTable, "phi", "dthu");
            // BK gets a separate copy; `dataTable` stays out of the dataset and is used only for
            // the totals.
            dataTable3 = dataTable.Copy();
            dataTable3.TableName = "BK";
            dataSet.Tables.Add(dataTable3);
            object[] parameter2 = new object[1]
            {
                ma_kh
            };
            DataTable dataTable4 = new DataTable();
            dataTable4 = dbsql.Fdt_LKE(parameter2, "CPN_MA_CN_CT");
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ma_kh", typeof(string));
            dataTable2.Columns.Add("ten_kh", typeof(string));
            dataTable2.Columns.Add("ten_tat", typeof(string));
            dataTable2.Columns.Add("dchi", typeof(string));
            dataTable2.Columns.Add("ngay_bc", typeof(string));
            dataTable2.Columns.Add("ten_cty", typeof(string));
            dataTable2.Columns.Add("dchi_cty", typeof(string));
            dataTable2.Columns.Add("kluong", typeof(string));
            dataTable2.Columns.Add("dthu", typeof(string));
            dataTable2.Columns.Add("ttoan", typeof(string));
            dataTable2.Columns.Add("ton", typeof(string));
            dataTable2.Columns.Add("tien_ung", typeof(string));
            dataTable2.Rows.Add();
            dataTable2.Rows[0]["ngay_d"] = this.ngay_d.Text;
            dataTable2.Rows[0]["ngay_c"] = this.ngay_c.Text;
            dataTable2.Rows[0]["ma_kh"] = ma_kh;
            // If the customer lookup returns no row or lacks a column, the three name and address
            // fields are blanked instead of failing the report.
            try
            {
                dataTable2.Rows[0]["ten_kh"] = dataTable4.Rows[0]["ten"].ToString();
                dataTable2.Rows[0]["ten_tat"] = dataTable4.Rows[0]["ten_tat"].ToString();
                dataTable2.Rows[0]["dchi"] = dataTable4.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dataTable2.Rows[0]["ten_kh"] = "";
                dataTable2.Rows[0]["ten_tat"] = "";
                dataTable2.Rows[0]["dchi"] = "";
            }
            // The report date is today's date as day/month/four-digit year, not the end of the
            // chosen range.
            dataTable2.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dataTable2.Rows[0]["ten_cty"] = sE.ten_dvi;
            dataTable2.Rows[0]["dchi_cty"] = sE.dchi_dvi;
            // Here `Fn_TIM_TONG`'s result is turned to a string and formatted with
            // `chuyen.CH_CSO`, whereas `tt_th_thang` and `doanh_thu` use `SO_CSO` on the raw
            // value.
            dataTable2.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "kluong").ToString(), 1).ToString();
            dataTable2.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "dthu").ToString(), 1).ToString();
            dataTable2.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "ttoan").ToString(), 1).ToString();
            dataTable2.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "ton").ToString(), 1).ToString();
            dataTable2.Rows[0]["tien_ung"] = dataSet2.Tables[1].Rows[0][0].ToString();
            dataTable2.AcceptChanges();
            dataTable2.TableName = "CH";
            dataSet.Tables.Add(dataTable2);
            // Both branches look up the key CN_CT_PS_TON, but their defaults differ:
            // "cn_ct_ps_ton" for Excel and "cong_no_ct" for the viewer.
            if (b_kieu_in == "E")
            {
                string bc = "cn_ct_ps_ton";
                try
                {
                    DataTable dataTable5 = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    bc = dataTable5.Rows[0]["ten_bc"].ToString();
                    // "_1" is added only when the lookup succeeded and the key does not start with
                    // "K": a lookup name "X" with key "D371" gives "X_1". An empty key makes
                    // `Substring` throw inside the try, so the looked-up name is kept without the
                    // suffix.
                    if (ma_kh.Substring(0, 1) != "K") bc += "_1";
                }
                catch
                {
                }
                string xlsfile = "";
                try
                {
                    float sidel = 0f;
                    float sideb = 0f;
                    float fontsize = 0f;
                    float startindex = 0f;
                    try
                    {
                        sidel = float.Parse(sE.ten_db);
                        sideb = float.Parse(sE.ten_dbo);
                        fontsize = float.Parse(sE.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        c_excelmau.InputExcel(dataSet, bc + ".xml", "output/", ref xlsfile, sE.ten_sv, sidel, sideb, fontsize, startindex);
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // When the lookup fails, "cong_no_ct" is used without any "_1" suffix, since the
                // suffix line is skipped.
                string bc2 = "cong_no_ct";
                try
                {
                    DataTable dataTable5 = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    bc2 = dataTable5.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") bc2 += "_1";
                }
                catch
                {
                }
                BC_KT bC_KT = new BC_KT(dataSet, bc2 + ".rpt", "");
                bC_KT.Show();
            }
        }

        /// <summary>
        /// Builds the CN_TH report from `CPN_BP_CN_TH_LKE`. It takes the key straight from `ma_kh`
        /// rather than joining `loai_dt` and `ma_dt`, and adds a C/K flag from `chk_tt`. Its header
        /// has no `tien_ung` column.
        /// </summary>
        private void cn_th_bill(string b_kieu_in)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            string del = "K";
            if (chk_tt.Checked) del = "C";
            // This local string shadows the `ma_kh` control field; the control itself is reached
            // as `this.ma_kh` below.
            string ma_kh = this.ma_kh.Text;
            object[] parameter = new object[4]
            {
                ma_kh,
                ngay_d,
                ngay_c,
                del
            };
            dataTable = dbsql.Fdt_LKE(parameter, "CPN_BP_CN_TH_LKE");
            se.se_nsd sE = se.Fse_KTRA();
            // BK is a copy, so `dataTable` stays free to be read for the header totals.
            dataTable3 = dataTable.Copy();
            dataTable3.TableName = "BK";
            dataSet.Tables.Add(dataTable3);
            object[] parameter2 = new object[1]
            {
                this.ma_kh.Text
            };
            DataTable dataTable4 = new DataTable();
            dataTable4 = dbsql.Fdt_LKE(parameter2, "CPN_MA_CN_CT");
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ma_kh", typeof(string));
            dataTable2.Columns.Add("ten_kh", typeof(string));
            dataTable2.Columns.Add("ten_tat", typeof(string));
            dataTable2.Columns.Add("dchi", typeof(string));
            dataTable2.Columns.Add("ngay_bc", typeof(string));
            dataTable2.Columns.Add("ten_cty", typeof(string));
            dataTable2.Columns.Add("dchi_cty", typeof(string));
            dataTable2.Columns.Add("kluong", typeof(string));
            dataTable2.Columns.Add("dthu", typeof(string));
            dataTable2.Columns.Add("ttoan", typeof(string));
            dataTable2.Columns.Add("ton", typeof(string));
            dataTable2.Rows.Add();
            dataTable2.Rows[0]["ngay_d"] = this.ngay_d.Text;
            dataTable2.Rows[0]["ngay_c"] = this.ngay_c.Text;
            dataTable2.Rows[0]["ma_kh"] = ma_kh;
            // A missing customer row leaves the name, short name and address blank rather than
            // aborting.
            try
            {
                dataTable2.Rows[0]["ten_kh"] = dataTable4.Rows[0]["ten"].ToString();
                dataTable2.Rows[0]["ten_tat"] = dataTable4.Rows[0]["ten_tat"].ToString();
                dataTable2.Rows[0]["dchi"] = dataTable4.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dataTable2.Rows[0]["ten_kh"] = "";
                dataTable2.Rows[0]["ten_tat"] = "";
                dataTable2.Rows[0]["dchi"] = "";
            }
            dataTable2.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dataTable2.Rows[0]["ten_cty"] = sE.ten_dvi;
            dataTable2.Rows[0]["dchi_cty"] = sE.dchi_dvi;
            dataTable2.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "kluong").ToString(), 1).ToString();
            dataTable2.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "dthu").ToString(), 1).ToString();
            dataTable2.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "ttoan").ToString(), 1).ToString();
            dataTable2.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "ton").ToString(), 1).ToString();
            dataTable2.AcceptChanges();
            dataTable2.TableName = "CH";
            dataSet.Tables.Add(dataTable2);
            if (b_kieu_in == "E")
            {
                // On the Excel path the looked-up name is used as is; only the viewer branch below
                // adds the "_1" suffix for keys not starting with "K".
                string bc = "CN_TH";
                try
                {
                    DataTable dataTable5 = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    bc = dataTable5.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                string xlsfile = "";
                try
                {
                    float sidel = 0f;
                    float sideb = 0f;
                    float fontsize = 0f;
                    float startindex = 0f;
                    try
                    {
                        sidel = float.Parse(sE.ten_db);
                        sideb = float.Parse(sE.ten_dbo);
                        fontsize = float.Parse(sE.ip);
                    }
                    catch
                    {
                    }
                    // Export errors are swallowed without a message, as in `tt_th_thang`.
                    try
                    {
                        c_excelmau.InputExcel(dataSet, bc + ".xml", "output/", ref xlsfile, sE.ten_sv, sidel, sideb, fontsize, startindex);
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                string ten_bao_cao = "CN_TH";
                try
                {
                    DataTable dataTable5 = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ten_bao_cao = dataTable5.Rows[0]["ten_bc"].ToString();
                    // "_1" is appended only after a successful lookup and when the key's first
                    // character is not "K". An empty key throws inside the try and leaves the
                    // looked-up name unchanged.
                    if(ma_kh.Substring(0,1)!="K") ten_bao_cao += "_1";
                }
                catch
                {
                }
                BC_KT bC_KT = new BC_KT(dataSet, ten_bao_cao + ".rpt", "");
                bC_KT.Show();
            }
        }

        /// <summary>
        /// Lists the rows of `CPN_BC_THEO_DOI_CHUYEN_THU_GIAO` for the start date and `ma_kh`,
        /// padded with blank numbered rows to at least 20. It adds a TSO summary row and always
        /// opens `phieu_giao_tui_thu.rpt` in the viewer, with no Excel path.
        /// </summary>
        private void BC_37()
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            int ngay = chuyen.CNG_SO(ngay_d.Text);
            object[] parameter = new object[2]
            {
                   ngay,ma_kh.Text
            };
            dataTable = dbsql.Fdt_LKE(parameter, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
            dataTable.TableName = "BK";
            // The row count drives both the padding and the count text in the summary row.
            int tt_so = dataTable.Rows.Count;
            DataTable dataTable3 = new DataTable();
            // All nine columns are strings, so values copied from the result are stored as their
            // string form.
            dataTable3.Columns.Add("stt", typeof(string));
            dataTable3.Columns.Add("tinh", typeof(string));
            dataTable3.Columns.Add("ten_dvi", typeof(string));
            dataTable3.Columns.Add("ngay_ht", typeof(string));
            dataTable3.Columns.Add("chuyen_thu", typeof(string));
            dataTable3.Columns.Add("tui_so", typeof(string));
            dataTable3.Columns.Add("kluong", typeof(string));
            dataTable3.Columns.Add("tui_f", typeof(string));
            dataTable3.Columns.Add("ghi_chu", typeof(string));
            // Padding rows continue the numbering after the real rows: with 7 rows, the blank rows
            // are numbered 8 to 20.
            int stt = tt_so + 1;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = dataTable3.NewRow();
                dataRow[0] = dataTable.Rows[i]["stt"];
                dataRow[1] = dataTable.Rows[i]["tinh"];
                dataRow[2] = dataTable.Rows[i]["ten_dvi"];
                dataRow[3] = dataTable.Rows[i]["ngay_ht"];
                dataRow[4] = dataTable.Rows[i]["chuyen_thu"];
                dataRow[5] = dataTable.Rows[i]["tui_so"];
                dataRow[6] = dataTable.Rows[i]["kluong"];
                dataRow[7] = dataTable.Rows[i]["tui_f"];
                dataRow[8] = dataTable.Rows[i]["ghi_chu"];
                dataTable3.Rows.Add(dataRow);
            }
            // Runs only while the count is under 20. With 7 rows it adds 13 blank rows; with 20 or
            // more rows it adds none and the list is not cut.
            for (int k = tt_so; k < 20; k++)
            {
                DataRow dataRow2 = dataTable3.NewRow();
                dataRow2[0] = stt;
                dataRow2[1] = "";
                dataRow2[2] = "";
                dataRow2[3] = "";
                dataRow2[4] = "";
                dataRow2[5] = "";
                dataRow2[6] = "";
                dataRow2[7] = "";
                dataRow2[8] = "";
                dataTable3.Rows.Add(dataRow2);
                stt++;
            }
            DataSet dataSet2 = new DataSet();
            // A copy of the padded table is what goes to the report; it gets no table name here,
            // unlike the BK tables of the other builders.
            dataSet2.Tables.Add(dataTable3.Copy());
            DataTable dataTable4 = new DataTable("TSO");
            dataTable4.Columns.Add("bc_nhan", typeof(string));
            dataTable4.Columns.Add("ngay_gui", typeof(string));
            dataTable4.Columns.Add("so_tui", typeof(string));
            DataRow dataRow3 = dataTable4.NewRow();
            string str_dvi = "";
            // An empty result leaves the receiving name blank instead of reading a missing first
            // row.
            if (dataTable.Rows.Count > 0)
            {
                str_dvi = dataTable.Rows[0]["ten_dvi"].ToString();
            }
            dataRow3[0] = str_dvi;
            dataRow3[1] = ngay_d.Text;
            // The count is the number of real rows, not padded ones: 7 rows give "7 túi".
            dataRow3[2] = tt_so.ToString() + " túi";
            dataTable4.Rows.Add(dataRow3);
            dataTable4.AcceptChanges();
            dataSet2.Tables.Add(dataTable4.Copy());
            BC_KT bC_KT = new BC_KT(dataSet2, "phieu_giao_tui_thu.rpt", "");
            bC_KT.Show();
        }

        /// <summary>
        /// Gets its rows from `khaithac.BC_28` for the start date, adds a one-column table holding
        /// the date text, and opens `BC28.rpt` in the viewer.
        /// </summary>
        private void BC_28()
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            int ngay = chuyen.CNG_SO(ngay_d.Text);
            dataTable = QuameFen.Classes.khaithac.BC_28(ngay);
            dataTable2 = dataTable.Copy();
            dataSet.Tables.Add(dataTable2);

            DataTable dataTable3 = new DataTable();
            dataTable3.Columns.Add("ngay_ht", typeof(string));
            dataTable3.Rows.Add();
            dataTable3.Rows[0][0] = ngay_d.Text;
            dataTable3.AcceptChanges();
            dataSet.Tables.Add(dataTable3);
            BC_KT bC_KT = new BC_KT(dataSet, "BC28.rpt", "");
            bC_KT.Show();
        }

        private void BC_29()
        {

        }

        private void BC_29_gui()
        {

        }

        private void BC_30()
        {
            
        }

        /// <summary>
        /// The most configurable builder. The procedure is chosen by the session `ma_dvi`, and the
        /// service, location and delivery filters come from different controls depending on whether
        /// `dich_vu` is visible. It adds optional `phi_tu`, `dbr`, `tui` and `ma_cb` filters, and
        /// picks a template variant from `dr_mau`.
        /// </summary>
        private void doanh_thu(string b_kieu)
        {
            se.se_nsd sE = se.Fse_KTRA();
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            // `dvu` gives the service code when `dich_vu` is hidden; blank text becomes "-1", the
            // same default as in `tt_th_thang`.
            string obj = this.dvu.Text.Trim();
            if(obj=="") obj = "-1";
            string obj2 = "";
            string obj3 = "";
            try
            {
                if (dich_vu.Visible)
                {
                    // When `dich_vu` is visible, its value replaces the `dvu`-based code, and the
                    // location comes from `tinh` with the HCM and DNG replacements.
                    obj = dich_vu.Value.ToString();
                    obj2 = tinh.Value.ToString();
                    if (obj2 == "HCM")
                    {
                        obj2 = "700000";
                    }
                    if(obj2 == "DNG")
                    {
                        obj2 = "550000";
                    }
                    obj3 = giao_hang.Value.ToString();
                }
                else
                {
                    // When `dich_vu` is hidden, the location is the `noi_den` text passed through
                    // `TRAN_KT.ma_tinh_bchinh`, and `obj3` stays empty.
                    obj2 = noi_den.Text;
                    obj2 = TRAN_KT.ma_tinh_bchinh(obj2);
                }
            }
            catch
            {
            }
            try
            {
                // Read again in its own try so the delivery filter is still set when the block
                // above threw before reaching it.
                if (dich_vu.Visible)
                {
                    obj3 = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            string phi_tu = "";
            try
            {
                phi_tu = tui_so.Text;
            }
            catch
            {
            }
            // `dbr` is "C" when `chk_tct` is checked or when `m_ten_bao_cao` is "doanh_thu_tct",
            // and "K" otherwise.
            string dbr = "K";
            if (chk_tct.Checked) dbr = "C";
            if (m_ten_bao_cao == "doanh_thu_tct")
            {
                dbr = "C";
            }
            // `ma_cb` is blank when the control has no value; it is sent only in the twelve-value
            // array used for `ma_dvi` "640".
            string ma_cb = "";
            try
            {
                ma_cb = ma_cbo.Value.ToString();
            }
            catch
            {
            }
            string tui = "";
            if (this.kvuc.Visible)
            {
                try
                {
                    tui = this.kvuc.Value.ToString();
                }
                catch
                {
                }
            }
            // Eleven values by position; `parameter7` below is the same list with `ma_cb` added at
            // the end.
            object[] parameter = new object[11]
            {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                obj2,
                gio.Value,
                obj,
                loai_bp.Value,
                obj3,
                phi_tu,
                dbr,
                tui
            };
            object[] parameter7 = new object[12] {
                chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),ma_kh.Text,obj2,gio.Value,obj,loai_bp.Value,obj3,phi_tu,dbr,tui,ma_cb
            };
            // Unit "230", "590" and "640" each get their own procedure; every other unit uses
            // `CPN_BC_DT_NGAY_CT_1`.
            string proc = "CPN_BC_DT_NGAY_CT_1";
            if (sE.ma_dvi == "230")
            {
                proc = "VTAI_BC_DT_NGAY_CT_PHONG_04_01_2019";
            }
            if (sE.ma_dvi == "590")
            {
                proc = "CPN_BC_DT_NGAY_CT_590";
            }
            if (sE.ma_dvi == "640")
            {
                proc = "CPN_BC_DT_NGAY_CT";
            }
            // Only unit "640" gets the twelve-value array. A failing call shows its message and
            // returns before any table or report is built.
            try
            {
                if (sE.ma_dvi == "640")
                {
                    dataTable = dbsql.Fdt_LKE(parameter7, proc);
                }
                else
                    dataTable = dbsql.Fdt_LKE(parameter, proc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // `stt` is renumbered from 1 in `dataTable` itself, so both the BK copy and any later
            // reads see the new numbers.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dataTable.Rows[i]["stt"] = i + 1;
            }
            dataTable2 = dataTable.Copy();
            dataTable2.TableName = "BK";
            dataSet.Tables.Add(dataTable2);
            DataTable dataTable3 = new DataTable();
            dataTable3.TableName = "CH";
            dataTable3.Columns.Add("ngay_d",typeof(string));
            dataTable3.Columns.Add("ngay_c", typeof(string));
            dataTable3.Columns.Add("ten_cty", typeof(string));
            dataTable3.Columns.Add("tong", typeof(string));
            dataTable3.Columns.Add("cc_ppnl_vat", typeof(string));
            dataTable3.Columns.Add("pp_vat", typeof(string));
            dataTable3.Columns.Add("nvgn", typeof(string));
            dataTable3.Rows.Add();
            dataTable3.Rows[0][0] = ngay_d.Text;
            dataTable3.Rows[0][1] = ngay_c.Text;
            dataTable3.Rows[0][2] = sE.ten_dvi;
            dataTable3.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "tong"), 1);
            dataTable3.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "cc_ppnl_vat"), 1);
            dataTable3.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable, "pp_vat"), 1);
            // Unlike the other header columns, `nvgn` holds the raw `phi_tu` text rather than a
            // total.
            dataTable3.Rows[0][6] = phi_tu;
            dataTable3.AcceptChanges();
            dataSet.Tables.Add(dataTable3);
            string bc = "DT_NGAY_CT";
            try
            {
                DataTable dataTable4 = dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                bc = dataTable4.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            try
            {
                // Index 0 keeps the base name; any other index is added as a suffix, so index 2
                // gives "DT_NGAY_CT_2".
                string mau = this.dr_mau.SelectedIndex.ToString();
                if (mau != "0")
                {
                    bc = bc + "_" + mau;
                }
            }
            catch
            {
            }
            string xlsfile = "";
            if (b_kieu == "E")
            {
                try
                {
                    float sidel = 0f;
                    float sideb = 0f;
                    float fontsize = 0f;
                    float startindex = 0f;
                    try
                    {
                        sidel = float.Parse(sE.ten_db);
                        sideb = float.Parse(sE.ten_dbo);
                        fontsize = float.Parse(sE.ip);
                    }
                    catch
                    {
                    }
                    // Export errors are shown to the user here, unlike in the other builders of
                    // this form.
                    try
                    {
                        c_excelmau.InputExcel(dataSet, bc + ".xml", "output/", ref xlsfile, sE.ten_sv, sidel, sideb, fontsize, startindex);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT bC_KT = new BC_KT(dataSet, bc + ".rpt", "");
                bC_KT.Show();
            }
        }
    }
}
