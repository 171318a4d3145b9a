/*
 * Part of a report-viewing form. It reads filter values from the form's controls, such as
 * customer, partner code, date range, status values, checked post offices and bill number, and
 * passes them to named queries through dbsql. The result either goes into a grid on the form, or
 * into a DataSet with a row table "BK" and a one-row header table "CH". That DataSet is then
 * written through an Excel template or shown in a BC_KT report window. The template name comes
 * from the PBP_KIEU_BC lookup and falls back to a built-in default. Leave handlers replace the
 * combo text with the selected row's "ma" cell.
 */
using Cthuvien;
using Infragistics.Documents.Excel;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : fnhap
    {
        /// <summary>
        /// Builds the bill-status report from query CPN_BP_TT_BILL_DLAY_XEM_moi. When b_kieu_in is
        /// "E" it goes to Excel; any other value opens the .rpt report window.
        /// </summary>
        private void tinh_hinh_bill_ctiet_excel(string b_kieu_in)
        {
            // The session object is only used in the Excel branch: ten_db and ten_dbo are parsed
            // as two floats, and ten_sv is passed to InputExcel.
            se.se_nsd user = Cthuvien.se.Fse_KTRA();
            DataSet appData = new DataSet();
            DataSet data = new DataSet();
            DataTable table = new DataTable();
            DataTable table2 = new DataTable();
            // Each control read is wrapped in its own try so that a failing control leaves its
            // value at the default instead of stopping the report.
            string text = "";
            try
            {
                text = this.ma_kh.Text;
            }
            catch
            {
            }
            string text2 = "";
            try
            {
                text2 = this.ma_dt.Text;
            }
            catch
            {
            }
            // The two dates reach the query as the integers CNG_SO returns for the text in ngay_d
            // and ngay_c.
            int num = chuyen.CNG_SO(this.ngay_d.Text);
            int num2 = chuyen.CNG_SO(this.ngay_c.Text);
            // If tt_phat has no value, Value.ToString() throws, the catch swallows it, and "0" is
            // sent.
            string text3 = "0";
            try
            {
                text3 = this.tt_phat.Value.ToString();
            }
            catch
            {
            }
            string text4 = "";
            foreach (UltraGridRow ultraGridRow in this.ddl_buu_cuc.CheckedRows)
            {
                text4 = text4 + ultraGridRow.Cells["ma"].Value.ToString() + "/";
            }
            string text5 = "";
            try
            {
                text5 = this.tt_knai.Value.ToString();
            }
            catch
            {
            }
            // The query reads its arguments by position: from-date, to-date, customer, partner,
            // tt_phat value, tt_knai value, bill number.
            object[] para = new object[]
            {
                num,
                num2,
                text,
                text2,
                text3,
                text5,
                this.so_hieu.Text
            };
            // This call is outside the try below, so a failure here leaves the method as an
            // exception instead of showing the "Lỗi" message.
            data = dbsql.Fds_LKE(para, "CPN_BP_TT_BILL_DLAY_XEM_moi");
            try
            {
                // A missing table or zero rows ends the method after a message, so no template or
                // report is opened.
                table = data.Tables[0];
                if (table.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // A DataTable can belong to only one DataSet, so the result is copied before it is
            // renamed "BK" and added to appData.
            table2 = table.Copy();
            table2.TableName = "BK";
            appData.Tables.Add(table2);
            DataTable dataTable = new DataTable();
            dataTable.TableName = "CH";
            dataTable.Columns.Add("ngay_d", typeof(string));
            dataTable.Columns.Add("ngay_c", typeof(string));
            // Adding an empty value array creates one row with default values; the next lines then
            // fill its two date columns with the raw control text.
            dataTable.Rows.Add(new object[0]);
            dataTable.Rows[0]["ngay_d"] = this.ngay_d.Text;
            dataTable.Rows[0]["ngay_c"] = this.ngay_c.Text;
            appData.Tables.Add(dataTable);
            // The default template base name is kept unless the lookup returns a first row with
            // ten_bc. No rows or a failed lookup throws inside the try and leaves the default.
            string text6 = "tinh_trang_bill_dlay";
            try
            {
                DataTable dataTable2 = dbsql.Fdt_LKE("tinh_trang_bill_dlay", "PBP_KIEU_BC");
                text6 = dataTable2.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string text7 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // If ten_db parses but ten_dbo does not, so_dong keeps its parsed value and
                    // so_cot stays 0. If ten_db fails first, both stay 0.
                    float so_dong = 0f;
                    float so_cot = 0f;
                    try
                    {
                        so_dong = float.Parse(user.ten_db);
                        so_cot = float.Parse(user.ten_dbo);
                    }
                    catch
                    {
                    }
                    // The template is text6 plus ".xml" and output goes under "output/". text7
                    // starts empty and is passed by reference.
                    c_excelmau.InputExcel(appData, text6 + ".xml", "output/", ref text7, user.ten_sv, so_dong, so_cot, 0f, 0f);
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message);
                }
            }
            else
            {
                BC_KT bc_kt = new BC_KT(appData, text6 + ".rpt", "");
                bc_kt.Show();
            }
        }

        /// <summary>
        /// On-screen version of the awaiting-confirmation bill list. It fills the totals label and
        /// binds the grid instead of building a DataSet.
        /// </summary>
        private void bill_cho_xac_nhan_ctiet_xem(string b_kieu_in)
        {
            se.se_nsd user = Cthuvien.se.Fse_KTRA();
            DataSet appData = new DataSet();
            DataSet appData2 = new DataSet();
            DataTable data = new DataTable();
            DataTable table = new DataTable();
            string text = "";
            try
            {
                text = this.ma_kh.Text;
            }
            catch
            {
            }
            string text2 = "";
            try
            {
                text2 = this.ma_dt.Text;
            }
            catch
            {
            }
            int num = chuyen.CNG_SO(this.ngay_d.Text);
            int num2 = chuyen.CNG_SO(this.ngay_c.Text);
            string text3 = "";
            // Checked post-office codes are joined with a trailing slash each. For example, rows
            // "HN" and "SG" give "HN/SG/"; no checked rows give "".
            foreach (UltraGridRow ultraGridRow in this.ddl_buu_cuc.CheckedRows)
            {
                text3 = text3 + ultraGridRow.Cells["ma"].Value.ToString() + "/";
            }
            string text4 = "";
            try
            {
                text4 = this.tt_knai.Value.ToString();
            }
            catch
            {
            }
            try
            {
                // Here the fifth argument is the slash-joined office list, in the same
                // seven-argument shape the Excel version sends to this query.
                object[] para = new object[]
                {
                    num,
                    num2,
                    text,
                    text2,
                    text3,
                    text4,
                    this.so_hieu.Text
                };
                appData2 = dbsql.Fds_LKE(para, "CPN_BP_BILL_CHO_XAC_NHAN_CTIET");
                data = appData2.Tables[0];
                // The label shows the row count and the sums of dthu and cod. The "{0:0,0}" format
                // groups thousands and pads to at least two digits, so 1234567 shows as
                // "1,234,567" and 5 as "05", with separators following the current culture.
                if (data.Rows.Count > 0)
                {
                    float num3 = (float)data.Rows.Count;
                    float num4 = float.Parse(bang.Fn_TIM_TONG(data, "dthu").ToString());
                    float num5 = float.Parse(bang.Fn_TIM_TONG(data, "cod").ToString());
                    string text5 = string.Concat(new string[]
                    {
                        "Tổng bill: ",
                        string.Format("{0:0,0}", num3),
                        "   -   Tổng cước: ",
                        string.Format("{0:0,0}", num4),
                        "   -   Tổng cod: ",
                        string.Format("{0:0,0}", num5)
                    });
                    this.lbltong.Text = text5;
                    this.lbltong.Visible = true;
                }
                else
                {
                    // With zero rows the totals label is hidden but the grid is still bound below,
                    // so an empty grid is shown.
                    this.lbltong.Visible = false;
                }
            }
            catch (Exception)
            {
            }
            // data is passed by reference, so the grid binds to whatever table P_BO_COT leaves in
            // it after the column list is applied.
            bang.P_BO_COT(ref data, "stt,ngay_ht,so_hieu,ma_kh,phong,loai_bp,kluong,tinh, ten_nnhan, dien_thoai, dchi, vung_sau, ghi_chu,ten_bc,cod,dthu,pt_tt", 1);
            this.gr_bill_cho_xac_nhan.DataSource = data;
            this.gr_bill_cho_xac_nhan.Visible = true;
        }

        /// <summary>
        /// Excel/report version of the awaiting-confirmation bill list. It builds the same BK/CH
        /// DataSet as the bill-status report but uses a different template default.
        /// </summary>
        private void bill_cho_xac_nhan_ctiet_excel(string b_kieu_in)
        {
            se.se_nsd user = Cthuvien.se.Fse_KTRA();
            DataSet appData = new DataSet();
            DataSet data = new DataSet();
            DataTable table = new DataTable();
            DataTable table2 = new DataTable();
            string text = "";
            try
            {
                text = this.ma_kh.Text;
            }
            catch
            {
            }
            string text2 = "";
            try
            {
                text2 = this.ma_dt.Text;
            }
            catch
            {
            }
            int num = chuyen.CNG_SO(this.ngay_d.Text);
            int num2 = chuyen.CNG_SO(this.ngay_c.Text);
            string text3 = "0";
            try
            {
                text3 = this.tt_phat.Value.ToString();
            }
            catch
            {
            }
            string text4 = "";
            foreach (UltraGridRow ultraGridRow in this.ddl_buu_cuc.CheckedRows)
            {
                text4 = text4 + ultraGridRow.Cells["ma"].Value.ToString() + "/";
            }
            string text5 = "";
            try
            {
                text5 = this.tt_knai.Value.ToString();
            }
            catch
            {
            }
            // Unlike the bill-status report, the query call sits inside this try, so query
            // failures also show the "Lỗi" message and return.
            try
            {
                object[] para = new object[]
                {
                    num,
                    num2,
                    text,
                    text2,
                    text4,
                    text5,
                    this.so_hieu.Text
                };
                // Same query and argument order as the on-screen version, so both views list the
                // same rows for the same filters.
                data = dbsql.Fds_LKE(para, "CPN_BP_BILL_CHO_XAC_NHAN_CTIET");
                table = data.Tables[0];
                if (table.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            table2 = table.Copy();
            table2.TableName = "BK";
            appData.Tables.Add(table2);
            DataTable dataTable = new DataTable();
            dataTable.TableName = "CH";
            dataTable.Columns.Add("ngay_d", typeof(string));
            dataTable.Columns.Add("ngay_c", typeof(string));
            dataTable.Rows.Add(new object[0]);
            dataTable.Rows[0]["ngay_d"] = this.ngay_d.Text;
            dataTable.Rows[0]["ngay_c"] = this.ngay_c.Text;
            appData.Tables.Add(dataTable);
            // The default base name "bill_cho_xac_nhan" is used when the PBP_KIEU_BC lookup
            // returns no usable ten_bc.
            string text6 = "bill_cho_xac_nhan";
            try
            {
                DataTable dataTable2 = dbsql.Fdt_LKE("bill_cho_xac_nhan", "PBP_KIEU_BC");
                text6 = dataTable2.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string text7 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float so_dong = 0f;
                    float so_cot = 0f;
                    try
                    {
                        so_dong = float.Parse(user.ten_db);
                        so_cot = float.Parse(user.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(appData, text6 + ".xml", "output/", ref text7, user.ten_sv, so_dong, so_cot, 0f, 0f);
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message);
                }
            }
            else
            {
                BC_KT bc_kt = new BC_KT(appData, text6 + ".rpt", "");
                bc_kt.Show();
            }
        }

        /// <summary>
        /// An empty b_kieu selects the grid view. Any other value goes to the Excel method, which
        /// opens the .rpt window unless the value is "E", so "P" for example shows the report
        /// window.
        /// </summary>
        private void sl_hoan_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                this.sl_hoan_ct_xem("");
                return;
            }
            this.sl_hoan_ct_excel(b_kieu);
        }

        /// <summary>
        /// Grid view of returned items from CPN_BK_HOAN_CT. There is no row-count check, so an
        /// empty result binds an empty grid.
        /// </summary>
        private void sl_hoan_ct_xem(string b_kieu_in)
        {
            se.se_nsd user = Cthuvien.se.Fse_KTRA();
            DataSet appData = new DataSet();
            DataSet data = new DataSet();
            DataTable table = new DataTable();
            DataTable table2 = new DataTable();
            string text = "";
            try
            {
                text = this.ma_kh.Text;
            }
            catch
            {
            }
            string text2 = "";
            try
            {
                text2 = this.ma_dt.Text;
            }
            catch
            {
            }
            int num = chuyen.CNG_SO(this.ngay_d.Text);
            int num2 = chuyen.CNG_SO(this.ngay_c.Text);
            string text3 = "0";
            try
            {
                text3 = this.tt_phat.Value.ToString();
            }
            catch
            {
            }
            // This query takes a different order from the bill queries: customer, partner,
            // from-date, to-date, tt_phat value.
            object[] para = new object[]
            {
                text,
                text2,
                num,
                num2,
                text3
            };
            try
            {
                data = dbsql.Fds_LKE(para, "CPN_BK_HOAN_CT");
                table = data.Tables[0];
            }
            catch
            {
            }
            bang.P_BO_COT(ref table, "stt,so_hieu,kluong,tinh,ly_do,ma_kh,ngay_ht,dchi_ct,ten_nhan,dthoai_nhan", 1);
            this.gr_bke_hoan.DataSource = table;
        }

        /// <summary>
        /// Excel/report version of the returned-items list. It packs the result as "BK" with a
        /// header table "CH".
        /// </summary>
        private void sl_hoan_ct_excel(string b_kieu_in)
        {
            se.se_nsd user = Cthuvien.se.Fse_KTRA();
            DataSet appData = new DataSet();
            DataSet data = new DataSet();
            DataTable table = new DataTable();
            DataTable table2 = new DataTable();
            string text = "";
            try
            {
                text = this.ma_kh.Text;
            }
            catch
            {
            }
            string text2 = "";
            try
            {
                text2 = this.ma_dt.Text;
            }
            catch
            {
            }
            int num = chuyen.CNG_SO(this.ngay_d.Text);
            int num2 = chuyen.CNG_SO(this.ngay_c.Text);
            string text3 = "0";
            try
            {
                text3 = this.tt_phat.Value.ToString();
            }
            catch
            {
            }
            object[] para = new object[]
            {
                text,
                text2,
                num,
                num2,
                text3
            };
            try
            {
                data = dbsql.Fds_LKE(para, "CPN_BK_HOAN_CT");
                table = data.Tables[0];
                if (table.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            table2 = table.Copy();
            table2.TableName = "BK";
            appData.Tables.Add(table2);
            // This header carries so_bke and ten_bke as empty strings rather than the date range
            // used by the bill reports.
            DataTable dataTable = new DataTable();
            dataTable.TableName = "CH";
            dataTable.Columns.Add("so_bke", typeof(string));
            dataTable.Columns.Add("ten_bke", typeof(string));
            dataTable.Rows.Add(new object[0]);
            dataTable.Rows[0]["so_bke"] = "";
            dataTable.Rows[0]["ten_bke"] = "";
            appData.Tables.Add(dataTable);
            // The lookup key is "BD3_HOAN" while the fallback name is "bd3_hoan"; either way the
            // name gets ".xml" or ".rpt" appended.
            string text4 = "bd3_hoan";
            try
            {
                DataTable dataTable2 = dbsql.Fdt_LKE("BD3_HOAN", "PBP_KIEU_BC");
                text4 = dataTable2.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string text5 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float so_dong = 0f;
                    float so_cot = 0f;
                    try
                    {
                        so_dong = float.Parse(user.ten_db);
                        so_cot = float.Parse(user.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(appData, text4 + ".xml", "output/", ref text5, user.ten_sv, so_dong, so_cot, 0f, 0f);
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message);
                }
            }
            else
            {
                BC_KT bc_kt = new BC_KT(appData, text4 + ".rpt", "");
                bc_kt.Show();
            }
        }

        /// <summary>
        /// Returns the parsed integer or 0 on any failure. For example, "12" gives 12, while "",
        /// null, "1.5" or "3000000000" give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int result;
            try
            {
                result = int.Parse(b_bien);
            }
            catch
            {
                result = 0;
            }
            return result;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {
        }

        private void tt_ct_Click(object sender, EventArgs e)
        {
            this.Xem_tt_ct();
        }

        private void Xem_tt_ct()
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The Excel button passes "E" to chon_bc, which selects the Excel path of the report
        /// methods.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            this.chon_bc("E");
        }

        /// <summary>
        /// When the partner box is not blank, its text is replaced by the "ma" cell of the selected
        /// row. With no selected row, SelectedRow is null, the exception is swallowed, and the
        /// typed text stays.
        /// </summary>
        private void ma_dt_Leave(object sender, EventArgs e)
        {
            if (this.ma_dt.Text.Trim() != "")
            {
                try
                {
                    this.ma_dt.Text = this.ma_dt.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same replacement for the customer box but without the blank check. A blank box with no
        /// selection throws inside the try and is left unchanged.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                this.ma_kh.Text = this.ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
        }

        private void dr_mau_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Designer components are disposed only when disposing is true, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
