/*
 * Builds the shipment-handling reports of a form derived from fnhap. chon_bc picks a report method
 * from the key in m_ten_bao_cao and passes on an output kind: an empty string shows rows in a grid
 * on the form, and "E" writes an Excel file from an .xml template. Each report method reads the
 * filter controls and sends them, in a positional object array with a query name, to
 * dbsql.Fds_LKE, then uses the first table of the result. For file or print output it copies that
 * table into a data set as "BK", adds a one-row "CH" table of header values, and hands the set to
 * c_excelmau or to a BC_KT window with a .rpt file. Several reports pick a different query,
 * parameter list or template from the ma_dvi of the se_nsd returned by se.Fse_KTRA.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using static Cthuvien.se;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : fnhap
    {
        /// <summary>
        /// Calls the report method that matches m_ten_bao_cao and passes b_kieu_in through
        /// unchanged; a key that matches no case does nothing. Case keys and method names do not
        /// always match, as with "tinh_trang_bill" calling tinh_hinh_bill_ctiet, so trace a report
        /// by its key.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            se_nsd nsd = se.Fse_KTRA();

            switch (m_ten_bao_cao)
            {
                case "sl_khai_thac_th":
                    sl_khai_thac_th(b_kieu_in);
                    break;

                case "knai_ct":
                    knai_ct(b_kieu_in);
                    break;
                
                case "sl_khai_thac_di_th":
                    sl_khai_thac_di_th(b_kieu_in);
                    break;
                
                case "sl_khai_thac_di_ct":
                    sl_khai_thac_di_ct(b_kieu_in);
                    break;
                
                case "sl_khai_thac_den_th":
                    sl_khai_thac_den_th(b_kieu_in);
                    break;
                
                case "sl_khai_thac_den_ct":
                    sl_khai_thac_den_ct(b_kieu_in);
                    break;
                
                case "sl_khai_thac_di_den_ct":
                    sl_khai_thac_di_den_ct(b_kieu_in);
                    break;

                case "sl_khai_thac_den_di_ct_2":
                    sl_khai_thac_den_d_ct_2(b_kieu_in);
                    break;

                case "sl_hoan_ct":
                    sl_hoan_ct(b_kieu_in);
                    break;
                
                case "lai_xe_cham_cong":
                    lai_xe_cham_cong(b_kieu_in);
                    break;
                
                case "bill_treo":
                    bill_treo(b_kieu_in);
                    break;
                
                case "ma_so_dh":
                    ma_so_dh(b_kieu_in);
                    break;
                
                case "tinh_trang_bill":
                    tinh_hinh_bill_ctiet(b_kieu_in);
                    break;
                
                case "bill_cho_xac_nhan":
                    bill_cho_xac_nhan_ctiet(b_kieu_in);
                    break;

                case "tinh_trang_cuoc_goi":
                    tinh_trang_cuoc_goi_ctiet(b_kieu_in);
                    break;
            }
        }

        

        /// <summary>
        /// Passes the empty output kind, so every report that splits on kind takes its grid path
        /// rather than writing a file.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");
        }

        private void lbl_mau_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Queries cpn_bc_mau_so_dh_850 with the date range, partner, customer and the tt_knai
        /// value, then builds BK and CH tables for the MAU_SO_DH_850 template. A file is written
        /// only when b_kieu_in is "E".
        /// </summary>
        private void ma_so_dh(string b_kieu_in)
        {
            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            string ma_dt = "";
            // If Value is null, ToString throws inside the try and the empty default is kept;
            // every control read in this file is guarded the same way.
            try
            {
                ma_dt = ((object)(this.ma_dt.Value)).ToString();
            }
            catch
            {
            }

            string ma_kh = "";
            try
            {
                ma_kh = ((object)(this.ma_kh.Value)).ToString();
            }
            catch
            {
            }

            // This tt_phat is read from the tt_knai control and parsed as an integer; a null or
            // non-numeric value leaves it at 0.
            int tt_phat = 0;
            try
            {
                tt_phat = int.Parse(((object)(this.tt_knai.Value)).ToString());
            }
            catch
            {
            }

            // The values are passed by position: the two date texts through chuyen.CNG_SO, then
            // partner, customer and status. Reordering the array changes which value lands in
            // which parameter.
            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                ma_dt, ma_kh, tt_phat};

            ds_2 = dbsql.Fds_LKE(obj, "cpn_bc_mau_so_dh_850");
            dt = ds_2.Tables[0];
            // The copy lets the table join ds_pbp, because a DataTable that already belongs to one
            // DataSet cannot be added to another without an exception.
            dt_bk = dt.Copy();
            dt_bk.TableName = "BK";
            ds_pbp.Tables.Add(dt_bk);

            // CH holds a single row of header values: the date texts as typed, the partner code,
            // and ten_dvi as ten_cty.
            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("buu_dien", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Rows.Add();
            se_nsd _nsds = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = ma_dt;
            dt_ch.Rows[0][3] = _nsds.ten_dvi;
            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds_pbp.Tables.Add(dt_ch);

            string _ten_fie = "MAU_SO_DH_850";
            string _duong_dan = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    // If the first parse throws, both values stay 0. If only the second throws,
                    // txt_le keeps its parsed value and txt_phai stays 0.
                    float txt_le = 0, txt_phai = 0;

                    try
                    {
                        txt_le = float.Parse(_nsds.ten_db);
                        txt_phai = float.Parse(_nsds.ten_dbo);
                    }
                    catch { }
                    // The file name is the template name plus .xml, under output/. _duong_dan is
                    // passed by ref so InputExcel can set it.
                    c_excelmau.InputExcel(ds_pbp, _ten_fie + ".xml", @"output/"
                        , ref _duong_dan, _nsds.ten_sv, txt_le, txt_phai, 0f, 0f);

                }
                catch (Exception ex)
                {
                    // Any failure during export is shown to the user as its message and is not
                    // rethrown.
                    MessageBox.Show(ex.Message);
                }
            }

        }

        /// <summary>
        /// An empty kind shows the grid view. Any other value goes to the export method, which
        /// writes Excel only for "E" and opens a report window for anything else; the other th/ct
        /// dispatchers below split the same way.
        /// </summary>
        private void sl_khai_thac_th(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_th_xem("");
            }
            else
                sl_khai_thac_th_excel(b_kieu);
        }

        /// <summary>
        /// Binds the summary rows to gr_sl_tong_hop. Unlike the export path, it keeps the
        /// first-column values returned by the query and does not renumber them.
        /// </summary>
        private void sl_khai_thac_th_xem(string b_kieu_in)
        {
            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            // Only the two dates are sent; this report does not use the partner, customer or
            // status controls.
            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text)};

            ds_2 = dbsql.Fds_LKE(obj, "CPN_TKE_SL_KTHAC_TH");
            dt = ds_2.Tables[0];

            dt = ds_2.Tables[0];
            bang.P_BO_COT(ref dt, "stt,ngay_ht,dvi_den,sl_den,sl_di,sl_ton,sl_bao_phat,sl_bao_phat_ton", 1);

            gr_sl_tong_hop.DataSource = dt;

        }

        /// <summary>
        /// Exports the same query as sl_khai_thac_th_xem. "E" writes the sl_khai_thac_th template,
        /// and any other non-empty kind opens tien_do_bao_phat_dtac.rpt.
        /// </summary>
        private void sl_khai_thac_th_excel(string b_kieu_in)
        {
            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text)};
            
            ds_2 = dbsql.Fds_LKE(obj, "CPN_TKE_SL_KTHAC_TH");
            dt = ds_2.Tables[0];

            dt_bk = dt.Copy();

            // Overwrites the first column with a 1-based sequence, so three rows become 1, 2, 3.
            // This relies on column 0 being the sequence column; an empty table skips the loop.
            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i - 1][0] = i;
            }

            dt_bk.TableName = "BK";
            ds_pbp.Tables.Add(dt_bk);

            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("buu_dien", typeof(string));
            dt_ch.Rows.Add();
            se_nsd _nsd = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            // Here buu_dien gets ten_dvi, whereas in ma_so_dh the same column name holds the
            // partner code.
            dt_ch.Rows[0][2] = _nsd.ten_dvi;
            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds_pbp.Tables.Add(dt_ch);

            string _ten_fie = "sl_khai_thac_th";
            string _duong_dan = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    float txt_le = 0, txt_phai = 0;

                    try
                    {
                        txt_le = float.Parse(_nsd.ten_db);
                        txt_phai = float.Parse(_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds_pbp, _ten_fie + ".xml", @"output/"
                        , ref _duong_dan, _nsd.ten_sv, txt_le, txt_phai, 0f, 0f);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(ds_pbp, @"tien_do_bao_phat_dtac.rpt", "");
                frm.Show();
            }
        }

        /// <summary>
        /// Complaint detail. The parameters are the dates, a status parsed from tt_knai, an empty
        /// string, then the customer.
        /// </summary>
        private void knai_ct(string b_kieu_in)
        {
            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            int tt_phat = 0;
            try
            {
                tt_phat = int.Parse(((object)(this.tt_knai.Value)).ToString());
            }
            catch
            {
            }

            // The customer default here is "0", not empty, so "0" is sent when no customer is
            // selected.
            string ma_kh = "0";
            try
            {
                ma_kh = ((object)(this.ma_kh.Value)).ToString();
            }
            catch
            {
            }

            object[] obj = new object[] {
                chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),tt_phat ,"",ma_kh};

            ds_2 = dbsql.Fds_LKE(obj, "CPN_KNAI_CT");
            dt = ds_2.Tables[0];
            dt_bk = dt.Copy();

            // Uses the same 1-based renumbering of column 0 as the other exports.
            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i - 1][0] = i;
            }

            dt_bk.TableName = "BK";
            ds_pbp.Tables.Add(dt_bk);

            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("buu_dien", typeof(string));
            dt_ch.Rows.Add();
            se_nsd _nsds = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = _nsds.ten_dvi;
            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds_pbp.Tables.Add(dt_ch);

            string _ten_fie = "KNAI_CT";
            string _duong_dan = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    float txt_le = 0, txt_phai = 0;

                    try
                    {
                        txt_le = float.Parse(_nsds.ten_db);
                        txt_phai = float.Parse(_nsds.ten_dbo);
                    }
                    catch { }

                    c_excelmau.InputExcel(ds_pbp, _ten_fie + ".xml", @"output/", ref _duong_dan, _nsds.ten_sv, txt_le, txt_phai, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any kind other than "E" shows tien_do_bao_phat_dtac.rpt, the same report file
                // that sl_khai_thac_th_excel and sl_khai_thac_di_ct_excel open.
                BC_KT frm = new BC_KT(ds_pbp, "tien_do_bao_phat_dtac.rpt", "");
                frm.Show();
            }
        }

        private void sl_khai_thac_di_th(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_di_th_xem("");
            }
            else
                sl_khai_thac_di_th_excel(b_kieu);
        }

        /// <summary>
        /// Outgoing summary for the grid: rows are renumbered from 1 in column 0 and bound to
        /// gr_sl_di_th.
        /// </summary>
        private void sl_khai_thac_di_th_xem(string b_kieu_in)
        {
            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            // The third parameter is always an empty string in the summary queries.
            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), "" };

            ds_2 = dbsql.Fds_LKE(obj, "CPN_KTHAC_DI_TDO_PHAT_TH");
            dt = ds_2.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i][0] = i + 1;
            }

            bang.P_BO_COT(ref dt, "stt,ten,sl_tong,sl_nhap,sl_cnhap,ty_le", 1);

            gr_sl_di_th.DataSource = dt;
        }

        /// <summary>
        /// Export of the outgoing summary. Besides dates and ten_dvi, CH carries an empty ten_kh
        /// and a whole-number ty_le computed over all BK rows.
        /// </summary>
        private void sl_khai_thac_di_th_excel(string b_kieu_in)
        {
            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), "" };

            ds_2 = dbsql.Fds_LKE(obj, "CPN_KTHAC_DI_TDO_PHAT_TH");

            dt = ds_2.Tables[0];
            dt_bk = dt.Copy();

            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i - 1][0] = i;
            }

            dt_bk.TableName = "BK";
            ds_pbp.Tables.Add(dt_bk);

            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_kh", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("ty_le", typeof(string));
            dt_ch.Rows.Add();
            se_nsd _nsds = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = "";
            dt_ch.Rows[0][3] = _nsds.ten_dvi;
            // ty_le gets bang.Fn_TIM_TONG over column sl_nhap, and ty_le_tong gets it over column
            // sl_tong.
            double ty_le = bang.Fn_TIM_TONG(dt_bk, "sl_nhap");
            double ty_le_tong = bang.Fn_TIM_TONG(dt_bk, "sl_tong");

            // The header ty_le is ty_le × 100 / ty_le_tong, rounded to a whole number with
            // Math.Round's default to-even rule. For example, 45 and 60 give 75, while 25 and 40
            // give 62.5, which rounds to 62.
            dt_ch.Rows[0][4] = Math.Round(ty_le * 100 / ty_le_tong).ToString();

            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds_pbp.Tables.Add(dt_ch);

            // The same base name serves the outgoing and incoming summary exports, for both the
            // .xml template and the .rpt file.
            string _ten_fie = "tien_do_bao_phat_dtac_th";
            string _duong_dan = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    float txt_le = 0, txt_phai = 0;

                    try
                    {
                        txt_le = float.Parse(_nsds.ten_db);
                        txt_phai = float.Parse(_nsds.ten_dbo);
                    }
                    catch { }

                    c_excelmau.InputExcel(ds_pbp, _ten_fie + ".xml", @"output/", ref _duong_dan, _nsds.ten_sv, txt_le, txt_phai, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Output other than "E" opens tien_do_bao_phat_dtac_th.rpt, built from the same
                // base name as the template.
                BC_KT frm = new BC_KT(ds_pbp, _ten_fie + ".rpt", "");
                frm.Show();
            }
        }

        private void sl_khai_thac_den_th(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_den_th_xem("");
            }
            else
                sl_khai_thac_den_th_excel(b_kieu);
        }

        /// <summary>
        /// Incoming summary, with the same parameters, renumbering and grid columns as the outgoing
        /// one but the query CPN_KTHAC_DEN_TDO_PHAT_TH. The result is bound to gr_sl_di_th.
        /// </summary>
        private void sl_khai_thac_den_th_xem(string b_kieu_in)
        {
            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), "" };

            ds_2 = dbsql.Fds_LKE(obj, "CPN_KTHAC_DEN_TDO_PHAT_TH");
            dt = ds_2.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i][0] = i + 1;
            }

            bang.P_BO_COT(ref dt, "stt,ten,sl_tong,sl_nhap,sl_cnhap,ty_le", 1);

            gr_sl_di_th.DataSource = dt;
        }

        /// <summary>
        /// Same CH layout and percentage as the outgoing summary export, filled with rows from the
        /// incoming query.
        /// </summary>
        private void sl_khai_thac_den_th_excel(string b_kieu_in)
        {
            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), "" };

            ds_2 = dbsql.Fds_LKE(obj, "CPN_KTHAC_DEN_TDO_PHAT_TH");

            dt = ds_2.Tables[0];
            dt_bk = dt.Copy();

            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i - 1][0] = i;
            }

            dt_bk.TableName = "BK";
            ds_pbp.Tables.Add(dt_bk);

            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_kh", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("ty_le", typeof(string));
            dt_ch.Rows.Add();
            se_nsd _nsds = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = "";
            dt_ch.Rows[0][3] = _nsds.ten_dvi;
            // Worked the same way as the outgoing export: sl_nhap 45 over sl_tong 60 gives a
            // header ty_le of "75".
            double ty_le = bang.Fn_TIM_TONG(dt_bk, "sl_nhap");
            double ty_le_tong = bang.Fn_TIM_TONG(dt_bk, "sl_tong");

            dt_ch.Rows[0][4] = Math.Round(ty_le * 100 / ty_le_tong).ToString();

            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds_pbp.Tables.Add(dt_ch);

            string _ten_fie = "tien_do_bao_phat_dtac_th";
            string _duong_dan = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    float txt_le = 0, txt_phai = 0;

                    try
                    {
                        txt_le = float.Parse(_nsds.ten_db);
                        txt_phai = float.Parse(_nsds.ten_dbo);
                    }
                    catch { }

                    c_excelmau.InputExcel(ds_pbp, _ten_fie + ".xml", @"output/", ref _duong_dan, _nsds.ten_sv, txt_le, txt_phai, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(ds_pbp, _ten_fie + ".rpt", "");
                frm.Show();
            }
        }

        private void sl_khai_thac_di_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_di_ct_xem("");
            }
            else
                sl_khai_thac_di_ct_excel(b_kieu);
        }

        /// <summary>
        /// Outgoing detail for the grid. It reads partner, customer and delivery status as strings,
        /// picks the query by nsd.ma_dvi, numbers rows into stt and binds them to gr_xem.
        /// </summary>
        private void sl_khai_thac_di_ct_xem(string b_kieu_in)
        {

            se_nsd nsd = se.Fse_KTRA();

            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            string ma_dt = "";
            try
            {
                ma_dt = ((object)(this.ma_dt.Value)).ToString();

            }
            catch
            {
            }


            string ma_kh = "";
            try
            {
                ma_kh = ((object)(this.ma_kh.Value)).ToString();
            }
            catch
            {
            }

            // This tt_phat comes from the tt_phat control as a string, unlike ma_so_dh and
            // knai_ct, which parse tt_knai into an integer.
            string tt_phat = "";
            try
            {
                tt_phat = ((object)(this.tt_phat.Value)).ToString();
            }
            catch
            {
            }

            // Query choice by unit: "230" uses the _230 query with the five-value obj, "330" uses
            // the _330 query with tt_knai appended as a sixth value, and every other unit uses
            // _CT_1 with obj.
            string _ptinh = "CPN_KTHAC_DI_TDO_PHAT_CT_1";
            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                ma_dt, ma_kh, tt_phat };

            if (nsd.ma_dvi == "230")
            {
                _ptinh = "CPN_KTHAC_DI_TDO_PHAT_CT_230";
            }

            // tt_knai defaults to "0" and is sent only for unit "330".
            string tt_knai = "0";
            try
            {
                tt_knai = ((object)(this.tt_knai.Value)).ToString();
            }
            catch
            {
            }
            if (nsd.ma_dvi == "330")
            {
                _ptinh = "CPN_KTHAC_DI_TDO_PHAT_CT_330";
                object[] obj_330 = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                ma_dt, ma_kh, tt_phat, tt_knai };
                ds_2 = dbsql.Fds_LKE(obj_330, _ptinh);
            }
            else
            {
                ds_2 = dbsql.Fds_LKE(obj, _ptinh);
            }

            dt = ds_2.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = (i + 1).ToString();
                // stt is written as a string. ngay_ht values without a slash are passed through
                // chuyen.CSO_CNG, and values that already contain one are kept as they are.
                if (!dt.Rows[i]["ngay_ht"].ToString().Contains("/"))
                {
                    dt.Rows[i]["ngay_ht"] = chuyen.CSO_CNG(dt.Rows[i]["ngay_ht"].ToString());
                }
            }

            bang.P_BO_COT(ref dt, "stt,ngay_ht,so_hieu,nguoi_nhan,ngay_nhan,gio_nhan,dchi_ct,tinh,bill_dtac,ghi_chu,ma_kh,kluong,ngay_kt_di,dtac,ly_do,tt_phat,cod,dt_gui,loai_bp,ngay_kt_den,gio_kt_den,bta_xn", 1);
            gr_xem.DataSource = dt;

        }

        /// <summary>
        /// Export of the outgoing detail, with the same query choice by unit as
        /// sl_khai_thac_di_ct_xem. The template name can come from a lookup plus a chosen variant,
        /// and the export routine depends on the unit and the looked-up kind.
        /// </summary>
        private void sl_khai_thac_di_ct_excel(string b_kieu_in)
        {
            se_nsd nsd = se.Fse_KTRA();


            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            string ma_dt = "";
            try
            {
                ma_dt = ((object)(this.ma_dt.Value)).ToString();

            }
            catch
            {
            }


            string ma_kh = "";
            try
            {
                ma_kh = ((object)(this.ma_kh.Value)).ToString();
            }
            catch
            {
            }

            string tt_phat = "";
            try
            {
                tt_phat = ((object)(this.tt_phat.Value)).ToString();
            }
            catch
            {
            }

            string _ptinh = "CPN_KTHAC_DI_TDO_PHAT_CT_1";
            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                ma_dt, ma_kh, tt_phat };

            if (nsd.ma_dvi == "230")
            {
                _ptinh = "CPN_KTHAC_DI_TDO_PHAT_CT_230";
            }

            string tt_knai = "0";
            try
            {
                tt_knai = ((object)(this.tt_knai.Value)).ToString();
            }
            catch
            {
            }
            if (nsd.ma_dvi == "330")
            {
                _ptinh = "CPN_KTHAC_DI_TDO_PHAT_CT_330";
                object[] obj_330 = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                ma_dt, ma_kh, tt_phat, tt_knai };
                ds_2 = dbsql.Fds_LKE(obj_330, _ptinh);
            }
            else
            {
                ds_2 = dbsql.Fds_LKE(obj, _ptinh);
            }

            dt = ds_2.Tables[0];

            dt_bk = dt.Copy();

            dt_bk.TableName = "BK";

            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i - 1][0] = i;
            }

            ds_pbp.Tables.Add(dt_bk);

            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("buu_dien", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("tong_sl", typeof(string));
            dt_ch.Columns.Add("tong_dchi", typeof(string));

            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = ma_dt;
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            // tong_sl is the number of BK rows, stored in a string column.
            dt_ch.Rows[0][4] = dt_bk.Rows.Count;
            // tong_dchi is taken from the first BK row only. With no rows, or no such column, the
            // catch writes an empty string.
            try
            {
                dt_ch.Rows[0][5] = dt_bk.Rows[0]["tong_dchi"].ToString();
            }
            catch
            {
                dt_ch.Rows[0][5] = "";
            }
            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds_pbp.Tables.Add(dt_ch);

            // Default template name, kept when the lookup below throws or returns no rows.
            string _ten_fie = "tke_kthac_di_ct";
            string _duong_dan = "";
            string _kieu = "";
            try
            {
                // The first row of dbsql.Fdt_LKE for "TKE_KTHAC_DI_CT" and "PBP_KIEU_BC" supplies
                // ten_bc as the template name and, if present, kieu for choosing the export
                // routine. A missing kieu column leaves _kieu empty while ten_bc still applies.
                DataTable dr = dbsql.Fdt_LKE("TKE_KTHAC_DI_CT", "PBP_KIEU_BC");
                _ten_fie = dr.Rows[0]["ten_bc"].ToString();
                try
                {
                    _kieu = dr.Rows[0]["kieu"].ToString();
                }
                catch
                {

                }
            }
            catch
            {
            }
            try
            {

                // A non-empty dr_mau value is appended after an underscore, so the default name
                // with variant "2" becomes tke_kthac_di_ct_2.xml.
                string mau_bc = ((object)(dr_mau.Value)).ToString();
                if (mau_bc != "")
                {
                    _ten_fie = _ten_fie + "_" + mau_bc;
                }
            }
            catch
            {

            }

            if (b_kieu_in == "E")
            {
                try
                {
                    float txt_le = 0, txt_phai = 0;

                    try
                    {
                        txt_le = float.Parse(nsd.ten_db);
                        txt_phai = float.Parse(nsd.ten_dbo);
                    }
                    catch { }

                    // Unit "920", or a looked-up kind of "excel", uses InputExcel_goc_NoExcel,
                    // which takes no server name or float arguments. All other cases use
                    // InputExcel like the other reports.
                    if (nsd.ma_dvi == "920" || _kieu == "excel")
                    {
                        c_excelmau.InputExcel_goc_NoExcel(ds_pbp, _ten_fie + ".xml", @"output/", ref _duong_dan);
                    }
                    else
                        c_excelmau.InputExcel(ds_pbp, _ten_fie + ".xml", @"output/", ref _duong_dan, nsd.ten_sv, txt_le, txt_phai, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Output other than "E" opens tien_do_bao_phat_dtac.rpt and ignores the looked-up
                // template name.
                BC_KT frm = new BC_KT(ds_pbp, "tien_do_bao_phat_dtac.rpt", "");
                frm.Show();
            }
        }

        private void sl_khai_thac_den_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_den_ct_xem("");
            }
            else
                sl_khai_thac_den_ct_excel(b_kieu);
        }

        /// <summary>
        /// Incoming detail for the grid. Besides the filters of the outgoing detail, it reads the
        /// ma_cbo value and the selected ma_dvi for the unit-specific queries, then numbers rows
        /// and binds them to gr_kt_den_ct.
        /// </summary>
        private void sl_khai_thac_den_ct_xem(string b_kieu_in)
        {
            DataSet ds_pbp = new DataSet();
            DataSet ds_2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();

            se_nsd nsd = se.Fse_KTRA();


            string ma_dt = "";
            try
            {
                ma_dt = ((object)(this.ma_dt.Value)).ToString();

            }
            catch
            {
            }


            string ma_kh = "";
            try
            {
                ma_kh = ((object)(this.ma_kh.Value)).ToString();
            }
            catch
            {
            }

            // cbo and the local ma_dvi are sent only to the unit-specific queries. This ma_dvi is
            // the value chosen in the ma_dvi control, not nsd.ma_dvi, which is what selects the
            // query.
            string cbo = "";
            try
            {
                cbo = ((object)(this.ma_cbo.Value)).ToString();
            }
            catch
            {
            }


            string tt_phat = "";
            try
            {
                tt_phat = ((object)(this.tt_phat.Value)).ToString();
            }
            catch
            {
            }

            string ma_dvi = "";
            try
            {
                // If SelectedValue is null, ToString throws and ma_dvi stays empty.
                ma_dvi = this.ma_dvi.SelectedValue.ToString();
            }
            catch
            {
            }

            object[] obj = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                ma_dt, ma_kh, tt_phat };

            // obj_69 extends obj with cbo and the selected ma_dvi, in that order.
            object[] obj_69 = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                ma_dt, ma_kh, tt_phat, cbo,ma_dvi };

            string _ptinh = "CPN_KTHAC_DEN_TDO_PHAT_CT_1";

            // Units "640", "641" and "642" share one query, and "830", "831" and "832" share
            // another; both take the seven-value obj_69. Every other unit gets the five-value obj.
            if (nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642")
            {
                _ptinh = "CPN_KTHAC_DEN_TDO_PHAT_CT_640_1";
                ds_2 = dbsql.Fds_LKE(obj_69, _ptinh);
            }
            else if (nsd.ma_dvi == "830" || nsd.ma_dvi == "831" || nsd.ma_dvi == "832")
            {
                _ptinh = "CPN_KTHAC_DEN_TDO_PHAT_CT_830";
                ds_2 = dbsql.Fds_LKE(obj_69, _ptinh);
            }
            else
            {
                // The query name is written out here instead of using _ptinh, which still holds
                // the same default in this branch.
                ds_2 = dbsql.Fds_LKE(obj, "CPN_KTHAC_DEN_TDO_PHAT_CT_1");
            }
            dt = ds_2.Tables[0];

            // Column 0 gets 1-based integers before the grid columns are set.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i][0] = i + 1;
            }
            bang.P_BO_COT(ref dt, "stt,ngay_ht,so_hieu,nguoi_nhan,ngay_nhan,gio_nhan,dchi,tinh,bill_dtac,ghi_chu,ma_kh,kluong,ngay_kt_di,dtac,ten_dvi,ten_bp,tt_phat,cod,huyen,dvu,phong", 1);
            gr_kt_den_ct.DataSource = dt;

        }
        
    }
}
