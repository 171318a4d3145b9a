/*
 * Builds debt and payment reports from the filters on this form: date range, partner or customer
 * code, checkboxes and combos. Each method sends the filter values in a fixed order to
 * dbsql.Fdt_LKE or dbsql.Fds_LKE under a named query. It copies the result into a DataSet together
 * with a one-row header table filled from the object returned by se.Fse_KTRA. The set then goes
 * either to c_excelmau.InputExcel with an .xml template name, when the kind argument is "E", or to
 * a new BC_KT form with an .rpt name. Several methods first look the template name up through the
 * "PBP_KIEU_BC" query and keep a hard-coded default if that lookup fails.
 */
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// Builds the detail-plus-header report for one partner or customer and sends it to Excel
        /// ("E") or a BC_KT form (any other value). The DataSet passed on holds two tables: "BK"
        /// with the query rows and "CH" with one summary row.
        /// </summary>
        void cn_kh_ct_tp(string b_kieu_in)
        {
            DataSet dt = new DataSet();
            DataSet ds = new DataSet();
            DataTable table = new DataTable();
            DataTable table1 = new DataTable();
            DataTable table3 = new DataTable();

            int ng_d = chuyen.CNG_SO(ngay_d.Text);
            int ng_c = chuyen.CNG_SO(ngay_c.Text);
            // This local string hides the form member ma_kh for the rest of the method, so ma_kh
            // here means loai_dt.Text followed by ma_dt.Text, not the control.
            string ma_kh = loai_dt.Text + ma_dt.Text;

            string ma_doi_tac = "";
            // An empty combo text leaves ma_doi_tac as "", and that empty value is passed to the
            // query.
            if (dr_doitac.Text != "")
            {
                try
                {
                    // If no row is selected, reading SelectedRow throws and the catch falls back
                    // to the typed text, so a free-typed code still reaches the query.
                    ma_doi_tac = dr_doitac.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                    ma_doi_tac = dr_doitac.Text;
                }
            }

            // ds cn PS+ton        
            se.se_nsd nsd = se.Fse_KTRA();
            // The query reads these arguments by position: partner code, then the start and end
            // dates as ints from chuyen.CNG_SO. Reordering them changes what the query receives.
            object[] arr = { ma_doi_tac, ng_d,  ng_c };
            ds = dbsql.Fds_LKE(arr, "CPN_BP_CN_LKE_TP");
            
            // Only the first result table becomes the detail; the second result table is read
            // further down for tien_ung.
            table = ds.Tables[0].Copy();
            // Called on table before it is copied, so both the "BK" copy and the dthu total below
            // see its effect.
            bang.P_DOI_TENCOL(ref table, "phi", "dthu");
            // The copy lets "BK" be added to dt while table remains free for the totals computed
            // later.
            table3 = table.Copy();
            table3.TableName = "BK";
            dt.Tables.Add(table3);

            object[] arr1 = { ma_kh };
           DataTable table_kh = new DataTable();
            // Customer name, short name and address come from the first row of this lookup, keyed
            // by the combined ma_kh.
            table_kh = dbsql.Fdt_LKE(arr1, "CPN_MA_CN_CT");
            // The header is a single row of string columns that the report reads by name, so these
            // names must match the template fields.
            table1.Columns.Add("ngay_d", typeof(string));
            table1.Columns.Add("ngay_c", typeof(string));
            table1.Columns.Add("ma_kh", typeof(string));
            table1.Columns.Add("ten_kh", typeof(string));
            table1.Columns.Add("ten_tat", typeof(string));
            table1.Columns.Add("dchi", typeof(string));
            table1.Columns.Add("ngay_bc", typeof(string));
            table1.Columns.Add("ten_cty", typeof(string));
            table1.Columns.Add("dchi_cty", typeof(string));
            table1.Columns.Add("kluong", typeof(string));
            table1.Columns.Add("dthu", typeof(string));
            table1.Columns.Add("ttoan", typeof(string));
            table1.Columns.Add("ton", typeof(string));
            table1.Columns.Add("tien_ung", typeof(string));
            table1.Rows.Add();
            table1.Rows[0]["ngay_d"] = ngay_d.Text;
            table1.Rows[0]["ngay_c"] = ngay_c.Text;
            table1.Rows[0]["ma_kh"] = ma_kh;          
            // If the lookup returns no rows, Rows[0] throws and all three fields are set to "".
            // This also wipes any of them already filled before the failure.
            try
            {
                table1.Rows[0]["ten_kh"] = table_kh.Rows[0]["ten"].ToString();
                table1.Rows[0]["ten_tat"] = table_kh.Rows[0]["ten_tat"].ToString();
                table1.Rows[0]["dchi"] = table_kh.Rows[0]["dchi"].ToString();               
            }
            catch
            {
                table1.Rows[0]["ten_kh"] = "";
                table1.Rows[0]["ten_tat"] = "";
                table1.Rows[0]["dchi"] = "";
            }
            // Uses the local clock at run time, formatted day/month/year.
            table1.Rows[0]["ngay_bc"] = System.DateTime.Now.ToString("dd/MM/yyyy");
            table1.Rows[0]["ten_cty"] = nsd.ten_dvi;
            table1.Rows[0]["dchi_cty"] = nsd.dchi_dvi;
            // Each total is computed from table, not from a later copy, then formatted by
            // chuyen.CH_CSO with 1 and stored as text. The tien_ung line that follows needs ds to
            // have a second table with at least one row; otherwise the exception leaves the method
            // and no report opens.
            table1.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(table, "kluong").ToString(), 1).ToString();
            table1.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(table, "dthu").ToString(), 1).ToString();
            table1.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(table, "ttoan").ToString(), 1).ToString();
            table1.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(table, "ton").ToString(), 1).ToString();
            //tien_ung khi ptra
            table1.Rows[0]["tien_ung"] = ds.Tables[1].Rows[0][0].ToString();

            table1.AcceptChanges();
            // The name "CH" is how the templates find the header; "BK" is the detail.
            table1.TableName = "CH";
            dt.Tables.Add(table1);
            // Only the exact string "E" takes the Excel branch; any other value opens the .rpt
            // viewer.
            if (b_kieu_in == "E")
            {
                string dulieu = "cn_phai_tra_chi_nhanh";

                try
                {
                    // Any failure here, such as no row or no ten_bc column, keeps the default name
                    // set just above.
                    DataTable table_bc = dbsql.Fdt_LKE("CN_PHAI_TRA_CHI_NHANH", "PBP_KIEU_BC");
                    dulieu = table_bc.Rows[0]["ten_bc"].ToString();
                    // Customers whose combined code does not start with "K" get the "_1" variant:
                    // a looked-up name R with code "X5" becomes "R_1". An empty ma_kh makes
                    // Substring throw inside the same try, so the looked-up name is kept without
                    // the suffix.
                    if (ma_kh.Substring(0, 1) != "K")
                        dulieu = dulieu + "_1";


                }
                catch
                {
                }


                string ma_loi = "";
                try
                {
                    // Each value stays 0 unless parsed. The parses run in order inside one try, so
                    // if the second parse fails the first keeps its parsed value and the second
                    // and third stay 0. servicePort4 is passed as 0.
                    float servicePort1 = 0;
                    float servicePort2 = 0;
                    float servicePort3 = 0;
                    float servicePort4 = 0;
                    try
                    {
                         servicePort1 = float.Parse(nsd.ten_db);
                         servicePort2 = float.Parse(nsd.ten_dbo);
                         servicePort3 = float.Parse(nsd.ip);
                    }
                    catch { }
                    try
                    {
                        // The template is dulieu plus ".xml" and the output folder is "output/".
                        // Exceptions from this call are caught and dropped, so the user sees no
                        // message when the export fails.
                        c_excelmau.InputExcel(dt, dulieu+".xml", "output/", ref ma_loi, nsd.ten_sv, servicePort1, servicePort2, servicePort3, servicePort4);//inputExcelMau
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
                // Same lookup-and-suffix logic as the Excel branch, but with a different lookup
                // key and default, and the name gets ".rpt".
                string dulieu = "cong_no_ct";
                try
                {
                    DataTable table_bc = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    dulieu = table_bc.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K")
                        dulieu = dulieu + "_1";
                }
                catch
                {
                }
                    // The form receives the same two-table DataSet and is shown without blocking,
                    // so this method returns while the form stays open.
                    BC_KT frm = new BC_KT(dt, dulieu + ".rpt", "");
                frm.Show();
            }
        }

        /// <summary>
        /// Summary report for the customer code typed in the ma_kh control, always opened as
        /// "r_cn_thop_noite_lke.rpt" in a BC_KT form with no Excel option.
        /// </summary>
        void cn_nb_th()
        {

            //th tung ngay
            DataSet dt = new DataSet();
            DataTable table = new DataTable();
            DataTable table3 = new DataTable();
            DataTable tabled = new DataTable();

            // Here ma_kh is the form control, not a local string; its text is prefixed with "K"
            // before it is sent to the query.
            string b_ma_kh = "K" + ma_kh.Text;
            object[] arr = { b_ma_kh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            // Arguments are positional: customer code, then start and end dates as ints.
            table = dbsql.Fdt_LKE(arr, "BC_CPN_CNKH_KH"); //ngay phat sinh lon hon ngay thanh toan,ngoai tru phat sinh ton du            
            se.se_nsd nsd = se.Fse_KTRA();

            table3 = table.Copy();
            // No table names are set in this method, unlike the "BK"/"CH" naming used by the other
            // methods.
            dt.Tables.Add(table3);
            // The header columns are filled by index below, so their order here fixes which value
            // lands in which column.
            tabled.Columns.Add("nsd_ten_tct", typeof(string));
            tabled.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            tabled.Columns.Add("nsd_ten_dvi", typeof(string));
            tabled.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            tabled.Columns.Add("ten_nsd", typeof(string));
            tabled.Columns.Add("nsd_ktt", typeof(string));
            tabled.Columns.Add("nsd_gd", typeof(string));
            tabled.Columns.Add("loai_bc", typeof(string));
            tabled.Rows.Add();
            // Only the unit name, its address and the period line get values; the other columns
            // are left as "".
            tabled.Rows[0][0] = "";
            tabled.Rows[0][1] = "";
            tabled.Rows[0][2] = nsd.ten_dvi;
            tabled.Rows[0][3] = nsd.dchi_dvi;
            tabled.Rows[0][4] = "";
            tabled.Rows[0][5] = "";
            tabled.Rows[0][6] = "";
            // The period line is built from the raw date texts exactly as typed in ngay_d and
            // ngay_c.
            tabled.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

            tabled.AcceptChanges();
            dt.Tables.Add(tabled);
            BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke.rpt", "");
            frm.Show();
        }
        /// <summary>
        /// Period summary for the combined code (loai_dt plus ma_dt), exported to Excel for "E" or
        /// shown in a BC_KT form otherwise. The query and template depend on the unit and type
        /// checks below.
        /// </summary>
        void cn_kh_th(string b_kieu_in)
        {
            //th tung ngay
            DataSet dt = new DataSet();
            DataTable table = new DataTable();
            DataTable table3 = new DataTable();
            string ma_kh = loai_dt.Text + ma_dt.Text;

            // The last query argument is "C" when chk_tt is checked and "K" otherwise.
            string kieu = "K";
            if (chk_tt.Checked == true)
                kieu = "C";
            se.se_nsd nsd = se.Fse_KTRA();
            // For unit "370" with type "C", a different query and the "_370" template are used.
            // The same test is repeated in the display branch, so both places must change
            // together.
            if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
            {
                // In that case, a user value of "HCM" with any code other than "D371" returns
                // early, and no report is produced.
                if (nsd.nsd == "HCM" & ma_kh != "D371")
                    return;
                // Arguments by position: start date, end date, code, the fixed "VND" and 0, then
                // the "K"/"C" flag.
                object[] arr = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, kieu };
                table = dbsql.Fdt_LKE(arr, "BCN_THOP_DK_PS_TON_KH"); //ngay phat sinh lon hon ngay thanh toan + ngay thanh toan =null
            }
            else
            {
                object[] arr = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, kieu };
                table = dbsql.Fdt_LKE(arr, "BCN_THOP_DK_PS_TON_1"); //ngay phat sinh lon hon ngay thanh toan + ngay thanh toan =null
            }

            // Adds an untyped "stt" column and numbers rows from 1, so three rows get 1, 2 and 3.
            // An empty result just gets the column.
            table.Columns.Add("stt");
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["stt"] = i + 1;
                }
            }

            // The detail table is named "BK" and the header table "CH" further down, matching the
            // names used in cn_kh_ct_tp.
            table3 = table.Copy();
            table3.TableName = "BK";
            dt.Tables.Add(table3);
            DataTable tabled = new DataTable();
            tabled.Columns.Add("nsd_ten_tct", typeof(string));
            tabled.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            tabled.Columns.Add("nsd_ten_dvi", typeof(string));
            tabled.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            tabled.Columns.Add("ten_nsd", typeof(string));
            tabled.Columns.Add("nsd_ktt", typeof(string));
            tabled.Columns.Add("nsd_gd", typeof(string));
            tabled.Columns.Add("loai_bc", typeof(string));
            tabled.Rows.Add();
            tabled.Rows[0][0] = "";
            tabled.Rows[0][1] = "";
            tabled.Rows[0][2] = nsd.ten_dvi;
            tabled.Rows[0][3] = nsd.dchi_dvi;
            tabled.Rows[0][4] = "";
            tabled.Rows[0][5] = "";
            tabled.Rows[0][6] = "";
            tabled.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            
            tabled.AcceptChanges();
            tabled.TableName = "CH";
            dt.Tables.Add(tabled);
            // Only this Excel branch looks up a template name, through the "cn_kh_th" key with
            // "cn_ps_ton" as the default. The .rpt names below are fixed.
            if (b_kieu_in == "E")
            {
                string dulieu = "cn_ps_ton";
                try
                {
                    DataTable table_bc = dbsql.Fdt_LKE("cn_kh_th", "PBP_KIEU_BC");
                    dulieu = table_bc.Rows[0]["ten_bc"].ToString();
                 }
                catch
                {
                }

             
                string ma_loi = "";
                try
                {
                    // Same parse-then-export steps as cn_kh_ct_tp: parse failures leave 0, and
                    // export exceptions are swallowed.
                    float servicePort1 = 0;
                    float servicePort2 = 0;
                    float servicePort3 = 0;
                    float servicePort4 = 0;
                    try
                    {
                         servicePort1 = float.Parse(nsd.ten_db);
                         servicePort2 = float.Parse(nsd.ten_dbo);
                         servicePort3 = float.Parse(nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(dt, dulieu + ".xml", "output/", ref ma_loi, nsd.ten_sv, servicePort1, servicePort2, servicePort3, servicePort4);//inputExcelMau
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
                // Any exception while building or showing the form is caught and dropped.
                try
                {
                    if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
                    {
                        BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke_370.rpt", "");
                        frm.Show();
                    }
                    else
                    {
                        BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke.rpt", "");
                        frm.Show();
                    }
                }
                catch
                {
                }
                
            }
        }

        /// <summary>
        /// Overload without a print kind: the same unit check, early return and query choice as
        /// cn_kh_th(string). It adds no "stt" column, leaves the table names unset and always opens
        /// a BC_KT form.
        /// </summary>
        void cn_kh_th()
        {
            //th tung ngay
            DataSet dt = new DataSet();
            DataTable table = new DataTable();
            DataTable table3 = new DataTable();
            string ma_kh = loai_dt.Text + ma_dt.Text;

            string kieu = "K";
            if (chk_tt.Checked == true)
                kieu = "C";
            se.se_nsd nsd = se.Fse_KTRA();
            if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (nsd.nsd == "HCM" & ma_kh != "D371")
                    return;
                object[] arr = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, kieu };
                table = dbsql.Fdt_LKE(arr, "BCN_THOP_DK_PS_TON_KH"); //ngay phat sinh lon hon ngay thanh toan + ngay thanh toan =null
            }
            else
            {
                object[] arr = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, kieu };
                table = dbsql.Fdt_LKE(arr, "BCN_THOP_DK_PS_TON_1"); //ngay phat sinh lon hon ngay thanh toan + ngay thanh toan =null
            }                   
            // The query result is copied unchanged, with no numbering.
            table3 = table.Copy();
            dt.Tables.Add(table3);
            DataTable tabled = new DataTable();
            tabled.Columns.Add("nsd_ten_tct", typeof(string));
            tabled.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            tabled.Columns.Add("nsd_ten_dvi", typeof(string));
            tabled.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            tabled.Columns.Add("ten_nsd", typeof(string));
            tabled.Columns.Add("nsd_ktt", typeof(string));
            tabled.Columns.Add("nsd_gd", typeof(string));
            tabled.Columns.Add("loai_bc", typeof(string));
            tabled.Rows.Add();
            tabled.Rows[0][0] = "";
            tabled.Rows[0][1] = "";
            tabled.Rows[0][2] = nsd.ten_dvi;
            tabled.Rows[0][3] = nsd.dchi_dvi;
            tabled.Rows[0][4] = "";
            tabled.Rows[0][5] = "";
            tabled.Rows[0][6] = "";
            tabled.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

            tabled.AcceptChanges();
            dt.Tables.Add(tabled);

            // The template choice repeats the unit "370" and type "C" test used for the query.
            if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke_370.rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke.rpt", "");
                frm.Show();
            }
        }

        /// <summary>
        /// Same as the parameterless cn_kh_th, except that outside the unit "370"/type "C" case it
        /// uses the "_TCT" query and the "_tct" template.
        /// </summary>
        void cn_kh_th_tct()
        {
            //th tung ngay
            DataSet dt = new DataSet();
            DataTable table = new DataTable();
            DataTable table3 = new DataTable();
            string ma_kh = loai_dt.Text + ma_dt.Text;

            string kieu = "K";
            if (chk_tt.Checked == true)
                kieu = "C";
            se.se_nsd nsd = se.Fse_KTRA();
            if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (nsd.nsd == "HCM" & ma_kh != "D371")
                    return;
                object[] arr = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, kieu };
                table = dbsql.Fdt_LKE(arr, "BCN_THOP_DK_PS_TON_KH"); //ngay phat sinh lon hon ngay thanh toan + ngay thanh toan =null
            }
            else
            {
                object[] arr = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, kieu };
                // Only this non-"370" query name differs from cn_kh_th; its arguments are in the
                // same order.
                table = dbsql.Fdt_LKE(arr, "BCN_THOP_DK_PS_TON_TCT"); //ngay phat sinh lon hon ngay thanh toan + ngay thanh toan =null
            }
            table3 = table.Copy();
            dt.Tables.Add(table3);
            DataTable tabled = new DataTable();
            tabled.Columns.Add("nsd_ten_tct", typeof(string));
            tabled.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            tabled.Columns.Add("nsd_ten_dvi", typeof(string));
            tabled.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            tabled.Columns.Add("ten_nsd", typeof(string));
            tabled.Columns.Add("nsd_ktt", typeof(string));
            tabled.Columns.Add("nsd_gd", typeof(string));
            tabled.Columns.Add("loai_bc", typeof(string));
            tabled.Rows.Add();
            tabled.Rows[0][0] = "";
            tabled.Rows[0][1] = "";
            tabled.Rows[0][2] = nsd.ten_dvi;
            tabled.Rows[0][3] = nsd.dchi_dvi;
            tabled.Rows[0][4] = "";
            tabled.Rows[0][5] = "";
            tabled.Rows[0][6] = "";
            tabled.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            
            tabled.AcceptChanges();
            dt.Tables.Add(tabled);
            if (nsd.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke_370.rpt", "");
                frm.Show();
            }
            else
            {
                    
                // The "370" case still shares "r_cn_thop_noite_lke_370.rpt" with the other summary
                // methods.
                BC_KT frm = new BC_KT(dt, "r_cn_thop_noite_lke_tct.rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Daily payment summary: it reformats the query's date column, builds a header of column
        /// totals, then exports to Excel for "E" or opens a BC_KT form.
        /// </summary>
        void tt_th_ngay(string b_kieu)
        {
            //th tung ngay
            DataSet dt = new DataSet();
            DataTable table = new DataTable();
            DataTable table3 = new DataTable();

            // These defaults are sent when dich_vu is hidden: "-1" for the service and "" for the
            // other two.
            string dich_vu1 = "-1";
            string tinh1 = "";
            string giao_hang1 = "";

            // If any Value is null, ToString throws and the catch keeps the values read so far.
            // For example, a null tinh leaves dich_vu1 set but tinh1 and giao_hang1 empty.
            try
            {
                if (dich_vu.Visible == true)
                {
                    dich_vu1 = dich_vu.Value.ToString();
                    tinh1 = tinh.Value.ToString();
                    // Only the exact texts "HCM" and "DNG" are replaced, by "700000" and "550000";
                    // any other tinh value is passed as it is.
                    if (tinh1 == "HCM")
                        tinh1 = "700000";
                    if (tinh1 == "DNG")
                        tinh1 = "550000";
                    giao_hang1 = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // Reads giao_hang again on its own, so it is still picked up when the block above
            // failed before reaching it.
            try
            {
                if (dich_vu.Visible == true)
                {
                    giao_hang1 = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // The query reads these arguments by position. gio.Value and loai_bp.Value are passed
            // as raw objects, with no conversion.
            object[] arr = { 
                                chuyen.CNG_SO(ngay_d.Text),
                                chuyen.CNG_SO(ngay_c.Text),
                                ma_kh.Text, // ma_kh
                                tinh1,
                                gio.Value,
                                dich_vu1,
                                loai_bp.Value,
                                giao_hang1
                             };
            table = dbsql.Fdt_LKE(arr, "CPN_BC_DT_TT_NGAY_TH"); //phai tra + co phat sinh tonngay tu ngay; ton cuoi
            string timkiem = "";
            // The result must already contain "stt" and "ngay_ht" columns, since none are added
            // here.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                table.Rows[i]["stt"] = i + 1;
                timkiem = table.Rows[i]["ngay_ht"].ToString();
                // Expects at least eight characters in year-month-day digit order and rewrites
                // them as day/month/year: "12345678" becomes "78/56/1234". A shorter value throws,
                // and the exception leaves the method.
                table.Rows[i]["ngay_ht"] = timkiem.Substring(6, 2)+ "/"+ timkiem.Substring(4, 2)+ "/"+ timkiem.Substring(0, 4);
            }
            table3 = table.Copy();
            table3.TableName = "BK";
            dt.Tables.Add(table3);
            DataTable tabled = new DataTable();
            // The header columns are filled by index below, so index 3 must stay "tong", index 4
            // "cc_ppnl_vat", and so on, in this order.
            tabled.TableName = "CH";
            tabled.Columns.Add("ngay_d", typeof(string));
            tabled.Columns.Add("ngay_c", typeof(string));
            tabled.Columns.Add("ten_cty", typeof(string));            
            tabled.Columns.Add("tong", typeof(string));
            tabled.Columns.Add("cc_ppnl_vat", typeof(string));
            tabled.Columns.Add("pp_vat", typeof(string));
            tabled.Columns.Add("giao_nhan", typeof(string));
            tabled.Columns.Add("gn_tt", typeof(string));
            tabled.Columns.Add("gn_ton", typeof(string));
            tabled.Columns.Add("chi_nhanh", typeof(string));
            tabled.Columns.Add("cn_tt", typeof(string));
            tabled.Columns.Add("cn_ton", typeof(string));
            tabled.Columns.Add("khcn", typeof(string));
            tabled.Columns.Add("kh_tt", typeof(string));
            tabled.Columns.Add("kh_ton", typeof(string));
            tabled.Columns.Add("gn_cl", typeof(string));
            tabled.Columns.Add("cn_cl", typeof(string));            
            tabled.Rows.Add();
            se.se_nsd nsd = se.Fse_KTRA();
            tabled.Rows[0][0] = ngay_d.Text;
            tabled.Rows[0][1] = ngay_c.Text;
            tabled.Rows[0][2] = nsd.ten_dvi;
            // Totals are taken from table after the loop, which changed only stt and ngay_ht. Each
            // goes through chuyen.SO_CSO with 1.
            tabled.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "tong"), 1);
            tabled.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "cc_ppnl_vat"), 1);
            tabled.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "pp_vat"), 1);
            tabled.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "giao_nhan"), 1);
            tabled.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "gn_tt"), 1);
            tabled.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "gn_ton"), 1);
            tabled.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "chi_nhanh"), 1);
            tabled.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "cn_tt"), 1);
            tabled.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "cn_ton"), 1);
            tabled.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "khcn"), 1);
            tabled.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "kh_tt"), 1);
            tabled.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "kh_ton"), 1);
            tabled.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "gn_cl"), 1);
            tabled.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "cn_cl"), 1);
            tabled.AcceptChanges();
            dt.Tables.Add(tabled);
            // The looked-up name is used for both outputs, with ".xml" for Excel and ".rpt" for
            // the form, falling back to "TT_NGAY_TH".
            string dulieu = "TT_NGAY_TH";
            try
            {
                DataTable table_bc = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                dulieu = table_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string ma_loi = "";
            // Same export steps as the other methods: values that fail to parse stay 0, and any
            // InputExcel exception is dropped.
            if (b_kieu == "E")
            {
                try
                {
                    float servicePort1 = 0;
                    float servicePort2 = 0;
                    float servicePort3 = 0;
                    float servicePort4 = 0;
                    try
                    {
                         servicePort1 = float.Parse(nsd.ten_db);
                         servicePort2 = float.Parse(nsd.ten_dbo);
                         servicePort3 = float.Parse(nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(dt, dulieu + ".xml", "output/", ref ma_loi, nsd.ten_sv, servicePort1, servicePort2, servicePort3, servicePort4);//inputExcelMau
                    }
                    catch { }
                }
                catch (Exception ex)
                {                  
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The form receives "BK" and "CH" in that order in dt.
                BC_KT frm = new BC_KT(dt, dulieu + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Customer debt summary grouped by the ngay_ht column, shown as month/year, with the same
        /// header and output choice as tt_th_ngay.
        /// </summary>
        void th_no_kh(string b_kieu)
        {
            //th tung ngay
            DataSet dt = new DataSet();
            DataTable table = new DataTable();
            DataTable table3 = new DataTable();
            // Here ma_kh is the form control; arguments are start date, end date, then its text.
            object[] arr = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text };
            table = dbsql.Fdt_LKE(arr, "CPN_BC_DT_NO_KH"); //phai tra + co phat sinh tonngay tu ngay; ton cuoi
            // Clone copies only the schema, so table3 starts with no rows. Its ngay_ht column is
            // switched to string so it can hold the formatted text, while table keeps the original
            // type for the totals.
            table3 = table.Clone();
            table3.Columns["ngay_ht"].DataType = typeof(string);
            // Any rows the loop below formats come from this call, since the clone itself is
            // empty.
            bang.P_CHEN_HANG(ref table3, table, 0);
            
            string tim_kiem = "";
            for (int i = 0; i < table3.Rows.Count; i++)
            {
                table3.Rows[i]["stt"] = i + 1;
                tim_kiem = table3.Rows[i]["ngay_ht"].ToString();
                // Keeps the first six characters as month/year: "123456" becomes "56/1234". A
                // value shorter than six characters throws, and the exception leaves the method.
                table3.Rows[i]["ngay_ht"] = tim_kiem.Substring(4, 2) + "/" + tim_kiem.Substring(0, 4);
            }
            table3.TableName = "BK";
            dt.Tables.Add(table3);
            DataTable tabled = new DataTable();
            tabled.TableName = "CH";
            tabled.Columns.Add("ngay_d", typeof(string));
            tabled.Columns.Add("ngay_c", typeof(string));
            tabled.Columns.Add("ten_cty", typeof(string));            
            tabled.Columns.Add("tong", typeof(string));
            tabled.Columns.Add("cc_ppnl_vat", typeof(string));
            tabled.Columns.Add("pp_vat", typeof(string));
            tabled.Columns.Add("giao_nhan", typeof(string));
            tabled.Columns.Add("gn_tt", typeof(string));
            tabled.Columns.Add("gn_ton", typeof(string));
            tabled.Columns.Add("chi_nhanh", typeof(string));
            tabled.Columns.Add("cn_tt", typeof(string));
            tabled.Columns.Add("cn_ton", typeof(string));
            tabled.Columns.Add("khcn", typeof(string));
            tabled.Columns.Add("kh_tt", typeof(string));
            tabled.Columns.Add("kh_ton", typeof(string));
            tabled.Columns.Add("gn_cl", typeof(string));
            tabled.Columns.Add("cn_cl", typeof(string));
            tabled.Rows.Add();
            se.se_nsd nsd = se.Fse_KTRA();
            tabled.Rows[0][0] = ngay_d.Text;
            tabled.Rows[0][1] = ngay_c.Text;
            tabled.Rows[0][2] = nsd.ten_dvi;
            // The totals use the unformatted table, not table3. The index order must match the
            // columns added above.
            tabled.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "tong"), 1);
            tabled.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "cc_ppnl_vat"), 1);
            tabled.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "pp_vat"), 1);
            tabled.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "giao_nhan"), 1);
            tabled.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "gn_tt"), 1);
            tabled.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "gn_ton"), 1);
            tabled.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "chi_nhanh"), 1);
            tabled.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "cn_tt"), 1);
            tabled.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "cn_ton"), 1);
            tabled.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "khcn"), 1);
            tabled.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "kh_tt"), 1);
            tabled.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "kh_ton"), 1);
            tabled.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "gn_cl"), 1);
            tabled.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(table, "cn_cl"), 1);
            tabled.AcceptChanges();
            dt.Tables.Add(tabled);
            // "TH_NO_KH" is both the lookup key and the fallback name when the lookup fails.
            string dulieu = "TH_NO_KH";
            try
            {
                DataTable table_bc = dbsql.Fdt_LKE("TH_NO_KH", "PBP_KIEU_BC");
                dulieu = table_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string ma_loi = "";
            if (b_kieu == "E")
            {
                try
                {
                    float servicePort1 = 0;
                    float servicePort2 = 0;
                    float servicePort3 = 0;
                    float servicePort4 = 0;
                    try
                    {
                         servicePort1 = float.Parse(nsd.ten_db);
                         servicePort2 = float.Parse(nsd.ten_dbo);
                         servicePort3 = float.Parse(nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(dt, dulieu + ".xml", "output/", ref ma_loi, nsd.ten_sv, servicePort1, servicePort2, servicePort3, servicePort4);//inputExcelMau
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
                // Non-"E" kinds open the looked-up or default name as an .rpt in a BC_KT form.
                BC_KT frm = new BC_KT(dt, dulieu + ".rpt", "");
                frm.Show();
            }
        }
    }
}
