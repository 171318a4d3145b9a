/*
 * Builds and outputs a partner statement report for one statement number. It picks a stored
 * procedure by the user's unit code, loads the detail rows, and stops with a message if the query
 * fails or returns nothing. It then builds a one-row header table whose columns depend on the unit
 * code and column mode, and fills it from form fields and from values computed over the detail
 * rows. Both tables go into one DataSet, and the chosen output mode decides whether that DataSet
 * is exported to Excel, printed through an Excel template, or shown in a report viewer form.
 */
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class bke_di : fnhap
    {
        /// <summary>
        /// Output mode: b_kieu_in "E" exports to Excel, "I" prints through a template, and any
        /// other value opens the viewer form. The extra summary header columns are used only when
        /// b_so_cot is 1 and the unit code is in the long lists below.
        /// </summary>
        private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // The session object from Fse_KTRA supplies the unit code (ma_dvi) that drives every
            // branch below, plus the unit name and the settings read in the output step.
            se.se_nsd nsdlog = se.Fse_KTRA();
            DataSet ds_dl = new DataSet();
            DataSet dsngay = new DataSet();
            DataTable dtNguon = new DataTable();

            DataTable dtdrieng;
            string ngay_den = ngay_dk_den.Text;
            // Parameter array for the stored procedure call, which is the same for every procedure
            // choice; only the last slot varies, carrying the statement number.
            object[] p = { "", "0", "0", "0", "", "1", "", b_so_bke };

            try
            {
                string procname = "CPN_DTAC_BK_CT";

                // Unit 210 has its own procedure, and any template selection other than the first
                // in dr_mau switches it to the _211 variant. For example, SelectedIndex 1 gives
                // "CPN_DTAC_BK_CT_211".
                if (nsdlog.ma_dvi == "210")
                {
                    procname = "CPN_DTAC_BK_CT_210";

                    string chay_lohang = dr_mau.SelectedIndex.ToString();
                    if (chay_lohang != "0")
                    {
                        procname = "CPN_DTAC_BK_CT_211";
                    }

                }

                dsngay = dbsql.Fds_LKE(p, procname);
                dtNguon = dsngay.Tables[0];
                // Zero detail rows ends the method before any report is built, so no empty report
                // is ever produced.
                if (dtNguon.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }

            }
            catch (Exception ex)
            {
                // A query failure is shown to the user and also stops the method, so everything
                // after the try block can rely on dtNguon holding at least one row.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }


            // The detail rows go into the report DataSet as a copy named "BK". dtNguon itself is
            // still read later for the header's row count and column totals.
            dtdrieng = dtNguon.Copy();
            dtdrieng.TableName = "BK";
            ds_dl.Tables.Add(dtdrieng);


            // The partner code from ma_dtac is written twice: to the first header column here, and
            // again at index 8 in the summary block below.
            string ma_bc = ma_dtac.Text;
            // Header table "CH" holds a single row. Its column order matters because several
            // values are written by position, so inserting a column before the positional writes
            // shifts every later index.
            DataTable dttt = new DataTable();
            dttt.TableName = "CH";
            dttt.Columns.Add("tinh", typeof(string));
            dttt.Columns.Add("tong", typeof(string));
            dttt.Columns.Add("ngay_ht", typeof(string));

            dttt.Columns.Add("ten_dvi", typeof(string));
            dttt.Columns.Add("ten_bc", typeof(string));

            // Units 200 and 210 get an extra column at position 5. This moves every column added
            // after it one place to the right.
            if (nsdlog.ma_dvi == "200" || nsdlog.ma_dvi == "210")
            {
                dttt.Columns.Add("nv_phat", typeof(string));
            }

            // Adds the statement summary columns only when the unit is listed and b_so_cot is 1.
            // The fill block further down tests a similar list, and the two must stay in step so
            // the positional writes hit columns that exist.
            if ((nsdlog.ma_dvi == "560" || nsdlog.ma_dvi == "141" || nsdlog.ma_dvi == "230" || nsdlog.ma_dvi == "148" || nsdlog.ma_dvi == "142" || nsdlog.ma_dvi == "250" || nsdlog.ma_dvi == "251" || nsdlog.ma_dvi == "252" || nsdlog.ma_dvi == "253" 
                || nsdlog.ma_dvi == "254" || nsdlog.ma_dvi == "255" || nsdlog.ma_dvi == "531" || nsdlog.ma_dvi == "530" || nsdlog.ma_dvi == "610" || nsdlog.ma_dvi == "611" || nsdlog.ma_dvi == "630" || nsdlog.ma_dvi == "631" || nsdlog.ma_dvi == "650" || nsdlog.ma_dvi == "651" || nsdlog.ma_dvi == "260" || nsdlog.ma_dvi == "261" || nsdlog.ma_dvi == "262" || nsdlog.ma_dvi == "572" || nsdlog.ma_dvi == "571"
               || nsdlog.ma_dvi == "570" || nsdlog.ma_dvi == "710" || nsdlog.ma_dvi == "550" || nsdlog.ma_dvi == "720" || nsdlog.ma_dvi == "590" || nsdlog.ma_dvi == "730" || nsdlog.ma_dvi == "740" || nsdlog.ma_dvi == "741" || nsdlog.ma_dvi == "743"
               || nsdlog.ma_dvi == "680" || nsdlog.ma_dvi == "681" || nsdlog.ma_dvi == "682" || nsdlog.ma_dvi == "683" || nsdlog.ma_dvi == "684" || nsdlog.ma_dvi == "685" || nsdlog.ma_dvi == "150" || nsdlog.ma_dvi == "260" || nsdlog.ma_dvi == "300" || nsdlog.ma_dvi == "460" || nsdlog.ma_dvi == "360" || nsdlog.ma_dvi == "300"
                || nsdlog.ma_dvi == "642" || nsdlog.ma_dvi == "320" || nsdlog.ma_dvi == "620" || nsdlog.ma_dvi == "470" || nsdlog.ma_dvi == "380" || nsdlog.ma_dvi == "390" || nsdlog.ma_dvi == "400" || nsdlog.ma_dvi == "401" || nsdlog.ma_dvi == "402" || nsdlog.ma_dvi == "290" || nsdlog.ma_dvi == "420" || nsdlog.ma_dvi == "430" || nsdlog.ma_dvi == "310" || nsdlog.ma_dvi == "450" || nsdlog.ma_dvi == "190" || nsdlog.ma_dvi == "500"
                || nsdlog.ma_dvi == "330" || nsdlog.ma_dvi == "331" || nsdlog.ma_dvi == "332" || nsdlog.ma_dvi == "280" || nsdlog.ma_dvi == "340" || nsdlog.ma_dvi == "510" || nsdlog.ma_dvi == "660" || nsdlog.ma_dvi == "850" || nsdlog.ma_dvi == "900" || nsdlog.ma_dvi == "920" || nsdlog.ma_dvi == "910" || nsdlog.ma_dvi == "890" || nsdlog.ma_dvi == "510" || nsdlog.ma_dvi == "210"
               || nsdlog.ma_dvi == "350" || nsdlog.ma_dvi == "351" || nsdlog.ma_dvi == "930" || nsdlog.ma_dvi == "130" || nsdlog.ma_dvi == "950" || nsdlog.ma_dvi == "490" || nsdlog.ma_dvi == "640" || nsdlog.ma_dvi == "641"
                || nsdlog.ma_dvi == "642" || nsdlog.ma_dvi == "650" || nsdlog.ma_dvi == "651" || nsdlog.ma_dvi == "650" || nsdlog.ma_dvi == "651" || nsdlog.ma_dvi == "520"
                || nsdlog.ma_dvi == "160" || nsdlog.ma_dvi == "170" || nsdlog.ma_dvi == "120" || nsdlog.ma_dvi == "710" || nsdlog.ma_dvi == "550" || b_kieu_cty == "740" || nsdlog.ma_dvi == "990" || nsdlog.ma_dvi == "780" || nsdlog.ma_dvi == "700" || nsdlog.ma_dvi == "860" || nsdlog.ma_dvi == "861" || nsdlog.ma_dvi == "840"
                || nsdlog.ma_dvi == "841" || nsdlog.ma_dvi == "842" || nsdlog.ma_dvi == "643") && b_so_cot == 1)
            {
                dttt.Columns.Add("so_bke", typeof(string));
                dttt.Columns.Add("tong_kl", typeof(string));
                dttt.Columns.Add("tong_sl", typeof(string));
                dttt.Columns.Add("dtac", typeof(string));
                dttt.Columns.Add("barcode", typeof(string));
                // For unit 620, which is not 200 or 210, the positions come out as: 5 so_bke, 6
                // tong_kl, 7 tong_sl, 8 dtac, 9 barcode, 10 tong_cod, 11 tong_kien. The fill block
                // below writes to exactly these indexes.
                if (nsdlog.ma_dvi == "620")
                {
                    dttt.Columns.Add("tong_cod", typeof(string));
                    dttt.Columns.Add("tong_kien", typeof(string));

                }

            }
            if (nsdlog.ma_dvi == "650" || nsdlog.ma_dvi == "651")
            {
                dttt.Columns.Add("tong_thu", typeof(string));
                dttt.Columns.Add("tong_cod", typeof(string));
            }
            // Units 640 to 643 get float totals instead of string ones. They are filled by name
            // near the end, so their position does not matter.
            if (nsdlog.ma_dvi == "640" || nsdlog.ma_dvi == "641" || nsdlog.ma_dvi == "642" || nsdlog.ma_dvi == "643")
            {
                dttt.Columns.Add("tong_thu", typeof(float));
                dttt.Columns.Add("tong_cod", typeof(float));
            }
            dttt.Columns.Add("ten_bke", typeof(string));
            dttt.Columns.Add("ngay_dk_den", typeof(string));
            dttt.Columns.Add("nsd", typeof(string));


            // Unit 210 gets three integer count columns and one text column. These are filled from
            // the third result table of the procedure.
            if (nsdlog.ma_dvi == "210")
            {
                dttt.Columns.Add("bill_cod", typeof(int));
                dttt.Columns.Add("bill_ht", typeof(int));
                dttt.Columns.Add("bill_th", typeof(int));
                dttt.Columns.Add("kvuc_bta", typeof(string));
            }
            if (nsdlog.ma_dvi == "750")
            {
                dttt.Columns.Add("ghi_chu", typeof(string));
            }


            // The single header row is created here. Indexes 0 to 4 match the five columns every
            // unit has.
            dttt.Rows.Add();
            dttt.Rows[0][0] = ma_bc;
            // The "tong" value is simply the number of detail rows.
            dttt.Rows[0][1] = dtNguon.Rows.Count;
            dttt.Rows[0][2] = ngay_ht.Text;
            dttt.Rows[0][3] = nsdlog.ten_dvi;
            dttt.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                // For units 330 and 331, the title is replaced with ten_nsd from the second result
                // table. If that table or column is missing, the empty catch keeps the default
                // title.
                if (nsdlog.ma_dvi == "330" || nsdlog.ma_dvi == "331")
                {
                    dttt.Rows[0][4] = dsngay.Tables[1].Rows[0]["ten_nsd"].ToString();
                }

            }
            catch { }


            if ((nsdlog.ma_dvi == "560" || nsdlog.ma_dvi == "141" || nsdlog.ma_dvi == "230" || nsdlog.ma_dvi == "142" || nsdlog.ma_dvi == "148" || nsdlog.ma_dvi == "251" || nsdlog.ma_dvi == "250" || nsdlog.ma_dvi == "252" || nsdlog.ma_dvi == "253" || nsdlog.ma_dvi == "254"
                || nsdlog.ma_dvi == "255" || nsdlog.ma_dvi == "531" || nsdlog.ma_dvi == "530" || nsdlog.ma_dvi == "610" || nsdlog.ma_dvi == "611" || nsdlog.ma_dvi == "630"
                || nsdlog.ma_dvi == "631" || nsdlog.ma_dvi == "650" || nsdlog.ma_dvi == "651" || nsdlog.ma_dvi == "260" || nsdlog.ma_dvi == "261" || nsdlog.ma_dvi == "262"
                || nsdlog.ma_dvi == "570" || nsdlog.ma_dvi == "571" || nsdlog.ma_dvi == "572" || nsdlog.ma_dvi == "720" || nsdlog.ma_dvi == "590" || nsdlog.ma_dvi == "730" || nsdlog.ma_dvi == "740" || nsdlog.ma_dvi == "741" || nsdlog.ma_dvi == "743"
                || nsdlog.ma_dvi == "680" || nsdlog.ma_dvi == "681" || nsdlog.ma_dvi == "682" || nsdlog.ma_dvi == "683" || nsdlog.ma_dvi == "684" || nsdlog.ma_dvi == "685" || nsdlog.ma_dvi == "150" || nsdlog.ma_dvi == "260" || nsdlog.ma_dvi == "300" || nsdlog.ma_dvi == "460" || nsdlog.ma_dvi == "360"
                || nsdlog.ma_dvi == "642" || nsdlog.ma_dvi == "320" || nsdlog.ma_dvi == "620" || nsdlog.ma_dvi == "470" || nsdlog.ma_dvi == "380" || nsdlog.ma_dvi == "390" || nsdlog.ma_dvi == "400" || nsdlog.ma_dvi == "401" || nsdlog.ma_dvi == "402" || nsdlog.ma_dvi == "290" || nsdlog.ma_dvi == "420" || nsdlog.ma_dvi == "430" || nsdlog.ma_dvi == "310" || nsdlog.ma_dvi == "450" || nsdlog.ma_dvi == "190" || nsdlog.ma_dvi == "500"
                || nsdlog.ma_dvi == "330" || nsdlog.ma_dvi == "331" || nsdlog.ma_dvi == "332" || nsdlog.ma_dvi == "280" || nsdlog.ma_dvi == "340" || nsdlog.ma_dvi == "660" || nsdlog.ma_dvi == "850" || nsdlog.ma_dvi == "900" || nsdlog.ma_dvi == "920" || nsdlog.ma_dvi == "910" || nsdlog.ma_dvi == "890" || nsdlog.ma_dvi == "510" || nsdlog.ma_dvi == "210" || nsdlog.ma_dvi == "350" || nsdlog.ma_dvi == "351" || nsdlog.ma_dvi == "700"
                || nsdlog.ma_dvi == "930" || nsdlog.ma_dvi == "130" || nsdlog.ma_dvi == "950" || nsdlog.ma_dvi == "490" || nsdlog.ma_dvi == "640" || nsdlog.ma_dvi == "641" || nsdlog.ma_dvi == "642" || nsdlog.ma_dvi == "650" || nsdlog.ma_dvi == "651" || nsdlog.ma_dvi == "520" || nsdlog.ma_dvi == "160" || nsdlog.ma_dvi == "170" || nsdlog.ma_dvi == "120" || nsdlog.ma_dvi == "710" || nsdlog.ma_dvi == "550" || b_kieu_cty == "740" || nsdlog.ma_dvi == "990" || nsdlog.ma_dvi == "780"
                || nsdlog.ma_dvi == "860" || nsdlog.ma_dvi == "861" || nsdlog.ma_dvi == "840" || nsdlog.ma_dvi == "841" || nsdlog.ma_dvi == "842") && b_so_cot == 1)
            {
                // These positional writes assume the layout shown for unit 620, where so_bke sits
                // at index 5 and the rest follow in order.
                dttt.Rows[0][5] = b_so_bke;
                // Total weight is the value Fn_TIM_TONG returns for the "kluong" column over all
                // detail rows. Index 7 repeats the row count.
                dttt.Rows[0][6] = bang.Fn_TIM_TONG(dtNguon, "kluong");
                dttt.Rows[0][7] = dtNguon.Rows.Count;
                try
                {
                    dttt.Rows[0][8] = ma_bc;
                    // The statement number is wrapped in asterisks for the barcode column. For
                    // example, "BK01" becomes "*BK01*".
                    dttt.Rows[0][9] = "*" + b_so_bke + "*";

                }
                catch { }
                if (nsdlog.ma_dvi == "620")
                {
                    // Only unit 620 fills positions 10 and 11, using the values Fn_TIM_TONG
                    // returns for the "tien_cod" and "sokien" columns.
                    dttt.Rows[0][10] = bang.Fn_TIM_TONG(dtNguon, "tien_cod");
                    dttt.Rows[0][11] = bang.Fn_TIM_TONG(dtNguon, "sokien");


                }


            }
            // These columns exist for every unit, so they are written by name.
            dttt.Rows[0]["ten_bke"] = ten_ctu.Text;
            dttt.Rows[0]["ngay_dk_den"] = ngay_den;
            try
            {
                // The user name comes from the first detail row. The empty catch leaves it blank
                // if the procedure returns no "nsd" column.
                dttt.Rows[0]["nsd"] = dtNguon.Rows[0]["nsd"].ToString();
            }
            catch { }


            if (nsdlog.ma_dvi == "210")
            {
                dttt.Rows[0]["bill_cod"] = dsngay.Tables[2].Rows[0]["bill_cod"].ToString();
                dttt.Rows[0]["bill_ht"] = dsngay.Tables[2].Rows[0]["bill_ht"].ToString();
                dttt.Rows[0]["bill_th"] = dsngay.Tables[2].Rows[0]["bill_th"].ToString();
                dttt.Rows[0]["kvuc_bta"] = dsngay.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            if (nsdlog.ma_dvi == "750")
            {
                // For unit 750, the note is set only when the partner value is exactly "EMS".
                // Every other partner gets an empty note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    dttt.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    dttt.Rows[0]["ghi_chu"] = "";
                }
            }
            // Units 640 to 643 fill their totals by column name. This works whether or not the
            // positional summary block ran.
            if (nsdlog.ma_dvi == "640" || nsdlog.ma_dvi == "641" || nsdlog.ma_dvi == "642" || nsdlog.ma_dvi == "643")
            {
                dttt.Rows[0]["tong_kl"] = bang.Fn_TIM_TONG(dtNguon, "kluong");
                dttt.Rows[0]["tong_sl"] = dtNguon.Rows.Count;
                dttt.Rows[0]["tong_thu"] = bang.Fn_TIM_TONG(dtNguon, "dthu");
                dttt.Rows[0]["tong_cod"] = bang.Fn_TIM_TONG(dtNguon, "tien_cod");
            }

            // The header table is added after the detail table, so the DataSet holds "BK" first
            // and "CH" second.
            ds_dl.Tables.Add(dttt);
            string tenrpt = "bd3_dtac";
            try
            {
                // The template name is looked up by report code. If the lookup throws or returns
                // no rows, the default "bd3_dtac" stays.
                DataTable dtms = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                tenrpt = dtms.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            // When the template selector is visible, any selection other than the first picks a
            // variant template by suffix. For example, index 2 turns "bd3_dtac" into "bd3_dtac_2".
            if (dr_mau.Visible)
            {
                try
                {
                    string che_do_in = dr_mau.SelectedIndex.ToString();
                    if (che_do_in != "0")
                    {
                        tenrpt += "_" + che_do_in;
                    }
                }
                catch { }
            }

            string tenfile = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // The two float values passed to the Excel routines are parsed from session
                    // settings. A value that fails to parse stays 0, and if the first parse fails,
                    // the second is not attempted.
                    float sua_tren = 0, sua_duoi = 0;
                    try
                    {
                        sua_tren = float.Parse(nsdlog.ten_db);
                        sua_duoi = float.Parse(nsdlog.ten_dbo);
                    }
                    catch { }
                    // Unit 580 exports through an .xlsx template with the NoExcel routine. Every
                    // other unit uses the .xml template together with the server name and the two
                    // parsed values.
                    if (nsdlog.ma_dvi == "580")
                    {
                       c_excelmau.InputExcel_goc_NoExcel(ds_dl, tenrpt + ".xlsx", "output/", ref tenfile);
                    }
                    else
                    {
                        c_excelmau.InputExcel(ds_dl,  tenrpt + ".xml", "output/", ref tenfile, nsdlog.ten_sv, sua_tren, sua_duoi, 0, 0);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float sua_tren = 0, sua_duoi = 0;
                    try
                    {
                        sua_tren = float.Parse(nsdlog.ten_db);
                        sua_duoi = float.Parse(nsdlog.ten_dbo);
                    }
                    catch { }
                    // Printing follows the same preparation as export but always uses the .xml
                    // template, with no unit-specific routine.
                    c_excelmau.PrintExcel(ds_dl, tenrpt + ".xml", "output/", ref tenfile, nsdlog.ten_sv, sua_tren, sua_duoi, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // For any other mode, the DataSet and the .rpt template name go to the BC_KT form,
                // which is opened non-modally, so this method returns while the form stays open.
                QuameFen.BC_KT form_hd = new QuameFen.BC_KT(ds_dl, tenrpt + ".rpt", "");
                form_hd.Show();
            }
        }
    }
}
